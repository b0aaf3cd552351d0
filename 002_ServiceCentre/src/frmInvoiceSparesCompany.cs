/*
 * Windows Forms dialog for building, saving, finding, deleting and printing a customer spares
 * invoice. The constructor sets the mode through control visibility: the parameterless one shows a
 * customer picker plus New and Find buttons and hides the spare invoice id, while the job and
 * contract constructors fix the customer and leave the spare invoice id box showing. Load,
 * loadRecord, ValidateData, SaveRecord and printInvoice_Click all branch on cboCustomer.Visible or
 * txtSpareID.Visible rather than on a separate flag. Line items are typed into editor controls
 * above dgItems; btnUpdateRow_Click writes them into row CurRow, grid selection copies a row back
 * through showRow, and doTotal re-sums the grid into the totals boxes and the per-rate tax
 * dictionary that printing reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
 

namespace ServiceCentre
{
	public class frmInvoiceSparesCompany: System.Windows.Forms.Form
	{

        /// <summary>
        /// Dispose releases this container only when it is non-null; the InitializeComponent shown
        /// here does not assign it.
        /// </summary>
        private IContainer components;
		private System.Windows.Forms.ComboBox cboParty;
		private System.Windows.Forms.TextBox txtNetAmount;
		private System.Windows.Forms.TextBox txtOther;
		private System.Windows.Forms.TextBox txtDisc;
		private System.Windows.Forms.TextBox txtAmount;
        internal Label label12;
        internal Label label11;
        internal Label label10;
		private System.Windows.Forms.TextBox txtRate;
		private System.Windows.Forms.TextBox txtQty;
        internal Label label9;
		private System.Windows.Forms.Panel panel1;
        internal Label label7;
        internal Label label6;
        internal Label label5;
		private System.Windows.Forms.TextBox txtInvoiceId;
		private System.Windows.Forms.DateTimePicker dtpSaleDate;
        internal Label Label1;
        internal Label label3;
		private System.Windows.Forms.Button btnUpdateRow;
		private System.Windows.Forms.ComboBox cboProduct;
		private System.Windows.Forms.Button btnPayment;
		private System.Windows.Forms.DataGridView dgItems;
        internal Label label2;
		private System.Windows.Forms.TextBox txtReference;
        internal Label label8;
		private System.Windows.Forms.ToolStrip toolStrip1;
        private ToolStripButton EditCustomerInvoice;
		private System.Windows.Forms.ToolStripButton SaveCustomerInvoice;
		private System.Windows.Forms.ToolStripButton DeleteInvoice;
		private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
		private Panel panel2;
		private System.Windows.Forms.ToolStripButton printInvoice;
		private TextBox txtTax;
        internal Label label14;
		private TextBox txtGrossAmt;
		private System.Windows.Forms.ToolStripButton PriceListView;
		/// <summary>
		/// Rebuilt by every doTotal call: each key is a tax rate found in the grid and its value is
		/// the summed tax at that rate. Negative keys are padding that printing shows as blank
		/// slots.
		/// </summary>
		private Dictionary<float, float> dicTaxSplitUp;
		private ComboBox lstTax;
        internal Label lblTax;
        internal Label lblRefNum;
		private TextBox txtRefId;
        internal Label lblUnit;
        private ComboBox lstUnit;
		private ToolStripButton btnPrintDC;
		private TextBox txtDeliveryAddress;
        internal Label lblDeliveryAt;
        private ToolStripButton btnNewInvoice;
		private ToolStripButton btnFindInvoice;
        private ComboBox cboCustomer;
        internal Label lblCustomer;
        private TextBox txtDCNumber;
        internal Label lblDCNumber;

		/// <summary>
		/// These ids are set by the constructors, loadRecord or the Find path, and clearAll zeroes
		/// them all. SaveRecord and printing read them.
		/// </summary>
		long   CustomerId;
		long   CompanyId;
		long   JobId;
		long   ContractId;
		long   InvoiceId;
		/// <summary>
		/// Written only by ValidateData when a new spare invoice id is accepted.
		/// </summary>
		long   spareinvoice;
		/// <summary>
		/// "JOB" makes loadRecord fetch the invoice by JobId and keeps the Job Id label visible.
		/// Any other value makes it fetch by customer and contract.
		/// </summary>
		string InvoiceDetailType="JOB";
		/// <summary>
		/// Only read by validateRow, where it enables the out-of-stock prompt; nothing shown here
		/// changes it from true.
		/// </summary>
		bool   addNew=true;
		/// <summary>
		/// ValidateData checks spare invoice ids only while this is null.
		/// </summary>
		DataTable drSpareInvoice;
		private TextBox txtTaxTotalAmount;
        internal Label label4;
        /// <summary>
        /// Grid supplied from outside the form and read by btnFillJobDetail_Click. Cell 0 is a
        /// description, 1 a quantity, 2 a "YES" flag and 3 an item code.
        /// </summary>
        public DataGridView Materials;
        
        private TextBox txtSerials;
        private TextBox txtSerialCount;
        internal Label label15;
        private Button btnCustomer;
        internal Label lblSpareID;
        private TextBox txtSpareID;
        mtDynamicBrowser PriceListForm;
        /// <summary>
        /// CurRow is the grid row the editor controls are bound to. NewRow holds the index of the
        /// blank row just appended.
        /// </summary>
        int CurRow ; int NewRow;
        float CurrentQty = 0;
        /// <summary>
        /// Set when cboProduct loses focus and cleared when it gains focus. validateRow rejects a
        /// row while it is empty, so a product must have been chosen and left before a row can be
        /// stored.
        /// </summary>
        string currentProdCode = "";

        protected override void Dispose(bool disposing)
		{
			if (disposing) { 
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

        /// <summary>
        /// Designer layout. Beyond the obvious wiring, txtTax raises txtOther_TextChanged, and
        /// txtTaxTotalAmount and txtGrossAmt raise txtDisc_TextChanged. doTotal writes to all three
        /// boxes, so a call to it can re-enter doTotal through those handlers.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmInvoiceSparesCompany));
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
            this.cboParty.TabIndex = 3;
            this.cboParty.TabStop = false;
            // 
            // txtNetAmount
            // 
            this.txtNetAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNetAmount.Location = new System.Drawing.Point(607, 277);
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
            this.txtOther.Location = new System.Drawing.Point(607, 249);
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
            this.txtDisc.Location = new System.Drawing.Point(607, 226);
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
            this.txtAmount.Location = new System.Drawing.Point(611, 24);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new System.Drawing.Size(94, 22);
            this.txtAmount.TabIndex = 7;
            this.txtAmount.TabStop = false;
            this.txtAmount.Text = "0.00";
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(516, 280);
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
            this.label11.Location = new System.Drawing.Point(530, 252);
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
            this.label10.Location = new System.Drawing.Point(536, 229);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 14);
            this.label10.TabIndex = 20;
            this.label10.Text = "Discount";
            // 
            // txtRate
            // 
            this.txtRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRate.Location = new System.Drawing.Point(445, 24);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(86, 22);
            this.txtRate.TabIndex = 5;
            this.txtRate.TabStop = false;
            this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRate.TextChanged += new System.EventHandler(this.txtRate_TextChanged);
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(289, 24);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(79, 22);
            this.txtQty.TabIndex = 4;
            this.txtQty.TabStop = false;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            // 
            // label9
            // 
            this.label9.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label9.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(612, 4);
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
            this.panel1.Size = new System.Drawing.Size(740, 340);
            this.panel1.TabIndex = 33;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // txtSerialCount
            // 
            this.txtSerialCount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialCount.Location = new System.Drawing.Point(367, 24);
            this.txtSerialCount.Name = "txtSerialCount";
            this.txtSerialCount.ReadOnly = true;
            this.txtSerialCount.Size = new System.Drawing.Size(79, 22);
            this.txtSerialCount.TabIndex = 39;
            this.txtSerialCount.TabStop = false;
            this.txtSerialCount.Text = "0";
            this.txtSerialCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label15.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label15.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(365, 4);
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
            this.cboProduct.Location = new System.Drawing.Point(3, 24);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new System.Drawing.Size(287, 22);
            this.cboProduct.TabIndex = 3;
            this.cboProduct.LostFocus += new System.EventHandler(this.cboProduct_LostFocus);
            this.cboProduct.SelectedIndexChanged += new System.EventHandler(this.cboProduct_SelectedIndexChanged);
            this.cboProduct.GotFocus += new System.EventHandler(this.cboProduct_GotFocus);
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblUnit.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblUnit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(204, 4);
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
            this.lstUnit.Location = new System.Drawing.Point(250, 24);
            this.lstUnit.Name = "lstUnit";
            this.lstUnit.Size = new System.Drawing.Size(39, 22);
            this.lstUnit.TabIndex = 32;
            this.lstUnit.TabStop = false;
            this.lstUnit.Visible = false;
            // 
            // lstTax
            // 
            this.lstTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTax.FormattingEnabled = true;
            this.lstTax.Location = new System.Drawing.Point(530, 24);
            this.lstTax.Name = "lstTax";
            this.lstTax.Size = new System.Drawing.Size(82, 22);
            this.lstTax.TabIndex = 30;
            // 
            // lblTax
            // 
            this.lblTax.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblTax.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(529, 4);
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
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgItems.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgItems.Location = new System.Drawing.Point(3, 52);
            this.dgItems.MultiSelect = false;
            this.dgItems.Name = "dgItems";
            this.dgItems.ReadOnly = true;
            this.dgItems.RowHeadersVisible = false;
            this.dgItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgItems.Size = new System.Drawing.Size(728, 150);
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
            this.btnUpdateRow.Location = new System.Drawing.Point(711, 24);
            this.btnUpdateRow.Name = "btnUpdateRow";
            this.btnUpdateRow.Size = new System.Drawing.Size(20, 23);
            this.btnUpdateRow.TabIndex = 8;
            this.btnUpdateRow.TabStop = false;
            this.btnUpdateRow.Text = ">";
            this.btnUpdateRow.UseVisualStyleBackColor = true;
            this.btnUpdateRow.Click += new System.EventHandler(this.btnUpdateRow_Click);
            // 
            // txtTax
            // 
            this.txtTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTax.Location = new System.Drawing.Point(607, 203);
            this.txtTax.Name = "txtTax";
            this.txtTax.Size = new System.Drawing.Size(99, 22);
            this.txtTax.TabIndex = 10;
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
            this.label14.Location = new System.Drawing.Point(568, 206);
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
            this.label7.Location = new System.Drawing.Point(444, 4);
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
            this.label6.Location = new System.Drawing.Point(289, 4);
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
            this.txtReference.Location = new System.Drawing.Point(529, 57);
            this.txtReference.MaxLength = 10;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(126, 22);
            this.txtReference.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(473, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 14);
            this.label8.TabIndex = 29;
            this.label8.Text = "PO No.";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInvoiceId
            // 
            this.txtInvoiceId.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvoiceId.Location = new System.Drawing.Point(529, 4);
            this.txtInvoiceId.MaxLength = 10;
            this.txtInvoiceId.Name = "txtInvoiceId";
            this.txtInvoiceId.Size = new System.Drawing.Size(126, 22);
            this.txtInvoiceId.TabIndex = 1;
            this.txtInvoiceId.TabStop = false;
            // 
            // dtpSaleDate
            // 
            this.dtpSaleDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpSaleDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSaleDate.Location = new System.Drawing.Point(68, 2);
            this.dtpSaleDate.Name = "dtpSaleDate";
            this.dtpSaleDate.Size = new System.Drawing.Size(100, 22);
            this.dtpSaleDate.TabIndex = 0;
            this.dtpSaleDate.TabStop = false;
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
            this.label3.Location = new System.Drawing.Point(446, 7);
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
            this.toolStrip1.Size = new System.Drawing.Size(756, 36);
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
            this.DeleteInvoice.Image = ((System.Drawing.Image)(resources.GetObject("DeleteInvoice.Image")));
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
            this.printInvoice.Size = new System.Drawing.Size(33, 33);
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
            this.btnPrintDC.Size = new System.Drawing.Size(50, 33);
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
            this.panel2.Size = new System.Drawing.Size(740, 92);
            this.panel2.TabIndex = 35;
            // 
            // lblSpareID
            // 
            this.lblSpareID.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblSpareID.AutoSize = true;
            this.lblSpareID.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpareID.Location = new System.Drawing.Point(4, 60);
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
            this.cboCustomer.TabIndex = 3;
            this.cboCustomer.TabStop = false;
            this.cboCustomer.Visible = false;
            // 
            // lblRefNum
            // 
            this.lblRefNum.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblRefNum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefNum.Location = new System.Drawing.Point(429, 33);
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
            this.txtRefId.Location = new System.Drawing.Point(529, 30);
            this.txtRefId.MaxLength = 10;
            this.txtRefId.Name = "txtRefId";
            this.txtRefId.Size = new System.Drawing.Size(126, 22);
            this.txtRefId.TabIndex = 1;
            this.txtRefId.TabStop = false;
            this.txtRefId.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            // 
            // frmInvoiceSparesCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 478);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmInvoiceSparesCompany";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Customer Spares Invoice";
            this.Load += new System.EventHandler(this.frmInvoiceSparesCompany_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInvoiceSparesCompany_FormClosing);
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

		/// <summary>
		/// Standalone mode. Showing cboCustomer makes Load call clearAll instead of loadRecord,
		/// SaveRecord read the customer from the combo, and printing take the plain invoice-number
		/// branch. Hiding txtSpareID turns off spare id validation.
		/// </summary>
		public frmInvoiceSparesCompany()
		{
			init();
            txtSpareID.Visible = false;
            lblSpareID.Visible = false;
            lblCustomer.Visible = true;
            cboCustomer.Visible = true;
            btnNewInvoice.Visible = true;
            btnFindInvoice.Visible = true; 
            lblRefNum.Visible = false;
            txtRefId.Visible = false;

        }
		
		/// <summary>
		/// Job mode. cboCustomer keeps its hidden designer state and txtSpareID stays visible, so
		/// Load calls loadRecord, which fetches the invoice by JobId because CustomerId is expected
		/// to be above zero.
		/// </summary>
		public frmInvoiceSparesCompany(long pCustomerId,long pJobId)
		{
			init();
			CustomerId=pCustomerId;
			JobId=pJobId;
		}

        /// <summary>
        /// Contract mode. An empty pInvoiceDetailType keeps the "JOB" default, and loadRecord then
        /// looks the invoice up by JobId, which this constructor leaves at 0.
        /// </summary>
        public frmInvoiceSparesCompany(long pCustomerId, long pContractId, string pInvoiceDetailType)
        {
            init();
            CustomerId = pCustomerId;
            ContractId = pContractId;
            if (pInvoiceDetailType != "")
            {
                InvoiceDetailType = pInvoiceDetailType;
            }
        }

		/// <summary>
		/// InitializeComponent must run first because the handlers below attach to controls it
		/// creates.
		/// </summary>
		void init()
		{
			InitializeComponent();
            txtRefId.KeyUp += new KeyEventHandler(this.Navigate);
            cboProduct.KeyUp += new KeyEventHandler(this.Navigate);
            txtQty.KeyUp += new KeyEventHandler(this.Navigate);
            txtRate.KeyUp += new KeyEventHandler(this.Navigate);
            txtAmount.KeyUp += new KeyEventHandler(this.Navigate);
            dtpSaleDate.KeyUp += new KeyEventHandler(this.Navigate);
            lstTax.LostFocus += new EventHandler(this.lstTax_LostFocus);
            lstTax.KeyUp += new KeyEventHandler(this.Navigate);
            txtSerialCount.KeyUp += new KeyEventHandler(this.txtSerialCount_KeyUp);
		}

        /// <summary>
        /// Refreshes the row amount when the tax choice is left. calcRowAmt multiplies only
        /// quantity by rate, so the tax rate does not change this value.
        /// </summary>
        void lstTax_LostFocus(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        /// <summary>
        /// On Return, moves focus along product, quantity, serial count, rate, tax, amount and then
        /// the update button. Cases match each control's designer Name, and a sender with no case,
        /// such as txtRefId, keeps focus.
        /// </summary>
        void Navigate(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) return;
            switch (((Control)sender).Name)
            {
                case "dtpSaleDate":
                    cboProduct.Focus();
                    break;
                case "cboProduct":
                    txtQty.Focus();
                    break;
                case "txtQty":
                    txtSerialCount.Focus();
                    break;
                case "txtSerialCount":
                    txtRate.Focus();
                    break;
                case "txtRate":
                    lstTax.Focus();
                    break;
                case "lstTax":
                    txtAmount.Focus();
                    break;
                case "txtAmount":
                    btnUpdateRow.Focus();
                    break;
            }
        }

		/// <summary>
		/// Stores the editor into grid row CurRow. When that row is the last one, a fresh blank row
		/// is appended and made current, so the grid keeps an empty entry row at its end, and then
		/// totals are recomputed.
		/// </summary>
		void btnUpdateRow_Click(object sender, EventArgs e)
		{
			if(!validateRow()) return;
			dgItems["Product",CurRow].Value = cboProduct.Text;
			// Numeric cells hold text from CF.CurrencyString, which doTotal and SaveRecord read
			// back through CF.CurrencyValue.
			dgItems["Qty",CurRow].Value     = CF.CurrencyString(txtQty.Text);
			dgItems["Serials",CurRow].Value = txtSerials.Text;
			dgItems["SerialsCount", CurRow].Value = txtSerialCount.Text;
            dgItems["Rate",CurRow].Value    = CF.CurrencyString(txtRate.Text);
			dgItems["Tax",CurRow].Value     = CF.CurrencyString(lstTax.Text);
			dgItems["Amount",CurRow].Value  = CF.CurrencyString(txtAmount.Text);
			// The hidden prodcode column carries the item code alongside the visible description.
			dgItems["prodcode",CurRow].Value  = currentProdCode;
			if(ClientConfiguration.ShowQuantityUnit)
				dgItems["unit",CurRow].Value  = CF.stringOf(lstUnit.Text);
			// Example: with rows 0 and 1 and CurRow 1, 2 - 1 == 1, so row 2 is added and becomes
			// CurRow. Editing an earlier row adds nothing.
			if(dgItems.Rows.Count - 1 == CurRow) {
				NewRow = dgItems.Rows.Add();
				dgItems.Rows[NewRow].Selected = true;
				CurRow = NewRow;
				// Called directly so the editor is cleared from the new blank row whatever the
				// selection events did.
				showRow(CurRow);
				cboProduct.Focus();
			}
			doTotal();
			cboProduct.Focus();
		}
		
		/// <summary>
		/// The first three checks stop at the first failure. After them, a failed check only sets
		/// validate to false, so the rate, serial and stock checks can each show a message in the
		/// same call.
		/// </summary>
		bool validateRow() {
			bool validate = true;
			if(cboProduct.Text == "") { BusinessLayer.showMessageExclamation("Select Product or Description...."); cboProduct.Focus(); return false; }
			if(currentProdCode == "") { BusinessLayer.showMessageExclamation("Invalid Product...."); cboProduct.Focus(); return false; }
			if(CF.CurrencyValue(txtQty.Text) <= 0) { BusinessLayer.showMessageExclamation("Quantity should not be 0...."); txtQty.Focus(); return false; }
			if(CF.CurrencyValue(txtRate.Text) <= 0) { BusinessLayer.showMessageExclamation("Rate should not be 0...."); txtRate.Focus(); validate = false;}
            using (BusinessLayer BL = new BusinessLayer())
            {
                // For serial-tracked materials the serial count must equal the quantity. For
                // example, quantity 3 with 2 serials is rejected.
                if (BL.checkMaterialHasSerial(CF.getCodeFromListBox(cboProduct)))
                {
                    if (CF.intOf(txtQty.Text) <= 0 || CF.intOf(txtSerialCount.Text) != CF.intOf(txtQty.Text))
                    {
                        BusinessLayer.showMessageExclamation("Qty is 0 or Serial numbers not entered for required quantity");
                        txtQty.Focus();
                        validate = false;
                    }
                }

                // When the store holds less than the whole-number quantity, the user may still go
                // on. Answering No fails the row, and Yes leaves validate as the earlier checks
                // set it.
                if (addNew && CF.intOf(txtQty.Text) > 0 && BL.getMaterialQtyInStore(CF.getCodeFromListBox(cboProduct)) < CF.intOf(txtQty.Text))
                {
                    if (DialogResult.No == MessageBox.Show(this, "Material Out of Stock, Are you sure to continue.", "Confirm", MessageBoxButtons.YesNo))
                    {
                        txtQty.Focus();
                        validate = false;
                    }
                }
            }
            return validate;
		}

		/// <summary>
		/// Called once from Load. Each column width is copied from the editor control above it, so
		/// the grid lines up under the editor, and the final Rows.Add creates the first blank entry
		/// row as CurRow.
		/// </summary>
		void setupGrid() {
			dgItems.Rows.Clear();
			dgItems.Columns.Add("Product","Product");	
			if(ClientConfiguration.ShowQuantityUnit) {
				dgItems.Columns.Add("unit","unit");	
				lblUnit.Visible = true;
				lstUnit.Visible = true;
			}
			dgItems.Columns.Add("Qty","Qty");
			// Serials is hidden and holds the serial text from the serial entry dialog, while
			// SerialsCount shows how many were entered.
			dgItems.Columns.Add("Serials","Serials");
			dgItems.Columns.Add("SerialsCount", "SerialsCount");
			dgItems.Columns.Add("Rate","Rate");
			dgItems.Columns.Add("Tax","Tax");		
			dgItems.Columns.Add("Amount","Amt");
			dgItems.Columns.Add("prodcode","prodcode");
			cboProduct.Width = 287;
			dgItems.Columns["Product"].Width = cboProduct.Width - 2 ;
			if(ClientConfiguration.ShowQuantityUnit) {
				// With units shown, the product combo shrinks to make room. For example, with Left
				// 3 the unit list starts at 3 + 237 - 2 = 238 and is 50 wide.
				cboProduct.Width = 237;
				lstUnit.Left = cboProduct.Left + cboProduct.Width - 2;
				lstUnit.Width = 50;
				dgItems.Columns["Product"].Width = cboProduct.Width - 2 ;
				dgItems.Columns["unit"].Width = lstUnit.Width - 2 ;
				lstUnit.Visible = true;
				lblUnit.Visible = true;
			}
			dgItems.Columns["Qty"].Width = txtQty.Width -1;
			dgItems.Columns["SerialsCount"].Width = txtSerialCount.Width - 1;
			dgItems.Columns["Rate"].Width = txtRate.Width -1;
			dgItems.Columns["Tax"].Width = lstTax.Width -1;
			dgItems.Columns["Amount"].Width = txtAmount.Width - 2;
			
			dgItems.Columns["prodcode"].Visible = false;
			dgItems.Columns["Serials"].Visible = false;
			dgItems.Columns["SerialsCount"].Visible = true;
			
			dgItems.Columns["Product"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dgItems.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			dgItems.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			dgItems.Columns["Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			dgItems.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			CurRow = dgItems.Rows.Add();
		}
		
		/// <summary>
		/// A negative index means the current row. Quantity and rate are written before amount:
		/// their TextChanged handlers run calcRowAmt, and the amount written after them restores
		/// the stored cell value.
		/// </summary>
		void showRow(int i) {
			if(i < 0) i = CurRow;
			if(dgItems["Product",i].Value != null)
				cboProduct.Text = dgItems["Product",i].Value.ToString();
			else
				cboProduct.Text = "";
			txtQty.Text     = CF.CurrencyString(dgItems["Qty",i].Value);
			txtRate.Text    = CF.CurrencyString(dgItems["Rate",i].Value);
			lstTax.Text     = CF.CurrencyString(dgItems["Tax",i].Value);
			txtAmount.Text  = CF.CurrencyString(dgItems["Amount",i].Value);
			txtSerials.Text  = CF.stringOf(dgItems["Serials", CurRow].Value);
			txtSerialCount.Text = CF.stringOf(dgItems["SerialsCount", CurRow].Value);
			if(ClientConfiguration.ShowQuantityUnit)
				lstUnit.Text  = CF.stringOf(dgItems["unit",i].Value);
		}
		/// <summary>
		/// Resets the header, editor, totals and ids to an empty invoice with one blank grid row.
		/// txtReference, txtSpareID and the combo selections are left as they are.
		/// </summary>
		void clearAll() {
			dtpSaleDate.Value = System.DateTime.Now;
			txtRefId.Text ="";
			txtInvoiceId.Text = "";
			txtQty.Text = "";
			txtRate.Text = "";
			txtAmount.Text = "";
			// Changing these boxes raises their TextChanged handlers, so doTotal runs while the
			// form is cleared.
			txtDisc.Text = "";
			txtOther.Text ="";
			txtNetAmount.Text = "";
			currentProdCode  = "";
			CurrentQty = 0;
            txtGrossAmt.Text = "";
            txtTax.Text = "";
			dgItems.Rows.Clear();
			CurRow = dgItems.Rows.Add();
			txtDeliveryAddress.Text = "";
			txtDCNumber.Text = "";
			CustomerId   = 0;
			InvoiceId    = 0;
			ContractId   = 0;
			JobId        = 0;
		}
		
		/// <summary>
		/// Example: quantity 2 at rate 150 gives 300. A zero product returns before writing, so
		/// clearing the quantity leaves the previous amount in place. Tax is applied only in
		/// doTotal.
		/// </summary>
		void calcRowAmt() {
			float amt    = CF.CurrencyValue(txtQty.Text) * CF.CurrencyValue(txtRate.Text);
			if(amt == 0) return;
			float tax    = CF.CurrencyValue(lstTax.Text);
			
			txtAmount.Text =CF.CurrencyString(amt);
		}
		
		/// <summary>
		/// Sums Amount over every grid row, with blank rows adding 0, and groups tax by rate.
		/// Example: 1000 at 5, 500 at 5 and 200 at 12 give gross 1700, a dictionary of {5: 75, 12:
		/// 24} and tax 99. Net is 1700 + 99 - discount + round off.
		/// </summary>
		void doTotal() {
			dicTaxSplitUp  = new Dictionary<float, float>();
			float total    = 0;
			float taxTotal = 0;
			for(int i = 0; i < dgItems.Rows.Count ; ++i) {
				total      += CF.CurrencyValue(dgItems["Amount",i].Value);
				var taxRate= CF.CurrencyValue(dgItems["Tax",i].Value);
                var taxOnAmt=CF.CurrencyValue(dgItems["Amount",i].Value) ;
				// Rows with a zero or empty tax rate add to the gross but have no dictionary
				// entry.
				if(taxRate > 0) {
                    taxTotal += taxOnAmt * taxRate /100;
                    if(dicTaxSplitUp.ContainsKey(taxRate))
                    {
                        dicTaxSplitUp[taxRate] = dicTaxSplitUp[taxRate] + taxOnAmt * taxRate /100;
                    }
                    else
                    {
                        dicTaxSplitUp.Add(taxRate, taxOnAmt * taxRate / 100);
                    }
				}
			}
            // Pads the dictionary to three entries with keys -1, -2 and -3 so printing can always
            // fill three tax slots. In the example above only -1 is added, and with three or more
            // rates nothing is added.
            if (dicTaxSplitUp.Count < 3)
            {
                dicTaxSplitUp.Add(-1, 0);
            }
            if (dicTaxSplitUp.Count < 3)
            {
                dicTaxSplitUp.Add(-2, 0);
            }
            if (dicTaxSplitUp.Count < 3)
            {
                dicTaxSplitUp.Add(-3, 0);
            }
			
			// Net uses the tax as read back from its displayed text, so it matches the rounding
			// the user sees. txtTax mirrors the same value.
			txtTaxTotalAmount.Text = CF.CurrencyString(taxTotal);
			txtTax.Text =txtTaxTotalAmount.Text; 
			txtGrossAmt.Text = CF.CurrencyString(total);
			total        += CF.CurrencyValue(txtTaxTotalAmount.Text);
			total        -= CF.CurrencyValue(txtDisc.Text);
			total        += CF.CurrencyValue(txtOther.Text);
			
			txtNetAmount.Text = CF.CurrencyString(total);
		}

		/// <summary>
		/// Runs validation and the save confirmation, then recomputes the gross from the grid. It
		/// saves through one of two BusinessLayer calls, chosen by whether txtSpareID is showing.
		/// Success locks both panels, disables Save and enables Print.
		/// </summary>
		void SaveRecord() {
			if(!ValidateData()) return;
			if(!BusinessLayer.confirmSave()) return;
			int i = 0; float total = 0;
			for(i = 0 ; i < dgItems.Rows.Count; ++i) {
				total      += CF.CurrencyValue(dgItems["Amount",i].Value);
			}
			// The company id comes from the cboParty item, which Load numbers 1 to 3. The customer
			// is replaced from the combo only in standalone mode; otherwise the constructor's
			// value is used.
			CompanyId = CF.getIdFromListBox(cboParty);
			if(cboCustomer.Visible)
				CustomerId = CF.getBigIdFromListBox(cboCustomer);
			if (txtSpareID.Visible)
			{
				using (BusinessLayer BL = new BusinessLayer())
				{
				
					string dcNo = txtDCNumber.Text ;
					string invoiceId = "" ;
					// InvoiceId, dcNo and invoiceId are passed by reference so the call can hand
					// back the saved id, DC number and invoice number.
					if (BL.updateCustomerInvoiceSparesOlder(ref InvoiceId, JobId, CustomerId,
						ContractId, dtpSaleDate.Value, total,
						CF.CurrencyValue(txtDisc.Text), CF.CurrencyValue(txtTax.Text), CF.CurrencyValue(txtOther.Text), CF.CurrencyValue(txtNetAmount.Text),
						txtReference.Text, ref dgItems, CF.getIdFromListBox(cboParty), txtDeliveryAddress.Text,
						ref dcNo, ref invoiceId, CF.longOf(txtSpareID.Text),""))
					{
						// A returned invoice number is preferred for display, and the numeric id
						// is the fallback.
						if (invoiceId != "")
							txtInvoiceId.Text = invoiceId;
						else
							txtInvoiceId.Text = InvoiceId.ToString();
						txtDCNumber.Text = dcNo;
						SaveCustomerInvoice.Enabled = false;
						printInvoice.Enabled = true;
						panel1.Enabled = false;
						panel2.Enabled = false;
					}
					else
						BusinessLayer.showMessageExclamation("Unable to save record.");
					
					// DC number is written back even when the save fails, showing whatever the
					// call left in dcNo.
					txtDCNumber.Text = dcNo;
				}
			}
			else
			{
				using (BusinessLayer BL = new BusinessLayer())
				{
					string dcNo = txtDCNumber.Text;
					string invoiceId="";
					// An invoice number already on screen is passed into the call.
					if (txtInvoiceId.Text != "")
						invoiceId = txtInvoiceId.Text;
					if (BL.updateCustomerInvoiceSparesOld(ref InvoiceId, JobId, CustomerId,
						CompanyId, ContractId, dtpSaleDate.Value, total,
						CF.CurrencyValue(txtDisc.Text), CF.CurrencyValue(txtTax.Text), CF.CurrencyValue(txtOther.Text), CF.CurrencyValue(txtNetAmount.Text),
						txtReference.Text, ref dgItems, CF.getIdFromListBox(cboParty), txtDeliveryAddress.Text,
						ref dcNo, ref invoiceId))
					{

						if (invoiceId != "")
							txtInvoiceId.Text = invoiceId;
						else
							txtInvoiceId.Text = InvoiceId.ToString();
						txtDCNumber.Text = dcNo;
						SaveCustomerInvoice.Enabled = false;
						printInvoice.Enabled = true;
						panel1.Enabled = false;
						panel2.Enabled = false;
					}
					else
						BusinessLayer.showMessageExclamation("Unable to save record.");
					txtDCNumber.Text = dcNo;
				}
			}
			
		}
		
		/// <summary>
		/// Only the spare invoice id is validated, and only when it is showing, so standalone mode
		/// always passes. An id that CheckSpareId does not report is accepted and kept in
		/// spareinvoice. A reported one passes only if the three-argument check with this invoice
		/// number and JobId accepts it.
		/// </summary>
		bool ValidateData() {
			bool validate = true;
			if (txtSpareID.Visible)
			{
				if (txtSpareID.Text.Trim() == "")
				{
					BusinessLayer.showMessageExclamation("SpareInvoiceId Should not be Empty...!");
					txtSpareID.Focus();
					return false;
				}
                using (BusinessLayer BL = new BusinessLayer())
				{

					if (drSpareInvoice == null)
					{
						if (!BL.CheckSpareId(txtSpareID.Text))
						{
							this.spareinvoice = CF.longOf(txtSpareID.Text);
							return true;
						}
						else
						{
							if (BL.CheckSpareId(txtSpareID.Text, txtInvoiceId.Text, JobId.ToString()))
								return true;
							else
							{
								BusinessLayer.showMessageExclamation("SpareInvoiceId Already Exist...!");
								txtSpareID.Focus();
								return false;
							}
						}
					}
				}
			}
			return validate;
		}
		
		/// <summary>
		/// CurrentRow can be null while the grid is being cleared. Otherwise the editor follows the
		/// selected row and CurRow is kept in step.
		/// </summary>
		void dgItems_SelectionChanged(object sender, EventArgs e)
		{
			if (dgItems.CurrentRow == null) return;
			CurRow = dgItems.CurrentRow.Index;
			showRow(CurRow);
		}
		
		void txtQty_TextChanged(object sender, EventArgs e)
		{
			calcRowAmt();
		}
		
		void txtRate_TextChanged(object sender, EventArgs e)
		{
			calcRowAmt();
		}
		
		/// <summary>
		/// Also wired to txtTax, so editing the displayed tax recomputes totals, and doTotal then
		/// rewrites txtTax from the grid.
		/// </summary>
		void txtOther_TextChanged(object sender, EventArgs e)
		{
			doTotal();
		}
		
		/// <summary>
		/// Each time focus leaves, the rate is reloaded from the material cost of the selected
		/// code, replacing a typed rate and, through txtRate_TextChanged, the row amount. An empty
		/// selection leaves currentProdCode cleared.
		/// </summary>
		void cboProduct_LostFocus(object sender, EventArgs e)
		{
			using (BusinessLayer BL = new BusinessLayer())
			{
				txtRate.Text = CF.CurrencyString(BL.getMaterialCost(CF.getCodeFromListBox(cboProduct)));
			}
			if(cboProduct.Text == "") return;
			currentProdCode = CF.getCodeFromListBox(cboProduct);
		}

		/// <summary>
		/// Clearing here means a product code survives only once focus has left the combo again.
		/// </summary>
		void cboProduct_GotFocus(object sender, EventArgs e)
		{
			currentProdCode = "";
			CurrentQty = 0;
		}

		void tlNew_Click(object sender, EventArgs e)
		{
		}

        /// <summary>
        /// Builds the grid and lookup lists, then fills the form: loadRecord for the job and
        /// contract modes and clearAll for standalone mode. The reference box shows the job id and
        /// is hidden for non-job invoices.
        /// </summary>
        void frmInvoiceSparesCompany_Load(object sender, EventArgs e)
        {
            setupGrid();

            txtDeliveryAddress.Visible = true;
            lblDeliveryAt.Visible = true;
            printInvoice.Visible = true;
            btnPrintDC.Visible = true;
            PriceListView.Visible = true;

            lblRefNum.Text = "Job Id : ";
            txtRefId.Text = JobId.ToString();

            if (InvoiceDetailType != "JOB")
            {
                lblRefNum.Visible = false;
                txtRefId.Visible = false;
            }

            label2.Text = "Company";
			DataTable dt;
            using (BusinessLayer BL = new BusinessLayer())
            {
                // Companies 1 to 3 become cboParty items whose ids are those numbers; loadRecord
                // maps the stored company back to one of these names.
                for (int i = 1; i <= 3; ++i)
                {
                    DataRow dr = BL.getCompanyData(i);
                    cboParty.Items.Add(new ListBoxVal(CF.stringOf(dr["Company"]), i));
                }
                BL.fillComboBox("SELECT Rate From MasterTax (NOLOCK) Order by Rate", lstTax);
                BL.fillComboBox("SELECT description From g_units (NOLOCK) Order by description", lstUnit);
                btnCustomer.Visible = false;
                if (cboCustomer.Visible)
                {
                    btnCustomer.Visible = true;
                    DataSet dsCustomer = new DataSet();
                    BL.getCustomerDS(ref dsCustomer);
                    // The blank first entry lets a new invoice start with no customer chosen.
                    cboCustomer.Items.Add(new ListBoxBigId("", 0));
                    if (dsCustomer != null && dsCustomer.Tables.Count > 0)
                        foreach (DataRow dr in dsCustomer.Tables[0].Rows)
                            cboCustomer.Items.Add(new ListBoxBigId(CF.stringOf(dr["CustomerName"]), CF.longOf(dr["CustCode"])));
                }

                dt = BL.getMaterialsAndProductsDT();
            }
			// The blank product sorts first once Sorted is set, and each item carries MatCode as
			// its code.
			cboProduct.Items.Add(new ListBoxValStr("",""));
			foreach (DataRow dr in dt.Rows)
			{
				cboProduct.Items.Add(new ListBoxValStr(dr["Description"].ToString(),dr["MatCode"].ToString()));
			}
			cboProduct.Sorted = true;
			cboProduct.DropDownStyle = ComboBoxStyle.DropDownList;
			txtRefId.ReadOnly = true;
			txtInvoiceId.ReadOnly = true;

            if (!cboCustomer.Visible)
                loadRecord();
            else
                clearAll();
        }
		
		void frmInvoiceSparesCompany_FormClosing(object sender, FormClosingEventArgs e)
		{
			
		}

		void cboEmployee_SelectedIndexChanged(object sender, EventArgs e)
		{
			cboParty.Text = "";
		}
		
		/// <summary>
		/// With a fixed customer, the invoice is looked up by job or by contract. Otherwise it is
		/// looked up by InvoiceId, as on the Find path, where clearAll has zeroed CustomerId. If no
		/// row is found the form stays empty but doTotal still runs.
		/// </summary>
		void loadRecord() {
			using (BusinessLayer BL = new BusinessLayer())
			{
				DataRow dr = null;
				if (CustomerId > 0)
				{
					if (InvoiceDetailType == "JOB")
						dr = BL.getInvoice(JobId, eInvoiceType.CustomerSpares);
					else
						dr = BL.getCustomerContractInvoice(CustomerId, ContractId);
				}
				else
					dr = BL.getInvoiceById(InvoiceId);
				if(dr != null) {
					InvoiceId = CF.longOf(dr["InvoiceId"]);
					string sinvoiceId = CF.stringOf(dr["InvoiceNumber"]);
					dtpSaleDate.Value= CF.dateTimeOf(dr["InvoiceDate"]);
					// The stored invoice number is shown when present, otherwise the numeric id.
					if (sinvoiceId != "")
						txtInvoiceId.Text = sinvoiceId;
					else
						txtInvoiceId.Text = InvoiceId.ToString();
					txtDCNumber.Text= CF.stringOf(dr["DCNumber"]);
					DataRow drc;
					// In standalone mode the customer is taken from the invoice and shown by name
					// in the combo.
					if (cboCustomer.Visible)
					{
						CustomerId = CF.longOf(dr["CustomerId"]);
						drc = BL.getCustomer(CustomerId);
						cboCustomer.Text = CF.stringOf(drc["CustomerName"]);
					}
					if (txtSpareID.Visible)
					{
						txtSpareID.Text = CF.stringOf(dr["SpareInvoiceId"]);

					}
					// doTotal at the end recomputes gross, tax and net from the detail rows,
					// replacing the stored Amount and Tax shown here. Discount and round off stay
					// as loaded.
					txtGrossAmt.Text= CF.CurrencyString(dr["Amount"]);
					txtDisc.Text    = CF.CurrencyString(dr["Discount"]);
					txtOther.Text   = CF.CurrencyString(dr["Others"]);
                    if (txtTax.Visible)
					txtTax.Text   = CF.CurrencyString(dr["Tax"]);
					txtReference.Text= CF.stringOf(dr["Ref1"]);
					txtDeliveryAddress.Text = CF.stringOf(dr["DeliveryAddress"]);
					
					// Ref2 holds the company number. A missing or zero value becomes 1; for
					// example, an empty Ref2 shows company 1.
					int compId = CF.intOf(dr["Ref2"]);
					if(compId < 1) compId = 1;
					cboParty.Text = CF.stringOf(BL.getCompanyData(compId)["Company"]);

					// Detail rows are appended below the blank row left by setupGrid or clearAll.
					// Serial columns are not filled from the detail table.
					DataTable dtDetail = BL.getInvoiceDetail(InvoiceId, eInvoiceType.CustomerSpares);
					int i;
					foreach (DataRow dr1 in dtDetail.Rows) {
						i = dgItems.Rows.Add(1);
						dgItems["Product",i].Value 	= CF.stringOf(dr1["Description"]);
						dgItems["prodcode",i].Value	= CF.stringOf(dr1["ItemCode"]);
						dgItems["Qty",i].Value  	= CF.CurrencyString(dr1["Qty"].ToString());
						dgItems["Rate",i].Value  	= CF.CurrencyString(dr1["Rate"].ToString());
						dgItems["Amount",i].Value  	= CF.CurrencyString(dr1["Amount"].ToString());
						dgItems["Tax",i].Value  	= CF.CurrencyString(dr1["Tax"].ToString());
						if(ClientConfiguration.ShowQuantityUnit)
							dgItems["unit",i].Value  	= CF.stringOf(dr1["unit"]);
					}
				}
				
			}
			doTotal();
		}
		
		void dtpSaleDate_ValueChanged(object sender, EventArgs e)
		{
			
		}
		
		/// <summary>
		/// Replaces the grid with the Materials rows flagged "YES", pricing each at its current
		/// material cost. For example, quantity 2 at cost 150 gives amount 300. Totals are then
		/// recomputed.
		/// </summary>
		void btnFillJobDetail_Click(object sender, EventArgs e)
		{
			using (BusinessLayer BL = new BusinessLayer())
			{
				dgItems.Rows.Clear();
				foreach (DataGridViewRow dr in Materials.Rows)
				{
					if (CF.stringOf(dr.Cells[2].Value) == "YES")
					{
						object[] obj = new object[5];
						obj[0] = dr.Cells[0].Value.ToString();
						obj[1] = dr.Cells[1].Value.ToString();
						obj[2] = BL.getMaterialCost(dr.Cells[3].Value.ToString());
						obj[3] = CF.CurrencyValue(obj[1]) * CF.CurrencyValue(obj[2]);
						obj[4] = dr.Cells[3].Value.ToString();
						int n = dgItems.Rows.Add();
						dgItems["Product", n].Value = obj[0];
						dgItems["Qty", n].Value = obj[1];
						dgItems["Rate", n].Value = obj[2];
						dgItems["Amount", n].Value = obj[3];
						dgItems["prodcode", n].Value = obj[4];
					}
				}
				doTotal();
			}
		}

		/// <summary>
		/// Also wired to txtGrossAmt and txtTaxTotalAmount.
		/// </summary>
		void txtDisc_TextChanged(object sender, EventArgs e)
		{
			doTotal();
		}

		void textBox3_TextChanged(object sender, EventArgs e)
		{

		}

		void SaveCustomerInvoice_Click(object sender, EventArgs e)
		{
			SaveRecord();
		}

		/// <summary>
		/// Only Yes deletes, using the loaded InvoiceId with the CustomerSparesNoJob type. Success
		/// closes the form, and failure leaves it open with a message.
		/// </summary>
		void DeleteInvoice_Click(object sender, EventArgs e)
		{
            DialogResult ds = MessageBox.Show("Are you sure to delete the selected record.", "Confirmation", MessageBoxButtons.YesNoCancel);
            if (ds == System.Windows.Forms.DialogResult.Yes)
            {
                using (BusinessLayer BL = new BusinessLayer())
                {
                    if (BL.deleteCustomerInvoice(InvoiceId, eInvoiceType.CustomerSparesNoJob))
                    {
                        Close();
                    }
                    else
                        BusinessLayer.showMessageExclamation("Unable to delete selected record.");
                }
            }
		}

		void cboProduct_SelectedIndexChanged(object sender, EventArgs e)
		{
			
		}

        /// <summary>
        /// The report is chosen by ClientConfiguration.SparesInvoiceFormat: 2 with or without
        /// units, 3, 4 as a locally built report, and any other value as the default report. Format
        /// 4 has two nearly identical branches that differ in the invoice number printed, the
        /// contact line and the report file.
        /// </summary>
        void printInvoice_Click(object sender, EventArgs e)
		{
			using (ReportEngine RE = new ReportEngine(this.MdiParent))
			{
				List<long> invIds = new List<long>();
				invIds.Add(InvoiceId);
                if (ClientConfiguration.SparesInvoiceFormat == 2)
                {
                    if (ClientConfiguration.ShowQuantityUnit)
                        RE.CustomerInvoice2WithUnit(invIds);
                    else
                        RE.CustomerInvoice2(invIds);
                }
                else if (ClientConfiguration.SparesInvoiceFormat == 3)
                {
                    RE.CustomerInvoice3(invIds);
                }
				else if (ClientConfiguration.SparesInvoiceFormat == 4)
				{
					// Spare id mode prints the spare invoice id as the invoice number and uses the
					// rptSparesInvoice12 layout.
					if (txtSpareID.Visible)
                    {
                        DataTable dtInv = new DataTable();
                        List<KeyValue> keyvalue = new List<KeyValue>();
                        DataTable dtDetail = new DataTable();
                        using (BusinessLayer BL = new BusinessLayer())
                        {
                            dtDetail = BL.getInvoiceDetailWithSerial(InvoiceId, eInvoiceType.CustomerSpares, CustomerId);
                        }
                        // No report opens when the invoice has no detail rows.
                        if (dtDetail != null && dtDetail.Rows.Count > 0)
                        {
                            DataRow QuoteMaster = null;
                            DataRow company = null;

                            using (BusinessLayer bl = new BusinessLayer())
                            {
                                QuoteMaster = bl.getCustomer(CustomerId);
                                company = bl.getCompany();
                            }
                            string cusName = CF.stringOf(QuoteMaster["CustomerName"]);
                            string cusAddress = CF.stringOf(QuoteMaster["address"]) + '\n';
                            cusAddress += CF.stringOf(QuoteMaster["area"]) + "  ";
                            cusAddress += CF.stringOf(QuoteMaster["landmark"]) + "\n";
                            cusAddress += CF.stringOf(QuoteMaster["city"]) + "\n";
                            cusAddress += "TEL No: " + CF.stringOf(QuoteMaster["Phone1"]) + "  ";
                            cusAddress += "Email : " + CF.stringOf(QuoteMaster["email"]) + " \n";

                            keyvalue.Add(new KeyValue("title", "INVOICE"));
                            keyvalue.Add(new KeyValue("sellername", AppValues.CompanyName));
                            keyvalue.Add(new KeyValue("selleraddress", AppValues.htmlCompanyAddress.Replace("<br>", "\n") + "\n"
                                + CF.stringOf(company["TaxInfo1"]) + "\n" + CF.stringOf(company["TaxInfo2"])));

                            keyvalue.Add(new KeyValue("buyername", "Buyer/Consignee\n" + cusName));
                            keyvalue.Add(new KeyValue("buyeraddress", cusAddress));
                            keyvalue.Add(new KeyValue("headerinfo1", "Invoice No\n" + txtSpareID.Text.ToString()));
                            keyvalue.Add(new KeyValue("headerinfo2", "Date\n" + dtpSaleDate.Value.ToShortDateString()));
                            keyvalue.Add(new KeyValue("headerinfo3", "Suppliers Ref\n" + txtRefId.Text));
                            keyvalue.Add(new KeyValue("headerinfo4", "Terms of Payment\nCheque"));
                            keyvalue.Add(new KeyValue("headerinfo5", "Buyers Order No\n" + txtReference.Text));
                            keyvalue.Add(new KeyValue("headerinfo6", "Dated\n"));
                            keyvalue.Add(new KeyValue("headerinfo7", "Despatch Document No\n"));
                            keyvalue.Add(new KeyValue("headerinfo8", "Dated\n"));
                            keyvalue.Add(new KeyValue("headerinfo9", "Despatched Through\n"));
                            keyvalue.Add(new KeyValue("headerinfo10", "Destination\n"));
                            keyvalue.Add(new KeyValue("headerinfo11", "Terms of Delivery\n"));
                            keyvalue.Add(new KeyValue("total", txtGrossAmt.Text));
                            keyvalue.Add(new KeyValue("discount", txtDisc.Text));
                            keyvalue.Add(new KeyValue("roundoff", txtOther.Text));
                            keyvalue.Add(new KeyValue("grandtotal", txtNetAmount.Text));
                            keyvalue.Add(new KeyValue("rupeesword", "Rupees " + CF.rupees(CF.longOf(CF.CurrencyValue(txtNetAmount.Text)))));
                            using (BusinessLayer bl = new BusinessLayer())
                            {
                                keyvalue.Add(new KeyValue("footernote1", CF.stringOf(bl.getConfiguration("InvoiceNotes"))));
                            }
                            keyvalue.Add(new KeyValue("footernote2", "TIN No. : " + CF.stringOf(company["TaxInfo1"])));
                            keyvalue.Add(new KeyValue("footernote3", "We declare that this invoice shows the actual price of the goods described are true and correct"));
                            keyvalue.Add(new KeyValue("footernote4", "Received the Above in Good Condition\n\n\n\nReceivers Name & Signature"));
                            keyvalue.Add(new KeyValue("footernote5", "This is a computer generated Invoice"));
                            keyvalue.Add(new KeyValue("forcompany", "for" + AppValues.CompanyName));
                            keyvalue.Add(new KeyValue("authorisedsign", "AUTHORISED SIGNATORY"));

                            // Fills vatamount1 to vatamount3 and their descriptions from the first
                            // three dictionary entries, in enumeration order, from the latest
                            // doTotal. Padding keys fill a slot with empty text. With {5: 75, 12:
                            // 24, -1: 0}, slots 1 and 2 show rates 5 and 12, and slot 3 is blank.
                            int i = 1;
                            foreach (KeyValuePair<float, float> taxItem in dicTaxSplitUp)
                            {
                                var desc = "";
                                var amnt = "";
                                if (taxItem.Key > 0)
                                {
                                    desc = "Tax @ " + CF.CurrencyString( taxItem.Key) + "%";
                                    amnt = CF.CurrencyString(taxItem.Value);
                                }
                                keyvalue.Add(new KeyValue("vatamount" + CF.stringOf(i).Trim(), amnt));
                                keyvalue.Add(new KeyValue("vatdescription" + CF.stringOf(i).Trim(), desc));
                                i++;
                                if (i > 3) break;
                            }
                            frmReportViewer f = new frmReportViewer("ServiceCentre.rptSparesInvoice12.rdlc", "AccDataSet_dtSparesInvoice", dtDetail, keyvalue, true);
                            f.Show();
                        }
                    }
                    else
                    {
                        // Standalone and job-without-spare-id printing uses the invoice number and
                        // lists mobile numbers in the buyer address.
                        DataTable dtInv = new DataTable(); ;
                        List<KeyValue> keyvalue = new List<KeyValue>();
                        DataTable dtDetail = new DataTable();
                        using (BusinessLayer BL = new BusinessLayer())
                        {
                            dtDetail = BL.getInvoiceDetailWithSerial(InvoiceId, eInvoiceType.CustomerSpares, CustomerId);
                        }
                        if (dtDetail != null && dtDetail.Rows.Count > 0)
                        {
                            DataRow QuoteMaster = null;
                            DataRow company = null;

                            using (BusinessLayer bl = new BusinessLayer())
                            {
                                QuoteMaster = bl.getCustomer(CustomerId);
                                company = bl.getCompany();
                            }
                            string cusName = CF.stringOf(QuoteMaster["CustomerName"]);
                            string cusAddress = CF.stringOf(QuoteMaster["address"]) + '\n';
                            cusAddress += CF.stringOf(QuoteMaster["area"]) + "  ";
                            cusAddress += CF.stringOf(QuoteMaster["landmark"]) + "\n";
                            cusAddress += CF.stringOf(QuoteMaster["city"]) + "\n";

                            string mobile1 = CF.stringOf(QuoteMaster["Mobile1"]);
                            string mobile2 = CF.stringOf(QuoteMaster["Mobile2"]);
                            // Both mobiles give "Mobile: a,b", one gives just that number, and
                            // Phone1 is appended after a comma when present.
                            if (mobile1 != "" && mobile2 != "")
                                cusAddress += "Mobile: " + mobile1 + "," + mobile2;
                            else if (mobile1 != "" || mobile2 != "")
                            {
                                if (mobile1 != "")
                                    cusAddress += "Mobile: " + mobile1;
                                else
                                    cusAddress += "Mobile: " + mobile2;
                            }
                            if (CF.stringOf(QuoteMaster["Phone1"]) != "")
                                cusAddress += "," + CF.stringOf(QuoteMaster["Phone1"]);
                            cusAddress += "Email : " + CF.stringOf(QuoteMaster["email"]) + " \n";

                            keyvalue.Add(new KeyValue("title", "INVOICE"));
                            keyvalue.Add(new KeyValue("sellername", AppValues.CompanyName));
                            keyvalue.Add(new KeyValue("selleraddress", AppValues.htmlCompanyAddress.Replace("<br>", "\n") + "\n"
                                + CF.stringOf(company["TaxInfo1"]) + "\n" + CF.stringOf(company["TaxInfo2"])));

                            keyvalue.Add(new KeyValue("buyername", "Buyer/Consignee\n" + cusName));
                            keyvalue.Add(new KeyValue("buyeraddress", cusAddress));
                            keyvalue.Add(new KeyValue("headerinfo1", "Invoice No\n" + txtInvoiceId.Text.ToString()));
                            keyvalue.Add(new KeyValue("headerinfo2", "Date\n" + dtpSaleDate.Value.ToShortDateString()));
                            keyvalue.Add(new KeyValue("headerinfo3", "Suppliers Ref\n" + txtRefId.Text));
                            keyvalue.Add(new KeyValue("headerinfo4", "Terms of Payment\nCheque"));
                            keyvalue.Add(new KeyValue("headerinfo5", "Buyers Order No\n" + txtReference.Text));
                            keyvalue.Add(new KeyValue("headerinfo6", "Dated\n"));
                            keyvalue.Add(new KeyValue("headerinfo7", "Despatch Document No\n"));
                            keyvalue.Add(new KeyValue("headerinfo8", "Dated\n"));
                            keyvalue.Add(new KeyValue("headerinfo9", "Despatched Through\n"));
                            keyvalue.Add(new KeyValue("headerinfo10", "Destination\n"));
                            keyvalue.Add(new KeyValue("headerinfo11", "Terms of Delivery\n"));
                            keyvalue.Add(new KeyValue("total", txtGrossAmt.Text));
                            keyvalue.Add(new KeyValue("discount", txtDisc.Text));
                            keyvalue.Add(new KeyValue("roundoff", txtOther.Text));
                            keyvalue.Add(new KeyValue("grandtotal", txtNetAmount.Text));
                            keyvalue.Add(new KeyValue("rupeesword", "Rupees " + CF.rupees(CF.longOf(CF.CurrencyValue(txtNetAmount.Text)))));
                            using (BusinessLayer bl = new BusinessLayer())
                            {
                                keyvalue.Add(new KeyValue("footernote1", CF.stringOf(bl.getConfiguration("InvoiceNotes"))));
                            }
                            keyvalue.Add(new KeyValue("footernote2", "TIN No. : " + CF.stringOf(company["TaxInfo1"])));
                            keyvalue.Add(new KeyValue("footernote3", "We declare that this invoice shows the actual price of the goods described are true and correct"));
                            keyvalue.Add(new KeyValue("footernote4", "Received the Above in Good Condition\n\n\n\nReceivers Name & Signature"));
                            keyvalue.Add(new KeyValue("footernote5", "This is a computer generated Invoice"));
                            keyvalue.Add(new KeyValue("forcompany", "for" + AppValues.CompanyName));
                            keyvalue.Add(new KeyValue("authorisedsign", "AUTHORISED SIGNATORY"));

                            // Same three-slot tax fill as the spare id branch.
                            int i = 1;
                            foreach (KeyValuePair<float, float> taxItem in dicTaxSplitUp)
                            {
                                var desc = "";
                                var amnt = "";
                                if (taxItem.Key > 0)
                                {
                                    desc = "Tax @ " + CF.CurrencyString( taxItem.Key) + "%";
                                    amnt = CF.CurrencyString(taxItem.Value);
                                }
                                keyvalue.Add(new KeyValue("vatamount" + CF.stringOf(i).Trim(), amnt));
                                keyvalue.Add(new KeyValue("vatdescription" + CF.stringOf(i).Trim(), desc));
                                i++;
                                if (i > 3) break;
                            }
                            frmReportViewer f = new frmReportViewer("ServiceCentre.rptSparesInvoice1.rdlc", "AccDataSet_dtSparesInvoice", dtDetail, keyvalue, true);
                            f.Show();
                        }
                    }

                   
				}
				else{
					RE.CustomerInvoice(invIds);
				}
			}
		}

        /// <summary>
        /// Opens the price list browser without blocking, owned by this form so it stays above it.
        /// </summary>
        void PriceListView_Click(object sender, EventArgs e)
        {
            string sql = "SELECT Brand,Type,Ton,Model,Material,Rate FROM PriceList ORDER BY 1";
            PriceListForm = new mtDynamicBrowser("Price List", sql);
            PriceListForm.Owner = this;
            PriceListForm.Show();
            long showInv = CF.longOf(PriceListForm.SelectedValue1);
           
        }

        /// <summary>
        /// Prints the delivery challan for the loaded InvoiceId.
        /// </summary>
        void btnPrintDC_Click(object sender, EventArgs e)
        {
            using (ReportEngine RE = new ReportEngine(this.MdiParent))
            {
                List<long> invIds = new List<long>();
                invIds.Add(InvoiceId);
                if (ClientConfiguration.ShowQuantityUnit)
                    RE.CustomerDCWithUnit(invIds);
                else
                    RE.CustomerDCWithUnit(invIds);
            }
        }

        /// <summary>
        /// Starts a blank invoice and unlocks editing; Delete is disabled because nothing is loaded
        /// yet.
        /// </summary>
        void btnNewInvoice_Click(object sender, EventArgs e)
        {
            this.clearAll();
            btnNewInvoice.Enabled = true;
            SaveCustomerInvoice.Enabled = true;
            DeleteInvoice.Enabled = false;
            panel1.Enabled = true;
            panel2.Enabled = true;            
        }

        /// <summary>
        /// clearAll runs first so CustomerId is 0 and loadRecord looks the invoice up by id. The
        /// browser lists only type 3 invoices with no job or contract, and a selection above 0 is
        /// loaded and unlocks the toolbar.
        /// </summary>
        void btnFindInvoice_Click(object sender, EventArgs e)
        {
            this.clearAll();

            mtDynamicBrowser mt = new mtDynamicBrowser("Select Invoice", "Select InvoiceId,InvoiceNumber,Ref1,InvoiceDate,CustomerName  From Invoice i(nolock)" +
                                                       @"
                    Inner Join Customer c(nolock) on c.CustCode=i.CustomerId 
                    WHERE isnull(jobid,0)=0 and isnull(contractid,0)=0 AND INVOICEType=3 order by InvoiceNumber");
            mt.ShowDialog();
            if (CF.longOf(mt.SelectedValue1) > 0)
            {
                using (BusinessLayer BL = new BusinessLayer())
                {
                    InvoiceId = CF.longOf(mt.SelectedValue1);
                    if (InvoiceId > 0)
                    {
                        // A temporary display; loadRecord replaces it with the stored invoice
                        // number when one exists.
                        this.txtInvoiceId.Text = InvoiceId.ToString();
                        loadRecord();
                        printInvoice.Enabled = true;
                        EditCustomerInvoice.Enabled = true;
                        btnNewInvoice.Enabled = true;
                        SaveCustomerInvoice.Enabled = true;
                        DeleteInvoice.Enabled = true;
                        EditCustomerInvoice.Visible = true;                            
                    }
                }
            }
        }

        /// <summary>
        /// Unlocks the panels that a save or load locked, appends a blank entry row and puts the
        /// cursor on the product.
        /// </summary>
        void EditCustomerInvoice_Click(object sender, EventArgs e)
        {
            EditCustomerInvoice.Enabled = false;
            panel1.Enabled = true;
            panel2.Enabled = true;
            NewRow = dgItems.Rows.Add();
            dgItems.Rows[NewRow].Selected = true;
            CurRow = NewRow;
            showRow(CurRow);
            cboProduct.Focus();
        }

        void panel1_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Space opens serial entry sized to the current quantity. Unless the dialog is cancelled,
        /// the dialog's row count becomes both quantity and serial count, so validateRow's serial
        /// check passes, and the serial text is kept. A zero quantity does nothing.
        /// </summary>
        void txtSerialCount_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                var qty = CF.CurrencyValue(txtQty.Text);
                if (qty > 0)
                {
                    frmSerialNumberEntry frm = new frmSerialNumberEntry(CF.intOf(qty), txtSerials.Text, CF.getCodeFromListBox(cboProduct),
                        MaterialTrackingType.ProductSale, false, 0);
                    frm.ShowDialog();
                    if (!frm.Cancelled)
                    {
                        txtQty.Text = frm.MaxRows.ToString();
                        txtSerialCount.Text = txtQty.Text;
                        txtSerials.Text = frm.Serials;
                    }
                }
            }
        }

        /// <summary>
        /// After the customer dialog closes, the customer list is rebuilt from scratch, which
        /// clears the current selection in the combo.
        /// </summary>
        void btnCustomer_Click(object sender, EventArgs e)
        {
            frmCustomer frm = new frmCustomer();
            frm.ShowDialog(this);
            if (cboCustomer.Visible)
            {
                DataSet dsCustomer = new DataSet();
                using (BusinessLayer BL = new BusinessLayer())
                {

                     BL.getCustomerDS(ref dsCustomer);
                }
                cboCustomer.Items.Clear();
                cboCustomer.Items.Add(new ListBoxBigId("", 0));
                if (dsCustomer != null && dsCustomer.Tables.Count > 0)
                    foreach (DataRow dr in dsCustomer.Tables[0].Rows)
                        cboCustomer.Items.Add(new ListBoxBigId(CF.stringOf(dr["CustomerName"]), CF.longOf(dr["CustCode"])));
            }
        }


	}
}
