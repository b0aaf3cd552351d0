/*
 * Gives typed access to the cells of two report tables: a header row with one quotation's
 * customer, company, text terms, tax and total fields, and a details row with product line fields
 * and their tax figures. Each property reads or writes its cell through the DataRow indexer, using
 * a column object taken from the row's owning typed table, so both row classes rely on the
 * matching table class for every column they touch. Getters cast or unbox the stored object to the
 * property's type. A DBNull cell makes that cast fail with InvalidCastException, and most getters
 * rethrow it as a StrongTypingException that names the column and table. The details row adds
 * IsXNull and SetXNull pairs so callers can test for DBNull before reading and can put DBNull back
 * into a cell, which a double or string property can't report or store by itself.
 */
namespace ServiceCentre {
    
    
    public partial class AccDataSet : global::System.Data.DataSet {

        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class P_Report_Quotation_HeaderRow : global::System.Data.DataRow {
            /// <summary>
            /// The owning table, cast to its typed class once in the constructor. Every getter and
            /// setter of the header row goes through this field to find its DataColumn, so the cast
            /// is not repeated on each access.
            /// </summary>
            private P_Report_Quotation_HeaderDataTable tableP_Report_Quotation_Header;
            
            /// <summary>
            /// Rows are made by their table through a DataRowBuilder, which is why the constructor
            /// is internal and takes one. base(rb) must run first because it attaches the row to
            /// its table; only then does this.Table return the owner that is cast below. If the
            /// owner were not a P_Report_Quotation_HeaderDataTable, the cast would throw
            /// InvalidCastException and the row would not be built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal P_Report_Quotation_HeaderRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableP_Report_Quotation_Header = ((P_Report_Quotation_HeaderDataTable)(this.Table));
            }
            
            /// <summary>
            /// This getter has no try block. A DBNull cell therefore surfaces as a bare
            /// InvalidCastException from the string cast, not as StrongTypingException, so code
            /// that catches only StrongTypingException will not catch a missing QuotationId.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string QuotationId {
                get {
                    return ((string)(this[this.tableP_Report_Quotation_Header.QuotationIdColumn]));
                }
                // Assignment goes through the DataRow indexer, so the value is checked against the
                // column's data type and the table's column change events fire before the row
                // holds it. Writing into an unchanged row marks it modified, so the new value
                // shows up in DataSet.GetChanges.
                set {
                    this[this.tableP_Report_Quotation_Header.QuotationIdColumn] = value;
                }
            }
            
            /// <summary>
            /// Like QuotationId, this is read without a try block, so a DBNull CustomerName cell
            /// throws a plain InvalidCastException from the cast.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustomerName {
                get {
                    return ((string)(this[this.tableP_Report_Quotation_Header.CustomerNameColumn]));
                }
                set {
                    this[this.tableP_Report_Quotation_Header.CustomerNameColumn] = value;
                }
            }
            
            /// <summary>
            /// Most of the remaining properties follow this shape. The cast sits in a try block,
            /// and an InvalidCastException from a DBNull cell is rethrown as StrongTypingException.
            /// The new exception's message names the column and table, so the caller can tell which
            /// of the many fields was empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Area {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.AreaColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // e is passed as the inner exception, so whoever catches the
                        // StrongTypingException can still reach the original failed cast.
                        throw new global::System.Data.StrongTypingException("The value for column \'Area\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.AreaColumn] = value;
                }
            }
            
            /// <summary>
            /// For example, if a row's Address cell holds DBNull, this getter throws
            /// StrongTypingException with the message "The value for column 'Address' in table
            /// 'P_Report_Quotation_Header' is DBNull.". If the cell holds any string, that string
            /// is returned as stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.AddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Address\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                // Stores the string through the same indexer as every other setter. Reading it
                // back returns the same string, since the getter only casts and does not trim or
                // convert.
                set {
                    this[this.tableP_Report_Quotation_Header.AddressColumn] = value;
                }
            }
            
            /// <summary>
            /// Same guarded string read as Address. City and state are separate columns, so filling
            /// one does not fill the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string City {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.CityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'City\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.CityColumn] = value;
                }
            }
            
            /// <summary>
            /// The property and its column object, stateColumn, are both spelled in lower case. C#
            /// member names are case-sensitive, so callers must use state exactly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string state {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.stateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'state\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.stateColumn] = value;
                }
            }
            
            /// <summary>
            /// The getter unboxes the cell to DateTime. A boxed DateTime unboxes directly. DBNull
            /// fails the unbox with InvalidCastException, which becomes StrongTypingException.
            /// Because DateTime is a value type, this property can never return null, so a missing
            /// date can only be reported through that exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime QuotationDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableP_Report_Quotation_Header.QuotationDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'QuotationDate\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                // The DateTime is boxed when stored. Writing default(DateTime) therefore stores a
                // real date value, not DBNull, and a later read returns that value without
                // throwing.
                set {
                    this[this.tableP_Report_Quotation_Header.QuotationDateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Ref1 {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.Ref1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Ref1\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.Ref1Column] = value;
                }
            }
            
            /// <summary>
            /// Has the same DateTime unboxing and DBNull handling as QuotationDate, but reads a
            /// different cell. A row can hold a QuotationDate while its OrderDate cell is still
            /// DBNull, and reading OrderDate then throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime OrderDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableP_Report_Quotation_Header.OrderDateColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OrderDate\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.OrderDateColumn] = value;
                }
            }
            
            /// <summary>
            /// The getter casts the cell to string, so the column's values must be strings for any
            /// read to succeed. A value written here is returned as the same text, not reparsed as
            /// a number.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PONumber {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.PONumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PONumber\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.PONumberColumn] = value;
                }
            }
            
            /// <summary>
            /// Taxes is text. The header's numeric tax figures are ServiceTaxAmount and
            /// VatTaxAmount, which are read as doubles.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Taxes {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.TaxesColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Taxes\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.TaxesColumn] = value;
                }
            }
            
            /// <summary>
            /// This is a free-text cell read with the same guarded string cast. A DBNull Payment
            /// cell throws StrongTypingException naming 'Payment'.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Payment {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.PaymentColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Payment\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.PaymentColumn] = value;
                }
            }
            
            /// <summary>
            /// Validity reads ValidityColumn. The similarly spelled Valididty property further down
            /// reads a different column, ValididtyColumn, so the two cells are independent.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Validity {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.ValidityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Validity\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.ValidityColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read. If a Warranty value is required, check the cell for DBNull
            /// through the table's column before reading, because this property throws when the
            /// cell is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Warranty {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.WarrantyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Warranty\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.WarrantyColumn] = value;
                }
            }
            
            /// <summary>
            /// Orders is a string column, read and written unchanged. Nothing here links it to
            /// OrderDate or PONumber.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Orders {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.OrdersColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Orders\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.OrdersColumn] = value;
                }
            }
            
            /// <summary>
            /// Same guarded string pattern. The exception message names 'Subjects', which matches
            /// the column looked up through SubjectsColumn.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Subjects {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.SubjectsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Subjects\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.SubjectsColumn] = value;
                }
            }
            
            /// <summary>
            /// The getter unboxes the cell as double. When the cell is DBNull it throws
            /// StrongTypingException instead of returning 0, so code that adds up tax amounts must
            /// handle that exception or check the cell first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ServiceTaxAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Header.ServiceTaxAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServiceTaxAmount\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                // Writing 0 stores the number 0, which is a value, not DBNull. After this setter
                // runs with 0, the getter returns 0 rather than throwing.
                set {
                    this[this.tableP_Report_Quotation_Header.ServiceTaxAmountColumn] = value;
                }
            }
            
            /// <summary>
            /// Same double handling as ServiceTaxAmount, against VatTaxAmountColumn. The two
            /// amounts are stored separately, and nothing in this row adds them together.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double VatTaxAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Header.VatTaxAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VatTaxAmount\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.VatTaxAmountColumn] = value;
                }
            }
            
            /// <summary>
            /// SubTotal has no try block. A DBNull cell fails the unboxing cast with a plain
            /// InvalidCastException. It is one of three header properties read this way, with
            /// QuotationId and CustomerName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SubTotal {
                get {
                    return ((double)(this[this.tableP_Report_Quotation_Header.SubTotalColumn]));
                }
                set {
                    this[this.tableP_Report_Quotation_Header.SubTotalColumn] = value;
                }
            }
            
            /// <summary>
            /// NetAmount is its own stored column, read as a double. Nothing in this row computes
            /// it from SubTotal or the tax amounts. For example, a row filled with SubTotal 1000
            /// and NetAmount 1180 returns 1180 here, whatever the tax cells hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double NetAmount {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Header.NetAmountColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NetAmount\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.NetAmountColumn] = value;
                }
            }
            
            /// <summary>
            /// WorkComplete is typed as string, not bool. It returns whatever text was stored, and
            /// a DBNull cell throws StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string WorkComplete {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.WorkCompleteColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'WorkComplete\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.WorkCompleteColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read. The message text and the column looked up here both use the
            /// name Exclusion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Exclusion {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.ExclusionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Exclusion\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.ExclusionColumn] = value;
                }
            }
            
            /// <summary>
            /// Delivery is a plain text cell with the usual DBNull-to-StrongTypingException
            /// conversion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Delivery {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.DeliveryColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Delivery\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.DeliveryColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read of TermsConditionsColumn. A long text is returned whole, since
            /// the getter does no splitting or trimming.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TermsConditions {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.TermsConditionsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TermsConditions\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.TermsConditionsColumn] = value;
                }
            }
            
            /// <summary>
            /// This property uses the spelling Valididty and the column ValididtyColumn. It reads
            /// and writes a different cell from Validity, so setting one leaves the other
            /// unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Valididty {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.ValididtyColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Valididty\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.ValididtyColumn] = value;
                }
            }
            
            /// <summary>
            /// Service is text, separate from the ServiceTax text and the ServiceTaxAmount double
            /// further on. Each of the three reads its own column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Service {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.ServiceColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Service\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.ServiceColumn] = value;
                }
            }
            
            /// <summary>
            /// The company fields start here. They are columns of the header row itself, read per
            /// row with the same guarded string cast as the customer fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyPhone {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.CompanyPhoneColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyPhone\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.CompanyPhoneColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyEmail {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.CompanyEmailColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyEmail\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.CompanyEmailColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read. The value is returned as stored, with no format check on what
            /// the text contains.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyWeb {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.CompanyWebColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyWeb\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.CompanyWebColumn] = value;
                }
            }
            
            /// <summary>
            /// Has the same DBNull handling as the other company fields. A report row missing
            /// CompanyName throws StrongTypingException naming 'CompanyName'.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyName {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.CompanyNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyName\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.CompanyNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyAddress {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.CompanyAddressColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyAddress\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.CompanyAddressColumn] = value;
                }
            }
            
            /// <summary>
            /// CompanyCity and City are different columns. One holds the company's value and the
            /// other the customer's, and the two can differ in the same row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CompanyCity {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.CompanyCityColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompanyCity\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.CompanyCityColumn] = value;
                }
            }
            
            /// <summary>
            /// TaxInfo1, TaxInfo2 and TaxInfo3 are three separate text columns with identical
            /// accessor code. Only the column object and the exception message differ between them.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaxInfo1 {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.TaxInfo1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaxInfo1\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.TaxInfo1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaxInfo2 {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.TaxInfo2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaxInfo2\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.TaxInfo2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TaxInfo3 {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.TaxInfo3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TaxInfo3\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.TaxInfo3Column] = value;
                }
            }
            
            /// <summary>
            /// GSTStateCode is read as a string, not a number, so any text stored in the cell comes
            /// back unchanged.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string GSTStateCode {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.GSTStateCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'GSTStateCode\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.GSTStateCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read of CustGSTINNo, a customer-side column kept next to the company
            /// tax fields in the same header row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CustGSTINNo {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.CustGSTINNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CustGSTINNo\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.CustGSTINNoColumn] = value;
                }
            }
            
            /// <summary>
            /// VAT is a string column, distinct from the VatTaxAmount double. Writing one does not
            /// change the other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string VAT {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.VATColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'VAT\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.VATColumn] = value;
                }
            }
            
            /// <summary>
            /// PAN is read with the same guarded string cast. A DBNull cell throws
            /// StrongTypingException naming 'PAN'.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string PAN {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.PANColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'PAN\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.PANColumn] = value;
                }
            }
            
            /// <summary>
            /// ServiceTax is text, while ServiceTaxAmount holds the number. This is the last header
            /// property, and it follows the same try/catch pattern as most of the others.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ServiceTax {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Header.ServiceTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ServiceTax\' in table \'P_Report_Quotation_Header\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Header.ServiceTaxColumn] = value;
                }
            }
        }
        
        public partial class P_Report_Quotation_DetailsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// unit is spelled in lower case and pairs with IsunitNull and SetunitNull below.
            /// Calling IsunitNull first avoids the StrongTypingException this getter throws on a
            /// DBNull cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string unit {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Details.unitColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'unit\' in table \'P_Report_Quotation_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.unitColumn] = value;
                }
            }
            
            /// <summary>
            /// Guarded string read through tableP_Report_Quotation_Details.ModelNoColumn.
            /// IsModelNoNull tells beforehand whether this getter would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ModelNo {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Details.ModelNoColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ModelNo\' in table \'P_Report_Quotation_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.ModelNoColumn] = value;
                }
            }
            
            /// <summary>
            /// TR is read as a string with the usual DBNull conversion. IsTRNull reports whether
            /// the cell holds DBNull, and SetTRNull clears it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TR {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Details.TRColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TR\' in table \'P_Report_Quotation_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.TRColumn] = value;
                }
            }
            
            /// <summary>
            /// StarRating is typed as string, so any stored text is returned as is, with no numeric
            /// parsing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string StarRating {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Details.StarRatingColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StarRating\' in table \'P_Report_Quotation_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.StarRatingColumn] = value;
                }
            }
            
            /// <summary>
            /// Unboxes the cell as double. For example, with 9.0 stored the getter returns 9.0.
            /// With DBNull stored it throws StrongTypingException naming 'SGSTTax', which
            /// IsSGSTTaxNull lets callers avoid.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SGSTTax {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Details.SGSTTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SGSTTax\' in table \'P_Report_Quotation_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.SGSTTaxColumn] = value;
                }
            }
            
            /// <summary>
            /// Has the same double handling as SGSTTax, against CGSTTaxColumn. The row stores the
            /// two figures separately and does not relate them to each other.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CGSTTax {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Details.CGSTTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CGSTTax\' in table \'P_Report_Quotation_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.CGSTTaxColumn] = value;
                }
            }
            
            /// <summary>
            /// Another independent double column. A line can hold SGSTTax and CGSTTax while IGSTTax
            /// is DBNull, and reading IGSTTax then throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double IGSTTax {
                get {
                    try {
                        return ((double)(this[this.tableP_Report_Quotation_Details.IGSTTaxColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'IGSTTax\' in table \'P_Report_Quotation_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.IGSTTaxColumn] = value;
                }
            }
            
            /// <summary>
            /// HSNCode is text. A value written here comes back as the same string, since the
            /// getter only casts.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string HSNCode {
                get {
                    try {
                        return ((string)(this[this.tableP_Report_Quotation_Details.HSNCodeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'HSNCode\' in table \'P_Report_Quotation_Details\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableP_Report_Quotation_Details.HSNCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// DataRow.IsNull(DataColumn) is true only when the cell holds DBNull. A cell holding
            /// any real value, including an empty string or 0, reports false.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQuotationIdNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.QuotationIdColumn);
            }
            
            /// <summary>
            /// Convert.DBNull is DBNull.Value, so after this call IsQuotationIdNull returns true.
            /// The write goes through the same indexer as a typed setter, so the column's rules and
            /// change events apply, and an unchanged row becomes modified.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQuotationIdNull() {
                this[this.tableP_Report_Quotation_Details.QuotationIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Each IsXNull method here has the same one-line shape and differs only in the column
            /// it checks on tableP_Report_Quotation_Details.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProductNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.ProductColumn);
            }
            
            /// <summary>
            /// Puts DBNull into the Product cell, the only way to clear a cell that a typed setter
            /// would otherwise fill with a value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProductNull() {
                this[this.tableP_Report_Quotation_Details.ProductColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks the ProAmount cell for DBNull. Use this before any read that would cast the
            /// cell, so an empty amount is handled without an exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProAmountNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.ProAmountColumn);
            }
            
            /// <summary>
            /// Clears ProAmount to DBNull. A later IsProAmountNull call returns true until a value
            /// is written again.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProAmountNull() {
                this[this.tableP_Report_Quotation_Details.ProAmountColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Tests only the Tax cell. A row with Tax set to DBNull can still hold a TaxAmount, so
            /// each column has to be checked separately.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.TaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxNull() {
                this[this.tableP_Report_Quotation_Details.TaxColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// DBNull test for TaxAmount. A stored 0 returns false here, so 0 and a missing amount
            /// stay distinct.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTaxAmountNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.TaxAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTaxAmountNull() {
                this[this.tableP_Report_Quotation_Details.TaxAmountColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether ServTax holds DBNull. The check reads the cell without casting it,
            /// so it never throws for a DBNull value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServTaxNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.ServTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServTaxNull() {
                this[this.tableP_Report_Quotation_Details.ServTaxColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks ServAmount for DBNull, using the same IsNull call on its own column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsServAmountNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.ServAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetServAmountNull() {
                this[this.tableP_Report_Quotation_Details.ServAmountColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// This NetAmount check belongs to the details row and looks at
            /// tableP_Report_Quotation_Details.NetAmountColumn, not the header's NetAmount.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNetAmountNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.NetAmountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNetAmountNull() {
                this[this.tableP_Report_Quotation_Details.NetAmountColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checks GroupId for DBNull, again with the same one-line pattern.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGroupIdNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.GroupIdColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGroupIdNull() {
                this[this.tableP_Report_Quotation_Details.GroupIdColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the unit getter. If this returns true, reading unit would throw
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.unitColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitNull() {
                this[this.tableP_Report_Quotation_Details.unitColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for ModelNo. A true result means the ModelNo getter would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsModelNoNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.ModelNoColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetModelNoNull() {
                this[this.tableP_Report_Quotation_Details.ModelNoColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTRNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.TRColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTRNull() {
                this[this.tableP_Report_Quotation_Details.TRColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for StarRating. A true result means the StarRating getter would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStarRatingNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.StarRatingColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStarRatingNull() {
                this[this.tableP_Report_Quotation_Details.StarRatingColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// For example, with SGSTTax holding 9.0 this returns false and SGSTTax returns 9.0.
            /// After SetSGSTTaxNull it returns true, and reading SGSTTax throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSGSTTaxNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.SGSTTaxColumn);
            }
            
            /// <summary>
            /// Writes DBNull into SGSTTax. Afterwards, the SGSTTax getter throws until a double is
            /// assigned again through its setter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSGSTTaxNull() {
                this[this.tableP_Report_Quotation_Details.SGSTTaxColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCGSTTaxNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.CGSTTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCGSTTaxNull() {
                this[this.tableP_Report_Quotation_Details.CGSTTaxColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Checking IGSTTax with this method lets a caller skip that tax line instead of
            /// catching the exception from the getter.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIGSTTaxNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.IGSTTaxColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetIGSTTaxNull() {
                this[this.tableP_Report_Quotation_Details.IGSTTaxColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guard for the HSNCode getter, which throws StrongTypingException on a DBNull cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHSNCodeNull() {
                return this.IsNull(this.tableP_Report_Quotation_Details.HSNCodeColumn);
            }
            
            /// <summary>
            /// Clears HSNCode to DBNull. Like every SetXNull here, this goes through the DataRow
            /// indexer, so the row's state and the table's change events update just as they do for
            /// a typed assignment.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetHSNCodeNull() {
                this[this.tableP_Report_Quotation_Details.HSNCodeColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
#pragma warning restore 1591
