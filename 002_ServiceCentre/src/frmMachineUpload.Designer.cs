namespace ServiceCentre
{
    partial class frmMachineUpload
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
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.txtfilename = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtsheetname = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.CustomerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BrandName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MachineType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tonne = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ModelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerialNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ODUModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Outdoorserial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IDUModel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Indoorserial = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InstallationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(657, 13);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(271, 14);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(51, 23);
            this.btnBrowse.TabIndex = 9;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(576, 13);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 10;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // txtfilename
            // 
            this.txtfilename.Location = new System.Drawing.Point(69, 16);
            this.txtfilename.Name = "txtfilename";
            this.txtfilename.ReadOnly = true;
            this.txtfilename.Size = new System.Drawing.Size(196, 20);
            this.txtfilename.TabIndex = 7;
            this.txtfilename.TextChanged += new System.EventHandler(this.txtfilename_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "File Name : ";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // txtsheetname
            // 
            this.txtsheetname.Location = new System.Drawing.Point(409, 15);
            this.txtsheetname.Name = "txtsheetname";
            this.txtsheetname.Size = new System.Drawing.Size(125, 20);
            this.txtsheetname.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(328, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Sheet Name : ";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CustomerId,
            this.BrandName,
            this.MachineType,
            this.Tonne,
            this.ModelName,
            this.SerialNo,
            this.ODUModel,
            this.Outdoorserial,
            this.IDUModel,
            this.Indoorserial,
            this.InstallationDate});
            this.dgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv.Location = new System.Drawing.Point(11, 48);
            this.dgv.Name = "dgv";
            this.dgv.Size = new System.Drawing.Size(1059, 302);
            this.dgv.TabIndex = 11;
            this.dgv.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellContentClick);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 356);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1052, 23);
            this.progressBar1.TabIndex = 0;
            // 
            // CustomerId
            // 
            this.CustomerId.HeaderText = "CustomerId";
            this.CustomerId.Name = "CustomerId";
            // 
            // BrandName
            // 
            this.BrandName.HeaderText = "BrandName";
            this.BrandName.Name = "BrandName";
            // 
            // MachineType
            // 
            this.MachineType.HeaderText = "MachineType";
            this.MachineType.Name = "MachineType";
            // 
            // Tonne
            // 
            this.Tonne.HeaderText = "Tonne";
            this.Tonne.Name = "Tonne";
            // 
            // ModelName
            // 
            this.ModelName.HeaderText = "ModelName";
            this.ModelName.Name = "ModelName";
            // 
            // SerialNo
            // 
            this.SerialNo.HeaderText = "SerialNo";
            this.SerialNo.Name = "SerialNo";
            // 
            // ODUModel
            // 
            this.ODUModel.HeaderText = "ODUModel";
            this.ODUModel.Name = "ODUModel";
            // 
            // Outdoorserial
            // 
            this.Outdoorserial.HeaderText = "Outdoorserial";
            this.Outdoorserial.Name = "Outdoorserial";
            // 
            // IDUModel
            // 
            this.IDUModel.HeaderText = "IDUModel";
            this.IDUModel.Name = "IDUModel";
            // 
            // Indoorserial
            // 
            this.Indoorserial.HeaderText = "Indoorserial";
            this.Indoorserial.Name = "Indoorserial";
            // 
            // InstallationDate
            // 
            this.InstallationDate.HeaderText = "InstallationDate";
            this.InstallationDate.Name = "InstallationDate";
            this.InstallationDate.Visible = false;
            // 
            // frmMachineUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1076, 386);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.dgv);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.txtfilename);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtsheetname);
            this.Controls.Add(this.label1);
            this.Name = "frmMachineUpload";
            this.Text = "frmMachineUpload";
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.TextBox txtfilename;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtsheetname;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerId;
        private System.Windows.Forms.DataGridViewTextBoxColumn BrandName;
        private System.Windows.Forms.DataGridViewTextBoxColumn MachineType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tonne;
        private System.Windows.Forms.DataGridViewTextBoxColumn ModelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn ODUModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Outdoorserial;
        private System.Windows.Forms.DataGridViewTextBoxColumn IDUModel;
        private System.Windows.Forms.DataGridViewTextBoxColumn Indoorserial;
        private System.Windows.Forms.DataGridViewTextBoxColumn InstallationDate;
    }
}
