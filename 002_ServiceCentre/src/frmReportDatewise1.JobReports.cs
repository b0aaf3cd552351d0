/*
 * Builds the job reports and the warranty-expiry report for this form, reading the date range,
 * list boxes and check boxes on it. Each job report calls the four filter methods first, then
 * reads ReportFilter. It assembles a SQL Server query around JobRegister and its joined customer,
 * status, zone, area and latest-allocation rows, and appends ReportFilter after "WHERE 1=1". When
 * chkSaveAsCSV is checked, the SQL goes to ReportEngine.SaveAsCSV and the method returns before
 * any rows are fetched. Otherwise three methods page the rows into a frmRepoViewer by hand, and
 * two pass the SQL to ReportEngine.ReportBySql.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ServiceCentre
{
    public partial class frmReportDatewise1 : Form
    {
        /// <summary>
        /// Produces the main job listing, with one numbered row per joined result, including spare
        /// parts and completion timing, and pages it into a frmRepoViewer.
        /// </summary>
        void reportJob_SS()
        {
            // Counts the lines used on the current page, including the five header lines written
            // at the top of each page.
            int RowsInPage = 0;

            // These four calls come before ReportFilter is concatenated into the query below, so
            // they run before the filter text is read.
            filterCustomer();
            filterJob();
            filterMachine();
            filterTechnician();
            
            // BL is kept open for the whole method because fillDataset is called on it after the
            // SQL is built.
            using (BusinessLayer BL = new BusinessLayer())
            {
                string sql = "";
                string sqlWhere = "";

                // The two Time Taken columns fall back to JobDate when there is no status-31
                // timestamp, so open jobs show 0. If a job was received at 09:00 and its latest
                // status-31 update was at 15:30, DATEDIFF(hh) counts six hour boundaries and
                // returns 6. When there is no allocation, the allocated variant starts from
                // JobDate as well. Visit shows 0 when the job has no JobAllocation row.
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
                // The custom job id column goes after Spares Replaced and before FROM. It is the
                // last column only when this setting is on.
                if (ClientConfiguration.ShowCustomerJobId)
                {
                    sql = sql + @",jr.customjobid as [Custom JobID]";
                }
                
                // The inner joins drop any job that lacks a matching customer, type, priority,
                // status, zone, area or updating login. JobAllocation is limited to the job's
                // highest VisitId, and JobStatusTrack to its most recent status-31 row. JobSpares
                // is not limited, so a job with three spare rows prints three times, each with its
                // own S.No.
                sql = sql + @" FROM JobRegister jr(nolock) 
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
                // "1=1" gives ReportFilter a WHERE clause to extend, so each condition it carries
                // can begin with AND.
                sqlWhere = " WHERE 1=1 ";

                // Sorting by JobId first keeps the duplicate rows of one job together, matching
                // the S.No numbering order.
                sql = sql + sqlWhere + ReportFilter + " ORDER BY jr.JobId,jr.updated,js.JobstatusId,p.priority desc ";

                frmRepoViewer F = new frmRepoViewer();
                F.MdiParent = this.MdiParent;
                // The 1150 width matches the other wide job reports in this file.
                F.ReportWidth = 1150;
                F.begin();

                // Starting one past the page limit makes the first data row take the header branch
                // and open the first table.
                RowsInPage = AppValues.A4MaxRow + 1;
                using (ReportEngine R = new ReportEngine())
                {
                    // The CSV branch exits here, before fillDataset runs. The export reuses the
                    // same SQL and gets the date range as its caption.
                    if (chkSaveAsCSV.Checked)
                    {
                        R.SaveAsCSV("JobReport", sql, AppValues.CompanyName, "Job Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
                        return;
                    }
                }

                // Rows are only rendered when the first table exists and holds at least one row.
                // An empty result shows the message at the end of the method instead.
                DataSet DS = BL.fillDataset(sql);
                {
                    if (DS.Tables.Count > 0 && DS.Tables[0].Rows.Count > 0)
                    {
                        reportInProgress();

                        int columns = 0;
                        columns = 0;
                        // The column count is used as the span of the title and ruler cells, so
                        // they stretch across every result column.
                        columns = DS.Tables[0].Columns.Count;
                        foreach (DataRow DR in DS.Tables[0].Rows)
                        {
                            // This starts a new page: it opens a table and writes the company
                            // name, report title, a ruler, the column headings and a second ruler.
                            if (RowsInPage > AppValues.A4MaxRow)
                            {
                                F.beginTable(0, 1, 0, 2000);
                                F.beginRow();
                                F.cellData(columns, AppValues.CompanyName, "title2");
                                F.endRow();
                                F.beginRow();
                                F.cellData(columns, " Job Report ", "title4");
                                F.endRow();
                                F.beginRow();
                                F.cellRuler(columns);
                                F.endRow();
                                F.beginRow();
                                foreach (DataColumn col in DS.Tables[0].Columns)
                                {
                                    // Headings come from the DataColumn names, which are the SQL
                                    // aliases such as [Job Id] or [Call Received].
                                    F.cellData(0, col.ToString(), "coldatabold");
                                }
                                F.endRow();
                                F.beginRow();
                                F.cellRuler(columns);
                                F.endRow();

                                // Set to 5 because the header just written takes five lines:
                                // title, subtitle, ruler, headings and ruler.
                                RowsInPage = 5;
                            }

                            F.beginRow();
                            // ItemArray follows the SELECT order, so cells line up with the
                            // headings written from Columns.
                            foreach (object item in DR.ItemArray)
                            {

                                F.cellData(0, CF.stringOf(item), "coldatasmall");
                            }
                            F.endRow();
                            
                            // Worked example: if A4MaxRow were 10, the header sets 5 and the rows
                            // take the count to 6 through 10. The sixth data row makes it 11,
                            // which closes the table and breaks the page.
                            RowsInPage++;

                            // Because this check runs right after the increment, the next row
                            // finds the count above the limit and rewrites the header on the new
                            // page.
                            if (RowsInPage > AppValues.A4MaxRow)
                            {
                                F.endTable();
                                F.PageBreak();
                            }
                            progressIncrement();
                        }
                        // If the last row ended exactly at the limit, its table was already closed
                        // above. This check stops a second endTable from being written.
                        if (RowsInPage <= AppValues.A4MaxRow)
                        {
                            F.endTable();
                        }
                        F.end();
                        // The viewer only displays after end(), once every page has been written.
                        F.Show();
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }
        }

        /// <summary>
        /// Produces the allocation-oriented job listing. It adds contact phones, asset id and one
        /// column per machine question, and it omits spares and completion-time joins.
        /// </summary>
        void reportJobAllocationA3()
        {
            int RowsInPage = 0;
            

            filterCustomer();
            filterJob();
            filterMachine();
            filterTechnician();
            
            using (BusinessLayer BL = new BusinessLayer())
            {
                string sql = "";
                string sqlWhere = "";

                // COALESCE picks the first non-null number, trying mobile1, then mobile2, phone1
                // and phone2. No row number is generated in this query.
                sql = @"SELECT 
                jr.JobDate as [Call Received]
                ,c.CustomerName as [Customer Name]
                ,coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as Phones
                ,a.Area as [Area]
                ,jt.JobType as [Job Type]
                ,m.MachineId
                ,mct.MacDescription as Machine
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

                if (ClientConfiguration.ShowCustomerJobId)
                {
                    sql = sql + @",jr.customjobid as [Custom JobID]";
                }

                // Each row returned here adds one computed column to the SELECT, so the report's
                // width depends on how many questions exist.
                DataTable dt = BL.getMachineDetailsForReport();
                {
                    if (dt != null)
                    {
                        foreach (DataRow DR in dt.Rows)
			            {
                            // The question text becomes a bracketed column alias. Any "]" in it is
                            // doubled so the identifier stays well formed, so "Size [cm]" becomes
                            // [Size [cm]]]. QuestionId is passed through CF.intOf before being
                            // written into the SQL as a number.
                            sql = sql + " ,dbo.fngetanswerbymac(" + CF.intOf(DR["QuestionId"]) + ",m.MachineId) as [" + CF.stringOf(DR["Question"]).Replace("]", "]]") + "]";
			            }
                    }
                }

                // The joins match reportJob_SS, except that JobSpares and JobStatusTrack are
                // absent. Extra rows per job can still come from the other joins, but not from
                // spares.
                sql = sql + @" FROM JobRegister jr(nolock) 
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

                sqlWhere = " WHERE 1=1 ";

                // Rows are ordered by last update, then status and descending priority, rather
                // than by job id.
                sql = sql + sqlWhere + ReportFilter + " ORDER BY jr.updated,js.JobstatusId,p.priority desc ";

                frmRepoViewer F = new frmRepoViewer();
                {

                    F.MdiParent = this.MdiParent;
                    F.ReportWidth = 1150;
                    F.begin();

                    // Same paging setup as reportJob_SS: the first row triggers the header.
                    RowsInPage = AppValues.A4MaxRow + 1;
                    using (ReportEngine R = new ReportEngine())
                    {
                        if (chkSaveAsCSV.Checked)
                        {
                            // This export passes only a name and the SQL, with no company name or
                            // date caption.
                            R.SaveAsCSV("JobReport", sql);
                            return;
                        }
                    }

                    DataSet DS = BL.fillDataset(sql);
                    {
                        if (DS.Tables.Count > 0 && DS.Tables[0].Rows.Count > 0)
                        {
                            reportInProgress();

                            int columns = 0;
                            columns = 0;
                            columns = DS.Tables[0].Columns.Count;
                            foreach (DataRow DR in DS.Tables[0].Rows)
                            {
                                // Opens a page table with the same five-line header used by
                                // reportJob_SS.
                                if (RowsInPage > AppValues.A4MaxRow)
                                {
                                    F.beginTable(0, 1, 0, 2000);
                                    F.beginRow();
                                    F.cellData(columns, AppValues.CompanyName, "title2");
                                    F.endRow();
                                    F.beginRow();
                                    F.cellData(columns, " Job Report ", "title4");
                                    F.endRow();
                                    F.beginRow();
                                    F.cellRuler(columns);
                                    F.endRow();
                                    F.beginRow();

                                    foreach (DataColumn col in DS.Tables[0].Columns)
                                    {
                                        F.cellData(0, col.ToString(), "coldatabold");
                                    }
                                    F.endRow();
                                    F.beginRow();
                                    F.cellRuler(columns);
                                    F.endRow();

                                    // Five lines are now used by the header rows just written.
                                    RowsInPage = 5;
                                }

                                F.beginRow();
                                foreach (object item in DR.ItemArray)
                                {

                                    F.cellData(0, CF.stringOf(item), "coldatasmall");
                                }
                                F.endRow();
                                
                                // Same page-break rule as reportJob_SS: exceeding A4MaxRow closes
                                // the table, and the next row reopens one with headers.
                                RowsInPage++;

                                if (RowsInPage > AppValues.A4MaxRow)
                                {
                                    F.endTable();
                                    F.PageBreak();
                                }
                                progressIncrement();
                            }
                            // Closes the final table only if the last row did not already close
                            // it.
                            if (RowsInPage <= AppValues.A4MaxRow)
                            {
                                F.endTable();
                            }
                            F.end();
                            F.Show();
                        }
                        else
                        {
                            BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Produces the most detailed job listing. It adds model, location, serial number,
        /// technician feedback and one column per job question, and it can filter on a job-question
        /// answer.
        /// </summary>
        void reportJobwithDetails()
        {
            int RowsInPage = 0;


            filterCustomer();
            filterJob();
            filterMachine();
            filterTechnician();
            
            using (BusinessLayer BL = new BusinessLayer())
            {
                string sql = "";
                string sqlWhere = "";

                sql = @"SELECT 
                jr.JobDate as [Call Received]
                ,c.CustomerName as [Customer Name]
                ,coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as Phones
                ,a.Area as [Area]
                ,jt.JobType as [Job Type]
                ,m.MachineId
                ,mct.MacDescription as Machine";
                // Model, location and serial number are appended as separate fragments. Each needs
                // its own leading comma to stay valid in the SELECT list.
                sql = sql + @",m.ModelName ";
                sql = sql + @",m.MacLocation as [Location]";
                sql = sql + @",m.SerialNum as [Sl.No]";
                // ENGG REMARKS comes from TechFeedback. A job with several feedback rows therefore
                // appears once per feedback entry.
                sql = sql + @",(jr.part +'-'+ jr.mainComplaint) as [Nature of Call]
                    ,jr.Detail as [Complaint (Details)]
                    ,isnull(ja.VisitId,0) as [Visit]
                    , dbo.fnGetTechnicians(ja.AllocationId) as [Technician Name]
                    ,jr.JobId
                    , ja.allocdate as [Allocated On]
                    , jr.visited as [Visited On]
                    , js.description as [Status]
                    ,jr.Updated as [Updated\Completed]
                    ,tf.feedback as [ENGG REMARKS]";
                if (ClientConfiguration.ShowCustomerJobId)
                {
                    sql = sql + @",jr.customjobid as [Custom JobID]";
                }

                // Machine question columns are added first, so they appear before the job question
                // columns added next.
                DataTable dt = BL.getMachineDetailsForReport();
                {
                    if (dt != null)
                    {
                        foreach (DataRow DR in dt.Rows)
                        {
                            sql = sql + " ,dbo.fngetanswerbymac(" + CF.intOf(DR["QuestionId"]) + ",m.MachineId) as [" + CF.stringOf(DR["Question"]).Replace("]", "]]") + "]";
                        }
                    }
                }

                // Job questions are answered per job through fnGetAnswerByJobId keyed on jr.JobId,
                // while machine questions above are keyed on m.MachineId.
                DataTable dtJob = BL.getJobDetailsForReport();
                {
                    if (dtJob != null)
                    {
                        foreach (DataRow DR in dtJob.Rows)
                        {
                            // The alias uses the same "]" doubling as the machine question
                            // columns.
                            sql = sql + " ,dbo.fnGetAnswerByJobId(" + CF.intOf(DR["QuestionId"]) + ",jr.JobId) as [" + CF.stringOf(DR["Question"]).Replace("]", "]]") + "]";
                        }
                    }
                }

                // TechFeedback is left-joined, so jobs without feedback still appear with an empty
                // remarks column.
                sql = sql + @" FROM JobRegister jr(nolock) 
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

                sqlWhere = " WHERE 1=1 ";

                // The extra condition applies only when a job question is selected and its id is
                // above zero. It keeps jobs whose answer equals the trimmed text exactly, with
                // single quotes doubled, so O'Neil is compared as 'O''Neil'.
                if (lstJobDetails.SelectedItem != null && CF.getIdFromListBox(lstJobDetails) > 0)
                {
                    sqlWhere = sqlWhere + " AND dbo.fnGetAnswerByJobId(" + CF.getIdFromListBox(lstJobDetails).ToString() + ",jr.JobId)='" + txtJobDetails.Text.Trim().Replace("'", "''") + "'";
                }

                // This filter sits between WHERE 1=1 and ReportFilter, so both conditions apply
                // together.
                sql = sql + sqlWhere + ReportFilter + " ORDER BY jr.updated,js.JobstatusId,p.priority desc ";

                frmRepoViewer F = new frmRepoViewer();
                {

                    F.MdiParent = this.MdiParent;
                    F.ReportWidth = 1150;
                    F.begin();

                    // Starting past the limit forces the first page header, as in the other
                    // hand-paged reports.
                    RowsInPage = AppValues.A4MaxRow + 1;
                    using (ReportEngine R = new ReportEngine())
                    {
                        if (chkSaveAsCSV.Checked)
                        {
                            // The CSV export includes the job-detail answer filter, because it
                            // receives the finished SQL.
                            R.SaveAsCSV("JobReport", sql);
                            return;
                        }
                    }

                    DataSet DS = BL.fillDataset(sql);
                    {
                        if (DS.Tables.Count > 0 && DS.Tables[0].Rows.Count > 0)
                        {
                            reportInProgress();

                            int columns = 0;
                            columns = 0;
                            columns = DS.Tables[0].Columns.Count;
                            foreach (DataRow DR in DS.Tables[0].Rows)
                            {
                                // Writes the five-line page header from the result's own column
                                // names.
                                if (RowsInPage > AppValues.A4MaxRow)
                                {
                                    F.beginTable(0, 1, 0, 2000);
                                    F.beginRow();
                                    F.cellData(columns, AppValues.CompanyName, "title2");
                                    F.endRow();
                                    F.beginRow();
                                    F.cellData(columns, " Job Report ", "title4");
                                    F.endRow();
                                    F.beginRow();
                                    F.cellRuler(columns);
                                    F.endRow();
                                    F.beginRow();
                                    foreach (DataColumn col in DS.Tables[0].Columns)
                                    {
                                        F.cellData(0, col.ToString(), "coldatabold");
                                    }
                                    F.endRow();
                                    F.beginRow();
                                    F.cellRuler(columns);
                                    F.endRow();

                                    RowsInPage = 5;
                                }

                                F.beginRow();
                                foreach (object item in DR.ItemArray)
                                {

                                    F.cellData(0, CF.stringOf(item), "coldatasmall");
                                }
                                F.endRow();


                                // One line is counted per data row, regardless of how many cells
                                // it contains.
                                RowsInPage++;

                                if (RowsInPage > AppValues.A4MaxRow)
                                {
                                    F.endTable();
                                    F.PageBreak();
                                }
                                progressIncrement();
                            }
                            // Closes the last table unless the page-break branch already did.
                            if (RowsInPage <= AppValues.A4MaxRow)
                            {
                                F.endTable();
                            }
                            F.end();
                            F.Show();
                        }
                        else
                        {
                            BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Produces a zone-ordered job summary and leaves layout and paging to ReportEngine instead
        /// of writing rows by hand.
        /// </summary>
        void reportCDJob()
        {

            filterCustomer();
            filterJob();
            filterMachine();
            filterTechnician();

            String sql = "";
            String sqlWhere = "";

            // Row_Number is ordered by zone, so SL NO runs in the same order as the ORDER BY
            // z.Zone appended below. Brand name is blanked when null.
            sql = @"SELECT Row_Number() over(order by z.Zone) as [SL NO]
,z.zone as [ZONE]
,jr.JobId as [JOB_ID],js.description as [STATUS],jr.Part + ' ' + jr.MainComplaint as [NATURE OF COMPLAINT]
,dbo.fnGetTechnicians(ja.AllocationId) as [ALLOTED ENGINEER]
,isnull(BrandName,'') as [BRAND NAME],mct.MacType as [MAC TYPE]
 FROM JobRegister jr(nolock) 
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
            sqlWhere = " WHERE 1=1 ";

            // Only the zone is sorted here, so jobs within one zone come back in whatever order
            // the server returns them.
            sql = sql + sqlWhere + ReportFilter + " ORDER BY z.Zone ";

            frmRepoViewer F = new frmRepoViewer();
            F.MdiParent = this.MdiParent;
            F.ReportWidth = 1150;
            F.begin();

            using (ReportEngine R = new ReportEngine())
            {
                // The CSV path exits before ReportBySql, so only one of the two outputs is
                // produced per call.
                if (chkSaveAsCSV.Checked)
                {
                    R.SaveAsCSV("JobReport", sql);
                    return;
                }

                // ReportBySql runs the SQL itself and lays it out on A4 landscape, titled with the
                // selected date range.
                R.ReportBySql(sql, "Job Report From " + dateFrom.Value.ToShortDateString() 
                    + " To " + dateTo.Value.ToShortDateString(), ReportEngine.ReportSize.A4LS);
            }

        }

        /// <summary>
        /// Produces the daily job report with log and completion times, who completed and attended
        /// each job, contract details and engineer remarks. It is rendered on A3 landscape by
        /// ReportEngine.
        /// </summary>
        void reportJobDaily()
        {

            filterCustomer();
            filterJob();
            filterMachine();
            filterTechnician();

            String sql = "";
            String sqlWhere = "";

            // Style 103 gives dd/mm/yyyy, and the last 7 characters of style 100 give the time, so
            // a 09:05 log becomes "dd/mm/yyyy  9:05AM". A null Completed makes the whole
            // expression null, and ISNULL turns it into an empty string. A machine listed in
            // several contracts repeats the job once per contract.
            sql = @"
SELECT jr.JobId as [JOB ID]
, convert(varchar,jr.JobDate,103) + ' ' + right(convert(varchar,jr.JobDate,100),7) as [LOG]
,isnull(convert(varchar,jr.Completed,103) + ' ' + right(convert(varchar,jr.Completed,100),7),'') as [COMPLETED]
,isnull(empCompleted.userId,'') as [COMPLETED BY]
,dbo.fnGetTechnicians(ja.AllocationId) as [ATTENDED BY], isnull(gct.ConType,'') + ' ' + isnull(gst.conScheme,'') as [CONTRACT DETAILS]
,c.CustomerName as [CUSTOMER NAME],coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as PHONES
,m.MachineId,mct.MacDescription as MACHINE
,jr.Part + ' ' + jr.MainComplaint as [NATURE OF CALL]
,js.Description as [STATUS]
,tf.feedback as [ENGG REMARKS]
FROM JobRegister jr(nolock) 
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
LEFT JOIN ContractMachines cm(NOLOCK) on CM.MachineId = m.MachineId 
LEFT JOIN Contracts con(NOLOCK) on con.ContractId = cm.ContractId 
LEFT JOIN G_ContractType gct(NOLOCK) on gct.ConTypeId=con.ContractTypeId 
LEFT JOIN G_ContractScheme gst(NOLOCK) on gst.ConSchemeId=con.SchemeTypeId 
LEFT JOIN Logins empCompleted (NOLOCK) on empCompleted.LoginId=jr.CompletedBy
LEFT JOIN TechFeedback tf (NOLOCK) on tf.Jobid = jr.JobId";
            sqlWhere = " WHERE 1=1 ";

            // Sorted like reportJobAllocationA3: by last update, then status, then priority
            // descending.
            sql = sql + sqlWhere + ReportFilter + " ORDER BY jr.updated,js.JobstatusId,p.priority desc ";

            frmRepoViewer F = new frmRepoViewer();
            F.MdiParent = this.MdiParent;
            F.ReportWidth = 1150;
            F.begin();

            using (ReportEngine R = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    // The export exits before the A3 rendering below runs.
                    R.SaveAsCSV("JobReport", sql);
                    return;
                }

                // A3 landscape is used here, while reportCDJob uses A4 landscape.
                R.ReportBySql(sql, "Job Daily Report From " + dateFrom.Value.ToShortDateString()
                    + " To " + dateTo.Value.ToShortDateString(), ReportEngine.ReportSize.A3LS);
            }

        }

        /// <summary>
        /// Lists machines whose warranty ends inside the selected date range, with customer, zone,
        /// area, dealer and warranty dates, using fixed columns and its own filters instead of
        /// ReportFilter.
        /// </summary>
        void reportWarrantyEnd()
        {
            // Both dates are formatted by CF.sqlDateOf and then quoted directly into the BETWEEN
            // clause below.
            string startDate = CF.sqlDateOf(dateFrom.Value);
            string endDate = CF.sqlDateOf(dateTo.Value);
            int RowsInPage = 0;
            // Zero means no filter. Ids are only read when the list box selection is something
            // other than "ALL".
            int zoneid = 0;
            int areaid = 0;
            int statusid = 0;
            
            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
            {
                CF.getIdFromListBox(lstTechnician);
            }
            if (CF.stringOf(lstArea.SelectedItem) != "ALL")
            {
                // With "ALL" selected, areaid stays 0 and the area condition is skipped.
                areaid = CF.getIdFromListBox(lstArea);
            }
            if (CF.stringOf(lstZone.SelectedItem) != "ALL")
            {
                zoneid = CF.getIdFromListBox(lstZone);
            }
            if (CF.stringOf(lstStatus.SelectedItem) != "ALL")
            {
                statusid = CF.getIdFromListBox(lstStatus);
            }
            if (CF.stringOf(lstType.SelectedItem) != "ALL")
            {
                CF.getIdFromListBox(lstType);
            }

            String sql = "";
            String sqlWhere = "";

            // m.* brings in DealerName, InstallationDate, WarrantyStart and WarrantyEnd, which the
            // row loop reads by name. The inner joins drop machines that lack a customer, type,
            // zone or area.
            sql = "SELECT c.CustomerName as [Customer Name]" +
                ",coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as Phones" +
                ",Z.Zone,a.area," +
                "mct.MacType,m.*  FROM Machines m(nolock) " +
                " INNER JOIN Customer c(nolock) ON c.CustCode=m.CustomerId" +
                " INNER JOIN MacType mct ON mct.MacTypeId=m.machineType" +
                " INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode" +
                " INNER JOIN Area a (nolock) ON a.Areacode=c.Areacode";

            // BETWEEN includes both ends, so a warranty ending exactly on the From or To date is
            // listed.
            sqlWhere = " WHERE m.warrantyend between '" + startDate + "' AND '" + endDate + "' ";

            if (chkThisBranch.Checked)
            {
                // Limits the report to customers whose branch, as returned by fnGetBranchFromId,
                // equals the current AppValues.BranchID.
                sqlWhere = sqlWhere + " AND dbo.fnGetBranchFromId(c.CustCode)=" + AppValues.BranchID;
            }
            // Zone takes precedence over area: if both are chosen, only the zone condition is
            // added, because the area test is in the else branch.
            if (zoneid > 0)
            {
                sqlWhere = sqlWhere + " AND  c.zonecode=" + zoneid;
            }
            else if (areaid > 0)
            {
                sqlWhere = sqlWhere + " AND  c.Areacode=" + areaid;
            }


            // Newest installations are listed first.
            sql = sql + sqlWhere + " ORDER BY InstallationDate desc ";

            frmRepoViewer F = new frmRepoViewer();
            F.MdiParent = this.MdiParent;
            // This report is narrower than the job reports, and the page table below is 820 wide
            // to fit inside it.
            F.ReportWidth = 850;
            F.begin();

            // Starting past the limit forces the header on the first row.
            RowsInPage = AppValues.A4MaxRow + 1;
            using (BusinessLayer BL = new BusinessLayer())
            {
                DataSet DS = BL.fillDataset(sql);
                {
                    if (DS.Tables.Count > 0 && DS.Tables[0].Rows.Count > 0)
                    {
                        reportInProgress();

                        // The progress range is set to the row count, and progressIncrement
                        // advances it once per rendered row.
                        progressReset(DS.Tables[0].Rows.Count);
                        foreach (DataRow DR in DS.Tables[0].Rows)
                        {
                            if (RowsInPage > AppValues.A4MaxRow)
                            {
                                F.beginTable(0, 1, 0, 820);
                                F.beginRow();
                                // A span of 9 matches the nine heading cells written below, so the
                                // title covers the full row.
                                F.cellData(9, AppValues.CompanyName, "title2");
                                F.endRow();
                                F.beginRow();
                                F.cellData(9, "Report of Warranty Expiry between "
                                    + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                                F.endRow();
                                F.beginRow();
                                F.cellRuler(9);
                                F.endRow();
                                F.beginRow();
                                // Heading widths add up to 750, and each data row writes its nine
                                // cells in this same order.
                                F.cellData(0, 0, 100, "Customer", "coldatabold");
                                F.cellData(0, 0, 100, "Contacts", "coldatabold");
                                F.cellData(0, 0, 80, "Zone", "coldatabold");
                                F.cellData(0, 0, 80, "Area", "coldatabold");
                                F.cellData(0, 0, 50, "Type", "coldatabold");
                                F.cellData(0, 0, 100, "Dealer Name", "coldatabold");
                                F.cellData(0, 0, 80, "Installation", "coldatabold");
                                F.cellData(0, 0, 80, "Wrnty Start", "coldatabold");
                                F.cellData(0, 0, 80, "Wrnty End", "coldatabold");
                                F.endRow();
                                F.beginRow();
                                F.cellRuler(9);
                                F.endRow();

                                // The header just written takes five lines, as in the job reports.
                                RowsInPage = 5;

                            }

                            F.beginRow();
                            // The customer, phone and dealer cells use the no-wrap variant. A
                            // DBNull value's ToString() yields an empty string.
                            F.cellDataNoWrap(0, DR["Customer Name"].ToString(), "coldatasmall");
                            F.cellDataNoWrap(0, DR["Phones"].ToString(), "coldatasmall");
                            F.cellData(0, CF.stringOf(DR["Zone"]), "coldatasmall");
                            F.cellData(0, CF.stringOf(DR["Area"]), "coldatasmall");
                            F.cellData(0, CF.stringOf(DR["MacType"]), "coldatasmall");
                            F.cellDataNoWrap(0, DR["DealerName"].ToString(), "coldatasmall");
                            // Each date is converted with CF.dateTimeOf and shown in the short
                            // date format of the current culture.
                            F.cellData(0, CF.dateTimeOf(DR["InstallationDate"]).ToShortDateString(), "coldatasmall");
                            F.cellData(0, CF.dateTimeOf(DR["WarrantyStart"]).ToShortDateString(), "coldatasmall");
                            F.cellData(0, CF.dateTimeOf(DR["WarrantyEnd"]).ToShortDateString(), "coldatasmall");
                            F.endRow();
                            
                            // Same page-break rule as the job reports: going over A4MaxRow closes
                            // this table and starts a new page.
                            RowsInPage++;

                            if (RowsInPage > AppValues.A4MaxRow)
                            {
                                F.endTable();
                                F.PageBreak();
                            }
                            progressIncrement();
                        }
                        // Closes the final table unless the last row already closed it at a page
                        // break.
                        if (RowsInPage <= AppValues.A4MaxRow)
                        {
                            F.endTable();
                        }
                        F.end();
                        F.Show();
                    }
                    else
                    {
                        // Shown when the query returns no table or no rows, in which case the
                        // viewer is never displayed.
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }

        }
    }
}
