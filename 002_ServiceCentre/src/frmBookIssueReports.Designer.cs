namespace ServiceCentre
{
    partial class frmBookIssueReports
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.dgHelperEfficiency = new System.Windows.Forms.DataGridView();
            this.Receipts = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnUpdateExcel = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.dtTOdate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtFromDate = new System.Windows.Forms.DateTimePicker();
            this.lstTechnician = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtRMNo = new System.Windows.Forms.TextBox();
            this.LstSew = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btmTCRReceipts = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHelperEfficiency)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dgHelperEfficiency);
            this.panel1.Location = new System.Drawing.Point(-1, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1106, 446);
            this.panel1.TabIndex = 0;
            // 
            // dgHelperEfficiency
            // 
            this.dgHelperEfficiency.AllowUserToAddRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LavenderBlush;
            this.dgHelperEfficiency.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgHelperEfficiency.BackgroundColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.dgHelperEfficiency.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgHelperEfficiency.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Receipts});
            this.dgHelperEfficiency.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgHelperEfficiency.Location = new System.Drawing.Point(0, 0);
            this.dgHelperEfficiency.Name = "dgHelperEfficiency";
            this.dgHelperEfficiency.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgHelperEfficiency.Size = new System.Drawing.Size(1106, 446);
            this.dgHelperEfficiency.TabIndex = 0;
            this.dgHelperEfficiency.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgAuditSheet_RowPrePaint);
            this.dgHelperEfficiency.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgHelperEfficiency_CellContentClick);
            // 
            // Receipts
            // 
            this.Receipts.HeaderText = "Receipts";
            this.Receipts.Name = "Receipts";
            this.Receipts.Width = 50;
            // 
            // btnUpdateExcel
            // 
            this.btnUpdateExcel.BackColor = System.Drawing.Color.Khaki;
            this.btnUpdateExcel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdateExcel.Location = new System.Drawing.Point(895, 6);
            this.btnUpdateExcel.Name = "btnUpdateExcel";
            this.btnUpdateExcel.Size = new System.Drawing.Size(60, 36);
            this.btnUpdateExcel.TabIndex = 42;
            this.btnUpdateExcel.Text = "Excel";
            this.btnUpdateExcel.UseVisualStyleBackColor = false;
            this.btnUpdateExcel.Click += new System.EventHandler(this.btnUpdateExcel_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.BackColor = System.Drawing.Color.Honeydew;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(684, 6);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(129, 35);
            this.btnSearch.TabIndex = 41;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = false;
            this.btnSearch.Click += new System.EventHandler(this.button1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(210, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 16);
            this.label1.TabIndex = 40;
            this.label1.Text = "To Date";
            // 
            // dtTOdate
            // 
            this.dtTOdate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtTOdate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtTOdate.Location = new System.Drawing.Point(276, 18);
            this.dtTOdate.Name = "dtTOdate";
            this.dtTOdate.Size = new System.Drawing.Size(121, 23);
            this.dtTOdate.TabIndex = 39;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(2, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 16);
            this.label2.TabIndex = 38;
            this.label2.Text = "From Date";
            // 
            // dtFromDate
            // 
            this.dtFromDate.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtFromDate.Location = new System.Drawing.Point(79, 18);
            this.dtFromDate.Name = "dtFromDate";
            this.dtFromDate.Size = new System.Drawing.Size(126, 23);
            this.dtFromDate.TabIndex = 37;
            // 
            // lstTechnician
            // 
            this.lstTechnician.Enabled = false;
            this.lstTechnician.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTechnician.FormattingEnabled = true;
            this.lstTechnician.Location = new System.Drawing.Point(529, 15);
            this.lstTechnician.Name = "lstTechnician";
            this.lstTechnician.Size = new System.Drawing.Size(138, 24);
            this.lstTechnician.TabIndex = 49;
            this.lstTechnician.SelectedIndexChanged += new System.EventHandler(this.lstHelper_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(403, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 16);
            this.label8.TabIndex = 50;
            this.label8.Text = "Technician Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(1166, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 14);
            this.label3.TabIndex = 51;
            this.label3.Text = "RM1";
            this.label3.Visible = false;
            // 
            // txtRMNo
            // 
            this.txtRMNo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRMNo.Location = new System.Drawing.Point(1204, 30);
            this.txtRMNo.Name = "txtRMNo";
            this.txtRMNo.Size = new System.Drawing.Size(22, 22);
            this.txtRMNo.TabIndex = 52;
            this.txtRMNo.Visible = false;
            // 
            // LstSew
            // 
            this.LstSew.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LstSew.Enabled = false;
            this.LstSew.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LstSew.FormattingEnabled = true;
            this.LstSew.Location = new System.Drawing.Point(1232, 30);
            this.LstSew.Name = "LstSew";
            this.LstSew.Size = new System.Drawing.Size(20, 22);
            this.LstSew.TabIndex = 53;
            this.LstSew.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(1166, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 14);
            this.label4.TabIndex = 54;
            this.label4.Text = "Sew Name";
            this.label4.Visible = false;
            // 
            // btmTCRReceipts
            // 
            this.btmTCRReceipts.BackColor = System.Drawing.Color.LavenderBlush;
            this.btmTCRReceipts.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btmTCRReceipts.Location = new System.Drawing.Point(968, 6);
            this.btmTCRReceipts.Name = "btmTCRReceipts";
            this.btmTCRReceipts.Size = new System.Drawing.Size(129, 36);
            this.btmTCRReceipts.TabIndex = 55;
            this.btmTCRReceipts.Text = "TCR Receipts";
            this.btmTCRReceipts.UseVisualStyleBackColor = false;
            this.btmTCRReceipts.Click += new System.EventHandler(this.btmTCRReceipts_Click);
            // 
            // frmBookIssueReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.RosyBrown;
            this.ClientSize = new System.Drawing.Size(1109, 498);
            this.Controls.Add(this.btmTCRReceipts);
            this.Controls.Add(this.LstSew);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtRMNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lstTechnician);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.btnUpdateExcel);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtTOdate);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dtFromDate);
            this.Controls.Add(this.panel1);
            this.Name = "frmBookIssueReports";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Technician Service Amount";
            this.Load += new System.EventHandler(this.frmAudite_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgHelperEfficiency)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnUpdateExcel;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dtTOdate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtFromDate;
        private System.Windows.Forms.DataGridView dgHelperEfficiency;
        private System.Windows.Forms.ComboBox lstTechnician;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtRMNo;
        private System.Windows.Forms.ComboBox LstSew;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btmTCRReceipts;
        private System.Windows.Forms.DataGridViewButtonColumn Receipts;
    }
}
