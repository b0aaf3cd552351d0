/*
 * Lists service jobs in four status tabs (open, allocated, in progress, completed) and lets the
 * user filter, open, print, export and scan them. Every search rebuilds a WHERE fragment in the
 * filter field from the toolbar controls, then a full SELECT in SqlQuery, and the load method for
 * the visible tab runs SqlQuery and binds its first table to that tab's grid. btnGo_Click,
 * CustomerNameFilter, CustIDFilter and MobileNoFilter follow the same pattern but differ in which
 * search box leads the either-or chain of filters and which boxes they read at all. The print and
 * CSV handlers reuse the last filter with their own column lists, while the slip, estimate and
 * scan actions read job ids from the hidden colJobId column. Load fills the lists and runs a first
 * search, and each tab change resets most filters and searches again.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;

namespace ServiceCentre
{
    public partial class frmJobView : Form
    {
        /// <summary>
        /// WHERE fragment built by the last search. Every clause starts with AND so it can follow
        /// WHERE 1=1. The print and CSV handlers append it unchanged, so they reflect the last
        /// search rather than the controls as they are now.
        /// </summary>
        string filter = "";
        /// <summary>
        /// Last SQL text written by any search builder or by the print and CSV handlers; the four
        /// load methods execute whatever it holds at the moment they are called.
        /// </summary>
        string SqlQuery = "";
        /// <summary>
        /// Static flag readable without an instance: set false when a form is constructed and true
        /// when one is disposed, so with several instances it follows whichever of those events
        /// happened last.
        /// </summary>
        public static bool isClosed = true;
        /// <summary>
        /// Wires the handlers the designer does not: tab switching, Shown, the Escape key and a
        /// double-click on each of the four grids.
        /// </summary>
        public frmJobView()
        {
            isClosed = false;
            InitializeComponent();
            this.Disposed += new EventHandler(frmJobView_Disposed);
            this.tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
           
            this.Shown += new EventHandler(frmJobView_Shown);
            this.Resize += new EventHandler(frmJobView_Resize);
            // KeyPreview is set in the designer, so this handler sees keys before the focused
            // control does and Escape closes the form from any control.
            this.KeyDown += new KeyEventHandler(frmJobView_KeyDown);
            this.dgOpenJobs.CellDoubleClick += new DataGridViewCellEventHandler(dgOpenJobs_CellDoubleClick);
            this.dgAllocated.CellDoubleClick += new DataGridViewCellEventHandler(dgAllocated_CellDoubleClick);
            this.dgInProgress.CellDoubleClick += new DataGridViewCellEventHandler(dgInProgress_CellDoubleClick);
            this.dgCompleted.CellDoubleClick += new DataGridViewCellEventHandler(dgCompleted_CellDoubleClick);
        }
       
        
        /// <summary>
        /// Completed-tab double-click. It takes the job id from hidden cell 0 of the current row
        /// and opens a feedback form modally; users holding the "Job Feedback Only" right get the
        /// lite form and everyone else the full one. After the dialog closes, the tab is reloaded
        /// from SqlQuery so any changes show.
        /// </summary>
        private void dgCompleted_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // An empty grid has no current row, so the handler stops here.
            if (dgCompleted.CurrentRow == null) return;
            // Cell 0 holds jr.JobId because every search query selects it first; only ids above
            // zero open a form.
            long jobId = CF.longOf(dgCompleted.CurrentRow.Cells[0].Value);
            if (jobId > 0)
            {                    
                if (BusinessLayer.isFunctionAllowed("Job Feedback Only"))
                {
                    frmJobFeedbackLite frm = new frmJobFeedbackLite(jobId);
                    frm.ShowDialog();
                }
                else
                {
                    frmJobFeedback frm = new frmJobFeedback(jobId);
                    frm.ShowDialog();
                }
                loadCompleted();
            }
        }
        /// <summary>
        /// Same flow as the completed tab, for the in-progress grid, reloading through
        /// loadInProgressJobs once the dialog closes.
        /// </summary>
        private void dgInProgress_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgInProgress.CurrentRow == null) return;
            long jobId = CF.longOf(dgInProgress.CurrentRow.Cells[0].Value);
            if (jobId > 0)
            {
                if (BusinessLayer.isFunctionAllowed("Job Feedback Only"))
                {
                    frmJobFeedbackLite frm = new frmJobFeedbackLite(jobId);
                    frm.ShowDialog();
                }
                else
                {
                    frmJobFeedback frm = new frmJobFeedback(jobId);
                    frm.ShowDialog();
                }
                loadInProgressJobs();
            }
        }

        private void frmJobView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Clears the job id and target date boxes and moves the zone, area, technician, reason and
        /// complaint lists back to their first entry, which loadFilterLists makes the blank "any"
        /// entry. Priority, location, job type, contract type, custom job id and the three customer
        /// boxes keep their values, so those still narrow the next search.
        /// </summary>
        void resetFilter()
        {
            filter = "";
            txtJobIdSearch.Text = "";
            txtTargetDate.Text = "";
            lstTechnician.Visible = true;
            // Setting SelectedIndex to 0 on a list with no items would throw, so each list is
            // checked for items first.
            if (lstTechnician.Items.Count > 0)
                lstTechnician.SelectedIndex = 0;
            lstArea.Visible = true;
            if (lstArea.Items.Count > 0)
                lstArea.SelectedIndex = 0;
            lstZone.Visible = true;
            if (lstZone.Items.Count > 0)
                lstZone.SelectedIndex = 0;
            lstReasons.Visible = true;
            if (lstReasons.Items.Count > 0)
                lstReasons.SelectedIndex = 0;
            lstComplaint.Visible = true;
            if (lstComplaint.Items.Count > 0)
                lstComplaint.SelectedIndex = 0;
        }
        /// <summary>
        /// Fills the filter drop-downs from the database and from static lists. Each list gets a
        /// leading blank entry with id 0, so an unchosen filter reads as id 0 or empty text, which
        /// the search builders treat as no filter. The technician, area and zone lists are replaced
        /// only when their fetch succeeds; otherwise they keep what they held.
        /// </summary>
        void loadFilterLists()
        {
            using (BusinessLayer bl = new BusinessLayer())
            {

                Dictionary<int, string> lstUsers = bl.getTecnicians();
                // A null result from getTecnicians leaves the technician list untouched.
                if (lstUsers != null)
                {
                    lstTechnician.Items.Clear();
                    lstTechnician.Items.Add(new ListBoxVal("", 0));
                    foreach (KeyValuePair<int, string> pair in lstUsers)
                    {
                        lstTechnician.Items.Add(new ListBoxVal(pair.Value.ToString(), pair.Key));
                    }
                }
                DataSet dsZone = new DataSet();
                // getArea fills the DataSet through ref and reports success; each row's
                // Description is shown and its COde column gives the id.
                if (bl.getArea(ref dsZone))
                {
                    lstArea.Items.Clear();
                    lstArea.Items.Add(new ListBoxVal("", 0));
                    foreach (DataRow row in dsZone.Tables[0].Rows)
                    {
                        // DataTable column lookup ignores case when no two columns differ only by
                        // case, so "COde" here and "code" below both find a column called code in
                        // any casing.
                        lstArea.Items.Add(new ListBoxVal(row["Description"].ToString(), CF.intOf(row["COde"])));
                    }
                }
                // A new DataSet for zones keeps the area table from being read as Tables[0] in the
                // zone loop.
                dsZone = new DataSet();
                if (bl.getZone(ref dsZone))
                {
                    lstZone.Items.Clear();
                    lstZone.Items.Add(new ListBoxVal("", 0));
                    foreach (DataRow row in dsZone.Tables[0].Rows)
                    {
                        lstZone.Items.Add(new ListBoxVal(row["Description"].ToString(), CF.intOf(row["code"])));
                    }
                }
                Reasons.fillListBox(ref lstReasons, true);
                // Complaint descriptions come straight from the Compliants table, sorted by
                // description, and the combo box holds the text itself.
                bl.fillComboBox("SELECT Description FROM Compliants (Nolock) Order by Description", lstComplaint, true);
                lstPriority.Items.Clear();
                lstPriority.Items.Add(new ListBoxVal("",0));
                foreach (ListBoxVal lbv in Priority.lstPriority)
                {
                    lstPriority.Items.Add(lbv);
                }
                lstJobType.Items.Clear();
                // The job type list starts with a plain empty string rather than a ListBoxVal, so
                // its blank entry has no id; the job type filter reads Text, not an id.
                lstJobType.Items.Add("");
                foreach (ListBoxVal lbv in JobType.lstJobType)
                {
                    lstJobType.Items.Add(lbv);
                }
                lstContractType.Items.Clear();
                // The contract blank entry has id 0; the contract filter runs only when Text is
                // non-empty and then uses the selected entry's id.
                lstContractType.Items.Add(new ListBoxVal("", 0));
                foreach (ListBoxVal lbv in ContractType.lstConType)
                {
                    lstContractType.Items.Add(lbv);
                }
            }
        }

        /// <summary>
        /// Allocated-tab double-click: opens the job in frmJobRegister2 modally using the id from
        /// hidden column 0, then reloads the allocated grid.
        /// </summary>
        void dgAllocated_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgAllocated.CurrentRow == null) return;
            long visitId = CF.longOf(dgAllocated.CurrentRow.Cells[1].Value);
            long jobId = CF.longOf(dgAllocated.CurrentRow.Cells[0].Value);
            if (jobId <= 0) return;
            frmJobRegister2 frm = new frmJobRegister2(0, jobId);
            frm.ShowDialog();
            loadAllocatedJobs();
        }

        /// <summary>
        /// Open-job double-click follows the same path: cell 0 (jr.JobId, hidden) gives the id,
        /// frmJobRegister2 opens modally and the open list is reloaded from SqlQuery afterwards.
        /// </summary>
        void dgOpenJobs_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgOpenJobs.CurrentRow == null) return;
            long jobId = CF.longOf(dgOpenJobs.CurrentRow.Cells[0].Value);
            if (jobId <= 0) return;
            frmJobRegister2 frm = new frmJobRegister2(0, jobId);
            frm.ShowDialog();
            loadOpenJobs();
        }
        private void frmJobView_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Brings the first tab, open jobs, to the front each time the form is shown.
        /// </summary>
        private void frmJobView_Shown(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
        }
        /// <summary>
        /// Switching tabs clears the job count, hides the print buttons until the new search shows
        /// them again, resets the list filters and then calls btnGo_Click, so the new tab's grid
        /// loads with that tab's status clause.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {                
            lblJobCount.Text = "Total Jobs : 0";
            btnPrint.Visible = false;
            PrintJobSlip.Visible = false;
            // resetFilter runs before the search so the previous tab's zone, area, technician,
            // reason and complaint choices do not carry into the new query.
            resetFilter();
            btnGo_Click(sender, e);   
                
        }

        private void dgOpenJobs_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Sets the static flag so code that checks it sees this form as closed.
        /// </summary>
        void frmJobView_Disposed(object sender, EventArgs e)
        {
            isClosed = true;
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Lists are filled before the first search so the filter controls hold their entries when
        /// btnGo_Click reads them; that first call also sets filter and SqlQuery for later print
        /// and CSV actions.
        /// </summary>
        private void frmJobView_Load(object sender, EventArgs e)
        {
            loadFilterLists();
            btnGo_Click(sender, e);
        }
        /// <summary>
        /// Runs SqlQuery and binds the first result table to the open-jobs grid. Column 0 is
        /// jr.JobId and column 1 the [*] duplicate marker, because every search query selects them
        /// first; the id is hidden and the marker column narrowed to 20 pixels. Unlike the other
        /// three tabs, column 0 keeps its query name and is not renamed colJobId here.
        /// </summary>
        void loadOpenJobs()
        {

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(SqlQuery);
                // A result with no tables leaves the grid and the job count as they were.
                if (ds.Tables.Count > 0)
                {
                    dgOpenJobs.DataSource = ds.Tables[0]; 
                    dgOpenJobs.Columns[0].Visible = false;
                    this.dgOpenJobs.Columns[1].Width = 20;
                    // Index 4 depends on the SELECT order and on ShowCustomerJobId, which inserts
                    // Cust ID at index 2: in the compact layout index 4 is Area without that
                    // column and Customer Detail with it.
                    dgOpenJobs.Columns[4].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                    // Customer Detail is joined with char(10) line breaks in SQL; wrapping here
                    // together with AllCells row sizing from the designer lets each part show on
                    // its own line.
                    dgOpenJobs.Columns["Customer Detail"].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                    // The count shown in the toolbar label is the number of rows returned for this
                    // tab.
                    lblJobCount.Text = "Total Jobs : " + ds.Tables[0].Rows.Count.ToString();

                }
            }
        }
        /// <summary>
        /// Same binding as loadOpenJobs for the allocated grid, plus naming column 0 colJobId so
        /// printJobSlip, printEstimate and ScanImage can find the job id by name.
        /// </summary>
        void loadAllocatedJobs()
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(SqlQuery);
                if (ds.Tables.Count > 0)
                {
                    dgAllocated.DataSource = ds.Tables[0];   
                    dgAllocated.Columns[0].Visible = false;
                    dgAllocated.Columns[0].Name = "colJobId";
                    this.dgAllocated.Columns[1].Width = 20;
                    dgAllocated.Columns[4].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                    dgAllocated.Columns["Customer Detail"].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                    lblJobCount.Text = "Total Jobs : " + ds.Tables[0].Rows.Count.ToString();
                }
            }
        }
        /// <summary>
        /// Calls setJobInProgress on the same BusinessLayer before querying, on every refresh of
        /// this tab, then binds the result like the other tabs but wraps column 2 instead of column
        /// 4.
        /// </summary>
        void loadInProgressJobs()
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                // Runs before fillDataset, so the in-progress query reads the data after this call
                // has finished.
                bl.setJobInProgress();
                DataSet ds = bl.fillDataset(SqlQuery);
                if (ds.Tables.Count > 0)
                {
                    dgInProgress.DataSource = ds.Tables[0];
                    dgInProgress.Columns[0].Visible = false;
                    dgInProgress.Columns[0].Name = "colJobId";
                    this.dgInProgress.Columns[1].Width = 20;
                    dgInProgress.Columns[2].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                    dgInProgress.Columns["Customer Detail"].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                    lblJobCount.Text = "Total Jobs : " + ds.Tables[0].Rows.Count.ToString();
                }
            }
        }
        /// <summary>
        /// Completed-tab counterpart of the other load methods; column 0 is named colJobId for the
        /// slip, estimate and scan actions.
        /// </summary>
        void loadCompleted()
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(SqlQuery);
                if (ds.Tables.Count > 0)
                {
                    dgCompleted.DataSource = ds.Tables[0];
                    dgCompleted.Columns[0].Visible = false;
                    dgCompleted.Columns[0].Name = "colJobId";
                    this.dgCompleted.Columns[1].Width = 20;
                    dgCompleted.Columns[2].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                    dgCompleted.Columns["Customer Detail"].DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                    lblJobCount.Text = "Total Jobs : " + ds.Tables[0].Rows.Count.ToString();
                }
            }
        }
       
        /// <summary>
        /// Search run from the customer name box. It builds filter as btnGo_Click does, except that
        /// a non-empty name heads the either-or chain: a name match replaces the target date and
        /// list filters, while the custom job id clause is added on its own. The mobile and
        /// customer ID boxes are not read here. It then builds SqlQuery and loads the current tab.
        /// </summary>
        void CustomerNameFilter()
        {
            // Ids come from the selected ListBoxVal; the blank first entry gives 0, which the
            // checks below treat as no filter.
            int zoneCode = CF.getIdFromListBox(lstZone);
            int areaCode = CF.getIdFromListBox(lstArea);
            int techCode = CF.getIdFromListBox(lstTechnician);
            string reason = CF.stringOf(lstReasons.Text);
            string complaint = CF.stringOf(lstComplaint.Text);
            int priority = CF.getIdFromListBox(lstPriority);
            // Stays null unless the target date box parses; it is only dereferenced on the date
            // branch, which requires non-empty date text that passed the checks below.
            DateTime? targDate = null;
            long jobId = CF.longOf(txtJobIdSearch.Text);
            // Rebuilt from scratch on every search, so no clause from an earlier search survives.
            filter = "";
            // With branch restriction on, only jobs whose branch from dbo.fnGetBranchFromId equals
            // the current BranchID are listed; this clause is added on every path.
            if (AppValues.RestrictBranch) filter += " AND dbo.fnGetBranchFromId(jr.JobId)=" + AppValues.BranchID;
            // The date box is checked before anything else is built. On bad input a message is
            // shown and the method returns with filter already reset to at most the branch clause,
            // while SqlQuery and the grid keep their previous contents.
            if (txtTargetDate.Text != "")
            {
                int d = 0, m = 0, y = 0;
                // Expects day/month/year separated by slashes; any other number of parts is
                // rejected.
                string[] parts = txtTargetDate.Text.Split('/');
                if (parts.Length == 3)
                {
                    d = CF.intOf(parts[0]);
                    m = CF.intOf(parts[1]);
                    y = CF.intOf(parts[2]);
                    // Only ranges are checked: day 1 to 31, month 1 to 12, year 1901 to 2099; day
                    // and month are not checked against each other here.
                    if (d > 0 && d <= 31 && m > 0 && m <= 12 && y > 1900 && y < 2100)
                    {
                        // The parts are rejoined year-month-day without zero padding, so day 7 and
                        // month 4 end the string in -4-7, for CF.dateTimeOf to parse.
                        targDate = CF.dateTimeOf(y + "-" + m + "-" + d);
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("Incorrect date format.\nPlease enter date in dd/mm/yyyy");
                        return;
                    }
                }
                else
                {
                    BusinessLayer.showMessageExclamation("Incorrect date format.\nPlease enter date in dd/mm/yyyy");
                    return;
                }
            }
            if (jobId > 0)
            {
                // Added before the chain, so a job id narrows even a name or date search.
                filter += " AND jr.JobId=" + jobId.ToString();
            }
            if (txtCustomJobIdSearch.Text.Trim() != "")
            {
                // Exact match on the trimmed custom job id, added independently of the chain
                // below.
                filter += " AND jr.customjobid ='" + CF.sqlStringOf(txtCustomJobIdSearch.Text.Trim()) + "'";
            }
            if (txtCustomerName.Text.Trim() != "")
            {
                // Substring match: the trimmed name is wrapped in % wildcards, so abc matches any
                // customer name containing abc. When a name is given, the date and list filters
                // below are skipped.
                filter += " AND c.CustomerName like '%" + CF.sqlStringOf(txtCustomerName.Text.Trim()) + "%'";
            }
            else if (txtTargetDate.Text != "")
            {
                // Reached only without a name. BETWEEN is inclusive, so the range covers the
                // target day from midnight up to and including midnight of the next day.
                filter += " AND jr.committedOn between '" + CF.sqlDateOf(targDate) + "' AND '" + CF.sqlDateOf(targDate.Value.AddDays(1)) + "'";
            }
            else
            {
                // Clears the job id box, but a job id clause already added above stays in this
                // filter; only later searches lose it.
                txtJobIdSearch.Text = "";
                // Zone and area come from LEFT JOINs on the customer, so customers without a zone
                // or area drop out once either filter is set.
                if (zoneCode > 0) filter += " AND z.ZoneCode=" + zoneCode;
                if (areaCode > 0) filter += " AND a.areaCode=" + areaCode;
                // Reason text is compared exactly with jr.Substatus and complaint text with
                // jr.MainComplaint.
                if (lstReasons.Text != "") filter += " AND jr.Substatus='" + CF.sqlStringOf(reason) + "'";
                if (lstComplaint.Text != "") filter += " AND jr.MainComplaint='" + CF.sqlStringOf(complaint) + "'";
                // The priority list is hidden in the designer, so the user cannot choose a value
                // there.
                if (priority > 0) filter += " AND jr.Priority=" + priority;
                // The technician filter is skipped on the open-jobs tab (index 0). On other tabs
                // the code matches any of the technician column and four helper columns.
                if (techCode > 0 && tabControl1.SelectedIndex > 0) filter += " AND " + techCode + " in (TechnicianCode,Helper1Code,Helper2Code,Helper3Code,Helper4Code)";

                // The location list holds the fixed designer items blank, Indoor and Outdoor;
                // blank means no location filter.
                if (lstJobTypeLocation.Text != "")
                {
                    filter += " AND jr.JobLocation='" + CF.sqlStringOf(lstJobTypeLocation.Text) + "'";
                }
                if (lstJobType.Text != "")
                {
                    filter += " AND jt.JobType = '" + CF.sqlStringOf(lstJobType.Text.Trim()) + "'";
                }
                if (lstContractType.Text != "")
                {
                    // Compares the contract type id, which comes from a LEFT JOIN, so jobs without
                    // a contract drop out when this filter is set.
                    filter += " AND gct.ConTypeId = " + CF.getIdFromListBox(lstContractType);
                }
            }


            // The print buttons appear once a search has built a filter; a tab change hides them
            // again.
            btnPrint.Visible = true;
            PrintJobSlip.Visible = true;   
            // The status clause always comes last and ties each tab to its status codes: tab 0 to
            // 1, 2 and 3, tab 1 to 11, tab 2 to 12 and tab 3 to 31.
            switch (tabControl1.SelectedIndex)
            {
                case 0: filter += " AND  jr.jobstatus in(1,2,3)"; break;
                case 1: filter += " AND jr.jobstatus in(11)"; break;
                case 2: filter += " AND jr.jobstatus in(12)"; break;
                case 3: filter += " AND jr.jobstatus in(31)"; break;
            }

            // JobId first and the [*] marker second is what the load methods rely on when they
            // hide column 0 and size column 1; isduplicate 1 shows as an asterisk.
            SqlQuery = "SELECT jr.JobId ,(case when isduplicate=1 then '*' else '' end) as [*]";

            // Optional customer number column; when present it moves every later column one index
            // to the right.
            if (ClientConfiguration.ShowCustomerJobId)
            {
                SqlQuery += ",c.CustomerNo as [Cust ID]";
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                // A JobViewType configuration value of 1 picks the detailed layout ordered by the
                // latest allocation's target date; any other value picks the compact layout
                // ordered newest job first.
                if (CF.intOf(bl.getConfiguration("JobViewType")) == 1)
                {
                    // CONVERT styles 103 and 108 give dd/mm/yyyy and hh:mi:ss, each kept to 10
                    // characters and joined with a space. With +, a NULL part such as landmark
                    // makes the whole Customer Detail NULL under default SQL Server settings.
                    SqlQuery += @",jr.JobId as [Job Id],(CONVERT(VARCHAR(10), JobDate, 103) + ' ' + CONVERT(VARCHAR(10),JobDate, 108)) as [Job Date]
                        ,(CONVERT(VARCHAR(10), CommittedOn, 103) + ' ' + CONVERT(VARCHAR(10),CommittedOn, 108)) as [Committed On]
                        ,(c.CustomerName + ','+char(10) + c.ContactPerson + ',' + char(10) + c.Address + char(10) +c.landmark+char(10)+ coalesce(c.mobile1,c.mobile2)+','+coalesce(c.phone1,c.phone2)) as [Customer Detail]
                        ,a.Area as [Area]
						,(mct.MacType + '-' + mac.BrandName) as [Machine Details]
                        ,jr.MainComplaint as[Main Complaint]
                        ,jr.Part as[Part Complaint]
                        ,jr.Detail as [Details]
                        ,p.Description as [Priority]
        				,js.Description as [Status]
                        ,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details]
                        ,dbo.fnGetTechnicians(ja.AllocationId) as [Attended By]";

                    // The JobAllocation join keeps only the row with the highest VisitId for each
                    // job, so each job appears once when visit ids are distinct; the LEFT JOINs
                    // keep jobs without allocation, contract, zone, area or machine. WHERE 1=1
                    // lets every filter clause start with AND.
                    SqlQuery += " FROM JobRegister jr(nolock)   INNER JOIN Customer c on c.CustCode=jr.CustomerId   INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType  INNER JOIN Priority p ON p.priority=jr.Priority  INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus  LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)   LEFT JOIN Contracts con(Nolock) on con.ContractId=jr.ContractId LEFT JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId LEFT JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId LEFT JOIN Zone z(nolock) on z.zoneCode=c.ZoneCode  LEFT JOIN Area a(nolock) on a.AreaCode=c.AreaCode  LEFT JOIN Machines mac (NOLOCK) ON mac.MachineID=jr.MachineId LEFT JOIN MacType mct ON mct.MacTypeId=Mac.MachineType    WHERE 1=1  " + filter + "  ORDER BY ja.targetdate ";
                }
                else
                {
                    // The compact layout drops the committed date and complaint columns and adds
                    // one MobileNo from the first non-null of mobile1, mobile2, phone1 and phone2;
                    // lines starting with -- are SQL comments inside the string.
                    SqlQuery += @",(CONVERT(VARCHAR(10), JobDate, 103) + ' ' + CONVERT(VARCHAR(10),JobDate, 108)) as [Job Date]
                        --,(CONVERT(VARCHAR(10), CommittedOn, 103) + ' ' + CONVERT(VARCHAR(10),CommittedOn, 108)) as [Committed On]
                        ,(c.CustomerName + ','+char(10) + char(10) + c.Address + char(10) +c.landmark) as [Customer Detail]
                        ,a.Area as [Area]
                        ,coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as MobileNo
                        ,(mct.MacType + '-' + mac.BrandName) as [Machine Details]
                        
                        --,jr.Detail as [Details]
                        ,js.Description as [Status]
                        --,jr.JobId as [Job Id]
                        --,gct.ConType as [Contract Type]
                        ,p.Description as [Priority]
                        --,Z.zone as [Zone]                        
                        ,dbo.fnGetTechnicians(ja.AllocationId) as [Attended By]
                        --,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details]
";

                    // Same joins and filter as the detailed branch, ordered by job date with the
                    // newest first.
                    SqlQuery += " FROM JobRegister jr(nolock)   INNER JOIN Customer c on c.CustCode=jr.CustomerId   INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType  INNER JOIN Priority p ON p.priority=jr.Priority  INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus  LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)   LEFT JOIN Contracts con(Nolock) on con.ContractId=jr.ContractId LEFT JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId LEFT JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId LEFT JOIN Zone z(nolock) on z.zoneCode=c.ZoneCode  LEFT JOIN Area a(nolock) on a.AreaCode=c.AreaCode  LEFT JOIN Machines mac (NOLOCK) ON mac.MachineID=jr.MachineId LEFT JOIN MacType mct ON mct.MacTypeId=Mac.MachineType    WHERE 1=1  " + filter + "  ORDER BY jr.JobDate desc ";

                }
            }
            // Only the visible tab's grid is reloaded; the other grids keep their last results
            // until their tab is chosen.
            switch (tabControl1.SelectedIndex)
            {
                case 0: loadOpenJobs(); break;
                case 1: loadAllocatedJobs(); break;
                case 2: loadInProgressJobs(); break;
                case 3:
        {
            loadCompleted();break;
        }
           }
        }
        /// <summary>
        /// Search run from the customer ID box. Name and mobile are added as independent substring
        /// filters, and a non-empty customer ID heads the either-or chain, replacing the date and
        /// list filters. The status clause, the two query layouts and the tab load match
        /// CustomerNameFilter.
        /// </summary>
        void CustIDFilter()
        {
            int zoneCode = CF.getIdFromListBox(lstZone);
            int areaCode = CF.getIdFromListBox(lstArea);
            int techCode = CF.getIdFromListBox(lstTechnician);
            string reason = CF.stringOf(lstReasons.Text);
            string complaint = CF.stringOf(lstComplaint.Text);
            int priority = CF.getIdFromListBox(lstPriority);
            DateTime? targDate = null;
            long jobId = CF.longOf(txtJobIdSearch.Text);
            filter = "";
            // Same branch restriction as the other searches, applied before any user filter.
            if (AppValues.RestrictBranch) filter += " AND dbo.fnGetBranchFromId(jr.JobId)=" + AppValues.BranchID;
            if (txtTargetDate.Text != "")
            {
                int d = 0, m = 0, y = 0;
                string[] parts = txtTargetDate.Text.Split('/');
                if (parts.Length == 3)
                {
                    d = CF.intOf(parts[0]);
                    m = CF.intOf(parts[1]);
                    y = CF.intOf(parts[2]);
                    if (d > 0 && d <= 31 && m > 0 && m <= 12 && y > 1900 && y < 2100)
                    {
                        targDate = CF.dateTimeOf(y + "-" + m + "-" + d);
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("Incorrect date format.\nPlease enter date in dd/mm/yyyy");
                        return;
                    }
                }
                else
                {
                    BusinessLayer.showMessageExclamation("Incorrect date format.\nPlease enter date in dd/mm/yyyy");
                    return;
                }
            }
            if (jobId > 0)
            {
                filter += " AND jr.JobId=" + jobId.ToString();
            }
            if (txtCustomJobIdSearch.Text.Trim() != "")
            {
                filter += " AND jr.customjobid ='" + CF.sqlStringOf(txtCustomJobIdSearch.Text.Trim()) + "'";
            }
            if (txtCustomerName.Text.Trim() != "")
            {
                filter += " AND c.CustomerName like '%" + CF.sqlStringOf(txtCustomerName.Text.Trim()) + "%'";
            }
            if (txtMobileNo.Text.Trim() != "")
            {
                // Substring match on Mobile1 only; mobile2 and the phone columns are not searched.
                filter += " AND c.Mobile1 like '%" + CF.sqlStringOf(txtMobileNo.Text.Trim()) + "%'";
            }
            if (txtCustID.Text.Trim() != "")
            {
                // LIKE with no added wildcards works as an exact match on CustomerNo unless the
                // typed text itself holds % or _.
                filter += " AND c.CustomerNo like '" + CF.sqlStringOf(txtCustID.Text.Trim()) + "'";
            }
            else if (txtTargetDate.Text != "")
            {
                // Date range on committedOn, used only when the customer ID box is empty.
                filter += " AND jr.committedOn between '" + CF.sqlDateOf(targDate) + "' AND '" + CF.sqlDateOf(targDate.Value.AddDays(1)) + "'";
            }
            else
            {
                // Reached with no customer ID and no target date; the list filters apply only on
                // this path.
                txtJobIdSearch.Text = "";
                if (zoneCode > 0) filter += " AND z.ZoneCode=" + zoneCode;
                if (areaCode > 0) filter += " AND a.areaCode=" + areaCode;
                if (lstReasons.Text != "") filter += " AND jr.Substatus='" + CF.sqlStringOf(reason) + "'";
                if (lstComplaint.Text != "") filter += " AND jr.MainComplaint='" + CF.sqlStringOf(complaint) + "'";
                if (priority > 0) filter += " AND jr.Priority=" + priority;
                // Technician matching again skips the open-jobs tab, as in the other searches.
                if (techCode > 0 && tabControl1.SelectedIndex > 0) filter += " AND " + techCode + " in (TechnicianCode,Helper1Code,Helper2Code,Helper3Code,Helper4Code)";

                if (lstJobTypeLocation.Text != "")
                {
                    filter += " AND jr.JobLocation='" + CF.sqlStringOf(lstJobTypeLocation.Text) + "'";
                }
                if (lstJobType.Text != "")
                {
                    filter += " AND jt.JobType = '" + CF.sqlStringOf(lstJobType.Text.Trim()) + "'";
                }
                if (lstContractType.Text != "")
                {
                    filter += " AND gct.ConTypeId = " + CF.getIdFromListBox(lstContractType);
                }
            }


            btnPrint.Visible = true;
            PrintJobSlip.Visible = true;
            switch (tabControl1.SelectedIndex)
            {
                case 0: filter += " AND  jr.jobstatus in(1,2,3)"; break;
                case 1: filter += " AND jr.jobstatus in(11)"; break;
                case 2: filter += " AND jr.jobstatus in(12)"; break;
                case 3: filter += " AND jr.jobstatus in(31)"; break;
            }

            // Same column start as the other searches so the load methods find the id at index 0
            // and the marker at index 1.
            SqlQuery = "SELECT jr.JobId ,(case when isduplicate=1 then '*' else '' end) as [*]";

            if (ClientConfiguration.ShowCustomerJobId)
            {
                SqlQuery += ",c.CustomerNo as [Cust ID]";
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                // The layout setting is read again on each search, so a configuration change shows
                // on the next search.
                if (CF.intOf(bl.getConfiguration("JobViewType")) == 1)
                {
                    SqlQuery += @",jr.JobId as [Job Id],(CONVERT(VARCHAR(10), JobDate, 103) + ' ' + CONVERT(VARCHAR(10),JobDate, 108)) as [Job Date]
                        ,(CONVERT(VARCHAR(10), CommittedOn, 103) + ' ' + CONVERT(VARCHAR(10),CommittedOn, 108)) as [Committed On]
                        ,(c.CustomerName + ','+char(10) + c.ContactPerson + ',' + char(10) + c.Address + char(10) +c.landmark+char(10)+ coalesce(c.mobile1,c.mobile2)+','+coalesce(c.phone1,c.phone2)) as [Customer Detail]
                        ,a.Area as [Area]
						,(mct.MacType + '-' + mac.BrandName) as [Machine Details]
                        ,jr.MainComplaint as[Main Complaint]
                        ,jr.Part as[Part Complaint]
                        ,jr.Detail as [Details]
                        ,p.Description as [Priority]
        				,js.Description as [Status]
                        ,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details]
                        ,dbo.fnGetTechnicians(ja.AllocationId) as [Attended By]";

                    SqlQuery += " FROM JobRegister jr(nolock)   INNER JOIN Customer c on c.CustCode=jr.CustomerId   INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType  INNER JOIN Priority p ON p.priority=jr.Priority  INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus  LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)   LEFT JOIN Contracts con(Nolock) on con.ContractId=jr.ContractId LEFT JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId LEFT JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId LEFT JOIN Zone z(nolock) on z.zoneCode=c.ZoneCode  LEFT JOIN Area a(nolock) on a.AreaCode=c.AreaCode  LEFT JOIN Machines mac (NOLOCK) ON mac.MachineID=jr.MachineId LEFT JOIN MacType mct ON mct.MacTypeId=Mac.MachineType    WHERE 1=1  " + filter + "  ORDER BY ja.targetdate ";
                }
                else
                {
                    SqlQuery += @",(CONVERT(VARCHAR(10), JobDate, 103) + ' ' + CONVERT(VARCHAR(10),JobDate, 108)) as [Job Date]
                        --,(CONVERT(VARCHAR(10), CommittedOn, 103) + ' ' + CONVERT(VARCHAR(10),CommittedOn, 108)) as [Committed On]
                        ,(c.CustomerName + ','+char(10) + char(10) + c.Address + char(10) +c.landmark) as [Customer Detail]
                        ,a.Area as [Area]
                        ,coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as MobileNo
                        ,(mct.MacType + '-' + mac.BrandName) as [Machine Details]
                        
                        --,jr.Detail as [Details]
                        ,js.Description as [Status]
                        --,jr.JobId as [Job Id]
                        --,gct.ConType as [Contract Type]
                        ,p.Description as [Priority]
                        --,Z.zone as [Zone]                        
                        ,dbo.fnGetTechnicians(ja.AllocationId) as [Attended By]
                        --,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details]
";

                    SqlQuery += " FROM JobRegister jr(nolock)   INNER JOIN Customer c on c.CustCode=jr.CustomerId   INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType  INNER JOIN Priority p ON p.priority=jr.Priority  INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus  LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)   LEFT JOIN Contracts con(Nolock) on con.ContractId=jr.ContractId LEFT JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId LEFT JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId LEFT JOIN Zone z(nolock) on z.zoneCode=c.ZoneCode  LEFT JOIN Area a(nolock) on a.AreaCode=c.AreaCode  LEFT JOIN Machines mac (NOLOCK) ON mac.MachineID=jr.MachineId LEFT JOIN MacType mct ON mct.MacTypeId=Mac.MachineType    WHERE 1=1  " + filter + "  ORDER BY jr.JobDate desc ";

                }
            }
            // Loads the visible tab only, as the other searches do.
            switch (tabControl1.SelectedIndex)
            {
                case 0: loadOpenJobs(); break;
                case 1: loadAllocatedJobs(); break;
                case 2: loadInProgressJobs(); break;
                case 3:
                    {
                        loadCompleted(); break;
                    }
            }
        }
     
        /// <summary>
        /// Search run from the mobile box. Name is an independent substring filter, and a non-empty
        /// mobile number heads the chain, replacing the date and list filters. The customer ID box
        /// is not read here.
        /// </summary>
        void MobileNoFilter()
        {
            int zoneCode = CF.getIdFromListBox(lstZone);
            int areaCode = CF.getIdFromListBox(lstArea);
            int techCode = CF.getIdFromListBox(lstTechnician);
            string reason = CF.stringOf(lstReasons.Text);
            string complaint = CF.stringOf(lstComplaint.Text);
            int priority = CF.getIdFromListBox(lstPriority);
            DateTime? targDate = null;
            long jobId = CF.longOf(txtJobIdSearch.Text);
            filter = "";
            // Branch restriction comes first here as well, on every path.
            if (AppValues.RestrictBranch) filter += " AND dbo.fnGetBranchFromId(jr.JobId)=" + AppValues.BranchID;
            if (txtTargetDate.Text != "")
            {
                int d = 0, m = 0, y = 0;
                string[] parts = txtTargetDate.Text.Split('/');
                if (parts.Length == 3)
                {
                    d = CF.intOf(parts[0]);
                    m = CF.intOf(parts[1]);
                    y = CF.intOf(parts[2]);
                    if (d > 0 && d <= 31 && m > 0 && m <= 12 && y > 1900 && y < 2100)
                    {
                        targDate = CF.dateTimeOf(y + "-" + m + "-" + d);
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("Incorrect date format.\nPlease enter date in dd/mm/yyyy");
                        return;
                    }
                }
                else
                {
                    BusinessLayer.showMessageExclamation("Incorrect date format.\nPlease enter date in dd/mm/yyyy");
                    return;
                }
            }
            if (jobId > 0)
            {
                filter += " AND jr.JobId=" + jobId.ToString();
            }
            if (txtCustomJobIdSearch.Text.Trim() != "")
            {
                filter += " AND jr.customjobid ='" + CF.sqlStringOf(txtCustomJobIdSearch.Text.Trim()) + "'";
            }
            if (txtCustomerName.Text.Trim() != "")
            {
                filter += " AND c.CustomerName like '%" + CF.sqlStringOf(txtCustomerName.Text.Trim()) + "%'";
            }
            if (txtMobileNo.Text.Trim() != "")
            {
                // Substring match on Mobile1; mobile2 and the phone columns are not searched.
                filter += " AND c.Mobile1 like '%" + CF.sqlStringOf(txtMobileNo.Text.Trim()) + "%'";
            }
            else if (txtTargetDate.Text != "")
            {
                // Date range on committedOn, used only when the mobile box is empty.
                filter += " AND jr.committedOn between '" + CF.sqlDateOf(targDate) + "' AND '" + CF.sqlDateOf(targDate.Value.AddDays(1)) + "'";
            }
            else
            {
                // Job id clause already added above stays; only the box is cleared.
                txtJobIdSearch.Text = "";
                if (zoneCode > 0) filter += " AND z.ZoneCode=" + zoneCode;
                if (areaCode > 0) filter += " AND a.areaCode=" + areaCode;
                if (lstReasons.Text != "") filter += " AND jr.Substatus='" + CF.sqlStringOf(reason) + "'";
                if (lstComplaint.Text != "") filter += " AND jr.MainComplaint='" + CF.sqlStringOf(complaint) + "'";
                if (priority > 0) filter += " AND jr.Priority=" + priority;
                // Technician filter again applies only on tabs after open jobs.
                if (techCode > 0 && tabControl1.SelectedIndex > 0) filter += " AND " + techCode + " in (TechnicianCode,Helper1Code,Helper2Code,Helper3Code,Helper4Code)";

                if (lstJobTypeLocation.Text != "")
                {
                    filter += " AND jr.JobLocation='" + CF.sqlStringOf(lstJobTypeLocation.Text) + "'";
                }
                if (lstJobType.Text != "")
                {
                    filter += " AND jt.JobType = '" + CF.sqlStringOf(lstJobType.Text.Trim()) + "'";
                }
                if (lstContractType.Text != "")
                {
                    filter += " AND gct.ConTypeId = " + CF.getIdFromListBox(lstContractType);
                }
            }


            btnPrint.Visible = true;
            PrintJobSlip.Visible = true;
            switch (tabControl1.SelectedIndex)
            {
                case 0: filter += " AND  jr.jobstatus in(1,2,3)"; break;
                case 1: filter += " AND jr.jobstatus in(11)"; break;
                case 2: filter += " AND jr.jobstatus in(12)"; break;
                case 3: filter += " AND jr.jobstatus in(31)"; break;
            }

            // Select list starts with JobId and the [*] marker, keeping the column positions the
            // load methods expect.
            SqlQuery = "SELECT jr.JobId ,(case when isduplicate=1 then '*' else '' end) as [*]";

            if (ClientConfiguration.ShowCustomerJobId)
            {
                SqlQuery += ",c.CustomerNo as [Cust ID]";
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                // Layout chosen from the JobViewType configuration value, as in the other
                // searches.
                if (CF.intOf(bl.getConfiguration("JobViewType")) == 1)
                {
                    SqlQuery += @",jr.JobId as [Job Id],(CONVERT(VARCHAR(10), JobDate, 103) + ' ' + CONVERT(VARCHAR(10),JobDate, 108)) as [Job Date]
                        ,(CONVERT(VARCHAR(10), CommittedOn, 103) + ' ' + CONVERT(VARCHAR(10),CommittedOn, 108)) as [Committed On]
                        ,(c.CustomerName + ','+char(10) + c.ContactPerson + ',' + char(10) + c.Address + char(10) +c.landmark+char(10)+ coalesce(c.mobile1,c.mobile2)+','+coalesce(c.phone1,c.phone2)) as [Customer Detail]
                        ,a.Area as [Area]
						,(mct.MacType + '-' + mac.BrandName) as [Machine Details]
                        ,jr.MainComplaint as[Main Complaint]
                        ,jr.Part as[Part Complaint]
                        ,jr.Detail as [Details]
                        ,p.Description as [Priority]
        				,js.Description as [Status]
                        ,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details]
                        ,dbo.fnGetTechnicians(ja.AllocationId) as [Attended By]";

                    SqlQuery += " FROM JobRegister jr(nolock)   INNER JOIN Customer c on c.CustCode=jr.CustomerId   INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType  INNER JOIN Priority p ON p.priority=jr.Priority  INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus  LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)   LEFT JOIN Contracts con(Nolock) on con.ContractId=jr.ContractId LEFT JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId LEFT JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId LEFT JOIN Zone z(nolock) on z.zoneCode=c.ZoneCode  LEFT JOIN Area a(nolock) on a.AreaCode=c.AreaCode  LEFT JOIN Machines mac (NOLOCK) ON mac.MachineID=jr.MachineId LEFT JOIN MacType mct ON mct.MacTypeId=Mac.MachineType    WHERE 1=1  " + filter + "  ORDER BY ja.targetdate ";
                }
                else
                {
                    SqlQuery += @",(CONVERT(VARCHAR(10), JobDate, 103) + ' ' + CONVERT(VARCHAR(10),JobDate, 108)) as [Job Date]
                        --,(CONVERT(VARCHAR(10), CommittedOn, 103) + ' ' + CONVERT(VARCHAR(10),CommittedOn, 108)) as [Committed On]
                        ,(c.CustomerName + ','+char(10) + char(10) + c.Address + char(10) +c.landmark) as [Customer Detail]
                        ,a.Area as [Area]
                        ,coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as MobileNo
                        ,(mct.MacType + '-' + mac.BrandName) as [Machine Details]
                        
                        --,jr.Detail as [Details]
                        ,js.Description as [Status]
                        --,jr.JobId as [Job Id]
                        --,gct.ConType as [Contract Type]
                        ,p.Description as [Priority]
                        --,Z.zone as [Zone]                        
                        ,dbo.fnGetTechnicians(ja.AllocationId) as [Attended By]
                        --,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details]
";

                    SqlQuery += " FROM JobRegister jr(nolock)   INNER JOIN Customer c on c.CustCode=jr.CustomerId   INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType  INNER JOIN Priority p ON p.priority=jr.Priority  INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus  LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)   LEFT JOIN Contracts con(Nolock) on con.ContractId=jr.ContractId LEFT JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId LEFT JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId LEFT JOIN Zone z(nolock) on z.zoneCode=c.ZoneCode  LEFT JOIN Area a(nolock) on a.AreaCode=c.AreaCode  LEFT JOIN Machines mac (NOLOCK) ON mac.MachineID=jr.MachineId LEFT JOIN MacType mct ON mct.MacTypeId=Mac.MachineType    WHERE 1=1  " + filter + "  ORDER BY jr.JobDate desc ";

                }
            }
            // Reloads the visible tab with the query just built.
            switch (tabControl1.SelectedIndex)
            {
                case 0: loadOpenJobs(); break;
                case 1: loadAllocatedJobs(); break;
                case 2: loadInProgressJobs(); break;
                case 3:
                    {
                        loadCompleted(); break;
                    }
            }
        }
        /// <summary>
        /// Main search, also run on load and on every tab change. Unlike the three customer
        /// searches it never reads the name, mobile or customer ID boxes, so Go and a tab change
        /// drop those filters; here a non-empty custom job id heads the chain and replaces the date
        /// and list filters. The branch clause, job id clause, status clause, layout choice and tab
        /// load are the same.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            #region
            int zoneCode = CF.getIdFromListBox(lstZone);
            int areaCode = CF.getIdFromListBox(lstArea);
            int techCode = CF.getIdFromListBox(lstTechnician);
            string reason = CF.stringOf(lstReasons.Text);
            string complaint = CF.stringOf(lstComplaint.Text);            
            int priority = CF.getIdFromListBox(lstPriority);
            DateTime? targDate = null;
            // Only a job id above zero adds a clause below.
            long jobId = CF.longOf(txtJobIdSearch.Text);
            filter = "";
            // Branch restriction is added before any user filter and applies on every path.
            if(AppValues.RestrictBranch) filter += " AND dbo.fnGetBranchFromId(jr.JobId)="+AppValues.BranchID;
            if (txtTargetDate.Text != "")
            {
                int d = 0, m = 0, y = 0;
                string[] parts = txtTargetDate.Text.Split('/');
                if (parts.Length == 3)
                {
                    d = CF.intOf(parts[0]);
                    m = CF.intOf(parts[1]);
                    y = CF.intOf(parts[2]);
                    // The same range checks as the other searches: day 1 to 31, month 1 to 12,
                    // year 1901 to 2099.
                    if (d > 0 && d <= 31 && m > 0 && m <= 12 && y > 1900 && y < 2100)
                    {
                        targDate = CF.dateTimeOf(y + "-" + m + "-" + d);
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("Incorrect date format.\nPlease enter date in dd/mm/yyyy");
                        return;
                    }
                }
                else
                {
                    BusinessLayer.showMessageExclamation("Incorrect date format.\nPlease enter date in dd/mm/yyyy");
                    return;
                }
            }
            if (jobId > 0)
            {
                filter += " AND jr.JobId=" + jobId.ToString();
            }
            // Custom job id leads here: when it is given, the date and list filters are skipped,
            // though a job id or branch clause still applies.
            if (txtCustomJobIdSearch.Text.Trim() != "")
            {
                filter += " AND jr.customjobid ='" + CF.sqlStringOf(txtCustomJobIdSearch.Text.Trim()) + "'";
            }
            else if (txtTargetDate.Text != "")
            {
                // Target date, reached only without a custom job id, selects jobs committed within
                // that day.
                filter += " AND jr.committedOn between '" + CF.sqlDateOf(targDate) + "' AND '" + CF.sqlDateOf(targDate.Value.AddDays(1)) + "'";
            }
            else
            {
                // List filters apply only with neither a custom job id nor a target date.
                txtJobIdSearch.Text = "";
                if (zoneCode > 0) filter += " AND z.ZoneCode=" + zoneCode;
                if (areaCode > 0) filter += " AND a.areaCode=" + areaCode;
                if (lstReasons.Text != "") filter += " AND jr.Substatus='" + CF.sqlStringOf(reason) + "'";
                if (lstComplaint.Text != "") filter += " AND jr.MainComplaint='" + CF.sqlStringOf(complaint) + "'";
                if (priority > 0) filter += " AND jr.Priority=" + priority;
                // Technician codes are matched against the technician and four helper columns, and
                // only off the open-jobs tab.
                if (techCode > 0 && tabControl1.SelectedIndex > 0) filter += " AND " + techCode + " in (TechnicianCode,Helper1Code,Helper2Code,Helper3Code,Helper4Code)";

                if (lstJobTypeLocation.Text != "")
                {
                    filter += " AND jr.JobLocation='" + CF.sqlStringOf(lstJobTypeLocation.Text) + "'";
                }
                if (lstJobType.Text != "")
                {
                    filter += " AND jt.JobType = '" + CF.sqlStringOf(lstJobType.Text.Trim()) + "'";
                }
                if (lstContractType.Text != "")
                {
                    filter += " AND gct.ConTypeId = " + CF.getIdFromListBox(lstContractType);
                }
            }


            // Shows both print buttons, which the tab change handler hid.
            btnPrint.Visible = true;
            PrintJobSlip.Visible = true;
            // The status clause for the visible tab comes last.
            switch (tabControl1.SelectedIndex)
            {
                case 0: filter += " AND  jr.jobstatus in(1,2,3)"; break;
                case 1: filter += " AND jr.jobstatus in(11)"; break;
                case 2: filter += " AND jr.jobstatus in(12)"; break;
                case 3: filter += " AND jr.jobstatus in(31)"; break;
            }            
            // JobId and the [*] marker open the select list, giving the load methods their fixed
            // column positions.
            SqlQuery = "SELECT jr.JobId ,(case when isduplicate=1 then '*' else '' end) as [*]";

            if (ClientConfiguration.ShowCustomerJobId)
            {
                SqlQuery += ",c.CustomerNo as [Cust ID]";
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                // A new BusinessLayer is opened to read the layout setting and disposed once the
                // query text is built.
                if (CF.intOf(bl.getConfiguration("JobViewType")) == 1)
                {
                    SqlQuery += @",jr.JobId as [Job Id],(CONVERT(VARCHAR(10), JobDate, 103) + ' ' + CONVERT(VARCHAR(10),JobDate, 108)) as [Job Date]
                        ,(CONVERT(VARCHAR(10), CommittedOn, 103) + ' ' + CONVERT(VARCHAR(10),CommittedOn, 108)) as [Committed On]
                        ,(c.CustomerName + ','+char(10) + c.ContactPerson + ',' + char(10) + c.Address + char(10) +c.landmark+char(10)+ coalesce(c.mobile1,c.mobile2)+','+coalesce(c.phone1,c.phone2)) as [Customer Detail]
                        ,a.Area as [Area]
						,(mct.MacType + '-' + mac.BrandName) as [Machine Details]
                        ,jr.MainComplaint as[Main Complaint]
                        ,jr.Part as[Part Complaint]
                        ,jr.Detail as [Details]
                        ,p.Description as [Priority]
        				,js.Description as [Status]
                        ,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details]
                        ,dbo.fnGetTechnicians(ja.AllocationId) as [Attended By]";

                    // Detailed layout, ordered by the latest allocation's target date.
                    SqlQuery += " FROM JobRegister jr(nolock)   INNER JOIN Customer c on c.CustCode=jr.CustomerId   INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType  INNER JOIN Priority p ON p.priority=jr.Priority  INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus  LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)   LEFT JOIN Contracts con(Nolock) on con.ContractId=jr.ContractId LEFT JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId LEFT JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId LEFT JOIN Zone z(nolock) on z.zoneCode=c.ZoneCode  LEFT JOIN Area a(nolock) on a.AreaCode=c.AreaCode  LEFT JOIN Machines mac (NOLOCK) ON mac.MachineID=jr.MachineId LEFT JOIN MacType mct ON mct.MacTypeId=Mac.MachineType    WHERE 1=1  " + filter + "  ORDER BY ja.targetdate ";
                }
                else
                {
                    // Compact layout, ordered by job date with the newest first.
                    SqlQuery += @",(CONVERT(VARCHAR(10), JobDate, 103) + ' ' + CONVERT(VARCHAR(10),JobDate, 108)) as [Job Date]
                        --,(CONVERT(VARCHAR(10), CommittedOn, 103) + ' ' + CONVERT(VARCHAR(10),CommittedOn, 108)) as [Committed On]
                        ,(c.CustomerName + ','+char(10) + char(10) + c.Address + char(10) +c.landmark) as [Customer Detail]
                        ,a.Area as [Area]
                        ,coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as MobileNo
                        ,(mct.MacType + '-' + mac.BrandName) as [Machine Details]
                        
                        --,jr.Detail as [Details]
                        ,js.Description as [Status]
                        --,jr.JobId as [Job Id]
                        --,gct.ConType as [Contract Type]
                        ,p.Description as [Priority]
                        --,Z.zone as [Zone]                        
                        ,dbo.fnGetTechnicians(ja.AllocationId) as [Attended By]
                        --,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details]
";

                    SqlQuery += " FROM JobRegister jr(nolock)   INNER JOIN Customer c on c.CustCode=jr.CustomerId   INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType  INNER JOIN Priority p ON p.priority=jr.Priority  INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus  LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)   LEFT JOIN Contracts con(Nolock) on con.ContractId=jr.ContractId LEFT JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId LEFT JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId LEFT JOIN Zone z(nolock) on z.zoneCode=c.ZoneCode  LEFT JOIN Area a(nolock) on a.AreaCode=c.AreaCode  LEFT JOIN Machines mac (NOLOCK) ON mac.MachineID=jr.MachineId LEFT JOIN MacType mct ON mct.MacTypeId=Mac.MachineType    WHERE 1=1  " + filter + "  ORDER BY jr.JobDate desc ";

                }
            }
            #endregion
         
            // Loads only the visible tab's grid.
            switch (tabControl1.SelectedIndex)
            {
                case 0: loadOpenJobs(); break;
                case 1: loadAllocatedJobs(); break;
                case 2: loadInProgressJobs(); break;                
                case 3: loadCompleted(); break;
            }
        }

        /// <summary>
        /// Prints a call list for the last search: its own column list joined with the current
        /// filter field and sent to ReportEngine as an A3 landscape "Job Report". Machines is
        /// joined twice, as Ma with an INNER JOIN and as mac with a LEFT JOIN, so jobs without a
        /// machine are left out of this report although the grid lists them.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            SqlQuery = @"SELECT jr.JobId as [Job Id],js.Description as [Status],jt.JobType as [Type],isnull(ja.VisitId,0) as [Visit]
                        ,(CONVERT(VARCHAR(10), TargetDate, 103) + ' ' + CONVERT(VARCHAR(10),TargetDate, 108)) as [Target Date]
                        ,p.Description as [Priority]
                        ,(mct.MacType + '-' + mac.BrandName) as [Machine Details]
                        ,(jr.part +'-'+ jr.mainComplaint) as [Nature of Call]
                        ,jr.Substatus as [Reason]
                        ,Z.zone as [Zone]
                        ,(c.CustomerName + ','+char(10) + c.ContactPerson + ',' + char(10) + c.Address + char(10) +c.landmark+char(10)+ coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2)) as [Customer Detail]
                        ,a.Area,Ma.ModelName as [ModelName],Ma.Serialnum as [Asset ID]
                        ,dbo.fnGetTechnicians(ja.AllocationId) as [Attended By] 
                        ,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details]

                        FROM JobRegister jr(nolock)   INNER JOIN Customer c on c.CustCode=jr.CustomerId  INNER JOIN Machines Ma on Ma.machineId=jr.machineid INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType  INNER JOIN Priority p ON p.priority=jr.Priority  INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus  LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)   LEFT JOIN Contracts con(Nolock) on con.ContractId=jr.ContractId LEFT JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId LEFT JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId LEFT JOIN Zone z(nolock) on z.zoneCode=c.ZoneCode  LEFT JOIN Area a(nolock) on a.AreaCode=c.AreaCode  LEFT JOIN Machines mac (NOLOCK) ON mac.MachineID=jr.MachineId LEFT JOIN MacType mct ON mct.MacTypeId=Mac.MachineType    WHERE 1=1  " + filter + "  ORDER BY ja.targetdate ";
            // All four tabs print the same way; the tab matters only through the status clause
            // already in filter, and any other index prints nothing.
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    // The report engine is created with the form's MdiParent and disposed after
                    // the report call returns.
                    using (ReportEngine re = new ReportEngine(this.MdiParent))
                    {
                        re.ReportBySql(SqlQuery, "Job Report", ReportEngine.ReportSize.A3LS);
                    } break;
            }
        }
        private void JobViewEdit_Click(object sender, EventArgs e)
        {
          
        }
        private void JobViewDelete_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Job slips are printed for the allocated, in-progress and completed tabs only; on the
        /// open-jobs tab nothing happens, and that grid has no colJobId column.
        /// </summary>
        private void PrintJobSlip_Click(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 1: printJobSlip(dgAllocated); break;
                case 2: printJobSlip(dgInProgress); break;
                case 3: printJobSlip(dgCompleted); break;
            }
        }
        /// <summary>
        /// Collects the job id of every row in the grid, not only the selected one, skipping ids of
        /// 0 or less, and passes the list to ReportEngine.JobSlip. An empty grid prints nothing.
        /// </summary>
        void printJobSlip(DataGridView dgv)
        {
            List<long> jobIds = new List<long>();
            long jobId = 0;

            foreach (DataGridViewRow row in dgv.Rows)
            {
                // Relies on the load method having named column 0 colJobId.
                jobId = CF.longOf(row.Cells["colJobId"].Value);
                if (jobId > 0)
                {
                    jobIds.Add(jobId);
                }
            }
            if (jobIds.Count > 0)
            {                
                using (ReportEngine rpt = new ReportEngine(this.MdiParent))
                {
                    rpt.JobSlip(jobIds);
                }
            }
        }

        /// <summary>
        /// The three scan buttons differ only in the image type suffix they pass: Wty, Job or Inv.
        /// </summary>
        private void ScanImage2_Click(object sender, EventArgs e)
        {
             ScanImage("Wty");
        }
        private void ScanImage3_Click(object sender, EventArgs e)
        {
            ScanImage("Job");
        }
        private void ScanImage1_Click(object sender, EventArgs e)
        {
            ScanImage("Inv");
        }
        /// <summary>
        /// Opens the scanner form for the current row's job in the allocated, in-progress or
        /// completed tab, naming the image from job id and type: job 1520 with type Inv gives
        /// 1520_Inv.jpg. The SCAN access check runs first, so a denied user gets the message even
        /// with no row selected; with no grid or no current row the method returns silently.
        /// </summary>
        void ScanImage(string imgType)
        {
            string fileName = "";
            DataGridView dgv=null;
            switch(tabControl1.SelectedIndex)
            {
                case 1: dgv = dgAllocated;break;
                case 2: dgv = dgInProgress;break;
                case 3: dgv = dgCompleted;break;
              
            }
            if (!BusinessLayer.buttonControl("SCAN", true))
            {
                BusinessLayer.showMessageExclamation("Access denied. Contact administrator");
                return;
            }

            // On the open-jobs tab dgv stays null, so scanning does nothing there.
            if (dgv == null || dgv.CurrentRow == null)
            {
                return;
            }
            long jobId = CF.longOf(dgv.CurrentRow.Cells["colJobId"].Value);
            if (jobId > 0)
            {
                fileName = jobId.ToString() + "_" + imgType + ".jpg";
            }            
            else
            {
                return;
            }
            // frmScanner receives only the file name and is shown modally.
            ServiceCentre.frmScanner scanner = new ServiceCentre.frmScanner(fileName);
            scanner.ShowDialog();
        }

        private void lstReasons_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Exports a call list for the last search to CSV through ReportEngine.SaveAsCSV. Its
        /// columns add location, details, contract end date and, with ShowCustomerJobId, the custom
        /// job id. JobAllocation is joined here without the latest-visit condition, so a job with
        /// several allocations gives one line per allocation, and Machines Ma is an INNER JOIN as
        /// in the printed list.
        /// </summary>
        private void btnCallListCSV_Click(object sender, EventArgs e)
        {
            SqlQuery = @"SELECT jr.JobId as [Job Id],js.Description as [Status],jt.JobType as [Type],isnull(ja.VisitId,0) as [Visit]
                        ,(CONVERT(VARCHAR(10), TargetDate, 103) + ' ' + CONVERT(VARCHAR(10),TargetDate, 108)) as [Target Date]
                        ,p.Description as [Priority]
                        ,jr.JobLocation as [Location]
                        ,(mct.MacType + '-' + mac.BrandName) as [Machine Details]
                        ,(jr.part +'-'+ jr.mainComplaint) as [Nature of Call]
                        ,jr.Detail as [Details]
                        ,jr.Substatus as [Reason]
                        ,Z.zone as [Zone]
                        ,(c.CustomerName + ','+char(10) + c.ContactPerson + ',' + char(10) + c.Address + char(10) +c.landmark+char(10)+ coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2)) as [Customer Detail]
                        ,a.Area
                        ,dbo.fnGetTechnicians(ja.AllocationId) as [Attended By] 
                        ,Ma.Serialnum as [Asset ID]
                        ,con.ContEndDate as [Contract End Date]
                        ,Ma.ModelName as [ModelName]
                        ,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details]";
            // The optional column is appended before FROM is added, so it comes last in the
            // export.
            if (ClientConfiguration.ShowCustomerJobId)
            {
                SqlQuery += @",jr.customjobid as [Custom JobID]";
            }
            SqlQuery += @" FROM JobRegister jr(nolock)   INNER JOIN Customer c on c.CustCode=jr.CustomerId  INNER JOIN Machines Ma on Ma.machineId=jr.machineid INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType  INNER JOIN Priority p ON p.priority=jr.Priority  INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus  LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId LEFT JOIN Contracts con(Nolock) on con.ContractId=jr.ContractId LEFT JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId LEFT JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId LEFT JOIN Zone z(nolock) on z.zoneCode=c.ZoneCode  LEFT JOIN Area a(nolock) on a.AreaCode=c.AreaCode  LEFT JOIN Machines mac (NOLOCK) ON mac.MachineID=jr.MachineId LEFT JOIN MacType mct ON mct.MacTypeId=Mac.MachineType    WHERE 1=1  " + filter + "  ORDER BY ja.targetdate ";

            // Every tab exports the same way; the status clause inside filter picks the jobs.
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    using (ReportEngine re = new ReportEngine(this.MdiParent))
                    {
                        re.SaveAsCSV("Call List", SqlQuery);
                    } break;
            }
        }

        /// <summary>
        /// Estimates follow the same tab mapping as job slips, so nothing happens on the open-jobs
        /// tab.
        /// </summary>
        private void btnPrintEstimate_Click(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 1: printEstimate(dgAllocated); break;
                case 2: printEstimate(dgInProgress); break;
                case 3: printEstimate(dgCompleted); break;
            }
        }
        /// <summary>
        /// Same collection as printJobSlip, every row's colJobId above zero, passed to
        /// ReportEngine.JobEstimate; no call is made when the list is empty.
        /// </summary>
        void printEstimate(DataGridView dgv)
        {
            List<long> jobIds = new List<long>();
            long jobId = 0;

            foreach (DataGridViewRow row in dgv.Rows)
            {
                jobId = CF.longOf(row.Cells["colJobId"].Value);
                if (jobId > 0)
                {
                    jobIds.Add(jobId);
                }
            }
            if (jobIds.Count > 0)
            {
                using (ReportEngine rpt = new ReportEngine(this.MdiParent))
                {
                    rpt.JobEstimate(jobIds);
                }
            }
        }

        private void toolStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Clicking in the customer ID box reruns that search with the current text.
        /// </summary>
        private void txtCustID_Click(object sender, EventArgs e)
        {
            CustIDFilter();
        }

        /// <summary>
        /// KeyPress is raised before the typed character reaches Text. Each search is therefore
        /// posted to run once the key has been applied to the text.
        /// </summary>
        private void txtCustID_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key, including Backspace, queues one full database search, run in the order
            // typed.
            this.BeginInvoke(new MethodInvoker(CustIDFilter));
        }

        /// <summary>
        /// Clicking in the name box reruns the name search with the current text.
        /// </summary>
        private void txtCustomerName_Click(object sender, EventArgs e)
        {
            CustomerNameFilter();
        }

        private void txtCustomerName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same deferral as the customer ID box, so the search sees the name including the new
            // character.
            this.BeginInvoke(new MethodInvoker(CustomerNameFilter));
        }

        /// <summary>
        /// Clicking in the mobile box reruns the mobile search with the current text.
        /// </summary>
        private void txtMobileNo_Click(object sender, EventArgs e)
        {
            MobileNoFilter();
        }

        private void txtMobileNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Deferred like the other two boxes, so the mobile search reads the number after the
            // key is applied.
            this.BeginInvoke(new MethodInvoker(MobileNoFilter));
        }
    }
}
