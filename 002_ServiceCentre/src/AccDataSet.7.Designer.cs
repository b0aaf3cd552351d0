using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;

namespace ServiceCentre {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class AccDataSet : DataSet {
        public partial class P_InvoicesDetailRow : DataRow {
    
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxNull() {
                return this.IsNull(this.tableP_InvoicesDetail.TaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxNull() {
                this[this.tableP_InvoicesDetail.TaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGST_RateNull() {
                return this.IsNull(this.tableP_InvoicesDetail.GST_RateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGST_RateNull() {
                this[this.tableP_InvoicesDetail.GST_RateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableP_InvoicesDetail.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableP_InvoicesDetail.unitColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupIdNull() {
                return this.IsNull(this.tableP_InvoicesDetail.GroupIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupIdNull() {
                this[this.tableP_InvoicesDetail.GroupIdColumn] = global::System.Convert.DBNull;
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class P_InvoicesGST_TaxRow : DataRow {
            private P_InvoicesGST_TaxDataTable tableP_InvoicesGST_Tax;
    
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal P_InvoicesGST_TaxRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tableP_InvoicesGST_Tax = ((P_InvoicesGST_TaxDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long InvoiceId {
                get {
                    return ((long)(this[this.tableP_InvoicesGST_Tax.InvoiceIdColumn]));
                }
                set {
                    this[this.tableP_InvoicesGST_Tax.InvoiceIdColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HSNCode {
                get {
                    try {
                        return ((string)(this[this.tableP_InvoicesGST_Tax.HSNCodeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'HSNCode\' in table \'P_InvoicesGST_Tax\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesGST_Tax.HSNCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double TaxableValue {
                get {
                    try {
                        return ((double)(this[this.tableP_InvoicesGST_Tax.TaxableValueColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TaxableValue\' in table \'P_InvoicesGST_Tax\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesGST_Tax.TaxableValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SGSTaxRate {
                get {
                    try {
                        return ((double)(this[this.tableP_InvoicesGST_Tax.SGSTaxRateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SGSTaxRate\' in table \'P_InvoicesGST_Tax\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesGST_Tax.SGSTaxRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SGSTaxAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_InvoicesGST_Tax.SGSTaxAmountColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'SGSTaxAmount\' in table \'P_InvoicesGST_Tax\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesGST_Tax.SGSTaxAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CGSTaxRate {
                get {
                    try {
                        return ((double)(this[this.tableP_InvoicesGST_Tax.CGSTaxRateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CGSTaxRate\' in table \'P_InvoicesGST_Tax\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesGST_Tax.CGSTaxRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CGSTaxAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_InvoicesGST_Tax.CGSTaxAmountColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CGSTaxAmount\' in table \'P_InvoicesGST_Tax\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesGST_Tax.CGSTaxAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double IGSTaxRate {
                get {
                    try {
                        return ((double)(this[this.tableP_InvoicesGST_Tax.IGSTaxRateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'IGSTaxRate\' in table \'P_InvoicesGST_Tax\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesGST_Tax.IGSTaxRateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double IGSTaxAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_InvoicesGST_Tax.IGSTaxAmountColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'IGSTaxAmount\' in table \'P_InvoicesGST_Tax\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesGST_Tax.IGSTaxAmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int GroupId {
                get {
                    try {
                        return ((int)(this[this.tableP_InvoicesGST_Tax.GroupIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'GroupId\' in table \'P_InvoicesGST_Tax\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_InvoicesGST_Tax.GroupIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHSNCodeNull() {
                return this.IsNull(this.tableP_InvoicesGST_Tax.HSNCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHSNCodeNull() {
                this[this.tableP_InvoicesGST_Tax.HSNCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxableValueNull() {
                return this.IsNull(this.tableP_InvoicesGST_Tax.TaxableValueColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxableValueNull() {
                this[this.tableP_InvoicesGST_Tax.TaxableValueColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSGSTaxRateNull() {
                return this.IsNull(this.tableP_InvoicesGST_Tax.SGSTaxRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSGSTaxRateNull() {
                this[this.tableP_InvoicesGST_Tax.SGSTaxRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSGSTaxAmountNull() {
                return this.IsNull(this.tableP_InvoicesGST_Tax.SGSTaxAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSGSTaxAmountNull() {
                this[this.tableP_InvoicesGST_Tax.SGSTaxAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCGSTaxRateNull() {
                return this.IsNull(this.tableP_InvoicesGST_Tax.CGSTaxRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCGSTaxRateNull() {
                this[this.tableP_InvoicesGST_Tax.CGSTaxRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCGSTaxAmountNull() {
                return this.IsNull(this.tableP_InvoicesGST_Tax.CGSTaxAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCGSTaxAmountNull() {
                this[this.tableP_InvoicesGST_Tax.CGSTaxAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIGSTaxRateNull() {
                return this.IsNull(this.tableP_InvoicesGST_Tax.IGSTaxRateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIGSTaxRateNull() {
                this[this.tableP_InvoicesGST_Tax.IGSTaxRateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIGSTaxAmountNull() {
                return this.IsNull(this.tableP_InvoicesGST_Tax.IGSTaxAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIGSTaxAmountNull() {
                this[this.tableP_InvoicesGST_Tax.IGSTaxAmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupIdNull() {
                return this.IsNull(this.tableP_InvoicesGST_Tax.GroupIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupIdNull() {
                this[this.tableP_InvoicesGST_Tax.GroupIdColumn] = global::System.Convert.DBNull;
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dtDaybookRow : DataRow {
            private dtDaybookDataTable tabledtDaybook;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtDaybookRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtDaybook = ((dtDaybookDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public long TransId {
                get {
                    try {
                        return ((long)(this[this.tabledtDaybook.TransIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TransId\' in table \'dtDaybook\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtDaybook.TransIdColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime TransDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tabledtDaybook.TransDateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TransDate\' in table \'dtDaybook\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtDaybook.TransDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ByLedger {
                get {
                    try {
                        return ((string)(this[this.tabledtDaybook.ByLedgerColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ByLedger\' in table \'dtDaybook\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtDaybook.ByLedgerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ToLedger {
                get {
                    try {
                        return ((string)(this[this.tabledtDaybook.ToLedgerColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ToLedger\' in table \'dtDaybook\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtDaybook.ToLedgerColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Narration {
                get {
                    try {
                        return ((string)(this[this.tabledtDaybook.NarrationColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Narration\' in table \'dtDaybook\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtDaybook.NarrationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Amount {
                get {
                    try {
                        return ((decimal)(this[this.tabledtDaybook.AmountColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Amount\' in table \'dtDaybook\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtDaybook.AmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTransIdNull() {
                return this.IsNull(this.tabledtDaybook.TransIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTransIdNull() {
                this[this.tabledtDaybook.TransIdColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTransDateNull() {
                return this.IsNull(this.tabledtDaybook.TransDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTransDateNull() {
                this[this.tabledtDaybook.TransDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsByLedgerNull() {
                return this.IsNull(this.tabledtDaybook.ByLedgerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetByLedgerNull() {
                this[this.tabledtDaybook.ByLedgerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsToLedgerNull() {
                return this.IsNull(this.tabledtDaybook.ToLedgerColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetToLedgerNull() {
                this[this.tabledtDaybook.ToLedgerColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNarrationNull() {
                return this.IsNull(this.tabledtDaybook.NarrationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNarrationNull() {
                this[this.tabledtDaybook.NarrationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAmountNull() {
                return this.IsNull(this.tabledtDaybook.AmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAmountNull() {
                this[this.tabledtDaybook.AmountColumn] = global::System.Convert.DBNull;
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class dtCustomInvoiceDetailRow : DataRow {
            private dtCustomInvoiceDetailDataTable tabledtCustomInvoiceDetail;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtCustomInvoiceDetailRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtCustomInvoiceDetail = ((dtCustomInvoiceDetailDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        return ((string)(this[this.tabledtCustomInvoiceDetail.DescriptionColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Description\' in table \'dtCustomInvoiceDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtCustomInvoiceDetail.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Qty {
                get {
                    try {
                        return ((decimal)(this[this.tabledtCustomInvoiceDetail.QtyColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Qty\' in table \'dtCustomInvoiceDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtCustomInvoiceDetail.QtyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Rate {
                get {
                    try {
                        return ((decimal)(this[this.tabledtCustomInvoiceDetail.RateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Rate\' in table \'dtCustomInvoiceDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtCustomInvoiceDetail.RateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Tax {
                get {
                    try {
                        return ((decimal)(this[this.tabledtCustomInvoiceDetail.TaxColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Tax\' in table \'dtCustomInvoiceDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtCustomInvoiceDetail.TaxColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal Amount {
                get {
                    try {
                        return ((decimal)(this[this.tabledtCustomInvoiceDetail.AmountColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Amount\' in table \'dtCustomInvoiceDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtCustomInvoiceDetail.AmountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Unit {
                get {
                    try {
                        return ((string)(this[this.tabledtCustomInvoiceDetail.UnitColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Unit\' in table \'dtCustomInvoiceDetail\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtCustomInvoiceDetail.UnitColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tabledtCustomInvoiceDetail.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tabledtCustomInvoiceDetail.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQtyNull() {
                return this.IsNull(this.tabledtCustomInvoiceDetail.QtyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQtyNull() {
                this[this.tabledtCustomInvoiceDetail.QtyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRateNull() {
                return this.IsNull(this.tabledtCustomInvoiceDetail.RateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRateNull() {
                this[this.tabledtCustomInvoiceDetail.RateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxNull() {
                return this.IsNull(this.tabledtCustomInvoiceDetail.TaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxNull() {
                this[this.tabledtCustomInvoiceDetail.TaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAmountNull() {
                return this.IsNull(this.tabledtCustomInvoiceDetail.AmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAmountNull() {
                this[this.tabledtCustomInvoiceDetail.AmountColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUnitNull() {
                return this.IsNull(this.tabledtCustomInvoiceDetail.UnitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUnitNull() {
                this[this.tabledtCustomInvoiceDetail.UnitColumn] = global::System.Convert.DBNull;
            }
        }
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class dtJobReportRow : DataRow {
            private dtJobReportDataTable tabledtJobReport;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal dtJobReportRow(DataRowBuilder rb) : 
                    base(rb) {
                this.tabledtJobReport = ((dtJobReportDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobId {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.JobIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'JobId\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.JobIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomerId {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.CustomerIdColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CustomerId\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.CustomerIdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomerName {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.CustomerNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CustomerName\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.CustomerNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContactPerson {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.ContactPersonColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ContactPerson\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.ContactPersonColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomerAddress {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.CustomerAddressColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CustomerAddress\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.CustomerAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomerMobile {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.CustomerMobileColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CustomerMobile\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.CustomerMobileColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomerPhone {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.CustomerPhoneColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CustomerPhone\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.CustomerPhoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobDate {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.JobDateColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'JobDate\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.JobDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobCompleted {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.JobCompletedColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'JobCompleted\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.JobCompletedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobType {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.JobTypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'JobType\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.JobTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ContractType {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.ContractTypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'ContractType\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.ContractTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string JobDetail {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.JobDetailColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'JobDetail\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.JobDetailColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CallStatus {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.CallStatusColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'CallStatus\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.CallStatusColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TechnicianName {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.TechnicianNameColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'TechnicianName\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.TechnicianNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MCType {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.MCTypeColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MCType\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.MCTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Serial {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.SerialColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Serial\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.SerialColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Model {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.ModelColumn]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'Model\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.ModelColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string MacDetail1 {
                get {
                    try {
                        return ((string)(this[this.tabledtJobReport.MacDetail1Column]));
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column \'MacDetail1\' in table \'dtJobReport\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tabledtJobReport.MacDetail1Column] = value;
                }
            }
        }
    }
}
