/*
 * Exposes one Crystal Reports layout as a typed ReportClass that a caller can create with new and
 * hand to the Crystal engine. The resource-name overrides say which embedded .rpt the base class
 * loads. The five section properties give positional access into the loaded ReportDefinition.
 */
namespace ServiceCentre {
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    
    
    /// <summary>
    /// Typed wrapper over the RptContractAgreement.rpt layout (the layout file itself is missing).
    /// </summary>
    public class RptContractAgreement : ReportClass {
        
        /// <summary>
        /// The constructor is empty; ReportClass loads the layout on its own from the names below.
        /// </summary>
        public RptContractAgreement() {
        }
        
        public override string ResourceName {
            get {
                return "RptContractAgreement.rpt";
            }
            // The setter is empty, so an assignment leaves the name unchanged.
            set {
            }
        }
        
        /// <summary>
        /// The getter always returns true, and the setter ignores anything written to it.
        /// </summary>
        public override bool NewGenerator {
            get {
                return true;
            }
            set {
            }
        }
        
        /// <summary>
        /// This class sits in ServiceCentre, not ServiceCentre.CrystalReport, so the prefix here is
        /// just "ServiceCentre." before ResourceName.
        /// </summary>
        public override string FullResourceName {
            get {
                return "ServiceCentre.RptContractAgreement.rpt";
            }
            set {
            }
        }
        
        /// <summary>
        /// Hidden from the property grid and from designer serialization. The index is zero-based,
        /// so Section1 reads Sections[0] and Section4 reads Sections[3].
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
