namespace ServiceCentre {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccDataSet : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class P_Invoices_Header_ServiceRow : global::System.Data.DataRow {

            private P_Invoices_Header_ServiceDataTable tableP_Invoices_Header_Service;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal P_Invoices_Header_ServiceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableP_Invoices_Header_Service = ((P_Invoices_Header_ServiceDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvoiceDate {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header_Service.InvoiceDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InvoiceDate\' in table \'P_Invoices_Header_Service\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header_Service.InvoiceDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long ServicesInvoiceId {
                get {
                    try {
                        return ((long)(this[this.tableP_Invoices_Header_Service.ServicesInvoiceIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServicesInvoiceId\' in table \'P_Invoices_Header_Service\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header_Service.ServicesInvoiceIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyName {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header_Service.CompanyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyName\' in table \'P_Invoices_Header_Service\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header_Service.CompanyNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyAddress {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header_Service.CompanyAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyAddress\' in table \'P_Invoices_Header_Service\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header_Service.CompanyAddressColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyCity {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header_Service.CompanyCityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyCity\' in table \'P_Invoices_Header_Service\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header_Service.CompanyCityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyPhone {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header_Service.CompanyPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyPhone\' in table \'P_Invoices_Header_Service\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header_Service.CompanyPhoneColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyEmail {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header_Service.CompanyEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyEmail\' in table \'P_Invoices_Header_Service\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header_Service.CompanyEmailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaxInfo1 {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header_Service.TaxInfo1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaxInfo1\' in table \'P_Invoices_Header_Service\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header_Service.TaxInfo1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaxInfo2 {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header_Service.TaxInfo2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaxInfo2\' in table \'P_Invoices_Header_Service\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header_Service.TaxInfo2Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaxInfo3 {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header_Service.TaxInfo3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaxInfo3\' in table \'P_Invoices_Header_Service\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header_Service.TaxInfo3Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GSTINNo {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header_Service.GSTINNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GSTINNo\' in table \'P_Invoices_Header_Service\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header_Service.GSTINNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string profile {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header_Service.profileColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'profile\' in table \'P_Invoices_Header_Service\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header_Service.profileColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNetAmountNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.NetAmountColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNetAmountNull() {
                this[this.tableP_Invoices_Header_Service.NetAmountColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddressNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.AddressColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddressNull() {
                this[this.tableP_Invoices_Header_Service.AddressColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAreaNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.AreaColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAreaNull() {
                this[this.tableP_Invoices_Header_Service.AreaColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustomerNoNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.CustomerNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustomerNoNull() {
                this[this.tableP_Invoices_Header_Service.CustomerNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCityNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.CityColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCityNull() {
                this[this.tableP_Invoices_Header_Service.CityColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.StateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStateNull() {
                this[this.tableP_Invoices_Header_Service.StateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMobile1Null() {
                return this.IsNull(this.tableP_Invoices_Header_Service.Mobile1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMobile1Null() {
                this[this.tableP_Invoices_Header_Service.Mobile1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemailNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.emailColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemailNull() {
                this[this.tableP_Invoices_Header_Service.emailColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvoiceDateNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.InvoiceDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvoiceDateNull() {
                this[this.tableP_Invoices_Header_Service.InvoiceDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServicesInvoiceIdNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.ServicesInvoiceIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServicesInvoiceIdNull() {
                this[this.tableP_Invoices_Header_Service.ServicesInvoiceIdColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyNameNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.CompanyNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyNameNull() {
                this[this.tableP_Invoices_Header_Service.CompanyNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyAddressNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.CompanyAddressColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyAddressNull() {
                this[this.tableP_Invoices_Header_Service.CompanyAddressColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyCityNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.CompanyCityColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyCityNull() {
                this[this.tableP_Invoices_Header_Service.CompanyCityColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyPhoneNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.CompanyPhoneColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyPhoneNull() {
                this[this.tableP_Invoices_Header_Service.CompanyPhoneColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyEmailNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.CompanyEmailColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyEmailNull() {
                this[this.tableP_Invoices_Header_Service.CompanyEmailColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxInfo1Null() {
                return this.IsNull(this.tableP_Invoices_Header_Service.TaxInfo1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxInfo1Null() {
                this[this.tableP_Invoices_Header_Service.TaxInfo1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxInfo2Null() {
                return this.IsNull(this.tableP_Invoices_Header_Service.TaxInfo2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxInfo2Null() {
                this[this.tableP_Invoices_Header_Service.TaxInfo2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxInfo3Null() {
                return this.IsNull(this.tableP_Invoices_Header_Service.TaxInfo3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxInfo3Null() {
                this[this.tableP_Invoices_Header_Service.TaxInfo3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGSTINNoNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.GSTINNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGSTINNoNull() {
                this[this.tableP_Invoices_Header_Service.GSTINNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsprofileNull() {
                return this.IsNull(this.tableP_Invoices_Header_Service.profileColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetprofileNull() {
                this[this.tableP_Invoices_Header_Service.profileColumn] = global::System.Convert.DBNull;
            }
        }

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public class P_InvoicesDetail_ServiceRow : global::System.Data.DataRow {

            private P_InvoicesDetail_ServiceDataTable tableP_InvoicesDetail_Service;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal P_InvoicesDetail_ServiceRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableP_InvoicesDetail_Service = ((P_InvoicesDetail_ServiceDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemCode {
                get {
                    return ((string)(this[this.tableP_InvoicesDetail_Service.ItemCodeColumn]));
                }
                set {
                    this[this.tableP_InvoicesDetail_Service.ItemCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    return ((string)(this[this.tableP_InvoicesDetail_Service.DescriptionColumn]));
                }
                set {
                    this[this.tableP_InvoicesDetail_Service.DescriptionColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Qty {
                get {
                    return ((double)(this[this.tableP_InvoicesDetail_Service.QtyColumn]));
                }
                set {
                    this[this.tableP_InvoicesDetail_Service.QtyColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Rate {
                get {
                    return ((double)(this[this.tableP_InvoicesDetail_Service.RateColumn]));
                }
                set {
                    this[this.tableP_InvoicesDetail_Service.RateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Amount {
                get {
                    return ((double)(this[this.tableP_InvoicesDetail_Service.AmountColumn]));
                }
                set {
                    this[this.tableP_InvoicesDetail_Service.AmountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GroupId {
                get {
                    try {
                        return ((int)(this[this.tableP_InvoicesDetail_Service.GroupIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupId\' in table \'P_InvoicesDetail_Service\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesDetail_Service.GroupIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupIdNull() {
                return this.IsNull(this.tableP_InvoicesDetail_Service.GroupIdColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupIdNull() {
                this[this.tableP_InvoicesDetail_Service.GroupIdColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class P_Invoices_HeaderRow : global::System.Data.DataRow {

            private P_Invoices_HeaderDataTable tableP_Invoices_Header;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal P_Invoices_HeaderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableP_Invoices_Header = ((P_Invoices_HeaderDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long InvoiceId {
                get {
                    return ((long)(this[this.tableP_Invoices_Header.InvoiceIdColumn]));
                }
                set {
                    this[this.tableP_Invoices_Header.InvoiceIdColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DCNumber {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.DCNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DCNumber\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.DCNumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime DCDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableP_Invoices_Header.DCDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DCDate\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.DCDateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string DeliveryAddress {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.DeliveryAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'DeliveryAddress\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.DeliveryAddressColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ponumber {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.ponumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ponumber\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.ponumberColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime podate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableP_Invoices_Header.podateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'podate\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.podateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Servicesinvoiceid {
                get {
                    try {
                        return ((long)(this[this.tableP_Invoices_Header.ServicesinvoiceidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Servicesinvoiceid\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.ServicesinvoiceidColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long Spareinvoiceid {
                get {
                    try {
                        return ((long)(this[this.tableP_Invoices_Header.SpareinvoiceidColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Spareinvoiceid\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.SpareinvoiceidColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomerName {
                get {
                    return ((string)(this[this.tableP_Invoices_Header.CustomerNameColumn]));
                }
                set {
                    this[this.tableP_Invoices_Header.CustomerNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ConsigneeName {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.ConsigneeNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ConsigneeName\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.ConsigneeNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.AddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.AddressColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address1 {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.Address1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address1\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.Address1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area {
                get {
                    return ((string)(this[this.tableP_Invoices_Header.AreaColumn]));
                }
                set {
                    this[this.tableP_Invoices_Header.AreaColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area1 {
                get {
                    return ((string)(this[this.tableP_Invoices_Header.Area1Column]));
                }
                set {
                    this[this.tableP_Invoices_Header.Area1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string City {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.CityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'City\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.CityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string City1 {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.City1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'City1\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.City1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Mobile1 {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.Mobile1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Mobile1\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.Mobile1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Phone1 {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.Phone1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Phone1\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.Phone1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string email {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.emailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'email\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.emailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GSTIN {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.GSTINColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GSTIN\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.GSTINColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GSTStateCode {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.GSTStateCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GSTStateCode\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.GSTStateCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string state {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.stateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'state\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.stateColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string state1 {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.state1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'state1\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.state1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PAN {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.PANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PAN\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.PANColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VAT {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.VATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VAT\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.VATColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServiceTax {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.ServiceTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServiceTax\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.ServiceTaxColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Discount {
                get {
                    return ((double)(this[this.tableP_Invoices_Header.DiscountColumn]));
                }
                set {
                    this[this.tableP_Invoices_Header.DiscountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Others {
                get {
                    return ((double)(this[this.tableP_Invoices_Header.OthersColumn]));
                }
                set {
                    this[this.tableP_Invoices_Header.OthersColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SubTotal {
                get {
                    return ((double)(this[this.tableP_Invoices_Header.SubTotalColumn]));
                }
                set {
                    this[this.tableP_Invoices_Header.SubTotalColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double NetAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Invoices_Header.NetAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NetAmount\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.NetAmountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ServiceAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Invoices_Header.ServiceAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServiceAmount\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.ServiceAmountColumn] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
