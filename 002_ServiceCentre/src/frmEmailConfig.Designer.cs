namespace ServiceCentre
{
    partial class frmEmailConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEmailJobRegistered = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.Mode = new System.Windows.Forms.Label();
            this.lstJobRegEmailMode = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtEmailJobCompleted = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lstJobComplEmailMode = new System.Windows.Forms.ComboBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.txtEmailContractMessageSendOn = new System.Windows.Forms.TextBox();
            this.txtEmailContractMessageSendIn = new System.Windows.Forms.TextBox();
            this.chkAfterOn = new System.Windows.Forms.CheckBox();
            this.ChkAfterIn = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.chkAfter = new System.Windows.Forms.CheckBox();
            this.chkToday = new System.Windows.Forms.CheckBox();
            this.ChkBefore = new System.Windows.Forms.CheckBox();
            this.txtEmailContractSendOn = new System.Windows.Forms.TextBox();
            this.txtEmailContractSendIn = new System.Windows.Forms.TextBox();
            this.txtEmailContractMessageAfter = new System.Windows.Forms.TextBox();
            this.txtEmailContractMessageBefore = new System.Windows.Forms.TextBox();
            this.txtEmailContractSendBefore = new System.Windows.Forms.TextBox();
            this.txtEmailContractSendAfter = new System.Windows.Forms.TextBox();
            this.txtEmailContractSendAt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEmailContractMessage = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lstContractEmailMode = new System.Windows.Forms.ComboBox();
            this.chkEnableEmail = new System.Windows.Forms.CheckBox();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.EditSMSConfig = new System.Windows.Forms.ToolStripButton();
            this.SaveSMSConfig = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.txtVariableInfo = new System.Windows.Forms.TextBox();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Controls.Add(this.tabPage4);
            this.tabControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl.Location = new System.Drawing.Point(12, 63);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(713, 226);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.txtEmailJobRegistered);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.Mode);
            this.tabPage1.Controls.Add(this.lstJobRegEmailMode);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(669, 200);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Job Registered";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 35);
            this.label1.TabIndex = 8;
            this.label1.Text = "Message :";
            // 
            // txtEmailJobRegistered
            // 
            this.txtEmailJobRegistered.Location = new System.Drawing.Point(89, 34);
            this.txtEmailJobRegistered.MaxLength = 8000;
            this.txtEmailJobRegistered.Multiline = true;
            this.txtEmailJobRegistered.Name = "txtEmailJobRegistered";
            this.txtEmailJobRegistered.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEmailJobRegistered.Size = new System.Drawing.Size(574, 160);
            this.txtEmailJobRegistered.TabIndex = 2;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(216, 8);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(379, 19);
            this.label14.TabIndex = 1;
            this.label14.Text = "* This email is sent to customer when Job is registered.";
            // 
            // Mode
            // 
            this.Mode.AutoSize = true;
            this.Mode.Location = new System.Drawing.Point(6, 9);
            this.Mode.Name = "Mode";
            this.Mode.Size = new System.Drawing.Size(72, 13);
            this.Mode.TabIndex = 1;
            this.Mode.Text = "Email Mode";
            // 
            // lstJobRegEmailMode
            // 
            this.lstJobRegEmailMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstJobRegEmailMode.FormattingEnabled = true;
            this.lstJobRegEmailMode.Items.AddRange(new object[] {
            "Enabled",
            "Disabled"});
            this.lstJobRegEmailMode.Location = new System.Drawing.Point(89, 6);
            this.lstJobRegEmailMode.Name = "lstJobRegEmailMode";
            this.lstJobRegEmailMode.Size = new System.Drawing.Size(121, 21);
            this.lstJobRegEmailMode.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.label2);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.txtEmailJobCompleted);
            this.tabPage3.Controls.Add(this.label5);
            this.tabPage3.Controls.Add(this.lstJobComplEmailMode);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(669, 200);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Job Completed";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(216, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(379, 19);
            this.label2.TabIndex = 9;
            this.label2.Text = "* This email is sent to customer when Job is completed.";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 35);
            this.label4.TabIndex = 7;
            this.label4.Text = "Message :";
            // 
            // txtEmailJobCompleted
            // 
            this.txtEmailJobCompleted.Location = new System.Drawing.Point(89, 33);
            this.txtEmailJobCompleted.MaxLength = 8000;
            this.txtEmailJobCompleted.Multiline = true;
            this.txtEmailJobCompleted.Name = "txtEmailJobCompleted";
            this.txtEmailJobCompleted.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEmailJobCompleted.Size = new System.Drawing.Size(577, 128);
            this.txtEmailJobCompleted.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Send Mode";
            // 
            // lstJobComplEmailMode
            // 
            this.lstJobComplEmailMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstJobComplEmailMode.FormattingEnabled = true;
            this.lstJobComplEmailMode.Items.AddRange(new object[] {
            "Enabled",
            "Disabled"});
            this.lstJobComplEmailMode.Location = new System.Drawing.Point(89, 6);
            this.lstJobComplEmailMode.Name = "lstJobComplEmailMode";
            this.lstJobComplEmailMode.Size = new System.Drawing.Size(121, 21);
            this.lstJobComplEmailMode.TabIndex = 3;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.txtEmailContractMessageSendOn);
            this.tabPage4.Controls.Add(this.txtEmailContractMessageSendIn);
            this.tabPage4.Controls.Add(this.chkAfterOn);
            this.tabPage4.Controls.Add(this.ChkAfterIn);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.chkAfter);
            this.tabPage4.Controls.Add(this.chkToday);
            this.tabPage4.Controls.Add(this.ChkBefore);
            this.tabPage4.Controls.Add(this.txtEmailContractSendOn);
            this.tabPage4.Controls.Add(this.txtEmailContractSendIn);
            this.tabPage4.Controls.Add(this.txtEmailContractMessageAfter);
            this.tabPage4.Controls.Add(this.txtEmailContractMessageBefore);
            this.tabPage4.Controls.Add(this.txtEmailContractSendBefore);
            this.tabPage4.Controls.Add(this.txtEmailContractSendAfter);
            this.tabPage4.Controls.Add(this.txtEmailContractSendAt);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.txtEmailContractMessage);
            this.tabPage4.Controls.Add(this.label6);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.lstContractEmailMode);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(705, 200);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Contract";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // txtEmailContractMessageSendOn
            // 
            this.txtEmailContractMessageSendOn.Location = new System.Drawing.Point(89, 89);
            this.txtEmailContractMessageSendOn.MaxLength = 8000;
            this.txtEmailContractMessageSendOn.Multiline = true;
            this.txtEmailContractMessageSendOn.Name = "txtEmailContractMessageSendOn";
            this.txtEmailContractMessageSendOn.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEmailContractMessageSendOn.Size = new System.Drawing.Size(577, 108);
            this.txtEmailContractMessageSendOn.TabIndex = 26;
            this.txtEmailContractMessageSendOn.Visible = false;
            // 
            // txtEmailContractMessageSendIn
            // 
            this.txtEmailContractMessageSendIn.Location = new System.Drawing.Point(89, 89);
            this.txtEmailContractMessageSendIn.MaxLength = 8000;
            this.txtEmailContractMessageSendIn.Multiline = true;
            this.txtEmailContractMessageSendIn.Name = "txtEmailContractMessageSendIn";
            this.txtEmailContractMessageSendIn.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEmailContractMessageSendIn.Size = new System.Drawing.Size(577, 108);
            this.txtEmailContractMessageSendIn.TabIndex = 25;
            this.txtEmailContractMessageSendIn.Visible = false;
            // 
            // chkAfterOn
            // 
            this.chkAfterOn.AutoSize = true;
            this.chkAfterOn.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAfterOn.Location = new System.Drawing.Point(188, 65);
            this.chkAfterOn.Name = "chkAfterOn";
            this.chkAfterOn.Size = new System.Drawing.Size(44, 18);
            this.chkAfterOn.TabIndex = 23;
            this.chkAfterOn.Text = "On";
            this.chkAfterOn.UseVisualStyleBackColor = true;
            this.chkAfterOn.CheckedChanged += new System.EventHandler(this.chkAfterOn_CheckedChanged);
            // 
            // ChkAfterIn
            // 
            this.ChkAfterIn.AutoSize = true;
            this.ChkAfterIn.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkAfterIn.Location = new System.Drawing.Point(49, 65);
            this.ChkAfterIn.Name = "ChkAfterIn";
            this.ChkAfterIn.Size = new System.Drawing.Size(39, 18);
            this.ChkAfterIn.TabIndex = 22;
            this.ChkAfterIn.Text = "At";
            this.ChkAfterIn.UseVisualStyleBackColor = true;
            this.ChkAfterIn.CheckedChanged += new System.EventHandler(this.ChkAfterIn_CheckedChanged);
            // 
            // chkAfter
            // 
            this.chkAfter.AutoSize = true;
            this.chkAfter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAfter.Location = new System.Drawing.Point(329, 35);
            this.chkAfter.Name = "chkAfter";
            this.chkAfter.Size = new System.Drawing.Size(56, 18);
            this.chkAfter.TabIndex = 21;
            this.chkAfter.Text = "After";
            this.chkAfter.UseVisualStyleBackColor = true;
            this.chkAfter.CheckedChanged += new System.EventHandler(this.chkAfter_CheckedChanged);
            // 
            // chkToday
            // 
            this.chkToday.AutoSize = true;
            this.chkToday.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkToday.Location = new System.Drawing.Point(188, 35);
            this.chkToday.Name = "chkToday";
            this.chkToday.Size = new System.Drawing.Size(64, 18);
            this.chkToday.TabIndex = 20;
            this.chkToday.Text = "Today";
            this.chkToday.UseVisualStyleBackColor = true;
            this.chkToday.CheckedChanged += new System.EventHandler(this.chkToday_CheckedChanged);
            // 
            // ChkBefore
            // 
            this.ChkBefore.AutoSize = true;
            this.ChkBefore.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ChkBefore.Location = new System.Drawing.Point(49, 34);
            this.ChkBefore.Name = "ChkBefore";
            this.ChkBefore.Size = new System.Drawing.Size(67, 18);
            this.ChkBefore.TabIndex = 19;
            this.ChkBefore.Text = "Before";
            this.ChkBefore.UseVisualStyleBackColor = true;
            this.ChkBefore.CheckedChanged += new System.EventHandler(this.ChkBefore_CheckedChanged);
            // 
            // txtEmailContractSendOn
            // 
            this.txtEmailContractSendOn.Location = new System.Drawing.Point(258, 62);
            this.txtEmailContractSendOn.Name = "txtEmailContractSendOn";
            this.txtEmailContractSendOn.Size = new System.Drawing.Size(65, 21);
            this.txtEmailContractSendOn.TabIndex = 18;
            // 
            // txtEmailContractSendIn
            // 
            this.txtEmailContractSendIn.Location = new System.Drawing.Point(116, 62);
            this.txtEmailContractSendIn.Name = "txtEmailContractSendIn";
            this.txtEmailContractSendIn.Size = new System.Drawing.Size(65, 21);
            this.txtEmailContractSendIn.TabIndex = 17;
            // 
            // txtEmailContractMessageAfter
            // 
            this.txtEmailContractMessageAfter.Location = new System.Drawing.Point(89, 89);
            this.txtEmailContractMessageAfter.MaxLength = 8000;
            this.txtEmailContractMessageAfter.Multiline = true;
            this.txtEmailContractMessageAfter.Name = "txtEmailContractMessageAfter";
            this.txtEmailContractMessageAfter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEmailContractMessageAfter.Size = new System.Drawing.Size(577, 108);
            this.txtEmailContractMessageAfter.TabIndex = 16;
            this.txtEmailContractMessageAfter.Visible = false;
            // 
            // txtEmailContractMessageBefore
            // 
            this.txtEmailContractMessageBefore.Location = new System.Drawing.Point(89, 89);
            this.txtEmailContractMessageBefore.MaxLength = 8000;
            this.txtEmailContractMessageBefore.Multiline = true;
            this.txtEmailContractMessageBefore.Name = "txtEmailContractMessageBefore";
            this.txtEmailContractMessageBefore.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEmailContractMessageBefore.Size = new System.Drawing.Size(577, 108);
            this.txtEmailContractMessageBefore.TabIndex = 15;
            this.txtEmailContractMessageBefore.Visible = false;
            // 
            // txtEmailContractSendBefore
            // 
            this.txtEmailContractSendBefore.Location = new System.Drawing.Point(116, 33);
            this.txtEmailContractSendBefore.Name = "txtEmailContractSendBefore";
            this.txtEmailContractSendBefore.Size = new System.Drawing.Size(65, 21);
            this.txtEmailContractSendBefore.TabIndex = 11;
            // 
            // txtEmailContractSendAfter
            // 
            this.txtEmailContractSendAfter.Location = new System.Drawing.Point(386, 33);
            this.txtEmailContractSendAfter.Name = "txtEmailContractSendAfter";
            this.txtEmailContractSendAfter.Size = new System.Drawing.Size(65, 21);
            this.txtEmailContractSendAfter.TabIndex = 10;
            // 
            // txtEmailContractSendAt
            // 
            this.txtEmailContractSendAt.Location = new System.Drawing.Point(258, 33);
            this.txtEmailContractSendAt.Name = "txtEmailContractSendAt";
            this.txtEmailContractSendAt.Size = new System.Drawing.Size(65, 21);
            this.txtEmailContractSendAt.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 35);
            this.label3.TabIndex = 8;
            this.label3.Text = "Message :";
            // 
            // txtEmailContractMessage
            // 
            this.txtEmailContractMessage.Location = new System.Drawing.Point(89, 89);
            this.txtEmailContractMessage.MaxLength = 8000;
            this.txtEmailContractMessage.Multiline = true;
            this.txtEmailContractMessage.Name = "txtEmailContractMessage";
            this.txtEmailContractMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEmailContractMessage.Size = new System.Drawing.Size(577, 108);
            this.txtEmailContractMessage.TabIndex = 6;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Send";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(70, 13);
            this.label7.TabIndex = 4;
            this.label7.Text = "Send Mode";
            // 
            // lstContractEmailMode
            // 
            this.lstContractEmailMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstContractEmailMode.FormattingEnabled = true;
            this.lstContractEmailMode.Items.AddRange(new object[] {
            "Enabled",
            "Disabled"});
            this.lstContractEmailMode.Location = new System.Drawing.Point(89, 6);
            this.lstContractEmailMode.Name = "lstContractEmailMode";
            this.lstContractEmailMode.Size = new System.Drawing.Size(121, 21);
            this.lstContractEmailMode.TabIndex = 3;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(457, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(245, 77);
            this.label8.TabIndex = 4;
            this.label8.Text = "Send email before nn days of contract expiry\r\nPrefix [ - ] for before and [+ ] fo" +
                "r after.\r\nExample: \r\nIn Before [Mention]-15 to send before 15days.\r\nIn Today[Men" +
                "tion] 0 to send Current days.\r\nIn \r\n\r\n";
            this.label8.Click += new System.EventHandler(this.label8_Click);
            // 
            // chkEnableEmail
            // 
            this.chkEnableEmail.AutoSize = true;
            this.chkEnableEmail.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEnableEmail.Location = new System.Drawing.Point(12, 39);
            this.chkEnableEmail.Name = "chkEnableEmail";
            this.chkEnableEmail.Size = new System.Drawing.Size(110, 18);
            this.chkEnableEmail.TabIndex = 1;
            this.chkEnableEmail.Text = "Enable Email";
            this.chkEnableEmail.UseVisualStyleBackColor = true;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditSMSConfig,
            this.SaveSMSConfig,
            this.bindingNavigatorSeparator1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(737, 36);
            this.toolStrip1.TabIndex = 21;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // EditSMSConfig
            // 
            this.EditSMSConfig.AutoSize = false;
            this.EditSMSConfig.Image = global::ServiceCentre.Properties.Resources.Comment;
            this.EditSMSConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditSMSConfig.Name = "EditSMSConfig";
            this.EditSMSConfig.Size = new System.Drawing.Size(40, 33);
            this.EditSMSConfig.Text = "Edit";
            this.EditSMSConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.EditSMSConfig.Visible = false;
            // 
            // SaveSMSConfig
            // 
            this.SaveSMSConfig.AutoSize = false;
            this.SaveSMSConfig.Image = global::ServiceCentre.Properties.Resources.Save;
            this.SaveSMSConfig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveSMSConfig.Name = "SaveSMSConfig";
            this.SaveSMSConfig.Size = new System.Drawing.Size(40, 33);
            this.SaveSMSConfig.Text = "Save";
            this.SaveSMSConfig.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SaveSMSConfig.Click += new System.EventHandler(this.SaveSMSConfig_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // txtVariableInfo
            // 
            this.txtVariableInfo.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVariableInfo.Location = new System.Drawing.Point(12, 295);
            this.txtVariableInfo.MaxLength = 32000;
            this.txtVariableInfo.Multiline = true;
            this.txtVariableInfo.Name = "txtVariableInfo";
            this.txtVariableInfo.ReadOnly = true;
            this.txtVariableInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtVariableInfo.Size = new System.Drawing.Size(673, 129);
            this.txtVariableInfo.TabIndex = 2;
            this.txtVariableInfo.Text = "$JobID -> To specify JobID \r\n$JobDate -> To specify Job Date \r\n$ContLocation -> To" +
                " specify Contract Location\r\n$ContractNo -> To specify contract no.  \r\n$JobCustome" +
                "r -> To specify Customer Name\r\n$JobRepairServiceType -> To specifyr Repair/servi" +
                "ce type\r\n$JobmodelNo -> To specify model no.  \r\n$JobsrNo -> To specify Sr. No." +
                "\r\n$SPDetails -> to display Service Provider details\r\n$SPJobCost -> To specify cos" +
                "t of repaired job.\r\n$SPTelNum -> To specify Sevice Provider Telephone No.\r\n";
            // 
            // frmEmailConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(737, 438);
            this.Controls.Add(this.txtVariableInfo);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.chkEnableEmail);
            this.Controls.Add(this.tabControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmEmailConfig";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Email Configuration";
            this.Load += new System.EventHandler(this.frmEmailConfig_Load);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.CheckBox chkEnableEmail;
        private System.Windows.Forms.Label Mode;
        private System.Windows.Forms.ComboBox lstJobRegEmailMode;
        private System.Windows.Forms.TextBox txtEmailJobRegistered;
        private System.Windows.Forms.TextBox txtEmailJobCompleted;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton EditSMSConfig;
        private System.Windows.Forms.ToolStripButton SaveSMSConfig;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.TextBox txtVariableInfo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox lstJobComplEmailMode;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox txtEmailContractSendBefore;
        private System.Windows.Forms.TextBox txtEmailContractSendAfter;
        private System.Windows.Forms.TextBox txtEmailContractSendAt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtEmailContractMessage;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox lstContractEmailMode;
        private System.Windows.Forms.CheckBox ChkBefore;
        private System.Windows.Forms.TextBox txtEmailContractSendOn;
        private System.Windows.Forms.TextBox txtEmailContractSendIn;
        private System.Windows.Forms.TextBox txtEmailContractMessageAfter;
        private System.Windows.Forms.TextBox txtEmailContractMessageBefore;
        private System.Windows.Forms.CheckBox chkToday;
        private System.Windows.Forms.CheckBox chkAfterOn;
        private System.Windows.Forms.CheckBox ChkAfterIn;
        private System.Windows.Forms.CheckBox chkAfter;
        private System.Windows.Forms.TextBox txtEmailContractMessageSendOn;
        private System.Windows.Forms.TextBox txtEmailContractMessageSendIn;
    }
}
