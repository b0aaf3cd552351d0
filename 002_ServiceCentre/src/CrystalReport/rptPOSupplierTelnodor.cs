/*
 * Binds the embedded Crystal report layout rptPOSupplierTelnodor.rpt to a typed ReportClass and
 * exposes its nine sections by position. A companion Component implements ICachedReport so that a
 * report source can build instances on demand. Its CreateReport method constructs a fresh report
 * object and hands it this component's Site. Its fixed cache properties mark it as cacheable, not
 * sharing database logon information, using the library's default timeout, and supplying no custom
 * cache key. The two classes share no state: the cached wrapper only creates report objects.
 */
namespace ServiceCentre.CrystalReport {
    using System;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Summary description for rptPOSupplierTelnodor.
    /// </summary>
    public class rptPOSupplierTelnodor : CrystalDecisions.CrystalReports.Engine.ReportClass {
        
        public rptPOSupplierTelnodor() {
        }
        
        /// <summary>
        /// The short name of the embedded layout. The setter discards every assignment, so the name
        /// is fixed at compile time, as with the other overridden properties here.
        /// </summary>
        public override string ResourceName {
            get {
                return "rptPOSupplierTelnodor.rpt";
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Always reports true, and writes are ignored.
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
        /// Namespace plus file name. It must match the name under which the .rpt is embedded in the
        /// assembly, so renaming the file or moving it to another folder or namespace means
        /// changing this string as well.
        /// </summary>
        public override string FullResourceName {
            get {
                return "ServiceCentre.CrystalReport.rptPOSupplierTelnodor.rpt";
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Each section property reads ReportDefinition.Sections by fixed index, so it follows the
        /// section order stored in the layout file. Reordering, adding or removing sections in the
        /// layout shifts which section each property returns. The attributes keep these properties
        /// out of designer serialization and the property browser.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section1 {
            get {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section2 {
            get {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
            // GroupHeaderSection1 sits at index 2, between Section2 and Section3, so the numeric
            // suffixes in the names do not match the indexes. Go by the index.
            get {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3 {
            get {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection1 {
            get {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
            get {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4 {
            get {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        /// <summary>
        /// Indexes 7 and 8 are both page footer sections, the last two positions the class maps.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection1 {
            get {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection2 {
            get {
                return this.ReportDefinition.Sections[8];
            }
        }
    }
    /// <summary>
    /// Represents the strongly typed report resource client that is used 
    /// to get access to the resources in a report resource file.
    /// </summary>
    [System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedrptPOSupplierTelnodor : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
        
        public CachedrptPOSupplierTelnodor() {
        }
        
        /// <summary>
        /// Fixed at true, which tells a report source that reports from this component may be
        /// cached. Writes are discarded.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual bool IsCacheable {
            get {
                return true;
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Fixed at false, and writes are discarded.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual bool ShareDBLogonInfo {
            get {
                return false;
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Returns the library's default timeout constant rather than a value of its own.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        [System.ComponentModel.Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut {
            get {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// Builds a new report object on every call, with no reuse. Copying Site places the report
        /// under the same container as this component, so services reached through the site apply
        /// to it too.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() {
            rptPOSupplierTelnodor rptPOSupplierTelnodor = new rptPOSupplierTelnodor();
            rptPOSupplierTelnodor.Site = this.Site;
            return rptPOSupplierTelnodor;
        }
        
        /// <summary>
        /// Returns null for every request, so the key never depends on the request context.
        /// </summary>
        public virtual string GetCustomizedCacheKey (CrystalDecisions.Shared.RequestContext request) {
            string key = null;
            return key;
        }
    }
}
