/*
 * Produces the form's date-wise reports. Each method builds SQL from fixed text, the shared
 * ReportFilter string and the dateFrom/dateTo pickers. It then hands the SQL, or a DataTable it
 * assembled, to ReportEngine, which saves a CSV when chkSaveAsCSV is checked and otherwise shows a
 * report. The filter helpers run before ReportFilter is read, so their conditions reach the WHERE
 * clause, while the job-count pivots overwrite ReportFilter with a job-date range. The EMI report
 * lays out its own pages through frmRepoViewer, adding headers and page breaks by row count.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

namespace ServiceCentre
{
    public partial class frmReportDatewise
    {
        /// <summary>
        /// Lists contracts with customer, phone, zone, area, machine type, scheme, service plan and
        /// how many scheduled services have a completion date. filterCustomer and filterContract
        /// run before ReportFilter is appended after the WHERE 1=1 anchor, which lets every
        /// appended condition begin with AND.
        /// </summary>
        private void reportCDMaintenance()
        {
            filterCustomer();
            filterContract();
            string strSql = "";
            // The Completed subquery counts only non-null CompletionDate values, and isnull turns
            // a contract without service rows into 0; three scheduled services with two completed
            // give 2. The LEFT JOIN to ContractServices repeats each contract once per service
            // row, which the GROUP BY below collapses.
            strSql = "SELECT  c.CustomerName as [Customer Name],coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as Phones,Z.Zone as [Zone],a.area as [Area],mct.MacType as [Machine],gct.ConType as [Type],gcs.ConScheme as [Scheme],con.ServiceCounts as [Counts],con.OnceInMonths as [Frequency],con.ContStartDate as [Start],con.ContEndDate as [End],isnull((SELECT count(s.CompletionDate) FROM ContractServices s (nolock) WHERE s.ContractId=con.ContractId),0) as [Completed]  FROM Contracts con (NOLOCK)   INNER JOIN ContractMachines cms(nolock) on cms.ContractId = con.ContractId  INNER JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId INNER JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId INNER JOIN Machines m(nolock)  ON  m.MachineId = cms.MachineId  INNER JOIN Customer c(nolock) ON c.CustCode=con.CustomerId   INNER JOIN MacType mct ON mct.MacTypeId=m.machineType   INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode   INNER JOIN Area a (nolock) ON a.Areacode=c.Areacode   LEFT JOIN ContractServices cs(nolock) on cs.ContractId = con.ContractId  WHERE 1=1";
            strSql += ReportFilter;
            // Grouping on ContractId plus every selected field leaves one row per contract and
            // machine type, so two machines of different types under one contract still give two
            // rows. Rows are ordered by contract start date.
            strSql += " GROUP BY  c.CustomerName,c.mobile1,c.mobile2,c.phone1,c.phone2,Z.Zone,a.area,mct.MacType,con.CallReferredBy,gct.ConType,gcs.ConScheme,con.ServiceCounts,con.OnceInMonths,con.ContStartDate,con.ContEndDate,con.ContractId  ORDER BY con.ContStartDate ";

            // The same output switch is used by every report here: a CSV file when the checkbox is
            // ticked, otherwise a landscape A4 report run from the same SQL.
            using (ReportEngine reportEngine = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    reportEngine.SaveAsCSV("ContractReport", strSql);
                }
                else
                {
                    reportEngine.ReportBySql(strSql, "Maintenance Report", ReportEngine.ReportSize.A4LS);
                }
            }
        }

        /// <summary>
        /// Builds a complaint-by-zone matrix in memory. There is one row per entry of the
        /// compliants table and one integer column per zone. Each cell holds the number of jobs in
        /// the date range whose MainComplaint equals that description and whose customer is in that
        /// zone. Because the table is built here, ReportEngine receives a DataTable rather than
        /// SQL.
        /// </summary>
        private void reportComplaintQuantity()
        {
            string strdateFrom = CF.sqlDateOf(dateFrom.Value);
            // One day is added to the To date so jobs stamped at any time on the last chosen day
            // fall inside BETWEEN. A To date at midnight becomes midnight at the start of the
            // following day.
            string strdateTo = CF.sqlDateOf(dateTo.Value.AddDays(1));
            // ReportFilter is assigned, not appended, so only the job-date range applies to the
            // per-complaint queries below. Conditions left by earlier filter calls are dropped.
            ReportFilter = " AND jr.JobDate between '" + strdateFrom + "' AND '" + strdateTo + "' ";


            DataTable dt = new DataTable("Report");
            using (BusinessLayer businessLayer = new BusinessLayer())
            {
                // Maps ZoneCode to zone name for each zone that received a column. Its keys decide
                // the order in which counts are written into each row.
                Dictionary<int, string> zones = new Dictionary<int, string>();

                DataTable dtzones = businessLayer.fillDataTable(@"SELECT Distinct ZoneCode,Zone FROM Zone (nolock)");
                DataTable dtcomplaint = businessLayer.fillDataTable(@"SELECT * FROM compliants (nolock)");

                dt.Columns.Add(new DataColumn("S.No.", typeof(string)));
                dt.Columns.Add(new DataColumn("Complaint", typeof(string)));
                // Columns 0 and 1 hold the serial number and complaint text, so zone columns start
                // at index 2.
                foreach (DataRow drz in dtzones.Rows)
                {
                    DataColumn dcz = new DataColumn(drz["Zone"].ToString(), typeof(int));
                    try
                    {
                        dt.Columns.Add(dcz);
                        zones.Add(CF.intOf(drz["ZoneCode"]), drz["Zone"].ToString());
                    }
                    catch (Exception)
                    {

                    }
                }

                int slNo = 1;
                foreach (DataRow drm in dtcomplaint.Rows)
                {
                    // The array is sized to the final column count, and CopyTo first fills it with
                    // the DataColumn objects. Every slot is then overwritten by the serial number,
                    // the description and one count per zone.
                    object[] drdata = new object[dt.Columns.Count];
                    dt.Columns.CopyTo(drdata, 0);
                    drdata.SetValue(slNo.ToString(), 0);
                    drdata.SetValue(drm["Description"].ToString(), 1);


                    // One grouped query runs per complaint and returns job counts by customer
                    // zone. The LEFT JOIN keeps jobs without a matching customer, and isnull files
                    // them under ZoneCode 0, which appears only if some zone has code 0. Single
                    // quotes in the description are doubled so the SQL literal stays intact.
                    String strSql = @"SELECT isnull(ZoneCode,0) as [ZoneCode],Count(jobId) as [totals] FROM JobRegister jr(NOLOCK)
                                        LEFT JOIN Customer c(NOLOCK) on jr.customerid=c.custcode
                                        WHERE jr.MainComplaint='" + drm["Description"].ToString().Replace("'", "''") + @"' " + ReportFilter + @" Group by isnull(ZoneCode,0)";
                    DataTable dtzonecounts = businessLayer.fillDataTable(strSql);

                    // Index 2 is the first zone column, and i advances once per key. The counts
                    // therefore line up with the zone columns as long as zones.Keys enumerates in
                    // the order the zones were added.
                    int i = 2;
                    foreach (int zno in zones.Keys)
                    {
                        // A zone missing from the grouped result keeps 0. If the query returns
                        // (1,5) and (3,2) and the zones are 1, 2 and 3, the row receives 5, 0, 2.
                        int count = 0;
                        foreach (DataRow drt in dtzonecounts.Rows)
                        {
                            if (CF.intOf(drt["ZoneCode"]) == zno)
                            {
                                count = CF.intOf(drt["totals"]);
                                break;
                            }
                        }
                        drdata.SetValue(count, i);
                        i++;
                    }
                    dt.Rows.Add(drdata);
                    slNo++;
                }
            }

            // The DataTable column names, including the zone names, become the report headings.
            // The title shows the dates as picked, not the extended upper bound.
            using (ReportEngine reportEngine = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    reportEngine.SaveAsCSVByDataTable("ComplaintQuantityReport", dt);
                }
                else
                {
                    reportEngine.ReportByDataTable(dt, "Complaint Quantity Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), ReportEngine.ReportSize.A4);
                }
            }
        }

        /// <summary>
        /// Builds the same zone pivot as the complaint report, but its rows are the G_Reason
        /// entries in alphabetical order. Each cell counts jobs whose SubStatus equals the reason
        /// text.
        /// </summary>
        private void reportReasonQuantity()
        {
            string strdateFrom = CF.sqlDateOf(dateFrom.Value);
            string strdateTo = CF.sqlDateOf(dateTo.Value.AddDays(1));
            ReportFilter = " AND jr.JobDate between '" + strdateFrom + "' AND '" + strdateTo + "' ";

            DataTable dt = new DataTable("Report");
            using (BusinessLayer businessLayer = new BusinessLayer())
            {
                Dictionary<int, string> zones = new Dictionary<int, string>();

                // All Zone rows are read here, not distinct ones. A repeated zone name makes
                // Columns.Add throw, and the try block then skips that zone.
                DataTable dtzones = businessLayer.fillDataTable("SELECT * FROM Zone (nolock)");
                DataTable dtReasons = businessLayer.fillDataTable("SELECT * FROM G_Reason (nolock) order by Reason");

                dt.Columns.Add(new DataColumn("S.No.", typeof(string)));
                dt.Columns.Add(new DataColumn("Reason", typeof(string)));
                foreach (DataRow drz in dtzones.Rows)
                {
                    try
                    {
                        DataColumn dcz = new DataColumn(drz["Zone"].ToString(), typeof(int));
                        dt.Columns.Add(dcz);
                        zones.Add(CF.intOf(drz["ZoneCode"]), drz["Zone"].ToString());
                    }
                    catch
                    { }
                }

                int slNo = 1;
                foreach (DataRow drm in dtReasons.Rows)
                {
                    object[] drdata = new object[dt.Columns.Count];
                    dt.Columns.CopyTo(drdata, 0);
                    drdata.SetValue(slNo.ToString(), 0);
                    drdata.SetValue(drm["Reason"].ToString(), 1);


                    // SubStatus is matched against the reason's text rather than an id, with
                    // single quotes doubled. ReportFilter holds only the job-date range set above.
                    String strSql = @"SELECT isnull(ZoneCode,0) as [ZoneCode],Count(jobId) as [totals] FROM jobregister jr(NOLOCK)
                                        LEFT JOIN Customer c(NOLOCK) on jr.customerid=c.custcode
                                        WHERE jr.SubStatus='" + drm["Reason"].ToString().Replace("'", "''") + @"' " + ReportFilter + @" Group by isnull(ZoneCode,0)";
                    DataTable dtzonecounts = businessLayer.fillDataTable(strSql);

                    // Counts start at index 2, after the serial number and reason columns.
                    int i = 2;
                    foreach (int zno in zones.Keys)
                    {
                        int count = 0;
                        foreach (DataRow drt in dtzonecounts.Rows)
                        {
                            if (CF.intOf(drt["ZoneCode"]) == zno)
                            {
                                count = CF.intOf(drt["totals"]);
                                break;
                            }
                        }
                        drdata.SetValue(count, i);
                        i++;
                    }
                    dt.Rows.Add(drdata);
                    slNo++;
                }
            }

            using (ReportEngine reportEngine = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    reportEngine.SaveAsCSVByDataTable("ReasonQuantityReport", dt);
                }
                else
                {
                    reportEngine.ReportByDataTable(dt, "Reason Quantity Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), ReportEngine.ReportSize.A4);
                }
            }
        }

        /// <summary>
        /// Builds the same reason-by-zone count matrix as reportReasonQuantity, but without a
        /// serial column. Its zone columns therefore start at index 1, and it has its own CSV name
        /// and title.
        /// </summary>
        private void reportCDReasonforPending()
        {
            string strdateFrom = CF.sqlDateOf(dateFrom.Value);
            string strdateTo = CF.sqlDateOf(dateTo.Value.AddDays(1));
            ReportFilter = " AND jr.JobDate between '" + strdateFrom + "' AND '" + strdateTo + "' ";


            DataTable dt = new DataTable("Report");
            using (BusinessLayer businessLayer = new BusinessLayer())
            {
                Dictionary<int, string> zones = new Dictionary<int, string>();

                DataTable dtzones = businessLayer.fillDataTable("SELECT * FROM Zone (nolock)");
                DataTable dtReasons = businessLayer.fillDataTable("SELECT * FROM G_Reason (nolock) order by Reason");

                dt.Columns.Add(new DataColumn("Reason", typeof(string)));
                // These adds are not wrapped in a try block, so an exception from Columns.Add or
                // zones.Add leaves this method before any report is produced.
                foreach (DataRow drz in dtzones.Rows)
                {
                    DataColumn dcz = new DataColumn(drz["Zone"].ToString(), typeof(int));
                    dt.Columns.Add(dcz);
                    zones.Add(CF.intOf(drz["ZoneCode"]), drz["Zone"].ToString());
                }

                foreach (DataRow drm in dtReasons.Rows)
                {
                    object[] drdata = new object[dt.Columns.Count];
                    dt.Columns.CopyTo(drdata, 0);
                    drdata.SetValue(drm["Reason"].ToString(), 0);

                    String strSql = @"SELECT isnull(ZoneCode,0) as [ZoneCode],Count(jobId) as [totals] FROM jobregister jr(NOLOCK)
                                        LEFT JOIN Customer c(NOLOCK) on jr.customerid=c.custcode
                                        WHERE jr.SubStatus='" + drm["Reason"].ToString().Replace("'", "''") + @"' " + ReportFilter + @" Group by isnull(ZoneCode,0)";
                    DataTable dtzonecounts = businessLayer.fillDataTable(strSql);

                    // Index 0 holds the reason, so the first zone count goes to index 1.
                    int i = 1;
                    foreach (int zno in zones.Keys)
                    {
                        int count = 0;
                        foreach (DataRow drt in dtzonecounts.Rows)
                        {
                            if (CF.intOf(drt["ZoneCode"]) == zno)
                            {
                                count = CF.intOf(drt["totals"]);
                                break;
                            }
                        }
                        drdata.SetValue(count, i);
                        i++;
                    }
                    dt.Rows.Add(drdata);
                }
            }

            using (ReportEngine reportEngine = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    reportEngine.SaveAsCSVByDataTable("ReasonForPendingReport", dt);
                }
                else
                {
                    reportEngine.ReportByDataTable(dt, "Reason for Pending Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), ReportEngine.ReportSize.A4);
                }
            }
        }

        /// <summary>
        /// Counts calls per zone across the whole job register. It reads neither the date pickers
        /// nor ReportFilter. Jobs whose customer or zone has no match are dropped by the inner
        /// joins.
        /// </summary>
        private void reportCDZoneCallStatus()
        {
            // JobRegister is joined to itself three times on the same JobId, each join with a
            // status condition, and COUNT of a left-joined column counts only matched rows. Status
            // 31 or above counts as Completed and below 31 as Pending. Completed Today also needs
            // Updated on the server's current day, where datediff in days is 0. Jobs with status
            // 10, 31 and 40 show 3 received, 2 completed and 1 pending.
            string strSql = @"SELECT z.Zone as [Zone], count(jr.JobId) as [Calls Received]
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
            using (ReportEngine reportEngine = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    reportEngine.SaveAsCSV("Zonewise Call Status Report", strSql);
                }
                else
                {
                    reportEngine.ReportBySql(strSql, "Zonewise Call Status Report", ReportEngine.ReportSize.A4);
                }
            }
        }

        /// <summary>
        /// Lists contracts with machine, contract and service details, skipping any contract that
        /// has a JobRegister row with JobStatus below 98. filterCustomer and filterContractSchedule
        /// set ReportFilter before it is appended after that NOT IN condition.
        /// </summary>
        private void reportContractSchedule()
        {
            filterCustomer();
            filterContractSchedule();

            // Next Due comes from cs, which joins a service row with no CompletionDate and no
            // JobId. Services Done and Last Completed come from cs1, the row holding the
            // contract's latest CompletionDate, so a contract with none gets 0 and null. The end
            // date is spelled with datename as day-month-year, Last Completed uses style 103, and
            // rows are ordered by the scheduled date of cs.
            string strSql = "select  c.CustomerName , c.Address ,(coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2)) as [Contact Detail] ,(mct.MacType + '-' + mac.BrandName) as [Machine Details] ,mac.modelname as [Model], mac.MacLocation as [Installed At], mac.DealerName, mac.Location as [Location] ,mac.serialnum as [Asset Id] ,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details] ,con.OnceInMonths as [Service in months] ,(datename(day,ContEndDate)+'-'+datename(month,ContEndDate)+'-'+datename(year,ContEndDate)) as [Contract End Date] ,con.ServiceCounts as [No. Services] ,isnull(cs1.ContractCount,0) as [Services Done] , convert(varchar,cs1.CompletionDate,103) as [Last Completed] ,(cs.ConSchedule) as [Next Due] from contracts con(nolock)   INNER JOIN Customer c(NOLOCK) on c.CustCode=con.CustomerId  LEFT JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId  LEFT JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId  LEFT JOIN ContractServices cs(nolock) ON cs.contractid=con.contractid AND  ConSchedule in (Select top 1 ConSchedule FROM ContractServices (NOLOCK) where ContractId=con.ContractId AND CompletionDate is null AND JobId is null)  LEFT JOIN ContractMachines cm(nolock) ON cm.Contractid=con.Contractid  LEFT JOIN Machines mac(nolock) on mac.MachineId=cm.MachineId   LEFT JOIN MacType mct(nolock) on mct.MacTypeId=mac.machineType   LEFT JOIN ContractServices cs1(nolock) ON cs1.contractid=con.contractid AND cs1.CompletionDate=(select max(CompletionDate) FROM ContractServices (Nolock) where ContractId=con.contractid) WHERE con.ContractId Not in (Select ContractId from JobRegister (NOLOCK) WHERE Contractid = con.ContractId AND JobStatus<98) " + ReportFilter + " ORDER BY (cs.conScheduleDate) ";

            using (ReportEngine reportEngine = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    reportEngine.SaveAsCSV("ContractScheduleReport", strSql);
                }
                else
                {
                    reportEngine.ReportBySql(strSql, "Contract Schedule Report", ReportEngine.ReportSize.A4LS);
                }
            }
        }

        /// <summary>
        /// A variant of the contract schedule listing that uses the same filters and the same
        /// exclusion of contracts with JobStatus below 98. It adds a serial number, customer id,
        /// capacity, serial number, start and end dates and the supporting person.
        /// </summary>
        private void reportContractSchedule_ss()
        {
            filterCustomer();
            filterContractSchedule();

            // Row_Number numbers rows by customer code. Capacity is the machine's Answer
            // (MappingType 1, MappingId equal to MachineId) for a question whose lowercased text
            // is 'capacity'. Service Done comes from csd, a per-contract count of completed
            // services, wrapped in max() because the query is grouped; isnull gives 0 when a
            // contract has no services. Nulls elsewhere become empty strings, and dates use style
            // 103.
            string strSql = "SELECT  Row_Number() over(order by c.custcode) as [S.No],c.custcode as [Customer Id],c.CustomerName as [Customer Name],mct.MacType as [Machine],isnull(BrandName,'') as [Brand Name],isnull(answer.answer,'') as [Capacity],isnull(ModelName,'') as [Model Name]  ,isnull(SerialNum,'') as [Serial No.],mac.macLocation as [Location],isnull(convert(varchar,contStartDate,103),'') as [Start Date],isnull(convert(varchar,ContEndDate,103),'') as [End Date],isnull(CallReferredBy,'') as [Supported By] ,con.ServiceCounts as [No of Services],isnull(max(csd.Done),0) as [Service Done] ,convert(varchar,cs1.CompletionDate,103) as [Last Completed],(cs.ConSchedule) as [Next Due] from contracts con(nolock)   INNER JOIN Customer c(NOLOCK) on c.CustCode=con.CustomerId  LEFT JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId  LEFT JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId  LEFT JOIN ContractServices cs(nolock) ON cs.contractid=con.contractid AND  ConSchedule in (Select top 1 ConSchedule FROM ContractServices (NOLOCK) where ContractId=con.ContractId AND CompletionDate is null AND JobId is null)  LEFT JOIN ContractMachines cm(nolock) ON cm.Contractid=con.Contractid  LEFT JOIN Machines mac(nolock) on mac.MachineId=cm.MachineId   LEFT JOIN MacType mct(nolock) on mct.MacTypeId=mac.machineType   LEFT JOIN ContractServices cs1(nolock) ON cs1.contractid=con.contractid AND cs1.CompletionDate=(select max(CompletionDate) FROM ContractServices (Nolock) where ContractId=con.contractid) LEFT JOIN Answer On Answer.Questionid= (select Top 1 Questionid from question where lower(question)='capacity') AND MappingType=1 AND MappingId=mac.MachineId LEFT JOIN (SELECT ContractId, count(CompletionDate) as Done FROM ContractServices (NOLOCK) GROUP BY ContractId) csd ON csd.ContractId=con.ContractId  WHERE con.ContractId Not in (Select ContractId from JobRegister (NOLOCK) WHERE Contractid = con.ContractId AND JobStatus<98) " + ReportFilter + " GROUP BY c.custcode ,c.CustomerName ,mct.MacType, BrandName,answer.answer,ModelName,SerialNum,mac.macLocation ,contStartDate,ContEndDate,CallReferredBy,con.ServiceCounts ,cs1.CompletionDate,cs.ConSchedule  ORDER BY c.custcode,con.ContStartDate ";

            using (ReportEngine reportEngine = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    reportEngine.SaveAsCSV("ContractScheduleReport", strSql);
                }
                else
                {
                    reportEngine.ReportBySql(strSql, "Contract Schedule Report", ReportEngine.ReportSize.A4LS);
                }
            }
        }

        /// <summary>
        /// Lists vehicle-track entries in the date range with employee, start and end readings,
        /// distance, rate and amount, optionally for one technician. Distance is end minus start,
        /// so readings 100 and 150 give 50 Kms.
        /// </summary>
        private void reportVehicleTrack()
        {
            string strSql;
            // Both bounds come straight from the pickers through sqlDateOf, with no day added. The
            // CR/LF inside the string is whitespace to SQL.
            strSql = "SELECT convert(varchar,evt.Trackdate,103) as [Date],e.EmpId as [Employee Id],e.EmpName as [Employee Name],readingstart as [Start], readingend as [End],(readingend-readingstart) as [Kms],Rate,amount as [Amount] FROM EmpVehicleTrack EVT\r\nINNER JOIN Employee E On E.EmpId=EVT.EmployeeId\r\nWHERE EVT.TrackDate Between '" + CF.sqlDateOf(dateFrom.Value) + "' AND '" + CF.sqlDateOf(dateTo.Value) + "'";
            // An id of 0 or less from the list box adds no employee condition, so every employee
            // is included.
            long technicianId = CF.getIdFromListBox(lstTechnician);
            if (technicianId > 0L)
            {
                strSql = strSql + " AND EVT.EmployeeId=" + technicianId.ToString();
            }
            strSql += " Order by evt.Trackdate";
            string reportName = "Employee Vehicle Track Report From " + dateFrom.Value.ToShortDateString() + " To " + dateTo.Value.ToShortDateString() ;
            using (ReportEngine repoEngine = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    repoEngine.SaveAsCSV("EmpVechileTrack", strSql);
                }
                else
                {
                    repoEngine.ReportBySql(strSql, reportName, ReportEngine.ReportSize.A4);
                }
            }
        }

        /// <summary>
        /// Totals distance and amount per employee over the date range, for example readings 100 to
        /// 150 and 150 to 230 give 130 Kms. This method does not read the technician list, so every
        /// employee with entries in the range appears.
        /// </summary>
        private void reportVehicleTrackSummary()
        {
            string strSql = "SELECT e.EmpId as [Employee Id],e.EmpName as [Employee Name],sum(readingend-readingstart) as [Kms],sum(amount) as [Amount] FROM EmpVehicleTrack EVT\r\nINNER JOIN Employee E On E.EmpId=EVT.EmployeeId";
            strSql += " WHERE EVT.TrackDate Between '" + CF.sqlDateOf(dateFrom.Value) + "' AND '" + CF.sqlDateOf(dateTo.Value) + "'";
            strSql += " GROUP BY e.EmpId,e.EmpName";
            string reportName = "Employee Vehicle Track Summary Report From " + dateFrom.Value.ToShortDateString() + " To " + dateTo.Value.ToShortDateString();
            using (ReportEngine repoEngine = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    repoEngine.SaveAsCSV("EmpVechileTrackSummary", strSql);
                }
                else
                {
                    repoEngine.ReportBySql(strSql, reportName, ReportEngine.ReportSize.A4);
                }
            }
        }

        /// <summary>
        /// Lists EMI plans started in the date range with their net amount, amount received and
        /// balance, filtered by customer. The rows are loaded first, and a message is shown when
        /// none match. Otherwise the method either exports CSV or writes the report page by page
        /// through frmRepoViewer.
        /// </summary>
        private void reportEMI()
        {
            // The To date gets one extra day so plans starting at any time on the last chosen day
            // are included.
            string strDateFrom = CF.sqlDateOf(dateFrom.Value);
            string strDateTo = CF.sqlDateOf(dateTo.Value.AddDays(1));
            int rowCount = 0;
            string strSql = "";
            // create the report filter
            filterCustomer();
            // '<br>' is placed inside the address so the HTML viewer breaks the line. Receipt
            // amounts minus discounts give the received total. A plan with no receipts gets a null
            // Received Amount and its whole NetAmount as Balance.
            strSql = @"SELECT c.CustomerName,(c.Address + '<br>' + isnull(c.landmark,'') + ' ' + isnull(c.city,'')) as [ADDRESS],coalesce(mobile1,mobile2,phone1,phone2) as [Contact No],e.servicecounts, 
             e.EMIStartDate as[Start Date],e.EMIEndDate as [End Date], e.NetAmount,(sum(cr.Amount)- sum(cr.Discount)) as [Received Amount],(e.NetAmount - (isnull(sum(cr.Amount),0) - isnull(sum(cr.discount),0))) as Balance From EMI e(nolock)
             Inner Join Customer c (NOLOCK) on c.Custcode = e.CustomerId
             LEFT Join CustomerReceipts cr (NOLOCK) on cr.InvoiceId = e.InvoiceId

             WHERE e.CustomerId = c.Custcode ";
            // Grouping on the plan and customer columns sums every receipt linked through the
            // plan's InvoiceId. NetAmount 1000 with receipts of 300 (discount 20) and 400 gives a
            // Received Amount of 680 and a Balance of 320.
            strSql += ReportFilter
                   +  " And e.EMIStartDate Between '" + strDateFrom
                   + "' And '" + strDateTo
                   + "' Group by c.CustCode,c.Customername,c.Address,c.Landmark,c.mobile1,c.mobile2,c.Phone1,c.Phone2,c.City,e.ServiceCounts,e.EmiStartDate,e.EmiEndDate,e.NetAmount ";

            using (BusinessLayer businessLayer = new BusinessLayer())
            {
                // The query runs here only to check for rows and to feed the viewer. The CSV
                // branch passes the SQL text, so SaveAsCSV gets its rows by running that SQL
                // itself.
                DataSet dataSet = businessLayer.fillDataset(strSql);
                if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                {
                    if (chkSaveAsCSV.Checked)
                    {
                        using (ReportEngine repoEngine = new ReportEngine())
                        {
                            repoEngine.SaveAsCSV("EMIReport", strSql, "Report of EMI Between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
                        }
                    }
                    else
                    {
                        if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                        {
                            frmRepoViewer repo = new frmRepoViewer();
                            repo.MdiParent = MdiParent;
                            repo.ReportWidth = 850;
                            repo.begin();
                            // Starting above A4MaxRow makes the first loop pass write the header
                            // block before the first data row.
                            rowCount = AppValues.A4MaxRow + 1;

                            reportInProgress();
                            progressReset(dataSet.Tables[0].Rows.Count);
                            foreach (DataRow dataRow in dataSet.Tables[0].Rows)
                            {
                                if (rowCount > AppValues.A4MaxRow)
                                {
                                    // Each page opens a new table holding the company name, report
                                    // title, a ruler, the column headings and a second ruler.
                                    repo.beginTable(0, 1, 0, 820);
                                    repo.beginRow();
                                    repo.cellData(10, AppValues.CompanyName, "title2");
                                    repo.endRow();
                                    repo.beginRow();
                                    repo.cellData(10, "Report of EMI between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                                    repo.endRow();
                                    repo.beginRow();
                                    repo.cellRuler(10);
                                    repo.endRow();
                                    repo.beginRow();
                                    repo.cellData(0, 0, 100, "CustomerName", "coldatabold");
                                    repo.cellData(0, 0, 100, "Address", "coldatabold");
                                    repo.cellData(0, 0, 100, "Contact No", "coldatabold");
                                    repo.cellData(0, 0, 60, "No.Of Services", "coldatabold");
                                    repo.cellData(0, 0, 80, "Start Date", "coldatabold");
                                    repo.cellData(0, 0, 80, "End Date", "coldatabold");
                                    repo.cellData(0, 0, 60, "Total Amount", "coldatabold");
                                    repo.cellData(0, 0, 80, "Received Amount", "coldatabold");
                                    repo.cellData(0, 0, 80, "Balance Amount", "coldatabold");
                                    repo.endRow();
                                    repo.beginRow();
                                    repo.cellRuler(10);
                                    repo.endRow();
                                    // The five header rows just written count toward the page
                                    // limit, so A4MaxRow bounds headers and data together on each
                                    // page.
                                    rowCount = 5;
                                }
                                repo.beginRow();
                                // Cells are read by the column names and aliases of the SQL above,
                                // so renaming an alias there breaks these lookups.
                                repo.cellDataNoWrap(0, dataRow["CustomerName"].ToString(), "coldatasmall");
                                repo.cellDataNoWrap(0, dataRow["Address"].ToString(), "coldatasmall");
                                repo.cellDataNoWrap(0, dataRow["Contact No"].ToString(), "coldatasmall");
                                repo.cellDataNoWrap(0, dataRow["ServiceCounts"].ToString(), "coldatasmall");
                                repo.cellData(0, CF.dateTimeOf(dataRow["Start Date"]).ToShortDateString(), "coldatasmall");
                                repo.cellData(0, CF.dateTimeOf(dataRow["End Date"]).ToShortDateString(), "coldatasmall");
                                repo.cellData(0, CF.CurrencyString(dataRow["NetAmount"]), "coldatasmall");
                                repo.cellData(0, CF.CurrencyString(dataRow["Received Amount"]), "coldatasmall");
                                repo.cellData(0, CF.CurrencyString(dataRow["Balance"]), "coldatasmall");
                                repo.endRow();
                                rowCount++;
                                // When the page is full, the table is closed and a page break
                                // emitted. The next row, if any, reopens a table with headers
                                // because rowCount is still above the limit.
                                if (rowCount > AppValues.A4MaxRow)
                                {
                                    repo.endTable();
                                    repo.PageBreak();
                                }
                                progressIncrement();
                            }
                            // If the last row filled its page, that table was already closed
                            // inside the loop; otherwise it is still open and is closed here.
                            // Either way, each beginTable gets exactly one endTable.
                            if (rowCount <= AppValues.A4MaxRow)
                            {
                                repo.endTable();
                            }
                            // end finishes the document, and Show then displays it as a child of
                            // this form's MDI parent.
                            repo.end();
                            repo.Show();
                        }
                    }
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }

        /// <summary>
        /// Lists machines installed in the date range with customer, phone, zone, area, dealer and
        /// model details. It also adds one column per question row returned by
        /// getMachineDetailsForReport.
        /// </summary>
        private void reportMachines()
        {
            filterCustomer();
            filterMachine();

            string strdateFrom = CF.sqlDateOf(dateFrom.Value);
            string strdateTo = CF.sqlDateOf(dateTo.Value);
            // This is appended rather than assigned, so the installation-date range adds to the
            // customer and machine conditions from the two filter calls above. The To date is used
            // without an added day.
            ReportFilter += " AND m.Installationdate between '" + strdateFrom + "' AND '" + strdateTo + "' ";
            string strSql = "";
            strSql = @"SELECT  c.CustCode as [Customer ID],c.CustomerName as [Customer Name],coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as Phones,Z.Zone as [Zone],a.area as [Area],m.MachineId,m.InstallationDate,m.DealerName as[Dealer],m.Location as [Dealer Location],mct.MacType as [Machine],m.BrandName as [Brand Name],ModelName as [Model Name],SerialNum as [Serial No.],m.macLocation as [Location],m.DealerName as [Dealer]";

            using (BusinessLayer businessLayer = new BusinessLayer())
            {
                DataTable dt = businessLayer.getMachineDetailsForReport();
                // A null table adds no question columns, and the query keeps only the fixed
                // fields.
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each question becomes a column computed by dbo.fngetanswerbymac for that
                        // question id and the row's machine. Closing brackets in the question text
                        // are doubled so the alias stays inside its bracketed name; for example,
                        // Size [m] becomes [Size [m]]].
                        strSql += " ,dbo.fngetanswerbymac(" + CF.intOf(dr["QuestionId"]) + ",m.MachineId) as [" + CF.stringOf(dr["Question"]).Replace("]", "]]") + "]";
                    }
                }
            }

            // FROM is appended only after the question columns, because those columns belong to
            // the select list. WHERE 1=1 lets the appended ReportFilter begin with AND.
            strSql += @" FROM Machines m(nolock)   INNER JOIN Customer c(nolock) ON c.CustCode=m.CustomerId   INNER JOIN MacType mct ON mct.MacTypeId=m.machineType   INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode   INNER JOIN Area a (nolock) ON a.Areacode=c.Areacode   WHERE 1=1";
            strSql += ReportFilter;
            strSql += " ORDER BY m.MachineId";

            // This ReportEngine is built with MdiParent, while the other reports here use the
            // parameterless constructor.
            using (ReportEngine reportEngine = new ReportEngine(MdiParent))
            {
                if (chkSaveAsCSV.Checked)
                {
                    reportEngine.SaveAsCSV("MachineReport", strSql, "Report of Machine Details");
                }
                else
                {
                    reportEngine.ReportBySql(strSql, "Machine Report", ReportEngine.ReportSize.A4);
                }
            }
        }
    }
}
