#pragma warning disable 1591

namespace ServiceCentre {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class sp_InstallationRptRow : global::System.Data.DataRow {
            
            private sp_InstallationRptDataTable tablesp_InstallationRpt;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal sp_InstallationRptRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tablesp_InstallationRpt = ((sp_InstallationRptDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long CustCode {
                get {
                    return ((long)(this[this.tablesp_InstallationRpt.CustCodeColumn]));
                }
                set {
                    this[this.tablesp_InstallationRpt.CustCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomerName {
                get {
                    return ((string)(this[this.tablesp_InstallationRpt.CustomerNameColumn]));
                }
                set {
                    this[this.tablesp_InstallationRpt.CustomerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.AddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.AddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContactPerson {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.ContactPersonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ContactPerson\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.ContactPersonColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Phone1 {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.Phone1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Phone1\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.Phone1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Mobile1 {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.Mobile1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Mobile1\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.Mobile1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string City {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.CityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'City\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.CityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long pinno {
                get {
                    try {
                        return ((long)(this[this.tablesp_InstallationRpt.pinnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'pinno\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.pinnoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string email {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.emailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'email\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.emailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Landmark {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.LandmarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Landmark\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.LandmarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Zone {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.ZoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Zone\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.ZoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.AreaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Area\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.AreaColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MacDescription {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.MacDescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MacDescription\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.MacDescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Outdoorserial {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.OutdoorserialColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Outdoorserial\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.OutdoorserialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Indoorserial {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.IndoorserialColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Indoorserial\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.IndoorserialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompressorNo {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.CompressorNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompressorNo\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.CompressorNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WtyCard {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.WtyCardColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WtyCard\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.WtyCardColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short MachineType {
                get {
                    return ((short)(this[this.tablesp_InstallationRpt.MachineTypeColumn]));
                }
                set {
                    this[this.tablesp_InstallationRpt.MachineTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModelName {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.ModelNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModelName\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.ModelNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string BrandName {
                get {
                    return ((string)(this[this.tablesp_InstallationRpt.BrandNameColumn]));
                }
                set {
                    this[this.tablesp_InstallationRpt.BrandNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SerialNum {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.SerialNumColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SerialNum\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.SerialNumColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TechnicianName {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.TechnicianNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TechnicianName\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.TechnicianNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime InstallationDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesp_InstallationRpt.InstallationDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InstallationDate\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.InstallationDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime PurchaseDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tablesp_InstallationRpt.PurchaseDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PurchaseDate\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.PurchaseDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MacLocation {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.MacLocationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MacLocation\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.MacLocationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EmpName {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.EmpNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EmpName\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.EmpNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Invoice_Number {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.Invoice_NumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Invoice Number\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.Invoice_NumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Invoice_Date {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.Invoice_DateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Invoice Date\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.Invoice_DateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Challan_Number {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.Challan_NumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Challan Number\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.Challan_NumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Challan_Date {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.Challan_DateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Challan Date\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.Challan_DateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Date_of_Purchase {
                get {
                    try {
                        return ((string)(this[this.tablesp_InstallationRpt.Date_of_PurchaseColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Date of Purchase\' in table \'sp_InstallationRpt\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tablesp_InstallationRpt.Date_of_PurchaseColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddressNull() {
                return this.IsNull(this.tablesp_InstallationRpt.AddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddressNull() {
                this[this.tablesp_InstallationRpt.AddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContactPersonNull() {
                return this.IsNull(this.tablesp_InstallationRpt.ContactPersonColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContactPersonNull() {
                this[this.tablesp_InstallationRpt.ContactPersonColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPhone1Null() {
                return this.IsNull(this.tablesp_InstallationRpt.Phone1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPhone1Null() {
                this[this.tablesp_InstallationRpt.Phone1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMobile1Null() {
                return this.IsNull(this.tablesp_InstallationRpt.Mobile1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMobile1Null() {
                this[this.tablesp_InstallationRpt.Mobile1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCityNull() {
                return this.IsNull(this.tablesp_InstallationRpt.CityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCityNull() {
                this[this.tablesp_InstallationRpt.CityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IspinnoNull() {
                return this.IsNull(this.tablesp_InstallationRpt.pinnoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetpinnoNull() {
                this[this.tablesp_InstallationRpt.pinnoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemailNull() {
                return this.IsNull(this.tablesp_InstallationRpt.emailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemailNull() {
                this[this.tablesp_InstallationRpt.emailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLandmarkNull() {
                return this.IsNull(this.tablesp_InstallationRpt.LandmarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLandmarkNull() {
                this[this.tablesp_InstallationRpt.LandmarkColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsZoneNull() {
                return this.IsNull(this.tablesp_InstallationRpt.ZoneColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetZoneNull() {
                this[this.tablesp_InstallationRpt.ZoneColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAreaNull() {
                return this.IsNull(this.tablesp_InstallationRpt.AreaColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAreaNull() {
                this[this.tablesp_InstallationRpt.AreaColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMacDescriptionNull() {
                return this.IsNull(this.tablesp_InstallationRpt.MacDescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMacDescriptionNull() {
                this[this.tablesp_InstallationRpt.MacDescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOutdoorserialNull() {
                return this.IsNull(this.tablesp_InstallationRpt.OutdoorserialColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOutdoorserialNull() {
                this[this.tablesp_InstallationRpt.OutdoorserialColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIndoorserialNull() {
                return this.IsNull(this.tablesp_InstallationRpt.IndoorserialColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIndoorserialNull() {
                this[this.tablesp_InstallationRpt.IndoorserialColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompressorNoNull() {
                return this.IsNull(this.tablesp_InstallationRpt.CompressorNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompressorNoNull() {
                this[this.tablesp_InstallationRpt.CompressorNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWtyCardNull() {
                return this.IsNull(this.tablesp_InstallationRpt.WtyCardColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWtyCardNull() {
                this[this.tablesp_InstallationRpt.WtyCardColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNameNull() {
                return this.IsNull(this.tablesp_InstallationRpt.ModelNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNameNull() {
                this[this.tablesp_InstallationRpt.ModelNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSerialNumNull() {
                return this.IsNull(this.tablesp_InstallationRpt.SerialNumColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSerialNumNull() {
                this[this.tablesp_InstallationRpt.SerialNumColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTechnicianNameNull() {
                return this.IsNull(this.tablesp_InstallationRpt.TechnicianNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTechnicianNameNull() {
                this[this.tablesp_InstallationRpt.TechnicianNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInstallationDateNull() {
                return this.IsNull(this.tablesp_InstallationRpt.InstallationDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInstallationDateNull() {
                this[this.tablesp_InstallationRpt.InstallationDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPurchaseDateNull() {
                return this.IsNull(this.tablesp_InstallationRpt.PurchaseDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPurchaseDateNull() {
                this[this.tablesp_InstallationRpt.PurchaseDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMacLocationNull() {
                return this.IsNull(this.tablesp_InstallationRpt.MacLocationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMacLocationNull() {
                this[this.tablesp_InstallationRpt.MacLocationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEmpNameNull() {
                return this.IsNull(this.tablesp_InstallationRpt.EmpNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEmpNameNull() {
                this[this.tablesp_InstallationRpt.EmpNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvoice_NumberNull() {
                return this.IsNull(this.tablesp_InstallationRpt.Invoice_NumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvoice_NumberNull() {
                this[this.tablesp_InstallationRpt.Invoice_NumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvoice_DateNull() {
                return this.IsNull(this.tablesp_InstallationRpt.Invoice_DateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvoice_DateNull() {
                this[this.tablesp_InstallationRpt.Invoice_DateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChallan_NumberNull() {
                return this.IsNull(this.tablesp_InstallationRpt.Challan_NumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChallan_NumberNull() {
                this[this.tablesp_InstallationRpt.Challan_NumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsChallan_DateNull() {
                return this.IsNull(this.tablesp_InstallationRpt.Challan_DateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetChallan_DateNull() {
                this[this.tablesp_InstallationRpt.Challan_DateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDate_of_PurchaseNull() {
                return this.IsNull(this.tablesp_InstallationRpt.Date_of_PurchaseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDate_of_PurchaseNull() {
                this[this.tablesp_InstallationRpt.Date_of_PurchaseColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class P_Report_Quotation_DetailsRow : global::System.Data.DataRow {
            
            private P_Report_Quotation_DetailsDataTable tableP_Report_Quotation_Details;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal P_Report_Quotation_DetailsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableP_Report_Quotation_Details = ((P_Report_Quotation_DetailsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QuotationId {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Details.QuotationIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'QuotationId\' in table \'P_Report_Quotation_Details\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.QuotationIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Product {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Details.ProductColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Product\' in table \'P_Report_Quotation_Details\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.ProductColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableP_Report_Quotation_Details.DescriptionColumn]));
                }
                set {
                    this[this.tableP_Report_Quotation_Details.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Qty {
                get {
                    return ((double)(this[this.tableP_Report_Quotation_Details.QtyColumn]));
                }
                set {
                    this[this.tableP_Report_Quotation_Details.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Rate {
                get {
                    return ((double)(this[this.tableP_Report_Quotation_Details.RateColumn]));
                }
                set {
                    this[this.tableP_Report_Quotation_Details.RateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ProAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Details.ProAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProAmount\' in table \'P_Report_Quotation_Details\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.ProAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Tax {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Details.TaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Tax\' in table \'P_Report_Quotation_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.TaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TaxAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Details.TaxAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaxAmount\' in table \'P_Report_Quotation_Details\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.TaxAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ServTax {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Details.ServTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServTax\' in table \'P_Report_Quotation_Details\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.ServTaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ServAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Details.ServAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServAmount\' in table \'P_Report_Quotation_Details\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.ServAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double NetAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Details.NetAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NetAmount\' in table \'P_Report_Quotation_Details\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.NetAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GroupId {
                get {
                    try {
                        return ((int)(this[this.tableP_Report_Quotation_Details.GroupIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupId\' in table \'P_Report_Quotation_Details\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.GroupIdColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
