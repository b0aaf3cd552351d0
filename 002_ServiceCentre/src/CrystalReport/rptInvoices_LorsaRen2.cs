/*
 * Wraps the rptInvoices_LorsaRen2.rpt layout embedded in the assembly and gives named access to
 * its fourteen sections by position. A companion component supplies new instances of the report to
 * a report cache. The ReportClass base locates the layout through FullResourceName and builds
 * ReportDefinition from it; every section property here just reads Sections at a fixed index from
 * 0 to 13. The class defines no parameter accessors, so code that needs parameter fields has to
 * use the inherited DataDefinition. The cache component stores no report: each CreateReport call
 * returns a fresh instance that carries the component's Site.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace ServiceCentre.CrystalReport {
    /// <summary>
    /// Typed wrapper over the embedded rptInvoices_LorsaRen2.rpt layout. Its members only expose
    /// parts of the report definition loaded from that resource.
    /// </summary>
    public class rptInvoices_LorsaRen2 : ReportClass {
        /// <summary>
        /// Empty constructor; the layout is loaded by the base class from the resource named below,
        /// not here.
        /// </summary>
        public rptInvoices_LorsaRen2() {
        }
        
        /// <summary>
        /// Short resource name. The setter is a no-op, so assigning a different name has no effect
        /// and the getter keeps returning this string.
        /// </summary>
        public override string ResourceName {
            get {
                return "rptInvoices_LorsaRen2.rpt";
            }
            set {
                // Do nothing
            }
        }
        /// <summary>
        /// Always true, because assignments through the setter are ignored.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
                // Do nothing
            }
        }
        /// <summary>
        /// Must equal the manifest name of the embedded .rpt, which is built from the default
        /// namespace and folder path. If that namespace or the file location changes, this string
        /// no longer matches and the layout cannot be found.
        /// </summary>
        public override string FullResourceName {
            get {
                return "ServiceCentre.CrystalReport.rptInvoices_LorsaRen2.rpt";
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Hidden from the property grid and skipped by designer serialization, as are all the
        /// section accessors below. Each one returns the section at a fixed position in
        /// ReportDefinition.Sections, so the names are only as accurate as the section order in the
        /// .rpt.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return ReportDefinition.Sections[0];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return ReportDefinition.Sections[1];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            get {
                return ReportDefinition.Sections[2];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return ReportDefinition.Sections[3];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1 {
            get {
                return ReportDefinition.Sections[4];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return ReportDefinition.Sections[5];
            }
        }
        
        /// <summary>
        /// The digits in these group footer names do not follow position. GroupFooterSection6 is
        /// Sections[6] and GroupFooterSection9 is Sections[9], yet GroupFooterSection3 and
        /// GroupFooterSection4 come after them at indices 10 and 11. When choosing a section, go by
        /// the index, not the number in the name.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection6 {
            get {
                return ReportDefinition.Sections[6];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection7 {
            get {
                return ReportDefinition.Sections[7];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection8 {
            get {
                return ReportDefinition.Sections[8];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection9 {
            get {
                return ReportDefinition.Sections[9];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection3 {
            get {
                return ReportDefinition.Sections[10];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection4 {
            get {
                return ReportDefinition.Sections[11];
            }
        }
        
        /// <summary>
        /// Section4 at index 12 and PageFooterSection2 at index 13 are the last two positions. If
        /// the layout ever has fewer than fourteen sections, reading these throws instead of
        /// returning null.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return ReportDefinition.Sections[12];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection2 {
            get {
                return ReportDefinition.Sections[13];
            }
        }
    }
    
    /// <summary>
    /// Companion component that builds new rptInvoices_LorsaRen2 instances for a report cache.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrptInvoices_LorsaRen2 : Component, ICachedReport {
        public CachedrptInvoices_LorsaRen2() {
        }
        /// <summary>
        /// Reports the report as always cacheable; the setter accepts a value but keeps nothing.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// Fixed at false, so instances from this factory are not flagged for sharing database
        /// logon details; assignments are ignored.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
            }
        }
        
        /// <summary>
        /// Uses the shared CachedReportConstants.DEFAULT_TIMEOUT for every instance; the empty
        /// setter prevents a per-component override.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
            }
        }
        
        public virtual ReportDocument CreateReport() {
            // A new report object on every call, so the cache owns each returned instance and this
            // component keeps no state between calls.
            rptInvoices_LorsaRen2 rpt = new rptInvoices_LorsaRen2();
            // Passing on Site gives the report the same container context as this component, so
            // container services stay reachable from the report.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Null is returned instead of a request-specific key, so no value from RequestContext
            // is folded into a cache key by this method.
            string key = null;
            return key;
        }
    }
}
