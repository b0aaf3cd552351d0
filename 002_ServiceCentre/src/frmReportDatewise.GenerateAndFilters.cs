/*
 * Builds the list of available reports and, when Generate is clicked, runs the report routine
 * whose name matches the selected list entry, with the status bar updated before and after. The
 * filter helpers turn the form's date pickers, list boxes, customer text box and check boxes into
 * SQL predicate fragments, each starting with " AND ", appended to the shared ReportFilter string.
 * ReportFilter is cleared at the start of every click, and validateFilter and filterContract also
 * reset it, so any sequence that combines helpers has to call those first; the other helpers only
 * append. The progress helpers keep a counter and maximum and switch the Generate button and
 * progress bar between the init, running and finished states.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data.OleDb;
using CrystalDecisions.CrystalReports.Engine;

namespace ServiceCentre
{
    public partial class frmReportDatewise : Form
    {
        /// <summary>
        /// Shared accumulator for the filter helpers below. Every fragment begins with " AND ", so
        /// the string is only valid SQL once it follows an existing condition.
        /// </summary>
        string ReportFilter = "";


        public frmReportDatewise()
        {
            // Cleared here and set again only by the Disposed handler, so it tells whether this
            // form has been disposed.
            isClosed = false;

            InitializeComponent();
            this.Disposed += new EventHandler(frmReportDatewise_Disposed);
            this.Resize += new EventHandler(frmReportDatewise_Resize);

            // In-memory list of report entries. Only ReportName is matched by btnGenerate_Click;
            // ReportId is 1 on every row, and the AccessFunction, FunctionName and sql columns are
            // empty strings on every row.
            dtReports = new DataTable("Reports");
            dtReports.Columns.Add(new DataColumn("ReportId", typeof(Int32)));
            dtReports.Columns.Add(new DataColumn("ReportName", typeof(string)));
            dtReports.Columns.Add(new DataColumn("Description", typeof(string)));
            dtReports.Columns.Add(new DataColumn("AccessFunction", typeof(string)));
            dtReports.Columns.Add(new DataColumn("FunctionName", typeof(string)));
            dtReports.Columns.Add(new DataColumn("sql", typeof(string)));


            dtReports.Rows.Add(new object[] { 1, "JobWithDetail", "Job Details", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "SS_Job", "Job Details", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "SS_Customer", "Customer", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "SS_Machine", "Customer", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "SS_Contract", "Customer", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "SS_Contract Schedule", "Contract Schedule", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "SS_Customer Feedbacks", "Customer Feedbacks", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "SS_Customer Pending Receipts", "Customer Pending Receipts", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "SS_Complaint Quantity", "SS_Complaint Quantity", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "SS_Reason Quantity", "SS_Reason Quantity", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "SS_Customer Receipts", "SS_Customer Receipts", "", "", "" });
            
            // The "CD_" prefix here is rewritten to "CD " before matching, so "CD_Job" is looked
            // up as "CD JOB".
            dtReports.Rows.Add(new object[] { 1, "CD_Job", "SS_Customer Receipts", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "CD_Customer", "SS_Customer Receipts", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "CD_Machine", "SS_Customer Receipts", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "CD_Maintenance", "SS_Customer Receipts", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "CD_Reason for Pending", "SS_Customer Receipts", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "CD_Zonewise Call Status", "SS_Customer Receipts", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "CD_AMC Material Replacement", "SS_Customer Receipts", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "CD_AMC Pending", "SS_Customer Receipts", "", "", "" });
            dtReports.Rows.Add(new object[] { 1, "CD_Routine Service", "SS_Customer Receipts", "", "", "" });

        }

        #region Progress Functions
        /// <summary>
        /// Only bumps the counter; the progress bar's Value is not changed here and no upper bound
        /// against maxProgress is enforced.
        /// </summary>
        private void progressIncrement()
        {
            currentProgress++;
        }

        /// <summary>
        /// Zeroes both the counter and the visible bar and stores the new maximum. The bar's own
        /// Maximum property is not changed here.
        /// </summary>
        private void progressReset(int max)
        {
            currentProgress = 0;
            maxProgress = max;
            toolStripProgressBar1.Value = 0;
        }

        /// <summary>
        /// Restores the idle state after a report. Refresh repaints at once, because the click
        /// handler runs on the UI thread and the form would otherwise not repaint until the handler
        /// returns.
        /// </summary>
        private void reportCompleted()
        {
            btnGenerate.Enabled = true;
            toolStripProgressBar1.Visible = false;
            toolStripStatusLabel1.Text = "";
            Refresh();
        }

        /// <summary>
        /// Differs from reportInProgress only in its status text and in keeping the progress bar
        /// hidden.
        /// </summary>
        private void reportInit()
        {
            btnGenerate.Enabled = false;
            toolStripStatusLabel1.Text = "Initializing report.....";
            toolStripProgressBar1.Visible = false;
            Refresh();
        }

        private void reportInProgress()
        {
            btnGenerate.Enabled = false;
            toolStripStatusLabel1.Text = "Generating report.....";
            toolStripProgressBar1.Visible = true;
            Refresh();
        }
        #endregion Progress

        /// <summary>
        /// Stretches the progress bar across the strip, leaving room for the label plus 10 pixels.
        /// For example, a 500-pixel strip with a 120-pixel label gives a 370-pixel bar.
        /// </summary>
        private void frmReportDatewise_Resize(object sender, EventArgs e)
        {
            toolStripProgressBar1.Width = statusStrip1.Width - (toolStripStatusLabel1.Width + 10);
        }

        private void frmReportDatewise_Disposed(object sender, EventArgs e)
        {
            isClosed = true;
        }

        /// <summary>
        /// reportInit runs first and reportCompleted runs after the switch, so Generate stays
        /// disabled while the chosen routine runs. ReportFilter is emptied so no filter from an
        /// earlier click carries over.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            reportInit();
            ReportFilter = "";
            // The name is upper-cased before "CD_" is replaced with "CD ", so any casing of the
            // prefix matches. "SS_" prefixes are kept and match their own labels; for example,
            // "SS_Customer Pending Receipts" becomes "SS_CUSTOMER PENDING RECEIPTS". A name with
            // no matching case falls through, so nothing runs except the status reset.
            switch (CF.stringOf(lstReports.SelectedItem).ToUpper().Replace("CD_", "CD "))
            {
                case "CUSTOMER": reportCustomer();
                    break;
                case "CUSTOMER INFO": reportCustomerInfo();
                    break;
                case "ACTIVECUSTOMER": reportActiveCustomer();
                    break;
                case "INACTIVECUSTOMER": reportInActiveCustomer();
                    break;
                case "SS_CUSTOMER": reportCustomer_ss();
                    break;
                case "JOB": reportJobAllocationA3();
                    break;
                case "REGULAR SERVICE": reportRegularServiceJob();
                    break;
                case "JOBWITHDETAIL": reportJobwithDetails();
                    break;
                case "SS_JOB": reportJob_SS();
                    break;
                case "CONTRACT": reportContracts();
                    break;
                case "TECHNICIAN SCHEDULE INCENTIVES": reportScheduleIncentives();
                    break;
                case "SS_CONTRACT": reportContracts_ss();
                    break;
                // Reached from the "CD_AMC Pending" entry after the prefix rewrite.
                case "CD AMC PENDING": 
                    reportAMCPending_cd();
                    break;
                case "CD ROUTINE SERVICE":
                reportRoutineServiceScheduled_cd();
                    break;
                // Plain and SS_ names share one routine here, so both entries produce the same
                // report.
                case "COMPLAINT QUANTITY": 
                case "SS_COMPLAINT QUANTITY": 
                    reportComplaintQuantity();
                    break;
                 case "REASON QUANTITY": 
                case "SS_REASON QUANTITY": 
                    reportReasonQuantity();
                    break;
                case "SCHEDULE": reportContractSchedule();
                    break;
                 case "SS_CONTRACT SCHEDULE": reportContractSchedule_ss();
                    break;
                case "EMIDETAILS": reportEMI();
                    break;
                case "MACHINE": reportMachines();
                    break;
                case "SS_MACHINE": reportMachines_ss();
                    break;
                case "CUSTOMER FEEDBACKS": reportFeedbacks();
                    break;
                  case "SS_CUSTOMER FEEDBACKS": reportFeedbacks_ss();
                    break;
                case "TCRRECEIPTS": reportTCRReceipt();
                    break;
                case "TECH REWARDS": reportTechRewards();
                    break;
                case "CUSTOMER RECEIPTS":
                case "SS_CUSTOMER RECEIPTS":
                     reportReceipts();
                    break;
                case "COMPANY RECEIPTS": reportClientReceipts();
                    break;
                case "CUSTOMER PENDING RECEIPTS": reportPendingReceipts();
                    break;
                case "SS_CUSTOMER PENDING RECEIPTS": reportPendingReceipts_ss();
                    break;
                case "COMPANY PENDING RECEIPTS": reportClientPendingReceipts();
                    break;
                // For each of these paired entries, the Show Serials check box chooses between the
                // serial-level routine and the summary routine.
                case "MATERIAL PURCHASE": if (chkShowSerials.Checked) reportMatPurchaseSerials(); else reportMatPurchase();
                    break;
                case "MACHINE PURCHASE": if (chkShowSerials.Checked) reportMacPurchaseSerials(); else reportMacPurchase();
                    break;
                case "MATERIAL ISSUE": if (chkShowSerials.Checked) reportMatIssueWithSerials(); else reportMatIssue();
                    break;
                case "MATERIAL RECEIPT": if (chkShowSerials.Checked) reportMatReceiptWithSerials(); else reportMatReceipt();
                    break;
                case "INVENTORY": if (chkShowSerials.Checked) reportInventoryWithSerials(); else reportInventory();
                    break;
                case "INVENTORY IN MACHINES": if (chkShowSerials.Checked) reportInventoryInMacWithSerials(); else reportInventoryinMac();
                    break;
                case "INVENTORY IN-HOUSE": if (chkShowSerials.Checked) reportInventoryInHouseWithSerial(); else reportInventoryInHouse();
                    break;
                case "INVENTORY TECHNICIAN": if (chkShowSerials.Checked) reportInventoryTechnicianWithSerials(); else reportInventoryTechnician();
                    break;
                case "INVENTORY SALES": if (chkShowSerials.Checked) reportInventorySaleWithSerials(); else reportInventorySales();
                    break;
                case "INVENTORY SALES IN MACHINES": if (chkShowSerials.Checked) reportInventorySaleInMachinesWithSerials(); else reportInventorySalesInMachines();
                    break;
                case "PAYMENTS": reportPayments();
                    break;
                case "PENDING PAYMENTS": reportPendingPayments();
                    break;
                // Always runs the serial routine, whatever the Show Serials check box says;
                // "INVENTORY" with the box ticked reaches the same method.
                case "INVENTORY WITH SERIALS": reportInventoryWithSerials();
                    break;
                case "CUSTOMER REPLACEMENTS": reportCustomerReplacements();
                    break;
                case "SERVICE INVOICES": reportTotalServices();
                    break;
                case "SPARE SALE INVOICES": reportTotalSpares();
                    break;
                case "VEHICLE TRACK": reportVehicleTrack();
                    break;
                 case "VEHICLE TRACK SUMMARY": reportVehicleTrackSummary();
                    break;
                case "CD JOB": reportCDJob();
                    break;
                case "CD CUSTOMER": reportCDCustomer();
                    break;
                case "CD MAINTENANCE": reportCDMaintenance();
                    break;
                case "CD MACHINE": reportCDMachines();
                    break;
                case "CD REASON FOR PENDING": reportCDReasonforPending();
                    break;
                case "CD ZONEWISE CALL STATUS": reportCDZoneCallStatus();
                    break;
                case "CD AMC MATERIAL REPLACEMENT": reportCDReplacement();
                    break;
                case "SMS": reportSMS();
                    break;
                case "EMAIL": reportEMAIL();
                    break;
                case "PURCHASE VAT": reportPurchaseVAT();
                    break;
                case "SALES VAT": reportSalesVAT();
                    break;
                case "INVENTORY USED": reportInventoryUsed();
                    break;
                case "JOB DAILY": reportJobDaily();
                    break;
                case "CUSTOM INVOICES": reportCustomInvoices();
                    break;
                case "CUSTOM INVOICE RECEIPTS": reportReceiptsCustomInvoice();
                    break;
                case "CUSTOM INVOICE PENDING RECEIPTS": reportPendingReceiptsCustomInvoice();
                    break;
                case "CONTRACT INVOICES": reportConractInvoices();
                    break;
                case "QUOTATIONS": reportQuotation();
                    break;
            }
            // Runs after every case, including when no case matched.
            reportCompleted();
        }

        /// <summary>
        /// Resets ReportFilter before adding anything, so any fragment built earlier is lost. The
        /// branch check passes an unqualified custcode column, so the query it joins must have
        /// exactly one column of that name in scope.
        /// </summary>
        void validateFilter()
        {
            ReportFilter = "";
            if (chkThisBranch.Checked) ReportFilter += " AND dbo.fnGetBranchFromId(custcode)=" + AppValues.BranchID;


            // The selected machine type is passed through sqlStringOf before it is placed inside
            // quotes.
            if (CF.stringOf(lstMacType.SelectedItem) != "ALL") ReportFilter += " AND mct.MacType='" + CF.sqlStringOf(CF.stringOf(lstMacType.SelectedItem)) + "' ";
        }

        /// <summary>
        /// Appends to ReportFilter without resetting it. SQL BETWEEN includes both ends, so jobs
        /// installed on the From and To dates are both kept.
        /// </summary>
        void filterInstallDate()
        {
            string dtFrm = CF.sqlDateOf(dateFrom.Value);
            string dtTo = CF.sqlDateOf(dateTo.Value);

            ReportFilter += " AND m.Installationdate between '" + dtFrm + "' AND '" + dtTo + "' ";

            if (chkhideDuplicate.Checked) ReportFilter += " AND jr.IsDuplicate=0";
            
            // Unlike filterCustomer, there is no name fallback here: the text is always converted
            // with longOf and matched against c.CustCode.
            if (txtCustomerId.Text.Trim() != "")
                ReportFilter = ReportFilter + " AND c.CustCode=" + CF.longOf(txtCustomerId.Text).ToString();
            

                    // Matches the zone by its displayed text on z.zone, whereas filterCustomer
                    // matches the list id against c.zonecode.
                    if (CF.stringOf(lstZone.SelectedItem) != "ALL")
                        ReportFilter = ReportFilter + " AND z.zone='" + CF.sqlStringOf(lstZone.SelectedItem.ToString()) + "'";

                    if (CF.stringOf(lstPart.SelectedItem) != "ALL") ReportFilter += " AND jr.part='" + CF.sqlStringOf(lstPart.SelectedItem.ToString()) + "'";
                    if (CF.stringOf(lstComplaint.SelectedItem) != "ALL") ReportFilter += " AND jr.mainComplaint='" + CF.sqlStringOf(lstComplaint.SelectedItem.ToString()) + "'";

            // Branch is derived from the job id here, not from the customer code used in
            // validateFilter and filterCustomer.
            if (chkThisBranch.Checked) ReportFilter += " AND dbo.fnGetBranchFromId(jr.JobId)=" + AppValues.BranchID;

            // Uses the combo box's Text rather than SelectedItem, so typed text that is not in the
            // list is also applied.
            if (lstJobLocation.Text != "ALL") ReportFilter += " AND jr.JobLocation='" + CF.sqlStringOf(lstJobLocation.Text) + "'";

        }

        /// <summary>
        /// Ids stay 0 when their list is on "ALL", and only ids above 0 add a condition. If both a
        /// zone and an area are selected, only the zone is applied: zone 3 with area 7 gives " AND
        /// c.zonecode=3".
        /// </summary>
        void filterCustomer()
        {
            int zoneid = 0, areaid = 0, profid = 0;

            if (CF.stringOf(lstArea.SelectedItem) != "ALL")
                areaid = CF.getIdFromListBox(lstArea);

            if (CF.stringOf(lstZone.SelectedItem) != "ALL")
                zoneid = CF.getIdFromListBox(lstZone);

            if (CF.stringOf(lstProfession.SelectedItem) != "ALL")
                profid = CF.getIdFromListBox(lstProfession);

            if (zoneid > 0)
                ReportFilter = ReportFilter + " AND  c.zonecode=" + zoneid.ToString();
            else if (areaid > 0)
                ReportFilter = ReportFilter + " AND  c.Areacode=" + areaid.ToString();

            if (profid > 0)
                ReportFilter = ReportFilter + " AND c.custCat=" + profid.ToString();

            // A positive number from longOf is matched exactly on custCode. Any other text becomes
            // a prefix match on the name: "12" gives c.custCode=12, while "Ra" gives CustomerName
            // LIKE 'Ra%'.
            if (txtCustomerId.Text.Trim() != "")
            {
                long cid = CF.longOf(txtCustomerId.Text);
                if (cid > 0)
                    ReportFilter = ReportFilter + " AND c.custCode=" + cid.ToString();
                else
                    ReportFilter = ReportFilter + " AND c.CustomerName LIKE '" + CF.sqlStringOf(txtCustomerId.Text) + "%'";
            }

            // Branch for customer reports is resolved from the customer code through
            // dbo.fnGetBranchFromId.
            if (chkThisBranch.Checked) ReportFilter += " AND dbo.fnGetBranchFromId(c.CustCode)=" + AppValues.BranchID;

        }
        /// <summary>
        /// jobstatus starts at 0 and is applied only above 0, while jobtype starts at -1 and is
        /// applied from 0 up. That way a job type whose id is 0 can still be filtered on: selecting
        /// it gives " AND  jr.JobType=0".
        /// </summary>
        void filterJob()
        {
            string dtFrm = CF.sqlDateOf(dateFrom.Value);
            string dtTo = CF.sqlDateOf(dateTo.Value);

            int jobstatus = 0, jobtype = -1;

            if (CF.stringOf(lstStatus.SelectedItem) != "ALL")
                jobstatus = CF.getIdFromListBox(lstStatus);

            if (CF.stringOf(lstType.SelectedItem) != "ALL")
                jobtype = CF.getIdFromListBox(lstType);

            // The date range is always added, even when every list is on "ALL".
            ReportFilter += " AND jr.jobdate between '" + dtFrm + "' AND '" + dtTo + "' ";

            if (jobstatus > 0)
                ReportFilter = ReportFilter + " AND  jr.jobstatus=" + jobstatus.ToString();

            if (chkhideDuplicate.Checked) ReportFilter += " AND jr.IsDuplicate=0";

            if (jobtype >= 0)
                ReportFilter = ReportFilter + " AND  jr.JobType=" + jobtype.ToString();

            // Sub-status and job location are read from the combo boxes' Text, part and complaint
            // from SelectedItem. All four are passed through sqlStringOf before quoting.
            if (lstSubStatus.Text != "ALL") ReportFilter += " AND jr.SubStatus='" + CF.sqlStringOf(lstSubStatus.Text) + "'";
            if (CF.stringOf(lstPart.SelectedItem) != "ALL") ReportFilter += " AND jr.part='" + CF.sqlStringOf(lstPart.SelectedItem.ToString()) + "'";
            if (CF.stringOf(lstComplaint.SelectedItem) != "ALL") ReportFilter += " AND jr.mainComplaint='" + CF.sqlStringOf(lstComplaint.SelectedItem.ToString()) + "'";

            if (chkThisBranch.Checked) ReportFilter += " AND dbo.fnGetBranchFromId(jr.JobId)=" + AppValues.BranchID;

            if (lstJobLocation.Text != "ALL") ReportFilter += " AND jr.JobLocation='" + CF.sqlStringOf(lstJobLocation.Text) + "'";

        }
        /// <summary>
        /// Same filters as filterJob, but the date range is tested against a computed next-service
        /// date instead of the job date.
        /// </summary>
        void filterRegularServiceJob()
        {
            string dtFrm = CF.sqlDateOf(dateFrom.Value);
            string dtTo = CF.sqlDateOf(dateTo.Value);

            int jobstatus = 0, jobtype = -1;

            if (CF.stringOf(lstStatus.SelectedItem) != "ALL")
                jobstatus = CF.getIdFromListBox(lstStatus);

            if (CF.stringOf(lstType.SelectedItem) != "ALL")
                jobtype = CF.getIdFromListBox(lstType);

            // The next-service date is the customer's latest completed date plus Duration/30 whole
            // months. CONVERT(int) followed by integer division truncates, so a Duration of 90
            // adds 3 months and 45 adds only 1.
            ReportFilter += " AND DATEADD(MM,(CONVERT(int, m.Duration)/30),CONVERT(Date,dbo.fn_Get_MaxCompletedDate_byCustName(jr.CustomerId))) between '" + dtFrm + "' AND '" + dtTo + "' ";

            if (jobstatus > 0)
                ReportFilter = ReportFilter + " AND  jr.jobstatus=" + jobstatus.ToString();

            if (chkhideDuplicate.Checked) ReportFilter += " AND jr.IsDuplicate=0";

            if (jobtype >= 0)
                ReportFilter = ReportFilter + " AND  jr.JobType=" + jobtype.ToString();

            if (lstSubStatus.Text != "ALL") ReportFilter += " AND jr.SubStatus='" + CF.sqlStringOf(lstSubStatus.Text) + "'";
            if (CF.stringOf(lstPart.SelectedItem) != "ALL") ReportFilter += " AND jr.part='" + CF.sqlStringOf(lstPart.SelectedItem.ToString()) + "'";
            if (CF.stringOf(lstComplaint.SelectedItem) != "ALL") ReportFilter += " AND jr.mainComplaint='" + CF.sqlStringOf(lstComplaint.SelectedItem.ToString()) + "'";

            if (chkThisBranch.Checked) ReportFilter += " AND dbo.fnGetBranchFromId(jr.JobId)=" + AppValues.BranchID;

            if (lstJobLocation.Text != "ALL") ReportFilter += " AND jr.JobLocation='" + CF.sqlStringOf(lstJobLocation.Text) + "'";

        }
        /// <summary>
        /// Restricts results to jobs whose assigned technician (ja.TechnicianCode) is the selected
        /// one. An id of 0 or "ALL" adds nothing.
        /// </summary>
        void filterTechnician()
        {
            int tid = 0;

            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
                tid = CF.getIdFromListBox(lstTechnician);

            if (tid > 0)
                ReportFilter = ReportFilter + " AND  ja.TechnicianCode=" + tid.ToString();
        }
        /// <summary>
        /// A job matches when the selected person holds any of the four helper slots, so a job with
        /// that helper in slot 3 is still included.
        /// </summary>
        void filterHelper()
        {
            int tid = 0;

            if (CF.stringOf(lstHelper.SelectedItem) != "ALL")
                tid = CF.getIdFromListBox(lstHelper);

            if (tid > 0)
                ReportFilter = ReportFilter + " AND  (ja.Helper1Code=" + tid.ToString() + " OR ja.Helper2Code=" + tid.ToString() + " OR ja.Helper3Code=" + tid.ToString() + " OR ja.Helper4Code=" + tid.ToString() + ")";
        }

        /// <summary>
        /// The supplier code is read as a string, and the condition is added only when it is
        /// non-empty. It is placed without quotes, so the code text is compared as it stands.
        /// </summary>
        void filterSupplier()
        {
            string sid = "";

            if (CF.stringOf(lstSupplier.SelectedItem) != "ALL")
                sid = CF.getCodeFromListBox(lstSupplier);

            if (sid != "")
                ReportFilter = ReportFilter + " AND s.SupplierId=" + sid.ToString();
        }
        /// <summary>
        /// Reads the selection from the technician list but matches the resulting id against
        /// q.questionid, so the query using it needs a table aliased q.
        /// </summary>
        void filterTech()
        {
            int tid = 0;

            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
                tid = CF.getIdFromListBox(lstTechnician);

            if (tid > 0)
                ReportFilter = ReportFilter + " AND  q.questionid=" + tid.ToString();
        }

        /// <summary>
        /// Each of the four machine attributes is applied only when its list is not on "ALL". Brand
        /// and model compare the list's Text, while type and location use SelectedItem.
        /// </summary>
        void filterMachine()
        {
            if (CF.stringOf(lstMacType.SelectedItem) != "ALL") ReportFilter += " AND mct.MacType='" + CF.sqlStringOf(CF.stringOf(lstMacType.SelectedItem)) + "' ";

            if (CF.stringOf(lstBrandName.SelectedItem) != "ALL") ReportFilter += " AND m.brandname='" + CF.sqlStringOf(lstBrandName.Text) + "' ";
            if (CF.stringOf(lstModelName.SelectedItem) != "ALL") ReportFilter += " AND m.modelname='" + CF.sqlStringOf(lstModelName.Text) + "' ";
            if (CF.stringOf(lstLocation.SelectedItem) != "ALL") ReportFilter += " AND m.macLocation='" + CF.sqlStringOf(CF.stringOf(lstLocation.SelectedItem)) + "' ";
        }

        /// <summary>
        /// Resets ReportFilter, discarding anything appended before, then selects contracts whose
        /// end date falls in the range.
        /// </summary>
        void filterContract()
        {
            string conDtFrm = CF.sqlDateOf(dateFrom.Value);
            string conDtTo = CF.sqlDateOf(dateTo.Value);

            ReportFilter = "";

            ReportFilter += " AND con.ContEndDate between '" + conDtFrm + "' AND '" + conDtTo + "' ";

            if (CF.stringOf(lstConType.SelectedItem) != "ALL")
                ReportFilter = ReportFilter + " AND con.ContractTypeId=" + CF.getIdFromListBox(lstConType).ToString() + " ";

            if (CF.stringOf(lstConScheme.SelectedItem) != "ALL")
                ReportFilter = ReportFilter + " AND con.SchemeTypeId=" + CF.getIdFromListBox(lstConScheme).ToString() + " ";

            if (CF.stringOf(lstSupportedBy.SelectedItem) != "ALL")
                ReportFilter = ReportFilter + " AND con.CallReferredBy='" + CF.sqlStringOf(lstSupportedBy.Text) + "' ";

            // Comparison is case-sensitive: only "Open" and "Completed" add an Active condition.
            // Any other value, such as "ALL", leaves status unfiltered.
            if (CF.stringOf(lstConStatus.SelectedItem) == "Open")
                ReportFilter += " AND Con.Active=1";
            else if (CF.stringOf(lstConStatus.SelectedItem) == "Completed")
                ReportFilter += " AND Con.Active=0";
        }
        /// <summary>
        /// Appends rather than resets, so it can follow validateFilter or other helpers.
        /// </summary>
        void filterContractSchedule()
        {
            string conDtFrm = CF.sqlDateOf(dateFrom.Value);
            // The To date is moved one day later before BETWEEN is applied. For example, the 1st
            // to the 31st becomes the 1st to the 1st of the next month, which also takes in that
            // whole day if the stored values carry no time.
            string conDtTo = CF.sqlDateOf(dateTo.Value.AddDays(1));

            ReportFilter += " AND cs.conScheduleDate between '" + conDtFrm + "' AND '" + conDtTo + "' ";

            if (CF.stringOf(lstConType.SelectedItem) != "ALL")
                ReportFilter = ReportFilter + " AND con.ContractTypeId=" + CF.getIdFromListBox(lstConType).ToString() + " ";

            if (CF.stringOf(lstConScheme.SelectedItem) != "ALL")
                ReportFilter = ReportFilter + " AND con.SchemeTypeId=" + CF.getIdFromListBox(lstConScheme).ToString() + " ";

            if (CF.stringOf(lstSupportedBy.SelectedItem) != "ALL")
                ReportFilter = ReportFilter + " AND con.CallReferredBy='" + CF.sqlStringOf(lstSupportedBy.Text) + "' ";
        }
    }


}
