/*
 * Builds the contract, schedule, pending-amount and job-count reports of frmReportDatewise1, and
 * every method hands its result to ReportEngine either as a laid-out report or as CSV, depending
 * on chkSaveAsCSV. The SQL-based methods mostly call filterCustomer, plus filterContract or
 * filterContractSchedule, first. They then assemble query text from a fixed SELECT, an optional
 * technician condition and the ReportFilter field, and close it with GROUP BY and/or ORDER BY. The
 * three quantity reports instead fill a DataTable in memory, with one column per zone and one row
 * per complaint or reason, running one count query per row. They assign a job-date range to
 * ReportFilter, which replaces whatever an earlier report left there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ServiceCentre
{
    public partial class frmReportDatewise1 : Form
    {
        /// <summary>
        /// Contract listing with customer, zone, area, machine type, scheme, dates,
        /// completed-service count, technician and invoice total, ordered by contract start date.
        /// Grouping by con.contractid together with mct.MacType gives one row per contract and
        /// machine type. For example, a contract covering two machines of one type and one of
        /// another yields two rows.
        /// </summary>
        private void reportContracts()
        {
            // Both filter calls run before ReportFilter is read further down, so the text appended
            // to the query reflects the current form selections.
            filterCustomer();
            filterContract();
              // The Invoice Amount subquery sums NetAmount per contract, and it yields NULL when
              // the contract has no invoice rows. Technician is an empty string when TechId
              // matches no Employee row, because of the LEFT JOIN.
              string sql = "";
                        // The Completed count comes from a subquery on ContractServices, so it is
                        // not multiplied by the machine count through ContractMachines.
                        sql = " SELECT  c.CustomerName as [Customer Name]," +
                        "coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as Phones," +
                        "Z.Zone as [Zone],"+
                        "a.area as [Area]," +
                        "mct.MacType as [Machine]," +
                        "con.CallReferredBy as [Supported By]," +
                        "gct.ConType as [Type]," +
                        "gcs.ConScheme as [Scheme]," +
                        "con.ServiceCounts as [Counts]," +
                        "con.OnceInMonths as [Frequency]," +
                        "con.ContStartDate as [Start]," +
                        "con.ContEndDate as [End]," +
                        "isnull((SELECT count(s.CompletionDate) FROM ContractServices s (nolock) WHERE s.ContractId=con.ContractId),0) as [Completed] " +
                        ",con.EnrolType as [Enrollment] " +
                        ",isnull(emp.empName,'') as [Technician] " +
                        ",(SELECT sum(isnull(i.NetAmount,0)) from Invoice i where i.Contractid=con.contractid) as [Invoice Amount] "+
                        "FROM Contracts con (NOLOCK) " +
                        "  INNER JOIN ContractMachines cms(nolock) on cms.ContractId = con.ContractId " +
                        "INNER JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId "+
                        "INNER JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId "+
                        "INNER JOIN Machines m(nolock)  ON  m.MachineId = cms.MachineId " +
                        "INNER JOIN Customer c(nolock) ON c.CustCode=con.CustomerId  "+
                        "INNER JOIN MacType mct ON mct.MacTypeId=m.machineType  "+
                        "INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode  "+
                        "INNER JOIN Area a (nolock) ON a.Areacode=c.Areacode  "+
                        "LEFT JOIN ContractServices cs(nolock) on cs.ContractId = con.ContractId " +
                        "LEFT JOIN Employee emp (nolock) on emp.empid = con.TechId " +
                        "WHERE 1=1";

                    // A TechId above zero narrows the report to that technician's contracts. Zero
                    // or less leaves every technician in.
                    int TechId = CF.getIdFromListBox(lstTechnician);
                    if (TechId > 0)
                    {
                        sql = sql + " AND Con.TechId = " + TechId;
                    }
                    
                    // ReportFilter is spliced in after the WHERE conditions and before GROUP BY,
                    // so it has to be empty or a run of further conditions such as "AND ...".
                    // Otherwise the statement breaks.
                    sql += ReportFilter;
                    
                    // Every non-aggregated column in the SELECT appears here. The extra rows
                    // produced by the ContractMachines and ContractServices joins collapse into
                    // one row per group.
                    sql += " GROUP BY " +
                     " c.CustomerName,c.mobile1,c.mobile2,c.phone1,c.phone2,Z.Zone,a.area,mct.MacType,con.CallReferredBy,gct.ConType,gcs.ConScheme,con.ServiceCounts,con.OnceInMonths,con.ContStartDate,con.ContEndDate,con.EnrolType,emp.empname,con.contractid" +
                     "    ORDER BY con.ContStartDate ";
                    // The same SQL text feeds both branches. Only the output form depends on
                    // chkSaveAsCSV.
                    using (ReportEngine rep = new ReportEngine())
                    {
                        if (chkSaveAsCSV.Checked)
                        {                            
                            rep.SaveAsCSV("ContractReport", sql);
                        }
                        else
                        {
                            rep.ReportBySql(sql, "Contract Report", ReportEngine.ReportSize.A4LS);
                        }
                    }

        }
        /// <summary>
        /// Per-machine contract sheet with brand, capacity, model, serial, location, dd/mm/yyyy
        /// start and end dates (style 103), service counts, last completion and next due schedule.
        /// Row_Number numbers the grouped rows by start date, then customer code.
        /// </summary>
        private void reportContracts_ss()
        {
            filterCustomer();
            filterContract();
              string sql = "";
              // csd counts completed services per contract in a derived table, so the machine
              // joins cannot inflate it, and max() only lets it pass through the GROUP BY. cs
              // keeps only the contract's service rows whose ConSchedule equals one taken from
              // rows with neither a CompletionDate nor a JobId. cs1 is the row whose
              // CompletionDate equals the contract's latest, so a contract with no completion gets
              // NULL for Last Completed. Capacity is the Answer row for the question whose
              // lowercased text is 'capacity', mapped with MappingType 1 to the machine.
              sql = "SELECT  Row_Number() over(order by con.ContStartDate,c.custcode) as [S.No],c.custcode as [Customer Id],c.CustomerName as [Customer Name],mct.MacType as [Machine]," +
                        "isnull(BrandName,'') as [Brand Name],isnull(answer.answer,'') as [Capacity],isnull(ModelName,'') as [Model Name]"+
                        "  ,isnull(SerialNum,'') as [Serial No.],m.macLocation as [Location],"+
                        "isnull(convert(varchar,contStartDate,103),'') as [Start Date],isnull(convert(varchar,ContEndDate,103),'') as [End Date],"+
                        "isnull(CallReferredBy,'') as [Supported By] " +
                        ",con.ServiceCounts as [No of Services]" +
                        ",isnull(max(csd.Done),0) as [Service Done] " +
                        ",convert(varchar,cs1.CompletionDate,103) as [Last Completed]" +
                        ",(cs.ConSchedule) as [Next Due]" +
                        " " +
                        "FROM Contracts con (NOLOCK) " +
                        "  INNER JOIN ContractMachines cms(nolock) on cms.ContractId = con.ContractId " +
                        "INNER JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId " +
                        "INNER JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId " +
                        "INNER JOIN Machines m(nolock)  ON  m.MachineId = cms.MachineId " +
                        "INNER JOIN Customer c(nolock) ON c.CustCode=con.CustomerId  " +
                        "INNER JOIN MacType mct ON mct.MacTypeId=m.machineType  " +
                        "LEFT JOIN Answer On Answer.Questionid= (select Top 1 Questionid from question where lower(question)='capacity') AND MappingType=1 AND MappingId=m.MachineId " +
                        "LEFT JOIN ContractServices cs(nolock) ON cs.contractid=con.contractid AND  ConSchedule in (Select top 1 ConSchedule FROM ContractServices (NOLOCK) " +
                           " where ContractId=con.ContractId AND CompletionDate is null AND JobId is null) " +
                        "LEFT JOIN ContractServices cs1(nolock) ON cs1.contractid=con.contractid AND cs1.CompletionDate=(select max(CompletionDate) FROM ContractServices (Nolock) where ContractId=con.contractid)" +
                        " LEFT JOIN (SELECT ContractId, count(CompletionDate) as Done FROM ContractServices (NOLOCK) GROUP BY ContractId) csd ON csd.ContractId=con.ContractId" +
                        " WHERE 1=1";

                    int TechId = CF.getIdFromListBox(lstTechnician);
                    if (TechId > 0)
                    {
                        sql = sql + " AND Con.TechId = " + TechId;
                    }
                    
                    sql += ReportFilter;
                    
                    // The grouping has no contract id, so rows from different contracts that agree
                    // on every listed column fall into one group. The embedded line breaks are
                    // plain whitespace in the statement.
                    sql += " GROUP BY " +
                     " c.custcode,c.CustomerName,mct.MacType, BrandName,answer.answer,ModelName,SerialNum,m.macLocation" +
                     
                    ",contStartDate,ContEndDate,CallReferredBy,con.ServiceCounts,cs1.CompletionDate,cs.ConSchedule"+
                    "\r\n"+
                    "\r\n"+ 
                    "ORDER BY con.ContStartDate";
                    using (ReportEngine rep = new ReportEngine())
                    {
                        if (chkSaveAsCSV.Checked)
                        {
                            // This CSV call also passes the company name and a title line built
                            // from the chosen date range.
                            rep.SaveAsCSV("ContractReport", sql, AppValues.CompanyName, "Contract Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
                        }
                        else
                        {
                            rep.ReportBySql(sql, "Contract Report", ReportEngine.ReportSize.A3LS);
                        }
                    }

        }
        /// <summary>
        /// Lists active contracts with their zone, address, brand, machine type, dates, status from
        /// dbo.getContractStatus, and the unpaid balance on type-0 invoices, ordered by zone.
        /// </summary>
        private void reportAMCPending_cd()
        {
            filterCustomer();
            filterContract();
              // The INNER JOIN to Invoice with InvoiceType=0 drops any contract that has no such
              // invoice. Grouping on ModelName, SerialNum and macLocation gives one row per
              // machine, and each row carries the contract's whole balance. Worked example:
              // invoices of 5000 and 3000 with receipts of 2000 show 6000 on every machine row of
              // that contract. SL NO follows start date and customer code, while the rows
              // themselves are listed by zone.
              string sql = "";
              // Amount is the contract's invoice total minus its receipts, taken from subqueries
              // so the machine and receipt joins do not repeat them; an invoice with no receipts
              // contributes its full amount through the isnull.
              sql = @"SELECT  Row_Number() over(order by con.ContStartDate,c.custcode) as [SL NO]
,z.zone as [ZONE]
,c.custcode as [CUS_ID],c.CustomerName as [CUSTOMER NAME]
,(c.Address + '<br>' + isnull(c.landmark,'') + ' ' + isnull(c.city,'')) as [ADDRESS]
,isnull(BrandName,'') as [BRAND NAME],mct.MacType as [MAC TYPE]
,isnull(convert(varchar,contStartDate,103),'') as [START DATE]
,isnull(convert(varchar,ContEndDate,103),'') as [END DATE]
,dbo.getContractStatus(con.ContractId) as [STATUS]
,((SELECT isnull(sum(i.NetAmount),0) FROM Invoice i (NOLOCK) WHERE i.ContractId=con.ContractId AND i.InvoiceType=0) - (SELECT isnull(sum(r.Amount),0) FROM CustomerReceipts r (NOLOCK) INNER JOIN Invoice ri (NOLOCK) ON ri.InvoiceId=r.invoiceId WHERE ri.ContractId=con.ContractId AND ri.InvoiceType=0)) as [Amount in INR]
FROM Contracts con (NOLOCK)   
 inner JOIN ContractMachines cms(nolock) on cms.ContractId = con.ContractId  
 inner JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId 
 inner JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId 
 inner JOIN Machines m(nolock)  ON  m.MachineId = cms.MachineId  
 inner JOIN Customer c(nolock) ON c.CustCode=con.CustomerId   
 inner JOIN MacType mct ON mct.MacTypeId=m.machineType   
 INNER JOIN Zone z (nolock) ON z.zonecode=c.zonecode
 INNER JOIN Invoice inv(NOLOCK) on inv.ContractId=con.ContractId and InvoiceType=0
 LEFT JOIN CustomerReceipts cr(NOLOCK) on cr.invoiceId=inv.InvoiceId
 WHERE CON.ACTIVE=1 ";
 
 // The technician condition and ReportFilter are appended after the fixed "CON.ACTIVE=1" condition
 // and before the GROUP BY below.
 int TechId = CF.getIdFromListBox(lstTechnician);
                    if (TechId > 0)
                    {
                        sql = sql + " AND Con.TechId = " + TechId;
                    }
                    
                    sql += ReportFilter;
                    
                    sql += @" GROUP BY  z.zone,c.custcode,c.CustomerName,c.Address,c.landmark,c.city,mct.MacType,BrandName,ModelName,SerialNum,m.macLocation
,contStartDate,ContEndDate,con.Contractid
ORDER BY z.ZONE
";
                    using (ReportEngine rep = new ReportEngine())
                    {
                        if (chkSaveAsCSV.Checked)
                        {
                            rep.SaveAsCSV("AMCPendingReport", sql, AppValues.CompanyName, "AMC Pending Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
                        }
                        else
                        {
                            rep.ReportBySql(sql, "AMC Pending Report", ReportEngine.ReportSize.A3LS);
                        }
                    }

        }
        /// <summary>
        /// Lists every scheduled routine service of active contracts whose schedule date lies
        /// between dateFrom and dateTo. Each service row of each machine gets its own line, with no
        /// grouping.
        /// </summary>
        private void reportRoutineServiceScheduled_cd()
        {
            // Only the customer filter is prepared here; filterContract is not called before
            // ReportFilter is appended.
            filterCustomer();
                string sql="";
                          sql = @"SELECT  Row_Number() over(order by z.zone,Con.ContractId,cs.contractcount) as [SL NO]
,z.zone as [ZONE]
,c.custcode as [CUS_ID],c.CustomerName as [CUSTOMER NAME]
,(c.Address + '<br>' + isnull(c.landmark,'') + ' ' + isnull(c.city,'')) as [ADDRESS]
,isnull(BrandName,'') as [BRAND NAME],mct.MacType as [MAC TYPE]
,cs.ConSchedule as [Schedule]
FROM Contracts con (NOLOCK)   
 inner JOIN ContractMachines cms(nolock) on cms.ContractId = con.ContractId  
 inner JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId 
 inner JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId 
 inner JOIN Machines m(nolock)  ON  m.MachineId = cms.MachineId  
 inner JOIN Customer c(nolock) ON c.CustCode=con.CustomerId   
 inner JOIN MacType mct ON mct.MacTypeId=m.machineType   
 INNER JOIN Zone z (nolock) ON z.zonecode=c.zonecode
 LEFT JOIN ContractServices cs(nolock) on cs.contractid=con.contractid
 WHERE CON.ACTIVE=1 ";

                    // Because this condition sits in WHERE, a contract with no ContractServices
                    // row in range has NULL in cs and drops out, despite the LEFT JOIN.
                    sql += " AND cs.conscheduledate between '" + CF.sqlDateOf(dateFrom.Value) + "' AND '" + CF.sqlDateOf(dateTo.Value) + "'";
                    int TechId = CF.getIdFromListBox(lstTechnician);
                    if (TechId > 0)
                    {
                        sql = sql + " AND Con.TechId = " + TechId;
                    }
                    
                    sql += ReportFilter;
                    
                    // These ORDER BY keys match the Row_Number ordering, so SL NO counts 1, 2, 3
                    // straight down the listed rows.
                    sql += " ORDER BY z.zone,Con.ContractId,cs.contractcount";
                    using (ReportEngine rep = new ReportEngine())
                    {
                        if (chkSaveAsCSV.Checked)
                        {
                            rep.SaveAsCSV("RoutineServiceScheduledReport", sql, AppValues.CompanyName, "Routine Service Scheduled Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
                        }
                        else
                        {
                            rep.ReportBySql(sql, "Routine Service Scheduled Report", ReportEngine.ReportSize.A3LS);
                        }
                    }
        }

        /// <summary>
        /// Same contract listing as reportContracts without the technician, supported-by and
        /// invoice columns. It takes no technician condition, so only ReportFilter narrows it.
        /// Output is titled Maintenance Report, but the CSV name is still ContractReport.
        /// </summary>
        private void reportCDMaintenance()
        {
            filterCustomer();
            filterContract();
            string sql = "";
            sql = " SELECT  c.CustomerName as [Customer Name]," +
                        "coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as Phones," +
                        "Z.Zone as [Zone]," +
                        "a.area as [Area]," +
                        "mct.MacType as [Machine]," +
                        "gct.ConType as [Type]," +
                        "gcs.ConScheme as [Scheme]," +
                        "con.ServiceCounts as [Counts]," +
                        "con.OnceInMonths as [Frequency]," +
                        "con.ContStartDate as [Start]," +
                        "con.ContEndDate as [End]," +
                        "isnull((SELECT count(s.CompletionDate) FROM ContractServices s (nolock) WHERE s.ContractId=con.ContractId),0) as [Completed] " +
                        "FROM Contracts con (NOLOCK) " +
                        "  INNER JOIN ContractMachines cms(nolock) on cms.ContractId = con.ContractId " +
                        "INNER JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId " +
                        "INNER JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId " +
                        "INNER JOIN Machines m(nolock)  ON  m.MachineId = cms.MachineId " +
                        "INNER JOIN Customer c(nolock) ON c.CustCode=con.CustomerId  " +
                        "INNER JOIN MacType mct ON mct.MacTypeId=m.machineType  " +
                        "INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode  " +
                        "INNER JOIN Area a (nolock) ON a.Areacode=c.Areacode  " +
                        "LEFT JOIN ContractServices cs(nolock) on cs.ContractId = con.ContractId " +
                        "WHERE 1=1";


            sql += ReportFilter;

            // con.CallReferredBy and con.ContractId are grouped without being selected. Rows
            // therefore stay one per contract and machine type, even when two contracts share
            // every shown column.
            sql += " GROUP BY " +
             " c.CustomerName,c.mobile1,c.mobile2,c.phone1,c.phone2,Z.Zone,a.area,mct.MacType,con.CallReferredBy,gct.ConType,gcs.ConScheme,con.ServiceCounts,con.OnceInMonths,con.ContStartDate,con.ContEndDate,con.ContractId" +
             "  ORDER BY con.ContStartDate ";
            using (ReportEngine rep = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    rep.SaveAsCSV("ContractReport", sql);
                }
                else
                {
                    rep.ReportBySql(sql, "Maintenance Report", ReportEngine.ReportSize.A4LS);
                }
            }

        }


        /// <summary>
        /// Builds a complaint-by-zone count table. The first two columns hold the serial number and
        /// complaint text, followed by one integer column per zone, and each cell holds the number
        /// of jobs with that main complaint in that zone within the date range.
        /// </summary>
        private void reportComplaintQuantity()
        {

            string date1from = CF.sqlDateOf(dateFrom.Value);
            // Using the day after dateTo as the upper end lets the BETWEEN range reach beyond the
            // start of the last chosen day.
            string date1to = CF.sqlDateOf(dateTo.Value.AddDays(1));
            // Assigning ReportFilter here replaces any value left by an earlier report, and that
            // value stays in the field after this method returns.
            ReportFilter = " AND jr.JobDate between '" + date1from + "' AND '" + date1to + "' ";
            // create the report table
            DataTable dtReport = new DataTable("Report");
            using (BusinessLayer bl = new BusinessLayer())
            {

                Dictionary<int, string> zones = new Dictionary<int, string>();
                // DISTINCT removes repeated code-and-name pairs only. Two codes sharing one zone
                // name still reach the loop below.
                DataTable dtZones = bl.fillDataTable("SELECT Distinct ZoneCode,Zone FROM Zone (nolock)");
                DataTable dtComplaints = bl.fillDataTable("SELECT * FROM compliants (nolock)");

                dtReport.Columns.Add(new DataColumn("S.No.", typeof(string)));
                dtReport.Columns.Add(new DataColumn("Complaint", typeof(string)));

                //generate columns for zone wise
                foreach (DataRow rZone in dtZones.Rows)
                {
                    DataColumn d = new DataColumn(rZone["Zone"].ToString(), typeof(int));
                    // A zone whose name already exists as a column makes Columns.Add throw before
                    // zones.Add runs. The catch then skips it, so it gets neither a column nor a
                    // key.
                    try
                    {
                        dtReport.Columns.Add(d);
                        zones.Add(CF.intOf(rZone["ZoneCode"]), rZone["Zone"].ToString());
                    }
                    catch (Exception)
                    {

                    }
                }
                // cRow gives the serial number stored as text in column 0. It rises once per
                // complaint row.
                int cRow = 1;
                foreach (DataRow complaint in dtComplaints.Rows)
                {
                    object[] ob = new object[dtReport.Columns.Count];
                    // CopyTo fills the array with the DataColumn objects themselves. Slots 0 and 1
                    // and one slot per zone key are then overwritten before the row is added.
                    dtReport.Columns.CopyTo(ob, 0);
                    ob.SetValue(cRow.ToString(), 0);
                    ob.SetValue(complaint["Description"].ToString(), 1);
                    // Doubling single quotes keeps a description containing an apostrophe from
                    // ending the SQL string literal early. Jobs whose customer is missing or has
                    // no zone are counted under ZoneCode 0 through the isnull.
                    string sql = @"SELECT isnull(ZoneCode,0) as [ZoneCode],Count(jobId) as [totals] FROM JobRegister jr(NOLOCK)
                                        LEFT JOIN Customer c(NOLOCK) on jr.customerid=c.custcode
                                        WHERE jr.MainComplaint='" + complaint["Description"].ToString().Replace("'", "''") + "' " + ReportFilter + " Group by isnull(ZoneCode,0)";
                    DataTable counts = bl.fillDataTable(sql);
                    int colIndex = 2;
                    // Counts go into consecutive columns starting at index 2, one per zone key. A
                    // zone with no row in counts gets 0. Example: count rows (1,5) and (3,2)
                    // against keys 1, 2, 3 give 5, 0, 2.
                    foreach (int z in zones.Keys)
                    {
                        int count = 0;
                        foreach (DataRow c in counts.Rows)
                        {
                            if (CF.intOf(c["ZoneCode"]) == z)
                            {
                                count = CF.intOf(c["totals"]);
                                break;
                            }
                        }
                        ob.SetValue(count, colIndex);
                        colIndex++;
                    }
                    // A new BusinessLayer query runs for every complaint, so a table of N
                    // complaints costs N count queries plus the two lookups above.
                    dtReport.Rows.Add(ob);
                    cRow++;
                }

            }
            using (ReportEngine rep = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    rep.SaveAsCSVByDataTable("ComplaintQuantityReport", dtReport);
                }
                else
                {
                    rep.ReportByDataTable(dtReport, "Complaint Quantity Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), ReportEngine.ReportSize.A4);
                }
            }

        }
        /// <summary>
        /// Same layout as reportComplaintQuantity, but its rows come from G_Reason sorted by Reason
        /// and its jobs are matched on SubStatus instead of MainComplaint.
        /// </summary>
        private void reportReasonQuantity()
        {

            string date1from = CF.sqlDateOf(dateFrom.Value);
            string date1to = CF.sqlDateOf(dateTo.Value.AddDays(1));
            ReportFilter = " AND jr.JobDate between '" + date1from + "' AND '" + date1to + "' ";
            // create the report table
            DataTable dtReport = new DataTable("Report");
            using (BusinessLayer bl = new BusinessLayer())
            {

                Dictionary<int, string> zones = new Dictionary<int, string>();
                // This reads all Zone rows without DISTINCT, so a repeated zone name is only
                // caught by the try block below.
                DataTable dtZones = bl.fillDataTable("SELECT * FROM Zone (nolock)");
                DataTable dtReasons = bl.fillDataTable("SELECT * FROM G_Reason (nolock) order by Reason");

                dtReport.Columns.Add(new DataColumn("S.No.", typeof(string)));
                dtReport.Columns.Add(new DataColumn("Reason", typeof(string)));

                //generate columns for zone wise
                foreach (DataRow rZone in dtZones.Rows)
                {
                    // Here the DataColumn is created inside the try, and an empty catch skips any
                    // zone that fails on a duplicate column name.
                    try
                    {
                        DataColumn d = new DataColumn(rZone["Zone"].ToString(), typeof(int));
                        dtReport.Columns.Add(d);
                        zones.Add(CF.intOf(rZone["ZoneCode"]), rZone["Zone"].ToString());

                    }
                    catch { }
                }
                int cRow = 1;
                foreach (DataRow complaint in dtReasons.Rows)
                {
                    object[] ob = new object[dtReport.Columns.Count];
                    dtReport.Columns.CopyTo(ob, 0);
                    ob.SetValue(cRow.ToString(), 0);
                    ob.SetValue(complaint["Reason"].ToString(), 1);
                    string sql = @"SELECT isnull(ZoneCode,0) as [ZoneCode],Count(jobId) as [totals] FROM jobregister jr(NOLOCK)
                                        LEFT JOIN Customer c(NOLOCK) on jr.customerid=c.custcode
                                        WHERE jr.SubStatus='" + complaint["Reason"].ToString().Replace("'", "''") + "' " + ReportFilter + " Group by isnull(ZoneCode,0)";
                    DataTable counts = bl.fillDataTable(sql);
                    int colIndex = 2;
                    foreach (int z in zones.Keys)
                    {
                        int count = 0;
                        foreach (DataRow c in counts.Rows)
                        {
                            if (CF.intOf(c["ZoneCode"]) == z)
                            {
                                count = CF.intOf(c["totals"]);
                                break;
                            }
                        }
                        ob.SetValue(count, colIndex);
                        colIndex++;
                    }
                    dtReport.Rows.Add(ob);
                    cRow++;
                }

            }
            using (ReportEngine rep = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    rep.SaveAsCSVByDataTable("ReasonQuantityReport", dtReport);
                }
                else
                {
                    rep.ReportByDataTable(dtReport, "Reason Quantity Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), ReportEngine.ReportSize.A4);
                }
            }

        }


        /// <summary>
        /// Reason-by-zone job counts in the same form as reportReasonQuantity, without the serial
        /// number column. Reason text is column 0 and zones start at column 1.
        /// </summary>
        private void reportCDReasonforPending()
        {

            string date1from = CF.sqlDateOf(dateFrom.Value);
            string date1to = CF.sqlDateOf(dateTo.Value.AddDays(1));
            ReportFilter = " AND jr.JobDate between '" + date1from + "' AND '" + date1to + "' ";
            // create the report table
            DataTable dtReport = new DataTable("Report");
            using (BusinessLayer bl = new BusinessLayer())
            {

                Dictionary<int, string> zones = new Dictionary<int, string>();
                DataTable dtZones = bl.fillDataTable("SELECT * FROM Zone (nolock)");
                DataTable dtReasons = bl.fillDataTable("SELECT * FROM G_Reason (nolock) order by Reason");

                dtReport.Columns.Add(new DataColumn("Reason", typeof(string)));

                //generate columns for zone wise
                foreach (DataRow rZone in dtZones.Rows)
                {
                    // This loop has no try block, so a repeated zone name or zone code throws out
                    // of the method before any output is produced.
                    DataColumn d = new DataColumn(rZone["Zone"].ToString(), typeof(int));
                    dtReport.Columns.Add(d);
                    zones.Add(CF.intOf(rZone["ZoneCode"]), rZone["Zone"].ToString());
                }
                foreach (DataRow complaint in dtReasons.Rows)
                {
                    object[] ob = new object[dtReport.Columns.Count];
                    dtReport.Columns.CopyTo(ob, 0);
                    ob.SetValue(complaint["Reason"].ToString(), 0);
                    string sql = @"SELECT isnull(ZoneCode,0) as [ZoneCode],Count(jobId) as [totals] FROM jobregister jr(NOLOCK)
                                        LEFT JOIN Customer c(NOLOCK) on jr.customerid=c.custcode
                                        WHERE jr.SubStatus='" + complaint["Reason"].ToString().Replace("'", "''") + "' " + ReportFilter + " Group by isnull(ZoneCode,0)";
                    DataTable counts = bl.fillDataTable(sql);
                    // Zone counts start at index 1 here because the only leading column is the
                    // reason.
                    int colIndex = 1;
                    foreach (int z in zones.Keys)
                    {
                        int count = 0;
                        foreach (DataRow c in counts.Rows)
                        {
                            if (CF.intOf(c["ZoneCode"]) == z)
                            {
                                count = CF.intOf(c["totals"]);
                                break;
                            }
                        }
                        ob.SetValue(count, colIndex);
                        colIndex++;
                    }
                    dtReport.Rows.Add(ob);

                }

            }
            using (ReportEngine rep = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    rep.SaveAsCSVByDataTable("ReasonForPendingReport", dtReport);
                }
                else
                {
                    rep.ReportByDataTable(dtReport, "Reason for Pending Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), ReportEngine.ReportSize.A4);
                }
            }

        }
        /// <summary>
        /// Per-zone job totals over the whole JobRegister, ignoring dateFrom, dateTo, lstTechnician
        /// and ReportFilter.
        /// </summary>
        private void reportCDZoneCallStatus()
        {
            // Each LEFT JOIN back to JobRegister on the same JobId matches only when its status
            // test holds, and count() skips NULLs, so each column works as a conditional count.
            // Worked example: a zone with jobs of status 10, 40 updated today and 50 updated
            // earlier shows Received 3, Completed 2, Pending 1 and Completed Today 1. Jobs whose
            // customer has no Customer or Zone row are left out by the INNER JOINs.
            string sql = @"SELECT z.Zone as [Zone], count(jr.JobId) as [Calls Received]
,count(jc.Jobid) as [Completed]
,count(jp.JobId) as [Pending]
,count(jcToday.JobId) as [Completed Today] FROM 
JobRegister JR
INNER JOIN Customer C on C.CustCode = jr.CustomerId
INNER JOIN Zone Z on c.ZoneCode = z.ZoneCode
LEFT Join JobRegister jc on jc.JobId=jr.JobId and jc.Jobstatus>=31
LEFT JOIN JobRegister jp on jp.jobid=jr.jobid and jp.JobStatus<31 
LEFT JOIN JobRegister jcToday on jcToday.jobid=jr.jobid and jcToday.JobStatus>=31 and datediff(d,jcToday.Updated,getdate())=0
Group By z.Zone";
            using (ReportEngine report = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    report.SaveAsCSV("Zonewise Call Status Report", sql);
                }
                else
                {
                    report.ReportBySql(sql, "Zonewise Call Status Report", ReportEngine.ReportSize.A4);
                }

            }
        }

        /// <summary>
        /// Contract schedule listing of customer, machine, contract terms, end date, service
        /// counts, last completion and next due schedule. It is restricted to contracts with no
        /// JobRegister row below status 98.
        /// </summary>
        private void reportContractSchedule()
        {
            filterCustomer();

                filterContractSchedule();
                // Contract End Date joins the day, month name and year with hyphens. Services Done
                // is the ContractCount stored on the latest completed service row, or 0 when none
                // exists. The machine joins are LEFT and there is no GROUP BY, so a contract with
                // several machines appears once per machine. ReportFilter lands between the NOT IN
                // condition and ORDER BY. SQL Server sorts a NULL next schedule date first in
                // ascending order.
                string sql =
                        "select " +
            " (c.CustomerName + ', ' + c.Address + '-'+ coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2)) as [Customer Detail]" +
            ",(mct.MacType + '-' + mac.BrandName) as [Machine Details]" +
            ",mac.modelname as [Model]" +
            ",mac.serialnum as [Asset Id]" +
            ",(gct.ConType +'-'+gcs.ConScheme) as [Contract Details]" +
            ",con.OnceInMonths as [Service in months]" +
            ",(datename(day,ContEndDate)+'-'+datename" +
            "(month,ContEndDate)+'-'+datename(year,ContEndDate)) as [Contract End Date]" +
            ",con.ServiceCounts as [No. Services]" +
            ",isnull(cs1.ContractCount,0) as [Services Done] " +
            ", convert(varchar,cs1.CompletionDate,103) as [Last Completed]" +
            ",(cs.ConSchedule) as [Next Due]" +

            " from contracts con(nolock)  " +
                        "INNER JOIN Customer c(NOLOCK) on c.CustCode=con.CustomerId " +
                        "LEFT JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId " +
                        "LEFT JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId " +
                        "LEFT JOIN ContractServices cs(nolock) ON cs.contractid=con.contractid AND  ConSchedule in (Select top 1 ConSchedule FROM ContractServices (NOLOCK) " +
                        " where ContractId=con.ContractId AND CompletionDate is null AND JobId is null) " +
                        "LEFT JOIN ContractMachines cm(nolock) ON cm.Contractid=con.Contractid " +
                        "LEFT JOIN Machines mac(nolock) on mac.MachineId=cm.MachineId  " +
                        "LEFT JOIN MacType mct(nolock) on mct.MacTypeId=mac.machineType  " +
                        "LEFT JOIN ContractServices cs1(nolock) ON cs1.contractid=con.contractid AND cs1.CompletionDate=(select max(CompletionDate) FROM ContractServices (Nolock) where ContractId=con.contractid) " +
                        " WHERE con.ContractId Not in (Select ContractId from JobRegister (NOLOCK) WHERE Contractid = con.ContractId AND JobStatus<98) " + ReportFilter + " ORDER BY (cs.conScheduleDate) ";
                using (ReportEngine rep = new ReportEngine())
                {
                    if (chkSaveAsCSV.Checked)
                    {
                        rep.SaveAsCSV("ContractScheduleReport", sql);
                    }
                    else
                    {
                        rep.ReportBySql(sql, "Contract Schedule Report", ReportEngine.ReportSize.A4LS);
                    }
                }
        }
        /// <summary>
        /// Spreadsheet form of the contract schedule, with capacity, serial, location and service
        /// counts, grouped and numbered by customer code.
        /// </summary>
        private void reportContractSchedule_ss()
        {
            filterCustomer();
                 filterContractSchedule();
                // Service Done comes from the csd derived table of completed-service counts per
                // contract, passed through max() so it can sit beside the GROUP BY. The NOT IN job
                // condition and ReportFilter apply before grouping. Rows list by customer code and
                // then start date, while S.No follows customer code alone.
                string sql =
                       "SELECT  Row_Number() over(order by c.custcode) as [S.No],c.custcode as [Customer Id],c.CustomerName as [Customer Name],mct.MacType as [Machine]," +
                        "isnull(BrandName,'') as [Brand Name],isnull(answer.answer,'') as [Capacity],isnull(ModelName,'') as [Model Name]" +
                        "  ,isnull(SerialNum,'') as [Serial No.],mac.macLocation as [Location]," +
                        "isnull(convert(varchar,contStartDate,103),'') as [Start Date],isnull(convert(varchar,ContEndDate,103),'') as [End Date]," +
                        "isnull(CallReferredBy,'') as [Supported By] " +
                        ",con.ServiceCounts as [No of Services]" +
                        ",isnull(max(csd.Done),0) as [Service Done] " +
                        ",convert(varchar,cs1.CompletionDate,103) as [Last Completed]" +
                        ",(cs.ConSchedule) as [Next Due]" +

                        " from contracts con(nolock)  " +
                        "INNER JOIN Customer c(NOLOCK) on c.CustCode=con.CustomerId " +
                        "LEFT JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId " +
                        "LEFT JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId " +
                        "LEFT JOIN ContractServices cs(nolock) ON cs.contractid=con.contractid AND  ConSchedule in (Select top 1 ConSchedule FROM ContractServices (NOLOCK) " +
                        " where ContractId=con.ContractId AND CompletionDate is null AND JobId is null) " +
                        "LEFT JOIN ContractMachines cm(nolock) ON cm.Contractid=con.Contractid " +
                        "LEFT JOIN Machines mac(nolock) on mac.MachineId=cm.MachineId  " +
                        "LEFT JOIN MacType mct(nolock) on mct.MacTypeId=mac.machineType  " +
                        "LEFT JOIN ContractServices cs1(nolock) ON cs1.contractid=con.contractid AND cs1.CompletionDate=(select max(CompletionDate) FROM ContractServices (Nolock) where ContractId=con.contractid) " +
                        "LEFT JOIN Answer On Answer.Questionid= (select Top 1 Questionid from question where lower(question)='capacity') AND MappingType=1 AND MappingId=mac.MachineId " +
                        "LEFT JOIN (SELECT ContractId, count(CompletionDate) as Done FROM ContractServices (NOLOCK) GROUP BY ContractId) csd ON csd.ContractId=con.ContractId " +
                        " WHERE con.ContractId Not in (Select ContractId from JobRegister (NOLOCK) WHERE Contractid = con.ContractId AND JobStatus<98) " + ReportFilter + " GROUP BY c.custcode "+
                    ",c.CustomerName ,mct.MacType, BrandName,answer.answer,ModelName,SerialNum,mac.macLocation " +
                    ",contStartDate,ContEndDate,CallReferredBy,con.ServiceCounts ,cs1.CompletionDate,cs.ConSchedule " +
                    " ORDER BY c.custcode,con.ContStartDate ";
                using (ReportEngine rep = new ReportEngine())
                {
                    if (chkSaveAsCSV.Checked)
                    {
                        rep.SaveAsCSV("ContractScheduleReport", sql);
                    }
                    else
                    {
                        rep.ReportBySql(sql, "Contract Schedule Report", ReportEngine.ReportSize.A4LS);
                    }
                }
        }
    } // cls
} // ns
