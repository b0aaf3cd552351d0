/*
 * Builds SQL for job and service reports from the form's date and filter controls, then either
 * exports the query through ReportEngine as CSV or prints the rows into an frmRepoViewer. Most
 * report methods follow the same order: call the filter helpers, build a SELECT, add a WHERE 1=1
 * base, add ReportFilter, then add ORDER BY. When chkSaveAsCSV is ticked they export and return.
 * Otherwise they fill a DataSet through BusinessLayer and write header, rows and page breaks,
 * counting rows in rowCount against AppValues.A4MaxRow or A4MaxRowNew. reportCDJob does no paging
 * of its own and hands its SQL to ReportEngine.ReportBySql.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data;
using System.Data.SqlClient;


namespace ServiceCentre
{
    public partial class frmReportDatewise : Form
    {

        #region "Reports"
        /// <summary>
        /// Lists customers whose machines have a non-empty Duration below 360. For each customer it
        /// shows the value dbo.fn_Get_MaxCompletedDate_byCustName returns as Last Service, sorted
        /// ascending by that value so the oldest comes first. Rows are paged against A4MaxRowNew
        /// rather than A4MaxRow, and the page title carries an area name taken from the data.
        /// </summary>
        private void reportRegularServiceJob()
        {
            #region "Variables"
            int rowCount = 0;
            string sql = "";
            string whereClause = "";
            CF.sqlDateOf(dateFrom.Value);
            CF.sqlDateOf(dateTo.Value);

            #endregion

            // ReportFilter is read only after these four calls return, when the query text is
            // assembled below.
            filterCustomer();
            filterRegularServiceJob();
            filterMachine();
            filterTechnician();

            #region "Fill Data"
            // The SQL line comment after Distinct runs only to the first \r\n. That disables
            // ROW_NUMBER while the column list on the next string stays live. Dropping that \r\n
            // would comment out the selected columns as well.
            sql = " select Distinct --ROW_NUMBER()  OVER (ORDER BY c.CustomerNo) As SrNo,\r\n"  +
                  "c.CustomerNo,c.CustomerName ,c.Address,a.Area ,c.mobile1 as MobileNo,dbo.fn_Get_MaxCompletedDate_byCustName(jr.CustomerId) as [Last Service]" +
                  "\r\nfrom Customer c " +
                  "\r\nInner Join JobRegister jr on c.CustCode=jr.CustomerId" +
                  "\r\nInner Join Machines m on c.CustCode=m.CustomerId" +
                  "\r\nInner Join Area a on a.AreaCode=c.AreaCode "
                  ;

            //wherecond
            whereClause = " WHERE 1=1 and m.Duration!='' and m.Duration < 360";
            // WHERE 1=1 gives a true base, so anything appended after it can begin with AND. The
            // GROUP BY includes jr.Completed, which is not selected, so one customer can form
            // several groups; DISTINCT then merges groups whose selected columns are identical.
            // ORDER BY is appended after ReportFilter, so the filter text can only add conditions.
            sql = sql + whereClause + ReportFilter + " group by c.CustomerNo,c.CustomerName,c.mobile1,c.Address,jr.Completed,a.Area,jr.CustomerId order by [Last Service] ";

            //send to csv if needed
            if (chkSaveAsCSV.Checked)
            {
                // The using block disposes the engine before the return. Because of that return,
                // the CSV option replaces the on-screen report rather than adding to it, and no
                // viewer is created on this path.
                using (ReportEngine csv = new ReportEngine())
                    csv.SaveAsCSV("RegularServiceJobReport", sql);
                return;
            }

            // The viewer opens as a child of the same MDI parent as this form. The code calls
            // begin() before any table call, and end() before Show().
            frmRepoViewer rep = new frmRepoViewer();
            rep.MdiParent = this.MdiParent;
            rep.ReportWidth = 1100;
            rep.begin();
            // Starting one past the page limit makes the very first row open a table and print the
            // header. srNo, unlike rowCount, is never reset, so numbering runs on across pages.
            rowCount = AppValues.A4MaxRowNew + 1;
            int srNo = 1;


            using (BusinessLayer bl = new BusinessLayer())
            {
                // A result with no table and a table with no rows both end in the message box
                // below. The progress display is touched only when there are rows.
                DataSet ds = bl.fillDataset(sql);

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();

                    // Progress is reset to the total row count here and advanced once per row at
                    // the end of each iteration.
                    progressReset(ds.Tables[0].Rows.Count);
                    string areaold = "";
                    #region "Loop"
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        areaold = "";


                        // areaold is refreshed on every row but reaches the title only when a
                        // header is printed. Each page therefore names the area of its first row,
                        // even if later rows on that page come from other areas.
                        areaold = CF.stringOf(dr["Area"]);
                        #region "Header if null"
                        if (rowCount > AppValues.A4MaxRowNew)
                        {
                            rep.beginTable(1, 0, 22, 950);

                            rep.beginRow();
                            rep.cellData(6, AppValues.CompanyName, "title2");
                            rep.endRow();
                            rep.beginRow();
                            // Only the To date appears in this title; the From date picker is not
                            // shown.
                            rep.cellData(6," Service Duration Report  //////  Date " + dateTo.Value.ToShortDateString() + " //////  Area : "+areaold+"", "title3");
                            rep.endRow();
                            rep.beginRow();
                            rep.cellData(0, 0, 20, "Sr.No.", "rowheadright");
                            rep.cellData(0, 0, 80, "Last Service", "coldatabold");
                            rep.cellData(0, 0, 60, "Cust Id", "coldatabold");
                            rep.cellData(0, 0, 60, "Customer Name", "coldatabold");
                            rep.cellData(0, 0, 70, "Address", "coldatabold");
                            rep.cellData(0, 0, 30, "Mobile No", "coldatabold");
                            rep.endRow();
                            rep.beginRow();
                            rep.endRow();

                            // After the header the counter is set to 7. With a limit of 40, a page
                            // then holds 34 data rows: the 34th row raises the counter from 40 to
                            // 41, which closes the table.
                            rowCount = 7;
                        }
                        #endregion

                        rep.beginRow();
                        rep.cellDataNoWrap(0, srNo.ToString(), "coldatasmallNew");
                        rep.cellData(0, CF.dateTimeOf(dr["Last Service"]).ToShortDateString(), "coldatasmallNew");
                        rep.cellData(0, CF.stringOf(dr["CustomerNo"]), "coldatasmallNew");
                        rep.cellData(0, CF.stringOf(dr["CustomerName"]), "coldatasmallNew");
                        rep.cellData(0, CF.stringOf(dr["Address"]), "coldatasmallNew");
                        rep.cellData(0, CF.stringOf(dr["MobileNo"]), "coldatasmallNew");
                        rep.endRow();

                        rowCount++;
                        srNo++;

                        #region "endif"
                        // The table is closed as soon as the counter passes the limit, not when
                        // the next row arrives, so the page is complete even if this was the last
                        // row. The next iteration sees the same counter and opens a fresh table
                        // with its header.
                        if (rowCount > AppValues.A4MaxRowNew)
                        {
                            rep.endTable();
                            rep.PageBreak();
                        }
                        #endregion

                        progressIncrement();
                    }
                    #endregion

                    #region "end if"
                    // After the loop, a table is still open only if the last row did not push the
                    // counter past the limit. Closing it here pairs every beginTable with exactly
                    // one endTable. If the last row filled the page exactly, a page break has
                    // already been written and no table is open.
                    if (rowCount <= AppValues.A4MaxRowNew)
                    {
                        rep.endTable();
                    }
                    #endregion
                    rep.end();
                    rep.Show();
                }
                #region "else"
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
                #endregion
            }
            #endregion
        }

        /// <summary>
        /// Lists jobs with type, priority, customer, zone, committed date, status, sub status and
        /// the login id of the last updater. Rows are ordered by update time, status id and
        /// descending priority. The grid reads its columns by name, so Phones, Visit and Machine
        /// are fetched but never printed.
        /// </summary>
        private void reportJob()
        {
            #region "Variables"
            int rowCount = 0;
            string sql = "";
            string whereClause = "";
            #endregion

            filterCustomer();
            filterJob();
            filterMachine();
            filterTechnician();

            #region "Fill Data"
            // The inner joins drop any job whose customer, type, priority, status, zone or
            // updating login has no matching row. Machine, machine type and allocation are left
            // joins, so jobs without them remain. The allocation join matches only rows carrying
            // the job's highest VisitId, and a job with no allocation shows Visit 0 through
            // isnull.
            sql = "SELECT c.CustomerName as [Customer Name],coalesce(mobile1,mobile2,phone1,phone2) as Phones, jr.JobId,isnull(ja.VisitId,0) as [Visit],jt.JobType as [Type],p.Description as [Priority],mct.MacType as Machine,js.Description as [Status], CommittedOn as [Committed On]  " +
                      ",z.Zone,jr.updated,jr.SubStatus  ,L.UserId  " +
                      "FROM JobRegister jr(nolock)  " +
                      "INNER JOIN Customer c on c.CustCode=jr.CustomerId  " +
                      "INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType " +
                      "INNER JOIN Priority p ON p.priority=jr.Priority " +
                      "INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus " +
                      "INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode " +
                      "INNEr JOIN Logins l (NOLOCK) ON l.LoginId=jr.UpdatedBy  " +
                      "LEFT JOIN Machines m(NOLOCK) on jr.MachineId = m.MachineId  " +
                      "LEFT JOIN MacType mct ON mct.MacTypeId=m.MachineType  " +
                      "LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)  "

                      ;

            //wherecond
            whereClause = " WHERE 1=1";
            // ORDER BY comes after ReportFilter, so whatever the filter adds must fit between the
            // WHERE base and the sort.
            sql = sql + whereClause + ReportFilter +  " ORDER BY jr.updated,js.JobstatusId,p.priority desc ";

            //send to csv if needed
            if (chkSaveAsCSV.Checked)
            {
                using (ReportEngine csv = new ReportEngine())
                    csv.SaveAsCSV("JobReport", sql);
                return;
            }

            frmRepoViewer rep = new frmRepoViewer();
            rep.MdiParent = this.MdiParent;
            rep.ReportWidth = 850;
            rep.begin();
            // The first row forces a header. After the header the counter is set to 5, matching
            // its five rows: company, title, ruler, column names and ruler.
            rowCount = AppValues.A4MaxRow + 1;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(sql);

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();

                    progressReset(ds.Tables[0].Rows.Count);

                    #region "Loop"
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        #region "Header if null"
                        if (rowCount > AppValues.A4MaxRow)
                        {
                            rep.beginTable(0, 1, 0, 800);

                            rep.beginRow();
                            rep.cellData(10, AppValues.CompanyName, "title2");
                            rep.endRow();
                            rep.beginRow();
                            // This title shows both ends of the date range, unlike the Service
                            // Duration title above.
                            rep.cellData(10, " Job Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                            rep.endRow();
                            rep.beginRow();
                            rep.cellRuler(10);
                            rep.endRow();
                            rep.beginRow();
                            rep.cellData(0, 0, 100, "Job Id", "coldatabold");
                            rep.cellData(0, 0, 80, "Date", "coldatabold");
                            rep.cellData(0, 0, 80, "Type", "coldatabold");
                            rep.cellData(0, 0, 80, "Priority", "coldatabold");
                            rep.cellData(0, 0, 100, "Customer", "coldatabold");
                            rep.cellData(0, 0, 80, "Zone", "coldatabold");
                            rep.cellData(0, 0, 80, "Committed", "coldatabold");
                            rep.cellData(0, 0, 80, "Status", "coldatabold");
                            rep.cellData(0, 0, 50, "Sub Status", "coldatabold");
                            rep.cellData(0, 0, 50, "By", "coldatabold");
                            rep.endRow();
                            rep.beginRow();
                            rep.cellRuler(10);
                            rep.endRow();                            

                            rowCount = 5;
                        }
                        #endregion

                        rep.beginRow();
                        // JobIdPrefix is placed in front of the numeric id. dr["Updated"] finds
                        // the jr.updated column because DataRow lookup falls back to a
                        // case-insensitive match when there is no exact one.
                        rep.cellData(0, AppValues.JobIdPrefix + dr["JobId"].ToString(), "coldatasmall");
                        rep.cellData(0, CF.dateTimeOf(dr["Updated"]).ToShortDateString(), "coldatasmall");
                        rep.cellData(0, CF.stringOf(dr["Type"]), "coldatasmall");
                        rep.cellData(0, CF.stringOf(dr["Priority"]), "coldatasmall");
                        rep.cellData(0, CF.stringOf(dr["Customer Name"]), "coldatasmall");
                        rep.cellData(0, CF.stringOf(dr["Zone"]), "coldatasmall");
                        rep.cellData(0, CF.dateTimeOf(dr["Committed On"]).ToShortDateString(), "coldatasmall");
                        rep.cellData(0, CF.stringOf(dr["Status"]), "coldatasmall");
                        rep.cellData(0, CF.stringOf(dr["SubStatus"]), "coldatasmall");
                        rep.cellData(0, CF.stringOf(dr["UserId"]), "coldatasmall");
                        rep.endRow();

                        rowCount++;

                        #region "endif"
                        // Same close-and-break rule as the first report: passing
                        // AppValues.A4MaxRow ends the table at once, and the next row reopens it
                        // with a header.
                        if (rowCount > AppValues.A4MaxRow)
                        {
                            rep.endTable();
                            rep.PageBreak();
                        }
                        #endregion

                        progressIncrement();
                    }
                    #endregion

                    #region "end if"
                    // This closes the last partial page. When the final row landed exactly on the
                    // limit, the table is already closed.
                    if (rowCount <= AppValues.A4MaxRow)
                    {
                        rep.endTable();
                    }
                    #endregion
                    rep.end();
                    rep.Show();
                }
                #region "else"
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
                #endregion
            }
            #endregion
        }

        private void reportJobAllocation()
        {
        }

        #region "Job Detailed Report"


        /// <summary>
        /// Produces a detailed job listing whose printed columns come straight from the query. The
        /// header row writes each DataColumn name and each data row writes ItemArray in the same
        /// order. Adding, removing or reordering a SELECT column therefore changes the printout
        /// with no other edit.
        /// </summary>
        private void reportJob_SS()
        {
            int rowCount = 0;

            filterCustomer();
            filterJob();
            filterMachine();
            filterTechnician();

            using (BusinessLayer bl = new BusinessLayer())
            {
                // FOR DETAILED JOB DETAILSS.


                string sql = "";
                string whereClause = "";

                // Time Taken (Received) counts hour boundaries from JobDate to jst.updated; with
                // no matching track row, isnull substitutes JobDate and the result is 0. Time
                // Taken (Allocated) starts from allocdate, or from JobDate when there is no
                // allocation. Example: received 09:00, allocated 11:00, tracked 15:00 gives 6 and
                // 4. From 09:50 to 10:10 gives 1, because DATEDIFF counts boundaries crossed.
                // ROW_NUMBER runs over the joined rows, so a job with several JobSpares rows
                // appears once per spare, each with its own S.No.
                sql = @"SELECT Row_Number() over(order by jr.JobId) as [S.No]
                ,jr.JobId as [Job Id]
                ,js.description as [Job Status]
                ,jr.JobDate as [Call Received]
                ,c.CustomerName as [Customer Name]
                ,a.Area as [Area]
                ,jt.JobType as [Job Type]
                ,mct.MacDescription as Machine
                ,(jr.part +'-'+ jr.mainComplaint) as [Nature of Call]
                ,jr.Detail as [Complaint (Details)]
                ,isnull(ja.VisitId,0) as [Visit]
                , dbo.fnGetTechnicians(ja.AllocationId) as [Technician Name]
                , jr.desc2 as [FSR Number]
                , ja.allocdate as [Allocated On]
                , jst.updated as [Completed On]
                , datediff(hh,jr.jobdate,isnull(jst.updated,jr.jobdate)) as [Time Taken (Received)]
                , datediff(hh,isnull(ja.allocdate,jr.jobdate),isnull(jst.updated,jr.jobdate)) as [Time Taken (Allocated)]
                , jsp.MatCode as [Spares Replaced]
";

                #region "Custom Job Id"
                // The optional column follows the last fixed column and precedes FROM, so it
                // becomes the final printed column. Its leading comma joins it to the list.
                if (ClientConfiguration.ShowCustomerJobId)
                {
                    sql += ",jr.customjobid as [Custom JobID]";
                }
                #endregion

                // The status-track join takes the row with status id 31 and the latest updated
                // time for the job. If two such rows share that time, both join and the job
                // repeats.
                sql += @" FROM JobRegister jr(nolock) 
                    INNER JOIN Customer c on c.CustCode=jr.CustomerId 
                    INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType
                    INNER JOIN Priority p ON p.priority=jr.Priority
                    INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus
                    INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode
                    INNER JOIN Area a (nolock) ON a.areacode=c.areacode
                    INNEr JOIN Logins l (NOLOCK) ON l.LoginId=jr.UpdatedBy 
                    LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)  
                    LEFT JOIN Machines m(nolock) ON m.MachineId=jr.MachineId 
                    LEFT JOIN MacType mct ON mct.MacTypeId=m.MachineType 
                    LEFT JOIN JobStatusTrack jst (NOLOCK) on jst.JobId=jr.JobId and jst.statusid=31 and jst.updated = (select max(updated) from JobStatusTrack jst2(nolock) where jst2.jobid=jr.jobid and jst2.statusid=31) 
                    LEFT JOIN JobSpares jsp (nolock) on jsp.JobId = jr.JobId ";


                whereClause = " WHERE 1=1 ";
                sql = sql + whereClause + ReportFilter + " ORDER BY jr.JobId,jr.updated,js.JobstatusId,p.priority desc ";



                frmRepoViewer rep = new frmRepoViewer();
                rep.MdiParent = this.MdiParent;
                rep.ReportWidth = 1150;
                rep.begin();
                // Same starting point as the other paged reports: one past the limit, so the first
                // row prints a header.
                rowCount = AppValues.A4MaxRow + 1;


                // The viewer above is already created and begun when this check runs. The CSV call
                // here also passes the company name and a date-range heading string.
                using (ReportEngine csv = new ReportEngine())
                {
                    if (chkSaveAsCSV.Checked)
                    {
                        csv.SaveAsCSV("JobReport",sql, AppValues.CompanyName, "Job Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
                        return;
                    }
                }
               
                // The braces after this statement only form a scope; ds stays in use until the end
                // of the BusinessLayer using block.
                DataSet ds = bl.fillDataset(sql); 
                {
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        reportInProgress();
                        int columns = 0;
                        // columns is the result's column count. It is used as the span of the
                        // title and ruler rows so they stretch across every data column however
                        // many the query returns.
                        columns = ds.Tables[0].Columns.Count;

                        #region "Loop"
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            #region "Header if null"
                            if (rowCount > AppValues.A4MaxRow)
                            {
                                rep.beginTable(0, 1, 0, 2000);

                                rep.beginRow();
                                rep.cellData(columns, AppValues.CompanyName, "title2");
                                rep.endRow();
                                rep.beginRow();
                                rep.cellData(columns, " Job Report ", "title4");
                                rep.endRow();
                                rep.beginRow();
                                rep.cellRuler(columns);
                                rep.endRow();
                                
                                rep.beginRow();

                                // The header writes one cell per result column, in table order,
                                // which is the order ItemArray uses for each data row below.
                                foreach (DataColumn dc in ds.Tables[0].Columns)
                                {
                                    rep.cellData(0, dc.ToString(), "coldatabold");
                                }

                                rep.endRow();
                                rep.beginRow();
                                rep.cellRuler(columns);
                                rep.endRow();

                                // The header has five rows, so the counter restarts at 5.
                                rowCount = 5;
                            }
                            #endregion

                            rep.beginRow();

                            // Every value, including dates and numbers, goes through CF.stringOf,
                            // so the cells show whatever text that helper produces.
                            foreach (object o in dr.ItemArray)
                            {
                                rep.cellData(0, CF.stringOf(o), "coldatasmall");
                            }

                            rep.endRow();

                            rowCount++;

                            #region "endif"
                            if (rowCount > AppValues.A4MaxRow)
                            {
                                rep.endTable();
                                rep.PageBreak();
                            }
                            #endregion

                            progressIncrement();
                        }
                        #endregion

                        #region "end if"
                        if (rowCount <= AppValues.A4MaxRow)
                        {
                            rep.endTable();
                        }
                        #endregion
                        rep.end();
                        rep.Show();
                    }
                    #region "else"
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                    #endregion
                }
            }

        }

        /// <summary>
        /// Job listing with elapsed time, machine details and one extra column for each machine
        /// question returned by getMachineDetailsForReport. filterHelper runs in addition to the
        /// four shared filters. As in reportJob_SS, every query column is printed, including the
        /// dynamic ones.
        /// </summary>
        private void reportJobAllocationA3()
        {          
                int rowCount = 0;

                filterCustomer();
                filterJob();
                filterMachine();
                filterTechnician();
                filterHelper();
                using (BusinessLayer bl = new BusinessLayer())
                {
                    string sql = "";
                    string whereClause = "";
                    // The time taken is built from seconds between receipt and last update. For
                    // example, 90,060 seconds gives "1 day1 hr and 1 min". Days are counted in
                    // full, and there is no space before the hour figure.
                    sql = @"SELECT jr.JobDate as [Call Received], CAST(DATEDIFF(second,jr.JobDate,jr.Updated) / 60 / 60 / 24 AS NVARCHAR(50))  + ' day' +CAST((DATEDIFF(second,jr.JobDate,jr.Updated)/ 60 / 60 % 24) AS NVARCHAR(50)) + ' hr and ' +CAST(DATEDIFF(second, jr.JobDate,jr.Updated) / 60 % 60 AS NVARCHAR(50))+ ' min'  as TimeTaken";

                    #region "Common Fields"
                    sql += @",c.CustomerName as [Customer Name]
                ,coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as Phones
                ,a.Area as [Area]
                ,jt.JobType as [Job Type]
                ,m.MachineId
                ,mct.MacDescription as Machine
                ,m.ModelName as [ModelName]
                ,m.BrandName as [BrandName]
                ,m.SerialNum as [Asset Id]
                ,(jr.part +'-'+ jr.mainComplaint) as [Nature of Call]
                ,jr.Detail as [Complaint (Details)]
                ,isnull(ja.VisitId,0) as [Visit]
                , dbo.fnGetTechnicians(ja.AllocationId) as [Technician Name]
                ,jr.JobId
                , ja.allocdate as [Allocated On]
                , jr.visited as [Visited On]
                , js.description as [Status]
                ,jr.Updated as [Updated\Completed]
";
                    #endregion

                    #region "Custom Job Id"
                    // Must be appended before the dynamic question columns and FROM, so the custom
                    // id sits between the fixed fields and the question answers.
                    if (ClientConfiguration.ShowCustomerJobId)
                    {
                        sql += ",jr.customjobid as [Custom JobID]";
                    }
                    #endregion

                    //Dynamic Colums for Machine Details
                    DataTable dtMachineQuestions = bl.getMachineDetailsForReport();
                    if (dtMachineQuestions != null)
                    {
                        foreach (DataRow dr in dtMachineQuestions.Rows)
                        {
                            // Each question adds a column filled by dbo.fngetanswerbymac for the
                            // job's machine, named by the question text in brackets. Any ] in the
                            // text is doubled so the alias stays one identifier; for example, Size
                            // [mm] becomes [Size [mm]]]. QuestionId passes through CF.intOf, so
                            // only a number enters the SQL at that point. A null table adds no
                            // columns.
                            sql += " ,dbo.fngetanswerbymac(" + CF.intOf(dr["QuestionId"]) + ",m.MachineId) as [" + CF.stringOf(dr["Question"]).Replace("]", "]]") + "]";
                        }
                    }

                    // FROM is appended only after the question loop, because every dynamic column
                    // must come before it.
                    sql += @" FROM JobRegister jr(nolock) 
                    INNER JOIN Customer c on c.CustCode=jr.CustomerId 
                    INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType
                    INNER JOIN Priority p ON p.priority=jr.Priority
                    INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus
                    INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode
                    INNER JOIN Area a (nolock) ON a.areacode=c.areacode
                    INNEr JOIN Logins l (NOLOCK) ON l.LoginId=jr.UpdatedBy 
                    LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)  
                    LEFT JOIN Machines m(nolock) ON m.MachineId=jr.MachineId 
                    LEFT JOIN MacType mct ON mct.MacTypeId=m.MachineType ";


                    whereClause = " WHERE 1=1 ";
                    // The same WHERE base and sort as reportJob, added after all column and join
                    // text.
                    sql = sql + whereClause + ReportFilter + " ORDER BY jr.updated,js.JobstatusId,p.priority desc ";



                    frmRepoViewer rep = new frmRepoViewer();
                    rep.MdiParent = this.MdiParent;
                    rep.ReportWidth = 1180;
                    rep.begin();
                    rowCount = AppValues.A4MaxRow + 1;

                    using (ReportEngine csv = new ReportEngine())
                    {
                        if (chkSaveAsCSV.Checked)
                        {
                            // Unlike reportJob_SS, this export passes only a file name and the
                            // SQL.
                            csv.SaveAsCSV("JobReport", sql);
                            return;
                        }
                    }
                    
                    DataSet ds = bl.fillDataset(sql); 
                    {

                        if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                        {
                            reportInProgress();
                            int columns = 0;
                            // With dynamic question columns this count varies between runs, which
                            // is why the span is read from the result rather than fixed.
                            columns = ds.Tables[0].Columns.Count;

                            #region "Loop"
                            foreach (DataRow dr in ds.Tables[0].Rows)
                            {
                                #region "Header if null"
                                if (rowCount > AppValues.A4MaxRow)
                                {
                                    rep.beginTable(1, 0, 2, 2000);

                                    rep.beginRow();
                                    rep.cellData(columns, AppValues.CompanyName, "title2");
                                    rep.endRow();
                                    rep.beginRow();
                                    rep.cellData(columns, " Job Report ", "title4");
                                    rep.endRow();
                                    rep.beginRow();
                                    rep.cellRuler(columns);
                                    rep.endRow();
                                    
                                    rep.beginRow();

                                    foreach (DataColumn dc in ds.Tables[0].Columns)
                                    {
                                        rep.cellData(0, dc.ToString(), "coldatabold");
                                    }

                                    rep.endRow();
                                    rep.beginRow();
                                    rep.cellRuler(columns);
                                    rep.endRow();

                                    // The header here is counted as 6 against its five rows, so
                                    // with the same limit each page carries one data row fewer
                                    // than in reportJob_SS.
                                    rowCount = 6;
                                }
                                #endregion

                                rep.beginRow();

                                foreach (object o in dr.ItemArray)
                                {
                                    rep.cellData(0, CF.stringOf(o), "coldatasmall");
                                }

                                rep.endRow();

                                rowCount++;

                                #region "endif"
                                // The page-close rule is unchanged: passing the limit ends the
                                // table and inserts a page break before the next header.
                                if (rowCount > AppValues.A4MaxRow)
                                {
                                    rep.endTable();
                                    rep.PageBreak();
                                }
                                #endregion

                                progressIncrement();
                            }
                            #endregion

                            #region "end if"
                            if (rowCount <= AppValues.A4MaxRow)
                            {
                                rep.endTable();
                            }
                            #endregion
                            rep.end();
                            rep.Show();
                        }
                        #region "else"
                        else
                        {
                            BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                        }
                        #endregion
                    }
                }
            }

        /// <summary>
        /// Like the A3 listing, but adds location, serial number and technician feedback. It then
        /// adds a second group of dynamic columns chosen by the machine-type text: SWH questions,
        /// AC questions, or the general job questions for any other text, including empty. An
        /// optional job-detail condition keeps only jobs whose answer equals the typed text.
        /// </summary>
        private void reportJobwithDetails()
        {
            int rowCount = 0;

            filterCustomer();
            filterJob();
            filterMachine();
            filterTechnician();

            using (BusinessLayer bl = new BusinessLayer())
            {
                string sql = "";
                string whereClause = "";

                // The TechFeedback left join yields one row per feedback entry for the job. A job
                // with several entries prints several times, and a job with none has a null ENGG
                // REMARKS.
                sql = @"SELECT 
                jr.JobDate as [Call Received]
                ,c.CustomerName as [Customer Name]
                ,coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as Phones
                ,a.Area as [Area]
                ,jt.JobType as [Job Type]
                ,m.MachineId
                ,mct.MacDescription as Machine
                ,m.ModelName
                ,m.MacLocation as [Location]
                ,m.SerialNum as [Sl.No]
                ,(jr.part +'-'+ jr.mainComplaint) as [Nature of Call]
                ,jr.Detail as [Complaint (Details)]
                ,isnull(ja.VisitId,0) as [Visit]
                , dbo.fnGetTechnicians(ja.AllocationId) as [Technician Name]
                ,jr.JobId
                , ja.allocdate as [Allocated On]
                , jr.visited as [Visited On]
                , js.description as [Status]
                ,jr.Updated as [Updated\Completed]
                ,tf.feedback as [ENGG REMARKS]
";
                #region "Custom Job Id"
                if (ClientConfiguration.ShowCustomerJobId)
                {
                    sql += ",jr.customjobid as [Custom JobID]";
                }
                #endregion

                //Dynamic Colums for Machien Details

                DataTable dtMachineQuestions = bl.getMachineDetailsForReport();
                if (dtMachineQuestions != null)
                {
                    foreach (DataRow dr in dtMachineQuestions.Rows)
                    {
                        // Same pattern as the machine-question columns in the A3 report: a numeric
                        // id from CF.intOf, and the question text as a bracketed alias with ]
                        // doubled.
                        sql += " ,dbo.fngetanswerbymac(" + CF.intOf(dr["QuestionId"]) + ",m.MachineId) as [" + CF.stringOf(dr["Question"]).Replace("]", "]]") + "]";
                    }
                }


                //Dynamic Colums for Job Details ONly For SWH Report For   


                if (lstMacType.Text == "SWH")
                {
                    //Dynamic Colums for Job Details ONly For SWH Report For   
                    DataTable dtSWHDetails = bl.getSWHJobDetailsForReport();
                    // The lstMacType.Text test is an exact, case-sensitive string comparison, so
                    // only SWH or AC exactly select these branches.
                    if (dtSWHDetails != null)
                    {
                        foreach (DataRow dr in dtSWHDetails.Rows)
                        {
                            // SWH rows are read through Question1Id and Question1, and AC rows
                            // through Question2Id and Question2. A table lacking the expected
                            // column name makes the dr[...] lookup throw.
                            sql += " ,dbo.fnGetSWHAnswerByJobId(" + CF.intOf(dr["Question1Id"]) + ",jr.JobId) as [" + CF.stringOf(dr["Question1"]).Replace("]", "]]") + "]";
                        }
                    }
                }
                else if (lstMacType.Text == "AC")
                {

                    //Dynamic Colums for Job Details ONly For AC  Report For    
                    DataTable dtAirConditionardetails = bl.getACJobDetailsForReport();
                    if (dtAirConditionardetails != null)
                    {
                        foreach (DataRow dr in dtAirConditionardetails.Rows)
                        {
                            sql += " ,dbo.fnGetAirConditioner_AnswerByJobId(" + CF.intOf(dr["Question2Id"]) + ",jr.JobId) as [" + CF.stringOf(dr["Question2"]).Replace("]", "]]") + "]";
                        }
                    }
                }

                else
                {
                    //Dynamic Colums for Job Details for all Mac Types    
                    DataTable dtJobQuestions = bl.getJobDetailsForReport();
                    if (dtJobQuestions != null)
                    {
                        foreach (DataRow dr in dtJobQuestions.Rows)
                        {
                            // This general set is used only when the text is neither SWH nor AC,
                            // so those two types never get these columns.
                            sql += " ,dbo.fnGetAnswerByJobId(" + CF.intOf(dr["QuestionId"]) + ",jr.JobId) as [" + CF.stringOf(dr["Question"]).Replace("]", "]]") + "]";
                        }
                    }
                }


                sql += @" FROM JobRegister jr(nolock) 
                    INNER JOIN Customer c on c.CustCode=jr.CustomerId 
                    INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType
                    INNER JOIN Priority p ON p.priority=jr.Priority
                    INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus
                    INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode
                    INNER JOIN Area a (nolock) ON a.areacode=c.areacode
                    INNEr JOIN Logins l (NOLOCK) ON l.LoginId=jr.UpdatedBy 
                    LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)  
                    LEFT JOIN Machines m(nolock) ON m.MachineId=jr.MachineId 
                    LEFT JOIN MacType mct ON mct.MacTypeId=m.MachineType 
                    LEFT JOIN TechFeedback tf (NOLOCK) on tf.Jobid = jr.JobId";


                whereClause = " WHERE 1=1 ";
                // The condition applies only when an item is selected and its id is above zero,
                // and it always uses fnGetAnswerByJobId, whichever branch chose the extra columns.
                // The typed text is trimmed and each single quote doubled, so it's becomes 'it''s'
                // in the SQL literal. The match is an equality test, so the answer must equal the
                // whole text.
                if (lstJobDetails.SelectedItem != null && CF.getIdFromListBox(lstJobDetails) > 0)
                {
                    whereClause = whereClause + " AND dbo.fnGetAnswerByJobId(" + CF.getIdFromListBox(lstJobDetails).ToString() + ",jr.JobId)='" + txtJobDetails.Text.Trim().Replace("'", "''") + "'";
                }
                // The job-detail condition goes in before ReportFilter, so both must hold for a
                // row to appear.
                sql = sql + whereClause + ReportFilter + " ORDER BY jr.updated,js.JobstatusId,p.priority desc ";



                frmRepoViewer rep = new frmRepoViewer();
                rep.MdiParent = this.MdiParent;
                rep.ReportWidth = 1150;
                rep.begin();
                // The counter starts past the limit so the first row prints the header.
                rowCount = AppValues.A4MaxRow + 1;


                using (ReportEngine csv = new ReportEngine())
                {
                    if (chkSaveAsCSV.Checked)
                    {
                        csv.SaveAsCSV("JobReport", sql);
                        return;
                    }
                }
                
                // The braces after this statement only scope the printing code; ds is used inside
                // them.
                DataSet ds = bl.fillDataset(sql); 
                {

                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        reportInProgress();
                        int columns = 0;
                        columns = ds.Tables[0].Columns.Count;

                        #region "Loop"
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            #region "Header if null"
                            if (rowCount > AppValues.A4MaxRow)
                            {
                                // The same table arguments as the A3 report, so both wide reports
                                // share one layout.
                                rep.beginTable(1, 0, 2, 2000);

                                rep.beginRow();
                                rep.cellData(columns, AppValues.CompanyName, "title2");
                                rep.endRow();
                                rep.beginRow();
                                rep.cellData(columns, " Job Report ", "title4");
                                rep.endRow();
                                rep.beginRow();
                                rep.cellRuler(columns);
                                rep.endRow();
                                
                                rep.beginRow();

                                foreach (DataColumn dc in ds.Tables[0].Columns)
                                {
                                    rep.cellData(0, dc.ToString(), "coldatabold");
                                }

                                rep.endRow();
                                rep.beginRow();
                                rep.cellRuler(columns);
                                rep.endRow();

                                // The header counts as 5 here, one less than in the A3 report.
                                rowCount = 5;
                            }
                            #endregion

                            rep.beginRow();

                            foreach (object o in dr.ItemArray)
                            {
                                rep.cellData(0, CF.stringOf(o), "coldatasmall");
                            }

                            rep.endRow();

                            rowCount++;

                            #region "endif"
                            // The table closes the moment the counter passes the limit; the
                            // following row reopens it with a fresh header.
                            if (rowCount > AppValues.A4MaxRow)
                            {
                                rep.endTable();
                                rep.PageBreak();
                            }
                            #endregion

                            progressIncrement();
                        }
                        #endregion

                        #region "end if"
                        // Closes the final partial page; skipped when the last row already closed
                        // the table.
                        if (rowCount <= AppValues.A4MaxRow)
                        {
                            rep.endTable();
                        }
                        #endregion
                        rep.end();
                        rep.Show();
                    }
                    #region "else"
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                    #endregion
                }
            }
        }
        #endregion    

    

        /// <summary>
        /// Zone-ordered job list with a serial number, status, complaint, engineer, brand and
        /// machine type. Instead of paging rows itself, it passes the SQL and a date-range title to
        /// ReportEngine.ReportBySql at size A4LS, or to SaveAsCSV when the CSV box is ticked.
        /// </summary>
        private void reportCDJob()
        {
            filterCustomer();
            filterJob();
            filterMachine();
            filterTechnician();

            #region "Fill Data"
            string sql = "";
            string whereClause = "";

            // SL NO is numbered by zone, and the final sort is also by zone. Neither fixes the
            // order of jobs within one zone, so the numbers follow zones but not any particular
            // job order inside them.
            sql = "SELECT Row_Number() over(order by z.Zone) as [SL NO]\r\n" +
                  ",z.zone as [ZONE]\r\n" +
                  ",jr.JobId as [JOB_ID],js.description as [STATUS],jr.Part + ' ' + jr.MainComplaint as [NATURE OF COMPLAINT]\r\n" +
                  ",dbo.fnGetTechnicians(ja.AllocationId) as [ALLOTED ENGINEER]\r\n" +
                  ",isnull(BrandName,'') as [BRAND NAME],mct.MacType as [MAC TYPE]\r\n" +
                  " FROM JobRegister jr(nolock)  INNER JOIN Customer c on c.CustCode=jr.CustomerId " +
                  " INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType" +
                  " INNER JOIN Priority p ON p.priority=jr.Priority" +
                  " INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus" +
                  " INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode" +
                  " INNER JOIN Area a (nolock) ON a.areacode=c.areacode" +
                  " INNEr JOIN Logins l (NOLOCK) ON l.LoginId=jr.UpdatedBy " +
                  " LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)  " +
                  " LEFT JOIN Machines m(nolock) ON m.MachineId=jr.MachineId " +
                  " LEFT JOIN MacType mct ON mct.MacTypeId=m.MachineType ";

            // ORDER BY z.Zone is appended after ReportFilter, as in the other reports.
            whereClause = " WHERE 1=1 ";
            sql = sql + whereClause + ReportFilter + " ORDER BY z.Zone ";

            frmRepoViewer rep = new frmRepoViewer();
            rep.MdiParent = this.MdiParent;
            rep.ReportWidth = 1150;
            rep.begin();

            using (ReportEngine csv = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    csv.SaveAsCSV("JobReport", sql);
                    return;
                }

                // Both outputs share one ReportEngine instance inside the using block, which
                // disposes it after either the early return or this call.
                csv.ReportBySql(sql, "Job Report From " + dateFrom.Value.ToShortDateString() + " To " + dateTo.Value.ToShortDateString(), ReportEngine.ReportSize.A4LS);
            }
            #endregion
        }

        #endregion
    }
}
