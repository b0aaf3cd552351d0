using System.Windows.Forms;

namespace ServiceCentre
{
    public partial class frmReportDatewise1
    {
        // The same filter layout as frmReportDatewise, less the controls this form does not have
        // (helper, model name, supplier).
        private void InitializeComponent()
        {
            this.dateFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTo = new System.Windows.Forms.DateTimePicker();
            this.lstStatus = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.lstPendingType = new System.Windows.Forms.ComboBox();
            this.grpDate = new System.Windows.Forms.GroupBox();
            this.lblDateDescription = new System.Windows.Forms.Label();
            this.lbldate = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.grpCustomer = new System.Windows.Forms.GroupBox();
            this.lstProfession = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lstZone = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCustomerId = new System.Windows.Forms.TextBox();
            this.lstArea = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.grpJob = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lstJobDetails = new System.Windows.Forms.ComboBox();
            this.txtJobDetails = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.lstJobLocation = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lstSubStatus = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtVisit = new System.Windows.Forms.TextBox();
            this.txtFeedback = new System.Windows.Forms.TextBox();
            this.lstType = new System.Windows.Forms.ComboBox();
            this.chkhideDuplicate = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lstComplaint = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lstPart = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblFeedback = new System.Windows.Forms.Label();
            this.grpMac = new System.Windows.Forms.GroupBox();
            this.lstMacType = new System.Windows.Forms.ComboBox();
            this.lstBrandName = new System.Windows.Forms.ComboBox();
            this.lstLocation = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.lstPaymentType = new System.Windows.Forms.ComboBox();
            this.chkShowSerials = new System.Windows.Forms.CheckBox();
            this.chkShowRemark = new System.Windows.Forms.CheckBox();
            this.chkSaveAsCSV = new System.Windows.Forms.CheckBox();
            this.chkThisBranch = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lblEmployee = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lstMaterials = new System.Windows.Forms.ComboBox();
            this.lstTechnician = new System.Windows.Forms.ComboBox();
            this.grpContract = new System.Windows.Forms.GroupBox();
            this.lstConType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lstConScheme = new System.Windows.Forms.ComboBox();
            this.lstConStatus = new System.Windows.Forms.ComboBox();
            this.lstSupportedBy = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lstReports = new System.Windows.Forms.ListBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.groupBox1.SuspendLayout();
            this.grpDate.SuspendLayout();
            this.grpCustomer.SuspendLayout();
            this.grpJob.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpMac.SuspendLayout();
            this.grpContract.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dateFrom
            // 
            this.dateFrom.Font = new System.Drawing.Font("Verdana", 9F);
            this.dateFrom.Format = DateTimePickerFormat.Short;
            this.dateFrom.Location = new System.Drawing.Point(111, 25);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new System.Drawing.Size(170, 22);
            this.dateFrom.TabIndex = 0;
            // 
            // dateTo
            // 
            this.dateTo.Font = new System.Drawing.Font("Verdana", 9F);
            this.dateTo.Format = DateTimePickerFormat.Short;
            this.dateTo.Location = new System.Drawing.Point(394, 25);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new System.Drawing.Size(157, 22);
            this.dateTo.TabIndex = 1;
            // 
            // lstStatus
            // 
            this.lstStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstStatus.FormattingEnabled = true;
            this.lstStatus.Location = new System.Drawing.Point(112, 12);
            this.lstStatus.Name = "lstStatus";
            this.lstStatus.Size = new System.Drawing.Size(170, 22);
            this.lstStatus.TabIndex = 6;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.lstPendingType);
            this.groupBox1.Controls.Add(this.grpDate);
            this.groupBox1.Controls.Add(this.grpCustomer);
            this.groupBox1.Controls.Add(this.grpJob);
            this.groupBox1.Controls.Add(this.grpMac);
            this.groupBox1.Controls.Add(this.btnGenerate);
            this.groupBox1.Controls.Add(this.lstPaymentType);
            this.groupBox1.Controls.Add(this.chkShowSerials);
            this.groupBox1.Controls.Add(this.chkShowRemark);
            this.groupBox1.Controls.Add(this.chkSaveAsCSV);
            this.groupBox1.Controls.Add(this.chkThisBranch);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.lblEmployee);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.lstMaterials);
            this.groupBox1.Controls.Add(this.lstTechnician);
            this.groupBox1.Controls.Add(this.grpContract);
            this.groupBox1.Font = new System.Drawing.Font("Cambria", 9.75F);
            this.groupBox1.ForeColor = System.Drawing.Color.MintCream;
            this.groupBox1.Location = new System.Drawing.Point(248, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(579, 582);
            this.groupBox1.TabIndex = 46;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Options";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Verdana", 9F);
            this.label22.Location = new System.Drawing.Point(287, 524);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(105, 14);
            this.label22.TabIndex = 63;
            this.label22.Text = "PendingType";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label22.Visible = false;
            // 
            // lstPendingType
            // 
            this.lstPendingType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstPendingType.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstPendingType.FormattingEnabled = true;
            this.lstPendingType.Location = new System.Drawing.Point(359, 524);
            this.lstPendingType.Name = "lstPendingType";
            this.lstPendingType.Size = new System.Drawing.Size(26, 22);
            this.lstPendingType.TabIndex = 26;
            this.lstPendingType.Visible = false;
            // 
            // grpDate
            // 
            this.grpDate.Controls.Add(this.dateTo);
            this.grpDate.Controls.Add(this.dateFrom);
            this.grpDate.Controls.Add(this.lblDateDescription);
            this.grpDate.Controls.Add(this.lbldate);
            this.grpDate.Controls.Add(this.label8);
            this.grpDate.Location = new System.Drawing.Point(12, 17);
            this.grpDate.Name = "grpDate";
            this.grpDate.Size = new System.Drawing.Size(556, 59);
            this.grpDate.TabIndex = 56;
            this.grpDate.TabStop = false;
            // 
            // lblDateDescription
            // 
            this.lblDateDescription.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblDateDescription.Location = new System.Drawing.Point(9, 9);
            this.lblDateDescription.Name = "lblDateDescription";
            this.lblDateDescription.Size = new System.Drawing.Size(541, 14);
            this.lblDateDescription.TabIndex = 46;
            this.lblDateDescription.Text = "From";
            this.lblDateDescription.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbldate
            // 
            this.lbldate.Font = new System.Drawing.Font("Verdana", 9F);
            this.lbldate.Location = new System.Drawing.Point(9, 29);
            this.lbldate.Name = "lbldate";
            this.lbldate.Size = new System.Drawing.Size(96, 14);
            this.lbldate.TabIndex = 46;
            this.lbldate.Text = "From";
            this.lbldate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F);
            this.label8.Location = new System.Drawing.Point(364, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(20, 14);
            this.label8.TabIndex = 46;
            this.label8.Text = "to";
            // 
            // grpCustomer
            // 
            this.grpCustomer.Controls.Add(this.lstProfession);
            this.grpCustomer.Controls.Add(this.label7);
            this.grpCustomer.Controls.Add(this.lstZone);
            this.grpCustomer.Controls.Add(this.label1);
            this.grpCustomer.Controls.Add(this.txtCustomerId);
            this.grpCustomer.Controls.Add(this.lstArea);
            this.grpCustomer.Controls.Add(this.label5);
            this.grpCustomer.Controls.Add(this.label13);
            this.grpCustomer.Location = new System.Drawing.Point(12, 72);
            this.grpCustomer.Name = "grpCustomer";
            this.grpCustomer.Size = new System.Drawing.Size(556, 71);
            this.grpCustomer.TabIndex = 55;
            this.grpCustomer.TabStop = false;
            // 
            // lstProfession
            // 
            this.lstProfession.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstProfession.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstProfession.FormattingEnabled = true;
            this.lstProfession.Location = new System.Drawing.Point(394, 14);
            this.lstProfession.Name = "lstProfession";
            this.lstProfession.Size = new System.Drawing.Size(157, 22);
            this.lstProfession.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 9F);
            this.label7.Location = new System.Drawing.Point(344, 17);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 14);
            this.label7.TabIndex = 46;
            this.label7.Text = "Dealer";
            // 
            // lstZone
            // 
            this.lstZone.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstZone.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstZone.FormattingEnabled = true;
            this.lstZone.Location = new System.Drawing.Point(112, 42);
            this.lstZone.Name = "lstZone";
            this.lstZone.Size = new System.Drawing.Size(170, 22);
            this.lstZone.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F);
            this.label1.Location = new System.Drawing.Point(67, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 14);
            this.label1.TabIndex = 46;
            this.label1.Text = "Zone";
            // 
            // txtCustomerId
            // 
            this.txtCustomerId.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtCustomerId.Location = new System.Drawing.Point(112, 14);
            this.txtCustomerId.Name = "txtCustomerId";
            this.txtCustomerId.Size = new System.Drawing.Size(170, 22);
            this.txtCustomerId.TabIndex = 2;
            // 
            // lstArea
            // 
            this.lstArea.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstArea.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstArea.FormattingEnabled = true;
            this.lstArea.Location = new System.Drawing.Point(393, 42);
            this.lstArea.Name = "lstArea";
            this.lstArea.Size = new System.Drawing.Size(157, 22);
            this.lstArea.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F);
            this.label5.Location = new System.Drawing.Point(351, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(36, 14);
            this.label5.TabIndex = 46;
            this.label5.Text = "Area";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Verdana", 9F);
            this.label13.Location = new System.Drawing.Point(9, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(97, 28);
            this.label13.TabIndex = 46;
            this.label13.Text = "Customer Id or Name";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grpJob
            // 
            this.grpJob.Controls.Add(this.groupBox2);
            this.grpJob.Controls.Add(this.label21);
            this.grpJob.Controls.Add(this.lstJobLocation);
            this.grpJob.Controls.Add(this.lstStatus);
            this.grpJob.Controls.Add(this.label3);
            this.grpJob.Controls.Add(this.lstSubStatus);
            this.grpJob.Controls.Add(this.label4);
            this.grpJob.Controls.Add(this.txtVisit);
            this.grpJob.Controls.Add(this.txtFeedback);
            this.grpJob.Controls.Add(this.lstType);
            this.grpJob.Controls.Add(this.chkhideDuplicate);
            this.grpJob.Controls.Add(this.label2);
            this.grpJob.Controls.Add(this.lstComplaint);
            this.grpJob.Controls.Add(this.label10);
            this.grpJob.Controls.Add(this.lstPart);
            this.grpJob.Controls.Add(this.label11);
            this.grpJob.Controls.Add(this.label16);
            this.grpJob.Controls.Add(this.lblFeedback);
            this.grpJob.Location = new System.Drawing.Point(12, 141);
            this.grpJob.Name = "grpJob";
            this.grpJob.Size = new System.Drawing.Size(556, 158);
            this.grpJob.TabIndex = 57;
            this.grpJob.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lstJobDetails);
            this.groupBox2.Controls.Add(this.txtJobDetails);
            this.groupBox2.Location = new System.Drawing.Point(284, 112);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(270, 46);
            this.groupBox2.TabIndex = 52;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Job Details";
            // 
            // lstJobDetails
            // 
            this.lstJobDetails.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstJobDetails.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstJobDetails.FormattingEnabled = true;
            this.lstJobDetails.Location = new System.Drawing.Point(6, 16);
            this.lstJobDetails.Name = "lstJobDetails";
            this.lstJobDetails.Size = new System.Drawing.Size(130, 22);
            this.lstJobDetails.TabIndex = 13;
            // 
            // txtJobDetails
            // 
            this.txtJobDetails.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtJobDetails.Location = new System.Drawing.Point(142, 16);
            this.txtJobDetails.MaxLength = 50;
            this.txtJobDetails.Name = "txtJobDetails";
            this.txtJobDetails.Size = new System.Drawing.Size(125, 22);
            this.txtJobDetails.TabIndex = 14;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Verdana", 9F);
            this.label21.Location = new System.Drawing.Point(12, 127);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(94, 14);
            this.label21.TabIndex = 51;
            this.label21.Text = "Location Type";
            // 
            // lstJobLocation
            // 
            this.lstJobLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstJobLocation.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstJobLocation.FormattingEnabled = true;
            this.lstJobLocation.Items.AddRange(new object[] {
            "ALL",
            "Indoor",
            "Outdoor"});
            this.lstJobLocation.Location = new System.Drawing.Point(111, 124);
            this.lstJobLocation.MaxLength = 23;
            this.lstJobLocation.Name = "lstJobLocation";
            this.lstJobLocation.Size = new System.Drawing.Size(171, 22);
            this.lstJobLocation.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F);
            this.label3.Location = new System.Drawing.Point(58, 15);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 14);
            this.label3.TabIndex = 46;
            this.label3.Text = "Status";
            // 
            // lstSubStatus
            // 
            this.lstSubStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstSubStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstSubStatus.FormattingEnabled = true;
            this.lstSubStatus.Items.AddRange(new object[] {
            "ALL",
            "Pending Spares",
            "Pending WarCard"});
            this.lstSubStatus.Location = new System.Drawing.Point(393, 12);
            this.lstSubStatus.Name = "lstSubStatus";
            this.lstSubStatus.Size = new System.Drawing.Size(157, 22);
            this.lstSubStatus.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F);
            this.label4.Location = new System.Drawing.Point(333, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 14);
            this.label4.TabIndex = 46;
            this.label4.Text = "Reason";
            // 
            // txtVisit
            // 
            this.txtVisit.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtVisit.Location = new System.Drawing.Point(111, 96);
            this.txtVisit.Name = "txtVisit";
            this.txtVisit.Size = new System.Drawing.Size(170, 22);
            this.txtVisit.TabIndex = 12;
            // 
            // txtFeedback
            // 
            this.txtFeedback.Font = new System.Drawing.Font("Verdana", 9F);
            this.txtFeedback.Location = new System.Drawing.Point(393, 68);
            this.txtFeedback.Name = "txtFeedback";
            this.txtFeedback.Size = new System.Drawing.Size(157, 22);
            this.txtFeedback.TabIndex = 11;
            // 
            // lstType
            // 
            this.lstType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstType.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstType.FormattingEnabled = true;
            this.lstType.Location = new System.Drawing.Point(112, 40);
            this.lstType.Name = "lstType";
            this.lstType.Size = new System.Drawing.Size(170, 22);
            this.lstType.TabIndex = 8;
            // 
            // chkhideDuplicate
            // 
            this.chkhideDuplicate.AutoSize = true;
            this.chkhideDuplicate.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkhideDuplicate.Location = new System.Drawing.Point(393, 95);
            this.chkhideDuplicate.Name = "chkhideDuplicate";
            this.chkhideDuplicate.Size = new System.Drawing.Size(116, 18);
            this.chkhideDuplicate.TabIndex = 47;
            this.chkhideDuplicate.Text = "Hide Duplicate";
            this.chkhideDuplicate.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F);
            this.label2.Location = new System.Drawing.Point(44, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 14);
            this.label2.TabIndex = 46;
            this.label2.Text = "Job Type";
            // 
            // lstComplaint
            // 
            this.lstComplaint.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstComplaint.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstComplaint.FormattingEnabled = true;
            this.lstComplaint.Location = new System.Drawing.Point(393, 40);
            this.lstComplaint.Name = "lstComplaint";
            this.lstComplaint.Size = new System.Drawing.Size(157, 22);
            this.lstComplaint.TabIndex = 9;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 9F);
            this.label10.Location = new System.Drawing.Point(317, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 14);
            this.label10.TabIndex = 46;
            this.label10.Text = "Complaint";
            // 
            // lstPart
            // 
            this.lstPart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstPart.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstPart.FormattingEnabled = true;
            this.lstPart.Location = new System.Drawing.Point(112, 68);
            this.lstPart.Name = "lstPart";
            this.lstPart.Size = new System.Drawing.Size(170, 22);
            this.lstPart.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 9F);
            this.label11.Location = new System.Drawing.Point(73, 71);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(33, 14);
            this.label11.TabIndex = 46;
            this.label11.Text = "Part";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 9F);
            this.label16.Location = new System.Drawing.Point(72, 99);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(33, 14);
            this.label16.TabIndex = 46;
            this.label16.Text = "Visit";
            // 
            // lblFeedback
            // 
            this.lblFeedback.AutoSize = true;
            this.lblFeedback.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblFeedback.Location = new System.Drawing.Point(320, 71);
            this.lblFeedback.Name = "lblFeedback";
            this.lblFeedback.Size = new System.Drawing.Size(67, 14);
            this.lblFeedback.TabIndex = 46;
            this.lblFeedback.Text = "Feedback";
            // 
            // grpMac
            // 
            this.grpMac.Controls.Add(this.lstMacType);
            this.grpMac.Controls.Add(this.lstBrandName);
            this.grpMac.Controls.Add(this.lstLocation);
            this.grpMac.Controls.Add(this.label9);
            this.grpMac.Controls.Add(this.label18);
            this.grpMac.Controls.Add(this.label19);
            this.grpMac.Location = new System.Drawing.Point(12, 296);
            this.grpMac.Name = "grpMac";
            this.grpMac.Size = new System.Drawing.Size(556, 74);
            this.grpMac.TabIndex = 58;
            this.grpMac.TabStop = false;
            // 
            // lstMacType
            // 
            this.lstMacType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstMacType.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstMacType.FormattingEnabled = true;
            this.lstMacType.Location = new System.Drawing.Point(111, 19);
            this.lstMacType.Name = "lstMacType";
            this.lstMacType.Size = new System.Drawing.Size(170, 22);
            this.lstMacType.TabIndex = 15;
            // 
            // lstBrandName
            // 
            this.lstBrandName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstBrandName.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstBrandName.FormattingEnabled = true;
            this.lstBrandName.Location = new System.Drawing.Point(393, 19);
            this.lstBrandName.Name = "lstBrandName";
            this.lstBrandName.Size = new System.Drawing.Size(157, 22);
            this.lstBrandName.TabIndex = 16;
            // 
            // lstLocation
            // 
            this.lstLocation.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstLocation.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstLocation.FormattingEnabled = true;
            this.lstLocation.Location = new System.Drawing.Point(111, 47);
            this.lstLocation.Name = "lstLocation";
            this.lstLocation.Size = new System.Drawing.Size(170, 22);
            this.lstLocation.TabIndex = 17;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F);
            this.label9.Location = new System.Drawing.Point(40, 22);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 14);
            this.label9.TabIndex = 46;
            this.label9.Text = "Mac Type";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 9F);
            this.label18.Location = new System.Drawing.Point(303, 22);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(84, 14);
            this.label18.TabIndex = 46;
            this.label18.Text = "Brand Name";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Verdana", 9F);
            this.label19.Location = new System.Drawing.Point(45, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 14);
            this.label19.TabIndex = 46;
            this.label19.Text = "Location";
            // 
            // btnGenerate
            // 
            this.btnGenerate.Font = new System.Drawing.Font("Cambria", 12F, System.Drawing.FontStyle.Bold);
            this.btnGenerate.ForeColor = System.Drawing.Color.Crimson;
            this.btnGenerate.Location = new System.Drawing.Point(458, 519);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(108, 30);
            this.btnGenerate.TabIndex = 27;
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // lstPaymentType
            // 
            this.lstPaymentType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstPaymentType.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstPaymentType.FormattingEnabled = true;
            this.lstPaymentType.Items.AddRange(new object[] {
            "ALL",
            "CASH",
            "CHEQUE",
            "CARD",
            "DRAFT",
            "NEFT"});
            this.lstPaymentType.Location = new System.Drawing.Point(405, 486);
            this.lstPaymentType.Name = "lstPaymentType";
            this.lstPaymentType.Size = new System.Drawing.Size(157, 22);
            this.lstPaymentType.TabIndex = 24;
            // 
            // chkShowSerials
            // 
            this.chkShowSerials.AutoSize = true;
            this.chkShowSerials.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkShowSerials.Location = new System.Drawing.Point(10, 524);
            this.chkShowSerials.Name = "chkShowSerials";
            this.chkShowSerials.Size = new System.Drawing.Size(107, 18);
            this.chkShowSerials.TabIndex = 47;
            this.chkShowSerials.Text = "Show Serials";
            this.chkShowSerials.UseVisualStyleBackColor = true;
            this.chkShowSerials.Visible = false;
            // 
            // chkShowRemark
            // 
            this.chkShowRemark.AutoSize = true;
            this.chkShowRemark.Checked = true;
            this.chkShowRemark.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowRemark.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkShowRemark.Location = new System.Drawing.Point(10, 553);
            this.chkShowRemark.Name = "chkShowRemark";
            this.chkShowRemark.Size = new System.Drawing.Size(163, 18);
            this.chkShowRemark.TabIndex = 47;
            this.chkShowRemark.Text = "Show Remark Column";
            this.chkShowRemark.UseVisualStyleBackColor = true;
            this.chkShowRemark.Visible = false;
            // 
            // chkSaveAsCSV
            // 
            this.chkSaveAsCSV.AutoSize = true;
            this.chkSaveAsCSV.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkSaveAsCSV.Location = new System.Drawing.Point(179, 525);
            this.chkSaveAsCSV.Name = "chkSaveAsCSV";
            this.chkSaveAsCSV.Size = new System.Drawing.Size(105, 18);
            this.chkSaveAsCSV.TabIndex = 47;
            this.chkSaveAsCSV.Text = "Save as CSV";
            this.chkSaveAsCSV.UseVisualStyleBackColor = true;
            // 
            // chkThisBranch
            // 
            this.chkThisBranch.AutoSize = true;
            this.chkThisBranch.Font = new System.Drawing.Font("Verdana", 9F);
            this.chkThisBranch.Location = new System.Drawing.Point(290, 553);
            this.chkThisBranch.Name = "chkThisBranch";
            this.chkThisBranch.Size = new System.Drawing.Size(128, 18);
            this.chkThisBranch.TabIndex = 47;
            this.chkThisBranch.Text = "This Branch only";
            this.chkThisBranch.UseVisualStyleBackColor = true;
            this.chkThisBranch.Visible = false;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Verdana", 9F);
            this.label6.Location = new System.Drawing.Point(12, 489);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(105, 14);
            this.label6.TabIndex = 46;
            this.label6.Text = "Materials";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEmployee
            // 
            this.lblEmployee.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblEmployee.Location = new System.Drawing.Point(12, 461);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Size = new System.Drawing.Size(105, 14);
            this.lblEmployee.TabIndex = 46;
            this.lblEmployee.Text = "Tech";
            this.lblEmployee.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 9F);
            this.label17.Location = new System.Drawing.Point(303, 489);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 14);
            this.label17.TabIndex = 46;
            this.label17.Text = "Payment Type";
            // 
            // lstMaterials
            // 
            this.lstMaterials.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstMaterials.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstMaterials.FormattingEnabled = true;
            this.lstMaterials.Location = new System.Drawing.Point(123, 486);
            this.lstMaterials.Name = "lstMaterials";
            this.lstMaterials.Size = new System.Drawing.Size(170, 22);
            this.lstMaterials.TabIndex = 25;
            // 
            // lstTechnician
            // 
            this.lstTechnician.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstTechnician.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstTechnician.FormattingEnabled = true;
            this.lstTechnician.Location = new System.Drawing.Point(123, 458);
            this.lstTechnician.Name = "lstTechnician";
            this.lstTechnician.Size = new System.Drawing.Size(170, 22);
            this.lstTechnician.TabIndex = 23;
            // 
            // grpContract
            // 
            this.grpContract.Controls.Add(this.lstConType);
            this.grpContract.Controls.Add(this.label12);
            this.grpContract.Controls.Add(this.label14);
            this.grpContract.Controls.Add(this.label15);
            this.grpContract.Controls.Add(this.lstConScheme);
            this.grpContract.Controls.Add(this.lstConStatus);
            this.grpContract.Controls.Add(this.lstSupportedBy);
            this.grpContract.Controls.Add(this.label20);
            this.grpContract.Location = new System.Drawing.Point(12, 367);
            this.grpContract.Name = "grpContract";
            this.grpContract.Size = new System.Drawing.Size(556, 79);
            this.grpContract.TabIndex = 59;
            this.grpContract.TabStop = false;
            // 
            // lstConType
            // 
            this.lstConType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstConType.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstConType.FormattingEnabled = true;
            this.lstConType.Items.AddRange(new object[] {
            "ALL",
            "Pending Spares",
            "Pending WarCard"});
            this.lstConType.Location = new System.Drawing.Point(111, 19);
            this.lstConType.Name = "lstConType";
            this.lstConType.Size = new System.Drawing.Size(170, 22);
            this.lstConType.TabIndex = 19;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9F);
            this.label12.Location = new System.Drawing.Point(10, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(95, 14);
            this.label12.TabIndex = 46;
            this.label12.Text = "Contract Type";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 9F);
            this.label14.Location = new System.Drawing.Point(49, 50);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(56, 14);
            this.label14.TabIndex = 46;
            this.label14.Text = "Scheme";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Verdana", 9F);
            this.label15.Location = new System.Drawing.Point(281, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(106, 14);
            this.label15.TabIndex = 46;
            this.label15.Text = "Contract Status";
            // 
            // lstConScheme
            // 
            this.lstConScheme.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstConScheme.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstConScheme.FormattingEnabled = true;
            this.lstConScheme.Items.AddRange(new object[] {
            "ALL",
            "Pending Spares",
            "Pending WarCard"});
            this.lstConScheme.Location = new System.Drawing.Point(111, 47);
            this.lstConScheme.Name = "lstConScheme";
            this.lstConScheme.Size = new System.Drawing.Size(170, 22);
            this.lstConScheme.TabIndex = 21;
            // 
            // lstConStatus
            // 
            this.lstConStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstConStatus.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstConStatus.FormattingEnabled = true;
            this.lstConStatus.Items.AddRange(new object[] {
            "ALL",
            "Open",
            "Completed"});
            this.lstConStatus.Location = new System.Drawing.Point(393, 47);
            this.lstConStatus.Name = "lstConStatus";
            this.lstConStatus.Size = new System.Drawing.Size(157, 22);
            this.lstConStatus.TabIndex = 22;
            // 
            // lstSupportedBy
            // 
            this.lstSupportedBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstSupportedBy.Font = new System.Drawing.Font("Verdana", 9F);
            this.lstSupportedBy.FormattingEnabled = true;
            this.lstSupportedBy.Items.AddRange(new object[] {
            "ALL",
            "Pending Spares",
            "Pending WarCard"});
            this.lstSupportedBy.Location = new System.Drawing.Point(393, 19);
            this.lstSupportedBy.Name = "lstSupportedBy";
            this.lstSupportedBy.Size = new System.Drawing.Size(157, 22);
            this.lstSupportedBy.TabIndex = 20;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Verdana", 9F);
            this.label20.Location = new System.Drawing.Point(292, 22);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(92, 14);
            this.label20.TabIndex = 46;
            this.label20.Text = "Supported By";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lstReports);
            this.groupBox5.Location = new System.Drawing.Point(12, 7);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(221, 569);
            this.groupBox5.TabIndex = 52;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Reports";
            // 
            // lstReports
            // 
            this.lstReports.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lstReports.ForeColor = System.Drawing.SystemColors.InfoText;
            this.lstReports.FormattingEnabled = true;
            this.lstReports.ItemHeight = 14;
            this.lstReports.Location = new System.Drawing.Point(6, 20);
            this.lstReports.Name = "lstReports";
            this.lstReports.Size = new System.Drawing.Size(209, 536);
            this.lstReports.TabIndex = 0;
            this.lstReports.SelectedIndexChanged += new System.EventHandler(this.lstReports_SelectedIndexChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 590);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(853, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 53;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.AutoSize = false;
            this.toolStripStatusLabel1.Font = new System.Drawing.Font("Verdana", 9F);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(250, 17);
            this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripProgressBar1.AutoSize = false;
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(300, 16);
            this.toolStripProgressBar1.Step = 1;
            this.toolStripProgressBar1.Visible = false;
            // 
            // frmReportDatewise1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.CadetBlue;
            this.ClientSize = new System.Drawing.Size(853, 612);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmReportDatewise1";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reports";
            this.Load += new System.EventHandler(this.frmReportDatewise1_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpDate.ResumeLayout(false);
            this.grpDate.PerformLayout();
            this.grpCustomer.ResumeLayout(false);
            this.grpCustomer.PerformLayout();
            this.grpJob.ResumeLayout(false);
            this.grpJob.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpMac.ResumeLayout(false);
            this.grpMac.PerformLayout();
            this.grpContract.ResumeLayout(false);
            this.grpContract.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
