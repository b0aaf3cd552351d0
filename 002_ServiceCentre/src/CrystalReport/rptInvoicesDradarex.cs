/*
 * Gives typed access to one Crystal Reports layout through ReportClass, so the report can be
 * created with new and handed to the Crystal engine. The name overrides point the base class at
 * the embedded .rpt resource. The SectionN properties return the N-th section of the loaded
 * definition, counting from one.
 */
namespace ServiceCentre.CrystalReport {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Typed wrapper over the rptInvoicesDradarex.rpt layout (the layout file itself is missing).
    /// </summary>
    public class rptInvoicesDradarex : ReportClass {
        
        /// <summary>
        /// The constructor has nothing to initialise; ReportClass loads the layout using the names
        /// given below.
        /// </summary>
        public rptInvoicesDradarex() {
        }
        
        public override string ResourceName {
            get {
                return "rptInvoicesDradarex.rpt";
            }
            // The setter is empty, so an assigned value is discarded and the getter keeps
            // returning the same name.
            set {
            }
        }
        
        /// <summary>
        /// The getter always returns true, and the empty setter ignores any assignment.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// The full name joins this class's namespace to ResourceName with a dot, matching how the
        /// layout is embedded in the assembly.
        /// </summary>
        public override string FullResourceName {
            get {
                return "ServiceCentre.CrystalReport.rptInvoicesDradarex.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// These attributes stop the property grid from showing this property and stop designer
        /// serialization from writing it. Section1 reads Sections[0], and in general SectionN reads
        /// Sections[N - 1], so Section4 reads Sections[3].
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
            get {
                return ((Section)(this.ReportDefinition.Sections[0]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section2 {
            get {
                return ((Section)(this.ReportDefinition.Sections[1]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3 {
            get {
                return ((Section)(this.ReportDefinition.Sections[2]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4 {
            get {
                return ((Section)(this.ReportDefinition.Sections[3]));
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section5 {
            get {
                return ((Section)(this.ReportDefinition.Sections[4]));
            }
        }
    }
}
