/*
 * Holds fourteen typed tables in one DataSet. Each table has a fixed, ordered set of named and
 * typed columns, and no keys or relations are added between them. The AccDataSet constructor runs
 * InitClass, which creates every table and adds it to Tables. Each table's own constructor creates
 * its columns and caches them in fields. Clone at either level copies only the schema and then
 * calls InitVars, which re-reads the cached table or column fields by name from the clone's
 * collections. NewRowFromBuilder makes every row a table creates an instance of that table's typed
 * row class.
 */
namespace ServiceCentre {
    
    
    public partial class AccDataSet : global::System.Data.DataSet {
        
        /// <summary>
        /// Each of these fourteen fields caches the table of the same name so the properties below
        /// can return it without a string lookup in Tables. InitClass fills them when the DataSet
        /// is built, and InitVars refills them from Tables after a clone. Code that swaps a table
        /// in Tables directly must call InitVars afterwards, or these fields keep pointing at the
        /// old instance.
        /// </summary>
        private P_InvoicesDetailDataTable tableP_InvoicesDetail;
        private P_InvoicesDetail_ServiceDataTable tableP_InvoicesDetail_Service;
        private P_InvoicesGST_TaxDataTable tableP_InvoicesGST_Tax;
        /// <summary>
        /// This header table is the widest of the invoice tables, with 48 columns.
        /// P_Invoices_Header_Service below is a separate table with 20 columns and different column
        /// names and types, so rows from one cannot be imported into the other without mapping.
        /// </summary>
        private P_Invoices_HeaderDataTable tableP_Invoices_Header;
        private P_Invoices_Header_ServiceDataTable tableP_Invoices_Header_Service;
        private P_PurchaseOrder_DetailsDataTable tableP_PurchaseOrder_Details;
        private P_PurchaseOrder_HeaderDataTable tableP_PurchaseOrder_Header;
        private P_Report_Quotation_DetailsDataTable tableP_Report_Quotation_Details;
        private P_Report_Quotation_HeaderDataTable tableP_Report_Quotation_Header;
        /// <summary>
        /// The names in this field, in the table class and in the lookup string in InitVars must
        /// all agree. If the string "SPforOutDoorJobSheet" in InitVars no longer matches the
        /// table's TableName, the lookup returns null and this field stays null.
        /// </summary>
        private SPforOutDoorJobSheetDataTable tableSPforOutDoorJobSheet;
        /// <summary>
        /// The last four tables use the dt and sp_ prefixes in both the field names and the table
        /// names. InitClass adds them to Tables last, so their indexes in Tables are 10 through 13.
        /// </summary>
        private dtCustomInvoiceDetailDataTable tabledtCustomInvoiceDetail;
        private dtDaybookDataTable tabledtDaybook;
        private dtJobReportDataTable tabledtJobReport;
        private sp_InstallationRptDataTable tablesp_InstallationRpt;
        
        /// <summary>
        /// BeginInit puts the DataSet into its initializing state, InitClass sets the DataSet's
        /// properties and adds all fourteen tables, and EndInit ends that state. The three calls
        /// must stay in this order. The typed properties return null until InitClass has run, so
        /// the DataSet is usable only after the constructor returns.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AccDataSet() {
            this.BeginInit();
            // InitClass both creates each table and assigns the matching cache field. InitVars is
            // not needed here, because the fields already point at the very instances that were
            // added to Tables.
            this.InitClass();
            this.EndInit();
        }
        
        /// <summary>
        /// Browsable(false) keeps the table out of a design-time property grid.
        /// DesignerSerializationVisibility.Content tells a designer to serialize the table's
        /// contents rather than a reference to it. Each of the fourteen table properties carries
        /// the same pair of attributes.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public P_InvoicesDetailDataTable P_InvoicesDetail {
            get {
                // Returns the cached field rather than looking the table up in Tables, so the
                // result is only as current as the last InitClass or InitVars call. After InitVars
                // finds no table named P_InvoicesDetail, this getter returns null.
                return this.tableP_InvoicesDetail;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public P_InvoicesDetail_ServiceDataTable P_InvoicesDetail_Service {
            get {
                // Returns the P_InvoicesDetail_Service table, whose columns partly overlap
                // P_InvoicesDetail but sit at different ordinals. Qty is ordinal 2 here and 3
                // there, so positional access cannot be shared between the two tables.
                return this.tableP_InvoicesDetail_Service;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public P_InvoicesGST_TaxDataTable P_InvoicesGST_Tax {
            get {
                // The GST tax table is the only invoice table keyed by a long InvoiceId column.
                // The detail tables carry only GroupId, and nothing in this schema links the two.
                return this.tableP_InvoicesGST_Tax;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public P_Invoices_HeaderDataTable P_Invoices_Header {
            get {
                // The table holds both DCDate and InvoiceDate as DateTime columns, while the
                // service header keeps InvoiceDate as a string. Callers must format or parse
                // according to which table they read.
                return this.tableP_Invoices_Header;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public P_Invoices_Header_ServiceDataTable P_Invoices_Header_Service {
            get {
                // Returns the service invoice header table. Its ServicesInvoiceId column is a
                // long, like Servicesinvoiceid in P_Invoices_Header, but the two names differ in
                // case.
                return this.tableP_Invoices_Header_Service;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public P_PurchaseOrder_DetailsDataTable P_PurchaseOrder_Details {
            get {
                // Returns the purchase order detail table, with fourteen columns. It is the only
                // detail table here that has MatCode, Type and BrandName columns.
                return this.tableP_PurchaseOrder_Details;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public P_PurchaseOrder_HeaderDataTable P_PurchaseOrder_Header {
            get {
                // Returns the purchase order header, whose PurchaseOrderId and PurchaseOrderDate
                // are both strings. Any numeric or date ordering on them must be done by the
                // caller.
                return this.tableP_PurchaseOrder_Header;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public P_Report_Quotation_DetailsDataTable P_Report_Quotation_Details {
            get {
                // Returns the quotation detail table, whose QuotationId is a string at ordinal 0.
                // In the quotation header table, QuotationId sits at ordinal 51.
                return this.tableP_Report_Quotation_Details;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public P_Report_Quotation_HeaderDataTable P_Report_Quotation_Header {
            get {
                // Returns the widest table in the DataSet, with 54 columns. Both Validity and
                // Valididty exist in it as separate string columns.
                return this.tableP_Report_Quotation_Header;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public SPforOutDoorJobSheetDataTable SPforOutDoorJobSheet {
            get {
                // Returns the 61-column job sheet table. Its first sixteen columns match
                // sp_InstallationRpt in name, type and order.
                return this.tableSPforOutDoorJobSheet;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtCustomInvoiceDetailDataTable dtCustomInvoiceDetail {
            get {
                // Returns the only detail table whose numeric columns are decimal rather than
                // double. Sums of its amounts therefore do not pick up binary rounding error.
                return this.tabledtCustomInvoiceDetail;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtDaybookDataTable dtDaybook {
            get {
                // Returns the daybook table: a long TransId, a DateTime TransDate, two ledger name
                // strings, a narration and a decimal Amount.
                return this.tabledtDaybook;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public dtJobReportDataTable dtJobReport {
            get {
                // Returns a table whose 31 columns are all strings, including its ids and dates.
                // Any value assigned to it is stored as text without type conversion errors.
                return this.tabledtJobReport;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public sp_InstallationRptDataTable sp_InstallationRpt {
            get {
                // Returns the installation report table. It is the last table added by InitClass
                // and so sits at index 13 in Tables.
                return this.tablesp_InstallationRpt;
            }
        }
        
        /// <summary>
        /// base.Clone creates a new instance of the runtime type, here AccDataSet, and copies the
        /// schema of the tables but none of their rows. The cast therefore succeeds. Because the
        /// clone's Tables collection holds the copied tables, InitVars must then re-bind the cached
        /// fields so the typed properties return those copies.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override global::System.Data.DataSet Clone() {
            AccDataSet cln = ((AccDataSet)(base.Clone()));
            // Without this call the clone's properties would not be guaranteed to return the
            // tables in the clone's own Tables collection. Code reading clone.P_Invoices_Header
            // could then see a table that is not part of that DataSet.
            cln.InitVars();
            return cln;
        }
        
        /// <summary>
        /// Re-binds each cached table field to the table of the same name in Tables, then has that
        /// table re-bind its own column fields. A missing name gives null, and that table is
        /// skipped. A table that has a matching name but a different class makes the cast throw
        /// InvalidCastException. The fourteen blocks are independent, so one null table does not
        /// stop the rest.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            // Tables["P_InvoicesDetail"] returns null when no table has that name, and a cast of
            // null stays null. The field is therefore null rather than an exception being thrown
            // here.
            this.tableP_InvoicesDetail = ((P_InvoicesDetailDataTable)(base.Tables["P_InvoicesDetail"]));
            // The null check keeps InitVars from being called on a missing table. Without it,
            // removing this table from Tables and then cloning would throw NullReferenceException.
            if ((this.tableP_InvoicesDetail != null)) {
                this.tableP_InvoicesDetail.InitVars();
            }
            // The lookup string must match the TableName set in the P_InvoicesDetail_Service
            // constructor exactly. Otherwise this field is left null even though the table exists
            // under another name.
            this.tableP_InvoicesDetail_Service = ((P_InvoicesDetail_ServiceDataTable)(base.Tables["P_InvoicesDetail_Service"]));
            if ((this.tableP_InvoicesDetail_Service != null)) {
                this.tableP_InvoicesDetail_Service.InitVars();
            }
            // Same pattern as above for the GST tax table. The column fields inside that table are
            // refreshed by its own InitVars, which looks up ten column names.
            this.tableP_InvoicesGST_Tax = ((P_InvoicesGST_TaxDataTable)(base.Tables["P_InvoicesGST_Tax"]));
            if ((this.tableP_InvoicesGST_Tax != null)) {
                this.tableP_InvoicesGST_Tax.InitVars();
            }
            // The header table has 48 columns to re-bind, and each is found by its own name. A
            // column renamed in the schema but not in that InitVars leaves just that one field
            // null.
            this.tableP_Invoices_Header = ((P_Invoices_HeaderDataTable)(base.Tables["P_Invoices_Header"]));
            if ((this.tableP_Invoices_Header != null)) {
                this.tableP_Invoices_Header.InitVars();
            }
            // The service header uses different casing for some names than the main header, for
            // example State against state. Each table's InitVars uses its own exact strings.
            this.tableP_Invoices_Header_Service = ((P_Invoices_Header_ServiceDataTable)(base.Tables["P_Invoices_Header_Service"]));
            if ((this.tableP_Invoices_Header_Service != null)) {
                this.tableP_Invoices_Header_Service.InitVars();
            }
            // Purchase order detail table re-binding. The order of these blocks does not matter,
            // because each block only reads Tables and touches its own field.
            this.tableP_PurchaseOrder_Details = ((P_PurchaseOrder_DetailsDataTable)(base.Tables["P_PurchaseOrder_Details"]));
            if ((this.tableP_PurchaseOrder_Details != null)) {
                this.tableP_PurchaseOrder_Details.InitVars();
            }
            // Purchase order header re-binding. It holds ten columns, including three doubles:
            // SUBTOTAL, TaxAmount and NETAMOUNT.
            this.tableP_PurchaseOrder_Header = ((P_PurchaseOrder_HeaderDataTable)(base.Tables["P_PurchaseOrder_Header"]));
            if ((this.tableP_PurchaseOrder_Header != null)) {
                this.tableP_PurchaseOrder_Header.InitVars();
            }
            // Quotation detail table re-binding, looked up under the name
            // P_Report_Quotation_Details.
            this.tableP_Report_Quotation_Details = ((P_Report_Quotation_DetailsDataTable)(base.Tables["P_Report_Quotation_Details"]));
            if ((this.tableP_Report_Quotation_Details != null)) {
                this.tableP_Report_Quotation_Details.InitVars();
            }
            // Quotation header re-binding. Its InitVars looks up 54 column names.
            this.tableP_Report_Quotation_Header = ((P_Report_Quotation_HeaderDataTable)(base.Tables["P_Report_Quotation_Header"]));
            if ((this.tableP_Report_Quotation_Header != null)) {
                this.tableP_Report_Quotation_Header.InitVars();
            }
            // Job sheet table re-binding. The table's InitVars re-binds 61 columns.
            this.tableSPforOutDoorJobSheet = ((SPforOutDoorJobSheetDataTable)(base.Tables["SPforOutDoorJobSheet"]));
            if ((this.tableSPforOutDoorJobSheet != null)) {
                this.tableSPforOutDoorJobSheet.InitVars();
            }
            // Custom invoice detail re-binding. That table's InitVars looks up Unit with a capital
            // U, unlike the lowercase unit used by the other detail tables.
            this.tabledtCustomInvoiceDetail = ((dtCustomInvoiceDetailDataTable)(base.Tables["dtCustomInvoiceDetail"]));
            if ((this.tabledtCustomInvoiceDetail != null)) {
                this.tabledtCustomInvoiceDetail.InitVars();
            }
            // Daybook table re-binding, with six columns.
            this.tabledtDaybook = ((dtDaybookDataTable)(base.Tables["dtDaybook"]));
            if ((this.tabledtDaybook != null)) {
                this.tabledtDaybook.InitVars();
            }
            // Job report table re-binding. All 31 of its columns are string columns.
            this.tabledtJobReport = ((dtJobReportDataTable)(base.Tables["dtJobReport"]));
            if ((this.tabledtJobReport != null)) {
                this.tabledtJobReport.InitVars();
            }
            // Installation report table re-binding. This is the last of the fourteen blocks.
            this.tablesp_InstallationRpt = ((sp_InstallationRptDataTable)(base.Tables["sp_InstallationRpt"]));
            if ((this.tablesp_InstallationRpt != null)) {
                this.tablesp_InstallationRpt.InitVars();
            }
        }
        
        /// <summary>
        /// Sets the DataSet's identity and serialization settings first, then creates and adds the
        /// tables. The order of the Tables.Add calls fixes each table's index in Tables: 0 for
        /// P_InvoicesDetail up to 13 for sp_InstallationRpt. Code that reads Tables[i] by position
        /// depends on that order.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            // DataSetName is the name WriteXml uses as the root element and the name of the
            // DataSet in the schema it writes.
            this.DataSetName = "AccDataSet";
            // An empty Prefix means XML written for this DataSet puts no namespace prefix on its
            // elements.
            this.Prefix = "";
            // Namespace is the XML namespace that WriteXml writes and that ReadXml and the schema
            // use for this DataSet's elements.
            this.Namespace = "http://tempuri.org/AccDataSet.xsd";
            // With EnforceConstraints true, unique and foreign-key constraints are checked
            // whenever rows change. This method adds no keys, unique constraints or relations to
            // any table, so there is nothing for it to enforce unless constraints are added to the
            // tables.
            this.EnforceConstraints = true;
            // IncludeSchema makes serialization of the DataSet carry the schema together with the
            // data, so the receiving side rebuilds the tables and columns from the stream.
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            // Each table is created first, which builds its columns in its own constructor, and
            // only then added to Tables. Tables.Add throws DuplicateNameException for a name
            // already present, so the fourteen TableName values must stay unique.
            this.tableP_InvoicesDetail = new P_InvoicesDetailDataTable();
            // Adding the table to Tables makes this DataSet its owner. A DataTable can belong to
            // only one DataSet at a time, so the same instance cannot also be added to another
            // DataSet.
            base.Tables.Add(this.tableP_InvoicesDetail);
            this.tableP_InvoicesDetail_Service = new P_InvoicesDetail_ServiceDataTable();
            base.Tables.Add(this.tableP_InvoicesDetail_Service);
            this.tableP_InvoicesGST_Tax = new P_InvoicesGST_TaxDataTable();
            base.Tables.Add(this.tableP_InvoicesGST_Tax);
            // The header table is added at index 3. It is created after the three detail-style
            // invoice tables.
            this.tableP_Invoices_Header = new P_Invoices_HeaderDataTable();
            base.Tables.Add(this.tableP_Invoices_Header);
            this.tableP_Invoices_Header_Service = new P_Invoices_Header_ServiceDataTable();
            base.Tables.Add(this.tableP_Invoices_Header_Service);
            this.tableP_PurchaseOrder_Details = new P_PurchaseOrder_DetailsDataTable();
            base.Tables.Add(this.tableP_PurchaseOrder_Details);
            this.tableP_PurchaseOrder_Header = new P_PurchaseOrder_HeaderDataTable();
            base.Tables.Add(this.tableP_PurchaseOrder_Header);
            this.tableP_Report_Quotation_Details = new P_Report_Quotation_DetailsDataTable();
            base.Tables.Add(this.tableP_Report_Quotation_Details);
            this.tableP_Report_Quotation_Header = new P_Report_Quotation_HeaderDataTable();
            base.Tables.Add(this.tableP_Report_Quotation_Header);
            // The job sheet table is added at index 9, after the four purchase order and quotation
            // tables.
            this.tableSPforOutDoorJobSheet = new SPforOutDoorJobSheetDataTable();
            base.Tables.Add(this.tableSPforOutDoorJobSheet);
            this.tabledtCustomInvoiceDetail = new dtCustomInvoiceDetailDataTable();
            base.Tables.Add(this.tabledtCustomInvoiceDetail);
            this.tabledtDaybook = new dtDaybookDataTable();
            base.Tables.Add(this.tabledtDaybook);
            this.tabledtJobReport = new dtJobReportDataTable();
            base.Tables.Add(this.tabledtJobReport);
            // The installation report table is the fourteenth and last add, at index 13. A table
            // added later by other code would take index 14.
            this.tablesp_InstallationRpt = new sp_InstallationRptDataTable();
            base.Tables.Add(this.tablesp_InstallationRpt);
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class P_InvoicesDetailDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// Each field caches one column that InitClass creates, so the Column properties return
            /// it without a name lookup. After Clone, InitVars re-assigns them by column name.
            /// </summary>
            private global::System.Data.DataColumn columnItemCode;
            private global::System.Data.DataColumn columnDescription;
            /// <summary>
            /// HSNCode is a string, so leading zeros and any punctuation in a code are kept exactly
            /// as stored.
            /// </summary>
            private global::System.Data.DataColumn columnHSNCode;
            /// <summary>
            /// Qty is a double column, so fractional quantities such as 2.5 are accepted. An
            /// integer assigned to it is stored as a double.
            /// </summary>
            private global::System.Data.DataColumn columnQty;
            private global::System.Data.DataColumn columnRate;
            /// <summary>
            /// SGSTTax, CGSTTax and IGSTTax are three separate double columns. Nothing in this
            /// table computes Tax, GST_Rate or Amount from them, because every column here is
            /// created without an expression and only holds what is stored into it.
            /// </summary>
            private global::System.Data.DataColumn columnSGSTTax;
            private global::System.Data.DataColumn columnCGSTTax;
            private global::System.Data.DataColumn columnIGSTTax;
            private global::System.Data.DataColumn columnTax;
            private global::System.Data.DataColumn columnGST_Rate;
            /// <summary>
            /// The column name is lowercase unit. Columns["unit"] and row["unit"] must use that
            /// name, and dtCustomInvoiceDetail uses Unit for its equivalent column.
            /// </summary>
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnAmount;
            /// <summary>
            /// GroupId is the table's only int column. A value outside the int range, for example
            /// 3000000000, cannot be stored and makes the assignment throw.
            /// </summary>
            private global::System.Data.DataColumn columnGroupId;
            
            /// <summary>
            /// TableName is set before BeginInit and InitClass, so the table carries its name while
            /// columns are added and when the DataSet later adds it. AccDataSet.InitVars finds the
            /// table by this exact string.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public P_InvoicesDetailDataTable() {
                this.TableName = "P_InvoicesDetail";
                // BeginInit and EndInit bracket column creation, so the table is in its
                // initializing state while InitClass adds its thirteen columns.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Exposes the DataColumn object itself, not a value. row[table.ItemCodeColumn] reads a
            /// cell without a string lookup, and the column object stays valid for as long as this
            /// table keeps it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemCodeColumn {
                get {
                    return this.columnItemCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HSNCodeColumn {
                get {
                    return this.columnHSNCode;
                }
            }
            
            /// <summary>
            /// QtyColumn returns the double column at ordinal 3. row[table.QtyColumn] and row[3]
            /// read the same cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RateColumn {
                get {
                    return this.columnRate;
                }
            }
            
            /// <summary>
            /// SGSTTaxColumn, CGSTTaxColumn and IGSTTaxColumn each return their own double column
            /// at ordinals 5, 6 and 7. Code that totals them must read all three, because no column
            /// here holds their sum.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SGSTTaxColumn {
                get {
                    return this.columnSGSTTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CGSTTaxColumn {
                get {
                    return this.columnCGSTTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IGSTTaxColumn {
                get {
                    return this.columnIGSTTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxColumn {
                get {
                    return this.columnTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GST_RateColumn {
                get {
                    return this.columnGST_Rate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }
            
            /// <summary>
            /// AmountColumn returns the double column at ordinal 11. Its value is whatever was
            /// stored, since the column has no expression tying it to Qty and Rate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AmountColumn {
                get {
                    return this.columnAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupIdColumn {
                get {
                    return this.columnGroupId;
                }
            }
            
            /// <summary>
            /// base.Clone creates the new table through CreateInstance and copies the column schema
            /// without any rows. InitVars then re-binds the thirteen cached column fields so the
            /// Column properties return the clone's own columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                P_InvoicesDetailDataTable cln = ((P_InvoicesDetailDataTable)(base.Clone()));
                // Without this call, the clone's cached column fields might not refer to columns
                // in the clone's Columns collection, and row[clone.QtyColumn] could then fail.
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// DataTable.Clone and Copy call CreateInstance to make the new table. Returning this
            /// class keeps clones typed, which is what lets the cast in Clone above succeed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new P_InvoicesDetailDataTable();
            }
            
            /// <summary>
            /// Re-assigns every cached column field from Columns by name. Columns["x"] returns null
            /// when no column has that name, so a missing column leaves its field null instead of
            /// throwing here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // The string must match the name used in InitClass. A mismatch leaves
                // columnItemCode null, and ItemCodeColumn then returns null.
                this.columnItemCode = base.Columns["ItemCode"];
                this.columnDescription = base.Columns["Description"];
                this.columnHSNCode = base.Columns["HSNCode"];
                this.columnQty = base.Columns["Qty"];
                this.columnRate = base.Columns["Rate"];
                this.columnSGSTTax = base.Columns["SGSTTax"];
                this.columnCGSTTax = base.Columns["CGSTTax"];
                this.columnIGSTTax = base.Columns["IGSTTax"];
                this.columnTax = base.Columns["Tax"];
                this.columnGST_Rate = base.Columns["GST_Rate"];
                // Looks up lowercase unit, matching the name InitClass gives the column.
                this.columnunit = base.Columns["unit"];
                this.columnAmount = base.Columns["Amount"];
                this.columnGroupId = base.Columns["GroupId"];
            }
            
            /// <summary>
            /// Creates the thirteen columns in order and adds each to Columns. The add order sets
            /// the ordinals: ItemCode is 0, Qty is 3, Amount is 11 and GroupId is 12, so row[12]
            /// reads the same cell as row["GroupId"].
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The four arguments are the name, the stored type, a null expression and
                // MappingType.Element. A null expression means the column holds stored values
                // rather than a computed one, and Element means WriteXml writes it as a child
                // element.
                this.columnItemCode = new global::System.Data.DataColumn("ItemCode", typeof(string), null, global::System.Data.MappingType.Element);
                // Columns.Add throws DuplicateNameException if a column of the same name is
                // already present, so each name in this method must appear once.
                base.Columns.Add(this.columnItemCode);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnHSNCode = new global::System.Data.DataColumn("HSNCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHSNCode);
                // Qty is double. New rows hold DBNull here until a value is set, because
                // AllowDBNull is left at its default of true and no default value is given.
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnRate = new global::System.Data.DataColumn("Rate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRate);
                this.columnSGSTTax = new global::System.Data.DataColumn("SGSTTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSGSTTax);
                this.columnCGSTTax = new global::System.Data.DataColumn("CGSTTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCGSTTax);
                this.columnIGSTTax = new global::System.Data.DataColumn("IGSTTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIGSTTax);
                // Tax is added at ordinal 8, after the three separate tax columns. It is a double
                // like them and is not derived from them.
                this.columnTax = new global::System.Data.DataColumn("Tax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTax);
                // GST_Rate is a double at ordinal 9, and its value is stored as given. A rate
                // written as 18 and one written as 0.18 are both accepted.
                this.columnGST_Rate = new global::System.Data.DataColumn("GST_Rate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGST_Rate);
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnunit);
                this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
                // GroupId, the last column, gets ordinal 12. Adding a new column after it would
                // take ordinal 13 and would not shift the existing ordinals.
                this.columnGroupId = new global::System.Data.DataColumn("GroupId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupId);
            }
            
            /// <summary>
            /// DataTable calls this factory whenever it makes a row, for example from NewRow or
            /// while rows are loaded, so every row in this table is a P_InvoicesDetailRow built
            /// from the given builder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new P_InvoicesDetailRow(builder);
            }
            
            /// <summary>
            /// Returns the row type the base class uses when it needs the table's row class, for
            /// example to build row arrays. It must name the same class that NewRowFromBuilder
            /// creates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(P_InvoicesDetailRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class P_InvoicesDetail_ServiceDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// Only six columns are cached here. This table has no tax, HSNCode or unit columns,
            /// unlike P_InvoicesDetail.
            /// </summary>
            private global::System.Data.DataColumn columnItemCode;
            private global::System.Data.DataColumn columnDescription;
            /// <summary>
            /// Qty here is at ordinal 2, not 3 as in P_InvoicesDetail, because Description is
            /// followed directly by Qty.
            /// </summary>
            private global::System.Data.DataColumn columnQty;
            private global::System.Data.DataColumn columnRate;
            private global::System.Data.DataColumn columnAmount;
            /// <summary>
            /// GroupId is the last column at ordinal 5 and is an int, the same type as in the other
            /// detail tables.
            /// </summary>
            private global::System.Data.DataColumn columnGroupId;
            
            /// <summary>
            /// Sets the table name P_InvoicesDetail_Service before building columns, so
            /// AccDataSet.InitVars can find the table under that exact name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public P_InvoicesDetail_ServiceDataTable() {
                this.TableName = "P_InvoicesDetail_Service";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Each Column property returns its cached field. The fields are null only if InitVars
            /// ran on a table that lacks that column name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ItemCodeColumn {
                get {
                    return this.columnItemCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            /// <summary>
            /// QtyColumn returns ordinal 2 in this table. Code written against P_InvoicesDetail
            /// ordinals would read Description instead of Qty here.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RateColumn {
                get {
                    return this.columnRate;
                }
            }
            
            /// <summary>
            /// AmountColumn returns the double column at ordinal 4. It is not computed from Qty and
            /// Rate, because the column has no expression.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AmountColumn {
                get {
                    return this.columnAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupIdColumn {
                get {
                    return this.columnGroupId;
                }
            }
            
            /// <summary>
            /// Copies the six-column schema into a new P_InvoicesDetail_Service through
            /// CreateInstance, without rows, then re-binds the column fields with InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                P_InvoicesDetail_ServiceDataTable cln = ((P_InvoicesDetail_ServiceDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Keeps Clone and Copy producing this typed class. Without it, base.Clone would make a
            /// plain DataTable and the cast in Clone would throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new P_InvoicesDetail_ServiceDataTable();
            }
            
            /// <summary>
            /// Re-binds the six column fields by name. This keeps the Column properties pointing at
            /// this instance's columns after a clone.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnItemCode = base.Columns["ItemCode"];
                this.columnDescription = base.Columns["Description"];
                this.columnQty = base.Columns["Qty"];
                this.columnRate = base.Columns["Rate"];
                this.columnAmount = base.Columns["Amount"];
                this.columnGroupId = base.Columns["GroupId"];
            }
            
            /// <summary>
            /// Adds six columns, giving ordinals ItemCode 0, Description 1, Qty 2, Rate 3, Amount 4
            /// and GroupId 5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnItemCode = new global::System.Data.DataColumn("ItemCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItemCode);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                // Qty and Rate are doubles. Multiplying them in code follows binary floating
                // point, so 0.1 times 3 gives 0.30000000000000004 rather than exactly 0.3.
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnRate = new global::System.Data.DataColumn("Rate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRate);
                this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
                // GroupId is an int column. Storing a double such as 2.0 into it is converted,
                // while a value that cannot become an int makes the assignment throw.
                this.columnGroupId = new global::System.Data.DataColumn("GroupId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupId);
            }
            
            /// <summary>
            /// Creates each row of this table as a P_InvoicesDetail_ServiceRow from the builder the
            /// base class passes in.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new P_InvoicesDetail_ServiceRow(builder);
            }
            
            /// <summary>
            /// Names the row class matching NewRowFromBuilder, so the two stay in step.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(P_InvoicesDetail_ServiceRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class P_InvoicesGST_TaxDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// The ten cached columns hold one InvoiceId, an HSNCode and three rate-and-amount
            /// pairs, plus TaxableValue and GroupId.
            /// </summary>
            private global::System.Data.DataColumn columnInvoiceId;
            private global::System.Data.DataColumn columnHSNCode;
            private global::System.Data.DataColumn columnTaxableValue;
            /// <summary>
            /// The rate columns are spelled SGSTaxRate, CGSTaxRate and IGSTaxRate, with a single T,
            /// unlike SGSTTax in the detail tables. Code copying values between the tables must map
            /// the names explicitly.
            /// </summary>
            private global::System.Data.DataColumn columnSGSTaxRate;
            private global::System.Data.DataColumn columnSGSTaxAmount;
            private global::System.Data.DataColumn columnCGSTaxRate;
            private global::System.Data.DataColumn columnCGSTaxAmount;
            private global::System.Data.DataColumn columnIGSTaxRate;
            private global::System.Data.DataColumn columnIGSTaxAmount;
            /// <summary>
            /// GroupId is the last of the ten columns, at ordinal 9.
            /// </summary>
            private global::System.Data.DataColumn columnGroupId;
            
            /// <summary>
            /// Names the table P_InvoicesGST_Tax, the string AccDataSet.InitVars uses to find it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public P_InvoicesGST_TaxDataTable() {
                this.TableName = "P_InvoicesGST_Tax";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// InvoiceIdColumn returns the long column at ordinal 0. It is the only column in this
            /// table that identifies an invoice.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvoiceIdColumn {
                get {
                    return this.columnInvoiceId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HSNCodeColumn {
                get {
                    return this.columnHSNCode;
                }
            }
            
            /// <summary>
            /// TaxableValueColumn returns a stored double. The amount columns are not computed from
            /// it and the rates, since no column here has an expression.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxableValueColumn {
                get {
                    return this.columnTaxableValue;
                }
            }
            
            /// <summary>
            /// Each of the three rate columns is paired with an amount column: ordinals 3 and 4, 5
            /// and 6, and 7 and 8. For a TaxableValue of 1000 and a stored rate of 9, nothing here
            /// fills in 90; the amount holds whatever was stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SGSTaxRateColumn {
                get {
                    return this.columnSGSTaxRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SGSTaxAmountColumn {
                get {
                    return this.columnSGSTaxAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CGSTaxRateColumn {
                get {
                    return this.columnCGSTaxRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CGSTaxAmountColumn {
                get {
                    return this.columnCGSTaxAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IGSTaxRateColumn {
                get {
                    return this.columnIGSTaxRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IGSTaxAmountColumn {
                get {
                    return this.columnIGSTaxAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupIdColumn {
                get {
                    return this.columnGroupId;
                }
            }
            
            /// <summary>
            /// Copies the ten-column schema into a new typed instance made by CreateInstance,
            /// without rows, and re-binds the column fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                P_InvoicesGST_TaxDataTable cln = ((P_InvoicesGST_TaxDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returns a new P_InvoicesGST_TaxDataTable, so Clone and Copy keep this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new P_InvoicesGST_TaxDataTable();
            }
            
            /// <summary>
            /// Re-reads each of the ten column fields by exact name. A missing name leaves only
            /// that field null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                // InvoiceId is looked up first, but lookup order does not matter because each line
                // is independent.
                this.columnInvoiceId = base.Columns["InvoiceId"];
                this.columnHSNCode = base.Columns["HSNCode"];
                this.columnTaxableValue = base.Columns["TaxableValue"];
                this.columnSGSTaxRate = base.Columns["SGSTaxRate"];
                this.columnSGSTaxAmount = base.Columns["SGSTaxAmount"];
                this.columnCGSTaxRate = base.Columns["CGSTaxRate"];
                this.columnCGSTaxAmount = base.Columns["CGSTaxAmount"];
                this.columnIGSTaxRate = base.Columns["IGSTaxRate"];
                this.columnIGSTaxAmount = base.Columns["IGSTaxAmount"];
                this.columnGroupId = base.Columns["GroupId"];
            }
            
            /// <summary>
            /// Builds the ten columns in order: InvoiceId 0, HSNCode 1, TaxableValue 2, the three
            /// rate and amount pairs at 3 through 8, and GroupId 9.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // InvoiceId is a long. A value such as 5000000000, beyond the int range, is still
                // stored without overflow.
                this.columnInvoiceId = new global::System.Data.DataColumn("InvoiceId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvoiceId);
                this.columnHSNCode = new global::System.Data.DataColumn("HSNCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHSNCode);
                // TaxableValue is a double with no expression. It stays DBNull on a new row until
                // it is set.
                this.columnTaxableValue = new global::System.Data.DataColumn("TaxableValue", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxableValue);
                this.columnSGSTaxRate = new global::System.Data.DataColumn("SGSTaxRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSGSTaxRate);
                this.columnSGSTaxAmount = new global::System.Data.DataColumn("SGSTaxAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSGSTaxAmount);
                this.columnCGSTaxRate = new global::System.Data.DataColumn("CGSTaxRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCGSTaxRate);
                this.columnCGSTaxAmount = new global::System.Data.DataColumn("CGSTaxAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCGSTaxAmount);
                this.columnIGSTaxRate = new global::System.Data.DataColumn("IGSTaxRate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIGSTaxRate);
                this.columnIGSTaxAmount = new global::System.Data.DataColumn("IGSTaxAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIGSTaxAmount);
                // GroupId as an int matches the GroupId type in the detail tables, so values
                // compare directly.
                this.columnGroupId = new global::System.Data.DataColumn("GroupId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupId);
            }
            
            /// <summary>
            /// Makes every row of this table a P_InvoicesGST_TaxRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new P_InvoicesGST_TaxRow(builder);
            }
            
            /// <summary>
            /// Names the same row class as NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(P_InvoicesGST_TaxRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class P_Invoices_HeaderDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// The 48 cached columns mix customer, consignee, company, tax and total fields. Most
            /// are strings; doubles, DateTimes, longs and a single byte make up the rest.
            /// </summary>
            private global::System.Data.DataColumn columnInvoiceId;
            private global::System.Data.DataColumn columnDCNumber;
            private global::System.Data.DataColumn columnDCDate;
            private global::System.Data.DataColumn columnDeliveryAddress;
            /// <summary>
            /// ponumber and podate are lowercase names. ponumber is a string and podate a DateTime.
            /// </summary>
            private global::System.Data.DataColumn columnponumber;
            private global::System.Data.DataColumn columnpodate;
            /// <summary>
            /// Servicesinvoiceid and Spareinvoiceid are two separate long columns, at ordinals 6
            /// and 7.
            /// </summary>
            private global::System.Data.DataColumn columnServicesinvoiceid;
            private global::System.Data.DataColumn columnSpareinvoiceid;
            private global::System.Data.DataColumn columnCustomerName;
            private global::System.Data.DataColumn columnConsigneeName;
            /// <summary>
            /// Address and Address1, Area and Area1, City and City1, and state and state1 are
            /// separate pairs of string columns, each with its own field and property.
            /// </summary>
            private global::System.Data.DataColumn columnAddress;
            private global::System.Data.DataColumn columnAddress1;
            private global::System.Data.DataColumn columnArea;
            private global::System.Data.DataColumn columnArea1;
            private global::System.Data.DataColumn columnCity;
            private global::System.Data.DataColumn columnCity1;
            private global::System.Data.DataColumn columnMobile1;
            private global::System.Data.DataColumn columnPhone1;
            private global::System.Data.DataColumn columnemail;
            /// <summary>
            /// GSTIN at ordinal 19 and GSTINNo at ordinal 47 are two distinct string columns.
            /// Setting one does not set the other.
            /// </summary>
            private global::System.Data.DataColumn columnGSTIN;
            private global::System.Data.DataColumn columnGSTStateCode;
            private global::System.Data.DataColumn columnstate;
            private global::System.Data.DataColumn columnstate1;
            private global::System.Data.DataColumn columnPAN;
            /// <summary>
            /// VAT and ServiceTax are string columns, while the amount columns further down are
            /// doubles.
            /// </summary>
            private global::System.Data.DataColumn columnVAT;
            private global::System.Data.DataColumn columnServiceTax;
            /// <summary>
            /// The nine money columns from Discount to TaxableAmount, ordinals 26 to 34, are all
            /// doubles and all stored values. NetAmount is not recomputed from SubTotal, Discount
            /// or the tax amounts.
            /// </summary>
            private global::System.Data.DataColumn columnDiscount;
            private global::System.Data.DataColumn columnOthers;
            private global::System.Data.DataColumn columnSubTotal;
            private global::System.Data.DataColumn columnNetAmount;
            private global::System.Data.DataColumn columnServiceAmount;
            private global::System.Data.DataColumn columnSGSTTaxAmount;
            private global::System.Data.DataColumn columnCGSTTaxAmount;
            private global::System.Data.DataColumn columnIGSTTaxAmount;
            private global::System.Data.DataColumn columnTaxableAmount;
            /// <summary>
            /// InvoiceDate is a DateTime here but a string in P_Invoices_Header_Service. Code
            /// filling both tables must convert between the two.
            /// </summary>
            private global::System.Data.DataColumn columnInvoiceDate;
            private global::System.Data.DataColumn columnInvoiceNumber;
            private global::System.Data.DataColumn columndespdetail;
            private global::System.Data.DataColumn columnCompanyName;
            /// <summary>
            /// CompanyId is the only byte column in the DataSet, so it accepts only 0 through 255.
            /// </summary>
            private global::System.Data.DataColumn columnCompanyId;
            private global::System.Data.DataColumn columnCompanyAddress;
            private global::System.Data.DataColumn columnCompanyCity;
            private global::System.Data.DataColumn columnCompanyPhone;
            private global::System.Data.DataColumn columnCompanyEmail;
            private global::System.Data.DataColumn columnTaxInfo1;
            private global::System.Data.DataColumn columnTaxInfo2;
            private global::System.Data.DataColumn columnTaxInfo3;
            private global::System.Data.DataColumn columnGSTINNo;
            
            /// <summary>
            /// Names the table P_Invoices_Header before its 48 columns are built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public P_Invoices_HeaderDataTable() {
                this.TableName = "P_Invoices_Header";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// InvoiceIdColumn returns the long column at ordinal 0, the same name and type as
            /// InvoiceId in the GST tax table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvoiceIdColumn {
                get {
                    return this.columnInvoiceId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DCNumberColumn {
                get {
                    return this.columnDCNumber;
                }
            }
            
            /// <summary>
            /// DCDateColumn returns a DateTime column. A new row holds DBNull in it until a date is
            /// set, since no default is given.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DCDateColumn {
                get {
                    return this.columnDCDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeliveryAddressColumn {
                get {
                    return this.columnDeliveryAddress;
                }
            }
            
            /// <summary>
            /// ponumberColumn returns the string column at ordinal 4. Purchase order numbers are
            /// kept as text, with any leading zeros intact.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ponumberColumn {
                get {
                    return this.columnponumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn podateColumn {
                get {
                    return this.columnpodate;
                }
            }
            
            /// <summary>
            /// ServicesinvoiceidColumn returns ordinal 6, a long. The service header table names
            /// its column ServicesInvoiceId with a capital I.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServicesinvoiceidColumn {
                get {
                    return this.columnServicesinvoiceid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpareinvoiceidColumn {
                get {
                    return this.columnSpareinvoiceid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerNameColumn {
                get {
                    return this.columnCustomerName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConsigneeNameColumn {
                get {
                    return this.columnConsigneeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Address1Column {
                get {
                    return this.columnAddress1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AreaColumn {
                get {
                    return this.columnArea;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Area1Column {
                get {
                    return this.columnArea1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CityColumn {
                get {
                    return this.columnCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn City1Column {
                get {
                    return this.columnCity1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mobile1Column {
                get {
                    return this.columnMobile1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Phone1Column {
                get {
                    return this.columnPhone1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn emailColumn {
                get {
                    return this.columnemail;
                }
            }
            
            /// <summary>
            /// GSTINColumn returns ordinal 19. The separate GSTINNoColumn below returns ordinal 47.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GSTINColumn {
                get {
                    return this.columnGSTIN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GSTStateCodeColumn {
                get {
                    return this.columnGSTStateCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn stateColumn {
                get {
                    return this.columnstate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn state1Column {
                get {
                    return this.columnstate1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PANColumn {
                get {
                    return this.columnPAN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VATColumn {
                get {
                    return this.columnVAT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServiceTaxColumn {
                get {
                    return this.columnServiceTax;
                }
            }
            
            /// <summary>
            /// DiscountColumn returns the double at ordinal 26, the first of the nine money
            /// columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiscountColumn {
                get {
                    return this.columnDiscount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OthersColumn {
                get {
                    return this.columnOthers;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubTotalColumn {
                get {
                    return this.columnSubTotal;
                }
            }
            
            /// <summary>
            /// NetAmountColumn returns ordinal 29. It holds whatever was stored, independent of
            /// SubTotal at ordinal 28.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NetAmountColumn {
                get {
                    return this.columnNetAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServiceAmountColumn {
                get {
                    return this.columnServiceAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SGSTTaxAmountColumn {
                get {
                    return this.columnSGSTTaxAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CGSTTaxAmountColumn {
                get {
                    return this.columnCGSTTaxAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IGSTTaxAmountColumn {
                get {
                    return this.columnIGSTTaxAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxableAmountColumn {
                get {
                    return this.columnTaxableAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvoiceDateColumn {
                get {
                    return this.columnInvoiceDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvoiceNumberColumn {
                get {
                    return this.columnInvoiceNumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn despdetailColumn {
                get {
                    return this.columndespdetail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyNameColumn {
                get {
                    return this.columnCompanyName;
                }
            }
            
            /// <summary>
            /// CompanyIdColumn returns the byte column at ordinal 39. Assigning 256 or -1 to it
            /// cannot be stored and makes the assignment throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyIdColumn {
                get {
                    return this.columnCompanyId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyAddressColumn {
                get {
                    return this.columnCompanyAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyCityColumn {
                get {
                    return this.columnCompanyCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyPhoneColumn {
                get {
                    return this.columnCompanyPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyEmailColumn {
                get {
                    return this.columnCompanyEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxInfo1Column {
                get {
                    return this.columnTaxInfo1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxInfo2Column {
                get {
                    return this.columnTaxInfo2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxInfo3Column {
                get {
                    return this.columnTaxInfo3;
                }
            }
            
            /// <summary>
            /// GSTINNoColumn returns the last column, ordinal 47.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GSTINNoColumn {
                get {
                    return this.columnGSTINNo;
                }
            }
            
            /// <summary>
            /// Copies the 48-column schema into a new typed instance, without rows, and re-binds
            /// every column field through InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                P_Invoices_HeaderDataTable cln = ((P_Invoices_HeaderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Keeps clones of this table as P_Invoices_HeaderDataTable, so the cast in Clone
            /// succeeds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new P_Invoices_HeaderDataTable();
            }
            
            /// <summary>
            /// Re-binds all 48 column fields by name. Each lookup must use exactly the name
            /// InitClass gave the column, such as Address1 or state1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnInvoiceId = base.Columns["InvoiceId"];
                this.columnDCNumber = base.Columns["DCNumber"];
                this.columnDCDate = base.Columns["DCDate"];
                this.columnDeliveryAddress = base.Columns["DeliveryAddress"];
                this.columnponumber = base.Columns["ponumber"];
                this.columnpodate = base.Columns["podate"];
                // The lowercase i in Servicesinvoiceid must match InitClass. A mismatched name
                // would leave the field null or bind a different column.
                this.columnServicesinvoiceid = base.Columns["Servicesinvoiceid"];
                this.columnSpareinvoiceid = base.Columns["Spareinvoiceid"];
                this.columnCustomerName = base.Columns["CustomerName"];
                this.columnConsigneeName = base.Columns["ConsigneeName"];
                this.columnAddress = base.Columns["Address"];
                this.columnAddress1 = base.Columns["Address1"];
                this.columnArea = base.Columns["Area"];
                this.columnArea1 = base.Columns["Area1"];
                this.columnCity = base.Columns["City"];
                this.columnCity1 = base.Columns["City1"];
                this.columnMobile1 = base.Columns["Mobile1"];
                this.columnPhone1 = base.Columns["Phone1"];
                this.columnemail = base.Columns["email"];
                // GSTIN and, further down, GSTINNo are looked up separately, because they are
                // different columns.
                this.columnGSTIN = base.Columns["GSTIN"];
                this.columnGSTStateCode = base.Columns["GSTStateCode"];
                this.columnstate = base.Columns["state"];
                this.columnstate1 = base.Columns["state1"];
                this.columnPAN = base.Columns["PAN"];
                this.columnVAT = base.Columns["VAT"];
                this.columnServiceTax = base.Columns["ServiceTax"];
                this.columnDiscount = base.Columns["Discount"];
                this.columnOthers = base.Columns["Others"];
                this.columnSubTotal = base.Columns["SubTotal"];
                this.columnNetAmount = base.Columns["NetAmount"];
                this.columnServiceAmount = base.Columns["ServiceAmount"];
                this.columnSGSTTaxAmount = base.Columns["SGSTTaxAmount"];
                this.columnCGSTTaxAmount = base.Columns["CGSTTaxAmount"];
                this.columnIGSTTaxAmount = base.Columns["IGSTTaxAmount"];
                this.columnTaxableAmount = base.Columns["TaxableAmount"];
                this.columnInvoiceDate = base.Columns["InvoiceDate"];
                this.columnInvoiceNumber = base.Columns["InvoiceNumber"];
                this.columndespdetail = base.Columns["despdetail"];
                this.columnCompanyName = base.Columns["CompanyName"];
                // CompanyId re-binds the byte column at ordinal 39.
                this.columnCompanyId = base.Columns["CompanyId"];
                this.columnCompanyAddress = base.Columns["CompanyAddress"];
                this.columnCompanyCity = base.Columns["CompanyCity"];
                this.columnCompanyPhone = base.Columns["CompanyPhone"];
                this.columnCompanyEmail = base.Columns["CompanyEmail"];
                this.columnTaxInfo1 = base.Columns["TaxInfo1"];
                this.columnTaxInfo2 = base.Columns["TaxInfo2"];
                this.columnTaxInfo3 = base.Columns["TaxInfo3"];
                this.columnGSTINNo = base.Columns["GSTINNo"];
            }
            
            /// <summary>
            /// Builds the 48 columns in order. The key ordinals are InvoiceId 0, Servicesinvoiceid
            /// 6, CustomerName 8, Discount 26, NetAmount 29, InvoiceDate 35, CompanyId 39 and
            /// GSTINNo 47.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // InvoiceId is a long at ordinal 0.
                this.columnInvoiceId = new global::System.Data.DataColumn("InvoiceId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvoiceId);
                this.columnDCNumber = new global::System.Data.DataColumn("DCNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDCNumber);
                // DCDate is a DateTime. Assigning text that cannot be read as a date makes the
                // assignment throw, unlike the string date columns elsewhere.
                this.columnDCDate = new global::System.Data.DataColumn("DCDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDCDate);
                this.columnDeliveryAddress = new global::System.Data.DataColumn("DeliveryAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeliveryAddress);
                this.columnponumber = new global::System.Data.DataColumn("ponumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnponumber);
                this.columnpodate = new global::System.Data.DataColumn("podate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpodate);
                // The two invoice id columns are longs, so ids above the int range, such as
                // 3000000000, still fit.
                this.columnServicesinvoiceid = new global::System.Data.DataColumn("Servicesinvoiceid", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServicesinvoiceid);
                this.columnSpareinvoiceid = new global::System.Data.DataColumn("Spareinvoiceid", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpareinvoiceid);
                this.columnCustomerName = new global::System.Data.DataColumn("CustomerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerName);
                this.columnConsigneeName = new global::System.Data.DataColumn("ConsigneeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConsigneeName);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnAddress1 = new global::System.Data.DataColumn("Address1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress1);
                this.columnArea = new global::System.Data.DataColumn("Area", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnArea1 = new global::System.Data.DataColumn("Area1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArea1);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnCity1 = new global::System.Data.DataColumn("City1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity1);
                this.columnMobile1 = new global::System.Data.DataColumn("Mobile1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobile1);
                this.columnPhone1 = new global::System.Data.DataColumn("Phone1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone1);
                this.columnemail = new global::System.Data.DataColumn("email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemail);
                // GSTIN, GSTStateCode, state and state1 are strings. State codes keep any leading
                // zero, for example 07 stays 07.
                this.columnGSTIN = new global::System.Data.DataColumn("GSTIN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGSTIN);
                this.columnGSTStateCode = new global::System.Data.DataColumn("GSTStateCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGSTStateCode);
                this.columnstate = new global::System.Data.DataColumn("state", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstate);
                this.columnstate1 = new global::System.Data.DataColumn("state1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstate1);
                this.columnPAN = new global::System.Data.DataColumn("PAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPAN);
                // VAT and ServiceTax are created as strings, so text values are accepted in them.
                this.columnVAT = new global::System.Data.DataColumn("VAT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVAT);
                this.columnServiceTax = new global::System.Data.DataColumn("ServiceTax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceTax);
                // Discount starts the run of nine double columns that ends with TaxableAmount at
                // ordinal 34.
                this.columnDiscount = new global::System.Data.DataColumn("Discount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscount);
                this.columnOthers = new global::System.Data.DataColumn("Others", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOthers);
                this.columnSubTotal = new global::System.Data.DataColumn("SubTotal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubTotal);
                // NetAmount is a stored double at ordinal 29. With SubTotal 1000 and Discount 100,
                // it still holds whatever was assigned; nothing here derives 900 or any other
                // figure.
                this.columnNetAmount = new global::System.Data.DataColumn("NetAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNetAmount);
                this.columnServiceAmount = new global::System.Data.DataColumn("ServiceAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceAmount);
                this.columnSGSTTaxAmount = new global::System.Data.DataColumn("SGSTTaxAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSGSTTaxAmount);
                this.columnCGSTTaxAmount = new global::System.Data.DataColumn("CGSTTaxAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCGSTTaxAmount);
                this.columnIGSTTaxAmount = new global::System.Data.DataColumn("IGSTTaxAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIGSTTaxAmount);
                this.columnTaxableAmount = new global::System.Data.DataColumn("TaxableAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxableAmount);
                // InvoiceDate is a DateTime at ordinal 35, followed by the string InvoiceNumber at
                // 36.
                this.columnInvoiceDate = new global::System.Data.DataColumn("InvoiceDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvoiceDate);
                this.columnInvoiceNumber = new global::System.Data.DataColumn("InvoiceNumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvoiceNumber);
                this.columndespdetail = new global::System.Data.DataColumn("despdetail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columndespdetail);
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyName);
                // CompanyId is a byte at ordinal 39. Values from 0 to 255 fit and any larger
                // number is rejected.
                this.columnCompanyId = new global::System.Data.DataColumn("CompanyId", typeof(byte), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyId);
                this.columnCompanyAddress = new global::System.Data.DataColumn("CompanyAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyAddress);
                this.columnCompanyCity = new global::System.Data.DataColumn("CompanyCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyCity);
                this.columnCompanyPhone = new global::System.Data.DataColumn("CompanyPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyPhone);
                this.columnCompanyEmail = new global::System.Data.DataColumn("CompanyEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyEmail);
                this.columnTaxInfo1 = new global::System.Data.DataColumn("TaxInfo1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxInfo1);
                this.columnTaxInfo2 = new global::System.Data.DataColumn("TaxInfo2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxInfo2);
                this.columnTaxInfo3 = new global::System.Data.DataColumn("TaxInfo3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxInfo3);
                // GSTINNo is the final column, at ordinal 47.
                this.columnGSTINNo = new global::System.Data.DataColumn("GSTINNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGSTINNo);
            }
            
            /// <summary>
            /// Makes every row of this table a P_Invoices_HeaderRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new P_Invoices_HeaderRow(builder);
            }
            
            /// <summary>
            /// Returns the row class that NewRowFromBuilder creates.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(P_Invoices_HeaderRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class P_Invoices_Header_ServiceDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// The twenty cached columns hold one service invoice header. InvoiceDate comes first
            /// and is a string here.
            /// </summary>
            private global::System.Data.DataColumn columnInvoiceDate;
            /// <summary>
            /// ServicesInvoiceId, with a capital I, is the long id column of this table.
            /// </summary>
            private global::System.Data.DataColumn columnServicesInvoiceId;
            private global::System.Data.DataColumn columnCompanyName;
            private global::System.Data.DataColumn columnCompanyAddress;
            private global::System.Data.DataColumn columnCompanyCity;
            private global::System.Data.DataColumn columnCompanyPhone;
            private global::System.Data.DataColumn columnCompanyEmail;
            private global::System.Data.DataColumn columnTaxInfo1;
            private global::System.Data.DataColumn columnTaxInfo2;
            private global::System.Data.DataColumn columnTaxInfo3;
            private global::System.Data.DataColumn columnGSTINNo;
            /// <summary>
            /// profile is a lowercase string column with no counterpart in P_Invoices_Header.
            /// </summary>
            private global::System.Data.DataColumn columnprofile;
            /// <summary>
            /// NetAmount is the only double column in this table.
            /// </summary>
            private global::System.Data.DataColumn columnNetAmount;
            private global::System.Data.DataColumn columnAddress;
            private global::System.Data.DataColumn columnArea;
            /// <summary>
            /// CustomerNo is a string, so customer numbers keep any leading zeros.
            /// </summary>
            private global::System.Data.DataColumn columnCustomerNo;
            private global::System.Data.DataColumn columnCity;
            /// <summary>
            /// State has a capital S here, while P_Invoices_Header uses lowercase state.
            /// </summary>
            private global::System.Data.DataColumn columnState;
            private global::System.Data.DataColumn columnMobile1;
            private global::System.Data.DataColumn columnemail;
            
            /// <summary>
            /// Names the table P_Invoices_Header_Service before its twenty columns are built.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public P_Invoices_Header_ServiceDataTable() {
                this.TableName = "P_Invoices_Header_Service";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// InvoiceDateColumn returns a string column. Dates stored in it are kept as text, and
            /// string sorting orders 10/01 before 9/01.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InvoiceDateColumn {
                get {
                    return this.columnInvoiceDate;
                }
            }
            
            /// <summary>
            /// ServicesInvoiceIdColumn returns the long column at ordinal 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServicesInvoiceIdColumn {
                get {
                    return this.columnServicesInvoiceId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyNameColumn {
                get {
                    return this.columnCompanyName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyAddressColumn {
                get {
                    return this.columnCompanyAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyCityColumn {
                get {
                    return this.columnCompanyCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyPhoneColumn {
                get {
                    return this.columnCompanyPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyEmailColumn {
                get {
                    return this.columnCompanyEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxInfo1Column {
                get {
                    return this.columnTaxInfo1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxInfo2Column {
                get {
                    return this.columnTaxInfo2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxInfo3Column {
                get {
                    return this.columnTaxInfo3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GSTINNoColumn {
                get {
                    return this.columnGSTINNo;
                }
            }
            
            /// <summary>
            /// profileColumn returns the string column at ordinal 11.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn profileColumn {
                get {
                    return this.columnprofile;
                }
            }
            
            /// <summary>
            /// NetAmountColumn returns the double column at ordinal 12. It is stored, not computed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NetAmountColumn {
                get {
                    return this.columnNetAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AreaColumn {
                get {
                    return this.columnArea;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerNoColumn {
                get {
                    return this.columnCustomerNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CityColumn {
                get {
                    return this.columnCity;
                }
            }
            
            /// <summary>
            /// StateColumn returns ordinal 17, whose name is State with a capital S.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mobile1Column {
                get {
                    return this.columnMobile1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn emailColumn {
                get {
                    return this.columnemail;
                }
            }
            
            /// <summary>
            /// Copies the twenty-column schema into a new typed instance without rows and re-binds
            /// the fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                P_Invoices_Header_ServiceDataTable cln = ((P_Invoices_Header_ServiceDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returns this class, so Clone and Copy keep it typed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new P_Invoices_Header_ServiceDataTable();
            }
            
            /// <summary>
            /// Re-binds the twenty column fields by name. The strings use this table's own casing,
            /// for example ServicesInvoiceId and State.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnInvoiceDate = base.Columns["InvoiceDate"];
                // ServicesInvoiceId is looked up with this table's capitalisation.
                this.columnServicesInvoiceId = base.Columns["ServicesInvoiceId"];
                this.columnCompanyName = base.Columns["CompanyName"];
                this.columnCompanyAddress = base.Columns["CompanyAddress"];
                this.columnCompanyCity = base.Columns["CompanyCity"];
                this.columnCompanyPhone = base.Columns["CompanyPhone"];
                this.columnCompanyEmail = base.Columns["CompanyEmail"];
                this.columnTaxInfo1 = base.Columns["TaxInfo1"];
                this.columnTaxInfo2 = base.Columns["TaxInfo2"];
                this.columnTaxInfo3 = base.Columns["TaxInfo3"];
                this.columnGSTINNo = base.Columns["GSTINNo"];
                this.columnprofile = base.Columns["profile"];
                this.columnNetAmount = base.Columns["NetAmount"];
                this.columnAddress = base.Columns["Address"];
                this.columnArea = base.Columns["Area"];
                this.columnCustomerNo = base.Columns["CustomerNo"];
                this.columnCity = base.Columns["City"];
                // State with a capital S matches the name InitClass gives the column.
                this.columnState = base.Columns["State"];
                this.columnMobile1 = base.Columns["Mobile1"];
                this.columnemail = base.Columns["email"];
            }
            
            /// <summary>
            /// Builds twenty columns: InvoiceDate 0, ServicesInvoiceId 1, CompanyName 2, TaxInfo1
            /// to TaxInfo3 at 7 to 9, GSTINNo 10, profile 11, NetAmount 12 and email 19.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // InvoiceDate is created as a string, so any text is accepted and no date parsing
                // takes place on assignment.
                this.columnInvoiceDate = new global::System.Data.DataColumn("InvoiceDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvoiceDate);
                // ServicesInvoiceId is a long at ordinal 1.
                this.columnServicesInvoiceId = new global::System.Data.DataColumn("ServicesInvoiceId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServicesInvoiceId);
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyName);
                this.columnCompanyAddress = new global::System.Data.DataColumn("CompanyAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyAddress);
                this.columnCompanyCity = new global::System.Data.DataColumn("CompanyCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyCity);
                this.columnCompanyPhone = new global::System.Data.DataColumn("CompanyPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyPhone);
                this.columnCompanyEmail = new global::System.Data.DataColumn("CompanyEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyEmail);
                this.columnTaxInfo1 = new global::System.Data.DataColumn("TaxInfo1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxInfo1);
                this.columnTaxInfo2 = new global::System.Data.DataColumn("TaxInfo2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxInfo2);
                this.columnTaxInfo3 = new global::System.Data.DataColumn("TaxInfo3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxInfo3);
                this.columnGSTINNo = new global::System.Data.DataColumn("GSTINNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGSTINNo);
                this.columnprofile = new global::System.Data.DataColumn("profile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnprofile);
                // NetAmount is a double at ordinal 12. The text columns around it do not affect
                // its value.
                this.columnNetAmount = new global::System.Data.DataColumn("NetAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNetAmount);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnArea = new global::System.Data.DataColumn("Area", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArea);
                // CustomerNo is a string at ordinal 15.
                this.columnCustomerNo = new global::System.Data.DataColumn("CustomerNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerNo);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnState = new global::System.Data.DataColumn("State", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnMobile1 = new global::System.Data.DataColumn("Mobile1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobile1);
                // email, lowercase, is the last column at ordinal 19.
                this.columnemail = new global::System.Data.DataColumn("email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemail);
            }
            
            /// <summary>
            /// Makes each row of this table a P_Invoices_Header_ServiceRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new P_Invoices_Header_ServiceRow(builder);
            }
            
            /// <summary>
            /// Returns the row class that matches NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(P_Invoices_Header_ServiceRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class P_PurchaseOrder_DetailsDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// The fourteen cached columns describe purchase order lines: four leading strings,
            /// money and quantity doubles, unit, Tax, GroupId, HSNCode and three tax doubles.
            /// </summary>
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnMatCode;
            /// <summary>
            /// Type is a string column with the plain name Type. It is a column name, not the
            /// System.Type of the column.
            /// </summary>
            private global::System.Data.DataColumn columnType;
            private global::System.Data.DataColumn columnBrandName;
            private global::System.Data.DataColumn columnQty;
            private global::System.Data.DataColumn columnRate;
            private global::System.Data.DataColumn columnAmount;
            /// <summary>
            /// unit is lowercase here, as in P_InvoicesDetail.
            /// </summary>
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnTax;
            /// <summary>
            /// GroupId is the only int column of this table, at ordinal 9.
            /// </summary>
            private global::System.Data.DataColumn columnGroupId;
            private global::System.Data.DataColumn columnHSNCode;
            private global::System.Data.DataColumn columnSGSTTax;
            private global::System.Data.DataColumn columnCGSTTax;
            private global::System.Data.DataColumn columnIGSTTax;
            
            /// <summary>
            /// Names the table P_PurchaseOrder_Details before building its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public P_PurchaseOrder_DetailsDataTable() {
                this.TableName = "P_PurchaseOrder_Details";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// DescriptionColumn returns ordinal 0. Unlike the invoice detail tables, this table
            /// has no ItemCode and starts with Description.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            /// <summary>
            /// MatCodeColumn returns the string column at ordinal 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MatCodeColumn {
                get {
                    return this.columnMatCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TypeColumn {
                get {
                    return this.columnType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BrandNameColumn {
                get {
                    return this.columnBrandName;
                }
            }
            
            /// <summary>
            /// QtyColumn returns ordinal 4 here, compared with 3 in P_InvoicesDetail and 2 in
            /// P_InvoicesDetail_Service.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RateColumn {
                get {
                    return this.columnRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AmountColumn {
                get {
                    return this.columnAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }
            
            /// <summary>
            /// TaxColumn returns the double column at ordinal 8. It is not the sum of the three tax
            /// columns at 11 to 13.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxColumn {
                get {
                    return this.columnTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupIdColumn {
                get {
                    return this.columnGroupId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HSNCodeColumn {
                get {
                    return this.columnHSNCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SGSTTaxColumn {
                get {
                    return this.columnSGSTTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CGSTTaxColumn {
                get {
                    return this.columnCGSTTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IGSTTaxColumn {
                get {
                    return this.columnIGSTTax;
                }
            }
            
            /// <summary>
            /// Copies the fourteen-column schema into a new typed instance without rows and
            /// re-binds the fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                P_PurchaseOrder_DetailsDataTable cln = ((P_PurchaseOrder_DetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returns this class, so clones stay typed and the cast in Clone succeeds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new P_PurchaseOrder_DetailsDataTable();
            }
            
            /// <summary>
            /// Re-binds the fourteen column fields by name. A missing name leaves only that field
            /// null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDescription = base.Columns["Description"];
                this.columnMatCode = base.Columns["MatCode"];
                this.columnType = base.Columns["Type"];
                this.columnBrandName = base.Columns["BrandName"];
                this.columnQty = base.Columns["Qty"];
                this.columnRate = base.Columns["Rate"];
                this.columnAmount = base.Columns["Amount"];
                this.columnunit = base.Columns["unit"];
                this.columnTax = base.Columns["Tax"];
                this.columnGroupId = base.Columns["GroupId"];
                this.columnHSNCode = base.Columns["HSNCode"];
                this.columnSGSTTax = base.Columns["SGSTTax"];
                this.columnCGSTTax = base.Columns["CGSTTax"];
                this.columnIGSTTax = base.Columns["IGSTTax"];
            }
            
            /// <summary>
            /// Builds fourteen columns: Description 0, MatCode 1, Type 2, BrandName 3, Qty 4, Rate
            /// 5, Amount 6, unit 7, Tax 8, GroupId 9, HSNCode 10, SGSTTax 11, CGSTTax 12 and
            /// IGSTTax 13.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnMatCode = new global::System.Data.DataColumn("MatCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMatCode);
                this.columnType = new global::System.Data.DataColumn("Type", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnType);
                this.columnBrandName = new global::System.Data.DataColumn("BrandName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBrandName);
                // Qty, Rate and Amount are doubles. Amount is stored rather than computed, so Qty
                // 4 with Rate 25 does not fill in 100 by itself.
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnRate = new global::System.Data.DataColumn("Rate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRate);
                this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnunit);
                this.columnTax = new global::System.Data.DataColumn("Tax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTax);
                // GroupId is an int at ordinal 9, between the double Tax and the string HSNCode.
                this.columnGroupId = new global::System.Data.DataColumn("GroupId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupId);
                this.columnHSNCode = new global::System.Data.DataColumn("HSNCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHSNCode);
                // The three tax columns are added last, at ordinals 11 to 13, so they follow
                // HSNCode rather than Tax.
                this.columnSGSTTax = new global::System.Data.DataColumn("SGSTTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSGSTTax);
                this.columnCGSTTax = new global::System.Data.DataColumn("CGSTTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCGSTTax);
                this.columnIGSTTax = new global::System.Data.DataColumn("IGSTTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIGSTTax);
            }
            
            /// <summary>
            /// Makes each row of this table a P_PurchaseOrder_DetailsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new P_PurchaseOrder_DetailsRow(builder);
            }
            
            /// <summary>
            /// Returns the row class that NewRowFromBuilder uses.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(P_PurchaseOrder_DetailsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class P_PurchaseOrder_HeaderDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// The ten cached columns hold a purchase order header. Both the id and the date are
            /// strings.
            /// </summary>
            private global::System.Data.DataColumn columnPurchaseOrderId;
            private global::System.Data.DataColumn columnPurchaseOrderDate;
            /// <summary>
            /// SUBTOTAL and NETAMOUNT are upper-case names and must be looked up exactly as
            /// written.
            /// </summary>
            private global::System.Data.DataColumn columnSUBTOTAL;
            private global::System.Data.DataColumn columnShipAddress;
            /// <summary>
            /// KindAttn is a string column that holds text as stored.
            /// </summary>
            private global::System.Data.DataColumn columnKindAttn;
            private global::System.Data.DataColumn columnTaxAmount;
            private global::System.Data.DataColumn columnNETAMOUNT;
            private global::System.Data.DataColumn columnRef1;
            private global::System.Data.DataColumn columnPayment;
            private global::System.Data.DataColumn columnDelivery;
            
            /// <summary>
            /// Names the table P_PurchaseOrder_Header before building its columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public P_PurchaseOrder_HeaderDataTable() {
                this.TableName = "P_PurchaseOrder_Header";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// PurchaseOrderIdColumn returns a string column. Ids are compared as text, so "10"
            /// sorts before "9".
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PurchaseOrderIdColumn {
                get {
                    return this.columnPurchaseOrderId;
                }
            }
            
            /// <summary>
            /// PurchaseOrderDateColumn returns a string column. No date conversion happens when a
            /// value is stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PurchaseOrderDateColumn {
                get {
                    return this.columnPurchaseOrderDate;
                }
            }
            
            /// <summary>
            /// SUBTOTALColumn returns the double column at ordinal 2.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SUBTOTALColumn {
                get {
                    return this.columnSUBTOTAL;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ShipAddressColumn {
                get {
                    return this.columnShipAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KindAttnColumn {
                get {
                    return this.columnKindAttn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxAmountColumn {
                get {
                    return this.columnTaxAmount;
                }
            }
            
            /// <summary>
            /// NETAMOUNTColumn returns ordinal 6, a stored double. It is not SUBTOTAL plus
            /// TaxAmount unless the caller stores that sum.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NETAMOUNTColumn {
                get {
                    return this.columnNETAMOUNT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Ref1Column {
                get {
                    return this.columnRef1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PaymentColumn {
                get {
                    return this.columnPayment;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeliveryColumn {
                get {
                    return this.columnDelivery;
                }
            }
            
            /// <summary>
            /// Copies the ten-column schema into a new typed instance without rows and re-binds the
            /// fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                P_PurchaseOrder_HeaderDataTable cln = ((P_PurchaseOrder_HeaderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returns this class for Clone and Copy.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new P_PurchaseOrder_HeaderDataTable();
            }
            
            /// <summary>
            /// Re-binds the ten column fields. The upper-case names SUBTOTAL and NETAMOUNT must
            /// match InitClass exactly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPurchaseOrderId = base.Columns["PurchaseOrderId"];
                this.columnPurchaseOrderDate = base.Columns["PurchaseOrderDate"];
                this.columnSUBTOTAL = base.Columns["SUBTOTAL"];
                this.columnShipAddress = base.Columns["ShipAddress"];
                this.columnKindAttn = base.Columns["KindAttn"];
                this.columnTaxAmount = base.Columns["TaxAmount"];
                this.columnNETAMOUNT = base.Columns["NETAMOUNT"];
                this.columnRef1 = base.Columns["Ref1"];
                this.columnPayment = base.Columns["Payment"];
                this.columnDelivery = base.Columns["Delivery"];
            }
            
            /// <summary>
            /// Builds ten columns: PurchaseOrderId 0, PurchaseOrderDate 1, SUBTOTAL 2, ShipAddress
            /// 3, KindAttn 4, TaxAmount 5, NETAMOUNT 6, Ref1 7, Payment 8 and Delivery 9.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // PurchaseOrderId is a string, unlike the long ids of the invoice tables.
                this.columnPurchaseOrderId = new global::System.Data.DataColumn("PurchaseOrderId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchaseOrderId);
                this.columnPurchaseOrderDate = new global::System.Data.DataColumn("PurchaseOrderDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchaseOrderDate);
                // SUBTOTAL is the first of three doubles. TaxAmount at 5 and NETAMOUNT at 6 are
                // the others.
                this.columnSUBTOTAL = new global::System.Data.DataColumn("SUBTOTAL", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSUBTOTAL);
                this.columnShipAddress = new global::System.Data.DataColumn("ShipAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnShipAddress);
                this.columnKindAttn = new global::System.Data.DataColumn("KindAttn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKindAttn);
                this.columnTaxAmount = new global::System.Data.DataColumn("TaxAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxAmount);
                this.columnNETAMOUNT = new global::System.Data.DataColumn("NETAMOUNT", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNETAMOUNT);
                this.columnRef1 = new global::System.Data.DataColumn("Ref1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRef1);
                // Payment and Delivery are strings, so free text such as payment terms is stored
                // as given.
                this.columnPayment = new global::System.Data.DataColumn("Payment", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPayment);
                this.columnDelivery = new global::System.Data.DataColumn("Delivery", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDelivery);
            }
            
            /// <summary>
            /// Makes each row of this table a P_PurchaseOrder_HeaderRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new P_PurchaseOrder_HeaderRow(builder);
            }
            
            /// <summary>
            /// Returns the row class that matches NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(P_PurchaseOrder_HeaderRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class P_Report_Quotation_DetailsDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// The twenty cached columns hold quotation lines, with product, rate, tax, service and
            /// model details.
            /// </summary>
            private global::System.Data.DataColumn columnQuotationId;
            private global::System.Data.DataColumn columnProduct;
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnQty;
            private global::System.Data.DataColumn columnRate;
            /// <summary>
            /// ProAmount, TaxAmount, ServAmount and NetAmount are four separate stored doubles.
            /// </summary>
            private global::System.Data.DataColumn columnProAmount;
            private global::System.Data.DataColumn columnTax;
            private global::System.Data.DataColumn columnTaxAmount;
            private global::System.Data.DataColumn columnServTax;
            private global::System.Data.DataColumn columnServAmount;
            private global::System.Data.DataColumn columnNetAmount;
            private global::System.Data.DataColumn columnGroupId;
            private global::System.Data.DataColumn columnunit;
            private global::System.Data.DataColumn columnModelNo;
            /// <summary>
            /// TR and StarRating are string columns. Their names are used exactly as written in
            /// InitClass and InitVars.
            /// </summary>
            private global::System.Data.DataColumn columnTR;
            private global::System.Data.DataColumn columnStarRating;
            private global::System.Data.DataColumn columnSGSTTax;
            private global::System.Data.DataColumn columnCGSTTax;
            private global::System.Data.DataColumn columnIGSTTax;
            /// <summary>
            /// HSNCode is the last column here, at ordinal 19, whereas P_InvoicesDetail puts it at
            /// ordinal 2.
            /// </summary>
            private global::System.Data.DataColumn columnHSNCode;
            
            /// <summary>
            /// Names the table P_Report_Quotation_Details before building its twenty columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public P_Report_Quotation_DetailsDataTable() {
                this.TableName = "P_Report_Quotation_Details";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// QuotationIdColumn returns the string column at ordinal 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QuotationIdColumn {
                get {
                    return this.columnQuotationId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProductColumn {
                get {
                    return this.columnProduct;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RateColumn {
                get {
                    return this.columnRate;
                }
            }
            
            /// <summary>
            /// ProAmountColumn returns ordinal 5. NetAmount at ordinal 10 is a separate stored
            /// value, not ProAmount plus TaxAmount plus ServAmount.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ProAmountColumn {
                get {
                    return this.columnProAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxColumn {
                get {
                    return this.columnTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxAmountColumn {
                get {
                    return this.columnTaxAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServTaxColumn {
                get {
                    return this.columnServTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServAmountColumn {
                get {
                    return this.columnServAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NetAmountColumn {
                get {
                    return this.columnNetAmount;
                }
            }
            
            /// <summary>
            /// GroupIdColumn returns the int column at ordinal 11.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GroupIdColumn {
                get {
                    return this.columnGroupId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn unitColumn {
                get {
                    return this.columnunit;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModelNoColumn {
                get {
                    return this.columnModelNo;
                }
            }
            
            /// <summary>
            /// TRColumn returns the string column at ordinal 14.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TRColumn {
                get {
                    return this.columnTR;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StarRatingColumn {
                get {
                    return this.columnStarRating;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SGSTTaxColumn {
                get {
                    return this.columnSGSTTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CGSTTaxColumn {
                get {
                    return this.columnCGSTTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IGSTTaxColumn {
                get {
                    return this.columnIGSTTax;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HSNCodeColumn {
                get {
                    return this.columnHSNCode;
                }
            }
            
            /// <summary>
            /// Copies the twenty-column schema into a new typed instance without rows and re-binds
            /// the fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                P_Report_Quotation_DetailsDataTable cln = ((P_Report_Quotation_DetailsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returns this class, so Clone and Copy keep the typed table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new P_Report_Quotation_DetailsDataTable();
            }
            
            /// <summary>
            /// Re-binds all twenty column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnQuotationId = base.Columns["QuotationId"];
                this.columnProduct = base.Columns["Product"];
                this.columnDescription = base.Columns["Description"];
                this.columnQty = base.Columns["Qty"];
                this.columnRate = base.Columns["Rate"];
                this.columnProAmount = base.Columns["ProAmount"];
                this.columnTax = base.Columns["Tax"];
                this.columnTaxAmount = base.Columns["TaxAmount"];
                this.columnServTax = base.Columns["ServTax"];
                this.columnServAmount = base.Columns["ServAmount"];
                this.columnNetAmount = base.Columns["NetAmount"];
                this.columnGroupId = base.Columns["GroupId"];
                this.columnunit = base.Columns["unit"];
                this.columnModelNo = base.Columns["ModelNo"];
                // TR is looked up by its two-letter name exactly as InitClass creates it.
                this.columnTR = base.Columns["TR"];
                this.columnStarRating = base.Columns["StarRating"];
                this.columnSGSTTax = base.Columns["SGSTTax"];
                this.columnCGSTTax = base.Columns["CGSTTax"];
                this.columnIGSTTax = base.Columns["IGSTTax"];
                this.columnHSNCode = base.Columns["HSNCode"];
            }
            
            /// <summary>
            /// Builds twenty columns: QuotationId 0, Product 1, Description 2, Qty 3, Rate 4,
            /// ProAmount 5, Tax 6, TaxAmount 7, ServTax 8, ServAmount 9, NetAmount 10, GroupId 11,
            /// unit 12, ModelNo 13, TR 14, StarRating 15, SGSTTax 16, CGSTTax 17, IGSTTax 18 and
            /// HSNCode 19.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // QuotationId is a string, so ids keep their exact text, including any prefix or
                // leading zeros.
                this.columnQuotationId = new global::System.Data.DataColumn("QuotationId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuotationId);
                this.columnProduct = new global::System.Data.DataColumn("Product", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProduct);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                // The eight doubles from Qty to NetAmount occupy ordinals 3 to 10 without a gap.
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnRate = new global::System.Data.DataColumn("Rate", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRate);
                this.columnProAmount = new global::System.Data.DataColumn("ProAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnProAmount);
                this.columnTax = new global::System.Data.DataColumn("Tax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTax);
                this.columnTaxAmount = new global::System.Data.DataColumn("TaxAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxAmount);
                this.columnServTax = new global::System.Data.DataColumn("ServTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServTax);
                this.columnServAmount = new global::System.Data.DataColumn("ServAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServAmount);
                this.columnNetAmount = new global::System.Data.DataColumn("NetAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNetAmount);
                // GroupId is an int at ordinal 11, right after NetAmount.
                this.columnGroupId = new global::System.Data.DataColumn("GroupId", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGroupId);
                this.columnunit = new global::System.Data.DataColumn("unit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnunit);
                this.columnModelNo = new global::System.Data.DataColumn("ModelNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModelNo);
                this.columnTR = new global::System.Data.DataColumn("TR", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTR);
                // StarRating is a string, so a rating such as 3 is stored as the text "3".
                this.columnStarRating = new global::System.Data.DataColumn("StarRating", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStarRating);
                // The three tax columns are doubles at ordinals 16 to 18, after the string
                // columns.
                this.columnSGSTTax = new global::System.Data.DataColumn("SGSTTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSGSTTax);
                this.columnCGSTTax = new global::System.Data.DataColumn("CGSTTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCGSTTax);
                this.columnIGSTTax = new global::System.Data.DataColumn("IGSTTax", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIGSTTax);
                this.columnHSNCode = new global::System.Data.DataColumn("HSNCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHSNCode);
            }
            
            /// <summary>
            /// Makes each row of this table a P_Report_Quotation_DetailsRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new P_Report_Quotation_DetailsRow(builder);
            }
            
            /// <summary>
            /// Returns the row class that NewRowFromBuilder uses.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(P_Report_Quotation_DetailsRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class P_Report_Quotation_HeaderDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// The 54 cached columns hold a quotation header with charges, terms, customer and
            /// company details. Price and Freight come first and are strings.
            /// </summary>
            private global::System.Data.DataColumn columnPrice;
            /// <summary>
            /// Freight is a string column, while FreightCharges further down is a separate double
            /// column.
            /// </summary>
            private global::System.Data.DataColumn columnFreight;
            private global::System.Data.DataColumn columnSGSTTaxAmount;
            private global::System.Data.DataColumn columnCGSTTaxAmount;
            private global::System.Data.DataColumn columnIGSTTaxAmount;
            private global::System.Data.DataColumn columnFreightCharges;
            private global::System.Data.DataColumn columnTaxableAmount;
            private global::System.Data.DataColumn columnPackingCharges;
            private global::System.Data.DataColumn columnInsurance;
            private global::System.Data.DataColumn columnEmpName;
            private global::System.Data.DataColumn columnDiscount;
            private global::System.Data.DataColumn columnRoundingOff;
            /// <summary>
            /// PandF is a double column, used under its name as written.
            /// </summary>
            private global::System.Data.DataColumn columnPandF;
            private global::System.Data.DataColumn columnGSTINNo;
            private global::System.Data.DataColumn columnArea;
            private global::System.Data.DataColumn columnAddress;
            private global::System.Data.DataColumn columnCity;
            private global::System.Data.DataColumn columnstate;
            /// <summary>
            /// QuotationDate and OrderDate are DateTime columns. The other columns that read like
            /// dates or terms are strings.
            /// </summary>
            private global::System.Data.DataColumn columnQuotationDate;
            private global::System.Data.DataColumn columnRef1;
            private global::System.Data.DataColumn columnOrderDate;
            private global::System.Data.DataColumn columnPONumber;
            private global::System.Data.DataColumn columnTaxes;
            private global::System.Data.DataColumn columnPayment;
            private global::System.Data.DataColumn columnValidity;
            private global::System.Data.DataColumn columnWarranty;
            private global::System.Data.DataColumn columnOrders;
            private global::System.Data.DataColumn columnSubjects;
            /// <summary>
            /// ServiceTaxAmount and VatTaxAmount are doubles, while ServiceTax and VAT near the end
            /// are strings.
            /// </summary>
            private global::System.Data.DataColumn columnServiceTaxAmount;
            private global::System.Data.DataColumn columnVatTaxAmount;
            private global::System.Data.DataColumn columnNetAmount;
            private global::System.Data.DataColumn columnWorkComplete;
            private global::System.Data.DataColumn columnExclusion;
            private global::System.Data.DataColumn columnDelivery;
            private global::System.Data.DataColumn columnTermsConditions;
            /// <summary>
            /// Valididty is a separate string column from Validity, and each is found by its own
            /// exact name.
            /// </summary>
            private global::System.Data.DataColumn columnValididty;
            private global::System.Data.DataColumn columnService;
            private global::System.Data.DataColumn columnCompanyPhone;
            private global::System.Data.DataColumn columnCompanyEmail;
            private global::System.Data.DataColumn columnCompanyWeb;
            private global::System.Data.DataColumn columnCompanyName;
            private global::System.Data.DataColumn columnCompanyAddress;
            private global::System.Data.DataColumn columnCompanyCity;
            private global::System.Data.DataColumn columnTaxInfo1;
            private global::System.Data.DataColumn columnTaxInfo2;
            private global::System.Data.DataColumn columnTaxInfo3;
            private global::System.Data.DataColumn columnGSTStateCode;
            /// <summary>
            /// CustGSTINNo and GSTINNo are two separate string columns, at ordinals 47 and 13.
            /// </summary>
            private global::System.Data.DataColumn columnCustGSTINNo;
            private global::System.Data.DataColumn columnVAT;
            private global::System.Data.DataColumn columnPAN;
            private global::System.Data.DataColumn columnServiceTax;
            /// <summary>
            /// QuotationId sits at ordinal 51 here, not first as in the detail table.
            /// </summary>
            private global::System.Data.DataColumn columnQuotationId;
            private global::System.Data.DataColumn columnCustomerName;
            /// <summary>
            /// SubTotal is the last column at ordinal 53. It is a double and is not derived from
            /// the line table.
            /// </summary>
            private global::System.Data.DataColumn columnSubTotal;
            
            /// <summary>
            /// Names the table P_Report_Quotation_Header before building its 54 columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public P_Report_Quotation_HeaderDataTable() {
                this.TableName = "P_Report_Quotation_Header";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// PriceColumn returns a string column at ordinal 0, so a price is stored as text and
            /// is not summed numerically.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PriceColumn {
                get {
                    return this.columnPrice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FreightColumn {
                get {
                    return this.columnFreight;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SGSTTaxAmountColumn {
                get {
                    return this.columnSGSTTaxAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CGSTTaxAmountColumn {
                get {
                    return this.columnCGSTTaxAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IGSTTaxAmountColumn {
                get {
                    return this.columnIGSTTaxAmount;
                }
            }
            
            /// <summary>
            /// FreightChargesColumn returns the double at ordinal 5. FreightColumn returns the
            /// string at ordinal 1.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FreightChargesColumn {
                get {
                    return this.columnFreightCharges;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxableAmountColumn {
                get {
                    return this.columnTaxableAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PackingChargesColumn {
                get {
                    return this.columnPackingCharges;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InsuranceColumn {
                get {
                    return this.columnInsurance;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EmpNameColumn {
                get {
                    return this.columnEmpName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DiscountColumn {
                get {
                    return this.columnDiscount;
                }
            }
            
            /// <summary>
            /// RoundingOffColumn returns a stored double at ordinal 11. It can be negative, and
            /// nothing applies it to NetAmount.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RoundingOffColumn {
                get {
                    return this.columnRoundingOff;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PandFColumn {
                get {
                    return this.columnPandF;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GSTINNoColumn {
                get {
                    return this.columnGSTINNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AreaColumn {
                get {
                    return this.columnArea;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CityColumn {
                get {
                    return this.columnCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn stateColumn {
                get {
                    return this.columnstate;
                }
            }
            
            /// <summary>
            /// QuotationDateColumn returns a DateTime column at ordinal 18. Text that cannot be
            /// read as a date makes the assignment throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QuotationDateColumn {
                get {
                    return this.columnQuotationDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Ref1Column {
                get {
                    return this.columnRef1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrderDateColumn {
                get {
                    return this.columnOrderDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PONumberColumn {
                get {
                    return this.columnPONumber;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxesColumn {
                get {
                    return this.columnTaxes;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PaymentColumn {
                get {
                    return this.columnPayment;
                }
            }
            
            /// <summary>
            /// ValidityColumn returns ordinal 24. ValididtyColumn below returns a different column
            /// at ordinal 35.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValidityColumn {
                get {
                    return this.columnValidity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WarrantyColumn {
                get {
                    return this.columnWarranty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OrdersColumn {
                get {
                    return this.columnOrders;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubjectsColumn {
                get {
                    return this.columnSubjects;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServiceTaxAmountColumn {
                get {
                    return this.columnServiceTaxAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VatTaxAmountColumn {
                get {
                    return this.columnVatTaxAmount;
                }
            }
            
            /// <summary>
            /// NetAmountColumn returns the double at ordinal 30. It is stored, not computed from
            /// TaxableAmount and the tax amounts.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NetAmountColumn {
                get {
                    return this.columnNetAmount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WorkCompleteColumn {
                get {
                    return this.columnWorkComplete;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExclusionColumn {
                get {
                    return this.columnExclusion;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DeliveryColumn {
                get {
                    return this.columnDelivery;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TermsConditionsColumn {
                get {
                    return this.columnTermsConditions;
                }
            }
            
            /// <summary>
            /// ValididtyColumn returns ordinal 35, a string column separate from Validity.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValididtyColumn {
                get {
                    return this.columnValididty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServiceColumn {
                get {
                    return this.columnService;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyPhoneColumn {
                get {
                    return this.columnCompanyPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyEmailColumn {
                get {
                    return this.columnCompanyEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyWebColumn {
                get {
                    return this.columnCompanyWeb;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyNameColumn {
                get {
                    return this.columnCompanyName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyAddressColumn {
                get {
                    return this.columnCompanyAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyCityColumn {
                get {
                    return this.columnCompanyCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxInfo1Column {
                get {
                    return this.columnTaxInfo1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxInfo2Column {
                get {
                    return this.columnTaxInfo2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxInfo3Column {
                get {
                    return this.columnTaxInfo3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn GSTStateCodeColumn {
                get {
                    return this.columnGSTStateCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustGSTINNoColumn {
                get {
                    return this.columnCustGSTINNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VATColumn {
                get {
                    return this.columnVAT;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PANColumn {
                get {
                    return this.columnPAN;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServiceTaxColumn {
                get {
                    return this.columnServiceTax;
                }
            }
            
            /// <summary>
            /// QuotationIdColumn returns the string at ordinal 51.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QuotationIdColumn {
                get {
                    return this.columnQuotationId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerNameColumn {
                get {
                    return this.columnCustomerName;
                }
            }
            
            /// <summary>
            /// SubTotalColumn returns the last column, ordinal 53.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubTotalColumn {
                get {
                    return this.columnSubTotal;
                }
            }
            
            /// <summary>
            /// Copies the 54-column schema into a new typed instance without rows and re-binds
            /// every field through InitVars.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                P_Report_Quotation_HeaderDataTable cln = ((P_Report_Quotation_HeaderDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returns this class, so clones of the quotation header stay typed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new P_Report_Quotation_HeaderDataTable();
            }
            
            /// <summary>
            /// Re-binds all 54 column fields by name. The two similar names Validity and Valididty
            /// are looked up separately.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnPrice = base.Columns["Price"];
                this.columnFreight = base.Columns["Freight"];
                this.columnSGSTTaxAmount = base.Columns["SGSTTaxAmount"];
                this.columnCGSTTaxAmount = base.Columns["CGSTTaxAmount"];
                this.columnIGSTTaxAmount = base.Columns["IGSTTaxAmount"];
                this.columnFreightCharges = base.Columns["FreightCharges"];
                this.columnTaxableAmount = base.Columns["TaxableAmount"];
                this.columnPackingCharges = base.Columns["PackingCharges"];
                this.columnInsurance = base.Columns["Insurance"];
                this.columnEmpName = base.Columns["EmpName"];
                this.columnDiscount = base.Columns["Discount"];
                this.columnRoundingOff = base.Columns["RoundingOff"];
                this.columnPandF = base.Columns["PandF"];
                this.columnGSTINNo = base.Columns["GSTINNo"];
                this.columnArea = base.Columns["Area"];
                this.columnAddress = base.Columns["Address"];
                this.columnCity = base.Columns["City"];
                this.columnstate = base.Columns["state"];
                this.columnQuotationDate = base.Columns["QuotationDate"];
                this.columnRef1 = base.Columns["Ref1"];
                this.columnOrderDate = base.Columns["OrderDate"];
                this.columnPONumber = base.Columns["PONumber"];
                this.columnTaxes = base.Columns["Taxes"];
                this.columnPayment = base.Columns["Payment"];
                // Validity is re-bound here and Valididty eleven lines below. Each finds only its
                // own column.
                this.columnValidity = base.Columns["Validity"];
                this.columnWarranty = base.Columns["Warranty"];
                this.columnOrders = base.Columns["Orders"];
                this.columnSubjects = base.Columns["Subjects"];
                this.columnServiceTaxAmount = base.Columns["ServiceTaxAmount"];
                this.columnVatTaxAmount = base.Columns["VatTaxAmount"];
                this.columnNetAmount = base.Columns["NetAmount"];
                this.columnWorkComplete = base.Columns["WorkComplete"];
                this.columnExclusion = base.Columns["Exclusion"];
                this.columnDelivery = base.Columns["Delivery"];
                this.columnTermsConditions = base.Columns["TermsConditions"];
                this.columnValididty = base.Columns["Valididty"];
                this.columnService = base.Columns["Service"];
                this.columnCompanyPhone = base.Columns["CompanyPhone"];
                this.columnCompanyEmail = base.Columns["CompanyEmail"];
                this.columnCompanyWeb = base.Columns["CompanyWeb"];
                this.columnCompanyName = base.Columns["CompanyName"];
                this.columnCompanyAddress = base.Columns["CompanyAddress"];
                this.columnCompanyCity = base.Columns["CompanyCity"];
                this.columnTaxInfo1 = base.Columns["TaxInfo1"];
                this.columnTaxInfo2 = base.Columns["TaxInfo2"];
                this.columnTaxInfo3 = base.Columns["TaxInfo3"];
                this.columnGSTStateCode = base.Columns["GSTStateCode"];
                this.columnCustGSTINNo = base.Columns["CustGSTINNo"];
                this.columnVAT = base.Columns["VAT"];
                this.columnPAN = base.Columns["PAN"];
                this.columnServiceTax = base.Columns["ServiceTax"];
                // QuotationId is looked up near the end, matching its late position in InitClass.
                // Position does not affect a lookup by name.
                this.columnQuotationId = base.Columns["QuotationId"];
                this.columnCustomerName = base.Columns["CustomerName"];
                this.columnSubTotal = base.Columns["SubTotal"];
            }
            
            /// <summary>
            /// Builds 54 columns. The key ordinals are Price 0, Freight 1, FreightCharges 5,
            /// Discount 10, GSTINNo 13, QuotationDate 18, OrderDate 20, Validity 24, NetAmount 30,
            /// Valididty 35, CustGSTINNo 47, QuotationId 51 and SubTotal 53.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Price and Freight are strings, so they accept text as well as numbers and are
                // not added up by any column here.
                this.columnPrice = new global::System.Data.DataColumn("Price", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPrice);
                this.columnFreight = new global::System.Data.DataColumn("Freight", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreight);
                // The three tax amounts are doubles at ordinals 2 to 4. They are stored
                // individually and never summed by the table.
                this.columnSGSTTaxAmount = new global::System.Data.DataColumn("SGSTTaxAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSGSTTaxAmount);
                this.columnCGSTTaxAmount = new global::System.Data.DataColumn("CGSTTaxAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCGSTTaxAmount);
                this.columnIGSTTaxAmount = new global::System.Data.DataColumn("IGSTTaxAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIGSTTaxAmount);
                // FreightCharges, TaxableAmount, PackingCharges and Insurance are doubles at
                // ordinals 5 to 8.
                this.columnFreightCharges = new global::System.Data.DataColumn("FreightCharges", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFreightCharges);
                this.columnTaxableAmount = new global::System.Data.DataColumn("TaxableAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxableAmount);
                this.columnPackingCharges = new global::System.Data.DataColumn("PackingCharges", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPackingCharges);
                this.columnInsurance = new global::System.Data.DataColumn("Insurance", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInsurance);
                this.columnEmpName = new global::System.Data.DataColumn("EmpName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpName);
                // Discount, RoundingOff and PandF are doubles at ordinals 10 to 12, after the
                // string EmpName at 9.
                this.columnDiscount = new global::System.Data.DataColumn("Discount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDiscount);
                this.columnRoundingOff = new global::System.Data.DataColumn("RoundingOff", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRoundingOff);
                this.columnPandF = new global::System.Data.DataColumn("PandF", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPandF);
                this.columnGSTINNo = new global::System.Data.DataColumn("GSTINNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGSTINNo);
                this.columnArea = new global::System.Data.DataColumn("Area", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                this.columnstate = new global::System.Data.DataColumn("state", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnstate);
                // QuotationDate is a DateTime at ordinal 18. A new row holds DBNull here until a
                // date is set.
                this.columnQuotationDate = new global::System.Data.DataColumn("QuotationDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuotationDate);
                this.columnRef1 = new global::System.Data.DataColumn("Ref1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRef1);
                // OrderDate is a DateTime at ordinal 20, between Ref1 and PONumber.
                this.columnOrderDate = new global::System.Data.DataColumn("OrderDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrderDate);
                this.columnPONumber = new global::System.Data.DataColumn("PONumber", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPONumber);
                this.columnTaxes = new global::System.Data.DataColumn("Taxes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxes);
                this.columnPayment = new global::System.Data.DataColumn("Payment", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPayment);
                // Validity is one of the eight term strings from Taxes to Subjects, ordinals 22 to
                // 27.
                this.columnValidity = new global::System.Data.DataColumn("Validity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValidity);
                this.columnWarranty = new global::System.Data.DataColumn("Warranty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWarranty);
                this.columnOrders = new global::System.Data.DataColumn("Orders", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOrders);
                this.columnSubjects = new global::System.Data.DataColumn("Subjects", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubjects);
                // ServiceTaxAmount, VatTaxAmount and NetAmount are doubles at ordinals 28 to 30.
                this.columnServiceTaxAmount = new global::System.Data.DataColumn("ServiceTaxAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceTaxAmount);
                this.columnVatTaxAmount = new global::System.Data.DataColumn("VatTaxAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVatTaxAmount);
                this.columnNetAmount = new global::System.Data.DataColumn("NetAmount", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNetAmount);
                this.columnWorkComplete = new global::System.Data.DataColumn("WorkComplete", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWorkComplete);
                this.columnExclusion = new global::System.Data.DataColumn("Exclusion", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExclusion);
                this.columnDelivery = new global::System.Data.DataColumn("Delivery", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDelivery);
                this.columnTermsConditions = new global::System.Data.DataColumn("TermsConditions", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTermsConditions);
                // Valididty is a string at ordinal 35, created in addition to Validity at ordinal
                // 24.
                this.columnValididty = new global::System.Data.DataColumn("Valididty", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValididty);
                this.columnService = new global::System.Data.DataColumn("Service", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnService);
                this.columnCompanyPhone = new global::System.Data.DataColumn("CompanyPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyPhone);
                this.columnCompanyEmail = new global::System.Data.DataColumn("CompanyEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyEmail);
                this.columnCompanyWeb = new global::System.Data.DataColumn("CompanyWeb", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyWeb);
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyName);
                this.columnCompanyAddress = new global::System.Data.DataColumn("CompanyAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyAddress);
                this.columnCompanyCity = new global::System.Data.DataColumn("CompanyCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyCity);
                this.columnTaxInfo1 = new global::System.Data.DataColumn("TaxInfo1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxInfo1);
                this.columnTaxInfo2 = new global::System.Data.DataColumn("TaxInfo2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxInfo2);
                this.columnTaxInfo3 = new global::System.Data.DataColumn("TaxInfo3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTaxInfo3);
                this.columnGSTStateCode = new global::System.Data.DataColumn("GSTStateCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnGSTStateCode);
                // CustGSTINNo is a string at ordinal 47, separate from GSTINNo at 13.
                this.columnCustGSTINNo = new global::System.Data.DataColumn("CustGSTINNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustGSTINNo);
                this.columnVAT = new global::System.Data.DataColumn("VAT", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVAT);
                this.columnPAN = new global::System.Data.DataColumn("PAN", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPAN);
                this.columnServiceTax = new global::System.Data.DataColumn("ServiceTax", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceTax);
                // QuotationId and CustomerName are strings at ordinals 51 and 52, followed only by
                // SubTotal.
                this.columnQuotationId = new global::System.Data.DataColumn("QuotationId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQuotationId);
                this.columnCustomerName = new global::System.Data.DataColumn("CustomerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerName);
                // SubTotal is the last column, a double at ordinal 53.
                this.columnSubTotal = new global::System.Data.DataColumn("SubTotal", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubTotal);
            }
            
            /// <summary>
            /// Makes each row of this table a P_Report_Quotation_HeaderRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new P_Report_Quotation_HeaderRow(builder);
            }
            
            /// <summary>
            /// Returns the row class that matches NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(P_Report_Quotation_HeaderRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class SPforOutDoorJobSheetDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// The 61 cached columns cover customer, machine, job, charge, status and company
            /// details for one job sheet row.
            /// </summary>
            private global::System.Data.DataColumn columnCustCode;
            private global::System.Data.DataColumn columnCustomerName;
            private global::System.Data.DataColumn columnAddress;
            private global::System.Data.DataColumn columnContactPerson;
            private global::System.Data.DataColumn columnPhone1;
            private global::System.Data.DataColumn columnMobile1;
            private global::System.Data.DataColumn columnCity;
            /// <summary>
            /// pinno is a long, so a value stored as 012345 comes back as 12345 without the leading
            /// zero.
            /// </summary>
            private global::System.Data.DataColumn columnpinno;
            private global::System.Data.DataColumn columnemail;
            private global::System.Data.DataColumn columnLandmark;
            private global::System.Data.DataColumn columnZone;
            private global::System.Data.DataColumn columnArea;
            private global::System.Data.DataColumn columnMacDescription;
            private global::System.Data.DataColumn columnOutdoorserial;
            private global::System.Data.DataColumn columnIndoorserial;
            private global::System.Data.DataColumn columnCompressorNo;
            private global::System.Data.DataColumn columnModelName;
            private global::System.Data.DataColumn columnBrandName;
            private global::System.Data.DataColumn columnSerialNum;
            /// <summary>
            /// BattrySerialNo and adapiterSerialsNo are used exactly as named in InitClass and
            /// InitVars.
            /// </summary>
            private global::System.Data.DataColumn columnBattrySerialNo;
            private global::System.Data.DataColumn columnadapiterSerialsNo;
            /// <summary>
            /// PurchaDate is a DateTime at ordinal 21. It is a different name from PurchaseDate in
            /// sp_InstallationRpt.
            /// </summary>
            private global::System.Data.DataColumn columnPurchaDate;
            private global::System.Data.DataColumn columnMacLocation;
            /// <summary>
            /// JobId is a long here, while dtJobReport stores its JobId as a string.
            /// </summary>
            private global::System.Data.DataColumn columnJobId;
            private global::System.Data.DataColumn columnJobDate;
            private global::System.Data.DataColumn columnAccessories;
            /// <summary>
            /// LabourCharges, ServiceCharge, SpareEstim and Total are four stored doubles. Total is
            /// not computed from the other three.
            /// </summary>
            private global::System.Data.DataColumn columnLabourCharges;
            private global::System.Data.DataColumn columnServiceCharge;
            private global::System.Data.DataColumn columnSpareEstim;
            private global::System.Data.DataColumn columnTotal;
            private global::System.Data.DataColumn columnUpdated;
            private global::System.Data.DataColumn columnCompleted;
            /// <summary>
            /// CompletedBy is an int. The separate string column EmpName holds a name.
            /// </summary>
            private global::System.Data.DataColumn columnCompletedBy;
            private global::System.Data.DataColumn columnVisited;
            private global::System.Data.DataColumn columnDetail;
            private global::System.Data.DataColumn columnMainComplaint;
            private global::System.Data.DataColumn columnPart;
            /// <summary>
            /// Reason is a short and accepts only values from -32768 to 32767.
            /// </summary>
            private global::System.Data.DataColumn columnReason;
            private global::System.Data.DataColumn columnJobLocation;
            /// <summary>
            /// customjobid is a lowercase string column, separate from the long JobId.
            /// </summary>
            private global::System.Data.DataColumn columncustomjobid;
            private global::System.Data.DataColumn columnDescription;
            private global::System.Data.DataColumn columnAllocDate;
            private global::System.Data.DataColumn columnContStartDate;
            private global::System.Data.DataColumn columnContEndDate;
            private global::System.Data.DataColumn columnJobType;
            private global::System.Data.DataColumn columnCommittedOn;
            private global::System.Data.DataColumn columnEmpName;
            private global::System.Data.DataColumn columnConType;
            private global::System.Data.DataColumn columnMacDetails1;
            private global::System.Data.DataColumn columnUnit_Status;
            private global::System.Data.DataColumn columnAmount_Status;
            private global::System.Data.DataColumn columnMacDetails2;
            private global::System.Data.DataColumn columnMacDetails3;
            /// <summary>
            /// CompanyName keeps the full word Company, while the remaining company columns use the
            /// shorter Com prefix, for example ComAddress and ComWeb.
            /// </summary>
            private global::System.Data.DataColumn columnCompanyName;
            private global::System.Data.DataColumn columnComAddress;
            private global::System.Data.DataColumn columnComCity;
            private global::System.Data.DataColumn columnComPhone;
            private global::System.Data.DataColumn columnComEmail;
            private global::System.Data.DataColumn columnComWeb;
            private global::System.Data.DataColumn columnJobReceivedBy;
            private global::System.Data.DataColumn columnFeedback;
            
            /// <summary>
            /// Names the table SPforOutDoorJobSheet before building its 61 columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SPforOutDoorJobSheetDataTable() {
                this.TableName = "SPforOutDoorJobSheet";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// CustCodeColumn returns the long at ordinal 0. Ordinals 0 to 15 of this table match
            /// sp_InstallationRpt column for column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustCodeColumn {
                get {
                    return this.columnCustCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerNameColumn {
                get {
                    return this.columnCustomerName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContactPersonColumn {
                get {
                    return this.columnContactPerson;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Phone1Column {
                get {
                    return this.columnPhone1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mobile1Column {
                get {
                    return this.columnMobile1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CityColumn {
                get {
                    return this.columnCity;
                }
            }
            
            /// <summary>
            /// pinnoColumn returns the long at ordinal 7. Numeric storage drops leading zeros from
            /// the stored digits.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn pinnoColumn {
                get {
                    return this.columnpinno;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn emailColumn {
                get {
                    return this.columnemail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LandmarkColumn {
                get {
                    return this.columnLandmark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ZoneColumn {
                get {
                    return this.columnZone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AreaColumn {
                get {
                    return this.columnArea;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MacDescriptionColumn {
                get {
                    return this.columnMacDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OutdoorserialColumn {
                get {
                    return this.columnOutdoorserial;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IndoorserialColumn {
                get {
                    return this.columnIndoorserial;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompressorNoColumn {
                get {
                    return this.columnCompressorNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModelNameColumn {
                get {
                    return this.columnModelName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BrandNameColumn {
                get {
                    return this.columnBrandName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SerialNumColumn {
                get {
                    return this.columnSerialNum;
                }
            }
            
            /// <summary>
            /// BattrySerialNoColumn returns the string at ordinal 19.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BattrySerialNoColumn {
                get {
                    return this.columnBattrySerialNo;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn adapiterSerialsNoColumn {
                get {
                    return this.columnadapiterSerialsNo;
                }
            }
            
            /// <summary>
            /// PurchaDateColumn returns the DateTime at ordinal 21.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PurchaDateColumn {
                get {
                    return this.columnPurchaDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MacLocationColumn {
                get {
                    return this.columnMacLocation;
                }
            }
            
            /// <summary>
            /// JobIdColumn returns the long at ordinal 23. customjobidColumn returns the separate
            /// string column at ordinal 39.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JobIdColumn {
                get {
                    return this.columnJobId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JobDateColumn {
                get {
                    return this.columnJobDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AccessoriesColumn {
                get {
                    return this.columnAccessories;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LabourChargesColumn {
                get {
                    return this.columnLabourCharges;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ServiceChargeColumn {
                get {
                    return this.columnServiceCharge;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SpareEstimColumn {
                get {
                    return this.columnSpareEstim;
                }
            }
            
            /// <summary>
            /// TotalColumn returns the stored double at ordinal 29. With LabourCharges 100,
            /// ServiceCharge 50 and SpareEstim 25, Total holds whatever was assigned, not
            /// necessarily 175.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TotalColumn {
                get {
                    return this.columnTotal;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdatedColumn {
                get {
                    return this.columnUpdated;
                }
            }
            
            /// <summary>
            /// CompletedColumn returns a DateTime at ordinal 31. It is a date, not a flag, and
            /// holds DBNull until set.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompletedColumn {
                get {
                    return this.columnCompleted;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompletedByColumn {
                get {
                    return this.columnCompletedBy;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn VisitedColumn {
                get {
                    return this.columnVisited;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DetailColumn {
                get {
                    return this.columnDetail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MainComplaintColumn {
                get {
                    return this.columnMainComplaint;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PartColumn {
                get {
                    return this.columnPart;
                }
            }
            
            /// <summary>
            /// ReasonColumn returns the short at ordinal 37. A value such as 40000 cannot be
            /// stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReasonColumn {
                get {
                    return this.columnReason;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JobLocationColumn {
                get {
                    return this.columnJobLocation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn customjobidColumn {
                get {
                    return this.columncustomjobid;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AllocDateColumn {
                get {
                    return this.columnAllocDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContStartDateColumn {
                get {
                    return this.columnContStartDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContEndDateColumn {
                get {
                    return this.columnContEndDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JobTypeColumn {
                get {
                    return this.columnJobType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommittedOnColumn {
                get {
                    return this.columnCommittedOn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EmpNameColumn {
                get {
                    return this.columnEmpName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ConTypeColumn {
                get {
                    return this.columnConType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MacDetails1Column {
                get {
                    return this.columnMacDetails1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Unit_StatusColumn {
                get {
                    return this.columnUnit_Status;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Amount_StatusColumn {
                get {
                    return this.columnAmount_Status;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MacDetails2Column {
                get {
                    return this.columnMacDetails2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MacDetails3Column {
                get {
                    return this.columnMacDetails3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompanyNameColumn {
                get {
                    return this.columnCompanyName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComAddressColumn {
                get {
                    return this.columnComAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComCityColumn {
                get {
                    return this.columnComCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComPhoneColumn {
                get {
                    return this.columnComPhone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComEmailColumn {
                get {
                    return this.columnComEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ComWebColumn {
                get {
                    return this.columnComWeb;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JobReceivedByColumn {
                get {
                    return this.columnJobReceivedBy;
                }
            }
            
            /// <summary>
            /// FeedbackColumn returns the last column, the string at ordinal 60.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn FeedbackColumn {
                get {
                    return this.columnFeedback;
                }
            }
            
            /// <summary>
            /// Copies the 61-column schema into a new typed instance without rows and re-binds
            /// every field.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                SPforOutDoorJobSheetDataTable cln = ((SPforOutDoorJobSheetDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returns this class, so Clone and Copy keep the job sheet table typed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new SPforOutDoorJobSheetDataTable();
            }
            
            /// <summary>
            /// Re-binds all 61 column fields by name. The names with unusual spelling must match
            /// InitClass character for character.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCustCode = base.Columns["CustCode"];
                this.columnCustomerName = base.Columns["CustomerName"];
                this.columnAddress = base.Columns["Address"];
                this.columnContactPerson = base.Columns["ContactPerson"];
                this.columnPhone1 = base.Columns["Phone1"];
                this.columnMobile1 = base.Columns["Mobile1"];
                this.columnCity = base.Columns["City"];
                this.columnpinno = base.Columns["pinno"];
                this.columnemail = base.Columns["email"];
                this.columnLandmark = base.Columns["Landmark"];
                this.columnZone = base.Columns["Zone"];
                this.columnArea = base.Columns["Area"];
                this.columnMacDescription = base.Columns["MacDescription"];
                this.columnOutdoorserial = base.Columns["Outdoorserial"];
                this.columnIndoorserial = base.Columns["Indoorserial"];
                this.columnCompressorNo = base.Columns["CompressorNo"];
                this.columnModelName = base.Columns["ModelName"];
                this.columnBrandName = base.Columns["BrandName"];
                this.columnSerialNum = base.Columns["SerialNum"];
                this.columnBattrySerialNo = base.Columns["BattrySerialNo"];
                // adapiterSerialsNo is looked up exactly as InitClass spells it.
                this.columnadapiterSerialsNo = base.Columns["adapiterSerialsNo"];
                this.columnPurchaDate = base.Columns["PurchaDate"];
                this.columnMacLocation = base.Columns["MacLocation"];
                this.columnJobId = base.Columns["JobId"];
                this.columnJobDate = base.Columns["JobDate"];
                this.columnAccessories = base.Columns["Accessories"];
                this.columnLabourCharges = base.Columns["LabourCharges"];
                this.columnServiceCharge = base.Columns["ServiceCharge"];
                this.columnSpareEstim = base.Columns["SpareEstim"];
                this.columnTotal = base.Columns["Total"];
                this.columnUpdated = base.Columns["Updated"];
                this.columnCompleted = base.Columns["Completed"];
                this.columnCompletedBy = base.Columns["CompletedBy"];
                this.columnVisited = base.Columns["Visited"];
                this.columnDetail = base.Columns["Detail"];
                this.columnMainComplaint = base.Columns["MainComplaint"];
                this.columnPart = base.Columns["Part"];
                this.columnReason = base.Columns["Reason"];
                this.columnJobLocation = base.Columns["JobLocation"];
                // customjobid is a lowercase name, distinct from JobId.
                this.columncustomjobid = base.Columns["customjobid"];
                this.columnDescription = base.Columns["Description"];
                this.columnAllocDate = base.Columns["AllocDate"];
                this.columnContStartDate = base.Columns["ContStartDate"];
                this.columnContEndDate = base.Columns["ContEndDate"];
                this.columnJobType = base.Columns["JobType"];
                this.columnCommittedOn = base.Columns["CommittedOn"];
                this.columnEmpName = base.Columns["EmpName"];
                this.columnConType = base.Columns["ConType"];
                this.columnMacDetails1 = base.Columns["MacDetails1"];
                // Unit_Status and Amount_Status keep their underscores in the lookup.
                this.columnUnit_Status = base.Columns["Unit_Status"];
                this.columnAmount_Status = base.Columns["Amount_Status"];
                this.columnMacDetails2 = base.Columns["MacDetails2"];
                this.columnMacDetails3 = base.Columns["MacDetails3"];
                this.columnCompanyName = base.Columns["CompanyName"];
                this.columnComAddress = base.Columns["ComAddress"];
                this.columnComCity = base.Columns["ComCity"];
                this.columnComPhone = base.Columns["ComPhone"];
                this.columnComEmail = base.Columns["ComEmail"];
                this.columnComWeb = base.Columns["ComWeb"];
                this.columnJobReceivedBy = base.Columns["JobReceivedBy"];
                this.columnFeedback = base.Columns["Feedback"];
            }
            
            /// <summary>
            /// Builds 61 columns. The key ordinals are CustCode 0, pinno 7, PurchaDate 21, JobId
            /// 23, JobDate 24, LabourCharges 26, Total 29, CompletedBy 32, Reason 37, customjobid
            /// 39, CommittedOn 45, CompanyName 53 and Feedback 60.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // CustCode is a long. The columns that follow are strings up to pinno, the second
                // long, at ordinal 7.
                this.columnCustCode = new global::System.Data.DataColumn("CustCode", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustCode);
                this.columnCustomerName = new global::System.Data.DataColumn("CustomerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerName);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnContactPerson = new global::System.Data.DataColumn("ContactPerson", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactPerson);
                this.columnPhone1 = new global::System.Data.DataColumn("Phone1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone1);
                this.columnMobile1 = new global::System.Data.DataColumn("Mobile1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobile1);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                // pinno is a long at ordinal 7, the same type and ordinal as in
                // sp_InstallationRpt.
                this.columnpinno = new global::System.Data.DataColumn("pinno", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpinno);
                this.columnemail = new global::System.Data.DataColumn("email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemail);
                this.columnLandmark = new global::System.Data.DataColumn("Landmark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLandmark);
                this.columnZone = new global::System.Data.DataColumn("Zone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZone);
                this.columnArea = new global::System.Data.DataColumn("Area", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnMacDescription = new global::System.Data.DataColumn("MacDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMacDescription);
                this.columnOutdoorserial = new global::System.Data.DataColumn("Outdoorserial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutdoorserial);
                this.columnIndoorserial = new global::System.Data.DataColumn("Indoorserial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIndoorserial);
                this.columnCompressorNo = new global::System.Data.DataColumn("CompressorNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompressorNo);
                this.columnModelName = new global::System.Data.DataColumn("ModelName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModelName);
                this.columnBrandName = new global::System.Data.DataColumn("BrandName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBrandName);
                this.columnSerialNum = new global::System.Data.DataColumn("SerialNum", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSerialNum);
                this.columnBattrySerialNo = new global::System.Data.DataColumn("BattrySerialNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBattrySerialNo);
                this.columnadapiterSerialsNo = new global::System.Data.DataColumn("adapiterSerialsNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnadapiterSerialsNo);
                // PurchaDate is the first of nine DateTime columns in this table. The others are
                // JobDate, Updated, Completed, Visited, AllocDate, ContStartDate, ContEndDate and
                // CommittedOn.
                this.columnPurchaDate = new global::System.Data.DataColumn("PurchaDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchaDate);
                this.columnMacLocation = new global::System.Data.DataColumn("MacLocation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMacLocation);
                // JobId is a long at ordinal 23, followed by the DateTime JobDate at 24.
                this.columnJobId = new global::System.Data.DataColumn("JobId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJobId);
                this.columnJobDate = new global::System.Data.DataColumn("JobDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJobDate);
                this.columnAccessories = new global::System.Data.DataColumn("Accessories", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAccessories);
                // The four money columns from LabourCharges to Total are doubles at ordinals 26 to
                // 29 and hold only stored values.
                this.columnLabourCharges = new global::System.Data.DataColumn("LabourCharges", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLabourCharges);
                this.columnServiceCharge = new global::System.Data.DataColumn("ServiceCharge", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnServiceCharge);
                this.columnSpareEstim = new global::System.Data.DataColumn("SpareEstim", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSpareEstim);
                this.columnTotal = new global::System.Data.DataColumn("Total", typeof(double), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTotal);
                // Updated and Completed are DateTime columns at ordinals 30 and 31.
                this.columnUpdated = new global::System.Data.DataColumn("Updated", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdated);
                this.columnCompleted = new global::System.Data.DataColumn("Completed", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompleted);
                // CompletedBy is the only int column of this table, at ordinal 32.
                this.columnCompletedBy = new global::System.Data.DataColumn("CompletedBy", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompletedBy);
                this.columnVisited = new global::System.Data.DataColumn("Visited", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnVisited);
                this.columnDetail = new global::System.Data.DataColumn("Detail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDetail);
                this.columnMainComplaint = new global::System.Data.DataColumn("MainComplaint", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMainComplaint);
                this.columnPart = new global::System.Data.DataColumn("Part", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPart);
                // Reason is the only short column of this table, at ordinal 37.
                this.columnReason = new global::System.Data.DataColumn("Reason", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReason);
                this.columnJobLocation = new global::System.Data.DataColumn("JobLocation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJobLocation);
                this.columncustomjobid = new global::System.Data.DataColumn("customjobid", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncustomjobid);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnAllocDate = new global::System.Data.DataColumn("AllocDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAllocDate);
                // ContStartDate and ContEndDate are DateTimes at ordinals 42 and 43. dtJobReport
                // keeps its columns of the same names as strings.
                this.columnContStartDate = new global::System.Data.DataColumn("ContStartDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContStartDate);
                this.columnContEndDate = new global::System.Data.DataColumn("ContEndDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContEndDate);
                this.columnJobType = new global::System.Data.DataColumn("JobType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJobType);
                // CommittedOn is the last DateTime column, at ordinal 45.
                this.columnCommittedOn = new global::System.Data.DataColumn("CommittedOn", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommittedOn);
                this.columnEmpName = new global::System.Data.DataColumn("EmpName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpName);
                this.columnConType = new global::System.Data.DataColumn("ConType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnConType);
                this.columnMacDetails1 = new global::System.Data.DataColumn("MacDetails1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMacDetails1);
                this.columnUnit_Status = new global::System.Data.DataColumn("Unit_Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnit_Status);
                this.columnAmount_Status = new global::System.Data.DataColumn("Amount_Status", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount_Status);
                this.columnMacDetails2 = new global::System.Data.DataColumn("MacDetails2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMacDetails2);
                this.columnMacDetails3 = new global::System.Data.DataColumn("MacDetails3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMacDetails3);
                // CompanyName at ordinal 53 is followed by five Com-prefixed strings at 54 to 58.
                this.columnCompanyName = new global::System.Data.DataColumn("CompanyName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompanyName);
                this.columnComAddress = new global::System.Data.DataColumn("ComAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComAddress);
                this.columnComCity = new global::System.Data.DataColumn("ComCity", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComCity);
                this.columnComPhone = new global::System.Data.DataColumn("ComPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComPhone);
                this.columnComEmail = new global::System.Data.DataColumn("ComEmail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComEmail);
                this.columnComWeb = new global::System.Data.DataColumn("ComWeb", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComWeb);
                this.columnJobReceivedBy = new global::System.Data.DataColumn("JobReceivedBy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJobReceivedBy);
                // Feedback is the last of the 61 columns, at ordinal 60.
                this.columnFeedback = new global::System.Data.DataColumn("Feedback", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeedback);
            }
            
            /// <summary>
            /// Makes each row of this table an SPforOutDoorJobSheetRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new SPforOutDoorJobSheetRow(builder);
            }
            
            /// <summary>
            /// Returns the row class that NewRowFromBuilder uses.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(SPforOutDoorJobSheetRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtCustomInvoiceDetailDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// Six cached columns: Description, four decimals and the string Unit.
            /// </summary>
            private global::System.Data.DataColumn columnDescription;
            /// <summary>
            /// Qty, Rate, Tax and Amount are decimal here, unlike the double columns of the other
            /// detail tables. Adding 0.1 and 0.2 therefore gives exactly 0.3.
            /// </summary>
            private global::System.Data.DataColumn columnQty;
            private global::System.Data.DataColumn columnRate;
            private global::System.Data.DataColumn columnTax;
            private global::System.Data.DataColumn columnAmount;
            /// <summary>
            /// Unit has a capital U, while the other detail tables use lowercase unit.
            /// </summary>
            private global::System.Data.DataColumn columnUnit;
            
            /// <summary>
            /// Names the table dtCustomInvoiceDetail before building its six columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtCustomInvoiceDetailDataTable() {
                this.TableName = "dtCustomInvoiceDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            /// <summary>
            /// QtyColumn returns the decimal column at ordinal 1. Assigning a double such as 2.5
            /// converts it to decimal 2.5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn QtyColumn {
                get {
                    return this.columnQty;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RateColumn {
                get {
                    return this.columnRate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TaxColumn {
                get {
                    return this.columnTax;
                }
            }
            
            /// <summary>
            /// AmountColumn returns the decimal at ordinal 4. It is stored rather than computed
            /// from Qty and Rate.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AmountColumn {
                get {
                    return this.columnAmount;
                }
            }
            
            /// <summary>
            /// UnitColumn returns the string column at ordinal 5, named Unit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UnitColumn {
                get {
                    return this.columnUnit;
                }
            }
            
            /// <summary>
            /// Copies the six-column schema into a new typed instance without rows and re-binds the
            /// fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                dtCustomInvoiceDetailDataTable cln = ((dtCustomInvoiceDetailDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returns this class, so clones stay typed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new dtCustomInvoiceDetailDataTable();
            }
            
            /// <summary>
            /// Re-binds the six column fields by name. It looks up Unit with a capital U to match
            /// InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnDescription = base.Columns["Description"];
                this.columnQty = base.Columns["Qty"];
                this.columnRate = base.Columns["Rate"];
                this.columnTax = base.Columns["Tax"];
                this.columnAmount = base.Columns["Amount"];
                this.columnUnit = base.Columns["Unit"];
            }
            
            /// <summary>
            /// Builds six columns: Description 0, Qty 1, Rate 2, Tax 3, Amount 4 and Unit 5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                // The decimal type keeps values such as 19.99 exact, so Qty 3 times Rate 19.99
                // computed in decimal gives exactly 59.97.
                this.columnQty = new global::System.Data.DataColumn("Qty", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnQty);
                this.columnRate = new global::System.Data.DataColumn("Rate", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRate);
                this.columnTax = new global::System.Data.DataColumn("Tax", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTax);
                // Amount is a decimal at ordinal 4. A value that cannot be converted to decimal
                // makes the assignment throw.
                this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
                this.columnUnit = new global::System.Data.DataColumn("Unit", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUnit);
            }
            
            /// <summary>
            /// Makes each row of this table a dtCustomInvoiceDetailRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtCustomInvoiceDetailRow(builder);
            }
            
            /// <summary>
            /// Returns the row class that matches NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtCustomInvoiceDetailRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtDaybookDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// Six cached columns: a long id, a DateTime, two ledger names, a narration and a
            /// decimal amount.
            /// </summary>
            private global::System.Data.DataColumn columnTransId;
            private global::System.Data.DataColumn columnTransDate;
            /// <summary>
            /// ByLedger and ToLedger are plain strings. Nothing in this table links them to any
            /// ledger table.
            /// </summary>
            private global::System.Data.DataColumn columnByLedger;
            private global::System.Data.DataColumn columnToLedger;
            private global::System.Data.DataColumn columnNarration;
            /// <summary>
            /// Amount is decimal, so sums of entries stay exact to the cent.
            /// </summary>
            private global::System.Data.DataColumn columnAmount;
            
            /// <summary>
            /// Names the table dtDaybook before building its six columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtDaybookDataTable() {
                this.TableName = "dtDaybook";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// TransIdColumn returns the long at ordinal 0.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TransIdColumn {
                get {
                    return this.columnTransId;
                }
            }
            
            /// <summary>
            /// TransDateColumn returns a DateTime at ordinal 1. Text that cannot be read as a date
            /// makes the assignment throw.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TransDateColumn {
                get {
                    return this.columnTransDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ByLedgerColumn {
                get {
                    return this.columnByLedger;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ToLedgerColumn {
                get {
                    return this.columnToLedger;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NarrationColumn {
                get {
                    return this.columnNarration;
                }
            }
            
            /// <summary>
            /// AmountColumn returns the decimal at ordinal 5, the last column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AmountColumn {
                get {
                    return this.columnAmount;
                }
            }
            
            /// <summary>
            /// Copies the six-column schema into a new typed instance without rows and re-binds the
            /// fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                dtDaybookDataTable cln = ((dtDaybookDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returns this class, so clones of the daybook stay typed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new dtDaybookDataTable();
            }
            
            /// <summary>
            /// Re-binds the six column fields by name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnTransId = base.Columns["TransId"];
                this.columnTransDate = base.Columns["TransDate"];
                this.columnByLedger = base.Columns["ByLedger"];
                this.columnToLedger = base.Columns["ToLedger"];
                this.columnNarration = base.Columns["Narration"];
                this.columnAmount = base.Columns["Amount"];
            }
            
            /// <summary>
            /// Builds six columns: TransId 0, TransDate 1, ByLedger 2, ToLedger 3, Narration 4 and
            /// Amount 5.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // TransId is a long, so ids above the int range, such as 3000000000, fit.
                this.columnTransId = new global::System.Data.DataColumn("TransId", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransId);
                this.columnTransDate = new global::System.Data.DataColumn("TransDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTransDate);
                this.columnByLedger = new global::System.Data.DataColumn("ByLedger", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnByLedger);
                this.columnToLedger = new global::System.Data.DataColumn("ToLedger", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnToLedger);
                this.columnNarration = new global::System.Data.DataColumn("Narration", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnNarration);
                // Amount is decimal. Entries of 0.10 added ten times in decimal give exactly 1.00.
                this.columnAmount = new global::System.Data.DataColumn("Amount", typeof(decimal), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmount);
            }
            
            /// <summary>
            /// Makes each row of this table a dtDaybookRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtDaybookRow(builder);
            }
            
            /// <summary>
            /// Returns the row class that NewRowFromBuilder uses.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtDaybookRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class dtJobReportDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// The 31 cached columns are all strings, including JobId, CustomerId and every date.
            /// </summary>
            private global::System.Data.DataColumn columnJobId;
            private global::System.Data.DataColumn columnCustomerId;
            private global::System.Data.DataColumn columnCustomerName;
            private global::System.Data.DataColumn columnContactPerson;
            private global::System.Data.DataColumn columnCustomerAddress;
            private global::System.Data.DataColumn columnCustomerMobile;
            private global::System.Data.DataColumn columnCustomerPhone;
            /// <summary>
            /// JobDate, JobCompleted, InstallationDate, CommittedOn, ContractDate, ContStartDate
            /// and ContEndDate are string columns. Their text is kept as stored and sorts as text.
            /// </summary>
            private global::System.Data.DataColumn columnJobDate;
            private global::System.Data.DataColumn columnJobCompleted;
            private global::System.Data.DataColumn columnJobType;
            private global::System.Data.DataColumn columnContractType;
            private global::System.Data.DataColumn columnJobDetail;
            /// <summary>
            /// CallStatus is a string, so any status text is accepted without validation.
            /// </summary>
            private global::System.Data.DataColumn columnCallStatus;
            private global::System.Data.DataColumn columnTechnicianName;
            private global::System.Data.DataColumn columnMCType;
            private global::System.Data.DataColumn columnSerial;
            private global::System.Data.DataColumn columnModel;
            private global::System.Data.DataColumn columnMacDetail1;
            private global::System.Data.DataColumn columnMacDetail2;
            private global::System.Data.DataColumn columnMacDetail3;
            private global::System.Data.DataColumn columnLandmark;
            private global::System.Data.DataColumn columnZone;
            private global::System.Data.DataColumn columnEmail;
            private global::System.Data.DataColumn columnInstallationDate;
            private global::System.Data.DataColumn columnBrandName;
            private global::System.Data.DataColumn columnCommittedOn;
            private global::System.Data.DataColumn columnContractDate;
            private global::System.Data.DataColumn columnContStartDate;
            private global::System.Data.DataColumn columnContEndDate;
            /// <summary>
            /// UserId and UpdatedBy are strings, the last two columns at ordinals 29 and 30.
            /// </summary>
            private global::System.Data.DataColumn columnUserId;
            private global::System.Data.DataColumn columnUpdatedBy;
            
            /// <summary>
            /// Names the table dtJobReport before building its 31 columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public dtJobReportDataTable() {
                this.TableName = "dtJobReport";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// JobIdColumn returns a string column, while SPforOutDoorJobSheet stores JobId as a
            /// long. Joining the two needs a conversion.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JobIdColumn {
                get {
                    return this.columnJobId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerIdColumn {
                get {
                    return this.columnCustomerId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerNameColumn {
                get {
                    return this.columnCustomerName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContactPersonColumn {
                get {
                    return this.columnContactPerson;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerAddressColumn {
                get {
                    return this.columnCustomerAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerMobileColumn {
                get {
                    return this.columnCustomerMobile;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerPhoneColumn {
                get {
                    return this.columnCustomerPhone;
                }
            }
            
            /// <summary>
            /// JobDateColumn returns a string. "10/01" sorts before "9/01" because the comparison
            /// is textual.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JobDateColumn {
                get {
                    return this.columnJobDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JobCompletedColumn {
                get {
                    return this.columnJobCompleted;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JobTypeColumn {
                get {
                    return this.columnJobType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContractTypeColumn {
                get {
                    return this.columnContractType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn JobDetailColumn {
                get {
                    return this.columnJobDetail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CallStatusColumn {
                get {
                    return this.columnCallStatus;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TechnicianNameColumn {
                get {
                    return this.columnTechnicianName;
                }
            }
            
            /// <summary>
            /// MCTypeColumn returns the string column at ordinal 14.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MCTypeColumn {
                get {
                    return this.columnMCType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SerialColumn {
                get {
                    return this.columnSerial;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModelColumn {
                get {
                    return this.columnModel;
                }
            }
            
            /// <summary>
            /// MacDetail1, MacDetail2 and MacDetail3 are singular here, while the job sheet uses
            /// MacDetails1 to MacDetails3.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MacDetail1Column {
                get {
                    return this.columnMacDetail1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MacDetail2Column {
                get {
                    return this.columnMacDetail2;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MacDetail3Column {
                get {
                    return this.columnMacDetail3;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LandmarkColumn {
                get {
                    return this.columnLandmark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ZoneColumn {
                get {
                    return this.columnZone;
                }
            }
            
            /// <summary>
            /// EmailColumn returns ordinal 22, named Email with a capital E. Other tables use
            /// lowercase email.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EmailColumn {
                get {
                    return this.columnEmail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InstallationDateColumn {
                get {
                    return this.columnInstallationDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BrandNameColumn {
                get {
                    return this.columnBrandName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommittedOnColumn {
                get {
                    return this.columnCommittedOn;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContractDateColumn {
                get {
                    return this.columnContractDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContStartDateColumn {
                get {
                    return this.columnContStartDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContEndDateColumn {
                get {
                    return this.columnContEndDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserIdColumn {
                get {
                    return this.columnUserId;
                }
            }
            
            /// <summary>
            /// UpdatedByColumn returns the last column, ordinal 30.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UpdatedByColumn {
                get {
                    return this.columnUpdatedBy;
                }
            }
            
            /// <summary>
            /// Copies the 31-column schema into a new typed instance without rows and re-binds the
            /// fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                dtJobReportDataTable cln = ((dtJobReportDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returns this class, so clones of the job report stay typed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new dtJobReportDataTable();
            }
            
            /// <summary>
            /// Re-binds all 31 column fields by name. Email is looked up with a capital E to match
            /// InitClass.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnJobId = base.Columns["JobId"];
                this.columnCustomerId = base.Columns["CustomerId"];
                this.columnCustomerName = base.Columns["CustomerName"];
                this.columnContactPerson = base.Columns["ContactPerson"];
                this.columnCustomerAddress = base.Columns["CustomerAddress"];
                this.columnCustomerMobile = base.Columns["CustomerMobile"];
                this.columnCustomerPhone = base.Columns["CustomerPhone"];
                this.columnJobDate = base.Columns["JobDate"];
                this.columnJobCompleted = base.Columns["JobCompleted"];
                this.columnJobType = base.Columns["JobType"];
                this.columnContractType = base.Columns["ContractType"];
                this.columnJobDetail = base.Columns["JobDetail"];
                this.columnCallStatus = base.Columns["CallStatus"];
                this.columnTechnicianName = base.Columns["TechnicianName"];
                this.columnMCType = base.Columns["MCType"];
                this.columnSerial = base.Columns["Serial"];
                this.columnModel = base.Columns["Model"];
                this.columnMacDetail1 = base.Columns["MacDetail1"];
                this.columnMacDetail2 = base.Columns["MacDetail2"];
                this.columnMacDetail3 = base.Columns["MacDetail3"];
                this.columnLandmark = base.Columns["Landmark"];
                this.columnZone = base.Columns["Zone"];
                // Email with a capital E matches the name InitClass gives the column.
                this.columnEmail = base.Columns["Email"];
                this.columnInstallationDate = base.Columns["InstallationDate"];
                this.columnBrandName = base.Columns["BrandName"];
                this.columnCommittedOn = base.Columns["CommittedOn"];
                this.columnContractDate = base.Columns["ContractDate"];
                this.columnContStartDate = base.Columns["ContStartDate"];
                this.columnContEndDate = base.Columns["ContEndDate"];
                this.columnUserId = base.Columns["UserId"];
                this.columnUpdatedBy = base.Columns["UpdatedBy"];
            }
            
            /// <summary>
            /// Builds 31 string columns: JobId 0, CustomerId 1, JobDate 7, CallStatus 12, MCType
            /// 14, MacDetail1 to MacDetail3 at 17 to 19, Email 22, InstallationDate 23,
            /// ContractDate 26, UserId 29 and UpdatedBy 30.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // JobId is a string, so ids such as 00123 keep their leading zeros.
                this.columnJobId = new global::System.Data.DataColumn("JobId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJobId);
                this.columnCustomerId = new global::System.Data.DataColumn("CustomerId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerId);
                this.columnCustomerName = new global::System.Data.DataColumn("CustomerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerName);
                this.columnContactPerson = new global::System.Data.DataColumn("ContactPerson", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactPerson);
                this.columnCustomerAddress = new global::System.Data.DataColumn("CustomerAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerAddress);
                this.columnCustomerMobile = new global::System.Data.DataColumn("CustomerMobile", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerMobile);
                this.columnCustomerPhone = new global::System.Data.DataColumn("CustomerPhone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerPhone);
                // JobDate is a string, so no date parsing happens on assignment and any text is
                // accepted.
                this.columnJobDate = new global::System.Data.DataColumn("JobDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJobDate);
                this.columnJobCompleted = new global::System.Data.DataColumn("JobCompleted", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJobCompleted);
                this.columnJobType = new global::System.Data.DataColumn("JobType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJobType);
                this.columnContractType = new global::System.Data.DataColumn("ContractType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContractType);
                this.columnJobDetail = new global::System.Data.DataColumn("JobDetail", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnJobDetail);
                this.columnCallStatus = new global::System.Data.DataColumn("CallStatus", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCallStatus);
                this.columnTechnicianName = new global::System.Data.DataColumn("TechnicianName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTechnicianName);
                this.columnMCType = new global::System.Data.DataColumn("MCType", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMCType);
                this.columnSerial = new global::System.Data.DataColumn("Serial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSerial);
                this.columnModel = new global::System.Data.DataColumn("Model", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModel);
                this.columnMacDetail1 = new global::System.Data.DataColumn("MacDetail1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMacDetail1);
                this.columnMacDetail2 = new global::System.Data.DataColumn("MacDetail2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMacDetail2);
                this.columnMacDetail3 = new global::System.Data.DataColumn("MacDetail3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMacDetail3);
                this.columnLandmark = new global::System.Data.DataColumn("Landmark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLandmark);
                this.columnZone = new global::System.Data.DataColumn("Zone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZone);
                this.columnEmail = new global::System.Data.DataColumn("Email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmail);
                // InstallationDate is a string here, while sp_InstallationRpt stores its column of
                // the same name as a DateTime.
                this.columnInstallationDate = new global::System.Data.DataColumn("InstallationDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInstallationDate);
                this.columnBrandName = new global::System.Data.DataColumn("BrandName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBrandName);
                this.columnCommittedOn = new global::System.Data.DataColumn("CommittedOn", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCommittedOn);
                this.columnContractDate = new global::System.Data.DataColumn("ContractDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContractDate);
                // ContStartDate and ContEndDate are strings here, but DateTime columns in the job
                // sheet table.
                this.columnContStartDate = new global::System.Data.DataColumn("ContStartDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContStartDate);
                this.columnContEndDate = new global::System.Data.DataColumn("ContEndDate", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContEndDate);
                this.columnUserId = new global::System.Data.DataColumn("UserId", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserId);
                // UpdatedBy is the last of the 31 columns, at ordinal 30.
                this.columnUpdatedBy = new global::System.Data.DataColumn("UpdatedBy", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUpdatedBy);
            }
            
            /// <summary>
            /// Makes each row of this table a dtJobReportRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new dtJobReportRow(builder);
            }
            
            /// <summary>
            /// Returns the row class that matches NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(dtJobReportRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class sp_InstallationRptDataTable : global::System.Data.DataTable {
            
            /// <summary>
            /// The 31 cached columns hold installation details. Their first sixteen match
            /// SPforOutDoorJobSheet in name, type and order.
            /// </summary>
            private global::System.Data.DataColumn columnCustCode;
            private global::System.Data.DataColumn columnCustomerName;
            private global::System.Data.DataColumn columnAddress;
            private global::System.Data.DataColumn columnContactPerson;
            private global::System.Data.DataColumn columnPhone1;
            private global::System.Data.DataColumn columnMobile1;
            private global::System.Data.DataColumn columnCity;
            private global::System.Data.DataColumn columnpinno;
            private global::System.Data.DataColumn columnemail;
            private global::System.Data.DataColumn columnLandmark;
            private global::System.Data.DataColumn columnZone;
            private global::System.Data.DataColumn columnArea;
            private global::System.Data.DataColumn columnMacDescription;
            private global::System.Data.DataColumn columnOutdoorserial;
            private global::System.Data.DataColumn columnIndoorserial;
            private global::System.Data.DataColumn columnCompressorNo;
            /// <summary>
            /// WtyCard at ordinal 16 is where this table's columns begin to differ from the job
            /// sheet's.
            /// </summary>
            private global::System.Data.DataColumn columnWtyCard;
            /// <summary>
            /// MachineType is a short and accepts only values from -32768 to 32767.
            /// </summary>
            private global::System.Data.DataColumn columnMachineType;
            private global::System.Data.DataColumn columnModelName;
            private global::System.Data.DataColumn columnBrandName;
            private global::System.Data.DataColumn columnSerialNum;
            private global::System.Data.DataColumn columnTechnicianName;
            /// <summary>
            /// InstallationDate and PurchaseDate are DateTime columns, at ordinals 22 and 23.
            /// </summary>
            private global::System.Data.DataColumn columnInstallationDate;
            private global::System.Data.DataColumn columnPurchaseDate;
            private global::System.Data.DataColumn columnMacLocation;
            private global::System.Data.DataColumn columnEmpName;
            private global::System.Data.DataColumn columnInvoice_Number;
            /// <summary>
            /// Invoice_Date, Challan_Date and Date_of_Purchase are strings, separate from the
            /// DateTime PurchaseDate.
            /// </summary>
            private global::System.Data.DataColumn columnInvoice_Date;
            private global::System.Data.DataColumn columnChallan_Number;
            private global::System.Data.DataColumn columnChallan_Date;
            private global::System.Data.DataColumn columnDate_of_Purchase;
            
            /// <summary>
            /// Names the table sp_InstallationRpt before building its 31 columns.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sp_InstallationRptDataTable() {
                this.TableName = "sp_InstallationRpt";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// CustCodeColumn returns the long at ordinal 0, the same as in the job sheet table.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustCodeColumn {
                get {
                    return this.columnCustCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CustomerNameColumn {
                get {
                    return this.columnCustomerName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ContactPersonColumn {
                get {
                    return this.columnContactPerson;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Phone1Column {
                get {
                    return this.columnPhone1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Mobile1Column {
                get {
                    return this.columnMobile1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CityColumn {
                get {
                    return this.columnCity;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn pinnoColumn {
                get {
                    return this.columnpinno;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn emailColumn {
                get {
                    return this.columnemail;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LandmarkColumn {
                get {
                    return this.columnLandmark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ZoneColumn {
                get {
                    return this.columnZone;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AreaColumn {
                get {
                    return this.columnArea;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MacDescriptionColumn {
                get {
                    return this.columnMacDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OutdoorserialColumn {
                get {
                    return this.columnOutdoorserial;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IndoorserialColumn {
                get {
                    return this.columnIndoorserial;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CompressorNoColumn {
                get {
                    return this.columnCompressorNo;
                }
            }
            
            /// <summary>
            /// WtyCardColumn returns the string at ordinal 16. In the job sheet, ordinal 16 is
            /// ModelName.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn WtyCardColumn {
                get {
                    return this.columnWtyCard;
                }
            }
            
            /// <summary>
            /// MachineTypeColumn returns the short at ordinal 17. A value such as 40000 cannot be
            /// stored.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MachineTypeColumn {
                get {
                    return this.columnMachineType;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ModelNameColumn {
                get {
                    return this.columnModelName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn BrandNameColumn {
                get {
                    return this.columnBrandName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SerialNumColumn {
                get {
                    return this.columnSerialNum;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TechnicianNameColumn {
                get {
                    return this.columnTechnicianName;
                }
            }
            
            /// <summary>
            /// InstallationDateColumn returns a DateTime at ordinal 22, unlike the string column of
            /// the same name in dtJobReport.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InstallationDateColumn {
                get {
                    return this.columnInstallationDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn PurchaseDateColumn {
                get {
                    return this.columnPurchaseDate;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MacLocationColumn {
                get {
                    return this.columnMacLocation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EmpNameColumn {
                get {
                    return this.columnEmpName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Invoice_NumberColumn {
                get {
                    return this.columnInvoice_Number;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Invoice_DateColumn {
                get {
                    return this.columnInvoice_Date;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Challan_NumberColumn {
                get {
                    return this.columnChallan_Number;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Challan_DateColumn {
                get {
                    return this.columnChallan_Date;
                }
            }
            
            /// <summary>
            /// Date_of_PurchaseColumn returns the last column, a string at ordinal 30.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Date_of_PurchaseColumn {
                get {
                    return this.columnDate_of_Purchase;
                }
            }
            
            /// <summary>
            /// Copies the 31-column schema into a new typed instance without rows and re-binds the
            /// fields.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                sp_InstallationRptDataTable cln = ((sp_InstallationRptDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// Returns this class, so clones stay typed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new sp_InstallationRptDataTable();
            }
            
            /// <summary>
            /// Re-binds all 31 column fields by name. The names with underscores must match
            /// InitClass exactly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnCustCode = base.Columns["CustCode"];
                this.columnCustomerName = base.Columns["CustomerName"];
                this.columnAddress = base.Columns["Address"];
                this.columnContactPerson = base.Columns["ContactPerson"];
                this.columnPhone1 = base.Columns["Phone1"];
                this.columnMobile1 = base.Columns["Mobile1"];
                this.columnCity = base.Columns["City"];
                this.columnpinno = base.Columns["pinno"];
                this.columnemail = base.Columns["email"];
                this.columnLandmark = base.Columns["Landmark"];
                this.columnZone = base.Columns["Zone"];
                this.columnArea = base.Columns["Area"];
                this.columnMacDescription = base.Columns["MacDescription"];
                this.columnOutdoorserial = base.Columns["Outdoorserial"];
                this.columnIndoorserial = base.Columns["Indoorserial"];
                this.columnCompressorNo = base.Columns["CompressorNo"];
                this.columnWtyCard = base.Columns["WtyCard"];
                this.columnMachineType = base.Columns["MachineType"];
                this.columnModelName = base.Columns["ModelName"];
                this.columnBrandName = base.Columns["BrandName"];
                this.columnSerialNum = base.Columns["SerialNum"];
                this.columnTechnicianName = base.Columns["TechnicianName"];
                this.columnInstallationDate = base.Columns["InstallationDate"];
                this.columnPurchaseDate = base.Columns["PurchaseDate"];
                this.columnMacLocation = base.Columns["MacLocation"];
                this.columnEmpName = base.Columns["EmpName"];
                this.columnInvoice_Number = base.Columns["Invoice_Number"];
                this.columnInvoice_Date = base.Columns["Invoice_Date"];
                this.columnChallan_Number = base.Columns["Challan_Number"];
                this.columnChallan_Date = base.Columns["Challan_Date"];
                this.columnDate_of_Purchase = base.Columns["Date_of_Purchase"];
            }
            
            /// <summary>
            /// Builds 31 columns: CustCode 0, pinno 7, WtyCard 16, MachineType 17, InstallationDate
            /// 22, PurchaseDate 23, Invoice_Number 26 and Date_of_Purchase 30.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // CustCode is a long. It and pinno are the only long columns of this table.
                this.columnCustCode = new global::System.Data.DataColumn("CustCode", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustCode);
                this.columnCustomerName = new global::System.Data.DataColumn("CustomerName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCustomerName);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                this.columnContactPerson = new global::System.Data.DataColumn("ContactPerson", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnContactPerson);
                this.columnPhone1 = new global::System.Data.DataColumn("Phone1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPhone1);
                this.columnMobile1 = new global::System.Data.DataColumn("Mobile1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMobile1);
                this.columnCity = new global::System.Data.DataColumn("City", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCity);
                // pinno is a long at ordinal 7, so leading zeros are not kept.
                this.columnpinno = new global::System.Data.DataColumn("pinno", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnpinno);
                this.columnemail = new global::System.Data.DataColumn("email", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnemail);
                this.columnLandmark = new global::System.Data.DataColumn("Landmark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLandmark);
                this.columnZone = new global::System.Data.DataColumn("Zone", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnZone);
                this.columnArea = new global::System.Data.DataColumn("Area", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnArea);
                this.columnMacDescription = new global::System.Data.DataColumn("MacDescription", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMacDescription);
                this.columnOutdoorserial = new global::System.Data.DataColumn("Outdoorserial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOutdoorserial);
                this.columnIndoorserial = new global::System.Data.DataColumn("Indoorserial", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIndoorserial);
                this.columnCompressorNo = new global::System.Data.DataColumn("CompressorNo", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCompressorNo);
                this.columnWtyCard = new global::System.Data.DataColumn("WtyCard", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnWtyCard);
                // MachineType is the only short column of this table, at ordinal 17.
                this.columnMachineType = new global::System.Data.DataColumn("MachineType", typeof(short), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMachineType);
                this.columnModelName = new global::System.Data.DataColumn("ModelName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnModelName);
                this.columnBrandName = new global::System.Data.DataColumn("BrandName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBrandName);
                this.columnSerialNum = new global::System.Data.DataColumn("SerialNum", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSerialNum);
                this.columnTechnicianName = new global::System.Data.DataColumn("TechnicianName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTechnicianName);
                // InstallationDate and PurchaseDate are DateTime columns. Unreadable date text
                // makes the assignment throw.
                this.columnInstallationDate = new global::System.Data.DataColumn("InstallationDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInstallationDate);
                this.columnPurchaseDate = new global::System.Data.DataColumn("PurchaseDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnPurchaseDate);
                this.columnMacLocation = new global::System.Data.DataColumn("MacLocation", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMacLocation);
                this.columnEmpName = new global::System.Data.DataColumn("EmpName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEmpName);
                this.columnInvoice_Number = new global::System.Data.DataColumn("Invoice_Number", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvoice_Number);
                // Invoice_Date and Challan_Date are strings, accepting any text as stored.
                this.columnInvoice_Date = new global::System.Data.DataColumn("Invoice_Date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInvoice_Date);
                this.columnChallan_Number = new global::System.Data.DataColumn("Challan_Number", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChallan_Number);
                this.columnChallan_Date = new global::System.Data.DataColumn("Challan_Date", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnChallan_Date);
                // Date_of_Purchase is the last column, a string at ordinal 30. It holds text even
                // though PurchaseDate at 23 holds a DateTime.
                this.columnDate_of_Purchase = new global::System.Data.DataColumn("Date_of_Purchase", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDate_of_Purchase);
            }
            
            /// <summary>
            /// Makes each row of this table an sp_InstallationRptRow.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new sp_InstallationRptRow(builder);
            }
            
            /// <summary>
            /// Returns the row class that NewRowFromBuilder uses, the same class for both.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(sp_InstallationRptRow);
            }
        }
    }
}
