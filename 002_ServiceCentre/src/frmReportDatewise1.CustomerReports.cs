/*
 * Builds customer, contract, invoice, message, replacement and job reports. Each one assembles a
 * SQL SELECT as text, appends the form's ReportFilter after a WHERE clause, and then either
 * exports the query through ReportEngine.SaveAsCSV when chkSaveAsCSV is checked or renders it.
 * Some methods hand the query to ReportEngine.ReportBySql. The others fetch a DataSet through
 * BusinessLayer and write it row by row into a frmRepoViewer, repeating a title and column-header
 * block whenever the row counter passes AppValues.A4MaxRow. Most methods call filterCustomer
 * before ReportFilter is read, and reportJob also calls filterJob, filterMachine and
 * filterTechnician.
 */
#region "Imports"

using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

#endregion

namespace ServiceCentre
{
    public partial class frmReportDatewise1: System.Windows.Forms.Form
    {

        /// <summary>
        /// Lists customers with their machines, contracts, service schedules, invoices and
        /// receipts. The LEFT JOINs yield one output row per combination, so a customer with two
        /// machines and three receipts can appear many times. Results over 1000 rows are refused
        /// with a message. The CSV option avoids that limit because it returns before the query is
        /// run here.
        /// </summary>
        void reportCustomer()
        {
            filterCustomer();
            int lastRow = 0;
            string select = "";
            // Each isnull(...,'') turns the NULLs left by unmatched LEFT JOINs into empty strings,
            // and style 103 formats InstallationDate as dd/mm/yyyy. Capacity comes from the Answer
            // row for the first question named 'capacity' (compared in lower case) whose MappingId
            // is this machine with MappingType 1. Total Calls is computed per row by the database
            // function fnGetTotalJobs.
            select = "SELECT  CustCode as [CustomerId],CustomerName,ContactPerson,Address,a.Area,z.Zone,Landmark,City, Phone1 as [Ph No],Phone2 as [Fax No] " +
                    " ,Mobile1 as [Mobile No],email as [Email Id] " +
                    " ,isnull(ModelName,'') as [Model Name],isnull(SerialNum,'') as [Serial No.],isnull(Macnumber,'') as [Machine No.]" +
                    " ,isnull(CompressorValidity,'') as [Compressor Validity], convert(varchar,InstallationDate,103) as [Date of Inst]" +
                    " ,isnull(answer.answer,'') as [Capacity]" +
                    " ,isnull(mct.MacDescription,'') as [Type],isnull(BrandName,'') as [Brand Name],isnull(MacLocation,'') as [Installed at]" +
                    " , isnull(DealerName,'') as [Dealer]  " +
                    " ,isnull(gct.ConType,'') as [Contract Type],isnull(gst.conScheme,'') as [Scheme],isnull(CallReferredBy,'') as [Referred By],EnrolType as [Enrollment],isnull(ServiceCounts,'') as [Services],isnull(OnceInMonths,'') as [Once In Months],isnull(contStartDate,'') as [Start Date],isnull(ContEndDate,'') as [End Date] " +
                     " ,isnull(ContractCount,'') as [Count],isnull(ConSchedule,'') as [Schedules],isnull(CompletionDate,'') as [Completion Date] " +
                 " ,isnull(cr.InvoiceId,'') as [Invoice],isnull(ReceiptDate,'') as[Receipt Date],isnull(cr.Amount,'') as [Amount],isnull(ReceiptMode,'') as [Mode] " +
                 " ,dbo.fnGetTotalJobs(CustCode) as [Total Calls]" +
                 " FROM Customer c(NOLOCK) " +
                 " INNER JOIN Area a(NOLOCK) on a.AreaCode=c.AreaCode " +
                 " INNER JOIN Zone z(NOLOCK) on z.ZoneCode = c.ZoneCode " +
                 " LEFT JOIN Machines m(NOLOCK) on m.CustomerId = c.CustCode " +
                 " LEFT JOIN MacType mct(NOLOCK) ON mct.MacTypeId=m.MachineType " +
                 " LEFT JOIN ContractMachines cm(NOLOCK) on CM.MachineId = m.MachineId " +
                 " LEFT JOIN Contracts con(NOLOCK) on con.ContractId = cm.ContractId " +
                 " LEFT JOIN G_ContractType gct(NOLOCK) on gct.ConTypeId=con.ContractTypeId " +
                 " LEFT JOIN G_ContractScheme gst(NOLOCK) on gst.ConSchemeId=con.SchemeTypeId " +
                 " LEFT JOIN ContractServices cs(NOLOCK) on cs.ContractId=con.ContractId " +
                 " LEFT JOIN Invoice I(NOLOCK) on I.CustomerId = c.CustCode " +
                 " LEFT JOIN CustomerReceipts cr(NOLOCK) on cr.InvoiceId=I.InvoiceId" +
                 " LEFT JOIN Answer On Answer.Questionid= (select Top 1 Questionid from question where lower(question)='capacity') AND MappingType=1 AND MappingId=m.MachineId " +
                 " WHERE 1=1 ";
            // WHERE 1=1 is always true, so ReportFilter can be appended straight after it.
            // Ordering by [Count] after the name keeps one customer's rows in ContractCount order.
            select += ReportFilter + " ORDER BY CustomerName,[Count] ";
            frmRepoViewer v = new frmRepoViewer();
            v.MdiParent = this.MdiParent;
            v.ReportWidth = 1200;
            v.begin();
            // Starting one past A4MaxRow makes the very first data row trigger the title and
            // header block, so the first page opens with it like every later one.
            lastRow = (AppValues.A4MaxRow + 1);
            using (BusinessLayer b = new BusinessLayer())
            {
                // The CSV export receives only the query text and returns before fillDataset, so
                // neither the 1000-row limit nor the viewer applies to it.
                if (this.chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("CustomerReport", select);
                    }
                    return;
                }
                DataSet ds = b.fillDataset(select);
                // The Tables.Count test short-circuits, so Tables[0] is indexed only when the
                // DataSet holds a table; an empty result falls to the no-data message in the else
                // branch.
                if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                    // More than 1000 rows aborts with a message and no report is shown; exactly
                    // 1000 rows are still rendered.
                    if ((ds.Tables[0].Rows.Count > 1000))
                    {
                        BusinessLayer.showMessageExclamation("More than 1000 records are selected, review the search criteria.");
                        return;
                    }
                    reportInProgress();
                    // The progress display is reset to the row count, and the loop calls
                    // progressIncrement once per written row, so it ends at the total.
                    progressReset(ds.Tables[0].Rows.Count);
                    int colCount = 0;
                    colCount = ds.Tables[0].Columns.Count;
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // A new page begins when the counter exceeds A4MaxRow. A table opens and
                        // five rows are written: company name, title, ruler, one bold cell per
                        // result column, and ruler. That is why lastRow is then set to 5. Title
                        // rows get colCount, the number of result columns, while each header cell
                        // passes 0.
                        if ((lastRow > AppValues.A4MaxRow))
                        {
                            v.beginTable(0, 1, 0, 2000);
                            v.beginRow();
                            v.cellData(colCount, AppValues.CompanyName, "title2");
                            v.endRow();
                            v.beginRow();
                            v.cellData(colCount, " Customer Report ", "title4");
                            v.endRow();
                            v.beginRow();
                            v.cellRuler(colCount);
                            v.endRow();
                            v.beginRow();
                            foreach (DataColumn di in ds.Tables[0].Columns)
                            {
                                v.cellData(0, di.ToString(), "coldatabold");
                            }
                            v.endRow();
                            v.beginRow();
                            v.cellRuler(colCount);
                            v.endRow();
                            lastRow = 5;
                        }
                        v.beginRow();
                        // Every value in ItemArray becomes one cell through CF.stringOf, in the
                        // same order as the SELECT columns and the header cells.
                        foreach (object di in dr.ItemArray)
                        {
                            v.cellData(0, CF.stringOf(di), "coldatasmall");
                        }
                        v.endRow();
                        lastRow += 1;
                        // With A4MaxRow as N, a page holds N-4 data rows. After the header lastRow
                        // is 5, after k rows it is 5+k, and that exceeds N when k reaches N-4. The
                        // table is closed and a page break emitted here; the next row reopens a
                        // table with its header.
                        if ((lastRow > AppValues.A4MaxRow))
                        {
                            v.endTable();
                            v.PageBreak();
                        }
                        progressIncrement();
                    }
                    // If the final row filled its page, the table was already closed inside the
                    // loop. endTable is therefore called only when the last page is still open, so
                    // each beginTable gets one endTable.
                    if ((lastRow <= AppValues.A4MaxRow))
                    {
                        v.endTable();
                    }
                    // end completes the viewer's content before Show displays it under the same
                    // MDI parent as this form.
                    v.end();
                    v.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }

        /// <summary>
        /// Lists customers with contact fields plus one column per question returned by
        /// getMachineDetailsForReport, so the column count follows that table's rows. Paging, the
        /// 1000-row limit and CSV export behave as in reportCustomer.
        /// </summary>
        void reportCustomerInfo()
        {
            filterCustomer();
            int lastRow = 0;
            using (BusinessLayer b = new BusinessLayer())
            {
                string select = "";
                // Row_Number ordered by CustomerName numbers rows 1, 2, 3 in the same order as the
                // final ORDER BY, producing the S.No column.
                select = "SELECT Row_Number() over(order by CustomerName) as [S.No] ,CustCode as [CustomerId],CustomerName,ContactPerson,Address,a.Area,z.Zone,Landmark,City, Phone1 as [Ph No],Phone2 as [Fax No] " +
                        " ,Mobile1 as [Mobile No]";
                DataTable dtDetails = b.getMachineDetailsForReport();
                // When getMachineDetailsForReport returns null, no question columns are added and
                // only the fixed fields are reported.
                if ((dtDetails != null))
                {
                    foreach (DataRow dr in dtDetails.Rows)
                    {
                        // Each detail row adds dbo.fngetanswerbymac(QuestionId, m.MachineId) with
                        // the question text as its bracketed alias. For instance, two rows add two
                        // answer columns headed by their question texts.
                        select += " ,dbo.fngetanswerbymac(" + CF.intOf(dr["QuestionId"]) + ",m.MachineId) as [" + CF.stringOf(dr["Question"]) + "]";
                    }
                }
                select += " FROM Customer c(NOLOCK) "+
                        "LEFT JOIN Machines m(nolock) ON m.CustomerId=c.custCode "+
                        "LEFT JOIN jobregister jr(nolock) on jr.machineid = m.machineid and jr.JobId=(SELECT MAX(JobId) from jobregister (nolock) where machineid=m.machineid) "+
                        "INNER JOIN Area a(NOLOCK) on a.AreaCode=c.AreaCode " +
                         " INNER JOIN Zone z(NOLOCK) on z.ZoneCode = c.ZoneCode " +
                         " WHERE 1=1 ";
                // The jobregister join matches only the row whose JobId equals that machine's
                // highest JobId, found by the correlated MAX subquery.
                select += ReportFilter + " ORDER BY CustomerName ";
                frmRepoViewer v = new frmRepoViewer();
                v.MdiParent = this.MdiParent;
                v.ReportWidth = 1200;
                v.begin();
                lastRow = (AppValues.A4MaxRow + 1);
                // This check still comes before fillDataset, so the CSV path skips the row limit
                // here too.
                if (this.chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("CustomerInfoReport", select);
                    }
                    return;
                }
                DataSet ds = b.fillDataset(select);
                if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                    if ((ds.Tables[0].Rows.Count > 1000))
                    {
                        BusinessLayer.showMessageExclamation("More than 1000 records are selected, review the search criteria.");
                        return;
                    }
                    reportInProgress();
                    progressReset(ds.Tables[0].Rows.Count);
                    int colCount = 0;
                    colCount = ds.Tables[0].Columns.Count;
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (lastRow > AppValues.A4MaxRow)
                        {
                            v.beginTable(0, 1, 0, 2000);
                            v.beginRow();
                            v.cellData(colCount, AppValues.CompanyName, "title2");
                            v.endRow();
                            v.beginRow();
                            v.cellData(colCount, " Customer Information Report ", "title4");
                            v.endRow();
                            v.beginRow();
                            v.cellRuler(colCount);
                            v.endRow();
                            v.beginRow();
                            foreach (DataColumn di in ds.Tables[0].Columns)
                            {
                                v.cellData(0, di.ToString(), "coldatabold");
                            }
                            v.endRow();
                            v.beginRow();
                            v.cellRuler(colCount);
                            v.endRow();
                            lastRow = 5;
                        }
                        v.beginRow();
                        foreach (object di in dr.ItemArray)
                        {
                            v.cellData(0, CF.stringOf(di), "coldatasmall");
                        }
                        v.endRow();
                        lastRow += 1;
                        if (lastRow > AppValues.A4MaxRow)
                        {
                            v.endTable();
                            v.PageBreak();
                        }
                        progressIncrement();
                    }
                    if (lastRow <= AppValues.A4MaxRow)
                    {
                        v.endTable();
                    }
                    v.end();
                    v.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }

        /// <summary>
        /// Produces a narrower customer listing numbered with S.No. It carries contact fields,
        /// machine type, brand, capacity, model, serial number, contract dates, and CallReferredBy
        /// shown as Supported By. Joins, paging and the 1000-row limit match reportCustomer.
        /// </summary>
        void reportCustomer_ss()
        {
            filterCustomer();
            int lastRow = 0;
            string select = "";
            select = "SELECT Row_Number() over(order by CustomerName) as [S.No] ,CustCode as [CustomerId],CustomerName,a.Area,z.Zone,ContactPerson, Phone1 as [Ph No],Phone2 as [Fax No] " +
                 " ,Mobile1 as [Mobile No],email as [Email Id],isnull(mct.MacDescription,'') as [Type],isnull(BrandName,'') as [Brand Name] " +
                 " ,isnull(answer.answer,'') as [Capacity]" +
                 " ,isnull(ModelName,'') as [Model Name] " +
                 " ,isnull(SerialNum,'') as [Serial No.]" +
                 " ,isnull(contStartDate,'') as [Start Date],isnull(ContEndDate,'') as [End Date]" +
                 " ,isnull(CallReferredBy,'') as [Supported By]" +
                 " FROM Customer c(NOLOCK) " +
                 " INNER JOIN Area a(NOLOCK) on a.AreaCode=c.AreaCode " +
                 " INNER JOIN Zone z(NOLOCK) on z.ZoneCode = c.ZoneCode " +
                 " LEFT JOIN Machines m(NOLOCK) on m.CustomerId = c.CustCode " +
                 " LEFT JOIN MacType mct(NOLOCK) ON mct.MacTypeId=m.MachineType " +
                 " LEFT JOIN ContractMachines cm(NOLOCK) on CM.MachineId = m.MachineId " +
                 " LEFT JOIN Contracts con(NOLOCK) on con.ContractId = cm.ContractId " +
                 " LEFT JOIN G_ContractType gct(NOLOCK) on gct.ConTypeId=con.ContractTypeId " +
                 " LEFT JOIN G_ContractScheme gst(NOLOCK) on gst.ConSchemeId=con.SchemeTypeId " +
                 " LEFT JOIN ContractServices cs(NOLOCK) on cs.ContractId=con.ContractId " +
                 " LEFT JOIN Invoice I(NOLOCK) on I.CustomerId = c.CustCode " +
                 " LEFT JOIN CustomerReceipts cr(NOLOCK) on cr.InvoiceId=I.InvoiceId" +
                 " LEFT JOIN Answer On Answer.Questionid= (select Top 1 Questionid from question where lower(question)='capacity') AND MappingType=1 AND MappingId=m.MachineId " +
                 " WHERE 1=1 ";
            select += ReportFilter + " ORDER BY CustomerName ";
            frmRepoViewer v = new frmRepoViewer();
            v.MdiParent = this.MdiParent;
            v.ReportWidth = 1200;
            v.begin();
            lastRow = (AppValues.A4MaxRow + 1);
            using (BusinessLayer b = new BusinessLayer())
            {
                if (this.chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        // This SaveAsCSV call also passes AppValues.CompanyName and a heading
                        // built from DateTime.Now.ToShortDateString, which follows the current
                        // culture's short date format.
                        re.SaveAsCSV("CustomerReport", select, AppValues.CompanyName, "Customer Report as on " + DateTime.Now.ToShortDateString());
                    }
                    return;
                }
                DataSet ds = b.fillDataset(select);
                {
                    if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                    {
                        if ((ds.Tables[0].Rows.Count > 1000))
                        {
                            BusinessLayer.showMessageExclamation("More than 1000 records are selected, review the search criteria.");
                            return;
                        }
                        reportInProgress();
                        progressReset(ds.Tables[0].Rows.Count);
                        int colCount = 0;
                        colCount = ds.Tables[0].Columns.Count;
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            if ((lastRow > AppValues.A4MaxRow))
                            {
                                v.beginTable(0, 1, 0, 2000);
                                v.beginRow();
                                v.cellData(colCount, AppValues.CompanyName, "title2");
                                v.endRow();
                                v.beginRow();
                                v.cellData(colCount, " Customer Report ", "title4");
                                v.endRow();
                                v.beginRow();
                                v.cellRuler(colCount);
                                v.endRow();
                                v.beginRow();
                                foreach (DataColumn di in ds.Tables[0].Columns)
                                {
                                    v.cellData(0, di.ToString(), "coldatabold");
                                }
                                v.endRow();
                                v.beginRow();
                                v.cellRuler(colCount);
                                v.endRow();
                                lastRow = 5;
                            }
                            v.beginRow();
                            foreach (object di in dr.ItemArray)
                            {
                                v.cellData(0, CF.stringOf(di), "coldatasmall");
                            }
                            v.endRow();
                            lastRow += 1;
                            if ((lastRow > AppValues.A4MaxRow))
                            {
                                v.endTable();
                                v.PageBreak();
                            }
                            progressIncrement();
                        }
                        if ((lastRow <= AppValues.A4MaxRow))
                        {
                            v.endTable();
                        }
                        v.end();
                        v.Show();
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }
        }

        /// <summary>
        /// Produces customer, machine and contract rows with contract status, period and
        /// outstanding balance. ReportEngine.ReportBySql renders them on the A3LS size rather than
        /// the row-by-row viewer, or they are exported as CSV.
        /// </summary>
        void reportCDCustomer()
        {
            filterCustomer();
            // OUTSTANDING is the sum of the customer's invoice amounts minus the sum of receipts
            // against those invoices, with isnull turning a missing side into 0. For example,
            // invoices of 1000 and 500 with receipts of 1200 give 300. Both subqueries are
            // correlated on c.CustCode, so the Invoice and CustomerReceipts joins do not inflate
            // them.
            string select = "";
            // CONTRACT STATUS compares ServiceCounts with ContractCount from the single joined
            // ContractServices row: the open one (CompletionDate null) with the lowest
            // ContractCount. With ServiceCounts 4 and a next open count of 3, 4<3 fails, giving
            // CURRENT; an open count of 5 gives EXPIRED. With no open service, isnull substitutes
            // ServiceCounts+1, so 4<5 gives EXPIRED. CONTRACT PERIOD joins both style-103 dates
            // with ' - ', blank for NULLs.
            select = "SELECT CustCode as [CUSTOMERID], CUSTOMERNAME as [CUSTOMER NAME], ADDRESS,z.Zone as [ZONE]\r\n" +
            ",isnull(mct.MacDescription,'') as [PRODUCT],isnull(BrandName,'') as [BRAND NAME]\r\n" +
             ",isnull(ModelName,'') as [MODEL NAME],isnull(SerialNum,'') as [SERIAL NO.]\r\n" +
            ",CASE WHEN ServiceCounts<isnull(ContractCount,servicecounts+1) THEN 'EXPIRED' else 'CURRENT' end as [CONTRACT STATUS]\r\n" +
            ",isnull(convert(varchar,contStartDate,103),'') + ' - ' + isnull(convert(varchar,ContEndDate,103),'') as [CONTRACT PERIOD]\r\n" +
             ",isnull(gct.ConType,'') as [TYPE OF CONTRACT],CONTACTPERSON\r\n" +
             ",(Phone1 + ' ' + Phone2 ) as [PHONE NUMBER], (Mobile1 + ' ' + Mobile2 ) as [MOBILE NO]\r\n" +
             ",email as [EMAIL ID]" +
             ",CONVERT(varchar, CONVERT(money,isnull((SELECT Sum(it.amount) FROM Invoice it(NOLOCK) WHERE it.CustomerId=c.CustCode),0)-isnull((SELECT sum(crt.amount) FROM CustomerReceipts crt(NOLOCK) INNER JOIN Invoice it2(NOLOCK) on it2.InvoiceId=crt.InvoiceId WHERE it2.CustomerId=c.CustCode),0))) as [OUTSTANDING|right]" +
             " FROM Customer c(NOLOCK) " +
             " INNER JOIN Area a(NOLOCK) on a.AreaCode=c.AreaCode " +
             " INNER JOIN Zone z(NOLOCK) on z.ZoneCode = c.ZoneCode " +
             " LEFT JOIN Machines m(NOLOCK) on m.CustomerId = c.CustCode " +
             " LEFT JOIN MacType mct(NOLOCK) ON mct.MacTypeId=m.MachineType " +
             " LEFT JOIN ContractMachines cm(NOLOCK) on CM.MachineId = m.MachineId " +
             " LEFT JOIN Contracts con(NOLOCK) on con.ContractId = cm.ContractId " +
             " LEFT JOIN G_ContractType gct(NOLOCK) on gct.ConTypeId=con.ContractTypeId " +
             " LEFT JOIN G_ContractScheme gst(NOLOCK) on gst.ConSchemeId=con.SchemeTypeId " +
             " LEFT JOIN ContractServices cs(NOLOCK) on cs.ContractId=con.ContractId and CompletionDate is null and ContractCount in (SELECT top 1 ContractCount FROM ContractServices cstemp(nolock) WHERE cstemp.ContractId=con.contractid and completiondate is null Order by ContractCount)" +
             " LEFT JOIN Invoice I(NOLOCK) on I.CustomerId = c.CustCode " +
             " LEFT JOIN CustomerReceipts cr(NOLOCK) on cr.InvoiceId=I.InvoiceId" +
             " LEFT JOIN Answer On Answer.Questionid= (select Top 1 Questionid from question where lower(question)='capacity') AND MappingType=1 AND MappingId=m.MachineId " +
                 " WHERE 1=1 ";
            // GROUP BY lists the columns the select uses outside its subqueries, collapsing rows
            // that differ only in the joined invoice, receipt or answer data.
            select += ReportFilter + "GROUP BY CustCode,CUSTOMERNAME,Address,z.zone,mct.MacDescription,BrandName,ModelName,SerialNum,ServiceCounts," +
            "ContractCount,contStartDate,ContEndDate,gct.ConType,CONTACTPERSON,Phone1,Phone2,Mobile1,Mobile2,email ORDER BY CustomerName ";
            frmRepoViewer v = new frmRepoViewer();
            v.MdiParent = this.MdiParent;
            v.ReportWidth = 1200;
            v.begin();
            int lastRow = AppValues.A4MaxRow;
            using (BusinessLayer b = new BusinessLayer())
            {
                if (this.chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("CustomerReport", select);
                    }
                }
                else
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        // ReportBySql runs the query and lays out the result itself, so this
                        // method handles no DataSet, paging or row limit.
                        re.ReportBySql(select, "CustomerReport", ReportEngine.ReportSize.A3LS);
                    }
                }
            }
        }

        /// <summary>
        /// Lists contract invoices dated within the two pickers with receipt, commission share and
        /// credit note fields, rendered through ReportEngine or saved as CSV.
        /// </summary>
        void reportConractInvoices()
        {
            // CF.sqlDateOf formats both picker values for a BETWEEN, which includes both end
            // dates. They are read before filterCustomer runs.
            string df = CF.sqlDateOf(this.dateFrom.Value);
            string dt = CF.sqlDateOf(this.dateTo.Value);
            this.filterCustomer();
            string select = "";
            // The INNER JOINs keep only invoices tied to both the customer and one of its
            // contracts. CustomerReceipts is a LEFT JOIN, so unpaid invoices still appear with
            // empty cheque fields, and an invoice with two receipts appears twice. Share Amount is
            // Amount times the contract's Commision over 100 as numeric(9,2); an Amount of 2000 at
            // 7.5 gives 150.00.
            select = @"
SELECT c.CustomerName,convert(varchar,Inv.InvoiceDate,103) as [Invoice Date], Inv.Ref1 as Description, Inv.ref2 as Month, Inv.Amount as Amount
,inv.Discount,inv.Tax,inv.others as [TDS],inv.NetAmount,cr.Amount as [Cheque Amount]
,cr.Cheque,convert(varchar,cr.ChequeDate,103) as [Cheque Date],cr.Description as [Bank],cr.Discount as [Difference]
,con.Commision as [Share],convert(numeric(9,2), ((Inv.Amount*con.commision)/100)) as [Share Amount]
,Ref3 as [Credit Note],Ref4 as [Credit Note Date]
 FroM Customer C (nolock)
INNER JOIN Area a(NOLOCK) on a.AreaCode=c.AreaCode 
INNER JOIN Zone z(NOLOCK) on z.ZoneCode = c.ZoneCode 
INNER JOIN Contracts con (nolock) ON C.CustCode = con.CustomerId
INNER JOIN Invoice inv (Nolock) ON inv.CustomerId=c.CustCOde and inv.ContractId=con.ContractId
LEFT JOIN CustomerReceipts cr (nolock) on cr.InvoiceId = inv.InvoiceId
 WHERE Inv.InvoiceDate between  '" + df + @"' AND '" + dt + "' ";
            // ReportFilter follows the date condition, and no ORDER BY is added, so row order is
            // whatever the server returns.
            select += this.ReportFilter;
            frmRepoViewer f = new frmRepoViewer();
            f.MdiParent = this.MdiParent;
            f.ReportWidth = 1200;
            f.begin();
            int lastRow = AppValues.A4MaxRow;
            using (BusinessLayer b = new BusinessLayer())
            {
                if (this.chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("ContractInvoice", select);
                    }
                }
                else
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.ReportBySql(select, "Contract Invoices", ReportEngine.ReportSize.A3LS);
                    }
                }
            }
        }

        /// <summary>
        /// Lists queued SMS rows from neMessages in the selected Inserted range. Sent 1 is shown as
        /// YES and any other value, NULL included, as NO.
        /// </summary>
        void reportSMS()
        {
            string select = "";
            select = "SELECT Inserted as [Requested], MobileNumber as [Mobile], Message ,Attempt, " +
                    "case When Sent=1 then 'YES' ELSE 'NO' end as [Sent],Sentat as [Sent At], SMSResponse as Response " +
                    "FROM neMessages WHERE 1=1 ";
            // CF.strdbSmallDateTime formats both picker values, and the condition starts with AND
            // so it can follow WHERE 1=1. No filter method is called in this method, so
            // ReportFilter is appended with whatever value it already holds.
            select += " AND Inserted Between '" + CF.strdbSmallDateTime(dateFrom.Value) + "' AND '" + CF.strdbSmallDateTime(dateTo.Value) + "'";
            select += this.ReportFilter + " ORDER BY Inserted";
            frmRepoViewer f = new frmRepoViewer();
            f.MdiParent = this.MdiParent;
            f.ReportWidth = 1200;
            f.begin();
            int lastRow = AppValues.A4MaxRow;
            using (BusinessLayer b = new BusinessLayer())
            {
                if (this.chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("CustomerReport", select);
                    }
                }
                else
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.ReportBySql(select, "SMS Report", ReportEngine.ReportSize.A4LS);
                    }
                }
            }
        }

        /// <summary>
        /// Lists e-mail rows from neemails in the selected Inserted range in the same layout as
        /// reportSMS, rendered on the A4LS size or saved as CSV.
        /// </summary>
        void reportEMAIL()
        {
            string select = "";
            select = "SELECT Inserted as [Requested], Emailid as [Email ID], Message ,Attempt, " +
                    "case When Sent=1 then 'YES' ELSE 'NO' end as [Sent],Sentat as [Sent At], Response as Response " +
                    "FROM neemails WHERE 1=1 ";
            select += " AND Inserted Between '" + CF.strdbSmallDateTime(dateFrom.Value) + "' AND '" + CF.strdbSmallDateTime(dateTo.Value) + "'";
            // sent=0 keeps only rows not marked as sent, so the listing shows e-mails still
            // waiting.
            select += " AND sent=0";
            select += this.ReportFilter + " ORDER BY Inserted";
            frmRepoViewer f = new frmRepoViewer();
            f.MdiParent = this.MdiParent;
            f.ReportWidth = 1200;
            f.begin();
            int lastRow = AppValues.A4MaxRow;
            using (BusinessLayer b = new BusinessLayer())
            {
                if (this.chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("CustomerReport", select);
                    }
                }
                else
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.ReportBySql(select, "SMS Report", ReportEngine.ReportSize.A4LS);
                    }
                }
            }
        }

        /// <summary>
        /// Lists materials tracked against each customer in MaterialTrack. It shows the tracking
        /// row's Updated date in style 103 and the material's SaleRate as Amount, rendered on A4 or
        /// saved as CSV.
        /// </summary>
        void reportCDReplacement()
        {
            filterCustomer();
            string select = "";
            // All three joins are INNER, so customers without MaterialTrack rows, and tracking
            // rows whose material or zone has no match, drop out.
            select = @"SELECT CustCode as [CUSTOMERID], CUSTOMERNAME as [CUSTOMER NAME], ADDRESS,z.Zone as [ZONE]
,convert(varchar,MT.Updated,103) as [Date of Replcement],m.description as [Material], m.SaleRate*1 as [Amount]
FROM Customer C
INNER JOIN MaterialTrack Mt on MT.CustomerId = c.CustCode
Inner Join Materials M on m.MatCode=mt.MatCode
INNER JOIN Zone Z on z.Zonecode = c.ZoneCode
 WHERE 1=1 ";
            select += ReportFilter + " ORDER BY CustomerName ";
            frmRepoViewer f = new frmRepoViewer();
            f.MdiParent = this.MdiParent;
            f.ReportWidth = 1200;
            f.begin();
            int lastRow = AppValues.A4MaxRow;
            using (BusinessLayer b = new BusinessLayer())
            {
                if (this.chkSaveAsCSV.Checked)
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.SaveAsCSV("ReplacementOnAMCReport", select);
                    }
                }
                else
                {
                    using (ReportEngine re = new ReportEngine())
                    {
                        re.ReportBySql(select, "Replacement on AMC Report ", ReportEngine.ReportSize.A4);
                    }
                }
            }
        }

        /// <summary>
        /// Lists job register entries with customer, type, priority, status, zone and the updating
        /// login, paged into a fixed ten-column viewer table. It applies the customer, job, machine
        /// and technician filters and, unlike the customer reports, checks no row limit.
        /// </summary>
        void reportJob()
        {
            int lastRow = 0;
            string qry = "";
            string where = "";
            // All four filter methods run before qry is combined with ReportFilter below.
            filterCustomer();
            filterJob();
            filterMachine();
            filterTechnician();
            // coalesce shows the first non-null of mobile1, mobile2, phone1 and phone2. The
            // JobAllocation join takes the allocation with the job's highest VisitId, and isnull
            // reports Visit as 0 when there is none. Logins is an INNER JOIN on UpdatedBy, so a
            // job whose updater has no Logins row is left out.
            qry = "SELECT c.CustomerName as [Customer Name],coalesce(mobile1,mobile2,phone1,phone2) as Phones, " +
                    "jr.JobId,isnull(ja.VisitId,0) as [Visit],jt.JobType as [Type],p.Description as [Priority]," +
                    "mct.MacType as Machine,js.Description as [Status], CommittedOn as [Committed On] " +
                    ",z.Zone,jr.updated,jr.SubStatus " +
                    ",L.UserId " +
                    " FROM JobRegister jr(nolock) " +
                    " INNER JOIN Customer c on c.CustCode=jr.CustomerId " +
                    " INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType " +
                    "INNER JOIN Priority p ON p.priority=jr.Priority " +
                    "INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus " +
                    "INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode " +
                    "INNEr JOIN Logins l (NOLOCK) ON l.LoginId=jr.UpdatedBy " +
                    "LEFT JOIN Machines m(NOLOCK) on jr.MachineId = m.MachineId " +
                    "LEFT JOIN MacType mct ON mct.MacTypeId=m.MachineType " +
                    "LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) ";
            where = " WHERE 1=1";
            // Rows are ordered by last update, then status id, then priority descending.
            qry = qry + where + ReportFilter + " ORDER BY jr.updated,js.JobstatusId,p.priority desc ";
            // The CSV export returns before the viewer is created or the query is run.
            if (chkSaveAsCSV.Checked)
            {
                using (ReportEngine re = new ReportEngine())
                {
                    re.SaveAsCSV("JobReport", qry);
                }
                return;
            }
            frmRepoViewer v = new frmRepoViewer();
            v.MdiParent = this.MdiParent;
            // ReportWidth 850 goes with the 800-wide table opened on each page.
            v.ReportWidth = 850;
            v.begin();
            lastRow = (AppValues.A4MaxRow + 1);
            using (BusinessLayer b = new BusinessLayer())
            {
                DataSet ds = b.fillDataset(qry);
                if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                    reportInProgress();
                    progressReset(ds.Tables[0].Rows.Count);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if ((lastRow > AppValues.A4MaxRow))
                        {
                            v.beginTable(0, 1, 0, 800);
                            v.beginRow();
                            // Title and ruler rows pass 10, the number of header cells written
                            // below. The title shows both picker dates in short date format.
                            v.cellData(10, AppValues.CompanyName, "title2");
                            v.endRow();
                            v.beginRow();
                            v.cellData(10, " Job Report between " + this.dateFrom.Value.ToShortDateString() + " and " + this.dateTo.Value.ToShortDateString(), "title4");
                            v.endRow();
                            v.beginRow();
                            v.cellRuler(10);
                            v.endRow();
                            v.beginRow();
                            // This overload takes a third value per heading (100, 80 or 50). The
                            // data rows below write their ten cells in the same order: job id,
                            // date, type, priority, customer, zone, committed, status, sub status,
                            // by.
                            v.cellData(0, 0, 100, "Job Id", "coldatabold");
                            v.cellData(0, 0, 80, "Date", "coldatabold");
                            v.cellData(0, 0, 80, "Type", "coldatabold");
                            v.cellData(0, 0, 80, "Priority", "coldatabold");
                            v.cellData(0, 0, 100, "Customer", "coldatabold");
                            v.cellData(0, 0, 80, "Zone", "coldatabold");
                            v.cellData(0, 0, 80, "Committed", "coldatabold");
                            v.cellData(0, 0, 80, "Status", "coldatabold");
                            v.cellData(0, 0, 50, "Sub Status", "coldatabold");
                            v.cellData(0, 0, 50, "By", "coldatabold");
                            v.endRow();
                            v.beginRow();
                            v.cellRuler(10);
                            v.endRow();
                            lastRow = 5;
                        }
                        v.beginRow();
                        // Job ids are shown with AppValues.JobIdPrefix in front, and the Date
                        // column comes from the row's Updated value through CF.dateTimeOf.
                        v.cellData(0, AppValues.JobIdPrefix + dr["JobId"].ToString(), "coldatasmall");
                        v.cellData(0, CF.dateTimeOf(dr["Updated"]).ToShortDateString(), "coldatasmall");
                        v.cellData(0, CF.stringOf(dr["Type"]), "coldatasmall");
                        v.cellData(0, CF.stringOf(dr["Priority"]), "coldatasmall");
                        v.cellData(0, CF.stringOf(dr["Customer Name"]), "coldatasmall");
                        v.cellData(0, CF.stringOf(dr["Zone"]), "coldatasmall");
                        v.cellData(0, CF.dateTimeOf(dr["Committed On"]).ToShortDateString(), "coldatasmall");
                        v.cellData(0, CF.stringOf(dr["Status"]), "coldatasmall");
                        v.cellData(0, CF.stringOf(dr["SubStatus"]), "coldatasmall");
                        v.cellData(0, CF.stringOf(dr["UserId"]), "coldatasmall");
                        v.endRow();
                        lastRow += 1;
                        if ((lastRow > AppValues.A4MaxRow))
                        {
                            v.endTable();
                            v.PageBreak();
                        }
                        this.progressIncrement();
                    }
                    // Same closing rule as the customer reports: the table is closed here only if
                    // the last page did not fill and close it inside the loop.
                    if ((lastRow <= AppValues.A4MaxRow))
                    {
                        v.endTable();
                    }
                    v.end();
                    v.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }

        void reportJobAllocation()
        {

        }
    }

}
