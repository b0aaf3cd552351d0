/*
 * Builds printable invoice reports in a frmRepoViewer window, with one invoice section for each id
 * in the list passed in. For each invoice, the methods read the invoice header row and its detail
 * lines from a BusinessLayer and look up the buyer. They then write a sequence of tables: a
 * company heading, the buyer's details, the invoice number and date, a detail grid padded to a
 * fixed row count, then discount, other charges, the total and a signature line. Viewer calls are
 * nested: begin comes first, each beginTable and beginRow is closed by its end call, and end comes
 * before Show. The archived method follows the same layout but reads customer invoices and adds a
 * machine panel taken from the invoice's job or contract.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ServiceCentre
{
    partial class ReportEngine: IDisposable
    {

        #region Client Bills

        /// <summary>
        /// Renders one section per id in pInvoiceIds into a single viewer, then shows that viewer
        /// as a child of this engine's MdiParent. Each invoice is read by id, its detail lines by
        /// the invoice's GL number, and its client by ClientId from the full client set.
        /// </summary>
        public void ClientInvoice(List<Int64> pInvoiceIds)
        {
            frmRepoViewer repo = new frmRepoViewer();

            repo.MdiParent = MdiParent;
            repo.ReportWidth = 850;
            // begin must run before any table is written, and the final end call closes the body
            // before Show.
            repo.begin();

            Boolean UseImage = false;
            // The number of grid lines that each detail table is padded up to, so every invoice
            // grid has at least this many lines.
            Int32 RowCount = 35;

            // One BusinessLayer serves every invoice in the list and is disposed when the loop
            // finishes or the method returns early.
            using (BusinessLayer bl = new BusinessLayer())
            {
                // These are declared outside the loop, so they keep the previous invoice's values
                // until they are reassigned.
                String strGL="";
                Int64 CustomerId=0;
                DataRow rowInv;
                DataRow rowCust;
                DataTable tabDetails;
                
                Int32 count;
                Single total;
                Int32 MissingRows;
                
                foreach(Int64 InvoiceId in pInvoiceIds)
                {
                    rowInv = bl.getClientInvoice( InvoiceId);
                    if (rowInv != null)
                    {
                        strGL = CF.stringOf(rowInv["GLNo"]);
                    }
                    // A blank GL number returns from the whole method, so the remaining ids are
                    // not rendered and the end and Show calls below are not reached.
                    if (strGL == "")
                    { return; }

                    // Detail lines are matched by the invoice's GL number rather than by its
                    // invoice id.
                    tabDetails = bl.getClientInvoiceDetailByGL(strGL);

                    CustomerId = CF.longOf(rowInv["ClientId"]);

                    DataSet dsClient = null;
                    // getClient fills dsClient through the ref parameter, and its first table is
                    // then filtered in memory.
                    bl.getClient(ref dsClient);
                    // DataTable.Select takes a filter expression; with CustomerId 42 the filter is
                    // ClientId=42. No match leaves rowCust null, and several matches use the first
                    // one.
                    DataRow[] clientRows = dsClient.Tables[0].Select("ClientId=" + CustomerId.ToString());
                    rowCust = clientRows.Length > 0 ? clientRows[0] : null;

                    // First table: the title row and the company address row.
                    repo.beginTable(0, 0, 0, 730);
                    // UseImage is fixed to false above, so only the else branch runs. The image
                    // branch points an img tag at logoleft.jpg in the startup folder, with
                    // backslashes turned into forward slashes for the src path.
                    if (UseImage)
                    {
                        repo.beginRow();
                        repo.cellData(2, 1, 0, "<img src=\"" + Application.StartupPath.Replace('\\', '/') + "/logoleft.jpg\">", "coldata");
                        repo.cellData(1, "<U>SERVICE REPORT</U><br>" + AppValues.CompanyName, "title1");
                        repo.cellData(2, 1, 0, "<img src=\"" + Application.StartupPath.Replace('\\', '/') + "/logoleft.jpg\">", "colcurrency");
                        repo.endRow();
                    }
                    else
                    {
                        repo.beginRow();
                        repo.cellData(2, 1, 0, "&nbsp;", "coldata");
                        repo.cellData(1, "<U>Invoice</U><br>" + AppValues.CompanyName, "title1");
                        repo.cellData(2, 1, 0, "&nbsp;", "colcurrency");
                        repo.endRow();
                    }

                    repo.beginRow();
                    repo.cellData(1, AppValues.htmlCompanyAddress, "title4");
                    repo.endRow();

                    repo.endTable();

                    //all information
                    repo.beginTable(0, 3, 0, 730);
                    // Opens a blank spacer row before the client block.
                    repo.beginRow();

                    repo.cellData(0, 3, 150, "&nbsp;", "coldata");
                    repo.endRow();

                    // Client name, address, city and email each take one row, with the value
                    // placed between two spacer cells.
                    repo.beginRow();
                    repo.cellData(0, 0, 150, "&nbsp;", "coldata");
                    repo.cellData(0, CF.stringOf(rowCust["ClientName"]), "coldataborderbottom");
                        repo.cellData(0, 0, 150, "&nbsp;", "coldata");
                    repo.endRow();

                    repo.beginRow();
                        repo.cellData(0, 0, 150, "&nbsp;", "coldata");
                        repo.cellData(0, CF.stringOf(rowCust["Address"]), "coldataborderbottom");
                        repo.cellData(0, 0, 150, "&nbsp;", "coldata");
                    repo.endRow();

                    repo.beginRow();
                        repo.cellData(0, 0, 150, "&nbsp;", "coldata");
                        repo.cellData(0, CF.stringOf(rowCust["City"]), "coldataborderbottom");
                        repo.cellData(0, 0, 150, "&nbsp;", "coldata");
                    repo.endRow();

                    repo.beginRow();
                        repo.cellData(0, 0, 150, "&nbsp;", "coldata");
                        repo.cellData(0, CF.stringOf(rowCust["email"]), "coldataborderbottom");
                        repo.cellData(0, 0, 150, "&nbsp;", "coldata");
                    repo.endRow();
                    repo.beginRow();
                        repo.cellData(0, 0, 150, "&nbsp;", "coldata");
                        // An empty middle cell and a spacer row separate the client lines from the
                        // invoice identifiers.
                        repo.cellData(0, "", "coldata");
                        repo.cellData(0, 0, 150, "&nbsp;", "coldata");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(0, 3, 150, "&nbsp;", "coldata");
                    repo.endRow();

                    repo.beginRow();
                    // Invoice id, GL number and invoice date share one row; ToShortDateString
                    // formats the date using the current culture.
                    repo.cellData(0, 0, 150, "<b>Invoice No. : </b>" + InvoiceId.ToString(), "coldata");
                    repo.cellData(0, 0, 150, "<b>GL No. : </b>" + strGL, "coldata");
                    repo.cellData(0, "<b>DATE : </b>" + CF.dateTimeOf( rowInv["InvoiceDate"]).ToShortDateString(),"coldata");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(0, 3, 150, "&nbsp;", "coldata");
                    repo.endRow();
                    repo.endTable();

                    // Detail grid: a five-column heading, then a ruler row with one cellRuler for
                    // each column, then one row for each detail line.
                    repo.beginTable(0, 0, 0, 730);
                    repo.beginRow();
                    repo.cellData("center", "Left", 0, 60  , "S.No", "invdetailtitle");
                    repo.cellData("center", "Left", 0, 340, "Description", "invdetailtitle");
                    repo.cellData("center", "Left", 0, 110, "Quantity", "invdetailtitleright");
                    repo.cellData("center", "Left", 0, 110, "Rate", "invdetailtitleright");
                    repo.cellData("center", "Right", 0, 110, "Amount", "invdetailtitleright");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellRuler(0,"invdetail");
                    repo.cellRuler(0,"invdetail");
                    repo.cellRuler(0,"invdetail");
                    repo.cellRuler(0,"invdetail");
                    repo.cellRuler(0,"invdetail");
                    repo.endRow();
                    // count is the serial number printed in the first column and starts at 1, so
                    // after the loop it is one more than the number of detail lines.
                    count = 1;
                    total = 0;
                    foreach (DataRow row in tabDetails.Rows)
                    {
                        repo.beginRow();
                        repo.cellData(0, count.ToString(), "invdetail");
                        repo.cellData(0, CF.stringOf(row["Description"]), "invdetail");
                        repo.cellData(0, CF.CurrencyString(row["Qty"]), "invdetailcurrency");
                        repo.cellData(0, CF.CurrencyString(row["Rate"]), "invdetailcurrency");
                        repo.cellData(0, CF.CurrencyString(row["Amount"]), "invdetailcurrency");
                        // total sums the line amounts through CurrencyValue; the Total row further
                        // down prints the invoice row's Amount field instead.
                        total += CF.CurrencyValue(row["Amount"]);
                        repo.endRow();
                        count++;
                    }

                    MissingRows = RowCount-count;
                    if (MissingRows > 0)
                    { MissingRows = 0; }
                    while (count <= RowCount)
                    {
                        repo.beginRow();
                        repo.cellData(0, "&nbsp;", "invdetail");
                        repo.cellData(0, "&nbsp;", "invdetail");
                        repo.cellData(0, "&nbsp;", "invdetail");
                        repo.cellData(0, "&nbsp;", "invdetail");
                        repo.cellData(0, "&nbsp;", "invdetail");
                        repo.endRow();
                        count++;
                    }

                    // A row of invdetailbottom cells closes the grid after the padding.
                    repo.beginRow();
                    repo.cellData(0, "&nbsp;", "invdetailbottom");
                    repo.cellData(0, "&nbsp;", "invdetailbottom");
                    repo.cellData(0, "&nbsp;", "invdetailbottom");
                    repo.cellData(0, "&nbsp;", "invdetailbottom");
                    repo.cellData(0, "&nbsp;", "invdetailbottom");
                    repo.endRow();
                    
                    // Discount, other charges and the total come straight from the invoice header
                    // row, each printed as a label and value after a leading blank cell.
                    repo.beginRow();
                    repo.cellData(3, "&nbsp;", "coldata");
                    repo.cellData(0, "Discount", "coldata");
                    repo.cellData(0, CF.CurrencyString( rowInv["Discount"]), "invdetailcurrency");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(3, "&nbsp;", "coldata");
                    repo.cellData(0, "Other", "coldata");
                    repo.cellData(0, CF.CurrencyString( rowInv["Others"]), "invdetailcurrency");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(3, "&nbsp;", "coldata");
                    repo.cellData(0, "<b>Total</b>", "coldata");
                    repo.cellData(0, "<div align='right'><b>" + CF.CurrencyString(rowInv["Amount"]) + "</b></div>", "invdetailbottom");
                    repo.endRow();
                    // Three blank spacer rows come before the signature row.
                    repo.beginRow();
                    repo.cellData(5, "&nbsp;", "coldata");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(5, "&nbsp;", "coldata");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(5, "&nbsp;", "coldata");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(2, "Authorised Signatory", "");
                    repo.cellData(3, "&nbsp;", "coldata");
                    repo.endRow();
                    repo.endTable();
                    // Called after each invoice's last table, so the next invoice's tables follow
                    // it in the same viewer.
                    repo.PageBreak();
                }
            }

            // end closes the report body and Show displays the viewer; both are reached only if
            // the loop finishes without an early return.
            repo.end();
            repo.Show(); 
        }

        #endregion


        #region Archived Methods

        /// <summary>
        /// Follows the same flow as ClientInvoice, with these differences: invoices are fetched as
        /// eInvoiceType.Customer, details are read by invoice id, the customer is read by
        /// CustomerId, and a machine panel is printed beside the customer panel.
        /// </summary>
        public void CustomerInvoiceARCHIVED(List<Int64> pInvoiceIds)
        {
            frmRepoViewer repo = new frmRepoViewer();

            repo.MdiParent = MdiParent;
            repo.ReportWidth = 850;
            repo.begin();

            Boolean UseImage = false;
            Int32 RowCount = 35;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataRow rowInv;
                DataRow rowCust;
                // Holds the machine row shown in the right-hand panel for the current invoice.
                DataRow rowMac = null;
                DataTable tabDetails;
                Int64 CustomerId=0;
                Int64 JobId   = 0;
                Int64 ContractId = 0;
                Int64 MacId= 0;

                Int32 count;
                Single total;
                Int32 MissingRows;
                
                foreach(Int64 InvoiceId in pInvoiceIds)
                {
                    rowInv = bl.getCustomerInvoice(InvoiceId,eInvoiceType.Customer);

                    if (rowInv != null)
                    {
                        CustomerId = CF.longOf(rowInv["CustomerId"]);
                    }
                    // A missing invoice row or a non-positive CustomerId returns from the whole
                    // method, which skips the remaining ids and the final end and Show calls.
                    if (rowInv == null || CustomerId <= 0)
                    { return; }

                    tabDetails = bl.getInvoiceDetail(InvoiceId, eInvoiceType.Customer);

                    // Unlike the client lookup in ClientInvoice, the customer is fetched directly
                    // by id as a single row.
                    rowCust = bl.getCustomer(CustomerId);

                    JobId = CF.longOf(rowInv["JobId"]);
                    ContractId = CF.longOf(rowInv["ContractId"]);
                    // rowMac is reset for each invoice, so a machine found for the previous
                    // invoice is not printed again when this invoice has none.
                    rowMac = null;

                    // job or contract
                    if (JobId>0)
                    {
                        // A positive JobId takes the machine from the job. Otherwise the first
                        // machine listed for the contract is used, so a contract with several
                        // machines shows only the first one.
                        rowMac = bl.getMacByJobId(JobId);
                    }
                    else
                    {
                        List<Int64> LstTemp = bl.getContractMachines(ContractId);
                        if(LstTemp.Count >0)
                        { 
                            MacId = LstTemp[0];
                            rowMac = bl.getMac(MacId).Rows[0];
                        }
                    }
                    // An invoice with no machine is skipped with continue rather than return, so
                    // later ids are still rendered.
                    if (rowMac == null)
                    { continue; }
 
                    repo.beginTable(0, 0, 0, 730);
                    if (UseImage)
                    {
                        repo.beginRow();
                        repo.cellData(2, 1, 0, "<img src=\"" + Application.StartupPath.Replace('\\', '/') + "/logoleft.jpg\">", "coldata");
                        repo.cellData(1, "<U>Invoice</U><br>" + AppValues.CompanyName, "title1");
                        repo.cellData(2, 1, 0, "<img src=\"" + Application.StartupPath.Replace('\\', '/') + "/logoleft.jpg\">", "colcurrency");
                        repo.endRow();
                    }
                    else
                    {
                        repo.beginRow();
                        repo.cellData(2, 1, 0, "&nbsp;", "coldata");
                        repo.cellData(1, "<U>Invoice</U><br>" + AppValues.CompanyName, "title1");
                        repo.cellData(2, 1, 0, "&nbsp;", "colcurrency");
                        repo.endRow();
                    }

                    repo.beginRow();
                    repo.cellData(1, AppValues.htmlCompanyAddress, "title4");
                    repo.endRow();

                    repo.endTable();

                    //all information
                    repo.beginTable(1, 0,  3, 730);
                    // Second table: one row with two top-aligned columns, each holding its own
                    // inner table, with the customer on the left and the machine on the right.
                    repo.beginRow();

                    repo.beginCol(0,"top");
                    repo.beginTable(0, 0, 0, 360);
                    repo.beginRow();
                        repo.cellData(0, 0, 150, "<b>Customer :</b>", "coldata");
                    repo.endRow();
                    repo.beginRow();
                        repo.cellData(0, CF.stringOf(rowCust["CustomerName"]), "coldata");
                    repo.endRow();
                    // The contact person gets its own row only when it differs from the customer
                    // name, so the same text is not printed twice.
                    if (CF.stringOf(rowCust["CustomerName"]) != CF.stringOf(rowCust["ContactPerson"]))
                    {
                        repo.beginRow();
                        repo.cellData(0, CF.stringOf(rowCust["ContactPerson"]), "coldata");
                        repo.endRow();
                    }
                    repo.beginRow();
                        repo.cellData(0, CF.stringOf(rowCust["Address"]), "coldata");
                    repo.endRow();
                    repo.beginRow();
                        // Area and zone share one line: an area of North and a zone of 2 print as
                        // North ZONE : 2.
                        repo.cellData(0, CF.stringOf(rowCust["Area"]) + " ZONE : " + CF.stringOf(rowCust["Zone"]), "coldata");
                    repo.endRow();
                    repo.beginRow();
                        repo.cellData(0, CF.stringOf(rowCust["Landmark"]), "coldata");
                    repo.endRow();
                    repo.beginRow();
                        repo.cellData(0, CF.stringOf(rowCust["City"]), "coldata");
                    repo.endRow();
                    repo.beginRow();
                        repo.cellData(0, CF.stringOf(rowCust["Mobile1"]), "coldata");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(0, "&nbsp;", "coldata");
                    repo.endRow();
                    repo.endTable();
                    repo.endCol();

                    repo.beginCol(0,"top");
                    repo.beginTable(0, 0, 0, 360);
                    repo.beginRow();
                        repo.cellData(0, 0, 150, "<b>Machine :</b>", "coldata");
                    repo.endRow();
                    repo.beginRow();
                        // Each machine field is printed with a label prefix, one field per row.
                        repo.cellData(0, "Type : " + CF.stringOf(rowMac["MacDescription"]), "coldata");
                    repo.endRow();
                    repo.beginRow();
                        repo.cellData(0, "Brand Name : " + CF.stringOf(rowMac["BrandName"]), "coldata");
                    repo.endRow();
                    repo.beginRow();
                        repo.cellData(0, "Location : " + CF.stringOf(rowMac["MacLocation"]), "coldata");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(0, "Dealer Name : " + CF.stringOf(rowMac["DealerName"]), "coldata");
                    repo.endRow(); 
                    repo.beginRow();
                        // The installation date is converted through dateTimeOf and formatted with
                        // ToShortDateString, so it follows the current culture.
                        repo.cellData(0, "Installation : "+ CF.dateTimeOf(rowMac["InstallationDate"]).ToShortDateString(), "coldata");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(0, "&nbsp;", "coldata");
                    repo.endRow();
                    repo.endTable();
                    repo.endCol();
                 
                    repo.endTable();


                    repo.beginTable(0, 0, 0, 730);
                    repo.beginRow();
                    repo.beginRow();
                    repo.cellData(0, 3, 150, "&nbsp;", "coldata");
                    repo.endRow();

                    repo.cellDataNoWrap(0, "<b>Invoice No. : </b>" + InvoiceId.ToString(), "coldata");
                    // The type cell reads JOB when the invoice has a positive JobId and Contract
                    // otherwise, which matches the branch that chose the machine.
                    if (JobId > 0)
                        repo.cellData(0, 0, 150, "<b>Type : </b>JOB", "coldata");
                    else
                        repo.cellData(0, 0, 150, "<b>Type : </b>Contract", "coldata");

                    // The invoice date is formatted the same way as the installation date.
                    repo.cellData(0, "<b>DATE : </b>" + CF.dateTimeOf(rowInv["InvoiceDate"]).ToShortDateString(), "coldata");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(0, 3, 150, "&nbsp;", "coldata");
                    repo.endRow();
                    repo.endTable();



                   // The detail grid, padding and totals below match ClientInvoice. With 10 detail
                   // lines, count ends at 11 and 25 blank rows bring the grid to 35 lines.
                   repo.beginTable(0, 0, 0, 730);
                    repo.beginRow();
                    repo.cellData("center", "Left", 0, 60, "S.No", "invdetailtitle");
                    repo.cellData("center", "Left", 0, 340, "Description", "invdetailtitle");
                    repo.cellData("center", "Left", 0, 110, "Quantity", "invdetailtitleright");
                    repo.cellData("center", "Left", 0, 110, "Rate", "invdetailtitleright");
                    repo.cellData("center", "Right", 0, 110, "Amount", "invdetailtitleright");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellRuler(0, "invdetail");
                    repo.cellRuler(0, "invdetail");
                    repo.cellRuler(0, "invdetail");
                    repo.cellRuler(0, "invdetail");
                    repo.cellRuler(0, "invdetail");
                    repo.endRow();
                    count = 1;
                    total = 0;
                    foreach (DataRow row in tabDetails.Rows)
                    {
                        repo.beginRow();
                        repo.cellData(0, count.ToString(), "invdetail");
                        repo.cellData(0, CF.stringOf(row["Description"]), "invdetail");
                        repo.cellData(0, CF.CurrencyString(row["Qty"]), "invdetailcurrency");
                        repo.cellData(0, CF.CurrencyString(row["Rate"]), "invdetailcurrency");
                        repo.cellData(0, CF.CurrencyString(row["Amount"]), "invdetailcurrency");
                        // Adds each line amount to total, as in ClientInvoice.
                        total += CF.CurrencyValue(row["Amount"]);
                        repo.endRow();
                        count++;
                    }

                    MissingRows = RowCount-count;
                    if (MissingRows > 0)
                    { MissingRows = 0; }
                    while (count <= RowCount)
                    {
                        repo.beginRow();
                        repo.cellData(0, "&nbsp;", "invdetail");
                        repo.cellData(0, "&nbsp;", "invdetail");
                        repo.cellData(0, "&nbsp;", "invdetail");
                        repo.cellData(0, "&nbsp;", "invdetail");
                        repo.cellData(0, "&nbsp;", "invdetail");
                        repo.endRow();
                        count++;
                    }

                    repo.beginRow();
                    repo.cellData(0, "&nbsp;", "invdetailbottom");
                    repo.cellData(0, "&nbsp;", "invdetailbottom");
                    repo.cellData(0, "&nbsp;", "invdetailbottom");
                    repo.cellData(0, "&nbsp;", "invdetailbottom");
                    repo.cellData(0, "&nbsp;", "invdetailbottom");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(3, "&nbsp;", "coldata");
                    repo.cellData(0, "Discount", "coldata");
                    repo.cellData(0, CF.CurrencyString(rowInv["Discount"]), "invdetailcurrency");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(3, "&nbsp;", "coldata");
                    repo.cellData(0, "Other", "coldata");
                    repo.cellData(0, CF.CurrencyString(rowInv["Others"]), "invdetailcurrency");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(3, "&nbsp;", "coldata");
                    repo.cellData(0, "<b>Total</b>", "coldata");
                    // The printed total is the invoice header's Amount field, not the sum of the
                    // detail lines.
                    repo.cellData(0, "<div align='right'><b>" + CF.CurrencyString(rowInv["Amount"]) + "</b></div>", "invdetailbottom");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(5, "&nbsp;", "coldata");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(5, "&nbsp;", "coldata");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(5, "&nbsp;", "coldata");
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(2, "Authorised Signatory", "");
                    repo.cellData(3, "&nbsp;", "coldata");
                    repo.endRow();
                    repo.endTable();
                    // Called after each rendered invoice, so every section that is not skipped is
                    // followed by it.
                    repo.PageBreak();
                }
            }

            // Reached only when every id either rendered or was skipped with continue.
            repo.end();
            repo.Show(); 
        }


        #endregion

    }
}
