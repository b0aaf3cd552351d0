/*
 * A Windows Forms screen for creating, loading, editing, deleting and printing service quotations
 * for a customer, with the item lines held in an unbound grid. The user fills one editor row
 * (product, quantity, rate, discount, tax). calcRowAmt prices that row, btnUpdateRow_Click copies
 * it into the grid row at CurRow, and doTotal re-adds every grid row into subtotal, tax, round-off
 * and net amount. Many TextChanged and SelectedIndexChanged handlers call those two methods, so
 * editing a field usually recomputes the figures at once. Quotations are read and written through
 * BusinessLayer, and printing fills a Crystal report that is exported to a PDF.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ServiceCentre.Properties;
using ServiceCentre.CrystalReport;

namespace ServiceCentre
{
    public class frmQuotationService : Form
    {
        private System.ComponentModel.IContainer components;
        internal Label label3;
        private ComboBox lstOpt1Rate;
        private TextBox txtOpt1Value;
        internal Label label10;
        internal Label Label1;
        private ToolStrip toolStrip1;
        private ToolStripButton EditQuotation;
        private ToolStripButton SaveCustomerInvoice;
        private ToolStripButton DeleteQuotation;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton printInvoice;
        internal Label label2;
        private DateTimePicker dtpSaleDate;
        private Panel panel2;
        private TextBox txtQuotationId;
        private ComboBox cboParty;
        internal Label label13;
        private TextBox txtRefId;
        private ToolStripButton AddQuotation;
        private BindingSource dtQuotationDetailBindingSource;
        private AccDataSet AccDataSet;
        private TextBox txtOpt2;
        private TextBox txtOpt1;
        private TextBox txtAdvance;
        private TextBox txtOpt2Value;
        internal Label label4;
        private DateTimePicker dtpOrderDate;
        private ComboBox lstOpt4Rate;
        private ComboBox lstOpt3Rate;
        private TextBox txtOpt4;
        private TextBox txtOpt3;
        private TextBox txtOpt4Value;
        private TextBox txtOpt3Value;
        internal Label label11;
        private TextBox txtPONumber;
        private ToolStripButton findInvoice;
        internal Label label5;
        internal Label label6;
        internal Label label7;
        internal Label label9;
        private TextBox txtQty;
        private TextBox txtRate;
        internal Label label12;
        private TextBox txtAmount;
        internal Label label8;
        private TextBox txtNetAmount;
        private Button btnUpdateRow;
        private TextBox txtReference;
        private TextBox txtDescHidden;
        private TextBox txtDescription;
        private DataGridView dgItems;
        private ComboBox lstUnit;
        internal Label lblUnit;
        private TextBox txtProduct;
        internal Label label14;
        private ComboBox lstTax;
        internal Label label15;
        internal Label lblFreight;
        internal Label label17;
        internal Label label16;
        private TextBox txtValidity;
        private TextBox txtPayment;
        private TextBox txtDelivery;
        private Panel panel1;
        internal Label label20;
        private TextBox txtSubject;
        internal Label label21;
        private ComboBox lstServiceTax;
        private ToolStripButton WithOutPDF;
        private TextBox txtEmp;
        internal Label label22;
        private TextBox txtEmpContNo;
        internal Label label23;
        internal Label label24;
        private TextBox txtModeofDelivery;
        internal Label label19;
        private TextBox txtPrice;
        internal Label label18;
        private TextBox txtSubTotal;
        internal Label label25;
        private TextBox txtPF;
        internal Label label26;
        private TextBox txtTax;
        internal Label label28;
        private TextBox txtOther;
        internal Label label27;
        private ComboBox cboProduct;
        private TextBox txtTaxTotalAmount;
        internal Label label29;
        private ComboBox lstTech;
        private ComboBox lstModelNo;
        internal Label label30;
        private ToolStripButton toolStripButton1;
        private TextBox txtHSNCode;
        internal Label label35;
        private ComboBox lstDiscount;
        internal Label label33;
        private TextBox txtTaxableValue;
        internal Label label34;
        private ComboBox lstIGSTTax;
        internal Label label32;
        private ComboBox lstCGSTTax;
        internal Label lblTax;
        private TextBox txtTaxableAmount;
        internal Label label63;
        private TextBox txtFreightCharges;
        internal Label label31;
        private TextBox txtPackingCharges;
        internal Label label36;
        private TextBox txtIGSTTax;
        internal Label lblTax3;
        private TextBox txtSGSTTax;
        internal Label lblTax2;
        private TextBox txtInsurance;
        internal Label label37;
        private TextBox txtCGSTTax;
        private TextBox txtDisc;
        internal Label lblTax1;
        internal Label label38;
        private TextBox txtPatternDesc;
        internal Label label39;
        private TextBox txtRemarks;
        internal Label label40;
        private TextBox txtDeliveryCharge;
        internal Label label41;
        private TextBox txtSpecialNote;
        internal Label label43;
        private TextBox txtTaxes;
        internal Label label42;

        /// <summary>
        /// Rebuilt from scratch on every doTotal call and read nowhere else in this class.
        /// </summary>
        private Dictionary<float, float> dicTaxSplitUp;
        /// <summary>
        /// Index of the grid row that the editor controls write into when the row button is
        /// pressed; kept in step with the grid selection by dgItems_SelectionChanged.
        /// </summary>
        private int CurRow;
        /// <summary>
        /// Index of the blank row most recently appended to the grid; it is copied into CurRow
        /// right after each append.
        /// </summary>
        private int NewRow;
        /// <summary>
        /// Appointment id from the second constructor. It stays 0 when the form is opened through
        /// the parameterless constructor, and then the appointment branches in load are skipped.
        /// </summary>
        private long AppId;
        /// <summary>
        /// Technician id read from lstTech at save time and passed to updateQuotationService.
        /// </summary>
        private long TechId;

        /// <summary>
        /// Static, so it is shared by every instance: each constructor sets it false and each close
        /// sets it true. With two forms open, it reads true as soon as either one closes.
        /// </summary>
        public static bool isClosed = true;
        /// <summary>
        /// Id of the quotation currently shown; an empty string means none is loaded. It is passed
        /// by ref to the save call, so the id that call returns is the one displayed afterwards,
        /// and EditQuotation_Click acts only when it is not empty.
        /// </summary>
        private string QuotationId = "";
        private string QuotationType = "";
        /// <summary>
        /// Customer name passed in with an appointment; load writes it into cboParty.Text so the
        /// matching customer entry is selected.
        /// </summary>
        private string CustomerName = "";
        private bool addNew = true;
        /// <summary>
        /// Parameterless entry point; it leaves AppId at 0, so the form opens as a blank quotation.
        /// The handlers wired here are in addition to the ones InitializeComponent attaches.
        /// </summary>
        public frmQuotationService()
        {
            isClosed = false;
            InitializeComponent();
            FormClosed += frmQuotationService_FormClosed;
            dgItems.SelectionChanged += dgItems_SelectionChanged;
            dgItems.KeyUp += dgItems_KeyUp;
            txtQuotationId.KeyUp += Navigate;
            cboParty.KeyUp += Navigate;
            txtRefId.KeyUp += Navigate;
            txtDescription.KeyUp += Navigate;
            txtQty.KeyUp += Navigate;
            txtRate.KeyUp += Navigate;
            txtAmount.KeyUp += Navigate;
            dtpSaleDate.KeyUp += Navigate;
            lstOpt1Rate.KeyUp += Navigate;
        }
        /// <summary>
        /// Opens the form for one appointment. The two values are stored before
        /// InitializeComponent, and load then uses them to pre-select the customer and pre-fill
        /// grid rows from that appointment.
        /// </summary>
        public frmQuotationService(long pAppId ,string pCustomerName)
        {
            AppId = pAppId;
            CustomerName = pCustomerName;
            isClosed = false;
            InitializeComponent();
            FormClosed += frmQuotationService_FormClosed;
            dgItems.SelectionChanged += dgItems_SelectionChanged;
            dgItems.KeyUp += dgItems_KeyUp;
            txtQuotationId.KeyUp += Navigate;
            cboParty.KeyUp += Navigate;
            txtRefId.KeyUp += Navigate;
            txtDescription.KeyUp += Navigate;
            txtQty.KeyUp += Navigate;
            txtRate.KeyUp += Navigate;
            txtAmount.KeyUp += Navigate;
            dtpSaleDate.KeyUp += Navigate;
            lstOpt1Rate.KeyUp += Navigate;
        }

        /// <summary>
        /// Disposes the designer's component container (which owns the binding source) before the
        /// base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out every control. Many controls are created hidden (Visible = false)
        /// yet are still read or written by the code below, for example the CGST/IGST boxes,
        /// txtAdvance, txtPONumber and lstTech. Grid columns are not defined here; setupGrid adds
        /// them at load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.label3 = new Label();
            this.lstOpt4Rate = new ComboBox();
            this.lstOpt3Rate = new ComboBox();
            this.lstOpt1Rate = new ComboBox();
            this.txtOpt4 = new TextBox();
            this.txtOpt2 = new TextBox();
            this.txtOpt3 = new TextBox();
            this.txtOpt1 = new TextBox();
            this.txtAdvance = new TextBox();
            this.txtOpt4Value = new TextBox();
            this.txtOpt2Value = new TextBox();
            this.txtOpt3Value = new TextBox();
            this.txtOpt1Value = new TextBox();
            this.label10 = new Label();
            this.Label1 = new Label();
            this.toolStrip1 = new ToolStrip();
            this.AddQuotation = new ToolStripButton();
            this.EditQuotation = new ToolStripButton();
            this.SaveCustomerInvoice = new ToolStripButton();
            this.DeleteQuotation = new ToolStripButton();
            this.toolStripButton1 = new ToolStripButton();
            this.bindingNavigatorSeparator1 = new ToolStripSeparator();
            this.findInvoice = new ToolStripButton();
            this.printInvoice = new ToolStripButton();
            this.WithOutPDF = new ToolStripButton();
            this.label2 = new Label();
            this.dtpSaleDate = new DateTimePicker();
            this.panel2 = new Panel();
            this.label29 = new Label();
            this.lstTech = new ComboBox();
            this.label20 = new Label();
            this.txtSubject = new TextBox();
            this.txtQuotationId = new TextBox();
            this.txtRemarks = new TextBox();
            this.cboParty = new ComboBox();
            this.label4 = new Label();
            this.label40 = new Label();
            this.label11 = new Label();
            this.label13 = new Label();
            this.txtPONumber = new TextBox();
            this.txtRefId = new TextBox();
            this.lstIGSTTax = new ComboBox();
            this.dtpOrderDate = new DateTimePicker();
            this.lblTax = new Label();
            this.label32 = new Label();
            this.lstCGSTTax = new ComboBox();
            this.lstServiceTax = new ComboBox();
            this.label21 = new Label();
            this.label5 = new Label();
            this.txtDescription = new TextBox();
            this.txtTaxableValue = new TextBox();
            this.txtProduct = new TextBox();
            this.label34 = new Label();
            this.txtDescHidden = new TextBox();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label9 = new Label();
            this.txtQty = new TextBox();
            this.txtRate = new TextBox();
            this.label12 = new Label();
            this.txtAmount = new TextBox();
            this.label8 = new Label();
            this.txtNetAmount = new TextBox();
            this.btnUpdateRow = new Button();
            this.txtReference = new TextBox();
            this.dgItems = new DataGridView();
            this.lstUnit = new ComboBox();
            this.lblUnit = new Label();
            this.label14 = new Label();
            this.lstTax = new ComboBox();
            this.label15 = new Label();
            this.lblFreight = new Label();
            this.label17 = new Label();
            this.label16 = new Label();
            this.txtValidity = new TextBox();
            this.txtPayment = new TextBox();
            this.txtDelivery = new TextBox();
            this.panel1 = new Panel();
            this.txtSpecialNote = new TextBox();
            this.label43 = new Label();
            this.txtTaxes = new TextBox();
            this.label42 = new Label();
            this.txtDeliveryCharge = new TextBox();
            this.label41 = new Label();
            this.txtPatternDesc = new TextBox();
            this.label39 = new Label();
            this.txtTaxableAmount = new TextBox();
            this.label63 = new Label();
            this.txtFreightCharges = new TextBox();
            this.label31 = new Label();
            this.txtPackingCharges = new TextBox();
            this.label36 = new Label();
            this.txtIGSTTax = new TextBox();
            this.lblTax3 = new Label();
            this.txtSGSTTax = new TextBox();
            this.lblTax2 = new Label();
            this.txtInsurance = new TextBox();
            this.label37 = new Label();
            this.txtCGSTTax = new TextBox();
            this.txtDisc = new TextBox();
            this.lblTax1 = new Label();
            this.label38 = new Label();
            this.lstDiscount = new ComboBox();
            this.label33 = new Label();
            this.txtHSNCode = new TextBox();
            this.label35 = new Label();
            this.lstModelNo = new ComboBox();
            this.label30 = new Label();
            this.txtTaxTotalAmount = new TextBox();
            this.cboProduct = new ComboBox();
            this.txtTax = new TextBox();
            this.label28 = new Label();
            this.txtOther = new TextBox();
            this.label27 = new Label();
            this.txtPF = new TextBox();
            this.label26 = new Label();
            this.txtSubTotal = new TextBox();
            this.label25 = new Label();
            this.txtModeofDelivery = new TextBox();
            this.label19 = new Label();
            this.txtPrice = new TextBox();
            this.label18 = new Label();
            this.label24 = new Label();
            this.txtEmpContNo = new TextBox();
            this.label23 = new Label();
            this.txtEmp = new TextBox();
            this.label22 = new Label();
            this.dtQuotationDetailBindingSource = new BindingSource(this.components);
            this.AccDataSet = new AccDataSet();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtQuotationDetailBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AccessibleRole = AccessibleRole.TitleBar;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(782, 52);
            this.label3.Name = "label3";
            this.label3.Size = new Size(85, 16);
            this.label3.TabIndex = 29;
            this.label3.Text = "Quotation No.";
            // 
            // lstOpt4Rate
            // 
            this.lstOpt4Rate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstOpt4Rate.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstOpt4Rate.FormattingEnabled = true;
            this.lstOpt4Rate.Location = new Point(721, 475);
            this.lstOpt4Rate.Name = "lstOpt4Rate";
            this.lstOpt4Rate.Size = new Size(82, 22);
            this.lstOpt4Rate.TabIndex = 8;
            this.lstOpt4Rate.Visible = false;
            this.lstOpt4Rate.SelectedIndexChanged += new EventHandler(this.lstTax_SelectedIndexChanged);
            // 
            // lstOpt3Rate
            // 
            this.lstOpt3Rate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstOpt3Rate.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstOpt3Rate.FormattingEnabled = true;
            this.lstOpt3Rate.Location = new Point(326, 503);
            this.lstOpt3Rate.Name = "lstOpt3Rate";
            this.lstOpt3Rate.Size = new Size(82, 22);
            this.lstOpt3Rate.TabIndex = 8;
            this.lstOpt3Rate.Visible = false;
            this.lstOpt3Rate.SelectedIndexChanged += new EventHandler(this.lstTax_SelectedIndexChanged);
            // 
            // lstOpt1Rate
            // 
            this.lstOpt1Rate.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstOpt1Rate.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstOpt1Rate.FormattingEnabled = true;
            this.lstOpt1Rate.Location = new Point(326, 475);
            this.lstOpt1Rate.Name = "lstOpt1Rate";
            this.lstOpt1Rate.Size = new Size(82, 22);
            this.lstOpt1Rate.TabIndex = 8;
            this.lstOpt1Rate.Visible = false;
            this.lstOpt1Rate.SelectedIndexChanged += new EventHandler(this.lstTax_SelectedIndexChanged);
            // 
            // txtOpt4
            // 
            this.txtOpt4.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtOpt4.Location = new Point(557, 475);
            this.txtOpt4.MaxLength = 20;
            this.txtOpt4.Name = "txtOpt4";
            this.txtOpt4.Size = new Size(163, 22);
            this.txtOpt4.TabIndex = 11;
            this.txtOpt4.Visible = false;
            // 
            // txtOpt2
            // 
            this.txtOpt2.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtOpt2.Location = new Point(640, 503);
            this.txtOpt2.MaxLength = 20;
            this.txtOpt2.Name = "txtOpt2";
            this.txtOpt2.Size = new Size(163, 22);
            this.txtOpt2.TabIndex = 13;
            this.txtOpt2.Visible = false;
            // 
            // txtOpt3
            // 
            this.txtOpt3.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtOpt3.Location = new Point(162, 503);
            this.txtOpt3.MaxLength = 20;
            this.txtOpt3.Name = "txtOpt3";
            this.txtOpt3.Size = new Size(163, 22);
            this.txtOpt3.TabIndex = 11;
            this.txtOpt3.Visible = false;
            // 
            // txtOpt1
            // 
            this.txtOpt1.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtOpt1.Location = new Point(162, 475);
            this.txtOpt1.MaxLength = 20;
            this.txtOpt1.Name = "txtOpt1";
            this.txtOpt1.Size = new Size(163, 22);
            this.txtOpt1.TabIndex = 11;
            this.txtOpt1.Visible = false;
            // 
            // txtAdvance
            // 
            this.txtAdvance.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAdvance.Location = new Point(809, 525);
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.Size = new Size(99, 22);
            this.txtAdvance.TabIndex = 15;
            this.txtAdvance.Text = "9999999.99";
            this.txtAdvance.TextAlign = HorizontalAlignment.Right;
            this.txtAdvance.Visible = false;
            this.txtAdvance.TextChanged += new EventHandler(this.txtDisc_TextChanged);
            // 
            // txtOpt4Value
            // 
            this.txtOpt4Value.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOpt4Value.Location = new Point(809, 475);
            this.txtOpt4Value.Name = "txtOpt4Value";
            this.txtOpt4Value.ReadOnly = true;
            this.txtOpt4Value.Size = new Size(99, 22);
            this.txtOpt4Value.TabIndex = 12;
            this.txtOpt4Value.Text = "9999999.99";
            this.txtOpt4Value.TextAlign = HorizontalAlignment.Right;
            this.txtOpt4Value.Visible = false;
            this.txtOpt4Value.TextChanged += new EventHandler(this.txtDisc_TextChanged);
            // 
            // txtOpt2Value
            // 
            this.txtOpt2Value.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOpt2Value.Location = new Point(809, 503);
            this.txtOpt2Value.Name = "txtOpt2Value";
            this.txtOpt2Value.Size = new Size(99, 22);
            this.txtOpt2Value.TabIndex = 14;
            this.txtOpt2Value.Text = "9999999.99";
            this.txtOpt2Value.TextAlign = HorizontalAlignment.Right;
            this.txtOpt2Value.Visible = false;
            this.txtOpt2Value.TextChanged += new EventHandler(this.txtDisc_TextChanged);
            // 
            // txtOpt3Value
            // 
            this.txtOpt3Value.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOpt3Value.Location = new Point(414, 503);
            this.txtOpt3Value.Name = "txtOpt3Value";
            this.txtOpt3Value.ReadOnly = true;
            this.txtOpt3Value.Size = new Size(99, 22);
            this.txtOpt3Value.TabIndex = 12;
            this.txtOpt3Value.Text = "9999999.99";
            this.txtOpt3Value.TextAlign = HorizontalAlignment.Right;
            this.txtOpt3Value.Visible = false;
            this.txtOpt3Value.TextChanged += new EventHandler(this.txtDisc_TextChanged);
            // 
            // txtOpt1Value
            // 
            this.txtOpt1Value.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOpt1Value.Location = new Point(414, 475);
            this.txtOpt1Value.Name = "txtOpt1Value";
            this.txtOpt1Value.ReadOnly = true;
            this.txtOpt1Value.Size = new Size(99, 22);
            this.txtOpt1Value.TabIndex = 12;
            this.txtOpt1Value.Text = "9999999.99";
            this.txtOpt1Value.TextAlign = HorizontalAlignment.Right;
            this.txtOpt1Value.Visible = false;
            this.txtOpt1Value.TextChanged += new EventHandler(this.txtDisc_TextChanged);
            // 
            // label10
            // 
            this.label10.AccessibleRole = AccessibleRole.TitleBar;
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(727, 528);
            this.label10.Name = "label10";
            this.label10.Size = new Size(60, 14);
            this.label10.TabIndex = 20;
            this.label10.Text = "Advance";
            this.label10.Visible = false;
            // 
            // Label1
            // 
            this.Label1.AccessibleRole = AccessibleRole.TitleBar;
            this.Label1.AutoSize = true;
            this.Label1.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new Point(7, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(36, 16);
            this.Label1.TabIndex = 28;
            this.Label1.Text = "Date ";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.AddQuotation,
            this.EditQuotation,
            this.SaveCustomerInvoice,
            this.DeleteQuotation,
            this.toolStripButton1,
            this.bindingNavigatorSeparator1,
            this.findInvoice,
            this.printInvoice,
            this.WithOutPDF});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(1094, 41);
            this.toolStrip1.TabIndex = 14;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // AddQuotation
            // 
            this.AddQuotation.Image = global::ServiceCentre.Properties.Resources.Document;
            this.AddQuotation.ImageTransparentColor = Color.Magenta;
            this.AddQuotation.Name = "AddQuotation";
            this.AddQuotation.RightToLeftAutoMirrorImage = true;
            this.AddQuotation.Size = new Size(41, 38);
            this.AddQuotation.Text = "&New";
            this.AddQuotation.TextImageRelation = TextImageRelation.ImageAboveText;
            this.AddQuotation.ToolTipText = "New Customer";
            this.AddQuotation.Click += new EventHandler(this.AddQuotation_Click);
            // 
            // EditQuotation
            // 
            this.EditQuotation.AutoSize = false;
            this.EditQuotation.Image = global::ServiceCentre.Properties.Resources.Comment;
            this.EditQuotation.ImageTransparentColor = Color.Magenta;
            this.EditQuotation.Name = "EditQuotation";
            this.EditQuotation.Size = new Size(40, 33);
            this.EditQuotation.Text = "&Edit";
            this.EditQuotation.TextImageRelation = TextImageRelation.ImageAboveText;
            this.EditQuotation.Click += new EventHandler(this.EditQuotation_Click);
            // 
            // SaveCustomerInvoice
            // 
            this.SaveCustomerInvoice.AutoSize = false;
            this.SaveCustomerInvoice.Image = global::ServiceCentre.Properties.Resources.Save;
            this.SaveCustomerInvoice.ImageTransparentColor = Color.Magenta;
            this.SaveCustomerInvoice.Name = "SaveCustomerInvoice";
            this.SaveCustomerInvoice.Size = new Size(40, 33);
            this.SaveCustomerInvoice.Text = "&Save";
            this.SaveCustomerInvoice.TextImageRelation = TextImageRelation.ImageAboveText;
            this.SaveCustomerInvoice.ToolTipText = "Save (Ctrl+S)";
            this.SaveCustomerInvoice.Click += new EventHandler(this.SaveCustomerInvoice_Click);
            // 
            // DeleteQuotation
            // 
            this.DeleteQuotation.AutoSize = false;
            this.DeleteQuotation.Image = global::ServiceCentre.Properties.Resources.Delete;
            this.DeleteQuotation.ImageTransparentColor = Color.Magenta;
            this.DeleteQuotation.Name = "DeleteQuotation";
            this.DeleteQuotation.RightToLeftAutoMirrorImage = true;
            this.DeleteQuotation.Size = new Size(50, 33);
            this.DeleteQuotation.Text = "&Delete";
            this.DeleteQuotation.TextImageRelation = TextImageRelation.ImageAboveText;
            this.DeleteQuotation.Click += new EventHandler(this.DeleteQuotation_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::ServiceCentre.Properties.Resources.Edit_UndoHS;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(84, 38);
            this.toolStripButton1.Text = "Row Delete";
            this.toolStripButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new Size(6, 41);
            // 
            // findInvoice
            // 
            this.findInvoice.Image = global::ServiceCentre.Properties.Resources.Find1;
            this.findInvoice.ImageTransparentColor = Color.Magenta;
            this.findInvoice.Name = "findInvoice";
            this.findInvoice.Size = new Size(40, 38);
            this.findInvoice.Text = "&Find";
            this.findInvoice.TextAlign = ContentAlignment.BottomCenter;
            this.findInvoice.TextImageRelation = TextImageRelation.ImageAboveText;
            this.findInvoice.Click += new EventHandler(this.findInvoice_Click);
            // 
            // printInvoice
            // 
            this.printInvoice.Image = global::ServiceCentre.Properties.Resources.printer;
            this.printInvoice.ImageTransparentColor = Color.Magenta;
            this.printInvoice.Name = "printInvoice";
            this.printInvoice.Size = new Size(44, 38);
            this.printInvoice.Text = "&Print";
            this.printInvoice.TextImageRelation = TextImageRelation.ImageAboveText;
            this.printInvoice.Visible = false;
            this.printInvoice.Click += new EventHandler(this.printInvoice_Click);
            // 
            // WithOutPDF
            // 
            this.WithOutPDF.Image = global::ServiceCentre.Properties.Resources.printer;
            this.WithOutPDF.ImageTransparentColor = Color.Magenta;
            this.WithOutPDF.Name = "WithOutPDF";
            this.WithOutPDF.Size = new Size(44, 38);
            this.WithOutPDF.Text = "&Print";
            this.WithOutPDF.TextImageRelation = TextImageRelation.ImageAboveText;
            this.WithOutPDF.Click += new EventHandler(this.WithOutPDF_Click);
            // 
            // label2
            // 
            this.label2.AccessibleRole = AccessibleRole.TitleBar;
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(7, 41);
            this.label2.Name = "label2";
            this.label2.Size = new Size(61, 16);
            this.label2.TabIndex = 26;
            this.label2.Text = "Customer";
            // 
            // dtpSaleDate
            // 
            this.dtpSaleDate.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpSaleDate.Format = DateTimePickerFormat.Short;
            this.dtpSaleDate.Location = new Point(92, 8);
            this.dtpSaleDate.Name = "dtpSaleDate";
            this.dtpSaleDate.Size = new Size(117, 24);
            this.dtpSaleDate.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label29);
            this.panel2.Controls.Add(this.lstTech);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.txtSubject);
            this.panel2.Controls.Add(this.txtQuotationId);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtRemarks);
            this.panel2.Controls.Add(this.cboParty);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.Label1);
            this.panel2.Controls.Add(this.label40);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtPONumber);
            this.panel2.Controls.Add(this.txtRefId);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lstIGSTTax);
            this.panel2.Controls.Add(this.dtpOrderDate);
            this.panel2.Controls.Add(this.lblTax);
            this.panel2.Controls.Add(this.label32);
            this.panel2.Controls.Add(this.dtpSaleDate);
            this.panel2.Controls.Add(this.lstCGSTTax);
            this.panel2.Controls.Add(this.lstServiceTax);
            this.panel2.Controls.Add(this.label21);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.txtDescription);
            this.panel2.Controls.Add(this.txtTaxableValue);
            this.panel2.Controls.Add(this.txtProduct);
            this.panel2.Controls.Add(this.label34);
            this.panel2.Controls.Add(this.txtDescHidden);
            this.panel2.Location = new Point(12, 39);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1077, 95);
            this.panel2.TabIndex = 38;
            this.panel2.Paint += new PaintEventHandler(this.panel2_Paint);
            // 
            // label29
            // 
            this.label29.AccessibleRole = AccessibleRole.TitleBar;
            this.label29.AutoSize = true;
            this.label29.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new Point(564, 64);
            this.label29.Name = "label29";
            this.label29.Size = new Size(72, 16);
            this.label29.TabIndex = 61;
            this.label29.Text = "Techniciant";
            this.label29.Visible = false;
            // 
            // lstTech
            // 
            this.lstTech.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.lstTech.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.lstTech.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstTech.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstTech.FormattingEnabled = true;
            this.lstTech.Location = new Point(652, 62);
            this.lstTech.Name = "lstTech";
            this.lstTech.Size = new Size(29, 24);
            this.lstTech.TabIndex = 6;
            this.lstTech.Visible = false;
            // 
            // label20
            // 
            this.label20.AccessibleRole = AccessibleRole.TitleBar;
            this.label20.AutoSize = true;
            this.label20.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new Point(8, 70);
            this.label20.Name = "label20";
            this.label20.Size = new Size(47, 16);
            this.label20.TabIndex = 31;
            this.label20.Text = "Subject";
            // 
            // txtSubject
            // 
            this.txtSubject.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSubject.Location = new Point(92, 67);
            this.txtSubject.MaxLength = 100;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new Size(322, 24);
            this.txtSubject.TabIndex = 3;
            // 
            // txtQuotationId
            // 
            this.txtQuotationId.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtQuotationId.Location = new Point(883, 49);
            this.txtQuotationId.MaxLength = 10;
            this.txtQuotationId.Name = "txtQuotationId";
            this.txtQuotationId.ReadOnly = true;
            this.txtQuotationId.Size = new Size(148, 24);
            this.txtQuotationId.TabIndex = 5;
            // 
            // txtRemarks
            // 
            this.txtRemarks.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.Location = new Point(613, 57);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new Size(31, 22);
            this.txtRemarks.TabIndex = 3;
            this.txtRemarks.Visible = false;
            // 
            // cboParty
            // 
            this.cboParty.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboParty.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboParty.FormattingEnabled = true;
            this.cboParty.Location = new Point(92, 38);
            this.cboParty.Name = "cboParty";
            this.cboParty.Size = new Size(322, 24);
            this.cboParty.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AccessibleRole = AccessibleRole.TitleBar;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(293, 13);
            this.label4.Name = "label4";
            this.label4.Size = new Size(71, 16);
            this.label4.TabIndex = 28;
            this.label4.Text = "Order Date ";
            this.label4.Visible = false;
            // 
            // label40
            // 
            this.label40.AccessibleRole = AccessibleRole.TitleBar;
            this.label40.BackColor = SystemColors.ControlDark;
            this.label40.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label40.Location = new Point(611, 37);
            this.label40.Name = "label40";
            this.label40.Size = new Size(50, 19);
            this.label40.TabIndex = 148;
            this.label40.Text = "Remarks";
            this.label40.TextAlign = ContentAlignment.MiddleCenter;
            this.label40.Visible = false;
            // 
            // label11
            // 
            this.label11.AccessibleRole = AccessibleRole.TitleBar;
            this.label11.AutoSize = true;
            this.label11.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new Point(1142, 12);
            this.label11.Name = "label11";
            this.label11.Size = new Size(46, 16);
            this.label11.TabIndex = 29;
            this.label11.Text = "PO No.";
            this.label11.Visible = false;
            // 
            // label13
            // 
            this.label13.AccessibleRole = AccessibleRole.TitleBar;
            this.label13.AutoSize = true;
            this.label13.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new Point(782, 10);
            this.label13.Name = "label13";
            this.label13.Size = new Size(84, 16);
            this.label13.TabIndex = 29;
            this.label13.Text = "Reference No.";
            // 
            // txtPONumber
            // 
            this.txtPONumber.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPONumber.Location = new Point(1137, 10);
            this.txtPONumber.MaxLength = 15;
            this.txtPONumber.Name = "txtPONumber";
            this.txtPONumber.Size = new Size(34, 24);
            this.txtPONumber.TabIndex = 1;
            this.txtPONumber.TabStop = false;
            this.txtPONumber.Visible = false;
            // 
            // txtRefId
            // 
            this.txtRefId.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRefId.Location = new Point(883, 7);
            this.txtRefId.MaxLength = 30;
            this.txtRefId.Name = "txtRefId";
            this.txtRefId.Size = new Size(148, 24);
            this.txtRefId.TabIndex = 4;
            // 
            // lstIGSTTax
            // 
            this.lstIGSTTax.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstIGSTTax.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstIGSTTax.FormattingEnabled = true;
            this.lstIGSTTax.Location = new Point(1082, 70);
            this.lstIGSTTax.Name = "lstIGSTTax";
            this.lstIGSTTax.Size = new Size(10, 24);
            this.lstIGSTTax.TabIndex = 96;
            this.lstIGSTTax.Visible = false;
            this.lstIGSTTax.SelectedIndexChanged += new EventHandler(this.lstIGSTTax_SelectedIndexChanged);
            // 
            // dtpOrderDate
            // 
            this.dtpOrderDate.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpOrderDate.Format = DateTimePickerFormat.Short;
            this.dtpOrderDate.Location = new Point(384, 9);
            this.dtpOrderDate.Name = "dtpOrderDate";
            this.dtpOrderDate.Size = new Size(117, 24);
            this.dtpOrderDate.TabIndex = 1;
            this.dtpOrderDate.TabStop = false;
            this.dtpOrderDate.Visible = false;
            // 
            // lblTax
            // 
            this.lblTax.AccessibleRole = AccessibleRole.TitleBar;
            this.lblTax.BackColor = SystemColors.ControlDark;
            this.lblTax.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new Point(1063, 15);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new Size(33, 19);
            this.lblTax.TabIndex = 94;
            this.lblTax.Text = "CGST";
            this.lblTax.TextAlign = ContentAlignment.MiddleCenter;
            this.lblTax.Visible = false;
            // 
            // label32
            // 
            this.label32.AccessibleRole = AccessibleRole.TitleBar;
            this.label32.BackColor = SystemColors.ControlDark;
            this.label32.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label32.Location = new Point(1083, 50);
            this.label32.Name = "label32";
            this.label32.Size = new Size(26, 19);
            this.label32.TabIndex = 97;
            this.label32.Text = "IGST";
            this.label32.TextAlign = ContentAlignment.MiddleCenter;
            this.label32.Visible = false;
            // 
            // lstCGSTTax
            // 
            this.lstCGSTTax.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstCGSTTax.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstCGSTTax.FormattingEnabled = true;
            this.lstCGSTTax.Location = new Point(1062, 35);
            this.lstCGSTTax.Name = "lstCGSTTax";
            this.lstCGSTTax.Size = new Size(15, 24);
            this.lstCGSTTax.TabIndex = 95;
            this.lstCGSTTax.Visible = false;
            this.lstCGSTTax.SelectedIndexChanged += new EventHandler(this.lstCGSTTax_SelectedIndexChanged);
            // 
            // lstServiceTax
            // 
            this.lstServiceTax.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstServiceTax.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstServiceTax.FormattingEnabled = true;
            this.lstServiceTax.Location = new Point(1162, 60);
            this.lstServiceTax.Name = "lstServiceTax";
            this.lstServiceTax.Size = new Size(40, 26);
            this.lstServiceTax.TabIndex = 58;
            this.lstServiceTax.TabStop = false;
            this.lstServiceTax.Visible = false;
            this.lstServiceTax.SelectedIndexChanged += new EventHandler(this.lstServiceTax_SelectedIndexChanged);
            // 
            // label21
            // 
            this.label21.AccessibleRole = AccessibleRole.TitleBar;
            this.label21.BackColor = SystemColors.ControlDark;
            this.label21.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new Point(1159, 39);
            this.label21.Name = "label21";
            this.label21.Size = new Size(33, 19);
            this.label21.TabIndex = 59;
            this.label21.Text = "Service Tax";
            this.label21.TextAlign = ContentAlignment.MiddleRight;
            this.label21.Visible = false;
            // 
            // label5
            // 
            this.label5.AccessibleRole = AccessibleRole.TitleBar;
            this.label5.BackColor = SystemColors.ControlDark;
            this.label5.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(1177, 14);
            this.label5.Name = "label5";
            this.label5.Size = new Size(44, 19);
            this.label5.TabIndex = 21;
            this.label5.Text = "Description";
            this.label5.Visible = false;
            // 
            // txtDescription
            // 
            this.txtDescription.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDescription.Location = new Point(1194, 12);
            this.txtDescription.MaxLength = 1000;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(27, 26);
            this.txtDescription.TabIndex = 5;
            this.txtDescription.Visible = false;
            // 
            // txtTaxableValue
            // 
            this.txtTaxableValue.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxableValue.Location = new Point(1109, 35);
            this.txtTaxableValue.Name = "txtTaxableValue";
            this.txtTaxableValue.ReadOnly = true;
            this.txtTaxableValue.Size = new Size(33, 23);
            this.txtTaxableValue.TabIndex = 92;
            this.txtTaxableValue.Text = "0.00";
            this.txtTaxableValue.TextAlign = HorizontalAlignment.Right;
            this.txtTaxableValue.Visible = false;
            // 
            // txtProduct
            // 
            this.txtProduct.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtProduct.Location = new Point(230, 10);
            this.txtProduct.MaxLength = 70;
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new Size(73, 24);
            this.txtProduct.TabIndex = 42;
            this.txtProduct.Visible = false;
            // 
            // label34
            // 
            this.label34.AccessibleRole = AccessibleRole.TitleBar;
            this.label34.BackColor = SystemColors.ControlDark;
            this.label34.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label34.Location = new Point(1103, 54);
            this.label34.Name = "label34";
            this.label34.Size = new Size(34, 19);
            this.label34.TabIndex = 93;
            this.label34.Text = "Taxable Vlaue";
            this.label34.TextAlign = ContentAlignment.MiddleCenter;
            this.label34.Visible = false;
            // 
            // txtDescHidden
            // 
            this.txtDescHidden.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDescHidden.Location = new Point(236, 10);
            this.txtDescHidden.MaxLength = 10;
            this.txtDescHidden.Name = "txtDescHidden";
            this.txtDescHidden.Size = new Size(80, 24);
            this.txtDescHidden.TabIndex = 5;
            this.txtDescHidden.Visible = false;
            // 
            // label6
            // 
            this.label6.AccessibleRole = AccessibleRole.TitleBar;
            this.label6.BackColor = SystemColors.ControlDark;
            this.label6.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(661, 3);
            this.label6.Name = "label6";
            this.label6.Size = new Size(75, 19);
            this.label6.TabIndex = 21;
            this.label6.Text = "Quantity";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            this.label6.Click += new EventHandler(this.label6_Click);
            // 
            // label7
            // 
            this.label7.AccessibleRole = AccessibleRole.TitleBar;
            this.label7.BackColor = SystemColors.ControlDark;
            this.label7.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(731, 3);
            this.label7.Name = "label7";
            this.label7.Size = new Size(89, 19);
            this.label7.TabIndex = 21;
            this.label7.Text = "Rate";
            this.label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AccessibleRole = AccessibleRole.TitleBar;
            this.label9.BackColor = SystemColors.ControlDark;
            this.label9.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(936, 3);
            this.label9.Name = "label9";
            this.label9.Size = new Size(100, 19);
            this.label9.TabIndex = 21;
            this.label9.Text = "Amount";
            this.label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // txtQty
            // 
            this.txtQty.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new Point(666, 23);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new Size(64, 22);
            this.txtQty.TabIndex = 5;
            this.txtQty.TextAlign = HorizontalAlignment.Right;
            this.txtQty.TextChanged += new EventHandler(this.txtQty_TextChanged);
            // 
            // txtRate
            // 
            this.txtRate.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtRate.Location = new Point(731, 23);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new Size(89, 22);
            this.txtRate.TabIndex = 6;
            this.txtRate.TextAlign = HorizontalAlignment.Right;
            this.txtRate.TextChanged += new EventHandler(this.txtRate_TextChanged);
            // 
            // label12
            // 
            this.label12.AccessibleRole = AccessibleRole.TitleBar;
            this.label12.AutoSize = true;
            this.label12.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new Point(841, 371);
            this.label12.Name = "label12";
            this.label12.Size = new Size(89, 18);
            this.label12.TabIndex = 20;
            this.label12.Text = "Net Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.Location = new Point(940, 23);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new Size(96, 22);
            this.txtAmount.TabIndex = 9;
            this.txtAmount.Text = "9999999.99";
            this.txtAmount.TextAlign = HorizontalAlignment.Right;
            this.txtAmount.TextChanged += new EventHandler(this.txtAmount_TextChanged);
            // 
            // label8
            // 
            this.label8.AccessibleRole = AccessibleRole.TitleBar;
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(6, 409);
            this.label8.Name = "label8";
            this.label8.Size = new Size(63, 18);
            this.label8.TabIndex = 29;
            this.label8.Text = "Remarks";
            // 
            // txtNetAmount
            // 
            this.txtNetAmount.Font = new Font("Cambria", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtNetAmount.Location = new Point(946, 367);
            this.txtNetAmount.Name = "txtNetAmount";
            this.txtNetAmount.ReadOnly = true;
            this.txtNetAmount.Size = new Size(99, 26);
            this.txtNetAmount.TabIndex = 25;
            this.txtNetAmount.Text = "0.00";
            this.txtNetAmount.TextAlign = HorizontalAlignment.Right;
            this.txtNetAmount.TextChanged += new EventHandler(this.txtNetAmount_TextChanged);
            // 
            // btnUpdateRow
            // 
            this.btnUpdateRow.Location = new Point(1039, 23);
            this.btnUpdateRow.Name = "btnUpdateRow";
            this.btnUpdateRow.Size = new Size(26, 23);
            this.btnUpdateRow.TabIndex = 10;
            this.btnUpdateRow.Text = ">";
            this.btnUpdateRow.UseVisualStyleBackColor = true;
            this.btnUpdateRow.Click += new EventHandler(this.btnUpdateRow_Click);
            // 
            // txtReference
            // 
            this.txtReference.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtReference.Location = new Point(149, 404);
            this.txtReference.MaxLength = 10;
            this.txtReference.Multiline = true;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new Size(364, 39);
            this.txtReference.TabIndex = 17;
            // 
            // dgItems
            // 
            this.dgItems.AllowUserToAddRows = false;
            this.dgItems.AllowUserToDeleteRows = false;
            this.dgItems.AllowUserToOrderColumns = true;
            this.dgItems.AllowUserToResizeColumns = false;
            this.dgItems.AllowUserToResizeRows = false;
            this.dgItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgItems.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dgItems.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgItems.Location = new Point(3, 49);
            this.dgItems.MultiSelect = false;
            this.dgItems.Name = "dgItems";
            this.dgItems.ReadOnly = true;
            this.dgItems.RowHeadersVisible = false;
            this.dgItems.ScrollBars = ScrollBars.Vertical;
            this.dgItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgItems.Size = new Size(1042, 147);
            this.dgItems.TabIndex = 11;
            this.dgItems.TabStop = false;
            this.dgItems.CellContentClick += new DataGridViewCellEventHandler(this.dgItems_CellContentClick);
            // 
            // lstUnit
            // 
            this.lstUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstUnit.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstUnit.FormattingEnabled = true;
            this.lstUnit.Location = new Point(604, 23);
            this.lstUnit.Name = "lstUnit";
            this.lstUnit.Size = new Size(60, 24);
            this.lstUnit.TabIndex = 4;
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleRole = AccessibleRole.TitleBar;
            this.lblUnit.BackColor = SystemColors.ControlDark;
            this.lblUnit.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new Point(604, 3);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(60, 19);
            this.lblUnit.TabIndex = 41;
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.AccessibleRole = AccessibleRole.TitleBar;
            this.label14.BackColor = SystemColors.ControlDark;
            this.label14.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new Point(3, 3);
            this.label14.Name = "label14";
            this.label14.Size = new Size(243, 19);
            this.label14.TabIndex = 43;
            this.label14.Text = "Product Specification";
            this.label14.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lstTax
            // 
            this.lstTax.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstTax.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstTax.FormattingEnabled = true;
            this.lstTax.Location = new Point(881, 23);
            this.lstTax.Name = "lstTax";
            this.lstTax.Size = new Size(55, 24);
            this.lstTax.TabIndex = 8;
            this.lstTax.SelectedIndexChanged += new EventHandler(this.lstTax_SelectedIndexChanged_1);
            // 
            // label15
            // 
            this.label15.AccessibleRole = AccessibleRole.TitleBar;
            this.label15.BackColor = SystemColors.ControlDark;
            this.label15.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new Point(867, 3);
            this.label15.Name = "label15";
            this.label15.Size = new Size(77, 19);
            this.label15.TabIndex = 47;
            this.label15.Text = "GST Tax";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblFreight
            // 
            this.lblFreight.AccessibleRole = AccessibleRole.TitleBar;
            this.lblFreight.AutoSize = true;
            this.lblFreight.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblFreight.Location = new Point(7, 347);
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Size = new Size(56, 18);
            this.lblFreight.TabIndex = 52;
            this.lblFreight.Text = "Validity";
            // 
            // label17
            // 
            this.label17.AccessibleRole = AccessibleRole.TitleBar;
            this.label17.AutoSize = true;
            this.label17.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new Point(7, 290);
            this.label17.Name = "label17";
            this.label17.Size = new Size(64, 18);
            this.label17.TabIndex = 55;
            this.label17.Text = "Payment";
            // 
            // label16
            // 
            this.label16.AccessibleRole = AccessibleRole.TitleBar;
            this.label16.AutoSize = true;
            this.label16.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new Point(7, 318);
            this.label16.Name = "label16";
            this.label16.Size = new Size(62, 18);
            this.label16.TabIndex = 54;
            this.label16.Text = "Delivery";
            // 
            // txtValidity
            // 
            this.txtValidity.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtValidity.Location = new Point(150, 344);
            this.txtValidity.MaxLength = 50;
            this.txtValidity.Name = "txtValidity";
            this.txtValidity.Size = new Size(364, 26);
            this.txtValidity.TabIndex = 15;
            // 
            // txtPayment
            // 
            this.txtPayment.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPayment.Location = new Point(150, 287);
            this.txtPayment.MaxLength = 50;
            this.txtPayment.Name = "txtPayment";
            this.txtPayment.Size = new Size(364, 26);
            this.txtPayment.TabIndex = 13;
            // 
            // txtDelivery
            // 
            this.txtDelivery.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDelivery.Location = new Point(150, 315);
            this.txtDelivery.MaxLength = 50;
            this.txtDelivery.Name = "txtDelivery";
            this.txtDelivery.Size = new Size(364, 26);
            this.txtDelivery.TabIndex = 14;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtSpecialNote);
            this.panel1.Controls.Add(this.label43);
            this.panel1.Controls.Add(this.txtTaxes);
            this.panel1.Controls.Add(this.label42);
            this.panel1.Controls.Add(this.txtDeliveryCharge);
            this.panel1.Controls.Add(this.label41);
            this.panel1.Controls.Add(this.txtPatternDesc);
            this.panel1.Controls.Add(this.label39);
            this.panel1.Controls.Add(this.txtTaxableAmount);
            this.panel1.Controls.Add(this.label63);
            this.panel1.Controls.Add(this.txtFreightCharges);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.txtPackingCharges);
            this.panel1.Controls.Add(this.label36);
            this.panel1.Controls.Add(this.txtIGSTTax);
            this.panel1.Controls.Add(this.lblTax3);
            this.panel1.Controls.Add(this.txtSGSTTax);
            this.panel1.Controls.Add(this.lblTax2);
            this.panel1.Controls.Add(this.txtInsurance);
            this.panel1.Controls.Add(this.label37);
            this.panel1.Controls.Add(this.txtCGSTTax);
            this.panel1.Controls.Add(this.txtDisc);
            this.panel1.Controls.Add(this.lblTax1);
            this.panel1.Controls.Add(this.label38);
            this.panel1.Controls.Add(this.lstDiscount);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this.txtHSNCode);
            this.panel1.Controls.Add(this.label35);
            this.panel1.Controls.Add(this.lstModelNo);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.txtTaxTotalAmount);
            this.panel1.Controls.Add(this.cboProduct);
            this.panel1.Controls.Add(this.txtTax);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.txtOther);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.txtPF);
            this.panel1.Controls.Add(this.label26);
            this.panel1.Controls.Add(this.txtSubTotal);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.txtModeofDelivery);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.txtPrice);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.txtEmpContNo);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.txtEmp);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.txtDelivery);
            this.panel1.Controls.Add(this.txtPayment);
            this.panel1.Controls.Add(this.txtValidity);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.lblFreight);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.lstTax);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.lblUnit);
            this.panel1.Controls.Add(this.lstUnit);
            this.panel1.Controls.Add(this.dgItems);
            this.panel1.Controls.Add(this.txtReference);
            this.panel1.Controls.Add(this.btnUpdateRow);
            this.panel1.Controls.Add(this.txtNetAmount);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtAmount);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.txtRate);
            this.panel1.Controls.Add(this.txtQty);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Location = new Point(12, 137);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1077, 507);
            this.panel1.TabIndex = 36;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            // 
            // txtSpecialNote
            // 
            this.txtSpecialNote.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSpecialNote.Location = new Point(149, 449);
            this.txtSpecialNote.MaxLength = 10;
            this.txtSpecialNote.Multiline = true;
            this.txtSpecialNote.Name = "txtSpecialNote";
            this.txtSpecialNote.Size = new Size(364, 39);
            this.txtSpecialNote.TabIndex = 18;
            // 
            // label43
            // 
            this.label43.AccessibleRole = AccessibleRole.TitleBar;
            this.label43.AutoSize = true;
            this.label43.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label43.Location = new Point(6, 454);
            this.label43.Name = "label43";
            this.label43.Size = new Size(85, 18);
            this.label43.TabIndex = 154;
            this.label43.Text = "Special Note";
            // 
            // txtTaxes
            // 
            this.txtTaxes.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxes.Location = new Point(149, 374);
            this.txtTaxes.MaxLength = 50;
            this.txtTaxes.Name = "txtTaxes";
            this.txtTaxes.Size = new Size(364, 26);
            this.txtTaxes.TabIndex = 16;
            // 
            // label42
            // 
            this.label42.AccessibleRole = AccessibleRole.TitleBar;
            this.label42.AutoSize = true;
            this.label42.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new Point(6, 377);
            this.label42.Name = "label42";
            this.label42.Size = new Size(43, 18);
            this.label42.TabIndex = 152;
            this.label42.Text = "Taxes";
            // 
            // txtDeliveryCharge
            // 
            this.txtDeliveryCharge.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDeliveryCharge.Location = new Point(946, 291);
            this.txtDeliveryCharge.Name = "txtDeliveryCharge";
            this.txtDeliveryCharge.Size = new Size(99, 22);
            this.txtDeliveryCharge.TabIndex = 22;
            this.txtDeliveryCharge.Text = "0.00";
            this.txtDeliveryCharge.TextAlign = HorizontalAlignment.Right;
            this.txtDeliveryCharge.TextChanged += new EventHandler(this.txtDeliveryCharge_TextChanged);
            // 
            // label41
            // 
            this.label41.AccessibleRole = AccessibleRole.TitleBar;
            this.label41.AutoSize = true;
            this.label41.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label41.Location = new Point(822, 296);
            this.label41.Name = "label41";
            this.label41.Size = new Size(114, 14);
            this.label41.TabIndex = 150;
            this.label41.Text = "Delivery Charges";
            // 
            // txtPatternDesc
            // 
            this.txtPatternDesc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPatternDesc.Location = new Point(249, 23);
            this.txtPatternDesc.Name = "txtPatternDesc";
            this.txtPatternDesc.Size = new Size(254, 22);
            this.txtPatternDesc.TabIndex = 1;
            // 
            // label39
            // 
            this.label39.AccessibleRole = AccessibleRole.TitleBar;
            this.label39.BackColor = SystemColors.ControlDark;
            this.label39.Font = new Font("Cambria", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new Point(244, 3);
            this.label39.Name = "label39";
            this.label39.Size = new Size(271, 19);
            this.label39.TabIndex = 146;
            this.label39.Text = "Sub Description";
            this.label39.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtTaxableAmount
            // 
            this.txtTaxableAmount.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxableAmount.Location = new Point(785, 209);
            this.txtTaxableAmount.Name = "txtTaxableAmount";
            this.txtTaxableAmount.Size = new Size(38, 22);
            this.txtTaxableAmount.TabIndex = 143;
            this.txtTaxableAmount.TabStop = false;
            this.txtTaxableAmount.Text = "0.00";
            this.txtTaxableAmount.TextAlign = HorizontalAlignment.Right;
            this.txtTaxableAmount.Visible = false;
            // 
            // label63
            // 
            this.label63.AccessibleRole = AccessibleRole.TitleBar;
            this.label63.AutoSize = true;
            this.label63.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label63.Location = new Point(686, 212);
            this.label63.Name = "label63";
            this.label63.Size = new Size(104, 14);
            this.label63.TabIndex = 144;
            this.label63.Text = "TaxableAmount";
            this.label63.Visible = false;
            // 
            // txtFreightCharges
            // 
            this.txtFreightCharges.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtFreightCharges.Location = new Point(946, 316);
            this.txtFreightCharges.Name = "txtFreightCharges";
            this.txtFreightCharges.Size = new Size(99, 22);
            this.txtFreightCharges.TabIndex = 23;
            this.txtFreightCharges.Text = "0.00";
            this.txtFreightCharges.TextAlign = HorizontalAlignment.Right;
            this.txtFreightCharges.TextChanged += new EventHandler(this.txtFreightCharges_TextChanged);
            // 
            // label31
            // 
            this.label31.AccessibleRole = AccessibleRole.TitleBar;
            this.label31.AutoSize = true;
            this.label31.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label31.Location = new Point(822, 321);
            this.label31.Name = "label31";
            this.label31.Size = new Size(108, 14);
            this.label31.TabIndex = 142;
            this.label31.Text = "Freight Charges";
            this.label31.Click += new EventHandler(this.label31_Click);
            // 
            // txtPackingCharges
            // 
            this.txtPackingCharges.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPackingCharges.Location = new Point(696, 371);
            this.txtPackingCharges.Name = "txtPackingCharges";
            this.txtPackingCharges.Size = new Size(99, 24);
            this.txtPackingCharges.TabIndex = 139;
            this.txtPackingCharges.Text = "0.00";
            this.txtPackingCharges.TextAlign = HorizontalAlignment.Right;
            this.txtPackingCharges.Visible = false;
            this.txtPackingCharges.TextChanged += new EventHandler(this.txtPackingCharges_TextChanged);
            // 
            // label36
            // 
            this.label36.AccessibleRole = AccessibleRole.TitleBar;
            this.label36.AutoSize = true;
            this.label36.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new Point(568, 376);
            this.label36.Name = "label36";
            this.label36.Size = new Size(112, 14);
            this.label36.TabIndex = 140;
            this.label36.Text = "Packing Charges";
            this.label36.Visible = false;
            // 
            // txtIGSTTax
            // 
            this.txtIGSTTax.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtIGSTTax.Location = new Point(733, 276);
            this.txtIGSTTax.Name = "txtIGSTTax";
            this.txtIGSTTax.ReadOnly = true;
            this.txtIGSTTax.Size = new Size(19, 24);
            this.txtIGSTTax.TabIndex = 137;
            this.txtIGSTTax.Text = "0.00";
            this.txtIGSTTax.TextAlign = HorizontalAlignment.Right;
            this.txtIGSTTax.Visible = false;
            this.txtIGSTTax.TextChanged += new EventHandler(this.txtIGSTTax_TextChanged);
            // 
            // lblTax3
            // 
            this.lblTax3.AccessibleRole = AccessibleRole.TitleBar;
            this.lblTax3.AutoSize = true;
            this.lblTax3.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTax3.Location = new Point(595, 282);
            this.lblTax3.Name = "lblTax3";
            this.lblTax3.Size = new Size(122, 14);
            this.lblTax3.TabIndex = 138;
            this.lblTax3.Text = "IGST Tax Amount*";
            this.lblTax3.Visible = false;
            // 
            // txtSGSTTax
            // 
            this.txtSGSTTax.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSGSTTax.Location = new Point(694, 316);
            this.txtSGSTTax.Name = "txtSGSTTax";
            this.txtSGSTTax.ReadOnly = true;
            this.txtSGSTTax.Size = new Size(37, 22);
            this.txtSGSTTax.TabIndex = 135;
            this.txtSGSTTax.Text = "0.00";
            this.txtSGSTTax.TextAlign = HorizontalAlignment.Right;
            this.txtSGSTTax.Visible = false;
            this.txtSGSTTax.TextChanged += new EventHandler(this.txtSGSTTax_TextChanged);
            // 
            // lblTax2
            // 
            this.lblTax2.AccessibleRole = AccessibleRole.TitleBar;
            this.lblTax2.AutoSize = true;
            this.lblTax2.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTax2.Location = new Point(572, 320);
            this.lblTax2.Name = "lblTax2";
            this.lblTax2.Size = new Size(125, 14);
            this.lblTax2.TabIndex = 136;
            this.lblTax2.Text = "SGST Tax Amount*";
            this.lblTax2.Visible = false;
            // 
            // txtInsurance
            // 
            this.txtInsurance.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtInsurance.Location = new Point(696, 343);
            this.txtInsurance.Name = "txtInsurance";
            this.txtInsurance.Size = new Size(99, 22);
            this.txtInsurance.TabIndex = 131;
            this.txtInsurance.Text = "0.00";
            this.txtInsurance.TextAlign = HorizontalAlignment.Right;
            this.txtInsurance.Visible = false;
            this.txtInsurance.TextChanged += new EventHandler(this.txtInsurance_TextChanged);
            // 
            // label37
            // 
            this.label37.AccessibleRole = AccessibleRole.TitleBar;
            this.label37.AutoSize = true;
            this.label37.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label37.Location = new Point(553, 349);
            this.label37.Name = "label37";
            this.label37.Size = new Size(127, 14);
            this.label37.TabIndex = 134;
            this.label37.Text = "Insurance Charges";
            this.label37.Visible = false;
            // 
            // txtCGSTTax
            // 
            this.txtCGSTTax.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtCGSTTax.Location = new Point(733, 251);
            this.txtCGSTTax.Name = "txtCGSTTax";
            this.txtCGSTTax.ReadOnly = true;
            this.txtCGSTTax.Size = new Size(19, 24);
            this.txtCGSTTax.TabIndex = 129;
            this.txtCGSTTax.Text = "0.00";
            this.txtCGSTTax.TextAlign = HorizontalAlignment.Right;
            this.txtCGSTTax.Visible = false;
            this.txtCGSTTax.TextChanged += new EventHandler(this.txtCGSTTax_TextChanged);
            // 
            // txtDisc
            // 
            this.txtDisc.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDisc.Location = new Point(946, 238);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new Size(99, 24);
            this.txtDisc.TabIndex = 20;
            this.txtDisc.Text = "0.00";
            this.txtDisc.TextAlign = HorizontalAlignment.Right;
            this.txtDisc.TextChanged += new EventHandler(this.txtDisc_TextChanged_1);
            // 
            // lblTax1
            // 
            this.lblTax1.AccessibleRole = AccessibleRole.TitleBar;
            this.lblTax1.AutoSize = true;
            this.lblTax1.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblTax1.Location = new Point(591, 258);
            this.lblTax1.Name = "lblTax1";
            this.lblTax1.Size = new Size(126, 14);
            this.lblTax1.TabIndex = 133;
            this.lblTax1.Text = "CGST Tax Amount*";
            this.lblTax1.Visible = false;
            // 
            // label38
            // 
            this.label38.AccessibleRole = AccessibleRole.TitleBar;
            this.label38.AutoSize = true;
            this.label38.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label38.Location = new Point(869, 244);
            this.label38.Name = "label38";
            this.label38.Size = new Size(61, 14);
            this.label38.TabIndex = 132;
            this.label38.Text = "Discount";
            // 
            // lstDiscount
            // 
            this.lstDiscount.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstDiscount.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstDiscount.FormattingEnabled = true;
            this.lstDiscount.Location = new Point(822, 23);
            this.lstDiscount.Name = "lstDiscount";
            this.lstDiscount.Size = new Size(57, 24);
            this.lstDiscount.TabIndex = 7;
            this.lstDiscount.SelectedIndexChanged += new EventHandler(this.lstDiscount_SelectedIndexChanged);
            // 
            // label33
            // 
            this.label33.AccessibleRole = AccessibleRole.TitleBar;
            this.label33.BackColor = SystemColors.ControlDark;
            this.label33.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label33.Location = new Point(816, 3);
            this.label33.Name = "label33";
            this.label33.Size = new Size(60, 19);
            this.label33.TabIndex = 91;
            this.label33.Text = "Disc %";
            this.label33.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtHSNCode
            // 
            this.txtHSNCode.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtHSNCode.Location = new Point(505, 23);
            this.txtHSNCode.Name = "txtHSNCode";
            this.txtHSNCode.ReadOnly = true;
            this.txtHSNCode.Size = new Size(97, 22);
            this.txtHSNCode.TabIndex = 2;
            // 
            // label35
            // 
            this.label35.AccessibleRole = AccessibleRole.TitleBar;
            this.label35.BackColor = SystemColors.ControlDark;
            this.label35.Font = new Font("Cambria", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label35.Location = new Point(507, 3);
            this.label35.Name = "label35";
            this.label35.Size = new Size(102, 19);
            this.label35.TabIndex = 89;
            this.label35.Text = "HSNCode";
            this.label35.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lstModelNo
            // 
            this.lstModelNo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstModelNo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstModelNo.FormattingEnabled = true;
            this.lstModelNo.Location = new Point(303, 23);
            this.lstModelNo.Name = "lstModelNo";
            this.lstModelNo.Size = new Size(112, 24);
            this.lstModelNo.TabIndex = 81;
            this.lstModelNo.TabStop = false;
            this.lstModelNo.Visible = false;
            this.lstModelNo.SelectedIndexChanged += new EventHandler(this.lstModelNo_SelectedIndexChanged);
            // 
            // label30
            // 
            this.label30.AccessibleRole = AccessibleRole.TitleBar;
            this.label30.BackColor = SystemColors.ControlDark;
            this.label30.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label30.Location = new Point(308, 3);
            this.label30.Name = "label30";
            this.label30.Size = new Size(117, 19);
            this.label30.TabIndex = 80;
            this.label30.Text = "MatCode";
            this.label30.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // txtTaxTotalAmount
            // 
            this.txtTaxTotalAmount.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxTotalAmount.Location = new Point(464, 203);
            this.txtTaxTotalAmount.Name = "txtTaxTotalAmount";
            this.txtTaxTotalAmount.Size = new Size(99, 22);
            this.txtTaxTotalAmount.TabIndex = 79;
            this.txtTaxTotalAmount.Text = "0.00";
            this.txtTaxTotalAmount.TextAlign = HorizontalAlignment.Right;
            this.txtTaxTotalAmount.Visible = false;
            // 
            // cboProduct
            // 
            this.cboProduct.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cboProduct.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cboProduct.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboProduct.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cboProduct.FormattingEnabled = true;
            this.cboProduct.Location = new Point(3, 23);
            this.cboProduct.Name = "cboProduct";
            this.cboProduct.Size = new Size(243, 24);
            this.cboProduct.TabIndex = 0;
            this.cboProduct.SelectedIndexChanged += new EventHandler(this.cboProduct_SelectedIndexChanged);
            // 
            // txtTax
            // 
            this.txtTax.BackColor = SystemColors.HighlightText;
            this.txtTax.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtTax.Location = new Point(946, 264);
            this.txtTax.Name = "txtTax";
            this.txtTax.ReadOnly = true;
            this.txtTax.Size = new Size(100, 24);
            this.txtTax.TabIndex = 21;
            this.txtTax.Text = "0.00";
            this.txtTax.TextAlign = HorizontalAlignment.Right;
            this.txtTax.TextChanged += new EventHandler(this.txtTax_TextChanged);
            // 
            // label28
            // 
            this.label28.AccessibleRole = AccessibleRole.TitleBar;
            this.label28.AutoSize = true;
            this.label28.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label28.Location = new Point(817, 267);
            this.label28.Name = "label28";
            this.label28.Size = new Size(114, 16);
            this.label28.TabIndex = 77;
            this.label28.Text = "GSTTax Amount";
            // 
            // txtOther
            // 
            this.txtOther.BackColor = SystemColors.Info;
            this.txtOther.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtOther.Location = new Point(946, 341);
            this.txtOther.Name = "txtOther";
            this.txtOther.Size = new Size(99, 24);
            this.txtOther.TabIndex = 24;
            this.txtOther.Text = "0.00";
            this.txtOther.TextAlign = HorizontalAlignment.Right;
            this.txtOther.TextChanged += new EventHandler(this.txtOther_TextChanged);
            // 
            // label27
            // 
            this.label27.AccessibleRole = AccessibleRole.TitleBar;
            this.label27.AutoSize = true;
            this.label27.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label27.Location = new Point(857, 344);
            this.label27.Name = "label27";
            this.label27.Size = new Size(73, 16);
            this.label27.TabIndex = 75;
            this.label27.Text = "Round Off";
            // 
            // txtPF
            // 
            this.txtPF.BackColor = SystemColors.Info;
            this.txtPF.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPF.Location = new Point(651, 396);
            this.txtPF.Name = "txtPF";
            this.txtPF.Size = new Size(99, 24);
            this.txtPF.TabIndex = 72;
            this.txtPF.Text = "0.00";
            this.txtPF.TextAlign = HorizontalAlignment.Right;
            this.txtPF.Visible = false;
            this.txtPF.TextChanged += new EventHandler(this.txtPF_TextChanged);
            // 
            // label26
            // 
            this.label26.AccessibleRole = AccessibleRole.TitleBar;
            this.label26.AutoSize = true;
            this.label26.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label26.Location = new Point(611, 399);
            this.label26.Name = "label26";
            this.label26.Size = new Size(34, 16);
            this.label26.TabIndex = 73;
            this.label26.Text = "P & F";
            this.label26.Visible = false;
            // 
            // txtSubTotal
            // 
            this.txtSubTotal.BackColor = SystemColors.Info;
            this.txtSubTotal.Font = new Font("Cambria", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtSubTotal.Location = new Point(946, 212);
            this.txtSubTotal.Name = "txtSubTotal";
            this.txtSubTotal.ReadOnly = true;
            this.txtSubTotal.Size = new Size(99, 24);
            this.txtSubTotal.TabIndex = 19;
            this.txtSubTotal.Text = "0.00";
            this.txtSubTotal.TextAlign = HorizontalAlignment.Right;
            this.txtSubTotal.TextChanged += new EventHandler(this.txtSubTotal_TextChanged);
            // 
            // label25
            // 
            this.label25.AccessibleRole = AccessibleRole.TitleBar;
            this.label25.AutoSize = true;
            this.label25.Font = new Font("Verdana", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new Point(863, 215);
            this.label25.Name = "label25";
            this.label25.Size = new Size(67, 16);
            this.label25.TabIndex = 71;
            this.label25.Text = "SubTotal";
            // 
            // txtModeofDelivery
            // 
            this.txtModeofDelivery.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtModeofDelivery.Location = new Point(150, 258);
            this.txtModeofDelivery.MaxLength = 50;
            this.txtModeofDelivery.Name = "txtModeofDelivery";
            this.txtModeofDelivery.Size = new Size(364, 26);
            this.txtModeofDelivery.TabIndex = 12;
            // 
            // label19
            // 
            this.label19.AccessibleRole = AccessibleRole.TitleBar;
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new Point(7, 262);
            this.label19.Name = "label19";
            this.label19.Size = new Size(116, 18);
            this.label19.TabIndex = 69;
            this.label19.Text = "Mode of Delivery";
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.Location = new Point(150, 229);
            this.txtPrice.MaxLength = 50;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new Size(364, 26);
            this.txtPrice.TabIndex = 11;
            this.txtPrice.TextChanged += new EventHandler(this.txtPrice_TextChanged);
            // 
            // label18
            // 
            this.label18.AccessibleRole = AccessibleRole.TitleBar;
            this.label18.AutoSize = true;
            this.label18.Font = new Font("Cambria", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new Point(7, 237);
            this.label18.Name = "label18";
            this.label18.Size = new Size(47, 18);
            this.label18.TabIndex = 67;
            this.label18.Text = "Prices";
            // 
            // label24
            // 
            this.label24.AccessibleRole = AccessibleRole.TitleBar;
            this.label24.AutoSize = true;
            this.label24.Font = new Font("Cambria", 11.25F, ((FontStyle)((FontStyle.Bold | FontStyle.Italic))), GraphicsUnit.Point, ((byte)(0)));
            this.label24.Location = new Point(19, 202);
            this.label24.Name = "label24";
            this.label24.Size = new Size(156, 18);
            this.label24.TabIndex = 65;
            this.label24.Text = "Terms and Conditions";
            // 
            // txtEmpContNo
            // 
            this.txtEmpContNo.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtEmpContNo.Location = new Point(646, 236);
            this.txtEmpContNo.MaxLength = 50;
            this.txtEmpContNo.Name = "txtEmpContNo";
            this.txtEmpContNo.Size = new Size(30, 22);
            this.txtEmpContNo.TabIndex = 63;
            this.txtEmpContNo.Visible = false;
            // 
            // label23
            // 
            this.label23.AccessibleDescription = " ";
            this.label23.AccessibleRole = AccessibleRole.TitleBar;
            this.label23.AutoSize = true;
            this.label23.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new Point(566, 240);
            this.label23.Name = "label23";
            this.label23.Size = new Size(77, 14);
            this.label23.TabIndex = 64;
            this.label23.Text = "Contact No";
            this.label23.Visible = false;
            // 
            // txtEmp
            // 
            this.txtEmp.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.txtEmp.Location = new Point(646, 285);
            this.txtEmp.MaxLength = 50;
            this.txtEmp.Name = "txtEmp";
            this.txtEmp.Size = new Size(30, 22);
            this.txtEmp.TabIndex = 61;
            this.txtEmp.Visible = false;
            // 
            // label22
            // 
            this.label22.AccessibleRole = AccessibleRole.TitleBar;
            this.label22.AutoSize = true;
            this.label22.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new Point(537, 289);
            this.label22.Name = "label22";
            this.label22.Size = new Size(108, 14);
            this.label22.TabIndex = 62;
            this.label22.Text = "Employee Name";
            this.label22.Visible = false;
            // 
            // dtQuotationDetailBindingSource
            // 
            this.dtQuotationDetailBindingSource.DataMember = "dtQuotationDetail";
            this.dtQuotationDetailBindingSource.DataSource = this.AccDataSet;
            // 
            // AccDataSet
            // 
            this.AccDataSet.DataSetName = "AccDataSet";
            this.AccDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // frmQuotationService
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = Color.LightBlue;
            this.ClientSize = new Size(1094, 656);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lstOpt4Rate);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lstOpt3Rate);
            this.Controls.Add(this.txtOpt1);
            this.Controls.Add(this.lstOpt1Rate);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtOpt1Value);
            this.Controls.Add(this.txtOpt3Value);
            this.Controls.Add(this.txtOpt2Value);
            this.Controls.Add(this.txtOpt4);
            this.Controls.Add(this.txtOpt4Value);
            this.Controls.Add(this.txtOpt2);
            this.Controls.Add(this.txtAdvance);
            this.Controls.Add(this.txtOpt3);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQuotationService";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Quotation";
            this.Load += new EventHandler(this.frmQuotationNew_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtQuotationDetailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Marks the shared static flag as closed when this form closes.
        /// </summary>
        private void frmQuotationService_FormClosed(object sender, FormClosedEventArgs e)
        {
            isClosed = true;
        }

        /// <summary>
        /// Ctrl+Delete removes the grid's current row.
        /// </summary>
        private void dgItems_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && e.Control == true)
            {
                if (dgItems.CurrentRow != null && dgItems.CurrentRow.Index >= 0)
                {
                    dgItems.Rows.Remove(dgItems.CurrentRow);
                }

                // If the grid is now empty, a blank row is added so that CurRow always points at a
                // real row; btnUpdateRow_Click and showRow index the grid with CurRow and would
                // fail on an empty grid.
                if (dgItems.Rows.Count <=0 && dgItems.CurrentRow == null)
                {
                    NewRow = dgItems.Rows.Add();
                    CurRow = NewRow;
                }
                // Totals are recomputed because the removed row's amount, tax and discount must
                // drop out of the sums.
                doTotal();
            }
        }
        /// <summary>
        /// Moves focus to the next field when Enter is pressed, chosen by the sender control's
        /// Name. Only the controls subscribed in the constructors reach this method. A subscribed
        /// control whose name has no case, such as txtRefId, txtDescription or lstOpt1Rate, keeps
        /// its focus.
        /// </summary>
        private void Navigate(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }//end of if KeyCode not Enter

            switch (((Control)sender).Name)
            {
                case "dtpSaleDate":
                    txtQuotationId.Focus();
                    break;
                case "cboParty":
                    txtQuotationId.Focus();
                    break;
                case "txtQuotationId":
                    txtDescription.Focus();
                    break;
                case "cboProduct":
                    txtQty.Focus();
                    break;
                case "txtQty":
                    txtRate.Focus();
                    break;
                case "txtRate":
                    lstOpt1Rate.Focus();
                    break;
                case "lstTax":
                    lstServiceTax.Focus();
                    break;
                
                case "txtAmount":
                    btnUpdateRow.Focus();
                    break;
            }//end of switch 
        }
        #region --Grid related functions --
        /// <summary>
        /// Keeps CurRow on the selected row and loads that row's cells into the editor controls, so
        /// clicking a line puts it back into edit mode.
        /// </summary>
        private void dgItems_SelectionChanged(object sender, EventArgs e)
        {
            if (dgItems.CurrentRow != null)
            {
                CurRow = dgItems.CurrentRow.Index;
                showRow(CurRow);
            }
        }
        /// <summary>
        /// Defines the unbound grid's columns by name; every other method addresses cells as
        /// dgItems[name, row]. This must run before any Rows.Add, because a DataGridView with no
        /// columns refuses new rows, which is why load calls it before clearAll.
        /// </summary>
        private void setupGrid()
        {
            dgItems.Rows.Clear();
            dgItems.Columns.Add("Product", "Product");
            dgItems.Columns.Add("MatCode", "MatCode");
            dgItems.Columns.Add("PatternDesc", "PatternDesc");
            dgItems.Columns.Add("HSNCode", "HSNCode");
            dgItems.Columns.Add("Unit", "Unit");
            dgItems.Columns.Add("Qty", "Qty");
            dgItems.Columns.Add("Rate", "Rate");
            dgItems.Columns.Add("Discount", "Discount");
            dgItems.Columns.Add("Tax", "Tax");
            dgItems.Columns.Add("Amount", "Amt");


            // Widths are taken from the editor controls above the grid, so each column lines up
            // under its input box. Column headers are hidden, and the grey labels over the editors
            // serve as headers.
            dgItems.Columns["Product"].Width = (cboProduct.Width - 2);
            dgItems.Columns["PatternDesc"].Width = txtPatternDesc.Width;
            dgItems.Columns["HSNCode"].Width = (txtHSNCode.Width + 2);
            dgItems.Columns["Unit"].Width = lstUnit.Width + 2;
            dgItems.Columns["Qty"].Width = txtQty.Width + 5;
            dgItems.Columns["Rate"].Width = (txtRate.Width - 1);
            dgItems.Columns["Discount"].Width = lstDiscount.Width + 3;
            dgItems.Columns["Tax"].Width = lstTax.Width + 1;
            dgItems.Columns["Amount"].Width = txtAmount.Width - 2;
            // MatCode is stored per row for saving but not shown.
            dgItems.Columns["MatCode"].Visible = false;


            dgItems.Columns["Product"].DefaultCellStyle.Alignment =DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["PatternDesc"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["HSNCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Discount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Starts with one blank row as the first editing target.
            CurRow = dgItems.Rows.Add();
        }
        /// <summary>
        /// Checks the editor row before it is copied into the grid. Product must be non-empty, and
        /// quantity and rate must be above zero, so a blank, 0 or negative entry fails. The first
        /// two failures return at once; the rate failure sets the result to false and falls through
        /// to the return. Each failure moves focus to the offending field.
        /// </summary>
        private bool validateRow()
        {
            var retVal = true;
            if (cboProduct.Text == "")
            {
                BusinessLayer.showMessageExclamation("Product should not be blank....");
                cboProduct.Focus();
                return false;
            }
            if (CF.CurrencyValue(txtQty.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Quantity should not be 0....");
                txtQty.Focus();
                return false;
            }
            if (CF.CurrencyValue(txtRate.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Rate should not be 0....");
                txtRate.Focus();
                retVal = false;
            }
            return retVal;
        }
        private void btnUpdateRow_Click(object sender, EventArgs e)
        {
            if (!validateRow())
            {
                return;
            }
            // Cells receive currency-formatted text rather than numbers; doTotal and save convert
            // them back with CF.CurrencyValue. The Amount cell takes txtAmount as calcRowAmt last
            // left it, which is the amount after discount.
            dgItems["Product", CurRow].Value = cboProduct.Text;
            dgItems["MatCode", CurRow].Value = lstModelNo.Text;
            dgItems["PatternDesc", CurRow].Value = txtPatternDesc.Text;
            dgItems["HSNCode", CurRow].Value = txtHSNCode.Text;
            dgItems["Unit", CurRow].Value = lstUnit.Text;
            dgItems["Qty", CurRow].Value = CF.CurrencyString(txtQty.Text);
            dgItems["Rate", CurRow].Value = CF.CurrencyString(txtRate.Text);
            dgItems["Discount", CurRow].Value = CF.CurrencyString(lstDiscount.Text);
            dgItems["Tax", CurRow].Value = CF.CurrencyString(lstTax.Text);
            dgItems["Amount", CurRow].Value = CF.CurrencyString(txtAmount.Text);

            // Only when the edited row is the last one is a fresh blank row appended and shown.
            // Showing the blank row pushes its empty cells into the editors, which clears them for
            // the next item. Editing an earlier row appends nothing and leaves the editors holding
            // what was typed.
            if (dgItems.Rows.Count - 1 == CurRow)
            {
                NewRow = dgItems.Rows.Add();
                dgItems.Rows[NewRow].Selected = true;
                CurRow = NewRow;
                showRow(CurRow);
                txtDescription.Focus();
            }
            // Totals are refreshed after every row write so that the footer figures match the
            // grid.
            doTotal();
            txtProduct.Focus();
        }
        /// <summary>
        /// Copies row i into the editor controls; a negative index falls back to CurRow.
        /// </summary>
        private void showRow(int i)
        {
            if (i < 0)
                i = CurRow;
            if (dgItems["Product", i].Value != null)
            {
                // The product is set first. Its change handler may load the master sale rate and
                // HSN code, and the lines below then overwrite those with this row's stored
                // values.
                cboProduct.Text = dgItems["Product", i].Value.ToString();
            }
            else
            {
                cboProduct.Text = "";
            }
            txtPatternDesc.Text = CF.stringOf(dgItems["PatternDesc", i].Value);
            txtHSNCode.Text = CF.stringOf(dgItems["HSNCode", i].Value);
            lstUnit.Text = CF.stringOf(dgItems["Unit", i].Value);
            // Setting quantity, rate and discount fires calcRowAmt, which rewrites txtAmount while
            // these lines run. txtAmount is assigned last so that the stored amount is the one
            // that remains; for a blank row calcRowAmt sees 0 and returns without touching it.
            txtQty.Text = CF.CurrencyString(dgItems["Qty", i].Value);
            txtRate.Text = CF.CurrencyString(dgItems["Rate", i].Value);
            lstDiscount.Text = CF.CurrencyString(dgItems["Discount", i].Value);
            lstTax.Text = CF.CurrencyString(dgItems["Tax", i].Value);
            txtAmount.Text = CF.CurrencyString(dgItems["Amount", i].Value);
        }
        /// <summary>
        /// Resets the header, the terms, the charges and the grid to a new, empty quotation.
        /// </summary>
        private void clearAll()
        {
            // Index 0 is the empty customer entry added at load, so save's customer check fails
            // until a real customer is picked.
            if (cboParty.Items.Count > 0)
                cboParty.SelectedIndex = 0;
            dtpSaleDate.Value = DateTime.Now;
            dtpOrderDate.Value = DateTime.Now;
            txtRefId.Text = "";
            txtQuotationId.Text = "";
            txtQty.Text = "";
            txtRate.Text = "";
            txtAmount.Text = "";
            // The hidden option captions return to their defaults. Clearing their value boxes
            // fires txtDisc_TextChanged, so doTotal runs several times during a reset.
            txtOpt1.Text = "VAT";
            txtOpt1Value.Text = "";
            txtOpt2.Text = "Transport";
            txtOpt2Value.Text = "";
            txtAdvance.Text = "";
            txtNetAmount.Text = "";
            txtOpt3.Text = "CST";
            txtOpt4.Text = "Service Tax";
            txtOpt3Value.Text = "";
            txtOpt4Value.Text = "";

            lstOpt1Rate.Text = "";
            dgItems.Rows.Clear();
            // The grid is left holding a single blank row, and CurRow points at it.
            CurRow = dgItems.Rows.Add();
            txtPrice.Text = "";
            txtModeofDelivery.Text = "";
            txtPayment.Text = "";
            txtDelivery.Text = "";
            txtValidity.Text = "";
            txtTaxes.Text = "";
            txtReference.Text = "";
            txtSpecialNote.Text = "";
            txtDeliveryCharge.Text = "0.00";
            txtFreightCharges.Text = "0.00";
            // Clearing the id means a later save starts without an existing quotation id, and Edit
            // stays inactive.
            QuotationId = "";
        }
        /// <summary>
        /// Prices the editor row: quantity times rate, less the discount percentage. For example,
        /// qty 2 at rate 500 with a 10 discount gives 1000 - 100 = 900, and 900 is written to
        /// txtTaxableValue and txtAmount.
        /// </summary>
        private void calcRowAmt()
        {
            Single lAmt = CF.CurrencyValue(txtQty.Text) * CF.CurrencyValue(txtRate.Text);
            Single lDisc = CF.CurrencyValue(lstDiscount.Text);
            Single dblDisc = 0;

            
            // Discount applies only when it is positive, so an empty or 0 selection leaves the
            // gross amount unchanged.
            if(lDisc>0)
            { 
                dblDisc = (lAmt *(lDisc)/100);
            }
            lAmt=lAmt-dblDisc;

            if (lAmt != 0)
            {
                txtTaxableValue.Text = CF.CurrencyString(lAmt);
            }

            // A zero result (missing quantity or rate) returns early, so txtAmount keeps its
            // previous text and is not set to zero.
            if(lAmt ==0)
            { 
                return;
            }

            Single lIGSTTaxRate;
            Single lCGSTTaxRate;
            Single lTaxableRate ;

            lIGSTTaxRate = CF.CurrencyValue(lstIGSTTax.Text);
            lCGSTTaxRate = CF.CurrencyValue(lstCGSTTax.Text);
            lTaxableRate = CF.CurrencyValue(lstTax.Text);

            if (lAmt==0)
            { 
                return;
            }
            txtAmount.Text = CF.CurrencyString(lAmt);
        }
        /// <summary>
        /// Recomputes the footer from every grid row. Subtotal is the sum of the row amounts, which
        /// are already net of discount. Tax adds amount times the row's tax percent. Discount shows
        /// the sum of rate*qty*disc/100 for display only. For example, one row of 900 at 18 tax
        /// gives subtotal 900, tax 162, and a total of 1062 before charges.
        /// </summary>
        private void doTotal()
        {
            dicTaxSplitUp = new Dictionary<float, float>();
            Int32 i = 0;
            Single lTotal = 0;
            Single lTax = 0, lDisc = 0;
            Single a=0, lTotalRateAmount = 0, lDisAmount = 0, lAmount = 0, lRate = 0, lQty = 0;
            for (i = 0; i < dgItems.Rows.Count; i++)
            {

                // Blank rows read as 0 here, so the trailing editing row adds nothing to any sum.
                lTotal += CF.CurrencyValue(dgItems["Amount", i].Value);

                lRate = CF.CurrencyValue(dgItems["Rate", i].Value);
                lQty = CF.CurrencyValue(dgItems["Qty", i].Value);
                lAmount = CF.CurrencyValue(dgItems["Amount", i].Value);

                lDisc = CF.CurrencyValue(dgItems["Discount", i].Value);
                lTax = CF.CurrencyValue(dgItems["Tax", i].Value);

                lTotalRateAmount += CF.CurrencyValue(dgItems["Amount", i].Value);
                if (lTax > 0)
                    a += lAmount * lTax / 100;

                //-----Disc Calc---
                Single lAmt;
                var res1 = CF.CurrencyValue(lRate) * CF.CurrencyValue(lQty);
                lAmt = res1;
                if (lDisc > 0)
                {
                    lDisAmount += lAmt * lDisc / 100;
                }
                //----------       
            }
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

            // Writing these boxes fires their TextChanged handlers, and txtSubTotal and txtTax
            // call doTotal again, so this method re-enters itself. Any work added to it runs more
            // than once per change.
            txtSubTotal.Text = CF.CurrencyString(lTotalRateAmount);
            txtTax.Text = CF.CurrencyString(a);
            txtDisc.Text = CF.CurrencyString(lDisAmount);

            // The total is re-read from the formatted text, so it uses the same rounded figures
            // the user sees, then adds delivery and freight charges.
            lTotal = CF.CurrencyValue(txtSubTotal.Text);
            lTotal += CF.CurrencyValue(txtTax.Text);
            lTotal += CF.CurrencyValue(txtDeliveryCharge.Text);
            lTotal += CF.CurrencyValue(txtFreightCharges.Text);

            Single RoundOff = 0;
            Single RoundOff1 = 0;
            Single RoundOffOld = 0;
            // The net amount is the total rounded to whole units with Math.Round's default
            // midpoint-to-even rule, and the round-off is its opposite difference. For example,
            // 1234.40 gives a net of 1234 and a round-off of -0.40, while 1234.60 gives 1235 and
            // +0.40.
            decimal f1 = decimal.Parse(lTotal.ToString());
            RoundOff1 = CF.CurrencyValue(Math.Round(f1, 0).ToString());

            RoundOff = lTotal - RoundOff1;
            RoundOffOld = RoundOffOld - CF.CurrencyValue(RoundOff);

            txtOther.Text = CF.CurrencyString(RoundOffOld);
            txtNetAmount.Text = CF.CurrencyString(RoundOff1);
        }

        #endregion
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        private void txtRate_TextChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        private void lstTax_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
        }

        private void dgItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Saves the quotation after confirmation. Totals come from the grid, the customer comes
        /// from cboParty, and the grid itself is passed so that the business layer can write the
        /// detail rows.
        /// </summary>
        private void SaveCustomerInvoice_Click(object sender, EventArgs e)
        {
            if (!BusinessLayer.confirmSave())
            {
                return;
            }

            Int32 i = 0;
            Single lTotal=0;
            // Only row amounts decide whether there is anything to save; a grid holding only blank
            // or zero rows is refused.
            for (i = 0; i < dgItems.Rows.Count; i++)
            {
                lTotal += CF.CurrencyValue(dgItems["Amount", i].Value);
            }
            if (lTotal <= 0)
            {
                BusinessLayer.showMessageExclamation("No data to save.");
                return;
            }

            TechId = CF.getIdFromListBox(lstTech);
            Int64 lId = 0;
            // The blank customer entry yields an id of 0, which stops the save here.
            lId = CF.getBigIdFromListBox(cboParty);
            if (lId <= 0)
            {
                BusinessLayer.showMessageExclamation("Select Customer.");
                return;
            }
            using (BusinessLayer pBs = new BusinessLayer())
            {
                // QuotationId goes by ref, empty for a new quotation, and is shown in
                // txtQuotationId on success. The gross figure passed is the sum of row amounts;
                // the other numbers are read back from the footer text boxes.
                if (pBs.updateQuotationService(ref QuotationId, lId, dtpSaleDate.Value, lTotal,
                    CF.CurrencyValue(txtDisc.Text), CF.CurrencyValue(txtTaxableAmount.Text), CF.CurrencyValue(txtTax.Text),
                                                CF.CurrencyValue(txtCGSTTax.Text), CF.CurrencyValue(txtIGSTTax.Text),
                                                CF.CurrencyValue(txtOther.Text),
                                                CF.CurrencyValue(txtNetAmount.Text), CF.CurrencyValue(txtDeliveryCharge.Text),
                                                CF.CurrencyValue(txtFreightCharges.Text),
                                                txtRefId.Text, dtpOrderDate.Value, CF.CurrencyValue(txtAdvance.Text), ref dgItems, txtPONumber.Text, txtPrice.Text, txtModeofDelivery.Text, 
                                                txtPayment.Text, txtDelivery.Text, txtValidity.Text, txtTaxes.Text, txtReference.Text, txtSpecialNote.Text, txtSubject.Text,
                                                txtEmp.Text, txtEmpContNo.Text, TechId,AppId))
                {
                    txtQuotationId.Text = QuotationId.ToString();
                    // After a successful save the inputs are locked and Save is disabled until
                    // Edit or New re-enables them; print and edit are then offered.
                    panel1.Enabled = false;
                    panel2.Enabled = false;
                    SaveCustomerInvoice.Enabled = false;
                    printInvoice.Enabled = true;
                    WithOutPDF.Enabled = true;
                    EditQuotation.Enabled = true;
                }
                else
                {
                    BusinessLayer.showMessageExclamation("Unable to save record.");
                }
            }
        }

        /// <summary>
        /// Builds the grid, resets the form, fills every lookup list, and then applies the
        /// appointment passed in, if there is one.
        /// </summary>
        private void frmQuotationNew_Load(object sender, EventArgs e)
        {
            setupGrid();
            clearAll();

            using (BusinessLayer pBs = new BusinessLayer())
            {
                DataTable dt = pBs.fillDataTable("SELECT CustCode,CustomerName FROM Customer Order By CustomerName");
                cboParty.Items.Clear();

                // An empty first entry with id 0 is what clearAll selects and what save rejects as
                // "no customer".
                cboParty.Items.Add(new ListBoxBigId("",0));
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow trow in dt.Rows)
                    {
                        cboParty.Items.Add(new ListBoxBigId(CF.stringOf(trow["CustomerName"]),CF.longOf(trow["CustCode"])));
                    }
                }
                pBs.fillComboBox("SELECT description From g_units (NOLOCK) Order by description", lstUnit);
                pBs.fillComboBox("SELECT Discount From G_Discount (NOLOCK) Order by Discount", lstDiscount);
                pBs.fillComboBox("SELECT Rate From MasterTax (NOLOCK) Order by Rate", lstTax);
                pBs.fillComboBox("SELECT Rate From MasterTax (NOLOCK) Order by Rate", lstCGSTTax);
                pBs.fillComboBox("SELECT Rate From MasterTax (NOLOCK) Order by Rate", lstIGSTTax);
                // The product box is switched to an editable DropDown, which overrides the
                // designer's DropDownList, so the user can type and get completions from the
                // loaded list. Each item carries MatCode as its value, which
                // cboProduct_SelectedIndexChanged copies to lstModelNo.
                cboProduct.DropDownStyle = ComboBoxStyle.DropDown;
                cboProduct.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                cboProduct.AutoCompleteSource = AutoCompleteSource.ListItems;


                DataTable dtProdNames = pBs.getMaterialsAndProductsDT();
                cboProduct.Items.Add(new ListBoxValStr("", ""));
                foreach (DataRow dataRow in dtProdNames.Rows)
                {
                    cboProduct.Items.Add(new ListBoxValStr(dataRow["Description"].ToString(), dataRow["MatCode"].ToString()));
                }
                DataTable dt1 = new DataTable();
                dt1 = pBs.getTecniciansDT();
                if (dt1 != null)
                {
                    foreach (DataRow dr in dt1.Rows)
                    {
                        // Technician rows are read by position: column 1 is the display name and
                        // column 0 is the id.
                        lstTech.Items.Add(new ListBoxVal(CF.stringOf(dr[1]), CF.intOf(dr[0])));
                    }
                }

                DataTable dt2 = new DataTable();
                dt2 = pBs.getMaterialsDT();
                lstModelNo.DropDownStyle = ComboBoxStyle.DropDown;
                lstModelNo.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                lstModelNo.AutoCompleteSource = AutoCompleteSource.ListItems;
                if (dt2 != null)
                {
                    foreach (DataRow dr in dt2.Rows)
                    {
                        lstModelNo.Items.Add(dr[0].ToString());
                    }
                }
                dt = pBs.fillDataTable("SELECT Rate From MasterTax (NOLOCK) Order by Rate");
                // Each hidden option rate list starts with an empty entry, followed by the tax
                // rates as currency text.
                lstOpt1Rate.Items.Add("");
                lstOpt3Rate.Items.Add("");
                lstOpt4Rate.Items.Add("");
                foreach (DataRow dr in dt.Rows)
                {
                    var p1 = CF.CurrencyString(dr[0]);
                    lstOpt1Rate.Items.Add(p1);
                    lstOpt3Rate.Items.Add(p1);
                    lstOpt4Rate.Items.Add(p1);
                }
            }

            // For an appointment, the customer is pre-selected by name. The grid is replaced by
            // one row per appointment line, holding only product and model, plus a trailing blank
            // row for editing.
            if(AppId>0)
            { 
                cboParty.Text = CustomerName;

                using (BusinessLayer pbs = new BusinessLayer())
                {
                    DataTable dtCustCodeAndRemarks = null;
                    string strSql = $" Select * from AppointmentDetails where AppId={AppId}";
                    dtCustCodeAndRemarks = pbs.fillDataTable(strSql);
                    if (dtCustCodeAndRemarks != null && dtCustCodeAndRemarks.Rows.Count > 0)
                    {
                        dgItems.Rows.Clear();
                        foreach (DataRow dr in dtCustCodeAndRemarks.Rows)
                        {
                            int r = dgItems.Rows.Add();
                            dgItems["MatCode", r].Value = CF.stringOf(dr["ModelName"]);
                            dgItems["Product", r].Value = CF.stringOf(dr["Product"]);
                        }
                        CurRow = dgItems.Rows.Add();
                    }

                    panel2.Enabled = true;
                    panel1.Enabled = true;
                    SaveCustomerInvoice.Enabled = true;
                    AddQuotation.Enabled = false;
                }
            }

            // Print and edit start disabled; FillQuo or a save turns them back on.
            printInvoice.Enabled = false;
            WithOutPDF.Enabled = false;
            EditQuotation.Enabled = false;


            // If a quotation already exists for this appointment, it is loaded over the pre-filled
            // rows, so the user edits the saved one instead of starting again.
            if (AppId > 0 )
            {

                string strSql = "";
                string JonReqNo = "";

                strSql = $"select QuotationId from  Quotation where AppointmentId={AppId}";
                DataRow dr = null;
                using (BusinessLayer pbs = new BusinessLayer())
                {
                    dr = pbs.fillDataRow(strSql);
                }
                if(dr !=null)
                { 
                    JonReqNo = CF.stringOf(dr["QuotationId"]);
                    if (JonReqNo != "")
                    {
                        FillQuo(JonReqNo);
                    }
                }
            }
        }

        /// <summary>
        /// Loads one quotation by id into the form: header fields, terms, charges, technician and
        /// customer names, and then the detail rows. It is public and can be called on its own once
        /// the form is loaded, because it relies on the grid columns from setupGrid.
        /// </summary>
        public void FillQuo(string pQuotId)
        {
            using (BusinessLayer pBs = new BusinessLayer())
            {
                DataRow lRow = null;
                lRow = pBs.getQuotation(pQuotId);

                if (lRow != null)
                {
                    QuotationId = CF.stringOf(lRow["QuotationId"]);

                    dtpSaleDate.Value = CF.dateTimeOf(lRow["QuotationDate"]);
                    dtpOrderDate.Value = CF.dateTimeOf(lRow["OrderDate"]);
                    txtQuotationId.Text = QuotationId.ToString();

                    txtAdvance.Text = CF.CurrencyString(lRow["Advance"]);
                    txtRefId.Text = CF.stringOf(lRow["Ref1"]);
                    txtPONumber.Text = CF.stringOf(lRow["PONumber"]);
                    txtDisc.Text = CF.CurrencyString(lRow["Discount"]);
                    txtSGSTTax.Text = CF.CurrencyString(lRow["Tax"]);


                    txtCGSTTax.Text = CF.CurrencyString(lRow["CGSTTaxAmount"]);
                    txtIGSTTax.Text = CF.CurrencyString(lRow["IGSTTaxAmount"]);

                    txtOther.Text = CF.CurrencyString(lRow["Others"]);

                    txtPayment.Text = CF.stringOf(lRow["Payment"]);
                    txtModeofDelivery.Text = CF.stringOf(lRow["ModeofDelivery"]);
                    txtValidity.Text = CF.stringOf(lRow["Validity"]);
                    txtDelivery.Text = CF.stringOf(lRow["Delivery"]);
                    txtPrice.Text = CF.stringOf(lRow["Prices"]);
                    txtTaxes.Text = CF.stringOf(lRow["Taxes"]);
                    txtReference.Text = CF.stringOf(lRow["ReamrksNote"]);
                    txtSpecialNote.Text = CF.stringOf(lRow["SpecialNote"]);
                    txtSubject.Text = CF.stringOf(lRow["Subjects"]);
                    txtEmp.Text = CF.stringOf(lRow["EmpName"]);
                    txtEmpContNo.Text = CF.stringOf(lRow["EmpContNo"]);

                    txtPackingCharges.Text = CF.CurrencyString(lRow["PackingCharges"]);
                    txtDeliveryCharge.Text = CF.CurrencyString(lRow["DeliveryCharge"]);
                    txtFreightCharges.Text = CF.CurrencyString(lRow["FreightCharges"]);

                    // The technician is stored as an id, and its name is looked up so that the
                    // matching lstTech entry is selected by text.
                    Int64 lTechId = CF.longOf(lRow["TechId"]);
                    string lTechQuery = "select EmpName from Employee where EmpId=" + lTechId;
                    DataRow lTechrow = pBs.fillDataRow(lTechQuery);
                    if (lTechrow != null)
                    {
                        lstTech.Text = CF.stringOf(lTechrow["EmpName"]);
                    }

                    cboParty.Text = CF.stringOf(pBs.getCustomer(CF.longOf(lRow["CustomerId"]))["CustomerName"]);
                    txtTax.Text = CF.CurrencyString(lRow["Tax"]);

                    DataTable lDetails = pBs.getQuotationDetail(txtQuotationId.Text);

                    dgItems.Rows.Clear();
                    foreach (DataRow drow in lDetails.Rows)
                    {
                        int r = dgItems.Rows.Add();
                        // Product is assigned twice; the second value, taken from the Description
                        // column, is what the cell keeps.
                        dgItems["Product", r].Value = CF.stringOf(drow["Product"]);
                        dgItems["Product", r].Value = CF.stringOf(drow["Description"]);
                        dgItems["PatternDesc", r].Value = CF.stringOf(drow["SubDescription"]);
                        dgItems["MatCode", r].Value = CF.stringOf(drow["matcode"]);
                        dgItems["HSNCode", r].Value = CF.stringOf(drow["HSNCode"]);
                        dgItems["Unit", r].Value = CF.stringOf(drow["Unit"]);
                        dgItems["Qty", r].Value = CF.CurrencyString(drow["Qty"].ToString());
                        dgItems["Rate", r].Value = CF.CurrencyString(drow["Rate"].ToString());
                        dgItems["Discount", r].Value = CF.CurrencyString(drow["Discount"].ToString());
                        dgItems["Tax", r].Value = CF.CurrencyString(drow["Tax"].ToString());
                        dgItems["Amount", r].Value = CF.CurrencyString(drow["Amount"].ToString());
                    }
                    // Recomputing here replaces the loaded discount, tax and round-off text with
                    // figures derived from the detail rows.
                    doTotal();
                    
                    printInvoice.Enabled = true;
                    WithOutPDF.Enabled = true;
                    EditQuotation.Enabled = true;
                    AddQuotation.Enabled = true;
                    // A blank row is appended as the editing target, so items can be added
                    // straight away.
                    CurRow = dgItems.Rows.Add();
                }
            }
        }

        /// <summary>
        /// Starts a new quotation: unlocks both panels, resets every field, and enables Save.
        /// </summary>
        private void AddQuotation_Click(object sender, EventArgs e)
        {
            panel2.Enabled = true;
            panel1.Enabled = true; 
            clearAll();
            SaveCustomerInvoice.Enabled = true;
        }

        /// <summary>
        /// Does nothing until a quotation is loaded or saved. It then unlocks the panels and
        /// appends and selects a blank row, ready for new items. Print is disabled while editing.
        /// </summary>
        private void EditQuotation_Click(object sender, EventArgs e)
        {
            if (QuotationId != "")
            {
                panel1.Enabled = true;
                panel2.Enabled = true;
                NewRow = dgItems.Rows.Add();
                dgItems.Rows[NewRow].Selected = true;
                CurRow = NewRow;
                showRow(CurRow);
                cboProduct.Focus();
                DeleteQuotation.Enabled = true;
                SaveCustomerInvoice.Enabled = true;
                printInvoice.Enabled = false;
            } 
        }

        private void printInvoice_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Shared by the hidden option value boxes and txtAdvance, so any change to them refreshes
        /// the totals.
        /// </summary>
        private void txtDisc_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        /// <summary>
        /// Lets the user pick an existing quotation from a browser dialog, newest first, and loads
        /// it. An empty selection, such as a closed dialog, leaves the form cleared.
        /// </summary>
        private void findInvoice_Click(object sender, EventArgs e)
        {
            clearAll();
            mtDynamicBrowser findProd = new mtDynamicBrowser("Select Invoice", "Select QuotationId,Ref1,QuotationDate,c.CustomerName From Quotation Qt "+
                " Inner Join Customer c on c.CustCode=Qt.CustomerId " +
                " order by Qt.QuotationId Desc");
            findProd.ShowDialog();
            if (CF.stringOf(findProd.SelectedValue1) == "")
            {
                return;
            }

            using (BusinessLayer pBs = new BusinessLayer())
            {
                DataRow lRow = null;
                // This repeats FillQuo's loading, but without the CGST, IGST and packing fields
                // and without a trailing blank row. New items therefore need Edit, which appends
                // one.
                lRow = pBs.getQuotation(CF.stringOf(findProd.SelectedValue1));

                if (lRow != null)
                {
                    QuotationId = CF.stringOf(lRow["QuotationId"]);

                    dtpSaleDate.Value = CF.dateTimeOf(lRow["QuotationDate"]);
                    dtpOrderDate.Value = CF.dateTimeOf(lRow["OrderDate"]);
                    txtQuotationId.Text = QuotationId.ToString();

                    txtAdvance.Text = CF.CurrencyString(lRow["Advance"]);
                    txtRefId.Text = CF.stringOf(lRow["Ref1"]);
                    txtPONumber.Text = CF.stringOf(lRow["PONumber"]);
                    txtDisc.Text = CF.CurrencyString(lRow["Discount"]);
                    txtSGSTTax.Text = CF.CurrencyString(lRow["Tax"]);


                    txtOther.Text = CF.CurrencyString(lRow["Others"]);

                    txtPayment.Text = CF.stringOf(lRow["Payment"]);
                    txtModeofDelivery.Text = CF.stringOf(lRow["ModeofDelivery"]);
                    txtValidity.Text = CF.stringOf(lRow["Validity"]);
                    txtDelivery.Text = CF.stringOf(lRow["Delivery"]);
                    txtPrice.Text = CF.stringOf(lRow["Prices"]);
                    txtTaxes.Text= CF.stringOf(lRow["Taxes"]);
                    txtReference.Text = CF.stringOf(lRow["ReamrksNote"]);
                    txtSpecialNote.Text = CF.stringOf(lRow["SpecialNote"]);
                    txtSubject.Text = CF.stringOf(lRow["Subjects"]);
                    txtEmp.Text = CF.stringOf(lRow["EmpName"]);
                    txtEmpContNo.Text = CF.stringOf(lRow["EmpContNo"]);

                    txtDeliveryCharge.Text = CF.CurrencyString(lRow["DeliveryCharge"]);
                    txtFreightCharges.Text = CF.CurrencyString(lRow["FreightCharges"]);

                    Int64 lTechId = CF.longOf(lRow["TechId"]);
                    string lTechQuery = "select EmpName from Employee where EmpId=" + lTechId;
                    DataRow lTechrow = pBs.fillDataRow(lTechQuery);
                    if (lTechrow != null)
                    {
                        lstTech.Text = CF.stringOf(lTechrow["EmpName"]);
                    }

                    cboParty.Text = CF.stringOf(pBs.getCustomer(CF.longOf(lRow["CustomerId"]))["CustomerName"]);
                    txtTax.Text = CF.CurrencyString(lRow["Tax"]);

                    DataTable lDetails = pBs.getQuotationDetail(txtQuotationId.Text);

                    dgItems.Rows.Clear();
                    foreach (DataRow drow in lDetails.Rows)
                    {
                        int r = dgItems.Rows.Add();
                        dgItems["Product", r].Value = CF.stringOf(drow["Description"]);
                        dgItems["PatternDesc", r].Value = CF.stringOf(drow["SubDescription"]);

                        dgItems["MatCode", r].Value = CF.stringOf(drow["matcode"]);
                        dgItems["HSNCode", r].Value = CF.stringOf(drow["HSNCode"]);
                        dgItems["Unit", r].Value = CF.stringOf(drow["Unit"]);
                        dgItems["Qty", r].Value = CF.CurrencyString(drow["Qty"].ToString());
                        dgItems["Rate", r].Value = CF.CurrencyString(drow["Rate"].ToString());
                        dgItems["Discount", r].Value = CF.CurrencyString(drow["Discount"].ToString());
                        dgItems["Tax", r].Value = CF.CurrencyString(drow["Tax"].ToString());
                        dgItems["Amount", r].Value = CF.CurrencyString(drow["Amount"].ToString());
                    }
                    doTotal();

                    printInvoice.Enabled = true;
                    WithOutPDF.Enabled = true;
                    EditQuotation.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Deletes the quotation whose id is shown, after confirmation. On success the form is
        /// locked and every action except New and Find is disabled.
        /// </summary>
        private void DeleteQuotation_Click(object sender, EventArgs e)
        {
            if (BusinessLayer.confirmDelete())
            {
                using (BusinessLayer bsLayer = new BusinessLayer())
                {
                    if (bsLayer.deleteQuotation(txtQuotationId.Text))
                    {
                        BusinessLayer.showMessageExclamation("Quotation deleted successfully");
                        panel1.Enabled = false;
                        panel2.Enabled = false;
                        SaveCustomerInvoice.Enabled = false;
                        printInvoice.Enabled = false;
                        EditQuotation.Enabled = false;
                        DeleteQuotation.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Changing the row's GST rate reprices the editor row.
        /// </summary>
        private void lstTax_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        private void lstServiceTax_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Prints the shown quotation by filling a Crystal report from two stored-procedure results
        /// and exporting it to a PDF in the configured document folder.
        /// </summary>
        private void WithOutPDF_Click(object sender, EventArgs e)
        {
            Properties.Settings lSettings = Properties.Settings.Default;
            var docPath = @lSettings.docServerPath.ToString().Trim();

            DataTable dtComp = new DataTable();
            DataTable dtRpt = new DataTable();
            ReportDocument rptDoc = new ReportDocument();

            string strSql = "";
            string strSql1 = "";

            using (BusinessLayer pBs = new BusinessLayer())
            {
                // Single quotes in the id are doubled before it is placed inside the quoted
                // procedure argument.
                string lQuotationId = txtQuotationId.Text.Replace("'", "''");
                strSql = "P_Report_Quotation_Header " + "'" + lQuotationId + "'";
                strSql1 = "P_Report_Quotation_Details " + "'" + lQuotationId + "'";

                dtComp = pBs.fillDataTable(strSql);
                dtRpt = pBs.fillDataTable(strSql1);

            }

            Single lAmt = 0;
            Single lInWord = 0;
            string rupeeword = "";

            if (dtComp.Rows.Count>0 && dtComp !=null)
            {
                foreach (DataRow dr in dtComp.Rows)
                {
                    // If the header procedure returns several rows, the last row's NetAmount is
                    // the one used for the words line.
                    lAmt = CF.CurrencyValue(dr["NetAmount"]);
                }
            }

            lInWord = lAmt;
            // The amount is converted to a whole number with CF.longOf and then spelled out, and
            // the report shows it through the Rupeesinword formula.
            rupeeword = CF.rupees(CF.longOf(lInWord));
            rptDoc = new ServiceCentre.CrystalReport.rptQuotation_Calnoza();
            try
            {
                // Table 0 of the report takes the detail rows and table 1 takes the header rows;
                // swapping them would bind data to the wrong report sections.
                rptDoc.Database.Tables[0].SetDataSource(dtRpt);
                rptDoc.Database.Tables[1].SetDataSource(dtComp);

                // A formula field's text is a formula, so the words are wrapped in single quotes
                // to make them a string literal.
                rptDoc.DataDefinition.FormulaFields["Rupeesinword"].Text = "'" + rupeeword.ToString() + "'";

                ExportOptions CrExportOptions = null;
                DiskFileDestinationOptions CrDiskFileDestinationOptions = new DiskFileDestinationOptions();
                PdfRtfWordFormatOptions CrFormatTypeOptions = new PdfRtfWordFormatOptions();
                // The file name is fixed, so every export replaces the previous PDF in that
                // folder.
                string lPath = "C.pdf";
                CrDiskFileDestinationOptions.DiskFileName =
                  System.IO.Path.Combine((docPath), lPath);
                CrExportOptions = rptDoc.ExportOptions;
                {
                    CrExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                    CrExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
                    CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;
                    CrExportOptions.FormatOptions = CrFormatTypeOptions;
                }
                rptDoc.Export();
                DialogResult result2 = MessageBox.Show("If You Want view Quotation Press YES", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result2 == DialogResult.Yes)
                {
                    // Opens the exported file with whatever program the system associates with
                    // PDFs.
                    System.Diagnostics.Process.Start(CrDiskFileDestinationOptions.DiskFileName);
                }
            }
            catch (Exception ex)
            {
                // Any report or export failure is shown to the user with the full exception text
                // and is not rethrown.
                MessageBox.Show(ex.ToString());
            }
        }

        private void txtPF_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        /// <summary>
        /// When a product is chosen, its MatCode is copied into lstModelNo, and the master data
        /// looked up by its description fills the rate and HSN code. Setting the rate fires
        /// calcRowAmt. Setting lstModelNo fires lstModelNo_SelectedIndexChanged, which writes a
        /// description back here, so the two handlers feed each other.
        /// </summary>
        private void cboProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (BusinessLayer pBs = new BusinessLayer())
            {

                string matCode = "";
                if (cboProduct.Text != "")
                {
                    matCode = CF.getCodeFromListBox(cboProduct);
                    lstModelNo.Text = matCode;
                }

                string desc = "";
                desc = cboProduct.Text.ToString();
                DataTable dtmattype = pBs.getMatName(desc);
                if (dtmattype != null)
                {
                    // If the lookup returns several rows, the last one's rate and HSN code are
                    // kept.
                    foreach (DataRow r in dtmattype.Rows)
                    {
                        txtRate.Text = CF.CurrencyString(r["SaleRate"].ToString());
                        txtHSNCode.Text = CF.stringOf(r["HSNCode"].ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Reverse lookup: the description for the entered material code is written into the
        /// product box, the last row winning if several match.
        /// </summary>
        private void lstModelNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (BusinessLayer pBs = new BusinessLayer())
            {
                string matCode = "";
                matCode = lstModelNo.Text.ToString();

                DataTable dtmattype = pBs.getMatName11(matCode);
                if (dtmattype != null)
                {
                    foreach (DataRow r in dtmattype.Rows)
                    {
                        cboProduct.Text = CF.stringOf(r["Description"].ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Removes the row at CurRow when that index is in range. The removal changes the
        /// selection, and dgItems_SelectionChanged then moves CurRow and the editors to the newly
        /// current row.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (CurRow >= 0 && CurRow < dgItems.Rows.Count && !dgItems.Rows[CurRow].IsNewRow)
            {
                dgItems.Rows.RemoveAt(CurRow);
            }
            // As with Ctrl+Delete, an emptied grid gets a blank row so that CurRow stays valid,
            // and the totals are then refreshed.
            if (dgItems.Rows.Count <= 0)
            {
                NewRow = dgItems.Rows.Add();
                CurRow = NewRow;
            }
            doTotal();
        }

        /// <summary>
        /// Changing the discount percent reprices the editor row.
        /// </summary>
        private void lstDiscount_SelectedIndexChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        /// <summary>
        /// These footer boxes each call doTotal when their text changes. doTotal writes some of
        /// these same boxes, so it is re-entered from here.
        /// </summary>
        private void txtSubTotal_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtTax_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtCGSTTax_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtSGSTTax_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtIGSTTax_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtInsurance_TextChanged(object sender, EventArgs e)
        {
        }

        private void txtPackingCharges_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Freight and delivery charges are added into the total, so editing either one recomputes
        /// the net amount and the round-off.
        /// </summary>
        private void txtFreightCharges_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtOther_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        /// <summary>
        /// The hidden CGST and IGST rate lists also reprice the editor row when their selection
        /// changes.
        /// </summary>
        private void lstCGSTTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        private void lstIGSTTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void txtPrice_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtNetAmount_TextChanged(object sender, EventArgs e)
        {

        }

        private void label31_Click(object sender, EventArgs e)
        {

        }

        private void txtDisc_TextChanged_1(object sender, EventArgs e)
        {
        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Delivery charge changes re-run the totals so that the net amount includes them.
        /// </summary>
        private void txtDeliveryCharge_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }
    }
}
