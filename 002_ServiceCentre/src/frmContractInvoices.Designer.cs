namespace ServiceCentre
{
    partial class frmContractInvoices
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmContractInvoices));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.SaveInvoices = new System.Windows.Forms.ToolStripButton();
            this.DeleteInvoices = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.lblJobStatus = new System.Windows.Forms.ToolStripLabel();
            this.dgInvoices = new System.Windows.Forms.DataGridView();
            this.InvoiceId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Month = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Amount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Deductions = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Tax = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TDS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NetAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReceiptId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChequeNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ChequeDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Bank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Discount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AmountReceived = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreditNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreditNoteDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInvoices)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SaveInvoices,
            this.DeleteInvoices,
            this.bindingNavigatorSeparator1,
            this.lblJobStatus});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(748, 36);
            this.toolStrip1.TabIndex = 11;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // SaveInvoices
            // 
            this.SaveInvoices.AutoSize = false;
            this.SaveInvoices.Image = global::ServiceCentre.Properties.Resources.Save;
            this.SaveInvoices.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveInvoices.Name = "SaveInvoices";
            this.SaveInvoices.Size = new System.Drawing.Size(40, 33);
            this.SaveInvoices.Text = "Save";
            this.SaveInvoices.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SaveInvoices.Click += new System.EventHandler(this.SaveInvoices_Click);
            // 
            // DeleteInvoices
            // 
            this.DeleteInvoices.AutoSize = false;
            this.DeleteInvoices.Image = ((System.Drawing.Image)(resources.GetObject("DeleteInvoices.Image")));
            this.DeleteInvoices.Name = "DeleteInvoices";
            this.DeleteInvoices.RightToLeftAutoMirrorImage = true;
            this.DeleteInvoices.Size = new System.Drawing.Size(40, 33);
            this.DeleteInvoices.Text = "Delete";
            this.DeleteInvoices.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DeleteInvoices.Click += new System.EventHandler(this.DeleteInvoices_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // lblJobStatus
            // 
            this.lblJobStatus.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblJobStatus.AutoSize = false;
            this.lblJobStatus.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJobStatus.Name = "lblJobStatus";
            this.lblJobStatus.Size = new System.Drawing.Size(100, 22);
            // 
            // dgInvoices
            // 
            this.dgInvoices.AllowUserToAddRows = false;
            this.dgInvoices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgInvoices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.InvoiceId,
            this.Description,
            this.Month,
            this.Amount,
            this.Deductions,
            this.Tax,
            this.Total,
            this.TDS,
            this.NetAmount,
            this.ReceiptId,
            this.ChequeNum,
            this.ChequeDate,
            this.Bank,
            this.Discount,
            this.AmountReceived,
            this.CreditNote,
            this.CreditNoteDate});
            this.dgInvoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgInvoices.Location = new System.Drawing.Point(0, 36);
            this.dgInvoices.Name = "dgInvoices";
            this.dgInvoices.Size = new System.Drawing.Size(748, 184);
            this.dgInvoices.TabIndex = 12;
            this.dgInvoices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgInvoices_CellContentClick);
            // 
            // InvoiceId
            // 
            this.InvoiceId.HeaderText = "Invoice No.";
            this.InvoiceId.Name = "InvoiceId";
            this.InvoiceId.ReadOnly = true;
            // 
            // Description
            // 
            this.Description.HeaderText = "Description";
            this.Description.Name = "Description";
            // 
            // Month
            // 
            this.Month.HeaderText = "Month";
            this.Month.Name = "Month";
            // 
            // Amount
            // 
            this.Amount.HeaderText = "Amount";
            this.Amount.Name = "Amount";
            // 
            // Deductions
            // 
            this.Deductions.HeaderText = "Deductions";
            this.Deductions.Name = "Deductions";
            // 
            // Tax
            // 
            this.Tax.HeaderText = "Tax";
            this.Tax.Name = "Tax";
            // 
            // Total
            // 
            this.Total.HeaderText = "Total";
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            // 
            // TDS
            // 
            this.TDS.HeaderText = "TDS";
            this.TDS.Name = "TDS";
            // 
            // NetAmount
            // 
            this.NetAmount.HeaderText = "NetAmount";
            this.NetAmount.Name = "NetAmount";
            this.NetAmount.ReadOnly = true;
            // 
            // ReceiptId
            // 
            this.ReceiptId.HeaderText = "Receipt No.";
            this.ReceiptId.Name = "ReceiptId";
            this.ReceiptId.ReadOnly = true;
            // 
            // ChequeNum
            // 
            this.ChequeNum.HeaderText = "Cheque No.";
            this.ChequeNum.Name = "ChequeNum";
            // 
            // ChequeDate
            // 
            this.ChequeDate.HeaderText = "Cheque Date";
            this.ChequeDate.Name = "ChequeDate";
            // 
            // Bank
            // 
            this.Bank.HeaderText = "Bank";
            this.Bank.Name = "Bank";
            // 
            // Discount
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Discount.DefaultCellStyle = dataGridViewCellStyle1;
            this.Discount.HeaderText = "Discount";
            this.Discount.Name = "Discount";
            // 
            // AmountReceived
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.AmountReceived.DefaultCellStyle = dataGridViewCellStyle2;
            this.AmountReceived.HeaderText = "Amount Received";
            this.AmountReceived.Name = "AmountReceived";
            // 
            // CreditNote
            // 
            this.CreditNote.HeaderText = "Credit Note";
            this.CreditNote.Name = "CreditNote";
            // 
            // CreditNoteDate
            // 
            this.CreditNoteDate.HeaderText = "Credit Note Date";
            this.CreditNoteDate.Name = "CreditNoteDate";
            // 
            // frmContractInvoices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(748, 220);
            this.Controls.Add(this.dgInvoices);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmContractInvoices";
            this.Text = "Contract Invoices";
            this.Load += new System.EventHandler(this.frmContractInvoices_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgInvoices)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton SaveInvoices;
        private System.Windows.Forms.ToolStripButton DeleteInvoices;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripLabel lblJobStatus;
        private System.Windows.Forms.DataGridView dgInvoices;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceId;
        private System.Windows.Forms.DataGridViewTextBoxColumn Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn Month;
        private System.Windows.Forms.DataGridViewTextBoxColumn Amount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Deductions;
        private System.Windows.Forms.DataGridViewTextBoxColumn Tax;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn TDS;
        private System.Windows.Forms.DataGridViewTextBoxColumn NetAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReceiptId;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChequeNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn ChequeDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Bank;
        private System.Windows.Forms.DataGridViewTextBoxColumn Discount;
        private System.Windows.Forms.DataGridViewTextBoxColumn AmountReceived;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreditNote;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreditNoteDate;
    }
}
