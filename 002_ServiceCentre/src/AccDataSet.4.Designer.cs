namespace ServiceCentre {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("AccDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class AccDataSet : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class SPforOutDoorJobSheetRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSerialNumNull() {
                this[this.tableSPforOutDoorJobSheet.SerialNumColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBattrySerialNoNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.BattrySerialNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBattrySerialNoNull() {
                this[this.tableSPforOutDoorJobSheet.BattrySerialNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsadapiterSerialsNoNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.adapiterSerialsNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetadapiterSerialsNoNull() {
                this[this.tableSPforOutDoorJobSheet.adapiterSerialsNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMacLocationNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.MacLocationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMacLocationNull() {
                this[this.tableSPforOutDoorJobSheet.MacLocationColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAccessoriesNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.AccessoriesColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAccessoriesNull() {
                this[this.tableSPforOutDoorJobSheet.AccessoriesColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLabourChargesNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.LabourChargesColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLabourChargesNull() {
                this[this.tableSPforOutDoorJobSheet.LabourChargesColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServiceChargeNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.ServiceChargeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServiceChargeNull() {
                this[this.tableSPforOutDoorJobSheet.ServiceChargeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpareEstimNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.SpareEstimColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpareEstimNull() {
                this[this.tableSPforOutDoorJobSheet.SpareEstimColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTotalNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.TotalColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTotalNull() {
                this[this.tableSPforOutDoorJobSheet.TotalColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompletedNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.CompletedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompletedNull() {
                this[this.tableSPforOutDoorJobSheet.CompletedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompletedByNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.CompletedByColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompletedByNull() {
                this[this.tableSPforOutDoorJobSheet.CompletedByColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVisitedNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.VisitedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVisitedNull() {
                this[this.tableSPforOutDoorJobSheet.VisitedColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDetailNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.DetailColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDetailNull() {
                this[this.tableSPforOutDoorJobSheet.DetailColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMainComplaintNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.MainComplaintColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMainComplaintNull() {
                this[this.tableSPforOutDoorJobSheet.MainComplaintColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPartNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.PartColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPartNull() {
                this[this.tableSPforOutDoorJobSheet.PartColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReasonNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.ReasonColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReasonNull() {
                this[this.tableSPforOutDoorJobSheet.ReasonColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobLocationNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.JobLocationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobLocationNull() {
                this[this.tableSPforOutDoorJobSheet.JobLocationColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IscustomjobidNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.customjobidColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetcustomjobidNull() {
                this[this.tableSPforOutDoorJobSheet.customjobidColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.DescriptionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableSPforOutDoorJobSheet.DescriptionColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAllocDateNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.AllocDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAllocDateNull() {
                this[this.tableSPforOutDoorJobSheet.AllocDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContStartDateNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.ContStartDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContStartDateNull() {
                this[this.tableSPforOutDoorJobSheet.ContStartDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContEndDateNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.ContEndDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContEndDateNull() {
                this[this.tableSPforOutDoorJobSheet.ContEndDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobTypeNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.JobTypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobTypeNull() {
                this[this.tableSPforOutDoorJobSheet.JobTypeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEmpNameNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.EmpNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEmpNameNull() {
                this[this.tableSPforOutDoorJobSheet.EmpNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConTypeNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.ConTypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConTypeNull() {
                this[this.tableSPforOutDoorJobSheet.ConTypeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMacDetails1Null() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.MacDetails1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMacDetails1Null() {
                this[this.tableSPforOutDoorJobSheet.MacDetails1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUnit_StatusNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.Unit_StatusColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUnit_StatusNull() {
                this[this.tableSPforOutDoorJobSheet.Unit_StatusColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAmount_StatusNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.Amount_StatusColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAmount_StatusNull() {
                this[this.tableSPforOutDoorJobSheet.Amount_StatusColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMacDetails2Null() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.MacDetails2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMacDetails2Null() {
                this[this.tableSPforOutDoorJobSheet.MacDetails2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMacDetails3Null() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.MacDetails3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMacDetails3Null() {
                this[this.tableSPforOutDoorJobSheet.MacDetails3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyNameNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.CompanyNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyNameNull() {
                this[this.tableSPforOutDoorJobSheet.CompanyNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComAddressNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.ComAddressColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComAddressNull() {
                this[this.tableSPforOutDoorJobSheet.ComAddressColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComCityNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.ComCityColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComCityNull() {
                this[this.tableSPforOutDoorJobSheet.ComCityColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComPhoneNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.ComPhoneColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComPhoneNull() {
                this[this.tableSPforOutDoorJobSheet.ComPhoneColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComEmailNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.ComEmailColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComEmailNull() {
                this[this.tableSPforOutDoorJobSheet.ComEmailColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComWebNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.ComWebColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComWebNull() {
                this[this.tableSPforOutDoorJobSheet.ComWebColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsJobReceivedByNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.JobReceivedByColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetJobReceivedByNull() {
                this[this.tableSPforOutDoorJobSheet.JobReceivedByColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFeedbackNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.FeedbackColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFeedbackNull() {
                this[this.tableSPforOutDoorJobSheet.FeedbackColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class P_PurchaseOrder_DetailsRow : global::System.Data.DataRow {
            private P_PurchaseOrder_DetailsDataTable tableP_PurchaseOrder_Details;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal P_PurchaseOrder_DetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableP_PurchaseOrder_Details = ((P_PurchaseOrder_DetailsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableP_PurchaseOrder_Details.DescriptionColumn]));
                }
                set {
                    this[this.tableP_PurchaseOrder_Details.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MatCode {
                get {
                    try {
                        return ((string)(this[this.tableP_PurchaseOrder_Details.MatCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MatCode\' in table \'P_PurchaseOrder_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Details.MatCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Type {
                get {
                    try {
                        return ((string)(this[this.tableP_PurchaseOrder_Details.TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type\' in table \'P_PurchaseOrder_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Details.TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BrandName {
                get {
                    try {
                        return ((string)(this[this.tableP_PurchaseOrder_Details.BrandNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BrandName\' in table \'P_PurchaseOrder_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Details.BrandNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Qty {
                get {
                    return ((double)(this[this.tableP_PurchaseOrder_Details.QtyColumn]));
                }
                set {
                    this[this.tableP_PurchaseOrder_Details.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Rate {
                get {
                    return ((double)(this[this.tableP_PurchaseOrder_Details.RateColumn]));
                }
                set {
                    this[this.tableP_PurchaseOrder_Details.RateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Amount {
                get {
                    return ((double)(this[this.tableP_PurchaseOrder_Details.AmountColumn]));
                }
                set {
                    this[this.tableP_PurchaseOrder_Details.AmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableP_PurchaseOrder_Details.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'P_PurchaseOrder_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Details.unitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Tax {
                get {
                    try {
                        return ((double)(this[this.tableP_PurchaseOrder_Details.TaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Tax\' in table \'P_PurchaseOrder_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Details.TaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GroupId {
                get {
                    try {
                        return ((int)(this[this.tableP_PurchaseOrder_Details.GroupIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupId\' in table \'P_PurchaseOrder_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Details.GroupIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HSNCode {
                get {
                    try {
                        return ((string)(this[this.tableP_PurchaseOrder_Details.HSNCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HSNCode\' in table \'P_PurchaseOrder_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Details.HSNCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SGSTTax {
                get {
                    try {
                        return ((double)(this[this.tableP_PurchaseOrder_Details.SGSTTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SGSTTax\' in table \'P_PurchaseOrder_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Details.SGSTTaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CGSTTax {
                get {
                    try {
                        return ((double)(this[this.tableP_PurchaseOrder_Details.CGSTTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CGSTTax\' in table \'P_PurchaseOrder_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Details.CGSTTaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double IGSTTax {
                get {
                    try {
                        return ((double)(this[this.tableP_PurchaseOrder_Details.IGSTTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IGSTTax\' in table \'P_PurchaseOrder_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Details.IGSTTaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMatCodeNull() {
                return this.IsNull(this.tableP_PurchaseOrder_Details.MatCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMatCodeNull() {
                this[this.tableP_PurchaseOrder_Details.MatCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTypeNull() {
                return this.IsNull(this.tableP_PurchaseOrder_Details.TypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTypeNull() {
                this[this.tableP_PurchaseOrder_Details.TypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBrandNameNull() {
                return this.IsNull(this.tableP_PurchaseOrder_Details.BrandNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBrandNameNull() {
                this[this.tableP_PurchaseOrder_Details.BrandNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableP_PurchaseOrder_Details.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableP_PurchaseOrder_Details.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxNull() {
                return this.IsNull(this.tableP_PurchaseOrder_Details.TaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxNull() {
                this[this.tableP_PurchaseOrder_Details.TaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupIdNull() {
                return this.IsNull(this.tableP_PurchaseOrder_Details.GroupIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupIdNull() {
                this[this.tableP_PurchaseOrder_Details.GroupIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHSNCodeNull() {
                return this.IsNull(this.tableP_PurchaseOrder_Details.HSNCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHSNCodeNull() {
                this[this.tableP_PurchaseOrder_Details.HSNCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSGSTTaxNull() {
                return this.IsNull(this.tableP_PurchaseOrder_Details.SGSTTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSGSTTaxNull() {
                this[this.tableP_PurchaseOrder_Details.SGSTTaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCGSTTaxNull() {
                return this.IsNull(this.tableP_PurchaseOrder_Details.CGSTTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCGSTTaxNull() {
                this[this.tableP_PurchaseOrder_Details.CGSTTaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIGSTTaxNull() {
                return this.IsNull(this.tableP_PurchaseOrder_Details.IGSTTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIGSTTaxNull() {
                this[this.tableP_PurchaseOrder_Details.IGSTTaxColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class P_PurchaseOrder_HeaderRow : global::System.Data.DataRow {
            private P_PurchaseOrder_HeaderDataTable tableP_PurchaseOrder_Header;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal P_PurchaseOrder_HeaderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableP_PurchaseOrder_Header = ((P_PurchaseOrder_HeaderDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PurchaseOrderId {
                get {
                    try {
                        return ((string)(this[this.tableP_PurchaseOrder_Header.PurchaseOrderIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PurchaseOrderId\' in table \'P_PurchaseOrder_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Header.PurchaseOrderIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PurchaseOrderDate {
                get {
                    try {
                        return ((string)(this[this.tableP_PurchaseOrder_Header.PurchaseOrderDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PurchaseOrderDate\' in table \'P_PurchaseOrder_Header\' is DBNull" +
                                ".", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Header.PurchaseOrderDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SUBTOTAL {
                get {
                    return ((double)(this[this.tableP_PurchaseOrder_Header.SUBTOTALColumn]));
                }
                set {
                    this[this.tableP_PurchaseOrder_Header.SUBTOTALColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShipAddress {
                get {
                    try {
                        return ((string)(this[this.tableP_PurchaseOrder_Header.ShipAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShipAddress\' in table \'P_PurchaseOrder_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Header.ShipAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string KindAttn {
                get {
                    try {
                        return ((string)(this[this.tableP_PurchaseOrder_Header.KindAttnColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'KindAttn\' in table \'P_PurchaseOrder_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Header.KindAttnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TaxAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_PurchaseOrder_Header.TaxAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaxAmount\' in table \'P_PurchaseOrder_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Header.TaxAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double NETAMOUNT {
                get {
                    try {
                        return ((double)(this[this.tableP_PurchaseOrder_Header.NETAMOUNTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NETAMOUNT\' in table \'P_PurchaseOrder_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Header.NETAMOUNTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Ref1 {
                get {
                    try {
                        return ((string)(this[this.tableP_PurchaseOrder_Header.Ref1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ref1\' in table \'P_PurchaseOrder_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Header.Ref1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Payment {
                get {
                    try {
                        return ((string)(this[this.tableP_PurchaseOrder_Header.PaymentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Payment\' in table \'P_PurchaseOrder_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Header.PaymentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Delivery {
                get {
                    try {
                        return ((string)(this[this.tableP_PurchaseOrder_Header.DeliveryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Delivery\' in table \'P_PurchaseOrder_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_PurchaseOrder_Header.DeliveryColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
