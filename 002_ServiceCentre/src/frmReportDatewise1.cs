/*
 * Builds and runs report selections for a Windows Forms screen, where the user picks a report name
 * and a set of filter controls. Clicking Generate resets the accumulated filter text and
 * normalises the selected report name. It then dispatches to one report routine and finally
 * restores the button and status bar. The filter methods each append SQL condition fragments, each
 * starting with " AND ", to the shared ReportFilter string, built from the date pickers, combo
 * boxes, text boxes and check boxes. The status-bar helpers switch the UI between initializing,
 * generating and completed states, and the progress fields hold a step count against a maximum.
 */
namespace ServiceCentre
{
    using CrystalDecisions.Shared;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public partial class frmReportDatewise1 : Form
    {
        /// <summary>
        /// In-memory catalogue of report entries with id, name, description, access, function and
        /// sql columns; the constructor fills it, and it is public so other code can read it.
        /// </summary>
        public DataTable dtReports;
        /// <summary>
        /// Accumulated SQL condition text; each filter method appends " AND ..." fragments, so
        /// callers must clear it before building a new report or earlier conditions would carry
        /// over.
        /// </summary>
        private string ReportFilter = "";
        private IContainer components = null;
        private DateTimePicker dateFrom;
        private DateTimePicker dateTo;
        private ComboBox lstStatus;
        private GroupBox groupBox1;
        private Label label3;
        private Label label1;
        private ComboBox lstZone;
        private Label label5;
        private Label lblEmployee;
        private Label label8;
        private ComboBox lstArea;
        private ComboBox lstTechnician;
        private GroupBox groupBox5;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripProgressBar toolStripProgressBar1;
        private Button btnGenerate;
        private CheckBox chkThisBranch;
        private Label label2;
        private ComboBox lstType;
        private ListBox lstReports;
        private CheckBox chkShowRemark;
        private Label lbldate;
        private Label label4;
        private ComboBox lstSubStatus;
        private TextBox txtFeedback;
        private Label lblFeedback;
        private Label label9;
        private Label label7;
        private ComboBox lstMacType;
        private ComboBox lstProfession;
        private Label label11;
        private Label label10;
        private ComboBox lstPart;
        private ComboBox lstComplaint;
        private CheckBox chkSaveAsCSV;
        private ComboBox lstConType;
        private Label label12;
        private TextBox txtCustomerId;
        private ComboBox lstConScheme;
        private Label label13;
        private Label label14;
        private TextBox txtVisit;
        private ComboBox lstConStatus;
        private Label label16;
        private Label label15;
        private ComboBox lstPaymentType;
        private Label label17;
        private Label label19;
        private Label label18;
        private ComboBox lstLocation;
        private ComboBox lstBrandName;
        private ComboBox lstSupportedBy;
        private Label label20;
        private GroupBox grpCustomer;
        private GroupBox grpJob;
        private GroupBox grpDate;
        private GroupBox grpContract;
        private GroupBox grpMac;
        private Label lblDateDescription;
        private CheckBox chkhideDuplicate;
        private CheckBox chkShowSerials;
        private Label label21;
        private ComboBox lstJobLocation;
        private GroupBox groupBox2;
        private ComboBox lstJobDetails;
        private TextBox txtJobDetails;
        private Label label6;
        private ComboBox lstMaterials;
        private Label label22;
        private ComboBox lstPendingType;

        /// <summary>
        /// Sets up the form, wires the dispose and resize handlers, and fills the report catalogue
        /// with a fixed list of entries.
        /// </summary>
        public frmReportDatewise1()
        {
            // Marked open before the controls are built; the Disposed handler flips it back to
            // true when the form goes away.
            isClosed = false;
            this.InitializeComponent();
            this.Disposed += new EventHandler(this.frmReportDatewise1_Disposed);
            // Keeps the progress bar sized to the status strip whenever the form is resized.
            this.Resize += new EventHandler(this.frmReportDatewise1_Resize);
            // The table is named "Reports" and gets six columns; every row added below must supply
            // values in this same column order.
            this.dtReports = new DataTable("Reports");
            this.dtReports.Columns.Add("ReportId", typeof(int));
            this.dtReports.Columns.Add("ReportName", typeof(string));
            this.dtReports.Columns.Add("Description", typeof(string));
            this.dtReports.Columns.Add("AccessFunction", typeof(string));
            this.dtReports.Columns.Add("FunctionName", typeof(string));
            this.dtReports.Columns.Add("sql", typeof(string));
            // Each row here uses ReportId 1 and empty access, function and sql columns, so only
            // ReportName and Description differ between them.
            this.dtReports.Rows.Add(new object[] { 1, "JobWithDetail", "Job Details", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "SS_Job", "Job Details", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "SS_Customer", "Customer", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "SS_Machine", "Customer", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "SS_Contract", "Customer", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "SS_Contract Schedule", "Contract Schedule", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "SS_Customer Feedbacks", "Customer Feedbacks", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "SS_Customer Pending Receipts", "Customer Pending Receipts", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "SS_Complaint Quantity", "SS_Complaint Quantity", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "SS_Reason Quantity", "SS_Reason Quantity", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "SS_Customer Receipts", "SS_Customer Receipts", "", "", "" });

            // Names in the "CD_" form are turned into "CD ..." by the click handler before
            // matching, so "CD_Job" reaches the "CD JOB" case.
            this.dtReports.Rows.Add(new object[] { 1, "CD_Job", "SS_Customer Receipts", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "CD_Customer", "SS_Customer Receipts", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "CD_Machine", "SS_Customer Receipts", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "CD_Maintenance", "SS_Customer Receipts", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "CD_Reason for Pending", "SS_Customer Receipts", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "CD_Zonewise Call Status", "SS_Customer Receipts", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "CD_AMC Material Replacement", "SS_Customer Receipts", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "CD_AMC Pending", "SS_Customer Receipts", "", "", "" });
            this.dtReports.Rows.Add(new object[] { 1, "CD_Routine Service", "SS_Customer Receipts", "", "", "" });

        }

        /// <summary>
        /// Runs the whole generate cycle synchronously on the UI thread: show the initializing
        /// state, clear the filter, pick one report routine by name, then restore the controls.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // Disables the button first so a second click cannot start another report while this
            // one runs.
            this.reportInit();
            // Cleared here because every filter method appends to ReportFilter; without this the
            // previous run's conditions would be prepended to the new ones.
            this.ReportFilter = "";
            // Normalises the selection for the switch. For example "CD_Reason for Pending" becomes
            // "CD_REASON FOR PENDING" after ToUpper and then "CD REASON FOR PENDING" after the
            // replace. Names starting "SS_" keep their underscore, because only "CD_" is replaced.
            string str = CF.stringOf(this.lstReports.SelectedItem).ToUpper().Replace("CD_", "CD ");
            // A name matching no case runs nothing and falls straight through to reportCompleted.
            // Several cases share one routine, for example "COMPLAINT QUANTITY" and "SS_COMPLAINT
            // QUANTITY".
            switch (str)
            {
                case "CUSTOMER":
                    this.reportCustomer();
                    break;

                case "CUSTOMER INFO":
                    this.reportCustomerInfo();
                    break;

                case "SS_CUSTOMER":
                    this.reportCustomer_ss();
                    break;

                case "JOB":
                    this.reportJobAllocationA3();
                    break;

                case "JOBWITHDETAIL":
                    this.reportJobwithDetails();
                    break;

                case "SS_JOB":
                    this.reportJob_SS();
                    break;

                case "CONTRACT":
                    this.reportContracts();
                    break;
                case "SS_CONTRACT":
                    this.reportContracts_ss();
                    break;
                case "CD AMC PENDING":
                    this.reportAMCPending_cd();
                    break;
                case "CD ROUTINE SERVICE":
                    this.reportRoutineServiceScheduled_cd();
                    break;

                case "COMPLAINT QUANTITY":
                case "SS_COMPLAINT QUANTITY":
                    this.reportComplaintQuantity();
                    break;

                case "REASON QUANTITY":
                case "SS_REASON QUANTITY":
                    this.reportReasonQuantity();
                    break;

                case "SCHEDULE":
                    this.reportContractSchedule();
                    break;

                case "SS_CONTRACT SCHEDULE":
                    this.reportContractSchedule_ss();
                    break;

                case "MACHINE":
                    this.reportMachines();
                    break;
                case "SS_MACHINE":
                    this.reportMachines_ss();
                    break;
                case "CUSTOMER FEEDBACKS":
                    this.reportFeedbacks();
                    break;
                case "SS_CUSTOMER FEEDBACKS":
                    this.reportFeedbacks_ss();
                    break;
                case "TECH REWARDS":
                    this.reportTechRewards();
                    break;

                case "CUSTOMER RECEIPTS":
                case "SS_CUSTOMER RECEIPTS":
                    this.reportReceipts();
                    break;

                case "COMPANY RECEIPTS":
                    this.reportClientReceipts();
                    break;

                case "CUSTOMER PENDING RECEIPTS":
                    this.reportPendingReceipts();
                    break;
                case "SS_CUSTOMER PENDING RECEIPTS":
                    this.reportPendingReceipts_ss();
                    break;
                case "COMPANY PENDING RECEIPTS":
                    this.reportClientPendingReceipts();
                    break;

                case "MATERIAL PURCHASE":
                    this.reportMatPurchase();
                    break;

                case "MATERIAL ISSUE":
                    this.reportMatIssue();
                    break;

                case "MATERIAL RECEIPT":
                    this.reportMatReceipt();
                    break;

                // The Show Serials check box chooses between the plain and the serial-number
                // version of the inventory report. The same choice is made for the technician and
                // sales inventory cases.
                case "INVENTORY":
                    if (!this.chkShowSerials.Checked)
                    {
                        this.reportInventory();
                    }
                    else
                    {
                        this.reportInventoryWithSerials();
                    }
                    break;

                case "INVENTORY IN-HOUSE":
                    this.reportInventoryInHouse();
                    break;

                case "INVENTORY TECHNICIAN":
                    if (!this.chkShowSerials.Checked)
                    {
                        this.reportInventoryTechnician();
                    }
                    else
                    {
                        this.reportInventoryTechnicianWithSerials();
                    }
                    break;

                case "INVENTORY SALES":
                    if (!this.chkShowSerials.Checked)
                    {
                        this.reportInventorySales();
                    }
                    else
                    {
                        this.reportInventorySaleWithSerials();
                    }
                    break;

                case "PAYMENTS":
                    this.reportPayments();
                    break;

                case "PENDING PAYMENTS":
                    this.reportPendingPayments();
                    break;

                // This name always uses the serial version, whatever the check box says.
                case "INVENTORY WITH SERIALS":
                    this.reportInventoryWithSerials();
                    break;

                case "CUSTOMER REPLACEMENTS":
                    this.reportCustomerReplacements();
                    break;

                case "SERVICE INVOICES":
                    this.reportTotalServices();
                    break;

                case "SPARE SALE INVOICES":
                    this.reportTotalSpares();
                    break;
                case "VEHICLE TRACK":
                    this.reportVehicleTrack();
                    break;
                case "VEHICLE TRACK SUMMARY":
                    this.reportVehicleTrackSummary();
                    break;

                // "CD_Job" in the catalogue arrives here as "CD JOB".
                case "CD JOB":
                    this.reportCDJob();
                    break;

                case "CD CUSTOMER":
                    this.reportCDCustomer();
                    break;

                case "CD MAINTENANCE":
                    this.reportCDMaintenance();
                    break;

                case "CD MACHINE":
                    this.reportCDMachines();
                    break;

                case "CD REASON FOR PENDING":
                    this.reportCDReasonforPending();
                    break;

                case "CD ZONEWISE CALL STATUS":
                    this.reportCDZoneCallStatus();
                    break;

                case "CD AMC MATERIAL REPLACEMENT":
                    this.reportCDReplacement();
                    break;
                case "SMS":
                    this.reportSMS();
                    break;
                case "EMAIL":
                    this.reportEMAIL();
                    break;
                case "PURCHASE VAT":
                    this.reportPurchaseVAT();
                    break;
                case "SALES VAT":
                    this.reportSalesVAT();
                    break;
                case "INVENTORY USED":
                    this.reportInventoryUsed();
                    break;
                case "JOB DAILY":
                    reportJobDaily();
                    break;
                case "CUSTOM INVOICES":
                    this.reportCustomInvoices();
                    break;
                case "CUSTOM INVOICE RECEIPTS":
                    this.reportReceiptsCustomInvoice();
                    break;
                case "CUSTOM INVOICE PENDING RECEIPTS":
                    this.reportPendingReceiptsCustomInvoice();
                    break;
                case "CONTRACT INVOICES":
                    this.reportConractInvoices();
                    break;
                case "QUOTATIONS":
                    this.reportQuotation();
                    break;
            }
            // Re-enables the button and clears the status text; if the chosen report routine
            // throws, this line is not reached and the button stays disabled.
            this.reportCompleted();
        }

        /// <summary>
        /// Appends contract conditions that assume the query aliases its contract table as "con".
        /// Combo boxes set to "ALL" add nothing.
        /// </summary>
        private void filterContract()
        {
            string sqlDate = CF.sqlDateOf(this.dateFrom.Value);
            string str2 = CF.sqlDateOf(this.dateTo.Value);
            // The between range is inclusive at both ends and uses the contract end date, not a
            // start date.
            this.ReportFilter = this.ReportFilter + " AND con.ContEndDate between '" + sqlDate + "' AND '" + str2 + "' ";
            // Type and scheme filters use the numeric id taken from the combo box. The
            // supported-by filter instead matches the combo's text as a quoted string.
            if (CF.stringOf(this.lstConType.SelectedItem) != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND con.ContractTypeId=" + CF.getIdFromListBox(this.lstConType).ToString() + " ";
            }
            if (CF.stringOf(this.lstConScheme.SelectedItem) != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND con.SchemeTypeId=" + CF.getIdFromListBox(this.lstConScheme).ToString() + " ";
            }
            if (CF.stringOf(this.lstSupportedBy.SelectedItem) != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND con.CallReferredBy='" + CF.sqlStringOf(this.lstSupportedBy.Text) + "' ";
            }
            // Only the exact values "Open" and "Completed" narrow by Active; any other selection
            // leaves both active and inactive contracts in.
            if (CF.stringOf(this.lstConStatus.SelectedItem) == "Open")
            {
                this.ReportFilter += " AND Con.Active=1";
            }
            else if (CF.stringOf(this.lstConStatus.SelectedItem) == "Completed")
            {
                this.ReportFilter += " AND Con.Active=0";
            }
        }

        /// <summary>
        /// Like filterContract but ranges over the schedule date of alias "cs", and it has no
        /// status filter.
        /// </summary>
        private void filterContractSchedule()
        {
            string sqlDate = CF.sqlDateOf(this.dateFrom.Value);
            // The upper bound is pushed one day past the chosen To date, so schedule dates within
            // the To day itself also fall inside the between range.
            string str2 = CF.sqlDateOf(this.dateTo.Value.AddDays(1.0));
            this.ReportFilter = this.ReportFilter + " AND cs.conScheduleDate between '" + sqlDate + "' AND '" + str2 + "' ";
            if (CF.stringOf(this.lstConType.SelectedItem) != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND con.ContractTypeId=" + CF.getIdFromListBox(this.lstConType).ToString() + " ";
            }
            if (CF.stringOf(this.lstConScheme.SelectedItem) != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND con.SchemeTypeId=" + CF.getIdFromListBox(this.lstConScheme).ToString() + " ";
            }
            if (CF.stringOf(this.lstSupportedBy.SelectedItem) != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND con.CallReferredBy='" + CF.sqlStringOf(this.lstSupportedBy.Text) + "' ";
            }
        }

        /// <summary>
        /// Appends customer conditions against alias "c". Ids default to 0, which means no filter,
        /// so an id of 0 or less from a combo box is also ignored.
        /// </summary>
        private void filterCustomer()
        {
            int num = 0;
            int num2 = 0;
            int num3 = 0;
            if (CF.stringOf(this.lstArea.SelectedItem) != "ALL")
            {
                num2 = CF.getIdFromListBox(this.lstArea);
            }
            if (CF.stringOf(this.lstZone.SelectedItem) != "ALL")
            {
                num = CF.getIdFromListBox(this.lstZone);
            }
            if (CF.stringOf(this.lstProfession.SelectedItem) != "ALL")
            {
                num3 = CF.getIdFromListBox(this.lstProfession);
            }
            // Zone wins over area: if both are chosen, only the zone condition is added, for
            // example zone 3 and area 7 give " AND  c.zonecode=3" alone.
            if (num > 0)
            {
                this.ReportFilter = this.ReportFilter + " AND  c.zonecode=" + num.ToString();
            }
            else if (num2 > 0)
            {
                this.ReportFilter = this.ReportFilter + " AND  c.Areacode=" + num2.ToString();
            }
            if (num3 > 0)
            {
                this.ReportFilter = this.ReportFilter + " AND c.custCat=" + num3.ToString();
            }
            // One text box serves two purposes. A positive number matches the customer code
            // exactly, so "1234" gives c.custCode=1234. Anything else becomes a name prefix
            // search, so "Ram" gives c.CustomerName LIKE 'Ram%'.
            if (this.txtCustomerId.Text.Trim() != "")
            {
                long num4 = CF.longOf(this.txtCustomerId.Text);
                if (num4 > 0L)
                {
                    this.ReportFilter = this.ReportFilter + " AND c.custCode=" + num4.ToString();
                }
                else
                {
                    this.ReportFilter = this.ReportFilter + " AND c.CustomerName LIKE '" + CF.sqlStringOf(this.txtCustomerId.Text) + "%'";
                }
            }
            // Restricts to the current branch by comparing a database function of the customer
            // code with the application's BranchID.
            if (this.chkThisBranch.Checked)
            {
                this.ReportFilter = this.ReportFilter + " AND dbo.fnGetBranchFromId(c.CustCode)=" + AppValues.BranchID;
            }
        }

        /// <summary>
        /// Ranges over the machine installation date (alias "m"), yet also adds job, zone and
        /// customer conditions. The query it feeds must therefore join aliases m, c, z and jr.
        /// </summary>
        private void filterInstallDate()
        {
            string sqlDate = CF.sqlDateOf(this.dateFrom.Value);
            string str2 = CF.sqlDateOf(this.dateTo.Value);
            this.ReportFilter = this.ReportFilter + " AND m.Installationdate between '" + sqlDate + "' AND '" + str2 + "' ";
            if (this.chkhideDuplicate.Checked)
            {
                this.ReportFilter += " AND jr.IsDuplicate=0";
            }
            // Unlike filterCustomer, the text here is always treated as a customer code and there
            // is no name search; the literal "ALL" is skipped as well.
            if (this.txtCustomerId.Text.Trim() != "" && this.txtCustomerId.Text != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND c.CustCode=" + CF.longOf(this.txtCustomerId.Text).ToString();
            }
            // Zone is matched by its displayed name against alias "z", not by the numeric id used
            // in filterCustomer.
            if (CF.stringOf(this.lstZone.SelectedItem) != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND z.zone='" + CF.sqlStringOf(CF.stringOf(this.lstZone.SelectedItem)) + "'";
            }
            if (CF.stringOf(this.lstPart.SelectedItem) != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND jr.part='" + CF.sqlStringOf(this.lstPart.SelectedItem.ToString()) + "'";
            }
            if (CF.stringOf(this.lstComplaint.SelectedItem) != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND jr.mainComplaint='" + CF.sqlStringOf(this.lstComplaint.SelectedItem.ToString()) + "'";
            }
            if (this.chkThisBranch.Checked)
            {
                this.ReportFilter = this.ReportFilter + " AND dbo.fnGetBranchFromId(jr.JobId)=" + AppValues.BranchID;
            }
            if (this.lstJobLocation.Text != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND jr.JobLocation='" + CF.sqlStringOf(this.lstJobLocation.Text) + "'";
            }
        }

        /// <summary>
        /// Appends job conditions against alias "jr": the job date range, then optional status,
        /// duplicate, type, sub-status, part, complaint, branch and location filters.
        /// </summary>
        private void filterJob()
        {
            string sqlDate = CF.sqlDateOf(this.dateFrom.Value);
            string str2 = CF.sqlDateOf(this.dateTo.Value);
            // Status defaults to 0 and is applied only when greater than 0, so a status id of 0
            // can never be filtered on.
            int idFromListBox = 0;
            // Type defaults to -1 and is applied when 0 or more, so unlike status a type id of 0
            // is a real filter value.
            int num2 = -1;
            if (CF.stringOf(this.lstStatus.SelectedItem) != "ALL")
            {
                idFromListBox = CF.getIdFromListBox(this.lstStatus);
            }
            if (CF.stringOf(this.lstType.SelectedItem) != "ALL")
            {
                num2 = CF.getIdFromListBox(this.lstType);
            }
            // Both ends of the range are inclusive and use the job date.
            this.ReportFilter = this.ReportFilter + " AND jr.jobdate between '" + sqlDate + "' AND '" + str2 + "' ";
            if (idFromListBox > 0)
            {
                this.ReportFilter = this.ReportFilter + " AND  jr.jobstatus=" + idFromListBox.ToString();
            }
            if (this.chkhideDuplicate.Checked)
            {
                this.ReportFilter += " AND jr.IsDuplicate=0";
            }
            if (num2 >= 0)
            {
                this.ReportFilter = this.ReportFilter + " AND  jr.JobType=" + num2.ToString();
            }
            // Sub-status and job location are read from the combo's Text rather than SelectedItem,
            // so typed text is also used as a filter value.
            if (this.lstSubStatus.Text != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND jr.SubStatus='" + CF.sqlStringOf(this.lstSubStatus.Text) + "'";
            }
            if (CF.stringOf(this.lstPart.SelectedItem) != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND jr.part='" + CF.sqlStringOf(this.lstPart.SelectedItem.ToString()) + "'";
            }
            if (CF.stringOf(this.lstComplaint.SelectedItem) != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND jr.mainComplaint='" + CF.sqlStringOf(this.lstComplaint.SelectedItem.ToString()) + "'";
            }
            if (this.chkThisBranch.Checked)
            {
                this.ReportFilter = this.ReportFilter + " AND dbo.fnGetBranchFromId(jr.JobId)=" + AppValues.BranchID;
            }
            if (this.lstJobLocation.Text != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND jr.JobLocation='" + CF.sqlStringOf(this.lstJobLocation.Text) + "'";
            }
        }

        /// <summary>
        /// Appends machine conditions on machine type (alias "mct") and on brand and location
        /// (alias "m"), skipping any combo left on "ALL".
        /// </summary>
        private void filterMachine()
        {
            if (CF.stringOf(this.lstMacType.SelectedItem) != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND mct.MacType='" + CF.sqlStringOf(CF.stringOf(this.lstMacType.SelectedItem)) + "' ";
            }
            if (CF.stringOf(this.lstBrandName.SelectedItem) != "ALL")
            {
                // The brand check tests SelectedItem but the value written comes from the combo's
                // Text.
                this.ReportFilter = this.ReportFilter + " AND m.brandname='" + CF.sqlStringOf(CF.stringOf(this.lstBrandName.Text)) + "' ";
            }
            if (CF.stringOf(this.lstLocation.SelectedItem) != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND m.macLocation='" + CF.sqlStringOf(CF.stringOf(this.lstLocation.SelectedItem)) + "' ";
            }
        }

        /// <summary>
        /// Compares the selected technician id with q.questionid; a non-positive id adds nothing.
        /// </summary>
        private void filterTech()
        {
            int num = 0;
            if (CF.stringOf(this.lstTechnician.SelectedItem) != "ALL")
            {
                num = CF.getIdFromListBox(this.lstTechnician);
            }
            if (num > 0)
            {
                this.ReportFilter = this.ReportFilter + " AND  q.questionid=" + num.ToString();
            }
        }

        /// <summary>
        /// Compares the selected technician id with the job allocation alias "ja"; a non-positive
        /// id adds nothing.
        /// </summary>
        private void filterTechnician()
        {
            int num = 0;
            if (CF.stringOf(this.lstTechnician.SelectedItem) != "ALL")
            {
                num = CF.getIdFromListBox(this.lstTechnician);
            }
            if (num > 0)
            {
                this.ReportFilter = this.ReportFilter + " AND  ja.TechnicianCode=" + num.ToString();
            }
        }

        /// <summary>
        /// Records that the form is gone by setting isClosed to true when the form is disposed.
        /// </summary>
        private void frmReportDatewise1_Disposed(object sender, EventArgs e)
        {
            isClosed = true;
        }

        private void frmReportDatewise1_Resize(object sender, EventArgs e)
        {
            // Gives the progress bar the strip width minus the label width and a 10 pixel gap, for
            // example 600 − (150 + 10) = 440.
            this.toolStripProgressBar1.Width = this.statusStrip1.Width - (this.toolStripStatusLabel1.Width + 10);
        }



        /// <summary>
        /// Counts one more step toward maxProgress; it reads the fields that progressReset sets.
        /// </summary>
        private void progressIncrement()
        {
            this.currentProgress += 1f;
            if ((this.maxProgress > 0f) && ((this.currentProgress / this.maxProgress) <= 1f))
            {

            }
        }

        /// <summary>
        /// Starts a new progress run at zero steps out of max and resets the visible bar.
        /// </summary>
        private void progressReset(int max)
        {
            this.currentProgress = 0f;
            // Stored as a float so that step ratios are fractional, for example 3 of 4 gives 0.75
            // instead of integer 0.
            this.maxProgress = (float)max;
            this.toolStripProgressBar1.Value = 0;
        }

        /// <summary>
        /// End state of a run: the button is usable again, the bar is hidden and the status text is
        /// cleared.
        /// </summary>
        private void reportCompleted()
        {
            this.btnGenerate.Enabled = true;
            this.toolStripProgressBar1.Visible = false;
            this.toolStripStatusLabel1.Text = "";
            // Refresh repaints at once, because the handler that calls this runs on the UI thread
            // and normal painting would wait until it returns.
            this.Refresh();
        }

        /// <summary>
        /// First state of a run: the button is disabled, the bar is hidden and the status label
        /// shows the initializing message.
        /// </summary>
        private void reportInit()
        {
            this.btnGenerate.Enabled = false;
            this.toolStripStatusLabel1.Text = "Initializing report.....";
            this.toolStripProgressBar1.Visible = false;
            this.Refresh();
        }

        /// <summary>
        /// Middle state that a report routine can switch to once it starts working: it shows the
        /// progress bar and the generating message.
        /// </summary>
        private void reportInProgress()
        {
            this.btnGenerate.Enabled = false;
            this.toolStripStatusLabel1.Text = "Generating report.....";
            this.toolStripProgressBar1.Visible = true;
            this.Refresh();
        }

        /// <summary>
        /// Starts a fresh filter and adds the branch and machine-type conditions.
        /// </summary>
        private void validateFilter()
        {
            this.ReportFilter = "";
            if (this.chkThisBranch.Checked)
            {
                // Uses an unqualified custcode, so the query must have exactly one visible column
                // of that name.
                this.ReportFilter = this.ReportFilter + " AND dbo.fnGetBranchFromId(custcode)=" + AppValues.BranchID;
            }
            if (CF.stringOf(this.lstMacType.SelectedItem) != "ALL")
            {
                this.ReportFilter = this.ReportFilter + " AND mct.MacType='" + CF.sqlStringOf(CF.stringOf(this.lstMacType.SelectedItem)) + "' ";
            }
        }

        /// <summary>
        /// Step counter and maximum used by progressIncrement and progressReset; both are floats so
        /// their ratio is fractional.
        /// </summary>
        private float currentProgress;
        private float maxProgress;
    }
}
