#pragma warning disable 1591

namespace ServiceCentre {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccDataSet : global::System.Data.DataSet {
        public partial class P_Invoices_HeaderRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SGSTTaxAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Invoices_Header.SGSTTaxAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SGSTTaxAmount\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.SGSTTaxAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CGSTTaxAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Invoices_Header.CGSTTaxAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CGSTTaxAmount\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.CGSTTaxAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double IGSTTaxAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Invoices_Header.IGSTTaxAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IGSTTaxAmount\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.IGSTTaxAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TaxableAmount {
                get {
                    return ((double)(this[this.tableP_Invoices_Header.TaxableAmountColumn]));
                }
                set {
                    this[this.tableP_Invoices_Header.TaxableAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime InvoiceDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableP_Invoices_Header.InvoiceDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InvoiceDate\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.InvoiceDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InvoiceNumber {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.InvoiceNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'InvoiceNumber\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.InvoiceNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string despdetail {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.despdetailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'despdetail\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.despdetailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyName {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.CompanyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyName\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.CompanyNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public byte CompanyId {
                get {
                    try {
                        return ((byte)(this[this.tableP_Invoices_Header.CompanyIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyId\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.CompanyIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyAddress {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.CompanyAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyAddress\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.CompanyAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyCity {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.CompanyCityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyCity\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.CompanyCityColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyPhone {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.CompanyPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyPhone\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.CompanyPhoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyEmail {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.CompanyEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyEmail\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.CompanyEmailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaxInfo1 {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.TaxInfo1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaxInfo1\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.TaxInfo1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaxInfo2 {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.TaxInfo2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaxInfo2\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.TaxInfo2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaxInfo3 {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.TaxInfo3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaxInfo3\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.TaxInfo3Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GSTINNo {
                get {
                    try {
                        return ((string)(this[this.tableP_Invoices_Header.GSTINNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GSTINNo\' in table \'P_Invoices_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Invoices_Header.GSTINNoColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDCNumberNull() {
                return this.IsNull(this.tableP_Invoices_Header.DCNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDCNumberNull() {
                this[this.tableP_Invoices_Header.DCNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDCDateNull() {
                return this.IsNull(this.tableP_Invoices_Header.DCDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDCDateNull() {
                this[this.tableP_Invoices_Header.DCDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeliveryAddressNull() {
                return this.IsNull(this.tableP_Invoices_Header.DeliveryAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeliveryAddressNull() {
                this[this.tableP_Invoices_Header.DeliveryAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsponumberNull() {
                return this.IsNull(this.tableP_Invoices_Header.ponumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetponumberNull() {
                this[this.tableP_Invoices_Header.ponumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IspodateNull() {
                return this.IsNull(this.tableP_Invoices_Header.podateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetpodateNull() {
                this[this.tableP_Invoices_Header.podateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServicesinvoiceidNull() {
                return this.IsNull(this.tableP_Invoices_Header.ServicesinvoiceidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServicesinvoiceidNull() {
                this[this.tableP_Invoices_Header.ServicesinvoiceidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpareinvoiceidNull() {
                return this.IsNull(this.tableP_Invoices_Header.SpareinvoiceidColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpareinvoiceidNull() {
                this[this.tableP_Invoices_Header.SpareinvoiceidColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsConsigneeNameNull() {
                return this.IsNull(this.tableP_Invoices_Header.ConsigneeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetConsigneeNameNull() {
                this[this.tableP_Invoices_Header.ConsigneeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddressNull() {
                return this.IsNull(this.tableP_Invoices_Header.AddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddressNull() {
                this[this.tableP_Invoices_Header.AddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddress1Null() {
                return this.IsNull(this.tableP_Invoices_Header.Address1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddress1Null() {
                this[this.tableP_Invoices_Header.Address1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCityNull() {
                return this.IsNull(this.tableP_Invoices_Header.CityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCityNull() {
                this[this.tableP_Invoices_Header.CityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCity1Null() {
                return this.IsNull(this.tableP_Invoices_Header.City1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCity1Null() {
                this[this.tableP_Invoices_Header.City1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMobile1Null() {
                return this.IsNull(this.tableP_Invoices_Header.Mobile1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMobile1Null() {
                this[this.tableP_Invoices_Header.Mobile1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPhone1Null() {
                return this.IsNull(this.tableP_Invoices_Header.Phone1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPhone1Null() {
                this[this.tableP_Invoices_Header.Phone1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsemailNull() {
                return this.IsNull(this.tableP_Invoices_Header.emailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetemailNull() {
                this[this.tableP_Invoices_Header.emailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGSTINNull() {
                return this.IsNull(this.tableP_Invoices_Header.GSTINColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGSTINNull() {
                this[this.tableP_Invoices_Header.GSTINColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGSTStateCodeNull() {
                return this.IsNull(this.tableP_Invoices_Header.GSTStateCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGSTStateCodeNull() {
                this[this.tableP_Invoices_Header.GSTStateCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsstateNull() {
                return this.IsNull(this.tableP_Invoices_Header.stateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetstateNull() {
                this[this.tableP_Invoices_Header.stateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Isstate1Null() {
                return this.IsNull(this.tableP_Invoices_Header.state1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void Setstate1Null() {
                this[this.tableP_Invoices_Header.state1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPANNull() {
                return this.IsNull(this.tableP_Invoices_Header.PANColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPANNull() {
                this[this.tableP_Invoices_Header.PANColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVATNull() {
                return this.IsNull(this.tableP_Invoices_Header.VATColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVATNull() {
                this[this.tableP_Invoices_Header.VATColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServiceTaxNull() {
                return this.IsNull(this.tableP_Invoices_Header.ServiceTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServiceTaxNull() {
                this[this.tableP_Invoices_Header.ServiceTaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNetAmountNull() {
                return this.IsNull(this.tableP_Invoices_Header.NetAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNetAmountNull() {
                this[this.tableP_Invoices_Header.NetAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServiceAmountNull() {
                return this.IsNull(this.tableP_Invoices_Header.ServiceAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServiceAmountNull() {
                this[this.tableP_Invoices_Header.ServiceAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSGSTTaxAmountNull() {
                return this.IsNull(this.tableP_Invoices_Header.SGSTTaxAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSGSTTaxAmountNull() {
                this[this.tableP_Invoices_Header.SGSTTaxAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCGSTTaxAmountNull() {
                return this.IsNull(this.tableP_Invoices_Header.CGSTTaxAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCGSTTaxAmountNull() {
                this[this.tableP_Invoices_Header.CGSTTaxAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIGSTTaxAmountNull() {
                return this.IsNull(this.tableP_Invoices_Header.IGSTTaxAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIGSTTaxAmountNull() {
                this[this.tableP_Invoices_Header.IGSTTaxAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvoiceDateNull() {
                return this.IsNull(this.tableP_Invoices_Header.InvoiceDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvoiceDateNull() {
                this[this.tableP_Invoices_Header.InvoiceDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInvoiceNumberNull() {
                return this.IsNull(this.tableP_Invoices_Header.InvoiceNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInvoiceNumberNull() {
                this[this.tableP_Invoices_Header.InvoiceNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsdespdetailNull() {
                return this.IsNull(this.tableP_Invoices_Header.despdetailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetdespdetailNull() {
                this[this.tableP_Invoices_Header.despdetailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyNameNull() {
                return this.IsNull(this.tableP_Invoices_Header.CompanyNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyNameNull() {
                this[this.tableP_Invoices_Header.CompanyNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyIdNull() {
                return this.IsNull(this.tableP_Invoices_Header.CompanyIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyIdNull() {
                this[this.tableP_Invoices_Header.CompanyIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyAddressNull() {
                return this.IsNull(this.tableP_Invoices_Header.CompanyAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyAddressNull() {
                this[this.tableP_Invoices_Header.CompanyAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyCityNull() {
                return this.IsNull(this.tableP_Invoices_Header.CompanyCityColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyCityNull() {
                this[this.tableP_Invoices_Header.CompanyCityColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyPhoneNull() {
                return this.IsNull(this.tableP_Invoices_Header.CompanyPhoneColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyPhoneNull() {
                this[this.tableP_Invoices_Header.CompanyPhoneColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyEmailNull() {
                return this.IsNull(this.tableP_Invoices_Header.CompanyEmailColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyEmailNull() {
                this[this.tableP_Invoices_Header.CompanyEmailColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxInfo1Null() {
                return this.IsNull(this.tableP_Invoices_Header.TaxInfo1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxInfo1Null() {
                this[this.tableP_Invoices_Header.TaxInfo1Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxInfo2Null() {
                return this.IsNull(this.tableP_Invoices_Header.TaxInfo2Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxInfo2Null() {
                this[this.tableP_Invoices_Header.TaxInfo2Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxInfo3Null() {
                return this.IsNull(this.tableP_Invoices_Header.TaxInfo3Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxInfo3Null() {
                this[this.tableP_Invoices_Header.TaxInfo3Column] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGSTINNoNull() {
                return this.IsNull(this.tableP_Invoices_Header.GSTINNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGSTINNoNull() {
                this[this.tableP_Invoices_Header.GSTINNoColumn] = global::System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class P_InvoicesDetailRow : global::System.Data.DataRow {
            
            private P_InvoicesDetailDataTable tableP_InvoicesDetail;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal P_InvoicesDetailRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableP_InvoicesDetail = ((P_InvoicesDetailDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ItemCode {
                get {
                    return ((string)(this[this.tableP_InvoicesDetail.ItemCodeColumn]));
                }
                set {
                    this[this.tableP_InvoicesDetail.ItemCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tableP_InvoicesDetail.DescriptionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Description\' in table \'P_InvoicesDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesDetail.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HSNCode {
                get {
                    try {
                        return ((string)(this[this.tableP_InvoicesDetail.HSNCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HSNCode\' in table \'P_InvoicesDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesDetail.HSNCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Qty {
                get {
                    return ((double)(this[this.tableP_InvoicesDetail.QtyColumn]));
                }
                set {
                    this[this.tableP_InvoicesDetail.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Rate {
                get {
                    return ((double)(this[this.tableP_InvoicesDetail.RateColumn]));
                }
                set {
                    this[this.tableP_InvoicesDetail.RateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SGSTTax {
                get {
                    try {
                        return ((double)(this[this.tableP_InvoicesDetail.SGSTTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SGSTTax\' in table \'P_InvoicesDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesDetail.SGSTTaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CGSTTax {
                get {
                    try {
                        return ((double)(this[this.tableP_InvoicesDetail.CGSTTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CGSTTax\' in table \'P_InvoicesDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesDetail.CGSTTaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double IGSTTax {
                get {
                    try {
                        return ((double)(this[this.tableP_InvoicesDetail.IGSTTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IGSTTax\' in table \'P_InvoicesDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesDetail.IGSTTaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Tax {
                get {
                    try {
                        return ((double)(this[this.tableP_InvoicesDetail.TaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Tax\' in table \'P_InvoicesDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesDetail.TaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double GST_Rate {
                get {
                    try {
                        return ((double)(this[this.tableP_InvoicesDetail.GST_RateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GST Rate\' in table \'P_InvoicesDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesDetail.GST_RateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableP_InvoicesDetail.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'P_InvoicesDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesDetail.unitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Amount {
                get {
                    return ((double)(this[this.tableP_InvoicesDetail.AmountColumn]));
                }
                set {
                    this[this.tableP_InvoicesDetail.AmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GroupId {
                get {
                    try {
                        return ((int)(this[this.tableP_InvoicesDetail.GroupIdColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GroupId\' in table \'P_InvoicesDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesDetail.GroupIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableP_InvoicesDetail.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableP_InvoicesDetail.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHSNCodeNull() {
                return this.IsNull(this.tableP_InvoicesDetail.HSNCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHSNCodeNull() {
                this[this.tableP_InvoicesDetail.HSNCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSGSTTaxNull() {
                return this.IsNull(this.tableP_InvoicesDetail.SGSTTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSGSTTaxNull() {
                this[this.tableP_InvoicesDetail.SGSTTaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCGSTTaxNull() {
                return this.IsNull(this.tableP_InvoicesDetail.CGSTTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCGSTTaxNull() {
                this[this.tableP_InvoicesDetail.CGSTTaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIGSTTaxNull() {
                return this.IsNull(this.tableP_InvoicesDetail.IGSTTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIGSTTaxNull() {
                this[this.tableP_InvoicesDetail.IGSTTaxColumn] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
