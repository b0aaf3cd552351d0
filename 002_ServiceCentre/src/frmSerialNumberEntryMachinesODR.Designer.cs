namespace ServiceCentre
{
    partial class frmSerialNumberEntryMachinesODR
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
            this.dgSerials = new System.Windows.Forms.DataGridView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.IndoorSerialNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OutdoorSerialNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgSerials)).BeginInit();
            this.SuspendLayout();
            // 
            // dgSerials
            // 
            this.dgSerials.AllowUserToAddRows = false;
            this.dgSerials.AllowUserToDeleteRows = false;
            this.dgSerials.AllowUserToResizeColumns = false;
            this.dgSerials.AllowUserToResizeRows = false;
            this.dgSerials.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgSerials.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgSerials.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IndoorSerialNum,
            this.OutdoorSerialNum});
            this.dgSerials.Location = new System.Drawing.Point(0, 0);
            this.dgSerials.MultiSelect = false;
            this.dgSerials.Name = "dgSerials";
            this.dgSerials.RowHeadersWidth = 35;
            this.dgSerials.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgSerials.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgSerials.Size = new System.Drawing.Size(415, 220);
            this.dgSerials.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(340, 226);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(12, 226);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // IndoorSerialNum
            // 
            this.IndoorSerialNum.HeaderText = "Indoor Serial";
            this.IndoorSerialNum.Name = "IndoorSerialNum";
            this.IndoorSerialNum.Visible = false;
            // 
            // OutdoorSerialNum
            // 
            this.OutdoorSerialNum.HeaderText = "Outdoor Serial";
            this.OutdoorSerialNum.Name = "OutdoorSerialNum";
            // 
            // frmSerialNumberEntryMachinesODR
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(416, 255);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.dgSerials);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSerialNumberEntryMachinesODR";
            this.ShowInTaskbar = false;
            this.Text = "OuDoor Serial Numbers";
            this.Load += new System.EventHandler(this.frmSerialNumberEntryReplacement_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgSerials)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView dgSerials;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.DataGridViewTextBoxColumn IndoorSerialNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn OutdoorSerialNum;
    }
}
