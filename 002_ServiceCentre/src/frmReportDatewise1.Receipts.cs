/*
 * Produces the receipt and invoice reports of the date-range report form. Each method builds a
 * T-SQL query from the form's date pickers, branch checkbox and payment-type list, fills a DataSet
 * through BusinessLayer, and writes the rows into a new frmRepoViewer as tables of styled cells,
 * repeating a title and column header on every page. All five methods share the same paging: a row
 * counter starts above AppValues.A4MaxRow so the first row prints a header, each header resets it
 * to 5, and a page break is written only when more rows follow. Three methods can instead export
 * the query through ReportEngine.SaveAsCSV.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ServiceCentre
{
    public partial class frmReportDatewise1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lists each invoice whose amount differs from the sum of its client receipts, showing
        /// amount, paid and pending columns and grand totals, optionally restricted to the current
        /// branch.
        /// </summary>
        private void reportClientPendingReceipts()
        {
            string fromDate = CF.sqlDateOf(dateFrom.Value);
            string toDate = CF.sqlDateOf(dateTo.Value);
            int rows = 0;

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

            string SQL = "";
            string SQLPart = "";
            // The LEFT JOIN keeps invoices that have no client receipts; for those, sum(cr.Amount)
            // is NULL, so isnull turns Paid into 0 and Pending into the full amount. Example: an
            // invoice of 1000 with receipts of 300 and 200 gives Paid 500 and Pending 500, while
            // one with no receipts gives Paid 0 and Pending 1000.
            SQL = "SELECT inv.InvoiceDate,inv.InvoiceId,inv.GLNo,c.ClientName,inv.Amount,isnull(sum(cr.Amount),0) as Paid,(inv.Amount-isnull(sum(cr.Amount),0)) as [Pending] FROM invoice inv(nolock) INNER JOIN Client c(NOLOCK) on c.ClientId=Inv.ClientID LEFT JOIN ClientReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID";
            // Starting the clause with the always-true 1=1 lets each optional condition be
            // appended with a leading AND, whether or not another condition came before it.
            SQLPart = " WHERE  1=1";
            if (chkThisBranch.Checked)
            {
                // The branch of an invoice is worked out in SQL by dbo.fnGetBranchFromId from the
                // invoice id, and AppValues.BranchID is appended without quotes.
                SQLPart = SQLPart + " AND dbo.fnGetBranchFromId(inv.InvoiceId)=" + AppValues.BranchID;
            }
            SQL += SQLPart;
            // Every non-aggregated column in the SELECT is repeated in GROUP BY, as SQL Server
            // requires, so adding a selected column means adding it here too. HAVING keeps only
            // groups whose pending balance is not exactly zero: settled invoices drop out, while
            // overpaid ones, with a negative pending value, stay in the list.
            SQL += " Group By inv.InvoiceDate,inv.InvoiceId,c.ClientName,inv.GLNo,inv.Amount HAVING (inv.Amount-isnull(sum(cr.Amount),0)) <> 0 ORDER BY inv.InvoiceDate ";
            frmRepoViewer f = new frmRepoViewer();
            f.MdiParent = this.MdiParent;
            f.ReportWidth = 900;
            f.begin();
            // The counter starts one past A4MaxRow to force the header block before the first data
            // row, because the loop tests rows > A4MaxRow before writing each row.
            rows = AppValues.A4MaxRow + 1;
            // These totals are summed in float from CF.CurrencyValue of the Amount, Paid and
            // Pending fields of every listed row, and are printed in the Total row after the loop.
            float TotalAmount = 0;
            float Paid = 0;
            float Pending = 0;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet rt = bl.fillDataset(SQL);
                int rowNumber = 0;
                // The report is built only when the first table has rows. If no table or an empty
                // one comes back, the else branch shows a message instead.
                if (rt.Tables.Count > 0 && rt.Tables[0].Rows.Count > 0)
                {
                    // progressReset receives the row count, so the single progressIncrement call
                    // at the end of each loop pass adds up to that count.
                    reportInProgress();
                    progressReset(rt.Tables[0].Rows.Count);
                    foreach (DataRow dr in rt.Tables[0].Rows)
                    {
                        // The page header has five rows: company name, report title, ruler, column
                        // headings and a second ruler. That is why the counter is reset to 5
                        // rather than 0. The title cells span all eight columns of the data rows.
                        if (rows > AppValues.A4MaxRow)
                        {
                            f.beginTable(0, 1, 0, 750);
                            f.beginRow();
                            f.cellData(8, AppValues.CompanyName, "title2");
                            f.endRow();
                            f.beginRow();
                            f.cellData(8, "Report of Company Pending Receipts as on " + System.DateTime.Now.ToShortDateString(), "title4");
                            f.endRow();
                            f.beginRow(); f.cellRuler(8); f.endRow();
                            f.beginRow();
                            // The unlabelled fifth heading lines up with the empty cell written in
                            // every data row, keeping the eight headings and eight data cells in
                            // step.
                            f.cellData(0, 0, 100, "Invoice", "coldatabold");
                            f.cellData(0, 0, 75, "Date", "coldatabold");
                            f.cellData(0, 0, 150, "Company", "coldatabold");
                            f.cellData(0, 0, 100, "GL No.", "coldatabold");
                            f.cellData(0, 0, 100, "", "rowheadright");
                            f.cellData(0, 0, 100, "Amount", "rowheadright");
                            f.cellData(0, 0, 100, "Recieved", "rowheadright");
                            f.cellData(0, 0, 100, "Pending", "rowheadright");
                            f.endRow(); f.beginRow(); f.cellRuler(8); f.endRow();
                            rows = 5;
                        }

                        f.beginRow();
                        // The invoice number is shown with AppValues.InvoicePrefix in front of the
                        // id returned by the query.
                        f.cellData(0, AppValues.InvoicePrefix + CF.stringOf(dr["InvoiceId"]), "coldatasmall");
                        f.cellData(0, CF.dateTimeOf(dr["InvoiceDate"]).ToShortDateString(), "coldatasmall");
                        f.cellDataNoWrap(0, dr["ClientName"].ToString(), "coldatasmall");
                        f.cellDataNoWrap(0, dr["glno"].ToString(), "coldatasmall");
                        f.cellDataNoWrap(0, "", "colcurrency");
                        f.cellDataNoWrap(0, CF.CurrencyString(dr["Amount"]), "colcurrency");
                        f.cellDataNoWrap(0, CF.CurrencyString(dr["Paid"]), "colcurrency");
                        f.cellDataNoWrap(0, CF.CurrencyString(dr["Pending"]), "colcurrency");
                        TotalAmount += CF.CurrencyValue(dr["Amount"]);
                        Paid += CF.CurrencyValue(dr["Paid"]);
                        Pending += CF.CurrencyValue(dr["Pending"]);

                        f.endRow();
                        rows += 1;
                        rowNumber += 1;
                        // A page ends only when it is full and at least one more row remains, so
                        // the last page's table stays open for the Total rows written after the
                        // loop. Example with A4MaxRow of 40: the header sets the counter to 5, the
                        // 36th data row brings it to 41, the table is closed and a page break
                        // written, and the next row opens a new table with a fresh header.
                        if (rows > AppValues.A4MaxRow && rowNumber < rt.Tables[0].Rows.Count)
                        {
                            f.endTable();
                            f.PageBreak();
                        }
                        progressIncrement();
                    }
                    // The closing lines are a spacer spanning the first five columns beside a
                    // ruler over the last three, then the Total label over five columns and the
                    // three totals. Both rows cover the same eight columns as the data.
                    f.beginRow();
                    f.cellData(5, "&nbsp;", "coldatabold");
                    f.cellRuler(3);
                    f.endRow();
                    f.beginRow();
                    f.cellData(5, "Total", "rowheadcenter");
                    f.cellDataNoWrap(0, CF.CurrencyString(TotalAmount), "colcurrencybold");
                    f.cellDataNoWrap(0, CF.CurrencyString(Paid), "colcurrencybold");
                    f.cellDataNoWrap(0, CF.CurrencyString(Pending), "colcurrencybold");
                    f.endRow();
                    f.endTable();
                    f.end();
                    f.Show();
                }
                else
                {
                    // This is reached when the query returns nothing; the viewer created and begun
                    // above is not shown.
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }

        /// <summary>
        /// Lists customer receipts dated within the chosen range, optionally limited to this branch
        /// and to one payment mode, either on screen or as a CSV file. Each row shows its invoice,
        /// customer, reference, mode, description, amount and the days between invoice and receipt.
        /// The inner joins to Zone and Area leave out receipts whose customer has no matching zone
        /// or area row.
        /// </summary>
        private void reportReceipts()
        {
            string fromDate = CF.sqlDateOf(dateFrom.Value);
            // The upper bound is the day after the chosen end date because BETWEEN includes both
            // ends and ReceiptDate may carry a time. A receipt at 15:30 on the end date falls
            // before midnight of the next day and is kept; one stamped exactly at that midnight
            // also matches.
            string toDate = CF.sqlDateOf((dateTo.Value).AddDays(1));
            int rows = 0;
            string SQL, SQLPart;
            SQL = "";
            SQLPart = "";
            // datediff(d, ...) counts day boundaries crossed from invoice date to receipt date. An
            // invoice on the 3rd paid on the 10th shows a Credit Period of 7, and a receipt dated
            // before its invoice gives a negative number.
            SQL = "SELECT cr.ReceiptDate,inv.InvoiceId,inv.ref1,c.CustomerName,inv.JobId,inv.contractid,cr.ReceiptMode,cr.Description, cr.Amount " +
                "\r\n,datediff(d,inv.invoicedate,cr.ReceiptDate) as [Credit Period]\r\n" +
                                " FROM invoice inv(nolock)\r\n" +
                                " INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID\r\n" +
                                " INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode\r\n" +
                                " INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode\r\n" +
                                " INNER JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID" + "\r\n";
            SQLPart = " WHERE  cr.ReceiptDate between '" + fromDate + "' AND '" + toDate + "' ";
            if (chkThisBranch.Checked)
            {
                SQLPart = SQLPart + " AND dbo.fnGetBranchFromId(inv.InvoiceId)=" + AppValues.BranchID;
            }
            // A selection of "ALL" leaves receipt mode unfiltered. Otherwise the list text goes
            // into a quoted literal with each single quote doubled, so a value like A'B is sent as
            // 'A''B' and stays one string.
            if (lstPaymentType.Text != "ALL")
            {
                SQLPart = SQLPart + " AND cr.ReceiptMode='" + lstPaymentType.Text.Replace("'", "''") + "'";
            }
            SQL += SQLPart;
            SQL += " ORDER BY cr.ReceiptDate ";

            // CSV export takes the same finished query, a report name and a title built from the
            // chosen dates, then returns before any viewer is created. The empty-result message
            // below is not reached on this path.
            if (chkSaveAsCSV.Checked == true)
            {
                using (ReportEngine r = new ReportEngine())
                {
                    r.SaveAsCSV("ReceiptReport", SQL, "Report of Receipts between " +
                        dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
                }
                return;
            }
            frmRepoViewer f = new frmRepoViewer();
            f.MdiParent = this.MdiParent;
            f.ReportWidth = 900;
            f.begin();
            // The paging starts the same way as in reportClientPendingReceipts: one past A4MaxRow,
            // so the first row writes the header.
            rows = AppValues.A4MaxRow + 1;
            float TotalAmount = 0;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet rt = bl.fillDataset(SQL);
                int rowNumber = 0;
                if (rt.Tables.Count > 0 && rt.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(rt.Tables[0].Rows.Count);
                    foreach (DataRow dr in rt.Tables[0].Rows)
                    {
                        if (rows > AppValues.A4MaxRow)
                        {
                            // There are nine headings here and nine cells per data row, filled in
                            // this order: receipt date, invoice, ref1, customer, job or contract,
                            // mode, description, amount, credit period. Changing either list means
                            // changing the other so the columns stay aligned.
                            f.beginTable(0, 1, 0, 750);
                            f.beginRow();
                            f.cellData(9, AppValues.CompanyName, "title2");
                            f.endRow();
                            f.beginRow();
                            f.cellData(9, "Report of Receipts between " + dateFrom.Value.ToShortDateString() +
                                " and " + dateTo.Value.ToShortDateString(), "title4");
                            f.endRow();
                            f.beginRow(); f.cellRuler(9); f.endRow();
                            f.beginRow();
                            f.cellData(0, 0, 75, "Date", "coldatabold");
                            f.cellData(0, 0, 100, "Invoice ", "coldatabold");
                            f.cellData(0, 0, 75, "Receipt ", "coldatabold");
                            f.cellData(0, 0, 150, "Customer", "coldatabold");
                            f.cellData(0, 0, 100, "Reference", "coldatabold");
                            f.cellData(0, 0, 60, "Mode", "coldatabold");
                            f.cellData(0, 0, 140, "Description", "coldatabold");
                            f.cellData(0, 0, 100, "Amount", "rowheadright");
                            f.cellData(0, 0, 100, "Credit Period", "rowheadright");
                            f.endRow(); f.beginRow(); f.cellRuler(9); f.endRow();
                            // Five header rows were written above, so the counter restarts at 5.
                            rows = 5;
                        }

                        f.beginRow();
                        f.cellData(0, CF.dateTimeOf(dr["ReceiptDate"]).ToShortDateString(), "coldatasmall");
                        f.cellData(0, AppValues.InvoicePrefix + CF.stringOf(dr["InvoiceId"]), "coldatasmall");
                        f.cellData(0, CF.stringOf(dr["Ref1"]), "coldatasmall");
                        f.cellDataNoWrap(0, dr["CustomerName"].ToString(), "coldatasmall");
                        // Each receipt row shows one reference: the job id with
                        // AppValues.JobIdPrefix when JobId is positive, otherwise the contract id
                        // as text.
                        if (CF.longOf(dr["JobId"]) > 0)
                        {
                            f.cellDataNoWrap(0, AppValues.JobIdPrefix + dr["JobId"].ToString(), "coldatasmall");
                        }
                        else
                        {
                            f.cellDataNoWrap(0, dr["ContractId"].ToString(), "coldatasmall");
                        }
                        f.cellDataNoWrap(0, CF.stringOf(dr["ReceiptMode"]), "coldatasmall");
                        f.cellDataNoWrap(0, CF.stringOf(dr["Description"]), "coldatasmall");
                        f.cellDataNoWrap(0, CF.CurrencyString(dr["Amount"]), "colcurrency");
                        // Credit Period is printed as returned by datediff, a whole number of
                        // days, without currency formatting.
                        f.cellDataNoWrap(0, CF.stringOf(dr["Credit Period"]), "coldatasmall");
                        TotalAmount += CF.CurrencyValue(dr["Amount"]);

                        f.endRow();
                        rows += 1;
                        rowNumber += 1;
                        // This uses the same page-break rule as the other reports: a break only
                        // when the page is full and more rows follow.
                        if (rows > AppValues.A4MaxRow && rowNumber < rt.Tables[0].Rows.Count)
                        {
                            f.endTable();
                            f.PageBreak();
                        }
                        progressIncrement();
                    }
                    // The footer spans nine columns: a spacer over the first seven with a ruler
                    // under Amount, then the Total label over seven, the amount total, and a blank
                    // cell under Credit Period.
                    f.beginRow();
                    f.cellData(7, "&nbsp;", "coldatabold");
                    f.cellRuler(1);
                    f.endRow();
                    f.beginRow();
                    f.cellData(7, "Total", "rowheadcenter");
                    f.cellDataNoWrap(0, CF.CurrencyString(TotalAmount), "colcurrencybold");
                    f.cellData(1, "&nbsp;", "coldatabold");
                    f.endRow();
                    f.endTable();
                    f.end();
                    f.Show();
                }
                else
                {
                    // No receipts matched the date, branch and payment-mode filters.
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }

        /// <summary>
        /// Lists receipts against custom invoices within the date range, read from custominvoice
        /// and receiptscustominvoice. It mirrors reportReceipts in layout, paging and CSV export,
        /// but has no branch filter and shows the receipt id instead of a job or contract
        /// reference.
        /// </summary>
        private void reportReceiptsCustomInvoice()
        {
            string fromDate = CF.sqlDateOf(dateFrom.Value);
            // As in reportReceipts, the end bound is pushed one day later so that receipts timed
            // during the last chosen day are included.
            string toDate = CF.sqlDateOf((dateTo.Value).AddDays(1));
            int rows = 0;
            string SQL, SQLPart;
            SQL = "";
            SQLPart = "";
            // Credit Period again counts day boundaries from the custom invoice date to the
            // receipt date. Zone and Area are inner-joined, so customers lacking either row drop
            // out.
            SQL = "SELECT cr.ReceiptDate,inv.InvoiceId,ReceiptId,inv.ref1,c.CustomerName,cr.ReceiptMode,cr.Description, cr.Amount " +
                "\r\n,datediff(d,inv.invoicedate,cr.ReceiptDate) as [Credit Period]\r\n" +
                                " FROM custominvoice inv(nolock)\r\n" +
                                " INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID\r\n" +
                                " INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode\r\n" +
                                " INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode\r\n" +
                                " INNER JOIN receiptscustominvoice cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID" + "\r\n\r\n";
            SQLPart = " WHERE  cr.ReceiptDate between '" + fromDate + "' AND '" + toDate + "' ";
            if (lstPaymentType.Text != "ALL")
            {
                SQLPart = SQLPart + " AND cr.ReceiptMode='" + lstPaymentType.Text.Replace("'", "''") + "'";
            }
            SQL += SQLPart;
            SQL += " ORDER BY cr.ReceiptDate ";

            // The export is given the same report name and title text as the one in
            // reportReceipts, and it returns before a viewer is created.
            if (chkSaveAsCSV.Checked == true)
            {
                using (ReportEngine r = new ReportEngine())
                {
                    r.SaveAsCSV("ReceiptReport", SQL, "Report of Receipts between " +
                        dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
                }
                return;
            }
            frmRepoViewer f = new frmRepoViewer();
            f.MdiParent = this.MdiParent;
            f.ReportWidth = 900;
            f.begin();
            rows = AppValues.A4MaxRow + 1;
            float TotalAmount = 0;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet rt = bl.fillDataset(SQL);
                int rowNumber = 0;
                if (rt.Tables.Count > 0 && rt.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(rt.Tables[0].Rows.Count);
                    foreach (DataRow dr in rt.Tables[0].Rows)
                    {
                        if (rows > AppValues.A4MaxRow)
                        {
                            f.beginTable(0, 1, 0, 750);
                            f.beginRow();
                            f.cellData(9, AppValues.CompanyName, "title2");
                            f.endRow();
                            f.beginRow();
                            f.cellData(9, "Report of Receipts between " + dateFrom.Value.ToShortDateString() +
                                " and " + dateTo.Value.ToShortDateString(), "title4");
                            f.endRow();
                            f.beginRow(); f.cellRuler(9); f.endRow();
                            f.beginRow();
                            f.cellData(0, 0, 75, "Date", "coldatabold");
                            f.cellData(0, 0, 100, "Invoice ", "coldatabold");
                            f.cellData(0, 0, 75, "Receipt ", "coldatabold");
                            f.cellData(0, 0, 150, "Customer", "coldatabold");
                            f.cellData(0, 0, 100, "Reference", "coldatabold");
                            f.cellData(0, 0, 60, "Mode", "coldatabold");
                            f.cellData(0, 0, 140, "Description", "coldatabold");
                            f.cellData(0, 0, 100, "Amount", "rowheadright");
                            f.cellData(0, 0, 100, "Credit Period", "rowheadright");
                            f.endRow(); f.beginRow(); f.cellRuler(9); f.endRow();
                            rows = 5;
                        }

                        // The cells follow the nine headings in order: date, invoice, receipt id,
                        // customer, ref1, mode, description, amount, credit period.
                        f.beginRow();
                        f.cellData(0, CF.dateTimeOf(dr["ReceiptDate"]).ToShortDateString(), "coldatasmall");
                        f.cellData(0, AppValues.InvoicePrefix + CF.stringOf(dr["InvoiceId"]), "coldatasmall");
                        f.cellData(0, CF.stringOf(dr["ReceiptId"]), "coldatasmall");
                        f.cellDataNoWrap(0, dr["CustomerName"].ToString(), "coldatasmall");
                        f.cellDataNoWrap(0, dr["Ref1"].ToString(), "coldatasmall");
                        f.cellDataNoWrap(0, CF.stringOf(dr["ReceiptMode"]), "coldatasmall");
                        f.cellDataNoWrap(0, CF.stringOf(dr["Description"]), "coldatasmall");
                        f.cellDataNoWrap(0, CF.CurrencyString(dr["Amount"]), "colcurrency");
                        f.cellDataNoWrap(0, CF.stringOf(dr["Credit Period"]), "colcurrency");
                        TotalAmount += CF.CurrencyValue(dr["Amount"]);

                        f.endRow();
                        rows += 1;
                        rowNumber += 1;
                        if (rows > AppValues.A4MaxRow && rowNumber < rt.Tables[0].Rows.Count)
                        {
                            f.endTable();
                            f.PageBreak();
                        }
                        progressIncrement();
                    }
                    // The footer matches the nine-column layout of reportReceipts: a seven-column
                    // spacer and label, the total, and a blank cell for Credit Period.
                    f.beginRow();
                    f.cellData(7, "&nbsp;", "coldatabold");
                    f.cellRuler(1);
                    f.endRow();
                    f.beginRow();
                    f.cellData(7, "Total", "rowheadcenter");
                    f.cellDataNoWrap(0, CF.CurrencyString(TotalAmount), "colcurrencybold");
                    f.cellData(1, "&nbsp;", "coldatabold");
                    f.endRow();
                    f.endTable();
                    f.end();
                    f.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }

        /// <summary>
        /// Lists custom invoices dated within the range with reference, customer, purchase order
        /// number, order date and net amount, and totals NetAmount. Only invoices whose customer
        /// has matching zone and area rows appear.
        /// </summary>
        private void reportCustomInvoices()
        {
            string fromDate = CF.sqlDateOf(dateFrom.Value);
            // The end bound is one day past the chosen end date, so invoices timed during that
            // last day still satisfy BETWEEN.
            string toDate = CF.sqlDateOf((dateTo.Value).AddDays(1));
            int rows = 0;
            string SQL, SQLPart;
            SQL = "";
            SQLPart = "";
            SQL = "SELECT inv.InvoiceDate,inv.InvoiceId,inv.ref1,c.CustomerName,inv.ponumber,inv.OrderDate,inv.NetAmount" +
                "\r\n FROM custominvoice inv(nolock)\r\n" +
                                " INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID\r\n" +
                                " INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode\r\n" +
                                " INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode\r\n" +
                                "\r\n\r\n";
            SQLPart = " WHERE  inv.InvoiceDate between '" + fromDate + "' AND '" + toDate + "' ";
            SQL += SQLPart;
            SQL += " ORDER BY inv.InvoiceDate ";

            // The export is saved under the name CustomInvoiceReport with an invoice-range title,
            // then the method returns without opening a viewer.
            if (chkSaveAsCSV.Checked == true)
            {
                using (ReportEngine r = new ReportEngine())
                {
                    r.SaveAsCSV("CustomInvoiceReport", SQL, "Report of Invoices between " +
                        dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
                }
                return;
            }
            frmRepoViewer f = new frmRepoViewer();
            f.MdiParent = this.MdiParent;
            f.ReportWidth = 900;
            f.begin();
            rows = AppValues.A4MaxRow + 1;
            float TotalAmount = 0;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet rt = bl.fillDataset(SQL);
                int rowNumber = 0;
                if (rt.Tables.Count > 0 && rt.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(rt.Tables[0].Rows.Count);
                    foreach (DataRow dr in rt.Tables[0].Rows)
                    {
                        // The page here has seven columns; the same five header rows as the other
                        // reports lead to the reset to 5 below.
                        if (rows > AppValues.A4MaxRow)
                        {
                            f.beginTable(0, 1, 0, 750);
                            f.beginRow();
                            f.cellData(7, AppValues.CompanyName, "title2");
                            f.endRow();
                            f.beginRow();
                            f.cellData(7, "Report of Invoices between " + dateFrom.Value.ToShortDateString() +
                                " and " + dateTo.Value.ToShortDateString(), "title4");
                            f.endRow();
                            f.beginRow(); f.cellRuler(7); f.endRow();
                            f.beginRow();
                            f.cellData(0, 0, 75, "Date", "coldatabold");
                            f.cellData(0, 0, 100, "Invoice ", "coldatabold");
                            f.cellData(0, 0, 100, "Ref No. ", "coldatabold");
                            f.cellData(0, 0, 150, "Customer", "coldatabold");
                            f.cellData(0, 0, 100, "PO Number", "coldatabold");
                            f.cellData(0, 0, 75, "Order Date", "coldatabold");
                            f.cellData(0, 0, 100, "Amount", "rowheadright");
                            f.endRow(); f.beginRow(); f.cellRuler(7); f.endRow();
                            rows = 5;
                        }

                        f.beginRow();
                        f.cellData(0, CF.dateTimeOf(dr["invoicedate"]).ToShortDateString(), "coldatasmall");
                        f.cellData(0, AppValues.InvoicePrefix + CF.stringOf(dr["InvoiceId"]), "coldatasmall");
                        f.cellData(0, CF.stringOf(dr["ref1"]), "coldatasmall");
                        f.cellDataNoWrap(0, dr["CustomerName"].ToString(), "coldatasmall");
                        f.cellDataNoWrap(0, CF.stringOf(dr["ponumber"]), "coldatasmall");
                        // OrderDate goes through CF.stringOf rather than the date formatting used
                        // for InvoiceDate, so it shows the text form of the stored value.
                        f.cellDataNoWrap(0, CF.stringOf(dr["OrderDate"]), "coldatasmall");
                        f.cellDataNoWrap(0, CF.CurrencyString(dr["NetAmount"]), "colcurrency");
                        TotalAmount += CF.CurrencyValue(dr["NetAmount"]);

                        f.endRow();
                        rows += 1;
                        rowNumber += 1;
                        if (rows > AppValues.A4MaxRow && rowNumber < rt.Tables[0].Rows.Count)
                        {
                            f.endTable();
                            f.PageBreak();
                        }
                        progressIncrement();
                    }
                    // The spacer covers the first six columns and the ruler sits over the Amount
                    // column.
                    f.beginRow();
                    f.cellData(6, "&nbsp;", "coldatabold");
                    f.cellRuler(1);
                    f.endRow();
                    f.beginRow();
                    f.cellData(6, "Total", "rowheadcenter");
                    f.cellDataNoWrap(0, CF.CurrencyString(TotalAmount), "colcurrencybold");
                    f.cellData(6, "&nbsp;", "coldatabold");
                    f.endRow();
                    f.endTable();
                    f.end();
                    f.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }

        /// <summary>
        /// Lists client receipts in the range, optionally limited to this branch and to one payment
        /// mode. Each row shows its invoice, company, job or contract reference, mode, description
        /// and amount. It has no CSV option and no Credit Period column, giving seven columns.
        /// </summary>
        private void reportClientReceipts()
        {
            string fromDate = CF.sqlDateOf(dateFrom.Value);
            string toDate = CF.sqlDateOf((dateTo.Value).AddDays(1));
            int rows = 0;
            string SQL, SQLPart;
            SQL = "";
            SQLPart = "";
            // The inner join to clientReceipts yields one row per receipt. An invoice paid in
            // three instalments within the range appears three times, and each of those receipts
            // adds to the total.
            SQL = "SELECT cr.ReceiptDate,inv.InvoiceId,inv.ref1,c.ClientName,inv.JobId,inv.contractid,cr.ReceiptMode,cr.Description, cr.Amount " +
                                " FROM invoice inv(nolock) INNER JOIN Client c(NOLOCK) on c.ClientId=Inv.ClientId" +
                                " INNER JOIN clientReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID";
            SQLPart = " WHERE  cr.ReceiptDate between '" + fromDate + "' AND '" + toDate + "' ";
            if (chkThisBranch.Checked)
            {
                SQLPart = SQLPart + " AND dbo.fnGetBranchFromId(inv.InvoiceId)=" + AppValues.BranchID;
            }
            if (lstPaymentType.Text != "ALL")
            {
                SQLPart = SQLPart + " AND cr.ReceiptMode='" + lstPaymentType.Text.Replace("'", "''") + "'";
            }
            SQL += SQLPart;
            // Receipts are sorted by date only, so receipts on the same date come in whatever
            // order SQL Server returns them.
            SQL += " ORDER BY cr.ReceiptDate ";
            frmRepoViewer f = new frmRepoViewer();
            f.MdiParent = this.MdiParent;
            f.ReportWidth = 900;
            f.begin();
            rows = AppValues.A4MaxRow + 1;
            float TotalAmount = 0;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet rt = bl.fillDataset(SQL);
                int rowNumber = 0;
                if (rt.Tables.Count > 0 && rt.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(rt.Tables[0].Rows.Count);
                    foreach (DataRow dr in rt.Tables[0].Rows)
                    {
                        if (rows > AppValues.A4MaxRow)
                        {
                            f.beginTable(0, 1, 0, 750);
                            f.beginRow();
                            f.cellData(7, AppValues.CompanyName, "title2");
                            f.endRow();
                            f.beginRow();
                            f.cellData(7, "Report of Company Receipts between " + dateFrom.Value.ToShortDateString() +
                                " and " + dateTo.Value.ToShortDateString(), "title4");
                            f.endRow();
                            f.beginRow(); f.cellRuler(7); f.endRow();
                            f.beginRow();
                            f.cellData(0, 0, 75, "Date", "coldatabold");
                            f.cellData(0, 0, 100, "Invoice ", "coldatabold");
                            f.cellData(0, 0, 150, "Company", "coldatabold");
                            f.cellData(0, 0, 100, "Reference", "coldatabold");
                            f.cellData(0, 0, 60, "Mode", "coldatabold");
                            f.cellData(0, 0, 140, "Description", "coldatabold");
                            f.cellData(0, 0, 100, "Amount", "rowheadright");
                            f.endRow(); f.beginRow(); f.cellRuler(7); f.endRow();
                            rows = 5;
                        }

                        f.beginRow();
                        f.cellData(0, CF.dateTimeOf(dr["ReceiptDate"]).ToShortDateString(), "coldatasmall");
                        f.cellData(0, AppValues.InvoicePrefix + CF.stringOf(dr["InvoiceId"]), "coldatasmall");
                        f.cellDataNoWrap(0, dr["ClientName"].ToString(), "coldatasmall");
                        // The reference column holds the job id with its prefix when JobId is
                        // positive, otherwise the contract id.
                        if (CF.longOf(dr["JobId"]) > 0)
                        {
                            f.cellDataNoWrap(0, AppValues.JobIdPrefix + dr["JobId"].ToString(), "coldatasmall");
                        }
                        else
                        {
                            f.cellDataNoWrap(0, dr["ContractId"].ToString(), "coldatasmall");
                        }
                        f.cellDataNoWrap(0, CF.stringOf(dr["ReceiptMode"]), "coldatasmall");
                        f.cellDataNoWrap(0, CF.stringOf(dr["Description"]), "coldatasmall");
                        f.cellDataNoWrap(0, CF.CurrencyString(dr["Amount"]), "colcurrency");
                        TotalAmount += CF.CurrencyValue(dr["Amount"]);
                        f.endRow();
                        rows += 1;
                        rowNumber += 1;
                        if (rows > AppValues.A4MaxRow && rowNumber < rt.Tables[0].Rows.Count)
                        {
                            f.endTable();
                            f.PageBreak();
                        }
                        progressIncrement();
                    }
                    // The footer is a six-column spacer with a ruler over Amount, then the Total
                    // label over six columns and the amount total: seven columns in all.
                    f.beginRow();
                    f.cellData(6, "&nbsp;", "coldatabold");
                    f.cellRuler(1);
                    f.endRow();
                    f.beginRow();
                    f.cellData(6, "Total", "rowheadcenter");
                    f.cellDataNoWrap(0, CF.CurrencyString(TotalAmount), "colcurrencybold");
                    f.endRow();
                    f.endTable();
                    f.end();
                    f.Show();
                }
                else
                {
                    // No client receipts matched the date, branch and payment-mode filters.
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }
    }
}
