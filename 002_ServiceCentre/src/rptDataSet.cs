namespace ServiceCentre {
    
    
    /// <summary>
    ///Data set behind the delivery challan report (rptDC). BusinessLayer.fillDataSet_ForMultipleTablesNew
    ///fills its tables by name from the P_Materials_Header and P_Materials_Detail procedures,
    ///whose result sets bring the columns.
    ///</summary>
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    public partial class rptDataSet : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public rptDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "rptDataSet";
            this.Prefix = "";
            this.EnforceConstraints = true;
            base.Tables.Add(new global::System.Data.DataTable("P_Materials_Header"));
            base.Tables.Add(new global::System.Data.DataTable("P_Materials_Detail"));
        }
    }
}
