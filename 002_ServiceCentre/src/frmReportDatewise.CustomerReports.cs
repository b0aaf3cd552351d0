/*
 * Builds the customer, contract-invoice, message-queue and replacement reports for this form as
 * SQL text, then either exports them to CSV or shows them on screen. Every method but reportSMS
 * and reportEMAIL calls filterCustomer first and then appends the ReportFilter text to its WHERE
 * clause; those two append ReportFilter without that call. When chkSaveAsCSV is checked, each
 * method hands its SQL to ReportEngine.SaveAsCSV and returns. Otherwise the first five methods
 * fill a DataSet and lay out the rows page by page in a frmRepoViewer, using a row counter checked
 * against AppValues.A4MaxRow. The rest pass their SQL to ReportEngine.ReportBySql with a page
 * size.
 */
using System;
using System.Data;
using System.Windows.Forms;
namespace ServiceCentre
{
    public partial class frmReportDatewise : Form
    {
        /// <summary>
        /// One row per combination of customer, machine, contract service row, invoice and receipt,
        /// because every LEFT JOIN can multiply rows. For example, a customer with 2 machines, each
        /// in a contract with 3 service rows, and 2 invoices with one receipt each gives 2 × 3 × 2
        /// = 12 rows. A customer with no machines, contracts or invoices still gives one row, with
        /// those columns blank.
        /// </summary>
        private void reportCustomer()
        {
            // Runs before the SQL is assembled, so any filter state it prepares is in place when
            // ReportFilter is appended to the WHERE clause below.
            filterCustomer();
            int i = 0;
            string sSql = "";
            // The bracketed aliases become the report's column headers, because the header row
            // prints dc.ToString(), which returns the column name for plain query columns.
            sSql = "SELECT  CustCode as [CustomerId],CustomerName,ContactPerson,Address,a.Area,z.Zone,Landmark,City, Phone1 as [Ph No],Phone2 as [Fax No] ,Mobile1 as [Mobile No],email as [Email Id] ";
            // ISNULL(x,'') turns the NULLs from unmatched LEFT JOINs into blanks. ISNULL takes the
            // type of its first argument, so on date or numeric columns the '' is converted to
            // that type instead of staying text. Style 103 formats InstallationDate as dd/mm/yyyy.
            sSql += ",isnull(ModelName,'') as [Model Name],isnull(SerialNum,'') as [Serial No.],isnull(Macnumber,'') as [Machine No.],isnull(CompressorValidity,'') as [Compressor Validity], convert(varchar,InstallationDate,103) as [Date of Inst],isnull(answer.answer,'') as [Capacity],isnull(mct.MacDescription,'') as [Type],isnull(BrandName,'') as [Brand Name],isnull(MacLocation,'') as [Installed at], isnull(DealerName,'') as [Dealer] ";
            sSql += " ,isnull(gct.ConType,'') as [Contract Type],isnull(gst.conScheme,'') as [Scheme],isnull(CallReferredBy,'') as [Referred By],EnrolType as [Enrollment],isnull(ServiceCounts,'') as [Services],isnull(OnceInMonths,'') as [Once In Months],isnull(contStartDate,'') as [Start Date],isnull(ContEndDate,'') as [End Date] ";
            sSql += " ,isnull(ContractCount,'') as [Count],isnull(ConSchedule,'') as [Schedules],isnull(CompletionDate,'') as [Completion Date] ";
            sSql += " ,isnull(cr.InvoiceId,'') as [Invoice],isnull(ReceiptDate,'') as[Receipt Date],isnull(cr.Amount,'') as [Amount],isnull(ReceiptMode,'') as [Mode] ";
            // A scalar function evaluated once per output row. A customer repeated by the joins
            // shows the same total on each of its rows.
            sSql += " ,dbo.fnGetTotalJobs(CustCode) as [Total Calls] ";
            // NOLOCK hints read without taking shared locks, so the report does not wait on open
            // transactions and can include uncommitted rows.
            sSql += " FROM Customer c(NOLOCK) ";
            // Area and Zone are INNER JOINs, so a customer whose AreaCode or ZoneCode has no
            // matching row is left out of the report entirely.
            sSql += " INNER JOIN Area a(NOLOCK) on a.AreaCode=c.AreaCode ";
            sSql += " INNER JOIN Zone z(NOLOCK) on z.ZoneCode = c.ZoneCode ";
            sSql += " LEFT JOIN Machines m(NOLOCK) on m.CustomerId = c.CustCode ";
            sSql += " LEFT JOIN MacType mct(NOLOCK) ON mct.MacTypeId=m.MachineType ";
            sSql += " LEFT JOIN ContractMachines cm(NOLOCK) on CM.MachineId = m.MachineId ";
            sSql += " LEFT JOIN Contracts con(NOLOCK) on con.ContractId = cm.ContractId ";
            sSql += " LEFT JOIN G_ContractType gct(NOLOCK) on gct.ConTypeId=con.ContractTypeId ";
            sSql += " LEFT JOIN G_ContractScheme gst(NOLOCK) on gst.ConSchemeId=con.SchemeTypeId ";
            sSql += " LEFT JOIN ContractServices cs(NOLOCK) on cs.ContractId=con.ContractId ";
            sSql += " LEFT JOIN Invoice I(NOLOCK) on I.CustomerId = c.CustCode ";
            sSql += " LEFT JOIN CustomerReceipts cr(NOLOCK) on cr.InvoiceId=I.InvoiceId ";
            // The capacity column comes from an Answer row linked to this machine (MappingType=1,
            // MappingId=MachineId) for the question whose lower-cased text is 'capacity'. A
            // machine with no such answer shows a blank Capacity.
            sSql += " LEFT JOIN Answer On Answer.Questionid= (select Top 1 Questionid from question where lower(question)='capacity') AND MappingType=1 AND MappingId=m.MachineId ";
            // The constant-true condition gives ReportFilter an existing WHERE to extend, whether
            // or not it adds any conditions.
            sSql += " WHERE 1=1 ";
            sSql += ReportFilter;
            // [Count] is the alias of ContractCount. SQL Server accepts select-list aliases in
            // ORDER BY, so each customer's rows are listed in contract-service order.
            sSql += " ORDER BY CustomerName,[Count] ";
            // The viewer joins this form's MDI parent. begin() must run before any beginTable or
            // cellData call on it.
            frmRepoViewer objrep = new frmRepoViewer();
            objrep.MdiParent = this.MdiParent;
            objrep.ReportWidth = 1200;
            objrep.begin();
            // Starting the counter one above the page limit makes the first data row take the
            // page-header branch. For example, if A4MaxRow were 40, i starts at 41, the header is
            // written and i becomes 5.
            i = AppValues.A4MaxRow + 1;
            using (BusinessLayer bl2 = new BusinessLayer())
            {
                // CSV export re-runs the SQL inside ReportEngine and returns. The 1000-row limit
                // and the on-screen layout below do not apply to it.
                if (chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("CustomerReport", sSql);
                        return;
                    }
                }
                else
                {
                    DataSet ds = bl2.fillDataset(sSql);
                    // An empty result, or no table at all, falls through to the "No data" message.
                    // Nothing is shown in that case.
                    if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                    {
                        // A result over 1000 rows is rejected before any rendering or progress
                        // update. The begun viewer is never shown.
                        if (ds.Tables[0].Rows.Count > 1000)
                        {
                            BusinessLayer.showMessageExclamation("More than 1000 records are selected, review the search criteria.");
                            return;
                        }
                        reportInProgress();
                        // The progress bar is sized to the row count and advanced once per row at
                        // the end of the loop, so it ends exactly full.
                        progressReset(ds.Tables[0].Rows.Count);
                        int intCols = 0;
                        intCols = ds.Tables[0].Columns.Count;
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            // True on the first row and on the first row after each page break. It
                            // opens a new table with the company name, report title, ruler, column
                            // headers and ruler.
                            if (i > AppValues.A4MaxRow)
                            {
                                objrep.beginTable(0, 1, 0, 2000);
                                objrep.beginRow();
                                // Title and ruler rows pass intCols, the result's column count,
                                // while column and data cells pass 0.
                                objrep.cellData(intCols, AppValues.CompanyName, "title2");
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellData(intCols, @" Customer Report ", "title4");
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellRuler(intCols);
                                objrep.endRow();
                                objrep.beginRow();
                                foreach (DataColumn dc in ds.Tables[0].Columns)
                                {
                                    objrep.cellData(0, dc.ToString(), "coldatabold");
                                }
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellRuler(intCols);
                                objrep.endRow();
                                // Five layout rows have just been written (company, title, ruler,
                                // headers, ruler), so the page already holds five rows before any
                                // data.
                                i = 5;
                            }
                            objrep.beginRow();
                            // ItemArray lists values in column order, so each data cell lines up
                            // under the header written from Columns. CF.stringOf converts each
                            // value, including DBNull, for display.
                            foreach (object o in dr.ItemArray)
                            {
                                objrep.cellData(0, CF.stringOf(o), "coldatasmall");
                            }
                            objrep.endRow();
                            // Closes the table and breaks the page as soon as the page is full. If
                            // A4MaxRow were 40, a page holds 5 header rows plus 36 data rows: i
                            // reaches 41 after the 36th row.
                            i += 1;
                            if (i > AppValues.A4MaxRow)
                            {
                                objrep.endTable();
                                objrep.PageBreak();
                            }
                            progressIncrement();
                        }
                        // Closes the last table only if the final row did not already close it at
                        // a page break. This keeps endTable paired with beginTable when the rows
                        // exactly fill the last page.
                        if (i <= AppValues.A4MaxRow)
                            objrep.endTable();
                        // end() finishes the document and must come before Show() displays it.
                        objrep.end();
                        objrep.Show();
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }
        }
        /// <summary>
        /// Lists customers with at least one machine whose Duration is above zero. The WHERE test
        /// on m.Duration rejects NULL, so customers with no machine row are dropped even though
        /// Machines is LEFT JOINed. A customer with two such machines appears twice, each row with
        /// its own serial number.
        /// </summary>
        private void reportActiveCustomer()
        {
            filterCustomer();
            int i = 0;
            using (BusinessLayer bl2 = new BusinessLayer())
            {
                string sSql = "";
                // ROW_NUMBER over CustomerName numbers the rows 1, 2, 3… in name order after
                // filtering. Ties between equal names are numbered in no fixed order. This report
                // shows CustomerNo as the id, not CustCode.
                sSql = "SELECT Row_Number() over(order by CustomerName) as [S.No] ,CustomerNo as [CustomerId],CustomerName,Address,a.Area,z.Zone,Landmark,City ,Mobile1 as [Mobile No],email as [Email] ";
                sSql += " FROM Customer c(NOLOCK) LEFT JOIN Machines m(nolock) ON m.CustomerId=c.custCode ";
                sSql += " INNER JOIN Area a(NOLOCK) on a.AreaCode=c.AreaCode ";
                sSql += " INNER JOIN Zone z(NOLOCK) on z.ZoneCode = c.ZoneCode ";
                sSql += " WHERE 1=1 and m.Duration > 0 ";
                sSql += ReportFilter;
                sSql += " ORDER BY CustomerName ";
                frmRepoViewer objrep = new frmRepoViewer();
                objrep.MdiParent = this.MdiParent;
                objrep.ReportWidth = 1200;
                objrep.begin();
                // Same paging setup as the customer report: the counter starts above A4MaxRow so
                // the first row writes the page header.
                i = AppValues.A4MaxRow + 1;
                if (chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("ActiveCustomerReport", sSql);
                        return;
                    }
                }
                else
                {
                    DataSet ds = bl2.fillDataset(sSql);
                    if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                    {
                        // The same 1000-row cap applies to this on-screen report.
                        if (ds.Tables[0].Rows.Count > 1000)
                        {
                            BusinessLayer.showMessageExclamation("More than 1000 records are selected, review the search criteria.");
                            return;
                        }
                        reportInProgress();
                        progressReset(ds.Tables[0].Rows.Count);
                        int intCols = 0;
                        intCols = ds.Tables[0].Columns.Count;
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            if (i > AppValues.A4MaxRow)
                            {
                                objrep.beginTable(0, 1, 0, 1300);
                                objrep.beginRow();
                                objrep.cellData(intCols, AppValues.CompanyName, "title2");
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellData(intCols, @" Customer Information Report ", "title4");
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellRuler(intCols);
                                objrep.endRow();
                                objrep.beginRow();
                                foreach (DataColumn dc in ds.Tables[0].Columns)
                                {
                                    objrep.cellData(0, dc.ToString(), "coldatabold");
                                }
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellRuler(intCols);
                                objrep.endRow();
                                // Resets the counter to the five header rows, so every page after
                                // a break uses the same row budget as the first.
                                i = 5;
                            }
                            objrep.beginRow();
                            foreach (object o in dr.ItemArray)
                            {
                                objrep.cellData(0, CF.stringOf(o), "coldatasmall");
                            }
                            objrep.endRow();
                            i += 1;
                            if (i > AppValues.A4MaxRow)
                            {
                                objrep.endTable();
                                objrep.PageBreak();
                            }
                            progressIncrement();
                        }
                        // Skipped when the last data row has just triggered a page break, because
                        // that branch already closed the table.
                        if (i <= AppValues.A4MaxRow)
                            objrep.endTable();
                        objrep.end();
                        objrep.Show();
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }
        }
        /// <summary>
        /// The complement of the active list for customers that have machines: rows whose Duration
        /// is zero or negative. A machine with NULL Duration, or a customer with no machine, meets
        /// neither condition, so it appears in neither report. A customer with machines on both
        /// sides appears in both.
        /// </summary>
        private void reportInActiveCustomer()
        {
            filterCustomer();
            int i = 0;
            using (BusinessLayer bl2 = new BusinessLayer())
            {
                string sSql = "";
                sSql = "SELECT Row_Number() over(order by CustomerName) as [S.No] ,CustomerNo as [CustomerId],CustomerName,Address,a.Area,z.Zone,Landmark,City ,Mobile1 as [Mobile No],email as [Email] ";
                sSql += " FROM Customer c(NOLOCK) LEFT JOIN Machines m(nolock) ON m.CustomerId=c.custCode ";
                sSql += " INNER JOIN Area a(NOLOCK) on a.AreaCode=c.AreaCode ";
                sSql += " INNER JOIN Zone z(NOLOCK) on z.ZoneCode = c.ZoneCode ";
                // Duration <= 0 is the only difference from the active-customer query, so the two
                // selections split on the same column.
                sSql += " WHERE 1=1 and m.Duration <=0 ";
                sSql += ReportFilter;
                sSql += " ORDER BY CustomerName ";
                frmRepoViewer objrep = new frmRepoViewer();
                objrep.MdiParent = this.MdiParent;
                objrep.ReportWidth = 1200;
                objrep.begin();
                // Forces the page header for the first data row, as in the other paged reports.
                i = AppValues.A4MaxRow + 1;
                if (chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("InActiveCustomerReport", sSql);
                        return;
                    }
                }
                else
                {
                    DataSet ds = bl2.fillDataset(sSql);
                    if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                    {
                        // Enforces the same 1000-row limit before laying out any page.
                        if (ds.Tables[0].Rows.Count > 1000)
                        {
                            BusinessLayer.showMessageExclamation("More than 1000 records are selected, review the search criteria.");
                            return;
                        }
                        reportInProgress();
                        progressReset(ds.Tables[0].Rows.Count);
                        int intCols = 0;
                        intCols = ds.Tables[0].Columns.Count;
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            if (i > AppValues.A4MaxRow)
                            {
                                objrep.beginTable(0, 1, 0, 1300);
                                objrep.beginRow();
                                objrep.cellData(intCols, AppValues.CompanyName, "title2");
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellData(intCols, @" Customer Information Report ", "title4");
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellRuler(intCols);
                                objrep.endRow();
                                objrep.beginRow();
                                foreach (DataColumn dc in ds.Tables[0].Columns)
                                {
                                    objrep.cellData(0, dc.ToString(), "coldatabold");
                                }
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellRuler(intCols);
                                objrep.endRow();
                                // The header block is five rows, so counting resumes from 5.
                                i = 5;
                            }
                            objrep.beginRow();
                            foreach (object o in dr.ItemArray)
                            {
                                objrep.cellData(0, CF.stringOf(o), "coldatasmall");
                            }
                            objrep.endRow();
                            i += 1;
                            if (i > AppValues.A4MaxRow)
                            {
                                objrep.endTable();
                                objrep.PageBreak();
                            }
                            progressIncrement();
                        }
                        // Closes the final table only when it is still open.
                        if (i <= AppValues.A4MaxRow)
                            objrep.endTable();
                        objrep.end();
                        objrep.Show();
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }
        }
        /// <summary>
        /// One row per customer, since only the Area and Zone joins are used and neither repeats a
        /// customer when codes are unique. That makes S.No a plain running count from 1 to the
        /// number of customers listed. It adds the admin and CEO email columns that the other
        /// customer listings lack.
        /// </summary>
        private void reportCustomerInfo()
        {
            filterCustomer();
            int i = 0;
            using (BusinessLayer bl2 = new BusinessLayer())
            {
                string sSql = "";
                sSql = "SELECT Row_Number() over(order by CustomerName) as [S.No] ,CustCode as [CustomerId],CustomerName,ContactPerson,Address,a.Area,z.Zone,Landmark,City, Phone1 as [Ph No],Phone2 as [Fax No] ,Mobile1 as [Mobile No],email as [ContactPerson Email], EmailAdmin as [Admin Email], EmailCEO as [CEO Email] ";
                sSql += " FROM Customer c(NOLOCK) ";
                sSql += " INNER JOIN Area a(NOLOCK) on a.AreaCode=c.AreaCode ";
                sSql += " INNER JOIN Zone z(NOLOCK) on z.ZoneCode = c.ZoneCode ";
                sSql += " WHERE 1=1 ";
                sSql += ReportFilter;
                sSql += " ORDER BY CustomerName ";
                frmRepoViewer objrep = new frmRepoViewer();
                objrep.MdiParent = this.MdiParent;
                objrep.ReportWidth = 1200;
                objrep.begin();
                // Counter setup forcing the header on the first row.
                i = AppValues.A4MaxRow + 1;
                if (chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("CustomerInfoReport", sSql);
                        return;
                    }
                }
                else
                {
                    DataSet ds = bl2.fillDataset(sSql);
                    if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                    {
                        // Rejects results over 1000 customers before any rendering.
                        if (ds.Tables[0].Rows.Count > 1000)
                        {
                            BusinessLayer.showMessageExclamation("More than 1000 records are selected, review the search criteria.");
                            return;
                        }
                        reportInProgress();
                        progressReset(ds.Tables[0].Rows.Count);
                        int intCols = 0;
                        intCols = ds.Tables[0].Columns.Count;
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            if (i > AppValues.A4MaxRow)
                            {
                                objrep.beginTable(0, 1, 0, 2000);
                                objrep.beginRow();
                                objrep.cellData(intCols, AppValues.CompanyName, "title2");
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellData(intCols, @" Customer Information Report ", "title4");
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellRuler(intCols);
                                objrep.endRow();
                                objrep.beginRow();
                                foreach (DataColumn dc in ds.Tables[0].Columns)
                                {
                                    objrep.cellData(0, dc.ToString(), "coldatabold");
                                }
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellRuler(intCols);
                                objrep.endRow();
                                // Five header rows written, so counting restarts at 5.
                                i = 5;
                            }
                            objrep.beginRow();
                            foreach (object o in dr.ItemArray)
                            {
                                objrep.cellData(0, CF.stringOf(o), "coldatasmall");
                            }
                            objrep.endRow();
                            i += 1;
                            if (i > AppValues.A4MaxRow)
                            {
                                objrep.endTable();
                                objrep.PageBreak();
                            }
                            progressIncrement();
                        }
                        // Avoids a second endTable when the last page was already closed at its
                        // break.
                        if (i <= AppValues.A4MaxRow)
                            objrep.endTable();
                        objrep.end();
                        objrep.Show();
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same join chain as the full customer report but selects a shorter column set.
        /// The row multiplication from machines, service rows and invoices still applies. S.No is
        /// numbered over those multiplied rows, so one customer can carry several consecutive
        /// numbers.
        /// </summary>
        private void reportCustomer_ss()
        {
            filterCustomer();
            int i = 0;
            string sSql = "";
            // The select list names no invoice, receipt or contract-type column, yet those joins
            // are still present and still affect how many rows each customer gets.
            sSql = "SELECT Row_Number() over(order by CustomerName) as [S.No] ,CustCode as [CustomerId],CustomerName,a.Area,z.Zone,ContactPerson, Phone1 as [Ph No],Phone2 as [Fax No] ,Mobile1 as [Mobile No],email as [Email Id],";
            sSql += "isnull(mct.MacDescription,'') as [Type],isnull(BrandName,'') as [Brand Name],isnull(answer.answer,'') as [Capacity],isnull(ModelName,'') as [Model Name] ";
            sSql += " ,isnull(SerialNum,'') as [Serial No.],isnull(contStartDate,'') as [Start Date],isnull(ContEndDate,'') as [End Date],isnull(CallReferredBy,'') as [Supported By] ";
            sSql += " FROM Customer c(NOLOCK) ";
            sSql += " INNER JOIN Area a(NOLOCK) on a.AreaCode=c.AreaCode ";
            sSql += " INNER JOIN Zone z(NOLOCK) on z.ZoneCode = c.ZoneCode ";
            sSql += " LEFT JOIN Machines m(NOLOCK) on m.CustomerId = c.CustCode ";
            sSql += " LEFT JOIN MacType mct(NOLOCK) ON mct.MacTypeId=m.MachineType ";
            sSql += " LEFT JOIN ContractMachines cm(NOLOCK) on CM.MachineId = m.MachineId ";
            sSql += " LEFT JOIN Contracts con(NOLOCK) on con.ContractId = cm.ContractId ";
            sSql += " LEFT JOIN G_ContractType gct(NOLOCK) on gct.ConTypeId=con.ContractTypeId ";
            sSql += " LEFT JOIN G_ContractScheme gst(NOLOCK) on gst.ConSchemeId=con.SchemeTypeId ";
            sSql += " LEFT JOIN ContractServices cs(NOLOCK) on cs.ContractId=con.ContractId ";
            sSql += " LEFT JOIN Invoice I(NOLOCK) on I.CustomerId = c.CustCode ";
            sSql += " LEFT JOIN CustomerReceipts cr(NOLOCK) on cr.InvoiceId=I.InvoiceId ";
            sSql += " LEFT JOIN Answer On Answer.Questionid= (select Top 1 Questionid from question where lower(question)='capacity') AND MappingType=1 AND MappingId=m.MachineId ";
            sSql += " WHERE 1=1 ";
            sSql += ReportFilter;
            sSql += " ORDER BY CustomerName ";

            frmRepoViewer objrep = new frmRepoViewer();
            objrep.MdiParent = this.MdiParent;
            objrep.ReportWidth = 1200;
            objrep.begin();
            // Starts the row counter above the page limit so the first data row gets a page
            // header.
            i = AppValues.A4MaxRow + 1;
            using (BusinessLayer bl2 = new BusinessLayer())
            {
                if (chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        // This export also passes the company name and a title stamped with
                        // today's date. ToShortDateString formats that date in the current
                        // culture.
                        re.SaveAsCSV("CustomerReport", sSql, AppValues.CompanyName, "Customer Report as on " + DateTime.Now.ToShortDateString());
                        return;
                    }
                }
                else
                {
                    DataSet ds = bl2.fillDataset(sSql);
                    if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                    {
                        // Same 1000-row cap as the other paged reports.
                        if (ds.Tables[0].Rows.Count > 1000)
                        {
                            BusinessLayer.showMessageExclamation("More than 1000 records are selected, review the search criteria.");
                            return;
                        }
                        reportInProgress();
                        progressReset(ds.Tables[0].Rows.Count);
                        int intCols = 0;
                        intCols = ds.Tables[0].Columns.Count;
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            if (i > AppValues.A4MaxRow)
                            {
                                objrep.beginTable(0, 1, 0, 2000);
                                objrep.beginRow();
                                objrep.cellData(intCols, AppValues.CompanyName, "title2");
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellData(intCols, @" Customer Report ", "title4");
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellRuler(intCols);
                                objrep.endRow();
                                objrep.beginRow();
                                foreach (DataColumn dc in ds.Tables[0].Columns)
                                {
                                    objrep.cellData(0, dc.ToString(), "coldatabold");
                                }
                                objrep.endRow();
                                objrep.beginRow();
                                objrep.cellRuler(intCols);
                                objrep.endRow();
                                // Five layout rows precede the data on each page.
                                i = 5;
                            }
                            objrep.beginRow();
                            foreach (object o in dr.ItemArray)
                            {
                                objrep.cellData(0, CF.stringOf(o), "coldatasmall");
                            }
                            objrep.endRow();
                            i += 1;
                            if (i > AppValues.A4MaxRow)
                            {
                                objrep.endTable();
                                objrep.PageBreak();
                            }
                            progressIncrement();
                        }
                        // Closes the last table only when no page break already did.
                        if (i <= AppValues.A4MaxRow)
                            objrep.endTable();
                        objrep.end();
                        objrep.Show();
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }
        }
        /// <summary>
        /// Gives one row per distinct combination of customer, machine, next pending contract
        /// service and contact fields. The GROUP BY collapses the copies produced by the invoice
        /// and receipt joins, because none of their columns are in the select list. Rendering is
        /// done by ReportEngine.ReportBySql, not the manual paging loop.
        /// </summary>
        private void reportCDCustomer()
        {
            filterCustomer();
            string sSql = "";
            sSql = "SELECT CustCode as [CUSTOMERID], CUSTOMERNAME as [CUSTOMER NAME], ADDRESS,z.Zone as [ZONE]";
            sSql += "\r\n,isnull(mct.MacDescription,'') as [PRODUCT],isnull(BrandName,'') as [BRAND NAME]";
            sSql += "\r\n,isnull(ModelName,'') as [MODEL NAME],isnull(SerialNum,'') as [SERIAL NO.]";
            // ContractCount here is the next pending service, from the restricted join below. If
            // ServiceCounts is 4 and the next pending ContractCount is 3, then 4 < 3 is false and
            // the status is CURRENT. If ContractCount is 5, it is EXPIRED. With no pending
            // service, ContractCount is NULL and the fallback 4+1 = 5 makes 4 < 5 true, so
            // EXPIRED. If ServiceCounts is NULL the test is unknown, so the ELSE gives CURRENT.
            sSql += "\r\n,CASE WHEN ServiceCounts<isnull(ContractCount,servicecounts+1) THEN 'EXPIRED' else 'CURRENT' end as [CONTRACT STATUS]";
            // Both dates use style 103 (dd/mm/yyyy). A missing date becomes an empty string, so
            // the separator still appears, for example ' - 31/03/2024'.
            sSql += "\r\n,isnull(convert(varchar,contStartDate,103),'') + ' - ' + isnull(convert(varchar,ContEndDate,103),'') as [CONTRACT PERIOD]";
            sSql += "\r\n,isnull(gct.ConType,'') as [TYPE OF CONTRACT],CONTACTPERSON";
            // With SQL Server's default CONCAT_NULL_YIELDS_NULL, a NULL in either phone field
            // makes the whole combined value NULL.
            sSql += "\r\n,(Phone1 + ' ' + Phone2 ) as [PHONE NUMBER], (Mobile1 + ' ' + Mobile2 ) as [MOBILE NO]";
            // Outstanding is the customer's total invoice amount minus total receipts against
            // those invoices. It uses correlated subqueries, so the joined rows do not inflate it.
            // For example, invoices of 1000 and 500 with receipts of 1200 give 300. Converting
            // money to varchar uses style 0, which shows two decimals: "300.00".
            sSql += "\r\n,email as [EMAIL ID],CONVERT(varchar, CONVERT(money,isnull((SELECT Sum(i2.amount) FROM Invoice i2(NOLOCK) WHERE i2.CustomerId=c.CustCode),0)-isnull((SELECT sum(cr2.amount) FROM CustomerReceipts cr2(NOLOCK) INNER JOIN Invoice i3(NOLOCK) on i3.InvoiceId=cr2.InvoiceId WHERE i3.CustomerId=c.CustCode),0))) as [OUTSTANDING|right] ";
            sSql += " FROM Customer c(NOLOCK) ";
            sSql += " INNER JOIN Area a(NOLOCK) on a.AreaCode=c.AreaCode ";
            sSql += " INNER JOIN Zone z(NOLOCK) on z.ZoneCode = c.ZoneCode ";
            sSql += " LEFT JOIN Machines m(NOLOCK) on m.CustomerId = c.CustCode ";
            sSql += " LEFT JOIN MacType mct(NOLOCK) ON mct.MacTypeId=m.MachineType ";
            sSql += " LEFT JOIN ContractMachines cm(NOLOCK) on CM.MachineId = m.MachineId ";
            sSql += " LEFT JOIN Contracts con(NOLOCK) on con.ContractId = cm.ContractId ";
            sSql += " LEFT JOIN G_ContractType gct(NOLOCK) on gct.ConTypeId=con.ContractTypeId ";
            sSql += " LEFT JOIN G_ContractScheme gst(NOLOCK) on gst.ConSchemeId=con.SchemeTypeId ";
            // Keeps only service rows with no CompletionDate whose ContractCount equals the
            // smallest pending ContractCount for that contract. Each contract therefore joins to
            // its earliest outstanding service, or to nothing when all are completed.
            sSql += " LEFT JOIN ContractServices cs(NOLOCK) on cs.ContractId=con.ContractId and CompletionDate is null and ContractCount in (SELECT top 1 ContractCount FROM ContractServices cstemp(nolock) WHERE cstemp.ContractId=con.contractid and completiondate is null Order by ContractCount)";
            sSql += " LEFT JOIN Invoice I(NOLOCK) on I.CustomerId = c.CustCode ";
            sSql += " LEFT JOIN CustomerReceipts cr(NOLOCK) on cr.InvoiceId=I.InvoiceId ";
            sSql += " LEFT JOIN Answer On Answer.Questionid= (select Top 1 Questionid from question where lower(question)='capacity') AND MappingType=1 AND MappingId=m.MachineId ";
            sSql += " WHERE 1=1 ";
            sSql += ReportFilter;
            // Every non-aggregated column in the select list, plus the columns inside its
            // expressions, must be listed here, or SQL Server rejects the query.
            sSql += "GROUP BY CustCode,CUSTOMERNAME,Address,z.zone,mct.MacDescription,BrandName,ModelName,SerialNum,ServiceCounts,ContractCount,contStartDate,ContEndDate,gct.ConType,CONTACTPERSON,Phone1,Phone2,Mobile1,Mobile2,email ";
            sSql += " ORDER BY CustomerName ";
            frmRepoViewer objrep = new frmRepoViewer();
            objrep.MdiParent = this.MdiParent;
            objrep.ReportWidth = 1200;
            objrep.begin();
            int i = AppValues.A4MaxRow;
            i = 0;
            using (BusinessLayer bl2 = new BusinessLayer())
            {
                if (chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("CustomerReport", sSql);
                        return;
                    }
                }
                else
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        // The whole result is rendered by ReportEngine at the ReportSize.A3LS
                        // size. The manual 1000-row cap does not apply here.
                        re.ReportBySql(sSql, "CustomerReport", ReportEngine.ReportSize.A3LS);
                    }
                }
            }
        }
        /// <summary>
        /// Lists invoices raised against contracts, one row per receipt. An invoice with two
        /// receipts appears twice, and one with none appears once with blank cheque columns. The
        /// INNER JOINs keep only customers that have contracts and invoices carrying that
        /// contract's id.
        /// </summary>
        private void reportConractInvoices()
        {
            // Both ends of the picker range are converted by CF.sqlDateOf and embedded as
            // literals. SQL BETWEEN includes both endpoints.
            string sDateFrom = CF.sqlDateOf(dateFrom.Value);
            string sDateTo = CF.sqlDateOf(dateTo.Value);
            filterCustomer();
            string sSql = "";
            sSql = "SELECT c.CustomerName,convert(varchar,Inv.InvoiceDate,103) as [Invoice Date]";
            sSql+="\r\n, Inv.Ref1 as Description, Inv.ref2 as Month, Inv.Amount as Amount";
            sSql+="\r\n,inv.Discount,inv.Tax,inv.others as [TDS],inv.NetAmount,cr.Amount as [Cheque Amount]";
            sSql += "\r\n,cr.Cheque,convert(varchar,cr.ChequeDate,103) as [Cheque Date],cr.Description as [Bank],cr.Discount as [Difference]";
            // Share Amount is Amount × Commision / 100, rounded to numeric(9,2). For example,
            // 12000 at 7.5 gives 900.00. A value beyond 9,999,999.99 raises an arithmetic overflow
            // error and the query fails.
            sSql+="\r\n,con.Commision as [Share],convert(numeric(9,2), ((Inv.Amount*con.commision)/100)) as [Share Amount]";
            sSql+="\r\n,Ref3 as [Credit Note],Ref4 as [Credit Note Date]";

            sSql += "\r\n FroM Customer C (nolock)";
            sSql += "\r\nINNER JOIN Area a(NOLOCK) on a.AreaCode=c.AreaCode ";
            sSql += "\r\nINNER JOIN Zone z(NOLOCK) on z.ZoneCode = c.ZoneCode ";
            sSql += "\r\nINNER JOIN Contracts con (nolock) ON C.CustCode = con.CustomerId";
            sSql += "\r\nINNER JOIN Invoice inv (Nolock) ON inv.CustomerId=c.CustCOde and inv.ContractId=con.ContractId";
            sSql += "\r\nLEFT JOIN CustomerReceipts cr (nolock) on cr.InvoiceId = inv.InvoiceId";
            // Filters on InvoiceDate, not on receipt or cheque dates. No ORDER BY follows, so rows
            // come in whatever order the server returns them.
            sSql += "\r\n WHERE Inv.InvoiceDate between  '" + sDateFrom + "' AND '" + sDateTo + "' ";
            sSql += ReportFilter;
            frmRepoViewer objrep = new frmRepoViewer();
            objrep.MdiParent = this.MdiParent;
            objrep.ReportWidth = 1200;
            objrep.begin();
            int i = AppValues.A4MaxRow;
            i = 0;
            using (BusinessLayer bl2 = new BusinessLayer())
            {
                if (chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("ContractInvoice", sSql);
                        return;
                    }
                }
                else
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        // Rendered by ReportEngine at the ReportSize.A3LS size under the title
                        // "Contract Invoices".
                        re.ReportBySql(sSql, "Contract Invoices", ReportEngine.ReportSize.A3LS);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the neMessages queue for the picked date range, newest requests last.
        /// filterCustomer is not called here, so the appended ReportFilter is whatever value it
        /// already holds.
        /// </summary>
        private void reportSMS()
        {
            string sSql = "";
            // Sent=1 shows YES. Any other value, including NULL, shows NO.
            sSql = "SELECT Inserted as [Requested], MobileNumber as [Mobile], Message ,Attempt, case When Sent=1 then 'YES' ELSE 'NO' end as [Sent],Sentat as [Sent At], SMSResponse as Response FROM neMessages WHERE 1=1 ";
            // CF.strdbSmallDateTime formats both picker values as literals, and the range includes
            // both ends.
            sSql += " AND Inserted Between '" + CF.strdbSmallDateTime(dateFrom.Value) + "' AND '" + CF.strdbSmallDateTime(dateTo.Value) + "'";
            sSql += ReportFilter;
            sSql += " ORDER BY Inserted";
            frmRepoViewer objrep = new frmRepoViewer();
            objrep.MdiParent = this.MdiParent;
            objrep.ReportWidth = 1200;
            objrep.begin();
            int i = AppValues.A4MaxRow;
            i = 0;
            using (BusinessLayer bl2 = new BusinessLayer())
            {
                if (chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("CustomerReport", sSql);
                        return;
                    }
                }
                else
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        // Rendered by ReportEngine at the ReportSize.A4LS size.
                        re.ReportBySql(sSql, "SMS Report", ReportEngine.ReportSize.A4LS);
                    }
                }
            }
        }
        /// <summary>
        /// Same layout as the SMS report but reads the neemails queue. The extra sent=0 condition
        /// keeps only rows not yet sent, so the Sent column always reads NO.
        /// </summary>
        private void reportEMAIL()
        {
            string sSql = "";
            sSql = "SELECT Inserted as [Requested], Emailid as [Email ID], Message ,Attempt, case When Sent=1 then 'YES' ELSE 'NO' end as [Sent],Sentat as [Sent At], Response as Response FROM neemails WHERE 1=1 ";
            // Date range on the Inserted column, inclusive at both ends, formatted by
            // CF.strdbSmallDateTime.
            sSql += " AND Inserted Between '" + CF.strdbSmallDateTime(dateFrom.Value) + "' AND '" + CF.strdbSmallDateTime(dateTo.Value) + "'";
            sSql += " AND sent=0";
            // No filterCustomer call precedes this, so ReportFilter is used in whatever state it
            // already has.
            sSql += ReportFilter;
            sSql += " ORDER BY Inserted";
            frmRepoViewer objrep = new frmRepoViewer();
            objrep.MdiParent = this.MdiParent;
            objrep.ReportWidth = 1200;
            objrep.begin();
            int i = AppValues.A4MaxRow;
            i = 0;
            using (BusinessLayer bl2 = new BusinessLayer())
            {
                if (chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("CustomerReport", sSql);
                        return;
                    }
                }
                else
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        // Rendered by ReportEngine at the ReportSize.A4LS size.
                        re.ReportBySql(sSql, "SMS Report", ReportEngine.ReportSize.A4LS);
                    }
                }
            }
        }
        /// <summary>
        /// One row per MaterialTrack entry, joined to its customer, material and zone. Plain INNER
        /// JOINs with no NOLOCK hints mean a track row whose customer, material or zone is missing
        /// is left out.
        /// </summary>
        private void reportCDReplacement()
        {
            filterCustomer();
            string sSql = "";
            sSql = "SELECT CustCode as [CUSTOMERID], CUSTOMERNAME as [CUSTOMER NAME], ADDRESS,z.Zone as [ZONE]";
            // The replacement date is MaterialTrack.Updated in style 103 (dd/mm/yyyy). Amount is
            // the material's current SaleRate, not a value stored on the track row.
            sSql += "\r\n,convert(varchar,MT.Updated,103) as [Date of Replcement],m.description as [Material], m.SaleRate*1 as [Amount]";
            sSql += "\r\nFROM Customer C";
            sSql += "\r\nINNER JOIN MaterialTrack Mt on MT.CustomerId = c.CustCode";
            sSql += "\r\nInner Join Materials M on m.MatCode=mt.MatCode";
            sSql += "\r\nINNER JOIN Zone Z on z.Zonecode = c.ZoneCode";
            sSql += "\r\n WHERE 1=1 ";
            sSql += ReportFilter;
            // Orders by customer name only, so one customer's replacements have no set order among
            // themselves.
            sSql += " ORDER BY CustomerName ";
            frmRepoViewer objrep = new frmRepoViewer();
            objrep.MdiParent = this.MdiParent;
            objrep.ReportWidth = 1200;
            objrep.begin();
            int i = AppValues.A4MaxRow;
            i = 0;
            using (BusinessLayer bl2 = new BusinessLayer())
            {
                if (chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("ReplacementOnAMCReport", sSql);
                        return;
                    }
                }
                else
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        // Rendered by ReportEngine at the ReportSize.A4 size under the replacement
                        // report title.
                        re.ReportBySql(sSql, "Replacement on AMC Report ", ReportEngine.ReportSize.A4);
                    }
                }
            }
        }
    }
}
