namespace ServiceCentre
{
    public partial class frmInvoiceSparesBeforeTax
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cboParty;
        private System.Windows.Forms.TextBox txtNetAmount;
        private System.Windows.Forms.TextBox txtOther;
        private System.Windows.Forms.TextBox txtDisc;
        private System.Windows.Forms.TextBox txtAmount;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.TextBox txtQty;
        internal System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtInvoiceId;
        private System.Windows.Forms.DateTimePicker dtpSaleDate;
        internal System.Windows.Forms.Label Label1;
        internal System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnUpdateRow;
        private System.Windows.Forms.ComboBox cboProduct;
        private System.Windows.Forms.Button btnPayment;
        private System.Windows.Forms.DataGridView dgItems;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtReference;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton EditCustomerInvoice;
        private System.Windows.Forms.ToolStripButton SaveCustomerInvoice;
        private System.Windows.Forms.ToolStripButton DeleteInvoice;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripButton printInvoice;
        private System.Windows.Forms.TextBox txtTax;
        internal System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtGrossAmt;
        private System.Windows.Forms.ToolStripButton PriceListView;
        private System.Windows.Forms.ComboBox lstTax;
        internal System.Windows.Forms.Label lblTax;
        internal System.Windows.Forms.Label lblRefNum;
        private System.Windows.Forms.TextBox txtRefId;
        internal System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox lstUnit;
        private System.Windows.Forms.ToolStripButton btnPrintDC;
        private System.Windows.Forms.TextBox txtDeliveryAddress;
        internal System.Windows.Forms.Label lblDeliveryAt;
        private System.Windows.Forms.ToolStripButton btnNewInvoice;
        private System.Windows.Forms.ToolStripButton btnFindInvoice;
        private System.Windows.Forms.ComboBox cboCustomer;
        internal System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.TextBox txtDCNumber;
        internal System.Windows.Forms.Label lblDCNumber;
        private System.Windows.Forms.TextBox txtTaxTotalAmount;
        internal System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSerials;
        private System.Windows.Forms.TextBox txtSerialCount;
        internal System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnCustomer;
        internal System.Windows.Forms.Label lblSpareID;
        private System.Windows.Forms.TextBox txtSpareID;
        private mtDynamicBrowser PriceListForm;

        #region Component Designer generated code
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cboParty = new System.Windows.Forms.ComboBox();
            this.txtNetAmount = new System.Windows.Forms.TextBox();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtSerialCount = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtDeliveryAddress = new System.Windows.Forms.TextBox();
            this.lblDeliveryAt = new System.Windows.Forms.Label();
            this.cboProduct = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lstUnit = new System.Windows.Forms.ComboBox();
            this.lstTax = new System.Windows.Forms.ComboBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.dgItems = new System.Windows.Forms.DataGridView();
            this.btnPayment = new System.Windows.Forms.Button();
            this.btnUpdateRow = new System.Windows.Forms.Button();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.txtTaxTotalAmount = new System.Windows.Forms.TextBox();
            this.txtGrossAmt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtInvoiceId = new System.Windows.Forms.TextBox();
            this.dtpSaleDate = new System.Windows.Forms.DateTimePicker();
            this.Label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewInvoice = new System.Windows.Forms.ToolStripButton();
            this.EditCustomerInvoice = new System.Windows.Forms.ToolStripButton();
            this.SaveCustomerInvoice = new System.Windows.Forms.ToolStripButton();
            this.btnFindInvoice = new System.Windows.Forms.ToolStripButton();
            this.DeleteInvoice = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printInvoice = new System.Windows.Forms.ToolStripButton();
            this.btnPrintDC = new System.Windows.Forms.ToolStripButton();
            this.PriceListView = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblSpareID = new System.Windows.Forms.Label();
            this.txtSpareID = new System.Windows.Forms.TextBox();
            this.btnCustomer = new System.Windows.Forms.Button();
            this.txtSerials = new System.Windows.Forms.TextBox();
            this.txtDCNumber = new System.Windows.Forms.TextBox();
            this.lblDCNumber = new System.Windows.Forms.Label();
            this.cboCustomer = new System.Windows.Forms.ComboBox();
            this.lblRefNum = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.txtRefId = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboParty
            // 
            this.cboParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParty.FormattingEnabled = true;
            this.cboParty.Location = new System.Drawing.Point(68, 31);
            this.cboParty.Name = "cboParty";
            this.cboParty.Size = new System.Drawing.Size(263, 21);
            this.cboParty.TabIndex = 1;
            // 
            // txtNetAmount
            // 
            this.txtNetAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNetAmount.Location = new System.Drawing.Point(652, 277);
            this.txtNetAmount.Name = "txtNetAmount";
            this.txtNetAmount.ReadOnly = true;
            this.txtNetAmount.Size = new System.Drawing.Size(99, 22);
            this.txtNetAmount.TabIndex = 11;
            this.txtNetAmount.Text = "0.00";
            this.txtNetAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOther
            // 
            this.txtOther.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOther.Location = new System.Drawing.Point(652, 249);
            this.txtOther.Name = "txtOther";
            this.txtOther.Size = new System.Drawing.Size(99, 22);
            this.txtOther.TabIndex = 10;
            this.txtOther.Text = "0.00";
            this.txtOther.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOther.TextChanged += new System.EventHandler(this.txtOther_TextChanged);
            // 
            // txtDisc
            // 
            this.txtDisc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisc.Location = new System.Drawing.Point(652, 226);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new System.Drawing.Size(99, 22);
            this.txtDisc.TabIndex = 9;
            this.txtDisc.Text = "0.00";
            this.txtDisc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisc.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.Location = new System.Drawing.Point(653, 24);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(94, 22);
            this.txtAmount.TabIndex = 6;
            this.txtAmount.Text = "0.00";
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            // 
            // label12
            // 
            this.label12.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(561, 280);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(81, 14);
            this.label12.TabIndex = 20;
            this.label12.Text = "Net Amount";
            // 
            // label11
            // 
            this.label11.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(575, 252);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 14);
            this.label11.TabIndex = 20;
            this.label11.Text = "Round off";
            // 
            // label10
            // 
            this.label10.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(581, 229);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 14);
            this.label10.TabIndex = 20;
            this.label10.Text = "Discount";
            // 
            // txtRate
            // 
            this.txtRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRate.Location = new System.Drawing.Point(487, 24);
            this.txtRate.Name = "txtRate";
            this.txtRate.ReadOnly = true;
            this.txtRate.Size = new System.Drawing.Size(86, 22);
            this.txtRate.TabIndex = 4;
            this.txtRate.Text = "0.0";
            this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRate.TextChanged += new System.EventHandler(this.txtRate_TextChanged);
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(331, 24);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(79, 22);
            this.txtQty.TabIndex = 2;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            // 
            // label9
            // 
            this.label9.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label9.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(654, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(94, 19);
            this.label9.TabIndex = 21;
            this.label9.Text = "Amount";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtSerialCount);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.txtDeliveryAddress);
            this.panel1.Controls.Add(this.lblDeliveryAt);
            this.panel1.Controls.Add(this.cboProduct);
            this.panel1.Controls.Add(this.lblUnit);
            this.panel1.Controls.Add(this.lstUnit);
            this.panel1.Controls.Add(this.lstTax);
            this.panel1.Controls.Add(this.lblTax);
            this.panel1.Controls.Add(this.dgItems);
            this.panel1.Controls.Add(this.btnPayment);
            this.panel1.Controls.Add(this.btnUpdateRow);
            this.panel1.Controls.Add(this.txtNetAmount);
            this.panel1.Controls.Add(this.txtTax);
            this.panel1.Controls.Add(this.txtOther);
            this.panel1.Controls.Add(this.txtTaxTotalAmount);
            this.panel1.Controls.Add(this.txtGrossAmt);
            this.panel1.Controls.Add(this.txtDisc);
            this.panel1.Controls.Add(this.txtAmount);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtRate);
            this.panel1.Controls.Add(this.txtQty);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(11, 137);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(776, 340);
            this.panel1.TabIndex = 33;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // txtSerialCount
            // 
            this.txtSerialCount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialCount.Location = new System.Drawing.Point(409, 24);
            this.txtSerialCount.Name = "txtSerialCount";
            this.txtSerialCount.ReadOnly = true;
            this.txtSerialCount.Size = new System.Drawing.Size(79, 22);
            this.txtSerialCount.TabIndex = 3;
            this.txtSerialCount.Text = "0";
            this.txtSerialCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label15.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label15.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(407, 4);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(81, 19);
            this.label15.TabIndex = 40;
            this.label15.Text = "Serials";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDeliveryAddress
            // 
            this.txtDeliveryAddress.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeliveryAddress.Location = new System.Drawing.Point(7, 247);
            this.txtDeliveryAddress.MaxLength = 500;
            this.txtDeliveryAddress.Multiline = true;
            this.txtDeliveryAddress.Name = "txtDeliveryAddress";
            this.txtDeliveryAddress.Size = new System.Drawing.Size(401, 58);
            this.txtDeliveryAddress.TabIndex = 34;
            this.txtDeliveryAddress.Visible = false;
            // 
            // lblDeliveryAt
            // 
            this.lblDeliveryAt.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblDeliveryAt.AutoSize = true;
            this.lblDeliveryAt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDeliveryAt.Location = new System.Drawing.Point(4, 231);
            this.lblDeliveryAt.Name = "lblDeliveryAt";
            this.lblDeliveryAt.Size = new System.Drawing.Size(79, 14);
            this.lblDeliveryAt.TabIndex = 35;
            this.lblDeliveryAt.Text = "Delivery at:";
            this.lblDeliveryAt.Visible = false;
            // 
            // cboProduct
            // 
            this.cboProduct.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboProduct.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProduct.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboProduct.FormattingEnabled = true;
            this.cboProduct.Location = new System.Drawing.Point(0, 24);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new System.Drawing.Size(289, 22);
            this.cboProduct.TabIndex = 0;
            this.cboProduct.LostFocus += new System.EventHandler(this.cboProduct_LostFocus);
            this.cboProduct.SelectedIndexChanged += new System.EventHandler(this.cboProduct_SelectedIndexChanged);
            this.cboProduct.GotFocus += new System.EventHandler(this.cboProduct_GotFocus);
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblUnit.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblUnit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(246, 4);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(85, 19);
            this.lblUnit.TabIndex = 33;
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUnit.Visible = false;
            // 
            // lstUnit
            // 
            this.lstUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstUnit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstUnit.FormattingEnabled = true;
            this.lstUnit.Location = new System.Drawing.Point(292, 24);
            this.lstUnit.Name = "lstUnit";
            this.lstUnit.Size = new System.Drawing.Size(39, 22);
            this.lstUnit.TabIndex = 2;
            this.lstUnit.Visible = false;
            // 
            // lstTax
            // 
            this.lstTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTax.FormattingEnabled = true;
            this.lstTax.Location = new System.Drawing.Point(572, 24);
            this.lstTax.Name = "lstTax";
            this.lstTax.Size = new System.Drawing.Size(82, 22);
            this.lstTax.TabIndex = 5;
            // 
            // lblTax
            // 
            this.lblTax.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblTax.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(571, 4);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(83, 19);
            this.lblTax.TabIndex = 31;
            this.lblTax.Text = "Tax";
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgItems
            // 
            this.dgItems.AllowUserToAddRows = false;
            this.dgItems.AllowUserToDeleteRows = false;
            this.dgItems.AllowUserToOrderColumns = true;
            this.dgItems.AllowUserToResizeColumns = false;
            this.dgItems.AllowUserToResizeRows = false;
            this.dgItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgItems.ColumnHeadersVisible = false;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgItems.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgItems.Location = new System.Drawing.Point(3, 52);
            this.dgItems.MultiSelect = false;
            this.dgItems.Name = "dgItems";
            this.dgItems.ReadOnly = true;
            this.dgItems.RowHeadersVisible = false;
            this.dgItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgItems.Size = new System.Drawing.Size(748, 150);
            this.dgItems.TabIndex = 29;
            this.dgItems.TabStop = false;
            this.dgItems.SelectionChanged += new System.EventHandler(this.dgItems_SelectionChanged);
            // 
            // btnPayment
            // 
            this.btnPayment.Location = new System.Drawing.Point(3, 207);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new System.Drawing.Size(99, 23);
            this.btnPayment.TabIndex = 13;
            this.btnPayment.TabStop = false;
            this.btnPayment.Text = "&Payment Details";
            this.btnPayment.UseVisualStyleBackColor = true;
            this.btnPayment.Visible = false;
            // 
            // btnUpdateRow
            // 
            this.btnUpdateRow.Location = new System.Drawing.Point(753, 24);
            this.btnUpdateRow.Name = "btnUpdateRow";
            this.btnUpdateRow.Size = new System.Drawing.Size(20, 23);
            this.btnUpdateRow.TabIndex = 7;
            this.btnUpdateRow.Text = ">";
            this.btnUpdateRow.UseVisualStyleBackColor = true;
            this.btnUpdateRow.Click += new System.EventHandler(this.btnUpdateRow_Click);
            // 
            // txtTax
            // 
            this.txtTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTax.Location = new System.Drawing.Point(652, 203);
            this.txtTax.Name = "txtTax";
            this.txtTax.Size = new System.Drawing.Size(99, 22);
            this.txtTax.TabIndex = 8;
            this.txtTax.Text = "0.00";
            this.txtTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTax.TextChanged += new System.EventHandler(this.txtOther_TextChanged);
            // 
            // txtTaxTotalAmount
            // 
            this.txtTaxTotalAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxTotalAmount.Location = new System.Drawing.Point(285, 203);
            this.txtTaxTotalAmount.Name = "txtTaxTotalAmount";
            this.txtTaxTotalAmount.Size = new System.Drawing.Size(99, 22);
            this.txtTaxTotalAmount.TabIndex = 9;
            this.txtTaxTotalAmount.Text = "0.00";
            this.txtTaxTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxTotalAmount.Visible = false;
            this.txtTaxTotalAmount.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // txtGrossAmt
            // 
            this.txtGrossAmt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrossAmt.Location = new System.Drawing.Point(180, 203);
            this.txtGrossAmt.Name = "txtGrossAmt";
            this.txtGrossAmt.Size = new System.Drawing.Size(99, 22);
            this.txtGrossAmt.TabIndex = 9;
            this.txtGrossAmt.Text = "0.00";
            this.txtGrossAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGrossAmt.Visible = false;
            this.txtGrossAmt.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // label4
            // 
            this.label4.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(4, 317);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(265, 14);
            this.label4.TabIndex = 20;
            this.label4.Text = "* Tax split-up will be available in Printout";
            // 
            // label14
            // 
            this.label14.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(613, 206);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(37, 14);
            this.label14.TabIndex = 20;
            this.label14.Text = "Tax*";
            // 
            // label7
            // 
            this.label7.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label7.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(486, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 19);
            this.label7.TabIndex = 21;
            this.label7.Text = "Rate";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(331, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 19);
            this.label6.TabIndex = 21;
            this.label6.Text = "Quantity";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(4, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(285, 19);
            this.label5.TabIndex = 21;
            this.label5.Text = "Product";
            // 
            // txtReference
            // 
            this.txtReference.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReference.Location = new System.Drawing.Point(545, 57);
            this.txtReference.MaxLength = 10;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(206, 22);
            this.txtReference.TabIndex = 5;
            // 
            // label8
            // 
            this.label8.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(489, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 14);
            this.label8.TabIndex = 29;
            this.label8.Text = "PO No.";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInvoiceId
            // 
            this.txtInvoiceId.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvoiceId.Location = new System.Drawing.Point(545, 4);
            this.txtInvoiceId.MaxLength = 10;
            this.txtInvoiceId.Name = "txtInvoiceId";
            this.txtInvoiceId.Size = new System.Drawing.Size(206, 22);
            this.txtInvoiceId.TabIndex = 3;
            // 
            // dtpSaleDate
            // 
            this.dtpSaleDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpSaleDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSaleDate.Location = new System.Drawing.Point(68, 2);
            this.dtpSaleDate.Name = "dtpSaleDate";
            this.dtpSaleDate.Size = new System.Drawing.Size(100, 22);
            this.dtpSaleDate.TabIndex = 0;
            this.dtpSaleDate.ValueChanged += new System.EventHandler(this.dtpSaleDate_ValueChanged);
            // 
            // Label1
            // 
            this.Label1.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(-1, 7);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(41, 14);
            this.Label1.TabIndex = 28;
            this.Label1.Text = "Date ";
            // 
            // label3
            // 
            this.label3.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(462, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 14);
            this.label3.TabIndex = 29;
            this.label3.Text = "Invoice No.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 14);
            this.label2.TabIndex = 26;
            this.label2.Text = "Party ";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewInvoice,
            this.EditCustomerInvoice,
            this.SaveCustomerInvoice,
            this.btnFindInvoice,
            this.DeleteInvoice,
            this.bindingNavigatorSeparator1,
            this.printInvoice,
            this.btnPrintDC,
            this.PriceListView});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(787, 36);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnNewInvoice
            // 
            this.btnNewInvoice.AutoSize = false;
            this.btnNewInvoice.Image = global::ServiceCentre.Properties.Resources.Document;
            this.btnNewInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewInvoice.Name = "btnNewInvoice";
            this.btnNewInvoice.Size = new System.Drawing.Size(40, 33);
            this.btnNewInvoice.Text = "New";
            this.btnNewInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnNewInvoice.ToolTipText = "New";
            this.btnNewInvoice.Visible = false;
            this.btnNewInvoice.Click += new System.EventHandler(this.btnNewInvoice_Click);
            // 
            // EditCustomerInvoice
            // 
            this.EditCustomerInvoice.AutoSize = false;
            this.EditCustomerInvoice.Image = global::ServiceCentre.Properties.Resources.Comment;
            this.EditCustomerInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditCustomerInvoice.Name = "EditCustomerInvoice";
            this.EditCustomerInvoice.Size = new System.Drawing.Size(40, 33);
            this.EditCustomerInvoice.Text = "Edit";
            this.EditCustomerInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.EditCustomerInvoice.Visible = false;
            this.EditCustomerInvoice.Click += new System.EventHandler(this.EditCustomerInvoice_Click);
            // 
            // SaveCustomerInvoice
            // 
            this.SaveCustomerInvoice.AutoSize = false;
            this.SaveCustomerInvoice.Image = global::ServiceCentre.Properties.Resources.Save;
            this.SaveCustomerInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveCustomerInvoice.Name = "SaveCustomerInvoice";
            this.SaveCustomerInvoice.Size = new System.Drawing.Size(40, 33);
            this.SaveCustomerInvoice.Text = "Save";
            this.SaveCustomerInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SaveCustomerInvoice.ToolTipText = "Save (Ctrl+S)";
            this.SaveCustomerInvoice.Click += new System.EventHandler(this.SaveCustomerInvoice_Click);
            // 
            // btnFindInvoice
            // 
            this.btnFindInvoice.AutoSize = false;
            this.btnFindInvoice.Image = global::ServiceCentre.Properties.Resources.Find;
            this.btnFindInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFindInvoice.Name = "btnFindInvoice";
            this.btnFindInvoice.Size = new System.Drawing.Size(40, 33);
            this.btnFindInvoice.Text = "Find";
            this.btnFindInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFindInvoice.Visible = false;
            this.btnFindInvoice.Click += new System.EventHandler(this.btnFindInvoice_Click);
            // 
            // DeleteInvoice
            // 
            this.DeleteInvoice.AutoSize = false;
            this.DeleteInvoice.Image = global::ServiceCentre.Properties.Resources.Delete;
            this.DeleteInvoice.Name = "DeleteInvoice";
            this.DeleteInvoice.RightToLeftAutoMirrorImage = true;
            this.DeleteInvoice.Size = new System.Drawing.Size(40, 33);
            this.DeleteInvoice.Text = "Delete";
            this.DeleteInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DeleteInvoice.Click += new System.EventHandler(this.DeleteInvoice_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // printInvoice
            // 
            this.printInvoice.Image = global::ServiceCentre.Properties.Resources.printer;
            this.printInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printInvoice.Name = "printInvoice";
            this.printInvoice.Size = new System.Drawing.Size(36, 35);
            this.printInvoice.Text = "Print";
            this.printInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.printInvoice.Visible = false;
            this.printInvoice.Click += new System.EventHandler(this.printInvoice_Click);
            // 
            // btnPrintDC
            // 
            this.btnPrintDC.Image = global::ServiceCentre.Properties.Resources.printer;
            this.btnPrintDC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrintDC.Name = "btnPrintDC";
            this.btnPrintDC.Size = new System.Drawing.Size(55, 35);
            this.btnPrintDC.Text = "Print DC";
            this.btnPrintDC.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrintDC.Visible = false;
            this.btnPrintDC.Click += new System.EventHandler(this.btnPrintDC_Click);
            // 
            // PriceListView
            // 
            this.PriceListView.AutoSize = false;
            this.PriceListView.Image = global::ServiceCentre.Properties.Resources._01;
            this.PriceListView.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.PriceListView.Name = "PriceListView";
            this.PriceListView.Size = new System.Drawing.Size(85, 33);
            this.PriceListView.Text = "Price List";
            this.PriceListView.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.PriceListView.ToolTipText = "Price List";
            this.PriceListView.Click += new System.EventHandler(this.PriceListView_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblSpareID);
            this.panel2.Controls.Add(this.txtSpareID);
            this.panel2.Controls.Add(this.btnCustomer);
            this.panel2.Controls.Add(this.txtSerials);
            this.panel2.Controls.Add(this.txtDCNumber);
            this.panel2.Controls.Add(this.lblDCNumber);
            this.panel2.Controls.Add(this.txtInvoiceId);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cboCustomer);
            this.panel2.Controls.Add(this.cboParty);
            this.panel2.Controls.Add(this.Label1);
            this.panel2.Controls.Add(this.lblRefNum);
            this.panel2.Controls.Add(this.lblCustomer);
            this.panel2.Controls.Add(this.txtRefId);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtReference);
            this.panel2.Controls.Add(this.dtpSaleDate);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Location = new System.Drawing.Point(11, 39);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(776, 92);
            this.panel2.TabIndex = 35;
            // 
            // lblSpareID
            // 
            this.lblSpareID.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblSpareID.AutoSize = true;
            this.lblSpareID.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpareID.Location = new System.Drawing.Point(3, 60);
            this.lblSpareID.Name = "lblSpareID";
            this.lblSpareID.Size = new System.Drawing.Size(111, 14);
            this.lblSpareID.TabIndex = 36;
            this.lblSpareID.Text = "Spare Invoice ID";
            // 
            // txtSpareID
            // 
            this.txtSpareID.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSpareID.Location = new System.Drawing.Point(119, 56);
            this.txtSpareID.MaxLength = 10;
            this.txtSpareID.Name = "txtSpareID";
            this.txtSpareID.Size = new System.Drawing.Size(211, 22);
            this.txtSpareID.TabIndex = 35;
            this.txtSpareID.TabStop = false;
            // 
            // btnCustomer
            // 
            this.btnCustomer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCustomer.Location = new System.Drawing.Point(337, 58);
            this.btnCustomer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(45, 19);
            this.btnCustomer.TabIndex = 32;
            this.btnCustomer.Text = "Add";
            this.btnCustomer.UseVisualStyleBackColor = true;
            this.btnCustomer.Visible = false;
            this.btnCustomer.Click += new System.EventHandler(this.btnCustomer_Click);
            // 
            // txtSerials
            // 
            this.txtSerials.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerials.Location = new System.Drawing.Point(385, 34);
            this.txtSerials.Name = "txtSerials";
            this.txtSerials.ReadOnly = true;
            this.txtSerials.Size = new System.Drawing.Size(38, 22);
            this.txtSerials.TabIndex = 31;
            this.txtSerials.TabStop = false;
            this.txtSerials.Text = "0";
            this.txtSerials.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSerials.Visible = false;
            // 
            // txtDCNumber
            // 
            this.txtDCNumber.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDCNumber.Location = new System.Drawing.Point(323, 4);
            this.txtDCNumber.MaxLength = 10;
            this.txtDCNumber.Name = "txtDCNumber";
            this.txtDCNumber.ReadOnly = true;
            this.txtDCNumber.Size = new System.Drawing.Size(117, 22);
            this.txtDCNumber.TabIndex = 1;
            this.txtDCNumber.TabStop = false;
            // 
            // lblDCNumber
            // 
            this.lblDCNumber.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblDCNumber.AutoSize = true;
            this.lblDCNumber.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDCNumber.Location = new System.Drawing.Point(267, 7);
            this.lblDCNumber.Name = "lblDCNumber";
            this.lblDCNumber.Size = new System.Drawing.Size(50, 14);
            this.lblDCNumber.TabIndex = 29;
            this.lblDCNumber.Text = "DC No.";
            // 
            // cboCustomer
            // 
            this.cboCustomer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCustomer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomer.FormattingEnabled = true;
            this.cboCustomer.Location = new System.Drawing.Point(68, 58);
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.Size = new System.Drawing.Size(263, 21);
            this.cboCustomer.TabIndex = 2;
            this.cboCustomer.Visible = false;
            // 
            // lblRefNum
            // 
            this.lblRefNum.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblRefNum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefNum.Location = new System.Drawing.Point(445, 33);
            this.lblRefNum.Name = "lblRefNum";
            this.lblRefNum.Size = new System.Drawing.Size(95, 14);
            this.lblRefNum.TabIndex = 29;
            this.lblRefNum.Text = "Reference No.";
            this.lblRefNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCustomer
            // 
            this.lblCustomer.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new System.Drawing.Point(0, 60);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(68, 14);
            this.lblCustomer.TabIndex = 26;
            this.lblCustomer.Text = "Customer";
            this.lblCustomer.Visible = false;
            // 
            // txtRefId
            // 
            this.txtRefId.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRefId.Location = new System.Drawing.Point(545, 30);
            this.txtRefId.MaxLength = 10;
            this.txtRefId.Name = "txtRefId";
            this.txtRefId.Size = new System.Drawing.Size(206, 22);
            this.txtRefId.TabIndex = 4;
            this.txtRefId.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            // 
            // frmInvoiceSparesBeforeTax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 478);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmInvoiceSparesBeforeTax";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customer Spares Invoice";
            this.Load += new System.EventHandler(this.frmInvoiceSparesBeforeTax_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInvoiceSparesBeforeTax_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
