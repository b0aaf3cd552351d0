/*
 * Builds four printable reports on the date-wise report form. Three list invoices that still carry
 * a balance: regular invoices filtered by pending type, a variant with serial numbers and a
 * contract's supporter, and custom invoices. The fourth lists quotations in a date range. Each
 * method reads the form's selections and assembles SQL from fixed text, optional conditions and
 * the form's ReportFilter, which is read right after filterCustomer() runs. The result is then
 * either exported to CSV through ReportEngine, or loaded through BusinessLayer and laid out page
 * by page in a frmRepoViewer, with repeated headings and a closing totals row.
 */
#region Include 
using System;

using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
#endregion

namespace ServiceCentre {
 
    public partial class frmReportDatewise : System.Windows.Forms.Form {
       
        /// <summary>
        /// Lists regular invoices whose received total differs from their net amount. The
        /// pending-type list picks whether all invoices, job invoices only or contract invoices
        /// only are included.
        /// </summary>
        void reportPendingReceipts() {
            string dateFromDb,dateToDb;
            int lineCount = 0;

            #region Get Values
            dateFromDb = CF.sqlDateOf(dateFrom.Value);
            dateToDb = CF.sqlDateOf(dateTo.Value);

            if(CF.stringOf(lstTechnician.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstTechnician);

            if(CF.stringOf(lstArea.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstArea);

            if(CF.stringOf(lstZone.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstZone);

            if(CF.stringOf(lstStatus.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstStatus);

            if(CF.stringOf(lstType.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstType);
            #endregion

            #region Query

            // Any pending-type selection other than the three tested below leaves query as an
            // empty string.
            string query = "";
				if (CF.stringOf(lstPendingType.SelectedItem) == "ALL")
				{
					query = "";
					string filter = "";

					// One row per invoice: receipts are left-joined, so an invoice with no
					// receipts gets a null sum, which isnull turns into 0 Paid and a Pending equal
					// to NetAmount. For example, NetAmount 1000 with receipts of 300 and 200 gives
					// Paid 500 and Pending 500. Credit Period is the number of days from the
					// invoice date to the server's current date.
					query = @"
 SELECT inv.InvoiceDate,inv.InvoiceNumber,inv.ref1,c.CustomerName,inv.JobId,inv.NetAmount,isnull(sum(cr.Amount),0) as Paid,
(inv.NetAmount-isnull(sum(cr.Amount),0)) as [Pending], datediff(d,invoicedate,getdate()) as [Credit Period]
  FROM invoice inv(nolock)
  INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID
  INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode
  INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode
  LEFT JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID
";

					// Only invoices dated up to the server's current moment are included. The
					// inner joins to Zone and Area also drop customers whose zone or area codes
					// have no match.
					filter = @" WHERE  inv.InvoiceDate <= getdate() ";

					// The branch condition compares dbo.fnGetBranchFromId for each invoice with
					// the application's BranchID, concatenated straight into the SQL text.
					if (chkThisBranch.Checked)
						filter += @" AND dbo.fnGetBranchFromId(inv.InvoiceId)=" + AppValues.BranchID + "";

					query += filter;
					filterCustomer();
					// ReportFilter is spliced between the WHERE conditions and GROUP BY, so its
					// text has to continue the WHERE clause.
					query += ReportFilter;

					// Every non-aggregated selected column must appear in GROUP BY. HAVING keeps
					// any nonzero balance, so overpaid invoices (a negative Pending) are listed
					// too, while fully paid ones with Pending exactly 0 are dropped.
					query += " Group By inv.InvoiceDate,inv.InvoiceNumber,inv.InvoiceId,c.CustomerName,inv.JobId,inv.ref1,inv.NetAmount Having (inv.NetAmount-isnull(sum(cr.Amount),0)) <> 0 ORDER BY inv.InvoiceDate ";
				}
				else if (CF.stringOf(lstPendingType.SelectedItem) == "Job")
				{
					query = "";
					string filter = "";

					query = @"
 SELECT inv.InvoiceDate,inv.InvoiceNumber,inv.ref1,c.CustomerName,inv.JobId,inv.NetAmount,isnull(sum(cr.Amount),0) as Paid,
(inv.NetAmount-isnull(sum(cr.Amount),0)) as [Pending], datediff(d,invoicedate,getdate()) as [Credit Period]
  FROM invoice inv(nolock)
  INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID
  INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode
  INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode
  LEFT JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID
";

					// Job mode keeps only invoices with a nonzero JobId. It is otherwise the same
					// query as the ALL branch.
					filter = @" WHERE  inv.InvoiceDate <= getdate() AND inv.JobId !=0";

					if (chkThisBranch.Checked)
						filter += @" AND dbo.fnGetBranchFromId(inv.InvoiceId)=" + AppValues.BranchID + "";

					query += filter;
					filterCustomer();
					query += ReportFilter;

					query += " Group By inv.InvoiceDate,inv.InvoiceNumber,inv.InvoiceId,c.CustomerName,inv.JobId,inv.ref1,inv.NetAmount Having (inv.NetAmount-isnull(sum(cr.Amount),0)) <> 0 ORDER BY inv.InvoiceDate ";
				}
				else if (CF.stringOf(lstPendingType.SelectedItem) == "Contract")
				{
					string filter = "";

					query = @"
 SELECT inv.InvoiceDate,inv.InvoiceNumber,inv.ref1,c.CustomerName,inv.JobId,inv.NetAmount,isnull(sum(cr.Amount),0) as Paid,
(inv.NetAmount-isnull(sum(cr.Amount),0)) as [Pending], datediff(d,invoicedate,getdate()) as [Credit Period]
  FROM invoice inv(nolock)
  INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID
  INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode
  INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode
  LEFT JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID
";

					// Contract mode is the complement of Job mode: only invoices whose JobId is 0.
					filter = @" WHERE  inv.InvoiceDate <= getdate() AND inv.JobId = 0 ";

					if (chkThisBranch.Checked)
						filter += @" AND dbo.fnGetBranchFromId(inv.InvoiceId)=" + AppValues.BranchID + "";

					query += filter;
					filterCustomer();
					query += ReportFilter;

					query += " Group By inv.InvoiceDate,inv.InvoiceNumber,inv.InvoiceId,c.CustomerName,inv.JobId,inv.ref1,inv.NetAmount Having (inv.NetAmount-isnull(sum(cr.Amount),0)) <> 0 ORDER BY inv.InvoiceDate ";
				}

            #endregion

            #region Output

            // CSV export runs the finished query through ReportEngine and returns before any
            // viewer window is created, so the paging code below runs only for on-screen output.
            if (chkSaveAsCSV.Checked) {
                using(ReportEngine report= new ReportEngine()) {
                    report.SaveAsCSV("PendingReceiptsReport", query, "Report of Pending Receipts as on " + DateTime.Now.ToShortDateString());
                }
                return;
            }

            // The viewer is opened as a sibling MDI child of this form's parent and is begun
            // before the data is fetched.
            frmRepoViewer viewer=new frmRepoViewer();
            viewer.MdiParent = this.MdiParent;
            viewer.ReportWidth= 900;
            viewer.begin();
            
            // Starting one past the page limit forces the heading block to be written before the
            // first data row.
            lineCount = AppValues.A4MaxRow + 1;
            // Running totals for the footer are accumulated as float from CF.CurrencyValue of each
            // row.
            float totalAmt=0,totalRecd=0,totalPending=0;
            using(BusinessLayer bl=new BusinessLayer()) {
                DataSet ds = bl.fillDataset(query);
                int recCount=0;
                // The report is built only when the query returned at least one table with at
                // least one row; otherwise the user gets a message instead.
                if(ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0) {
                    reportInProgress();
                    // The progress indicator is sized to the row count and advanced once per row
                    // at the end of the loop.
                    progressReset(ds.Tables[0].Rows.Count);
                    foreach(DataRow dr in ds.Tables[0].Rows) {
                        // The heading block takes five viewer rows: company name, title, ruler,
                        // column heads and ruler. That is why lineCount is reset to 5 after it.
                        // The title's date is taken again on each page.
                        if(lineCount > AppValues.A4MaxRow) {
                            viewer.beginTable(0,1,0,750);
                            viewer.beginRow();
                            // The span of 9 matches the nine column heads written below.
                            viewer.cellData(9,AppValues.CompanyName,"title2");
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellData(9,"Report of Pending Receipts as on " + DateTime.Now.ToShortDateString(),"title4");
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellRuler(9);
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellData(0,0,100,"Invoice","coldatabold");
                            viewer.cellData(0,0,75,"Date","coldatabold");
                            viewer.cellData(0,0,75,"Receipt","coldatabold");
                            viewer.cellData(0,0,150,"Customer","coldatabold");
                            viewer.cellData(0,0,100,"Job Id","coldatabold");
                            viewer.cellData(0,0,100,"Amount","rowheadright");
                            viewer.cellData(0,0,100,"Recieved","rowheadright");
                            viewer.cellData(0,0,100,"Pending","rowheadright");
                            viewer.cellData(0,0,100,"Credit Period","rowheadright");
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellRuler(9);
                            viewer.endRow();
                            lineCount = 5;
                        }
                        viewer.beginRow();
                        // Invoice numbers and job ids are shown with the application's configured
                        // prefixes. The "Receipt" column carries the invoice's ref1 value.
                        viewer.cellData(0,AppValues.InvoicePrefix + CF.stringOf(dr["InvoiceNumber"]),"coldatasmall");
                        viewer.cellData(0,CF.dateTimeOf(dr["InvoiceDate"]).ToShortDateString(),"coldatasmall");
                        viewer.cellData(0,CF.stringOf(dr["Ref1"]),"coldatasmall");
                        viewer.cellDataNoWrap(0,dr["CustomerName"].ToString(),"coldatasmall");
                        viewer.cellDataNoWrap(0,AppValues.JobIdPrefix + dr["JobId"].ToString(),"coldatasmall");
                        viewer.cellDataNoWrap(0,CF.CurrencyString(dr["NetAmount"]),"colcurrency");
                        viewer.cellDataNoWrap(0,CF.CurrencyString(dr["Paid"]),"colcurrency");
                        viewer.cellDataNoWrap(0,CF.CurrencyString(dr["Pending"]),"colcurrency");
                        // Credit Period is a day count but is passed through the same currency
                        // formatter as the amount columns.
                        viewer.cellDataNoWrap(0,CF.CurrencyString(dr["Credit Period"]),"colcurrency");
                        totalAmt+=CF.CurrencyValue(dr["NetAmount"]);
                        totalRecd += CF.CurrencyValue(dr["Paid"]);
                        totalPending += CF.CurrencyValue(dr["Pending"]);
                        viewer.endRow();
                        lineCount++;
                        recCount++;
                        // A page ends once lineCount passes A4MaxRow, but only while rows remain.
                        // For example, if A4MaxRow were 40, the header leaves lineCount at 5, and
                        // after the 36th row it reaches 41, so the table closes and a page break
                        // follows. After the last row no break is added, so the totals stay in the
                        // open table.
                        if(lineCount > AppValues.A4MaxRow && recCount < ds.Tables[0].Rows.Count) {
                            viewer.endTable();
                            viewer.PageBreak();
                        }
                        progressIncrement();
                    }
                    // The footer skips the first five columns, rules and totals the three amount
                    // columns, and pads the last column, giving 5 + 3 + 1 = 9 columns to match the
                    // heading.
                    viewer.beginRow();
                    viewer.cellData(5,"&nbsp;","coldatabold");
                    viewer.cellRuler(3);
                    viewer.endRow();
                    viewer.beginRow();
                    viewer.cellData(5,"Total","rowheadcenter");
                    viewer.cellDataNoWrap(0,CF.CurrencyString(totalAmt),"colcurrencybold");
                    viewer.cellDataNoWrap(0,CF.CurrencyString(totalRecd),"colcurrencybold");
                    viewer.cellDataNoWrap(0,CF.CurrencyString(totalPending),"colcurrencybold");
                    viewer.cellData(1,"&nbsp;","coldatabold");
                    viewer.endRow();
                    
                    // The last table is closed and the viewer finished before it is shown. Page
                    // breaks only ever close tables, so this endTable pairs with the last
                    // beginTable.
                    viewer.endTable();
                    viewer.end();
                    viewer.Show();
                }
                else {
                    // Reached when the query returns no rows or no table.
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
            #endregion
        }
        /// <summary>
        /// Variant of the pending-receipts list that numbers each line and shows the person
        /// recorded on the invoice's contract. It uses invoice Amount and InvoiceId in place of
        /// NetAmount and InvoiceNumber, and has no pending-type choice.
        /// </summary>
        void reportPendingReceipts_ss() {
            string dateFromDb,dateToDb;
            int lineCount = 0;

            #region Get Values
            dateFromDb = CF.sqlDateOf(dateFrom.Value);
            dateToDb = CF.sqlDateOf(dateTo.Value);

            if(CF.stringOf(lstTechnician.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstTechnician);

            if(CF.stringOf(lstArea.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstArea);

            if(CF.stringOf(lstZone.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstZone);

            if(CF.stringOf(lstStatus.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstStatus);

            if(CF.stringOf(lstType.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstType);
            #endregion

            #region Query
            string query = "";
            string filter = "";

            // Contracts is left-joined on ContractId, so invoices without a contract still appear,
            // with a null SupportedBy. Each invoice joins at most the contract rows matching its
            // ContractId.
            query = @"
 SELECT inv.InvoiceDate,inv.InvoiceId,inv.ref1,c.CustomerName,inv.JobId,inv.Amount,isnull(sum(cr.Amount),0) as Paid,
(inv.Amount-isnull(sum(cr.Amount),0)) as [Pending], datediff(d,invoicedate,getdate()) as [Credit Period]
    ,con.CallReferredBy as [SupportedBy]
  FROM invoice inv(nolock)
  INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID
  INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode
  INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode
  LEFT JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID
Left Join Contracts con (nolock) on con.contractid=inv.ContractId
";

            filter = @" WHERE  inv.InvoiceDate <= getdate() ";

            if(chkThisBranch.Checked)
                filter += @" AND dbo.fnGetBranchFromId(inv.InvoiceId)=" + AppValues.BranchID + "";

            query += filter;
            filterCustomer();
            query += ReportFilter;

            // con.CallReferredBy is part of GROUP BY because it is selected without aggregation.
            // Balances are computed from inv.Amount here.
            query+=" Group By inv.InvoiceDate,inv.InvoiceId,inv.ref1,inv.JobId,c.CustomerName,inv.Amount,con.CallReferredBy Having (inv.Amount-isnull(sum(cr.Amount),0)) <> 0 ORDER BY inv.InvoiceDate ";
            #endregion

            #region Output
            
			if (chkSaveAsCSV.Checked) {
				using (ReportEngine report = new ReportEngine())
				{
                    // This overload also passes the company name, unlike the other CSV exports in
                    // this form.
                    report.SaveAsCSV("PendingReceiptsReport", query, AppValues.CompanyName, "Report of Pending Receipts as on " + DateTime.Now.ToShortDateString());
				}
                return;
            }

			frmRepoViewer viewer = new frmRepoViewer();
			viewer.MdiParent = this.MdiParent;
			viewer.ReportWidth = 900;
			viewer.begin();
            
            lineCount = AppValues.A4MaxRow + 1;
            float totalAmt=0,totalRecd=0,totalPending=0;
            // Serial numbers start at 1 and run across all pages, since sl is never reset inside
            // the loop.
            int sl=1;
			using (BusinessLayer bl = new BusinessLayer())
			{
				DataSet ds = bl.fillDataset(query);
				int recCount = 0;
				if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					reportInProgress();
					progressReset(ds.Tables[0].Rows.Count);
					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						if (lineCount > AppValues.A4MaxRow)
						{
							viewer.beginTable(0, 1, 0, 750);
							viewer.beginRow();
							viewer.cellData(9, AppValues.CompanyName, "title2");
							viewer.endRow();
							viewer.beginRow();
							viewer.cellData(9, "Report of Pending Receipts as on " + DateTime.Now.ToShortDateString(), "title4");
							viewer.endRow();
							viewer.beginRow();
							viewer.cellRuler(9);
							viewer.endRow();
							viewer.beginRow();
							// Column order here differs from the plain report: serial and customer
							// come first, and the day count appears under "Due for the Period".
							viewer.cellData(0, 0, 75, "Sl.No", "rowheadright");
							viewer.cellData(0, 0, 150, "Customer", "coldatabold");
							viewer.cellData(0, 0, 100, "Invoice No.", "coldatabold");
							viewer.cellData(0, 0, 75, "Date", "coldatabold");
							viewer.cellData(0, 0, 100, "Due for the Period", "rowheadright");
							viewer.cellData(0, 0, 100, "Amount Due", "rowheadright");
							viewer.cellData(0, 0, 100, "Amount Recd", "rowheadright");
							viewer.cellData(0, 0, 100, "Balance Pending", "rowheadright");
							viewer.cellData(0, 0, 150, "Supported By", "coldatabold");
							viewer.endRow();
							viewer.beginRow();
							viewer.cellRuler(9);
							viewer.endRow();
							lineCount = 5;
						}
						viewer.beginRow();
						viewer.cellDataNoWrap(0, sl.ToString(), "coldatasmall");
						viewer.cellDataNoWrap(0, dr["CustomerName"].ToString(), "coldatasmall");
						viewer.cellData(0, AppValues.InvoicePrefix + CF.stringOf(dr["InvoiceId"]), "coldatasmall");
						viewer.cellData(0, CF.dateTimeOf(dr["InvoiceDate"]).ToShortDateString(), "coldatasmall");
						// The Credit Period day count fills the "Due for the Period" column,
						// formatted through CF.CurrencyString.
						viewer.cellDataNoWrap(0, CF.CurrencyString(dr["Credit Period"]), "colcurrency");
						viewer.cellDataNoWrap(0, CF.CurrencyString(dr["Amount"]), "colcurrency");
						viewer.cellDataNoWrap(0, CF.CurrencyString(dr["Paid"]), "colcurrency");
						viewer.cellDataNoWrap(0, CF.CurrencyString(dr["Pending"]), "colcurrency");
						// A null CallReferredBy arrives as DBNull, whose ToString() is an empty
						// string, so the cell is blank rather than failing.
						viewer.cellDataNoWrap(0, dr["SupportedBy"].ToString(), "coldatasmall");
						totalAmt += CF.CurrencyValue(dr["Amount"]);
						totalRecd += CF.CurrencyValue(dr["Paid"]);
						totalPending += CF.CurrencyValue(dr["Pending"]);
						viewer.endRow();
						lineCount++;
						sl++;
						recCount++;
						if (lineCount > AppValues.A4MaxRow && recCount < ds.Tables[0].Rows.Count)
						{
							viewer.endTable();
							viewer.PageBreak();
						}
						progressIncrement();
					}
					viewer.beginRow();
					// Five spacer columns plus the three-column ruler plus the trailing one-column
					// filler add up to the nine columns.
					viewer.cellData(5, "&nbsp;", "coldatabold");
					viewer.cellRuler(3);
					viewer.endRow();
					viewer.beginRow();
					viewer.cellData(5, "Total", "rowheadcenter");
					viewer.cellDataNoWrap(0, CF.CurrencyString(totalAmt), "colcurrencybold");
					viewer.cellDataNoWrap(0, CF.CurrencyString(totalRecd), "colcurrencybold");
					viewer.cellDataNoWrap(0, CF.CurrencyString(totalPending), "colcurrencybold");
					viewer.cellData(1, "&nbsp;", "coldatabold");
					viewer.endRow();

					viewer.endTable();
					viewer.end();
					viewer.Show();
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}
            #endregion
        }
        /// <summary>
        /// Pending-balance list for custom invoices, read from the custominvoice and
        /// receiptscustominvoice tables. It shows eight columns and has no job id column.
        /// </summary>
        void reportPendingReceiptsCustomInvoice() {
            string dateFromDb,dateToDb;
            int lineCount = 0;

            #region Get Values
            dateFromDb = CF.sqlDateOf(dateFrom.Value);
            dateToDb = CF.sqlDateOf(dateTo.Value);

            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstTechnician);

            if (CF.stringOf(lstArea.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstArea);

            if (CF.stringOf(lstZone.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstZone);

            if (CF.stringOf(lstStatus.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstStatus);

            if (CF.stringOf(lstType.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstType);
            #endregion

            #region Query
            string query = "";
            string filter = "";

            // Same balance arithmetic as the regular report: receipts are summed per custom
            // invoice, and isnull makes a receipt-less invoice show its full NetAmount as pending.
            query = @"
 SELECT inv.InvoiceDate,inv.InvoiceId,inv.ref1,c.CustomerName,inv.NetAmount,isnull(sum(cr.Amount),0) as Paid,
(inv.NetAmount-isnull(sum(cr.Amount),0)) as [Pending], datediff(d,invoicedate,getdate()) as [Credit Period]
  FROM custominvoice inv(nolock)
  INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID
  INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode
  INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode
  LEFT JOIN receiptscustominvoice cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID

";

            // WHERE 1=1 gives ReportFilter a clause to attach to. No invoice-date or branch
            // condition applies here, whatever chkThisBranch says.
            filter = @" WHERE  1=1";

            query += filter;
            filterCustomer();
            query += ReportFilter;

            // There is no ORDER BY here, so every matching custom invoice with a balance is
            // listed, in whatever order the server returns.
            query += "  Group By inv.InvoiceDate,inv.InvoiceId,c.CustomerName,inv.ref1,inv.NetAmount Having (inv.NetAmount-isnull(sum(cr.Amount),0)) <> 0";
                      
            #endregion

            #region Output

            // Exports the query as CSV under the same file name as the regular report and skips
            // the viewer.
            if (chkSaveAsCSV.Checked) {
                using (ReportEngine report = new ReportEngine())
				{
                    report.SaveAsCSV("PendingReceiptsReport", query, "Report of Pending Receipts as on " + DateTime.Now.ToShortDateString());
                }
                return;
            }
            frmRepoViewer viewer = new frmRepoViewer();
            viewer.MdiParent = this.MdiParent;
            viewer.ReportWidth = 900;
            viewer.begin();

            // Same paging scheme as the regular report: this start value forces a heading before
            // the first row, and each heading resets the count to 5.
            lineCount = AppValues.A4MaxRow + 1;
            float totalAmt = 0, totalRecd = 0, totalPending = 0;
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(query);
                int recCount = 0;
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(ds.Tables[0].Rows.Count);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (lineCount > AppValues.A4MaxRow)
                        {
                            viewer.beginTable(0, 1, 0, 750);
                            viewer.beginRow();
                            // Spans of 8 match the eight column heads of this report.
                            viewer.cellData(8, AppValues.CompanyName, "title2");
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellData(8, "Report of Pending Receipts as on " + DateTime.Now.ToShortDateString(), "title4");
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellRuler(8);
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellData(0, 0, 100, "Invoice", "coldatabold");
                            viewer.cellData(0, 0, 75, "Date", "coldatabold");
                            viewer.cellData(0, 0, 75, "Ref No.", "coldatabold");
                            viewer.cellData(0, 0, 150, "Customer", "coldatabold");
                            viewer.cellData(0, 0, 100, "Amount", "rowheadright");
                            viewer.cellData(0, 0, 100, "Recieved", "rowheadright");
                            viewer.cellData(0, 0, 100, "Pending", "rowheadright");
                            viewer.cellData(0, 0, 100, "Credit Period", "rowheadright");
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellRuler(8);
                            viewer.endRow();
                            lineCount = 5;
                        }
                        viewer.beginRow();
                        viewer.cellData(0, AppValues.InvoicePrefix + CF.stringOf(dr["InvoiceId"]), "coldatasmall");
                        viewer.cellData(0, CF.dateTimeOf(dr["InvoiceDate"]).ToShortDateString(), "coldatasmall");
                        viewer.cellData(0, CF.stringOf(dr["Ref1"]), "coldatasmall");
                        viewer.cellDataNoWrap(0, dr["CustomerName"].ToString(), "coldatasmall");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(dr["NetAmount"]), "colcurrency");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(dr["Paid"]), "colcurrency");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(dr["Pending"]), "colcurrency");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(dr["Credit Period"]), "colcurrency");
                        totalAmt += CF.CurrencyValue(dr["NetAmount"]);
                        totalRecd += CF.CurrencyValue(dr["Paid"]);
                        totalPending += CF.CurrencyValue(dr["Pending"]);
                        viewer.endRow();
                        lineCount++;
                        recCount++;
                        // A page break is added only while rows remain, so the totals row stays in
                        // the last open table.
                        if (lineCount > AppValues.A4MaxRow && recCount < ds.Tables[0].Rows.Count)
                        {
                            viewer.endTable();
                            viewer.PageBreak();
                        }
                        progressIncrement();
                    }
                    viewer.beginRow();
                    // Footer layout is 4 + 3 + 1 = 8 columns: blank under the four text columns,
                    // totals under the amounts, and a filler under Credit Period.
                    viewer.cellData(4, "&nbsp;", "coldatabold");
                    viewer.cellRuler(3);
                    viewer.endRow();
                    viewer.beginRow();
                    viewer.cellData(4, "Total", "rowheadcenter");
                    viewer.cellDataNoWrap(0, CF.CurrencyString(totalAmt), "colcurrencybold");
                    viewer.cellDataNoWrap(0, CF.CurrencyString(totalRecd), "colcurrencybold");
                    viewer.cellDataNoWrap(0, CF.CurrencyString(totalPending), "colcurrencybold");
                    viewer.cellData(1, "&nbsp;", "coldatabold");
                    viewer.endRow();

                    viewer.endTable();
                    viewer.end();
                    viewer.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
            #endregion

        }
        /// <summary>
        /// Lists every quotation dated within the form's from/to range, with a single amount total.
        /// Unlike the pending reports, this one actually uses the converted dates in its query.
        /// </summary>
        void reportQuotation() {
            string dateFromDb, dateToDb;
            int lineCount = 0;

            #region Get Values
            dateFromDb = CF.sqlDateOf(dateFrom.Value);
            dateToDb = CF.sqlDateOf(dateTo.Value);

            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstTechnician);

            if (CF.stringOf(lstArea.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstArea);

            if (CF.stringOf(lstZone.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstZone);

            if (CF.stringOf(lstStatus.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstStatus);

            if (CF.stringOf(lstType.SelectedItem) != "ALL")
                CF.getIdFromListBox(lstType);
            #endregion

            #region Query
            string query = "";
            string filter = "";

            // QuotationDate is returned as text in SQL Server style 103, day/month/year. No
            // receipts are joined and nothing is grouped, so each quotation appears once per
            // matching customer row.
            query = @"
SELECT convert(varchar,Quot.QuotationDate,103) as [QuotationDate],Quot.QuotationId,Quot.ref1,c.CustomerName,Quot.NetAmount
  FROM Quotation Quot(nolock)
  INNER JOIN Customer c(NOLOCK) on c.CustCode=Quot.CustomerID
  INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode
  INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode


";

            // BETWEEN is inclusive at both ends. The two dates from CF.sqlDateOf are placed inside
            // quotes in the SQL text.
            filter = @" WHERE  1=1 AND Quot.QuotationDate between '" + dateFromDb + "' AND '" + dateToDb + "' ";

            query += filter;
            filterCustomer();
            query += ReportFilter;
            // The qualified Quot.QuotationDate refers to the table column, not the text alias, so
            // the ordering is by the stored date value.
            query += " ORDER BY Quot.QuotationDate";

            #endregion

            #region Output

            if (chkSaveAsCSV.Checked)
            {
                using (ReportEngine report = new ReportEngine())
                {
                    // The CSV title carries the selected date range instead of the current date.
                    report.SaveAsCSV("PendingReceiptsReport", query, "Report of Quotation between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
                }
                return;
            }

            frmRepoViewer viewer = new frmRepoViewer();
            viewer.MdiParent = this.MdiParent;
            viewer.ReportWidth = 900;
            viewer.begin();

            // Paging works as in the invoice reports: this start value triggers the first heading
            // block.
            lineCount = AppValues.A4MaxRow + 1;
            float totalAmt=0;
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(query);
                int recCount = 0;
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(ds.Tables[0].Rows.Count);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (lineCount > AppValues.A4MaxRow)
                        {
                            viewer.beginTable(0, 1, 0, 750);
                            viewer.beginRow();
                            // The span of 5 matches the five column heads of the quotation layout.
                            viewer.cellData(5, AppValues.CompanyName, "title2");
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellData(5, "Report of Quotation between " + dateFrom.Value.ToShortDateString() +" and "+dateTo.Value.ToShortDateString(), "title4");
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellRuler(5);
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellData(0, 0, 100, "Quotation", "coldatabold");
                            viewer.cellData(0, 0, 75, "Date", "coldatabold");
                            viewer.cellData(0, 0, 75, "Ref No.", "coldatabold");
                            viewer.cellData(0, 0, 150, "Customer", "coldatabold");
                            viewer.cellData(0, 0, 100, "Amount", "rowheadright");
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellRuler(5);
                            viewer.endRow();
                            lineCount = 5;
                        }
                        viewer.beginRow();
                        viewer.cellData(0, AppValues.InvoicePrefix + CF.stringOf(dr["QuotationId"]), "coldatasmall");
                        viewer.cellData(0, CF.dateTimeOf(dr["QuotationDate"]).ToShortDateString(), "coldatasmall");
                        viewer.cellData(0, CF.stringOf(dr["Ref1"]), "coldatasmall");
                        viewer.cellDataNoWrap(0, dr["CustomerName"].ToString(), "coldatasmall");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(dr["NetAmount"]), "colcurrency");
                        // Only the amount is totalled; quotations have no paid or pending figures.
                        totalAmt += CF.CurrencyValue(dr["NetAmount"]);
                        viewer.endRow();
                        lineCount++;
                        recCount++;
                        // Breaks the page only while quotations remain, keeping the total row on
                        // the last page.
                        if (lineCount > AppValues.A4MaxRow && recCount < ds.Tables[0].Rows.Count)
                        {
                            viewer.endTable();
                            viewer.PageBreak();
                        }
                        progressIncrement();
                    }
                    viewer.beginRow();
                    // Footer is 4 blank columns plus the ruled and totalled amount column, making
                    // the five columns of the heading.
                    viewer.cellData(4, "&nbsp;", "coldatabold");
                    viewer.cellRuler(1);
                    viewer.endRow();
                    viewer.beginRow();
                    viewer.cellData(4, "Total", "rowheadcenter");
                    viewer.cellDataNoWrap(0, CF.CurrencyString(totalAmt), "colcurrencybold");
                    viewer.endRow();

                    viewer.endTable();
                    viewer.end();
                    viewer.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
            #endregion
        }
    }
}
