/*
 * Produces five tabular reports of invoices and the receipts recorded against them, all as private
 * members of the frmReportDatewise form. Each method reads the form's controls and concatenates a
 * SQL statement. Three of the methods pass that statement to ReportEngine.SaveAsCSV and return
 * when chkSaveAsCSV is ticked. Otherwise the method fills a DataSet through BusinessLayer and
 * writes the rows into a new frmRepoViewer. The viewer is driven in a fixed order: begin, then
 * tables built from beginRow, cell calls and endRow, then endTable, end and Show. All five methods
 * share one paging scheme that repeats the titles and column headings whenever the row counter
 * passes AppValues.A4MaxRow.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ServiceCentre
{
	public partial class frmReportDatewise : System.Windows.Forms.Form
	{
        /// <summary>
        /// Lists each unsettled client invoice with its amount, what has been received against it
        /// and the remainder. The date pickers and the list-box selections read below do not
        /// change the query. Only the branch checkbox narrows the rows.
        /// </summary>
        private void reportClientPendingReceipts()
        {
            string sDateFrom = CF.sqlDateOf(dateFrom.Value);
            string sDateTo = CF.sqlDateOf(dateTo.Value);

            int iRowCount = 0;

            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
            {
                CF.getIdFromListBox(lstTechnician);
            }

            if (CF.stringOf(lstArea.SelectedItem) != "ALL")
            {
                CF.getIdFromListBox(lstArea);
            }
            if (CF.stringOf(lstZone.SelectedItem) != "ALL")
            {
                CF.getIdFromListBox(lstZone);
            }
            if (CF.stringOf(lstStatus.SelectedItem) != "ALL")
            {
                CF.getIdFromListBox(lstStatus);
            }
            if (CF.stringOf(lstType.SelectedItem) != "ALL")
            {
                CF.getIdFromListBox(lstType);
            }

            string sWhereClause = "";
            // The query LEFT JOINs ClientReceipts, so an invoice with no receipts still yields a
            // row. isnull(sum(cr.Amount),0) turns that missing sum into 0, which makes Paid 0 and
            // Pending equal to the invoice Amount. For an invoice of 1000 with receipts of 300 and
            // 200, Paid is 500 and Pending is 500.
            string sSQL = "";

            //SELECT
            sSQL = "SELECT inv.InvoiceDate,inv.InvoiceId,inv.GLNo,c.ClientName,inv.Amount,isnull(sum(cr.Amount),0) as Paid,(inv.Amount-isnull(sum(cr.Amount),0)) as [Pending] FROM invoice inv(nolock) INNER JOIN Client c(NOLOCK) on c.ClientId=Inv.ClientID LEFT JOIN ClientReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID";

            // WHERE
            sWhereClause = " WHERE " + " 1=1";

            // The base clause is WHERE 1=1, so this filter can be appended with a leading AND
            // without checking whether a condition came before it.
            if (chkThisBranch.Checked)
            {
                // Keeps only invoices for which the database function dbo.fnGetBranchFromId, given
                // the invoice id, returns a value equal to AppValues.BranchID.
                sWhereClause += " AND dbo.fnGetBranchFromId(inv.InvoiceId)=" + AppValues.BranchID;
            }
            sSQL += sWhereClause;

            // Every selected column that is not aggregated is listed in GROUP BY, so each invoice
            // collapses to one row with its receipts summed. HAVING then drops rows whose Pending
            // is exactly zero. In the example above, receipts totalling 1000 remove the invoice,
            // while receipts above the amount give a negative Pending that is still listed. Rows
            // come out oldest invoice first.
            sSQL += " Group By inv.InvoiceDate,inv.InvoiceId,c.ClientName,inv.GLNo,inv.Amount HAVING (inv.Amount-isnull(sum(cr.Amount),0)) <> 0 ORDER BY inv.InvoiceDate ";


            // The viewer is attached to this form's MDI parent so it opens in the same container.
            // begin() is called before any table or row is written, and end() after the last table
            // is closed.
            frmRepoViewer repo = new frmRepoViewer();
            repo.MdiParent = this.MdiParent;
            repo.ReportWidth = 900;
            repo.begin();
            // Starting the counter one above A4MaxRow makes the page-header test true for the
            // first data row. The first page therefore gets its titles and headings from the same
            // code as later pages.
            iRowCount = AppValues.A4MaxRow + 1;

            // Running totals for the three money columns are kept as float, added to on each row
            // from CF.CurrencyValue and printed in the Total row after the loop.
            float fAmt = 0.0f;
            float fPaid = 0.0f;
            float fPdg = 0.0f;
            // The using block disposes the BusinessLayer once the report has been written or the
            // no-data message shown.
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(sSQL);
                int i = 0;
                // A DataSet with no tables and a table with no rows both lead to the no-data
                // message instead of a report.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    // The progress range is set to the row count, and each loop pass ends with one
                    // progressIncrement to match it.
                    progressReset(ds.Tables[0].Rows.Count);
                    foreach (DataRow dr1 in ds.Tables[0].Rows)
                    {

                        // Page header: five rows (company name, report title, ruler, column
                        // headings, ruler), after which the counter is set to 5 to count them. The
                        // 8 passed to the title and ruler cells equals the eight heading cells
                        // below.
                        if (iRowCount > AppValues.A4MaxRow)
                        {
                            repo.beginTable(0, 1, 0, 750);
                            repo.beginRow();
                            repo.cellData(8, AppValues.CompanyName, "title2");
                            repo.endRow();
                            repo.beginRow();
                            // The title carries today's date rather than the picked range, since
                            // this query has no date condition.
                            repo.cellData(8, "Report of Company Pending Receipts as on " + System.DateTime.Now.ToShortDateString(), "title4");
                            repo.endRow();

                            repo.beginRow();
                            repo.cellRuler(8);
                            repo.endRow();

                            repo.beginRow();
                            repo.cellData(0, 0, 100, "Invoice", "coldatabold");
                            repo.cellData(0, 0, 75, "Date", "coldatabold");
                            repo.cellData(0, 0, 150, "Company", "coldatabold");
                            repo.cellData(0, 0, 100, "GL No.", "coldatabold");
                            // This blank heading sits over an empty currency cell written on every
                            // row, which keeps the three money columns in place.
                            repo.cellData(0, 0, 100, "", "rowheadright");
                            repo.cellData(0, 0, 100, "Amount", "rowheadright");
                            repo.cellData(0, 0, 100, "Recieved", "rowheadright");
                            repo.cellData(0, 0, 100, "Pending", "rowheadright");
                            repo.endRow();
                            repo.beginRow();
                            repo.cellRuler(8);
                            repo.endRow();
                            iRowCount = 5;
                        }

                        repo.beginRow();
                        // Invoice numbers are shown with AppValues.InvoicePrefix in front of the
                        // id.
                        repo.cellData(0, AppValues.InvoicePrefix + CF.stringOf(dr1["InvoiceId"]), "coldatasmall");
                        repo.cellData(0, CF.dateTimeOf(dr1["InvoiceDate"]).ToShortDateString(), "coldatasmall");
                        repo.cellDataNoWrap(0, dr1["ClientName"].ToString(), "coldatasmall");
                        // The key glno still finds the GLNo column, because DataTable column
                        // lookup by name falls back to a case-insensitive match. The same holds
                        // for the other mixed-case keys in these methods.
                        repo.cellDataNoWrap(0, dr1["glno"].ToString(), "coldatasmall");
                        repo.cellDataNoWrap(0, "", "colcurrency");
                        repo.cellDataNoWrap(0, CF.CurrencyString(dr1["Amount"]), "colcurrency");
                        repo.cellDataNoWrap(0, CF.CurrencyString(dr1["Paid"]), "colcurrency");
                        repo.cellDataNoWrap(0, CF.CurrencyString(dr1["Pending"]), "colcurrency");

                        fAmt += CF.CurrencyValue(dr1["Amount"]);
                        fPaid += CF.CurrencyValue(dr1["Paid"]);
                        fPdg += CF.CurrencyValue(dr1["Pending"]);

                        repo.endRow();
                        // Paging example: if A4MaxRow were 40, the header leaves the counter at 5.
                        // The 35th data row brings it to 40, and the 36th to 41, which closes the
                        // table and breaks the page. The next row then opens a fresh table with
                        // its own header.
                        iRowCount++;
                        i++;

                        // The i < row count test skips the break after the last row. The table
                        // then stays open for the Total rows appended after the loop, and the
                        // endTable that follows them closes it.
                        if ((iRowCount > AppValues.A4MaxRow) && i < ds.Tables[0].Rows.Count)
                        {
                            repo.endTable();
                            repo.PageBreak();
                        }
                        progressIncrement();
                    }

                    // The spacer spans five cells and the ruler three, eight in all, so the rule
                    // lies over the three money columns.
                    repo.beginRow();
                    repo.cellData(5, "&nbsp;", "coldatabold");
                    repo.cellRuler(3);
                    repo.endRow();
                    repo.beginRow();
                    // Total spans the same five text columns, which leaves each sum under its own
                    // column.
                    repo.cellData(5, "Total", "rowheadcenter");
                    repo.cellDataNoWrap(0, CF.CurrencyString(fAmt), "colcurrencybold");
                    repo.cellDataNoWrap(0, CF.CurrencyString(fPaid), "colcurrencybold");
                    repo.cellDataNoWrap(0, CF.CurrencyString(fPdg), "colcurrencybold");

                    repo.endRow();
                    repo.endTable();
                    repo.end();
                    repo.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }

        }

        /// <summary>
        /// Lists receipts whose ReceiptDate falls in the picked range, with invoice, customer,
        /// reference, mode, description, amount and the days from invoice to receipt. The rows can
        /// be filtered by this branch, by payment mode and by a customer code or name prefix. With
        /// chkSaveAsCSV ticked, the same query goes to a CSV file instead.
        /// </summary>
        private void reportReceipts()
        {
            string sDateFrom = CF.sqlDateOf(dateFrom.Value);
            // The end date is moved one day forward before it becomes the upper BETWEEN bound. For
            // a To date of day D the bound is built from D+1, which lets rows later on day D fall
            // inside the inclusive range.
            string sDateTo = CF.sqlDateOf(dateTo.Value.AddDays(1));
            int iRowCount = 0;
            string sSQL = "";
            string sWhereClause = "";

            // Zone and Area are inner-joined although none of their columns is selected. A
            // customer whose ZoneCode or AreaCode matches no row there therefore drops out of the
            // report. Credit Period is datediff in days from invoice date to receipt date: an
            // invoice on day D paid on day D+30 shows 30.
            sSQL = "SELECT cr.ReceiptDate,inv.InvoiceId,inv.ref1,c.CustomerName,inv.JobId,inv.contractid,cr.ReceiptMode,cr.Description, cr.Amount \r\n" +
                    ",datediff(d,inv.invoicedate,cr.ReceiptDate) as [Credit Period]\r\n" +
                    " FROM invoice inv(nolock)\r\n" +
                    " INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID\r\n" +
                    " INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode\r\n" +
                    " INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode\r\n" +
                    " INNER JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID\r\n";
            // Both dates are spliced in as quoted literals, using the strings CF.sqlDateOf
            // returned above.
            sWhereClause = " WHERE " + " cr.ReceiptDate between '" + sDateFrom + "' AND '" + sDateTo + "' ";

            if (chkThisBranch.Checked)
            {
                // The branch condition is the same dbo.fnGetBranchFromId comparison used in
                // reportClientPendingReceipts.
                sWhereClause += " AND dbo.fnGetBranchFromId(inv.InvoiceId)=" + AppValues.BranchID;
            }
            // Any payment type other than the literal ALL restricts rows to that ReceiptMode. The
            // text passes through CF.sqlStringOf before it is placed between quotes.
            if (lstPaymentType.Text != "ALL")
            {
                sWhereClause += " AND cr.ReceiptMode='" + CF.sqlStringOf(lstPaymentType.Text) + "'";
            }
            // filterCustomer() is called before txtCustomerId is read, so the filter below sees
            // the box as it stands after that call.
            filterCustomer();
            // A blank box adds no customer condition. When CF.longOf gives a positive value, it
            // matches the customer code exactly, so text 1024 gives custCode=1024. A result of
            // zero or less makes the text a name prefix, so text Ra gives CustomerName LIKE 'Ra%'.
            if (txtCustomerId.Text.Trim() != "")
            {
                long lCustomerCode = CF.longOf(txtCustomerId.Text);
                if (lCustomerCode > 0)
                {
                    sWhereClause += " AND c.custCode=" + lCustomerCode;
                }
                else
                {
                    sWhereClause += " AND c.CustomerName LIKE '" + CF.sqlStringOf(txtCustomerId.Text) + "%'";
                }
            }
            sSQL += sWhereClause;
            // Receipts are listed in date order. The CSV export below receives this same
            // statement, ORDER BY included.
            sSQL += " ORDER BY cr.ReceiptDate ";


            // The CSV path returns before any viewer is created, so nothing is shown on screen and
            // no progress is reported.
            if (chkSaveAsCSV.Checked)
            {
                using (ReportEngine re = new ReportEngine())
                {
                    re.SaveAsCSV("ReceiptReport", sSQL, "Report of Receipts between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
                }
                return;
            }


            frmRepoViewer repo = new frmRepoViewer();
            repo.MdiParent = this.MdiParent;
            repo.ReportWidth = 900;
            repo.begin();
            // Same paging scheme as reportClientPendingReceipts: the header fires on the first row
            // and again whenever the counter passes A4MaxRow.
            iRowCount = AppValues.A4MaxRow + 1;

            float fAmt = 0.0f;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(sSQL);
                int i = 0;
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(ds.Tables[0].Rows.Count);
                    foreach (DataRow j in ds.Tables[0].Rows)
                    {
                        // Nine headings here, matching the 9 given to the title and ruler cells.
                        if (iRowCount > AppValues.A4MaxRow)
                        {
                            repo.beginTable(0, 1, 0, 750);
                            repo.beginRow();
                            repo.cellData(9, AppValues.CompanyName, "title2");
                            repo.endRow();
                            repo.beginRow();
                            repo.cellData(9, "Report of Receipts between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                            repo.endRow();
                            repo.beginRow();
                            repo.cellRuler(9);
                            repo.endRow();
                            repo.beginRow();
                            repo.cellData(0, 0, 75, "Date", "coldatabold");
                            repo.cellData(0, 0, 100, "Invoice ", "coldatabold");
                            repo.cellData(0, 0, 75, "Receipt ", "coldatabold");
                            repo.cellData(0, 0, 150, "Customer", "coldatabold");
                            repo.cellData(0, 0, 100, "Reference", "coldatabold");
                            repo.cellData(0, 0, 60, "Mode", "coldatabold");
                            repo.cellData(0, 0, 140, "Description", "coldatabold");
                            repo.cellData(0, 0, 100, "Amount", "rowheadright");
                            repo.cellData(0, 0, 100, "Credit Period", "rowheadright");
                            repo.endRow();
                            repo.beginRow();
                            repo.cellRuler(9);
                            repo.endRow();
                            iRowCount = 5;
                        }
                        repo.beginRow();
                        repo.cellData(0, CF.dateTimeOf(j["ReceiptDate"]).ToShortDateString(), "coldatasmall");
                        repo.cellData(0, AppValues.InvoicePrefix + CF.stringOf(j["InvoiceId"]), "coldatasmall");
                        repo.cellData(0, CF.stringOf(j["Ref1"]), "coldatasmall");
                        repo.cellDataNoWrap(0, j["CustomerName"].ToString(), "coldatasmall");
                        // Reference shows the job id with AppValues.JobIdPrefix when JobId is
                        // positive. Otherwise it shows the contract id as stored.
                        if (CF.longOf(j["JobId"]) > 0)
                        {
                            repo.cellDataNoWrap(0, AppValues.JobIdPrefix + j["jobId"].ToString(), "coldatasmall");
                        }
                        else
                        {
                            repo.cellDataNoWrap(0, j["ContractId"].ToString(), "coldatasmall");
                        }
                        repo.cellDataNoWrap(0, CF.stringOf(j["receiptMode"]), "coldatasmall");
                        repo.cellDataNoWrap(0, CF.stringOf(j["Description"]), "coldatasmall");
                        repo.cellDataNoWrap(0, CF.CurrencyString(j["Amount"]), "colcurrency");
                        // Credit Period is written as text, straight from the day count the query
                        // computed.
                        repo.cellDataNoWrap(0, CF.stringOf(j["Credit Period"]), "coldatasmall");
                        fAmt += CF.CurrencyValue(j["Amount"]);

                        repo.endRow();
                        iRowCount++;
                        i++;

                        // As in the other reports, there is no break after the final row, so the
                        // totals land in the last table.
                        if ((iRowCount > AppValues.A4MaxRow) && i < ds.Tables[0].Rows.Count)
                        {
                            repo.endTable();
                            repo.PageBreak();
                        }
                        progressIncrement();
                    }

                    // Totals: a seven-cell spacer and a one-cell ruler put the rule over Amount,
                    // the eighth column. The next row holds Total across seven cells, the sum, and
                    // a blank cell under Credit Period.
                    repo.beginRow();
                    repo.cellData(7, "&nbsp;", "coldatabold");
                    repo.cellRuler(1);
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(7, "Total", "rowheadcenter");
                    repo.cellDataNoWrap(0, CF.CurrencyString(fAmt), "colcurrencybold");
                    repo.cellData(1, "&nbsp;", "coldatabold");

                    repo.endRow();

                    repo.endTable();
                    repo.end();
                    repo.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }

        /// <summary>
        /// Same layout and CSV option as reportReceipts, but over custominvoice and its
        /// receiptscustominvoice rows. Only the date range and the payment type filter the rows;
        /// there is no branch or customer condition.
        /// </summary>
        private void reportReceiptsCustomInvoice()
        {
            string sDateFrom = CF.sqlDateOf(dateFrom.Value);
            // The upper bound is built from the day after the To date, as in reportReceipts.
            string sDateTo = CF.sqlDateOf(dateTo.Value.AddDays(1));
            int iRowCount = 0;
            string sSQL = "";
            string sWhereClause = "";

            // As in reportReceipts, the Zone and Area inner joins drop customers whose zone or
            // area code matches no row, and Credit Period is the day count from invoice date to
            // receipt date.
            sSQL = "SELECT cr.ReceiptDate,inv.InvoiceId,ReceiptId,inv.ref1,c.CustomerName,cr.ReceiptMode,cr.Description, cr.Amount \r\n" +
                    ",datediff(d,inv.invoicedate,cr.ReceiptDate) as [Credit Period]\r\n" +
                    " FROM custominvoice inv(nolock)\r\n" +
                    " INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID\r\n" +
                    " INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode\r\n" +
                    " INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode\r\n" +
                    " INNER JOIN receiptscustominvoice cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID\r\n\r\n";
            sWhereClause = " WHERE " + " cr.ReceiptDate between '" + sDateFrom + "' AND '" + sDateTo + "' ";

            // The same ALL test as reportReceipts decides whether ReceiptMode is restricted.
            if (lstPaymentType.Text != "ALL")
            {
                sWhereClause += " AND cr.ReceiptMode='" + CF.sqlStringOf(lstPaymentType.Text) + "'";
            }


            sSQL += sWhereClause;
            sSQL += " ORDER BY cr.ReceiptDate ";



            // The export uses the same file name and title as reportReceipts and returns before
            // any viewer exists.
            if (chkSaveAsCSV.Checked)
            {
                using (ReportEngine re = new ReportEngine())
                {
                    re.SaveAsCSV("ReceiptReport", sSQL, "Report of Receipts between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
                }
                return;
            }


            frmRepoViewer repo = new frmRepoViewer();
            repo.MdiParent = this.MdiParent;
            repo.ReportWidth = 900;
            repo.begin();
            // Forces the header on the first row, as in the other reports.
            iRowCount = AppValues.A4MaxRow + 1;

            float fAmt = 0.0f;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(sSQL);
                int i = 0;
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(ds.Tables[0].Rows.Count);
                    foreach (DataRow j in ds.Tables[0].Rows)
                    {
                        if (iRowCount > AppValues.A4MaxRow)
                        {
                            repo.beginTable(0, 1, 0, 750);
                            repo.beginRow();
                            repo.cellData(9, AppValues.CompanyName, "title2");
                            repo.endRow();
                            repo.beginRow();
                            repo.cellData(9, "Report of Receipts between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                            repo.endRow();
                            repo.beginRow();
                            repo.cellRuler(9);
                            repo.endRow();
                            repo.beginRow();
                            repo.cellData(0, 0, 75, "Date", "coldatabold");
                            repo.cellData(0, 0, 100, "Invoice ", "coldatabold");
                            repo.cellData(0, 0, 75, "Receipt ", "coldatabold");
                            repo.cellData(0, 0, 150, "Customer", "coldatabold");
                            repo.cellData(0, 0, 100, "Reference", "coldatabold");
                            repo.cellData(0, 0, 60, "Mode", "coldatabold");
                            repo.cellData(0, 0, 140, "Description", "coldatabold");
                            repo.cellData(0, 0, 100, "Amount", "rowheadright");
                            repo.cellData(0, 0, 100, "Credit Period", "rowheadright");
                            repo.endRow();
                            repo.beginRow();
                            repo.cellRuler(9);
                            repo.endRow();
                            iRowCount = 5;
                        }
                        repo.beginRow();
                        repo.cellData(0, CF.dateTimeOf(j["ReceiptDate"]).ToShortDateString(), "coldatasmall");
                        repo.cellData(0, AppValues.InvoicePrefix + CF.stringOf(j["InvoiceId"]), "coldatasmall");
                        // In this report the Receipt column shows ReceiptId, and Reference shows
                        // ref1.
                        repo.cellData(0, CF.stringOf(j["ReceiptId"]), "coldatasmall");
                        repo.cellDataNoWrap(0, j["CustomerName"].ToString(), "coldatasmall");
                        repo.cellDataNoWrap(0, j["Ref1"].ToString(), "coldatasmall");
                        repo.cellDataNoWrap(0, CF.stringOf(j["receiptMode"]), "coldatasmall");
                        repo.cellDataNoWrap(0, CF.stringOf(j["Description"]), "coldatasmall");
                        repo.cellDataNoWrap(0, CF.CurrencyString(j["Amount"]), "colcurrency");
                        repo.cellDataNoWrap(0, CF.stringOf(j["Credit Period"]), "colcurrency");
                        fAmt += CF.CurrencyValue(j["Amount"]);

                        repo.endRow();
                        iRowCount++;
                        i++;

                        // The break is again skipped after the final row so the Total rows stay in
                        // the open table.
                        if ((iRowCount > AppValues.A4MaxRow) && i < ds.Tables[0].Rows.Count)
                        {
                            repo.endTable();
                            repo.PageBreak();
                        }
                        progressIncrement();
                    }
                    // Spacer and ruler spans of seven and one place the rule over Amount, matching
                    // the nine-column header.
                    repo.beginRow();
                    repo.cellData(7, "&nbsp;", "coldatabold");
                    repo.cellRuler(1);
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(7, "Total", "rowheadcenter");
                    repo.cellDataNoWrap(0, CF.CurrencyString(fAmt), "colcurrencybold");
                    repo.cellData(1, "&nbsp;", "coldatabold");

                    repo.endRow();

                    repo.endTable();
                    repo.end();
                    repo.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }

        /// <summary>
        /// Lists custom invoices whose InvoiceDate falls in the picked range, with reference,
        /// customer, PO number, order date and NetAmount, totalled at the end. No branch, payment
        /// or customer filter applies, and chkSaveAsCSV sends the query to a CSV file instead.
        /// </summary>
        private void reportCustomInvoices()
        {
            string sDateFrom = CF.sqlDateOf(dateFrom.Value);
            // The invoice-date range uses an upper bound built from the day after the To date, as
            // the receipt reports do.
            string sDateTo = CF.sqlDateOf(dateTo.Value.AddDays(1));
            int iRowCount = 0;
            string sSQL = "";
            string sWhereClause = "";

            sSQL = "SELECT inv.InvoiceDate,inv.InvoiceId,inv.ref1,c.CustomerName,inv.ponumber,inv.OrderDate,inv.NetAmount\r\n" +
                    " FROM custominvoice inv(nolock)\r\n" +
                    " INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID\r\n" +
                    " INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode\r\n" +
                    " INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode\r\n\r\n";
            sWhereClause = " WHERE " + " inv.InvoiceDate between '" + sDateFrom + "' AND '" + sDateTo + "' ";

            sSQL += sWhereClause;
            // Invoices are listed by date, and the CSV export receives this statement as it
            // stands.
            sSQL += " ORDER BY inv.InvoiceDate ";


            // The file name here is CustomInvoiceReport, and the title speaks of invoices rather
            // than receipts.
            if (chkSaveAsCSV.Checked)
            {
                using (ReportEngine re = new ReportEngine())
                {
                    re.SaveAsCSV("CustomInvoiceReport", sSQL, "Report of Invoices between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
                }
                return;
            }


            frmRepoViewer repo = new frmRepoViewer();
            repo.MdiParent = this.MdiParent;
            repo.ReportWidth = 900;
            repo.begin();
            iRowCount = AppValues.A4MaxRow + 1;

            float fAmt = 0.0f;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(sSQL);
                int i = 0;
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(ds.Tables[0].Rows.Count);
                    foreach (DataRow j in ds.Tables[0].Rows)
                    {
                        // Seven headings here, matching the 7 given to the title and ruler cells.
                        if (iRowCount > AppValues.A4MaxRow)
                        {
                            repo.beginTable(0, 1, 0, 750);
                            repo.beginRow();
                            repo.cellData(7, AppValues.CompanyName, "title2");
                            repo.endRow();
                            repo.beginRow();
                            repo.cellData(7, "Report of Invoices between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                            repo.endRow();
                            repo.beginRow();
                            repo.cellRuler(7);
                            repo.endRow();
                            repo.beginRow();
                            repo.cellData(0, 0, 75, "Date", "coldatabold");
                            repo.cellData(0, 0, 100, "Invoice ", "coldatabold");
                            repo.cellData(0, 0, 100, "Ref No. ", "coldatabold");
                            repo.cellData(0, 0, 150, "Customer", "coldatabold");
                            repo.cellData(0, 0, 100, "PO Number", "coldatabold");
                            repo.cellData(0, 0, 75, "Order Date", "coldatabold");

                            repo.cellData(0, 0, 100, "Amount", "rowheadright");
                            repo.endRow();
                            repo.beginRow();
                            repo.cellRuler(7);
                            repo.endRow();
                            iRowCount = 5;
                        }
                        repo.beginRow();
                        repo.cellData(0, CF.dateTimeOf(j["invoicedate"]).ToShortDateString(), "coldatasmall");
                        repo.cellData(0, AppValues.InvoicePrefix + CF.stringOf(j["InvoiceId"]), "coldatasmall");
                        repo.cellData(0, CF.stringOf(j["ref1"]), "coldatasmall");
                        repo.cellDataNoWrap(0, j["CustomerName"].ToString(), "coldatasmall");
                        repo.cellDataNoWrap(0, CF.stringOf(j["ponumber"]), "coldatasmall");

                        // OrderDate goes through CF.stringOf rather than the dateTimeOf and
                        // ToShortDateString path used for the invoice date, so it prints however
                        // CF.stringOf renders it.
                        repo.cellDataNoWrap(0, CF.stringOf(j["OrderDate"]), "coldatasmall");
                        repo.cellDataNoWrap(0, CF.CurrencyString(j["NetAmount"]), "colcurrency");
                        // The total sums NetAmount, the same field shown in the Amount column.
                        fAmt += CF.CurrencyValue(j["NetAmount"]);

                        repo.endRow();
                        iRowCount++;
                        i++;

                        if ((iRowCount > AppValues.A4MaxRow) && i < ds.Tables[0].Rows.Count)
                        {
                            repo.endTable();
                            repo.PageBreak();
                        }
                        progressIncrement();
                    }
                    // A six-cell spacer and a one-cell ruler place the rule over Amount, the
                    // seventh column. The Total label then spans the first six cells, ahead of the
                    // sum.
                    repo.beginRow();
                    repo.cellData(6, "&nbsp;", "coldatabold");
                    repo.cellRuler(1);
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(6, "Total", "rowheadcenter");
                    repo.cellDataNoWrap(0, CF.CurrencyString(fAmt), "colcurrencybold");
                    repo.cellData(6, "&nbsp;", "coldatabold");
                    repo.endRow();

                    repo.endTable();
                    repo.end();
                    repo.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }

        /// <summary>
        /// Lists client receipts in the picked range, joined to Client rather than Customer, with
        /// filters for branch and payment type. This report has no CSV option and no Credit Period
        /// column.
        /// </summary>
        private void reportClientReceipts()
        {
            string sDateFrom = CF.sqlDateOf(dateFrom.Value);
            // As in the other receipt reports, the upper bound is built from the day after the To
            // date.
            string sDateTo = CF.sqlDateOf(dateTo.Value.AddDays(1));
            int iRowCount = 0;
            string sSQL = "";
            string sWhereClause = "";

            // Only Client and clientReceipts are joined here, so unlike the customer receipt
            // reports no zone or area join can remove rows.
            sSQL = "SELECT cr.ReceiptDate,inv.InvoiceId,inv.ref1,c.ClientName,inv.JobId,inv.contractid,cr.ReceiptMode,cr.Description, cr.Amount " +
              " FROM invoice inv(nolock)" +
              " INNER JOIN Client c(NOLOCK) on c.ClientId=Inv.ClientId" +
              " INNER JOIN clientReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID";

            sWhereClause = " WHERE " + " cr.ReceiptDate between '" + sDateFrom + "' AND '" + sDateTo + "' ";

            if (chkThisBranch.Checked)
            {
                sWhereClause += " AND dbo.fnGetBranchFromId(inv.InvoiceId)=" + AppValues.BranchID;
            }
            // As elsewhere, any payment type other than ALL restricts the rows to that
            // ReceiptMode.
            if (lstPaymentType.Text != "ALL")
            {
                sWhereClause += " AND cr.ReceiptMode='" + CF.sqlStringOf(lstPaymentType.Text) + "'";
            }
            sSQL += sWhereClause;
            sSQL += " ORDER BY cr.ReceiptDate ";

            frmRepoViewer repo = new frmRepoViewer();
            repo.MdiParent = this.MdiParent;
            repo.ReportWidth = 900;
            repo.begin();
            // The header is forced on the first row, and the same A4MaxRow paging applies.
            iRowCount = AppValues.A4MaxRow + 1;

            float fAmt = 0.0f;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(sSQL);
                int i = 0;
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(ds.Tables[0].Rows.Count);
                    foreach (DataRow j in ds.Tables[0].Rows)
                    {
                        // Seven headings here, matching the 7 given to the title and ruler cells.
                        if (iRowCount > AppValues.A4MaxRow)
                        {
                            repo.beginTable(0, 1, 0, 750);
                            repo.beginRow();
                            repo.cellData(7, AppValues.CompanyName, "title2");
                            repo.endRow();
                            repo.beginRow();
                            repo.cellData(7, "Report of Company Receipts between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                            repo.endRow();
                            repo.beginRow();
                            repo.cellRuler(7);
                            repo.endRow();
                            repo.beginRow();
                            repo.cellData(0, 0, 75, "Date", "coldatabold");
                            repo.cellData(0, 0, 100, "Invoice ", "coldatabold");
                            repo.cellData(0, 0, 150, "Company", "coldatabold");
                            repo.cellData(0, 0, 100, "Reference", "coldatabold");
                            repo.cellData(0, 0, 60, "Mode", "coldatabold");
                            repo.cellData(0, 0, 140, "Description", "coldatabold");
                            repo.cellData(0, 0, 100, "Amount", "rowheadright");
                            repo.endRow();
                            repo.beginRow();
                            repo.cellRuler(7);
                            repo.endRow();
                            iRowCount = 5;
                        }
                        repo.beginRow();
                        repo.cellData(0, CF.dateTimeOf(j["ReceiptDate"]).ToShortDateString(), "coldatasmall");
                        repo.cellData(0, AppValues.InvoicePrefix + CF.stringOf(j["InvoiceId"]), "coldatasmall");
                        repo.cellDataNoWrap(0, j["ClientName"].ToString(), "coldatasmall");

                        // Reference follows the same rule as in reportReceipts: the prefixed job
                        // id when JobId is positive, otherwise the contract id.
                        if (CF.longOf(j["JobId"]) > 0)
                        {
                            repo.cellDataNoWrap(0, AppValues.JobIdPrefix + j["JobId"].ToString(), "coldatasmall");
                        }
                        else
                        {
                            repo.cellDataNoWrap(0, j["ContractId"].ToString(), "coldatasmall");
                        }
                        repo.cellDataNoWrap(0, CF.stringOf(j["ReceiptMode"]), "coldatasmall");
                        repo.cellDataNoWrap(0, CF.stringOf(j["Description"]), "coldatasmall");
                        repo.cellDataNoWrap(0, CF.CurrencyString(j["Amount"]), "colcurrency");
                        fAmt += CF.CurrencyValue(j["Amount"]);

                        repo.endRow();
                        iRowCount++;
                        i++;

                        // No page break after the last row, so the totals are written into the
                        // open table.
                        if ((iRowCount > AppValues.A4MaxRow) && i < ds.Tables[0].Rows.Count)
                        {
                            repo.endTable();
                            repo.PageBreak();
                        }
                        progressIncrement();
                    }

                    // The spacer and the Total label each span six cells, so the ruler and the sum
                    // fall under Amount, the seventh column.
                    repo.beginRow();
                    repo.cellData(6, "&nbsp;", "coldatabold");
                    repo.cellRuler(1);
                    repo.endRow();
                    repo.beginRow();
                    repo.cellData(6, "Total", "rowheadcenter");
                    repo.cellDataNoWrap(0, CF.CurrencyString(fAmt), "colcurrencybold");

                    repo.endRow();

                    repo.endTable();
                    repo.end();
                    repo.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }

    }
}
