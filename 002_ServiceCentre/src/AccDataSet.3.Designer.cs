namespace ServiceCentre {
    using System;
    
    
    public partial class AccDataSet : global::System.Data.DataSet {

        public partial class SPforOutDoorJobSheetRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Zone {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.ZoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Zone\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.ZoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.AreaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Area\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.AreaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MacDescription {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.MacDescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MacDescription\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.MacDescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Outdoorserial {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.OutdoorserialColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Outdoorserial\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.OutdoorserialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Indoorserial {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.IndoorserialColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Indoorserial\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.IndoorserialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompressorNo {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.CompressorNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompressorNo\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.CompressorNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModelName {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.ModelNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModelName\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.ModelNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BrandName {
                get {
                    return ((string)(this[this.tableSPforOutDoorJobSheet.BrandNameColumn]));
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.BrandNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SerialNum {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.SerialNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SerialNum\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.SerialNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BattrySerialNo {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.BattrySerialNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'BattrySerialNo\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.BattrySerialNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string adapiterSerialsNo {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.adapiterSerialsNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'adapiterSerialsNo\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.adapiterSerialsNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime PurchaDate {
                get {
                    return ((global::System.DateTime)(this[this.tableSPforOutDoorJobSheet.PurchaDateColumn]));
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.PurchaDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MacLocation {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.MacLocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MacLocation\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.MacLocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long JobId {
                get {
                    return ((long)(this[this.tableSPforOutDoorJobSheet.JobIdColumn]));
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.JobIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime JobDate {
                get {
                    return ((global::System.DateTime)(this[this.tableSPforOutDoorJobSheet.JobDateColumn]));
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.JobDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Accessories {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.AccessoriesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Accessories\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.AccessoriesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double LabourCharges {
                get {
                    try {
                        return ((double)(this[this.tableSPforOutDoorJobSheet.LabourChargesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LabourCharges\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.LabourChargesColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ServiceCharge {
                get {
                    try {
                        return ((double)(this[this.tableSPforOutDoorJobSheet.ServiceChargeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServiceCharge\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.ServiceChargeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SpareEstim {
                get {
                    try {
                        return ((double)(this[this.tableSPforOutDoorJobSheet.SpareEstimColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SpareEstim\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.SpareEstimColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Total {
                get {
                    try {
                        return ((double)(this[this.tableSPforOutDoorJobSheet.TotalColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Total\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.TotalColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Updated {
                get {
                    return ((global::System.DateTime)(this[this.tableSPforOutDoorJobSheet.UpdatedColumn]));
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.UpdatedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Completed {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSPforOutDoorJobSheet.CompletedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Completed\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.CompletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CompletedBy {
                get {
                    try {
                        return ((int)(this[this.tableSPforOutDoorJobSheet.CompletedByColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompletedBy\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.CompletedByColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime Visited {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSPforOutDoorJobSheet.VisitedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Visited\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.VisitedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Detail {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.DetailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Detail\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.DetailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MainComplaint {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.MainComplaintColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MainComplaint\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.MainComplaintColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Part {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.PartColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Part\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.PartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Reason {
                get {
                    try {
                        return ((short)(this[this.tableSPforOutDoorJobSheet.ReasonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Reason\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.ReasonColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobLocation {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.JobLocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobLocation\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.JobLocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string customjobid {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.customjobidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'customjobid\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.customjobidColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime AllocDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSPforOutDoorJobSheet.AllocDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AllocDate\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.AllocDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ContStartDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSPforOutDoorJobSheet.ContStartDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ContStartDate\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.ContStartDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ContEndDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableSPforOutDoorJobSheet.ContEndDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ContEndDate\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.ContEndDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobType {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.JobTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobType\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.JobTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime CommittedOn {
                get {
                    return ((global::System.DateTime)(this[this.tableSPforOutDoorJobSheet.CommittedOnColumn]));
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.CommittedOnColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EmpName {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.EmpNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EmpName\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.EmpNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConType {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.ConTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConType\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.ConTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MacDetails1 {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.MacDetails1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MacDetails1\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.MacDetails1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Unit_Status {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.Unit_StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Unit Status\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.Unit_StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Amount_Status {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.Amount_StatusColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Amount Status\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.Amount_StatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MacDetails2 {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.MacDetails2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MacDetails2\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.MacDetails2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MacDetails3 {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.MacDetails3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MacDetails3\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.MacDetails3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyName {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.CompanyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyName\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.CompanyNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ComAddress {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.ComAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ComAddress\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.ComAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ComCity {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.ComCityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ComCity\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.ComCityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ComPhone {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.ComPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ComPhone\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.ComPhoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ComEmail {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.ComEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ComEmail\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.ComEmailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ComWeb {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.ComWebColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ComWeb\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.ComWebColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobReceivedBy {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.JobReceivedByColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'JobReceivedBy\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.JobReceivedByColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Feedback {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.FeedbackColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Feedback\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.FeedbackColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddressNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.AddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddressNull() {
                this[this.tableSPforOutDoorJobSheet.AddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContactPersonNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.ContactPersonColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContactPersonNull() {
                this[this.tableSPforOutDoorJobSheet.ContactPersonColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPhone1Null() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.Phone1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPhone1Null() {
                this[this.tableSPforOutDoorJobSheet.Phone1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMobile1Null() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.Mobile1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMobile1Null() {
                this[this.tableSPforOutDoorJobSheet.Mobile1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCityNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.CityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCityNull() {
                this[this.tableSPforOutDoorJobSheet.CityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IspinnoNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.pinnoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetpinnoNull() {
                this[this.tableSPforOutDoorJobSheet.pinnoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemailNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.emailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemailNull() {
                this[this.tableSPforOutDoorJobSheet.emailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLandmarkNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.LandmarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLandmarkNull() {
                this[this.tableSPforOutDoorJobSheet.LandmarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZoneNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.ZoneColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZoneNull() {
                this[this.tableSPforOutDoorJobSheet.ZoneColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAreaNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.AreaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAreaNull() {
                this[this.tableSPforOutDoorJobSheet.AreaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMacDescriptionNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.MacDescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMacDescriptionNull() {
                this[this.tableSPforOutDoorJobSheet.MacDescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOutdoorserialNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.OutdoorserialColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOutdoorserialNull() {
                this[this.tableSPforOutDoorJobSheet.OutdoorserialColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIndoorserialNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.IndoorserialColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIndoorserialNull() {
                this[this.tableSPforOutDoorJobSheet.IndoorserialColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompressorNoNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.CompressorNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompressorNoNull() {
                this[this.tableSPforOutDoorJobSheet.CompressorNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNameNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.ModelNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNameNull() {
                this[this.tableSPforOutDoorJobSheet.ModelNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSerialNumNull() {
                return this.IsNull(this.tableSPforOutDoorJobSheet.SerialNumColumn);
            }
        }
    }
}
