/*
 * Loads a Crystal Reports layout that is compiled into the assembly as an embedded resource. It
 * exposes the layout's sections and its three parameter fields by fixed position. A companion
 * component hands new instances of that report to a report cache. The report class finds the
 * layout through the ReportClass base, using FullResourceName. Its section and parameter accessors
 * only index into ReportDefinition.Sections and DataDefinition.ParameterFields. The cache
 * component holds no report of its own: each CreateReport call builds a fresh one and passes on
 * the component's Site.
 */
using System;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace ServiceCentre.CrystalReport {
    /// <summary>
    /// Typed wrapper over the embedded ContractsTelnodor.rpt layout, adding accessors for its three
    /// input parameters.
    /// </summary>
    public class ContractsTelnodor : ReportClass {
        /// <summary>
        /// The constructor is empty because the layout is not read here; the base class loads it
        /// from the resource names given below.
        /// </summary>
        public ContractsTelnodor() {
        }
        
        /// <summary>
        /// Short name of the .rpt resource. The setter discards any value, so this getter returns
        /// the same string every time.
        /// </summary>
        public override string ResourceName {
            get {
                return "ContractsTelnodor.rpt";
            }
            set {
                // Do nothing
            }
        }
        /// <summary>
        /// Fixed at true, since the setter ignores every assignment.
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
        /// Namespace-qualified resource name, which must match the manifest name of the embedded
        /// .rpt or the layout cannot be found. Moving the file or renaming the namespace changes
        /// that manifest name, and this string has to change with it.
        /// </summary>
        public override string FullResourceName {
            get {
                return "ServiceCentre.CrystalReport.ContractsTelnodor.rpt";
            }
            set {
                // Do nothing
            }
        }
        
        /// <summary>
        /// The two attributes hide the property from the property grid and keep designer
        /// serialization from writing it; every accessor below carries the same pair. Sections[0]
        /// is simply whichever section the layout lists first, so these names stay correct only
        /// while the section order in the .rpt matches this class.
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
        public CrystalDecisions.CrystalReports.Engine.Section DetailSection2 {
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
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section ReportFooterSection2 {
            get {
                return ReportDefinition.Sections[6];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5 {
            get {
                return ReportDefinition.Sections[7];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section PageFooterSection2 {
            get {
                return ReportDefinition.Sections[8];
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ContractId {
            get {
                // Lookup is by position, not by name. Index 0 is the contract id only while it is
                // the first parameter field in the .rpt, and adding or reordering parameters in
                // the layout shifts which field each of these three accessors returns.
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[0]));
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_ConId {
            get {
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[1]));
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.Shared.IParameterField Parameter_CustCode {
            get {
                return ((CrystalDecisions.Shared.IParameterField)(this.DataDefinition.ParameterFields[2]));
            }
        }
    }
    
    /// <summary>
    /// The toolbox icon comes from the report.bmp resource stored beside ExportOptions in the
    /// Crystal shared assembly. ICachedReport lets a report cache ask this component for
    /// ContractsTelnodor instances and read its caching settings.
    /// </summary>
    [global::System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedContractsTelnodor : Component, ICachedReport {
        public CachedContractsTelnodor() {
        }
        /// <summary>
        /// Always true, because the empty setter ignores assignments; every instance declares the
        /// report cacheable.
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
        /// Returns false, so cached instances are not marked as sharing database logon details;
        /// assigned values are dropped.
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
        /// The timeout comes from CachedReportConstants.DEFAULT_TIMEOUT and cannot be changed
        /// through the setter.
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
            // Builds a new report on each call and keeps no reference, so separate calls never
            // share an instance.
            ContractsTelnodor rpt = new ContractsTelnodor();
            // Copying Site places the report in the same container context as this component, so
            // services reachable from the component are reachable from the report too.
            rpt.Site = this.Site;
            return rpt;
        }
        
        public virtual string GetCustomizedCacheKey(RequestContext request) {
            // Returns null rather than a key built from the request, so nothing from
            // RequestContext, such as parameter values, goes into a cache key here.
            string key = null;
            return key;
        }
    }
}
