namespace ServiceCentre
{
    partial class frmInvoiceSelectForReceipt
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lstInvoice = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnContract = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstInvoice
            // 
            this.lstInvoice.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstInvoice.FormattingEnabled = true;
            this.lstInvoice.Location = new System.Drawing.Point(12, 12);
            this.lstInvoice.Name = "lstInvoice";
            this.lstInvoice.Size = new System.Drawing.Size(801, 293);
            this.lstInvoice.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(354, 311);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnContract
            // 
            this.btnContract.Location = new System.Drawing.Point(74, 311);
            this.btnContract.Name = "btnContract";
            this.btnContract.Size = new System.Drawing.Size(75, 23);
            this.btnContract.TabIndex = 11;
            this.btnContract.Text = "UPDATE";
            this.btnContract.UseVisualStyleBackColor = true;
            this.btnContract.Visible = false;
            this.btnContract.Click += new System.EventHandler(this.btnContract_Click);
            // 
            // frmInvoiceSelectForReceipt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 337);
            this.Controls.Add(this.btnContract);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstInvoice);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmInvoiceSelectForReceipt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Machines";
            this.Load += new System.EventHandler(this.frmMachineSelectForContract_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckedListBox lstInvoice;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnContract;
    }
}
