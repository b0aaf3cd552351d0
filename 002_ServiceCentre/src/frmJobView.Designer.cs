namespace ServiceCentre
{
    partial class frmJobView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.lblZone = new System.Windows.Forms.ToolStripLabel();
            this.lstZone = new System.Windows.Forms.ToolStripComboBox();
            this.lblArea = new System.Windows.Forms.ToolStripLabel();
            this.lstArea = new System.Windows.Forms.ToolStripComboBox();
            this.lblTech = new System.Windows.Forms.ToolStripLabel();
            this.lstTechnician = new System.Windows.Forms.ToolStripComboBox();
            this.lblReason = new System.Windows.Forms.ToolStripLabel();
            this.lstReasons = new System.Windows.Forms.ToolStripComboBox();
            this.lblComplaint = new System.Windows.Forms.ToolStripLabel();
            this.lstComplaint = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.lstPriority = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txtJobIdSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.txtCustomJobIdSearch = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.txtTargetDate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel4 = new System.Windows.Forms.ToolStripLabel();
            this.lstJobTypeLocation = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel5 = new System.Windows.Forms.ToolStripLabel();
            this.lstJobType = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.lstContractType = new System.Windows.Forms.ToolStripComboBox();
            this.btnGo = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgOpenJobs = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgAllocated = new System.Windows.Forms.DataGridView();
            this.tabInProgress = new System.Windows.Forms.TabPage();
            this.dgInProgress = new System.Windows.Forms.DataGridView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgCompleted = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.PrintJobSlip = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnCallListCSV = new System.Windows.Forms.ToolStripButton();
            this.btnPrintEstimate = new System.Windows.Forms.ToolStripButton();
            this.ScanImage1 = new System.Windows.Forms.ToolStripButton();
            this.ScanImage2 = new System.Windows.Forms.ToolStripButton();
            this.ScanImage3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lblJobCount = new System.Windows.Forms.ToolStripLabel();
            this.JobSrNo = new System.Windows.Forms.ToolStripLabel();
            this.txtCustID = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.txtCustomerName = new System.Windows.Forms.ToolStripTextBox();
            this.Mobile = new System.Windows.Forms.ToolStripLabel();
            this.txtMobileNo = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripContainer2 = new System.Windows.Forms.ToolStripContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOpenJobs)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgAllocated)).BeginInit();
            this.tabInProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInProgress)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgCompleted)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.toolStripContainer2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblZone,
            this.lstZone,
            this.lblArea,
            this.lstArea,
            this.lblTech,
            this.lstTechnician,
            this.lblReason,
            this.lstReasons,
            this.lblComplaint,
            this.lstComplaint,
            this.toolStripLabel2,
            this.lstPriority,
            this.toolStripLabel1,
            this.txtJobIdSearch,
            this.toolStripLabel7,
            this.txtCustomJobIdSearch,
            this.toolStripLabel3,
            this.txtTargetDate,
            this.toolStripLabel4,
            this.lstJobTypeLocation,
            this.toolStripLabel5,
            this.lstJobType,
            this.toolStripLabel6,
            this.lstContractType,
            this.btnGo});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Padding = new System.Windows.Forms.Padding(0, 3, 1, 2);
            this.toolStrip2.Size = new System.Drawing.Size(954, 80);
            this.toolStrip2.TabIndex = 16;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip2_ItemClicked);
            // 
            // lblZone
            // 
            this.lblZone.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblZone.Name = "lblZone";
            this.lblZone.Size = new System.Drawing.Size(46, 18);
            this.lblZone.Text = "Zone:";
            // 
            // lstZone
            // 
            this.lstZone.AutoSize = false;
            this.lstZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstZone.DropDownWidth = 160;
            this.lstZone.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstZone.MaxDropDownItems = 6;
            this.lstZone.Name = "lstZone";
            this.lstZone.Size = new System.Drawing.Size(40, 26);
            // 
            // lblArea
            // 
            this.lblArea.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblArea.Name = "lblArea";
            this.lblArea.Size = new System.Drawing.Size(45, 18);
            this.lblArea.Text = "Area:";
            // 
            // lstArea
            // 
            this.lstArea.AutoSize = false;
            this.lstArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstArea.DropDownWidth = 160;
            this.lstArea.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstArea.MaxDropDownItems = 6;
            this.lstArea.Name = "lstArea";
            this.lstArea.Size = new System.Drawing.Size(100, 26);
            // 
            // lblTech
            // 
            this.lblTech.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTech.Name = "lblTech";
            this.lblTech.Size = new System.Drawing.Size(45, 18);
            this.lblTech.Text = "Tech:";
            // 
            // lstTechnician
            // 
            this.lstTechnician.AutoSize = false;
            this.lstTechnician.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstTechnician.DropDownWidth = 170;
            this.lstTechnician.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTechnician.MaxDropDownItems = 6;
            this.lstTechnician.Name = "lstTechnician";
            this.lstTechnician.Size = new System.Drawing.Size(100, 26);
            // 
            // lblReason
            // 
            this.lblReason.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(63, 18);
            this.lblReason.Text = "Reason:";
            // 
            // lstReasons
            // 
            this.lstReasons.AutoSize = false;
            this.lstReasons.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstReasons.DropDownWidth = 170;
            this.lstReasons.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstReasons.MaxDropDownItems = 6;
            this.lstReasons.Name = "lstReasons";
            this.lstReasons.Size = new System.Drawing.Size(100, 26);
            this.lstReasons.Click += new System.EventHandler(this.lstReasons_Click);
            // 
            // lblComplaint
            // 
            this.lblComplaint.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComplaint.Name = "lblComplaint";
            this.lblComplaint.Size = new System.Drawing.Size(84, 18);
            this.lblComplaint.Text = "Complaint:";
            // 
            // lstComplaint
            // 
            this.lstComplaint.AutoSize = false;
            this.lstComplaint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstComplaint.DropDownWidth = 170;
            this.lstComplaint.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstComplaint.MaxDropDownItems = 6;
            this.lstComplaint.Name = "lstComplaint";
            this.lstComplaint.Size = new System.Drawing.Size(100, 26);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(67, 18);
            this.toolStripLabel2.Text = "Priority:";
            this.toolStripLabel2.Visible = false;
            // 
            // lstPriority
            // 
            this.lstPriority.AutoSize = false;
            this.lstPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstPriority.DropDownWidth = 170;
            this.lstPriority.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstPriority.MaxDropDownItems = 6;
            this.lstPriority.Name = "lstPriority";
            this.lstPriority.Size = new System.Drawing.Size(100, 26);
            this.lstPriority.Visible = false;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(52, 18);
            this.toolStripLabel1.Text = "Job Id:";
            // 
            // txtJobIdSearch
            // 
            this.txtJobIdSearch.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtJobIdSearch.MaxLength = 15;
            this.txtJobIdSearch.Name = "txtJobIdSearch";
            this.txtJobIdSearch.Size = new System.Drawing.Size(100, 26);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(107, 18);
            this.toolStripLabel7.Text = "Custom Job Id:";
            // 
            // txtCustomJobIdSearch
            // 
            this.txtCustomJobIdSearch.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomJobIdSearch.MaxLength = 15;
            this.txtCustomJobIdSearch.Name = "txtCustomJobIdSearch";
            this.txtCustomJobIdSearch.Size = new System.Drawing.Size(100, 26);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(92, 18);
            this.toolStripLabel3.Text = "Target Date:";
            // 
            // txtTargetDate
            // 
            this.txtTargetDate.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTargetDate.MaxLength = 15;
            this.txtTargetDate.Name = "txtTargetDate";
            this.txtTargetDate.Size = new System.Drawing.Size(100, 26);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(72, 18);
            this.toolStripLabel4.Text = "Location:";
            // 
            // lstJobTypeLocation
            // 
            this.lstJobTypeLocation.AutoSize = false;
            this.lstJobTypeLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstJobTypeLocation.DropDownWidth = 170;
            this.lstJobTypeLocation.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstJobTypeLocation.Items.AddRange(new object[] {
            "",
            "Indoor",
            "Outdoor"});
            this.lstJobTypeLocation.MaxDropDownItems = 6;
            this.lstJobTypeLocation.Name = "lstJobTypeLocation";
            this.lstJobTypeLocation.Size = new System.Drawing.Size(100, 26);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(73, 18);
            this.toolStripLabel5.Text = "Job Type:";
            // 
            // lstJobType
            // 
            this.lstJobType.AutoSize = false;
            this.lstJobType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstJobType.DropDownWidth = 170;
            this.lstJobType.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstJobType.MaxDropDownItems = 6;
            this.lstJobType.Name = "lstJobType";
            this.lstJobType.Size = new System.Drawing.Size(100, 26);
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(109, 18);
            this.toolStripLabel6.Text = "Contract Type:";
            // 
            // lstContractType
            // 
            this.lstContractType.AutoSize = false;
            this.lstContractType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstContractType.DropDownWidth = 170;
            this.lstContractType.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstContractType.MaxDropDownItems = 6;
            this.lstContractType.Name = "lstContractType";
            this.lstContractType.Size = new System.Drawing.Size(100, 21);
            // 
            // btnGo
            // 
            this.btnGo.Image = global::ServiceCentre.Properties.Resources.DataContainer_MoveNext;
            this.btnGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(23, 20);
            this.btnGo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabInProgress);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(954, 308);
            this.tabControl1.TabIndex = 20;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgOpenJobs);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(946, 277);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Open Job";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // dgOpenJobs
            // 
            this.dgOpenJobs.AllowUserToAddRows = false;
            this.dgOpenJobs.AllowUserToDeleteRows = false;
            this.dgOpenJobs.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            this.dgOpenJobs.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgOpenJobs.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgOpenJobs.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgOpenJobs.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgOpenJobs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgOpenJobs.Location = new System.Drawing.Point(3, 3);
            this.dgOpenJobs.Margin = new System.Windows.Forms.Padding(3, 20, 3, 10);
            this.dgOpenJobs.MultiSelect = false;
            this.dgOpenJobs.Name = "dgOpenJobs";
            this.dgOpenJobs.ReadOnly = true;
            this.dgOpenJobs.RowHeadersWidth = 40;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgOpenJobs.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgOpenJobs.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgOpenJobs.Size = new System.Drawing.Size(940, 271);
            this.dgOpenJobs.TabIndex = 1;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgAllocated);
            this.tabPage2.Location = new System.Drawing.Point(4, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(946, 277);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Allocated";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // dgAllocated
            // 
            this.dgAllocated.AllowUserToAddRows = false;
            this.dgAllocated.AllowUserToDeleteRows = false;
            this.dgAllocated.AllowUserToResizeRows = false;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgAllocated.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgAllocated.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgAllocated.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgAllocated.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgAllocated.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgAllocated.Location = new System.Drawing.Point(3, 3);
            this.dgAllocated.MultiSelect = false;
            this.dgAllocated.Name = "dgAllocated";
            this.dgAllocated.ReadOnly = true;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgAllocated.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgAllocated.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgAllocated.Size = new System.Drawing.Size(940, 271);
            this.dgAllocated.TabIndex = 2;
            // 
            // tabInProgress
            // 
            this.tabInProgress.Controls.Add(this.dgInProgress);
            this.tabInProgress.Location = new System.Drawing.Point(4, 27);
            this.tabInProgress.Name = "tabInProgress";
            this.tabInProgress.Size = new System.Drawing.Size(946, 277);
            this.tabInProgress.TabIndex = 3;
            this.tabInProgress.Text = "In-Progress";
            this.tabInProgress.UseVisualStyleBackColor = true;
            // 
            // dgInProgress
            // 
            this.dgInProgress.AllowUserToAddRows = false;
            this.dgInProgress.AllowUserToDeleteRows = false;
            this.dgInProgress.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgInProgress.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgInProgress.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgInProgress.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgInProgress.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgInProgress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgInProgress.Location = new System.Drawing.Point(0, 0);
            this.dgInProgress.MultiSelect = false;
            this.dgInProgress.Name = "dgInProgress";
            this.dgInProgress.ReadOnly = true;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgInProgress.RowsDefaultCellStyle = dataGridViewCellStyle6;
            this.dgInProgress.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgInProgress.Size = new System.Drawing.Size(946, 277);
            this.dgInProgress.TabIndex = 3;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.tabPage3.Controls.Add(this.dgCompleted);
            this.tabPage3.Location = new System.Drawing.Point(4, 27);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(946, 277);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Completed";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // dgCompleted
            // 
            this.dgCompleted.AllowUserToAddRows = false;
            this.dgCompleted.AllowUserToDeleteRows = false;
            this.dgCompleted.AllowUserToResizeRows = false;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.ControlLight;
            this.dgCompleted.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.dgCompleted.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgCompleted.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgCompleted.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgCompleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgCompleted.Location = new System.Drawing.Point(0, 0);
            this.dgCompleted.MultiSelect = false;
            this.dgCompleted.Name = "dgCompleted";
            this.dgCompleted.ReadOnly = true;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgCompleted.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dgCompleted.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgCompleted.Size = new System.Drawing.Size(946, 277);
            this.dgCompleted.TabIndex = 4;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PrintJobSlip,
            this.btnPrint,
            this.btnCallListCSV,
            this.btnPrintEstimate,
            this.ScanImage1,
            this.ScanImage2,
            this.ScanImage3,
            this.toolStripSeparator1,
            this.lblJobCount,
            this.JobSrNo,
            this.txtCustID,
            this.toolStripLabel8,
            this.txtCustomerName,
            this.Mobile,
            this.txtMobileNo});
            this.toolStrip1.Location = new System.Drawing.Point(0, 80);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 2, 1, 2);
            this.toolStrip1.Size = new System.Drawing.Size(954, 45);
            this.toolStrip1.TabIndex = 21;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // PrintJobSlip
            // 
            this.PrintJobSlip.Image = global::ServiceCentre.Properties.Resources.printer;
            this.PrintJobSlip.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PrintJobSlip.Name = "PrintJobSlip";
            this.PrintJobSlip.Size = new System.Drawing.Size(79, 38);
            this.PrintJobSlip.Text = "Job Report";
            this.PrintJobSlip.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.PrintJobSlip.Visible = false;
            this.PrintJobSlip.Click += new System.EventHandler(this.PrintJobSlip_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::ServiceCentre.Properties.Resources.printer;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(61, 38);
            this.btnPrint.Text = "Call List";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCallListCSV
            // 
            this.btnCallListCSV.Image = global::ServiceCentre.Properties.Resources.printer;
            this.btnCallListCSV.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCallListCSV.Name = "btnCallListCSV";
            this.btnCallListCSV.Size = new System.Drawing.Size(88, 38);
            this.btnCallListCSV.Text = "Call List CSV";
            this.btnCallListCSV.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnCallListCSV.Click += new System.EventHandler(this.btnCallListCSV_Click);
            // 
            // btnPrintEstimate
            // 
            this.btnPrintEstimate.Image = global::ServiceCentre.Properties.Resources.printer;
            this.btnPrintEstimate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintEstimate.Name = "btnPrintEstimate";
            this.btnPrintEstimate.Size = new System.Drawing.Size(67, 38);
            this.btnPrintEstimate.Text = "Estimate";
            this.btnPrintEstimate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrintEstimate.ToolTipText = "Estimate";
            this.btnPrintEstimate.Visible = false;
            this.btnPrintEstimate.Click += new System.EventHandler(this.btnPrintEstimate_Click);
            // 
            // ScanImage1
            // 
            this.ScanImage1.Image = global::ServiceCentre.Properties.Resources._25;
            this.ScanImage1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ScanImage1.Name = "ScanImage1";
            this.ScanImage1.Size = new System.Drawing.Size(91, 38);
            this.ScanImage1.Text = "Scan Invoice";
            this.ScanImage1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ScanImage1.Visible = false;
            this.ScanImage1.Click += new System.EventHandler(this.ScanImage1_Click);
            // 
            // ScanImage2
            // 
            this.ScanImage2.Image = global::ServiceCentre.Properties.Resources._26;
            this.ScanImage2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ScanImage2.Name = "ScanImage2";
            this.ScanImage2.Size = new System.Drawing.Size(103, 38);
            this.ScanImage2.Text = "Scan Wty Card";
            this.ScanImage2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ScanImage2.Visible = false;
            this.ScanImage2.Click += new System.EventHandler(this.ScanImage2_Click);
            // 
            // ScanImage3
            // 
            this.ScanImage3.Image = global::ServiceCentre.Properties.Resources._27;
            this.ScanImage3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ScanImage3.Name = "ScanImage3";
            this.ScanImage3.Size = new System.Drawing.Size(102, 38);
            this.ScanImage3.Text = "Scan Job Sheet";
            this.ScanImage3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ScanImage3.Visible = false;
            this.ScanImage3.Click += new System.EventHandler(this.ScanImage3_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 41);
            // 
            // lblJobCount
            // 
            this.lblJobCount.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblJobCount.Name = "lblJobCount";
            this.lblJobCount.Size = new System.Drawing.Size(80, 38);
            this.lblJobCount.Text = "Total Jobs : ";
            // 
            // JobSrNo
            // 
            this.JobSrNo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.JobSrNo.Name = "JobSrNo";
            this.JobSrNo.Size = new System.Drawing.Size(60, 38);
            this.JobSrNo.Text = "Cust ID :";
            this.JobSrNo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // txtCustID
            // 
            this.txtCustID.BackColor = System.Drawing.Color.AntiqueWhite;
            this.txtCustID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustID.Font = new System.Drawing.Font("Verdana", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustID.ForeColor = System.Drawing.Color.DeepPink;
            this.txtCustID.Name = "txtCustID";
            this.txtCustID.Size = new System.Drawing.Size(100, 41);
            this.txtCustID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustID_KeyPress);
            this.txtCustID.Click += new System.EventHandler(this.txtCustID_Click);
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(51, 38);
            this.toolStripLabel8.Text = "Name :";
            this.toolStripLabel8.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.BackColor = System.Drawing.Color.AntiqueWhite;
            this.txtCustomerName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCustomerName.Font = new System.Drawing.Font("Verdana", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCustomerName.ForeColor = System.Drawing.Color.DeepPink;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(100, 41);
            this.txtCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCustomerName_KeyPress);
            this.txtCustomerName.Click += new System.EventHandler(this.txtCustomerName_Click);
            // 
            // Mobile
            // 
            this.Mobile.Name = "Mobile";
            this.Mobile.Size = new System.Drawing.Size(58, 38);
            this.Mobile.Text = "Mobile :";
            // 
            // txtMobileNo
            // 
            this.txtMobileNo.BackColor = System.Drawing.Color.Linen;
            this.txtMobileNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMobileNo.Font = new System.Drawing.Font("Verdana", 11.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMobileNo.ForeColor = System.Drawing.Color.DeepPink;
            this.txtMobileNo.Name = "txtMobileNo";
            this.txtMobileNo.Size = new System.Drawing.Size(100, 41);
            this.txtMobileNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobileNo_KeyPress);
            this.txtMobileNo.Click += new System.EventHandler(this.txtMobileNo_Click);
            // 
            // toolStripContainer2
            // 
            this.toolStripContainer2.BottomToolStripPanelVisible = false;
            this.toolStripContainer2.ContentPanel.Size = new System.Drawing.Size(954, 408);
            this.toolStripContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripContainer2.LeftToolStripPanelVisible = false;
            this.toolStripContainer2.Location = new System.Drawing.Point(0, 0);
            this.toolStripContainer2.Name = "toolStripContainer2";
            this.toolStripContainer2.RightToolStripPanelVisible = false;
            this.toolStripContainer2.Size = new System.Drawing.Size(954, 433);
            this.toolStripContainer2.TabIndex = 23;
            this.toolStripContainer2.Text = "toolStripContainer2";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 125);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(954, 308);
            this.panel1.TabIndex = 22;
            // 
            // frmJobView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(954, 433);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.toolStrip2);
            this.KeyPreview = true;
            this.Name = "frmJobView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Job View";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmJobView_Load);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgOpenJobs)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgAllocated)).EndInit();
            this.tabInProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgInProgress)).EndInit();
            this.tabPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgCompleted)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripContainer2.ResumeLayout(false);
            this.toolStripContainer2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgOpenJobs;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.DataGridView dgAllocated;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabInProgress;
        private System.Windows.Forms.DataGridView dgInProgress;
        private System.Windows.Forms.ToolStripLabel lblZone;
        private System.Windows.Forms.ToolStripComboBox lstZone;
        private System.Windows.Forms.ToolStripComboBox lstArea;
        private System.Windows.Forms.ToolStripComboBox lstTechnician;
        private System.Windows.Forms.ToolStripButton btnGo;
        private System.Windows.Forms.DataGridView dgCompleted;
        private System.Windows.Forms.ToolStripComboBox lstReasons;
        private System.Windows.Forms.ToolStripLabel lblArea;
        private System.Windows.Forms.ToolStripLabel lblTech;
        private System.Windows.Forms.ToolStripLabel lblReason;
        private System.Windows.Forms.ToolStripLabel lblComplaint;
        private System.Windows.Forms.ToolStripComboBox lstComplaint;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton ScanImage1;
        private System.Windows.Forms.ToolStripButton ScanImage2;
        private System.Windows.Forms.ToolStripButton ScanImage3;
        private System.Windows.Forms.ToolStripButton PrintJobSlip;
        private System.Windows.Forms.ToolStripContainer toolStripContainer2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox txtJobIdSearch;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox lstPriority;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox txtTargetDate;
        private System.Windows.Forms.ToolStripButton btnCallListCSV;
        private System.Windows.Forms.ToolStripLabel toolStripLabel4;
        private System.Windows.Forms.ToolStripComboBox lstJobTypeLocation;
        private System.Windows.Forms.ToolStripButton btnPrintEstimate;
        private System.Windows.Forms.ToolStripLabel toolStripLabel5;
        private System.Windows.Forms.ToolStripComboBox lstJobType;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        private System.Windows.Forms.ToolStripComboBox lstContractType;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel lblJobCount;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripTextBox txtCustomJobIdSearch;
        private System.Windows.Forms.ToolStripLabel JobSrNo;
        private System.Windows.Forms.ToolStripTextBox txtCustID;
        private System.Windows.Forms.ToolStripLabel toolStripLabel8;
        private System.Windows.Forms.ToolStripTextBox txtCustomerName;
        private System.Windows.Forms.ToolStripLabel Mobile;
        private System.Windows.Forms.ToolStripTextBox txtMobileNo;
    }
}
