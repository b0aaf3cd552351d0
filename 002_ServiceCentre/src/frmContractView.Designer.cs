namespace ServiceCentre
{
    partial class frmContractView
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.lblFrom = new System.Windows.Forms.ToolStripLabel();
            this.txtFromDate = new System.Windows.Forms.ToolStripTextBox();
            this.lblTo = new System.Windows.Forms.ToolStripLabel();
            this.txtToDate = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.txtCustomerName = new System.Windows.Forms.ToolStripTextBox();
            this.lblMobile = new System.Windows.Forms.ToolStripLabel();
            this.txtMobile = new System.Windows.Forms.ToolStripTextBox();
            this.lblFilter = new System.Windows.Forms.ToolStripLabel();
            this.lstMonth = new System.Windows.Forms.ToolStripComboBox();
            this.btnGo = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.AddJob = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgContracts = new System.Windows.Forms.DataGridView();
            this.colCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DealerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMacType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AssetId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMachineId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCustomerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContractId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContractDetail = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colServiceInMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colServices = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colServicesDone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastService = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNextDue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colContractExpired = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgContracts)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblFrom,
            this.txtFromDate,
            this.lblTo,
            this.txtToDate,
            this.toolStripLabel7,
            this.txtCustomerName,
            this.lblMobile,
            this.txtMobile,
            this.lblFilter,
            this.lstMonth,
            this.btnGo,
            this.toolStripSeparator1,
            this.AddJob,
            this.btnPrint});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(879, 41);
            this.toolStrip2.TabIndex = 16;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // lblFrom
            // 
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(81, 38);
            this.lblFrom.Text = "Date From :";
            // 
            // txtFromDate
            // 
            this.txtFromDate.Name = "txtFromDate";
            this.txtFromDate.Size = new System.Drawing.Size(100, 41);
            // 
            // lblTo
            // 
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(34, 38);
            this.lblTo.Text = " To :";
            this.lblTo.Click += new System.EventHandler(this.lblTo_Click);
            // 
            // txtToDate
            // 
            this.txtToDate.Name = "txtToDate";
            this.txtToDate.Size = new System.Drawing.Size(100, 41);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(117, 38);
            this.toolStripLabel7.Text = "Customer Name:";
            // 
            // txtCustomerName
            // 
            this.txtCustomerName.MaxLength = 15;
            this.txtCustomerName.Name = "txtCustomerName";
            this.txtCustomerName.Size = new System.Drawing.Size(100, 41);
            // 
            // lblMobile
            // 
            this.lblMobile.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblMobile.Name = "lblMobile";
            this.lblMobile.Size = new System.Drawing.Size(55, 38);
            this.lblMobile.Text = "Mobile:";
            // 
            // txtMobile
            // 
            this.txtMobile.MaxLength = 15;
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new System.Drawing.Size(100, 41);
            // 
            // lblFilter
            // 
            this.lblFilter.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(56, 38);
            this.lblFilter.Text = "Month :";
            this.lblFilter.Visible = false;
            // 
            // lstMonth
            // 
            this.lstMonth.AutoCompleteCustomSource.AddRange(new string[] {
            "ALL",
            "January",
            "Febraury",
            "March",
            "April",
            "May",
            "June",
            "July",
            "August",
            "September",
            "October",
            "November",
            "December"});
            this.lstMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstMonth.DropDownWidth = 140;
            this.lstMonth.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstMonth.MaxDropDownItems = 6;
            this.lstMonth.Name = "lstMonth";
            this.lstMonth.Size = new System.Drawing.Size(120, 41);
            this.lstMonth.Visible = false;
            // 
            // btnGo
            // 
            this.btnGo.Image = global::ServiceCentre.Properties.Resources.DataContainer_MoveNext;
            this.btnGo.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(29, 38);
            this.btnGo.Text = "Go";
            this.btnGo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 41);
            // 
            // AddJob
            // 
            this.AddJob.AutoSize = false;
            this.AddJob.Image = global::ServiceCentre.Properties.Resources.Calendar_schedule;
            this.AddJob.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddJob.Name = "AddJob";
            this.AddJob.Size = new System.Drawing.Size(80, 33);
            this.AddJob.Text = "Register Job";
            this.AddJob.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddJob.Click += new System.EventHandler(this.AddJob_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.AutoSize = false;
            this.btnPrint.Image = global::ServiceCentre.Properties.Resources.printer;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(80, 33);
            this.btnPrint.Text = "Print";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 41);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(879, 372);
            this.tabControl1.TabIndex = 20;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgContracts);
            this.tabPage1.Location = new System.Drawing.Point(4, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(871, 341);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Contracts";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // dgContracts
            // 
            this.dgContracts.AllowUserToAddRows = false;
            this.dgContracts.AllowUserToDeleteRows = false;
            this.dgContracts.AllowUserToResizeRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            this.dgContracts.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgContracts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgContracts.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Cambria", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgContracts.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgContracts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgContracts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCustomer,
            this.DealerName,
            this.colMacType,
            this.AssetId,
            this.colMachineId,
            this.colCustomerId,
            this.colContractId,
            this.ContractDetail,
            this.colServiceInMonth,
            this.colEndDate,
            this.colServices,
            this.colServicesDone,
            this.colLastService,
            this.colNextDue,
            this.colContractExpired});
            this.dgContracts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgContracts.Location = new System.Drawing.Point(3, 3);
            this.dgContracts.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.dgContracts.Name = "dgContracts";
            this.dgContracts.ReadOnly = true;
            this.dgContracts.RowHeadersWidth = 40;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgContracts.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dgContracts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgContracts.Size = new System.Drawing.Size(865, 335);
            this.dgContracts.TabIndex = 1;
            this.dgContracts.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgContracts_CellContentClick);
            // 
            // colCustomer
            // 
            this.colCustomer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
            this.colCustomer.HeaderText = "Customer Details";
            this.colCustomer.Name = "colCustomer";
            this.colCustomer.ReadOnly = true;
            this.colCustomer.Width = 5;
            // 
            // DealerName
            // 
            this.DealerName.HeaderText = "Dealer Name";
            this.DealerName.Name = "DealerName";
            this.DealerName.ReadOnly = true;
            this.DealerName.Width = 122;
            // 
            // colMacType
            // 
            this.colMacType.HeaderText = "Machine Details";
            this.colMacType.Name = "colMacType";
            this.colMacType.ReadOnly = true;
            this.colMacType.Width = 144;
            // 
            // AssetId
            // 
            this.AssetId.HeaderText = "Asset ID";
            this.AssetId.Name = "AssetId";
            this.AssetId.ReadOnly = true;
            this.AssetId.Width = 89;
            // 
            // colMachineId
            // 
            this.colMachineId.HeaderText = "MachineId";
            this.colMachineId.Name = "colMachineId";
            this.colMachineId.ReadOnly = true;
            this.colMachineId.Width = 106;
            // 
            // colCustomerId
            // 
            this.colCustomerId.HeaderText = "CustomerId";
            this.colCustomerId.Name = "colCustomerId";
            this.colCustomerId.ReadOnly = true;
            this.colCustomerId.Width = 114;
            // 
            // colContractId
            // 
            this.colContractId.HeaderText = "Contract Id";
            this.colContractId.Name = "colContractId";
            this.colContractId.ReadOnly = true;
            this.colContractId.Width = 109;
            // 
            // ContractDetail
            // 
            this.ContractDetail.HeaderText = "Contract Detail";
            this.ContractDetail.Name = "ContractDetail";
            this.ContractDetail.ReadOnly = true;
            this.ContractDetail.Width = 137;
            // 
            // colServiceInMonth
            // 
            this.colServiceInMonth.HeaderText = "Services In Month";
            this.colServiceInMonth.Name = "colServiceInMonth";
            this.colServiceInMonth.ReadOnly = true;
            this.colServiceInMonth.Width = 156;
            // 
            // colEndDate
            // 
            this.colEndDate.HeaderText = "End Date";
            this.colEndDate.Name = "colEndDate";
            this.colEndDate.ReadOnly = true;
            this.colEndDate.Width = 95;
            // 
            // colServices
            // 
            this.colServices.HeaderText = "Services";
            this.colServices.Name = "colServices";
            this.colServices.ReadOnly = true;
            this.colServices.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colServices.Width = 91;
            // 
            // colServicesDone
            // 
            this.colServicesDone.HeaderText = "Services Done";
            this.colServicesDone.Name = "colServicesDone";
            this.colServicesDone.ReadOnly = true;
            this.colServicesDone.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colServicesDone.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colServicesDone.Width = 112;
            // 
            // colLastService
            // 
            dataGridViewCellStyle5.Format = "d";
            dataGridViewCellStyle5.NullValue = null;
            this.colLastService.DefaultCellStyle = dataGridViewCellStyle5;
            this.colLastService.HeaderText = "Last Service";
            this.colLastService.Name = "colLastService";
            this.colLastService.ReadOnly = true;
            this.colLastService.Width = 115;
            // 
            // colNextDue
            // 
            dataGridViewCellStyle6.NullValue = null;
            this.colNextDue.DefaultCellStyle = dataGridViewCellStyle6;
            this.colNextDue.HeaderText = "Next Due";
            this.colNextDue.Name = "colNextDue";
            this.colNextDue.ReadOnly = true;
            this.colNextDue.Width = 95;
            // 
            // colContractExpired
            // 
            this.colContractExpired.HeaderText = "Contract Expired";
            this.colContractExpired.Name = "colContractExpired";
            this.colContractExpired.ReadOnly = true;
            this.colContractExpired.Width = 150;
            // 
            // frmContractView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(879, 413);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.toolStrip2);
            this.KeyPreview = true;
            this.Name = "frmContractView";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Contract View";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmContractView_Load);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgContracts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.DataGridView dgContracts;
        private System.Windows.Forms.ToolStripComboBox lstMonth;
        private System.Windows.Forms.ToolStripLabel lblFilter;
        private System.Windows.Forms.ToolStripButton btnGo;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton AddJob;
        private System.Windows.Forms.ToolStripLabel lblFrom;
        private System.Windows.Forms.ToolStripTextBox txtFromDate;
        private System.Windows.Forms.ToolStripLabel lblTo;
        private System.Windows.Forms.ToolStripTextBox txtToDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn DealerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMacType;
        private System.Windows.Forms.DataGridViewTextBoxColumn AssetId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMachineId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCustomerId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContractId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContractDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServiceInMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServices;
        private System.Windows.Forms.DataGridViewTextBoxColumn colServicesDone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastService;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNextDue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colContractExpired;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        private System.Windows.Forms.ToolStripTextBox txtCustomerName;
        private System.Windows.Forms.ToolStripLabel lblMobile;
        private System.Windows.Forms.ToolStripTextBox txtMobile;
    }
}
