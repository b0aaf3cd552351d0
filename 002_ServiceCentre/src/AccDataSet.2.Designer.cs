namespace ServiceCentre {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class P_Report_Quotation_HeaderRow : global::System.Data.DataRow {

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Price {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.PriceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Price\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.PriceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Freight {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.FreightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Freight\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.FreightColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SGSTTaxAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Header.SGSTTaxAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SGSTTaxAmount\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.SGSTTaxAmountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CGSTTaxAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Header.CGSTTaxAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CGSTTaxAmount\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.CGSTTaxAmountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double IGSTTaxAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Header.IGSTTaxAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IGSTTaxAmount\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.IGSTTaxAmountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double FreightCharges {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Header.FreightChargesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FreightCharges\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.FreightChargesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TaxableAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Header.TaxableAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaxableAmount\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.TaxableAmountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double PackingCharges {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Header.PackingChargesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PackingCharges\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.PackingChargesColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Insurance {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Header.InsuranceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Insurance\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.InsuranceColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string EmpName {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.EmpNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EmpName\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.EmpNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Discount {
                get {
                    return ((double)(this[this.tableP_Report_Quotation_Header.DiscountColumn]));
                }
                set {
                    this[this.tableP_Report_Quotation_Header.DiscountColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double RoundingOff {
                get {
                    return ((double)(this[this.tableP_Report_Quotation_Header.RoundingOffColumn]));
                }
                set {
                    this[this.tableP_Report_Quotation_Header.RoundingOffColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double PandF {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Header.PandFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PandF\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.PandFColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GSTINNo {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.GSTINNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GSTINNo\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.GSTINNoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAreaNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.AreaColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAreaNull() {
                this[this.tableP_Report_Quotation_Header.AreaColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddressNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.AddressColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddressNull() {
                this[this.tableP_Report_Quotation_Header.AddressColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCityNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.CityColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCityNull() {
                this[this.tableP_Report_Quotation_Header.CityColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsstateNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.stateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetstateNull() {
                this[this.tableP_Report_Quotation_Header.stateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQuotationDateNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.QuotationDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQuotationDateNull() {
                this[this.tableP_Report_Quotation_Header.QuotationDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRef1Null() {
                return this.IsNull(this.tableP_Report_Quotation_Header.Ref1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRef1Null() {
                this[this.tableP_Report_Quotation_Header.Ref1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrderDateNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.OrderDateColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrderDateNull() {
                this[this.tableP_Report_Quotation_Header.OrderDateColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPONumberNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.PONumberColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPONumberNull() {
                this[this.tableP_Report_Quotation_Header.PONumberColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxesNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.TaxesColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxesNull() {
                this[this.tableP_Report_Quotation_Header.TaxesColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPaymentNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.PaymentColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPaymentNull() {
                this[this.tableP_Report_Quotation_Header.PaymentColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValidityNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.ValidityColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValidityNull() {
                this[this.tableP_Report_Quotation_Header.ValidityColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWarrantyNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.WarrantyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWarrantyNull() {
                this[this.tableP_Report_Quotation_Header.WarrantyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOrdersNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.OrdersColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOrdersNull() {
                this[this.tableP_Report_Quotation_Header.OrdersColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubjectsNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.SubjectsColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSubjectsNull() {
                this[this.tableP_Report_Quotation_Header.SubjectsColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServiceTaxAmountNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.ServiceTaxAmountColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServiceTaxAmountNull() {
                this[this.tableP_Report_Quotation_Header.ServiceTaxAmountColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVatTaxAmountNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.VatTaxAmountColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVatTaxAmountNull() {
                this[this.tableP_Report_Quotation_Header.VatTaxAmountColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNetAmountNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.NetAmountColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNetAmountNull() {
                this[this.tableP_Report_Quotation_Header.NetAmountColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsWorkCompleteNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.WorkCompleteColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetWorkCompleteNull() {
                this[this.tableP_Report_Quotation_Header.WorkCompleteColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExclusionNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.ExclusionColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExclusionNull() {
                this[this.tableP_Report_Quotation_Header.ExclusionColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeliveryNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.DeliveryColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeliveryNull() {
                this[this.tableP_Report_Quotation_Header.DeliveryColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTermsConditionsNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.TermsConditionsColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTermsConditionsNull() {
                this[this.tableP_Report_Quotation_Header.TermsConditionsColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsValididtyNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.ValididtyColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetValididtyNull() {
                this[this.tableP_Report_Quotation_Header.ValididtyColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServiceNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.ServiceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServiceNull() {
                this[this.tableP_Report_Quotation_Header.ServiceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyPhoneNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.CompanyPhoneColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyPhoneNull() {
                this[this.tableP_Report_Quotation_Header.CompanyPhoneColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyEmailNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.CompanyEmailColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyEmailNull() {
                this[this.tableP_Report_Quotation_Header.CompanyEmailColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyWebNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.CompanyWebColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyWebNull() {
                this[this.tableP_Report_Quotation_Header.CompanyWebColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyNameNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.CompanyNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyNameNull() {
                this[this.tableP_Report_Quotation_Header.CompanyNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyAddressNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.CompanyAddressColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyAddressNull() {
                this[this.tableP_Report_Quotation_Header.CompanyAddressColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompanyCityNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.CompanyCityColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompanyCityNull() {
                this[this.tableP_Report_Quotation_Header.CompanyCityColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxInfo1Null() {
                return this.IsNull(this.tableP_Report_Quotation_Header.TaxInfo1Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxInfo1Null() {
                this[this.tableP_Report_Quotation_Header.TaxInfo1Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxInfo2Null() {
                return this.IsNull(this.tableP_Report_Quotation_Header.TaxInfo2Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxInfo2Null() {
                this[this.tableP_Report_Quotation_Header.TaxInfo2Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxInfo3Null() {
                return this.IsNull(this.tableP_Report_Quotation_Header.TaxInfo3Column);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxInfo3Null() {
                this[this.tableP_Report_Quotation_Header.TaxInfo3Column] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGSTStateCodeNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.GSTStateCodeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGSTStateCodeNull() {
                this[this.tableP_Report_Quotation_Header.GSTStateCodeColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCustGSTINNoNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.CustGSTINNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCustGSTINNoNull() {
                this[this.tableP_Report_Quotation_Header.CustGSTINNoColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsVATNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.VATColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetVATNull() {
                this[this.tableP_Report_Quotation_Header.VATColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPANNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.PANColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPANNull() {
                this[this.tableP_Report_Quotation_Header.PANColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServiceTaxNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.ServiceTaxColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServiceTaxNull() {
                this[this.tableP_Report_Quotation_Header.ServiceTaxColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPriceNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.PriceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPriceNull() {
                this[this.tableP_Report_Quotation_Header.PriceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFreightNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.FreightColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFreightNull() {
                this[this.tableP_Report_Quotation_Header.FreightColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSGSTTaxAmountNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.SGSTTaxAmountColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSGSTTaxAmountNull() {
                this[this.tableP_Report_Quotation_Header.SGSTTaxAmountColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCGSTTaxAmountNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.CGSTTaxAmountColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCGSTTaxAmountNull() {
                this[this.tableP_Report_Quotation_Header.CGSTTaxAmountColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIGSTTaxAmountNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.IGSTTaxAmountColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIGSTTaxAmountNull() {
                this[this.tableP_Report_Quotation_Header.IGSTTaxAmountColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFreightChargesNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.FreightChargesColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFreightChargesNull() {
                this[this.tableP_Report_Quotation_Header.FreightChargesColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxableAmountNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.TaxableAmountColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxableAmountNull() {
                this[this.tableP_Report_Quotation_Header.TaxableAmountColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPackingChargesNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.PackingChargesColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPackingChargesNull() {
                this[this.tableP_Report_Quotation_Header.PackingChargesColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInsuranceNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.InsuranceColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInsuranceNull() {
                this[this.tableP_Report_Quotation_Header.InsuranceColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEmpNameNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.EmpNameColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEmpNameNull() {
                this[this.tableP_Report_Quotation_Header.EmpNameColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPandFNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.PandFColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPandFNull() {
                this[this.tableP_Report_Quotation_Header.PandFColumn] = global::System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGSTINNoNull() {
                return this.IsNull(this.tableP_Report_Quotation_Header.GSTINNoColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGSTINNoNull() {
                this[this.tableP_Report_Quotation_Header.GSTINNoColumn] = global::System.Convert.DBNull;
            }
        }
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SPforOutDoorJobSheetRow : global::System.Data.DataRow {

            private SPforOutDoorJobSheetDataTable tableSPforOutDoorJobSheet;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SPforOutDoorJobSheetRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSPforOutDoorJobSheet = ((SPforOutDoorJobSheetDataTable)(this.Table));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long CustCode {
                get {
                    return ((long)(this[this.tableSPforOutDoorJobSheet.CustCodeColumn]));
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.CustCodeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomerName {
                get {
                    return ((string)(this[this.tableSPforOutDoorJobSheet.CustomerNameColumn]));
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.CustomerNameColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.AddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.AddressColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContactPerson {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.ContactPersonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ContactPerson\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.ContactPersonColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Phone1 {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.Phone1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Phone1\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.Phone1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Mobile1 {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.Mobile1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Mobile1\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.Mobile1Column] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string City {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.CityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'City\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.CityColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long pinno {
                get {
                    try {
                        return ((long)(this[this.tableSPforOutDoorJobSheet.pinnoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'pinno\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.pinnoColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string email {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.emailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'email\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.emailColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Landmark {
                get {
                    try {
                        return ((string)(this[this.tableSPforOutDoorJobSheet.LandmarkColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Landmark\' in table \'SPforOutDoorJobSheet\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSPforOutDoorJobSheet.LandmarkColumn] = value;
                }
            }
        }
    }
}

#pragma warning restore 1591
