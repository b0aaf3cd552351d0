/*
 * A Windows Forms dialog for entering, loading, saving, deleting and printing a spares invoice
 * made of line items plus a chain of duties and charges. The constructor used picks the mode: the
 * parameterless one shows a customer picker and New/Find buttons, and the other two fix a customer
 * with a job or contract. From then on the code uses cboCustomer.Visible as the mode flag. Load
 * builds the grid and fills the lists, then either loads the existing invoice (loadRecord) or
 * clears the form (clearAll). Lines are typed into the editor row above the grid and copied into
 * the row at CurRow by btnUpdateRow_Click. Every edit to an amount or percentage box reruns
 * doTotal, and SaveRecord packs the boxes and the grid into a clsInvoicePayload for BusinessLayer.
 */
#pragma warning disable 1591
namespace ServiceCentre
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Drawing.Text;
    using System.Windows.Forms;

    using ServiceCentre.CrystalReport;

    #endregion

    /// <summary>
    /// Implements frmInvoiceSpares form
    /// </summary>
    public class frmInvoiceSparesNew : System.Windows.Forms.Form
    {
        /// <summary>Holds the component container</summary>
        private System.ComponentModel.IContainer components;

        /// <summary>Holds the cbo Party value</summary>
        private System.Windows.Forms.ComboBox cboParty;

        /// <summary>Holds the txt Net amount value</summary>
        private System.Windows.Forms.TextBox txtNetAmount;

        /// <summary>Holds the txt Other value</summary>
        private System.Windows.Forms.TextBox txtOther;

        /// <summary>Holds the txt Disc value</summary>
        private System.Windows.Forms.TextBox txtDisc;

        /// <summary>Holds the txt Amount value</summary>
        private System.Windows.Forms.TextBox txtAmount;

        /// <summary>Holds the label12 value</summary>
        internal System.Windows.Forms.Label label12;

        /// <summary>Holds the label11 value</summary>
        internal System.Windows.Forms.Label label11;

        /// <summary>Holds the label10 value</summary>
        internal System.Windows.Forms.Label label10;

        /// <summary>Holds the txt Rate value</summary>
        private System.Windows.Forms.TextBox txtRate;

        /// <summary>Holds the txt Qty value</summary>
        private System.Windows.Forms.TextBox txtQty;

        /// <summary>Holds the label9 value</summary>
        internal System.Windows.Forms.Label label9;

        /// <summary>Holds the panel1 value</summary>
        private System.Windows.Forms.Panel panel1;

        /// <summary>Holds the label7 value</summary>
        internal System.Windows.Forms.Label label7;

        /// <summary>Holds the label6 value</summary>
        internal System.Windows.Forms.Label label6;

        /// <summary>Holds the label5 value</summary>
        internal System.Windows.Forms.Label label5;

        /// <summary>Holds the txt Invoice Id value</summary>
        private System.Windows.Forms.TextBox txtInvoiceId;

        /// <summary>Holds the dtp Sale Date value</summary>
        private System.Windows.Forms.DateTimePicker dtpSaleDate;

        /// <summary>Holds the Label1 value</summary>
        internal System.Windows.Forms.Label Label1;

        /// <summary>Holds the label3 value</summary>
        internal System.Windows.Forms.Label label3;

        /// <summary>Holds the btn Update Row value</summary>
        private System.Windows.Forms.Button btnUpdateRow;

        /// <summary>Holds the cbo product value</summary>
        private System.Windows.Forms.ComboBox cboProduct;

        /// <summary>Holds the btn Payment value</summary>
        private System.Windows.Forms.Button btnPayment;

        /// <summary>Holds the dg Items value</summary>
        private System.Windows.Forms.DataGridView dgItems;

        /// <summary>Holds the label2 value</summary>
        internal System.Windows.Forms.Label label2;

        /// <summary>Holds the txt Reference value</summary>
        private System.Windows.Forms.TextBox txtReference;

        /// <summary>Holds the label8 value</summary>
        internal System.Windows.Forms.Label label8;

        /// <summary>Holds the tool Strip1 value</summary>
        private System.Windows.Forms.ToolStrip toolStrip1;

        /// <summary>Holds the Edit Customer Invoice value</summary>
        private System.Windows.Forms.ToolStripButton EditCustomerInvoice;

        /// <summary>Holds the Delete Invoice value</summary>
        private System.Windows.Forms.ToolStripButton DeleteInvoice;

        /// <summary>Holds the binding Navigator Separator1 value</summary>
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;

        /// <summary>Holds the panel2 value</summary>
        private System.Windows.Forms.Panel panel2;

        /// <summary>Holds the print Invoice value</summary>
        private System.Windows.Forms.ToolStripButton printInvoice;

        /// <summary>Holds the txt V a t value</summary>
        private System.Windows.Forms.TextBox txtVAT;

        /// <summary>Holds the label14 value</summary>
        internal System.Windows.Forms.Label label14;

        /// <summary>Holds the txt Gross Amt value</summary>
        private System.Windows.Forms.TextBox txtGrossAmt;

        /// <summary>Holds the Price List View value</summary>
        private System.Windows.Forms.ToolStripButton PriceListView;

        /// <summary>Holds the lst Tax value</summary>
        private System.Windows.Forms.ComboBox lstTax;

        /// <summary>Holds the lbl Tax value</summary>
        internal System.Windows.Forms.Label lblTax;

        /// <summary>Holds the lbl Refnum value</summary>
        internal System.Windows.Forms.Label lblRefnum;

        /// <summary>Holds the txt Ref Id value</summary>
        private System.Windows.Forms.TextBox txtRefId;

        /// <summary>Holds the lbl Unit value</summary>
        internal System.Windows.Forms.Label lblUnit;

        /// <summary>Holds the lst Unit value</summary>
        private System.Windows.Forms.ComboBox lstUnit;

        /// <summary>Holds the btnPrint DC value</summary>
        private System.Windows.Forms.ToolStripButton btnPrintDC;

        /// <summary>Holds the txt Delivery Address value</summary>
        private System.Windows.Forms.TextBox txtDeliveryAddress;

        /// <summary>Holds the lbl Delivery At value</summary>
        internal System.Windows.Forms.Label lblDeliveryAt;

        /// <summary>Holds the btn New Invoice value</summary>
        private System.Windows.Forms.ToolStripButton btnNewInvoice;

        /// <summary>Holds the btn Find Invoice value</summary>
        private System.Windows.Forms.ToolStripButton btnFindInvoice;

        /// <summary>Holds the cbo Customer value</summary>
        private System.Windows.Forms.ComboBox cboCustomer;

        /// <summary>Holds the lbl Customer value</summary>
        internal System.Windows.Forms.Label lblCustomer;

        /// <summary>Holds the txt DC Number value</summary>
        private System.Windows.Forms.TextBox txtDCNumber;

        /// <summary>Holds the lbl DC Number value</summary>
        internal System.Windows.Forms.Label lblDCNumber;

        /// <summary>Holds the txt Tax Total Amount value</summary>
        private System.Windows.Forms.TextBox txtTaxTotalAmount;

        /// <summary>Holds the txt P and F Decrption value</summary>
        private System.Windows.Forms.TextBox txtPandFDecrption;

        /// <summary>Holds the label4 value</summary>
        internal System.Windows.Forms.Label label4;

        /// <summary>Holds the txt P and F Percent value</summary>
        private System.Windows.Forms.TextBox txtPandFPercent;

        /// <summary>Holds the txt Service Description value</summary>
        private System.Windows.Forms.TextBox txtServiceDescription;

        /// <summary>Holds the txt Transport Desc value</summary>
        private System.Windows.Forms.TextBox txtTransportDesc;

        /// <summary>Holds the txt V a t Desc value</summary>
        private System.Windows.Forms.TextBox txtVATDesc;

        /// <summary>Holds the label13 value</summary>
        internal System.Windows.Forms.Label label13;

        /// <summary>Holds the txt Service Charge value</summary>
        private System.Windows.Forms.TextBox txtServiceCharge;

        /// <summary>Holds the txt Transport value</summary>
        private System.Windows.Forms.TextBox txtTransport;

        /// <summary>Holds the txt V a t Percent value</summary>
        private System.Windows.Forms.TextBox txtVATPercent;

        /// <summary>Holds the txt P and F value</summary>
        private System.Windows.Forms.TextBox txtPandF;

        /// <summary>Holds the label16 value</summary>
        internal System.Windows.Forms.Label label16;

        /// <summary>Holds the txt Serial Count value</summary>
        private System.Windows.Forms.TextBox txtSerialCount;

        /// <summary>Holds the label15 value</summary>
        internal System.Windows.Forms.Label label15;

        /// <summary>Holds the txt Serials value</summary>
        private System.Windows.Forms.TextBox txtSerials;

        /// <summary>Holds the btn Customer value</summary>
        private System.Windows.Forms.Button btnCustomer;

        /// <summary>Holds the Save Customer Invoice value</summary>
        private System.Windows.Forms.ToolStripButton SaveCustomerInvoice;

        /// <summary>Holds the S Educ ess l value</summary>
        private System.Windows.Forms.TextBox txtSEduCessl;

        /// <summary>Holds the txt S E D U Cess value</summary>
        private System.Windows.Forms.TextBox txtSEDUCess;

        /// <summary>Holds the label21 value</summary>
        internal System.Windows.Forms.Label label21;

        /// <summary>Holds the txt S E D U Percentage value</summary>
        private System.Windows.Forms.TextBox txtSEDUPercentage;

        /// <summary>Holds the label22 value</summary>
        internal System.Windows.Forms.Label label22;

        /// <summary>Holds the txt E Ducess value</summary>
        private System.Windows.Forms.TextBox txtEDucess;

        /// <summary>Holds the label19 value</summary>
        internal System.Windows.Forms.Label label19;

        /// <summary>Holds the txt E D U Percentage value</summary>
        private System.Windows.Forms.TextBox txtEDUPercentage;

        /// <summary>Holds the label20 value</summary>
        internal System.Windows.Forms.Label label20;

        /// <summary>Holds the txt Bed value</summary>
        private System.Windows.Forms.TextBox txtBed;

        /// <summary>Holds the label18 value</summary>
        internal System.Windows.Forms.Label label18;

        /// <summary>Holds the txt B E D Percentage value</summary>
        private System.Windows.Forms.TextBox txtBEDPercentage;

        /// <summary>Holds the label17 value</summary>
        internal System.Windows.Forms.Label label17;

        /// <summary>Holds the price list form value</summary>
        private mtDynamicBrowser PriceListForm;

        /// <summary>
        /// Defaults to "JOB", and the three-argument constructor replaces it only with a non-empty
        /// string. Load hides the Job Id field for any other value, and loadRecord looks the
        /// invoice up by JobId when it is "JOB" and by CustomerId and ContractId otherwise.
        /// </summary>
        private string InvoiceDetailType = "JOB";

        /// <summary>
        /// Comes from the job and contract constructors and is reset to 0 by clearAll. In
        /// loadRecord a value above 0 selects the job or contract lookup and 0 selects lookup by
        /// InvoiceId. In picker mode SaveRecord replaces it with the id of the chosen customer.
        /// </summary>
        private long CustomerId = 0;
        /// <summary>
        /// Assigned only in SaveRecord, from the id stored with the selected cboParty item, just
        /// before it goes into the payload.
        /// </summary>
        private long CompanyId = 0;
        /// <summary>
        /// Shown in txtRefId by Load and sent with the payload. clearAll sets it to 0, so invoices
        /// started with New carry no job.
        /// </summary>
        private long JobId = 0;
        /// <summary>
        /// Set by the contract constructor and sent as the payload's ContractId. loadRecord uses it
        /// with CustomerId when InvoiceDetailType is not "JOB".
        /// </summary>
        private long ContractId = 0;
        /// <summary>
        /// Stays 0 until loadRecord, btnFindInvoice_Click or a successful SaveRecord sets it. Save,
        /// print, DC print and delete all act on this id, so printing or deleting before any load
        /// or save passes 0.
        /// </summary>
        private long InvoiceId = 0;
        private long SpareinvoiceId = 0;
        /// <summary>Holds the materials</summary>
        public DataGridView Materials;
        /// <summary>Holds the Cur Row value</summary>
        private int CurRow;

        /// <summary>Holds the New Row value</summary>
        private int NewRow;

        /// <summary>Holds the Curr quantity value</summary>
        private float CurrentQty;
        /// <summary>
        /// Starts true, and no method in this class changes it. While it is true, validateRow runs
        /// the out-of-stock confirmation for every row it checks.
        /// </summary>
        private bool addNew = true;

        //Current product code
        private string currentProdCode = "";

        /// <summary>Invokes the dispose operation</summary>
        /// <param name="disposing">Holds the disposing value</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container only on an explicit dispose, not when
            // called from a finalizer.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // Lets the base Form release its window handle and child controls after the container
            // is disposed.
            base.Dispose(disposing);
        }

        /// <summary>Executes the initialize component operation</summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceCentre.frmInvoiceSparesNew));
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
            this.txtSEduCessl = new System.Windows.Forms.TextBox();
            this.txtSEDUCess = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSEDUPercentage = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txtEDucess = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtEDUPercentage = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtBed = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.txtBEDPercentage = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSerialCount = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txtServiceDescription = new System.Windows.Forms.TextBox();
            this.txtTransportDesc = new System.Windows.Forms.TextBox();
            this.txtVATDesc = new System.Windows.Forms.TextBox();
            this.txtPandFDecrption = new System.Windows.Forms.TextBox();
            this.txtDeliveryAddress = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblDeliveryAt = new System.Windows.Forms.Label();
            this.cboProduct = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lstUnit = new System.Windows.Forms.ComboBox();
            this.lstTax = new System.Windows.Forms.ComboBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dgItems = new System.Windows.Forms.DataGridView();
            this.btnPayment = new System.Windows.Forms.Button();
            this.btnUpdateRow = new System.Windows.Forms.Button();
            this.txtServiceCharge = new System.Windows.Forms.TextBox();
            this.txtTransport = new System.Windows.Forms.TextBox();
            this.txtVAT = new System.Windows.Forms.TextBox();
            this.txtVATPercent = new System.Windows.Forms.TextBox();
            this.txtPandFPercent = new System.Windows.Forms.TextBox();
            this.txtTaxTotalAmount = new System.Windows.Forms.TextBox();
            this.txtGrossAmt = new System.Windows.Forms.TextBox();
            this.txtPandF = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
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
            this.btnCustomer = new System.Windows.Forms.Button();
            this.txtSerials = new System.Windows.Forms.TextBox();
            this.txtDCNumber = new System.Windows.Forms.TextBox();
            this.lblDCNumber = new System.Windows.Forms.Label();
            this.cboCustomer = new System.Windows.Forms.ComboBox();
            this.lblRefnum = new System.Windows.Forms.Label();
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
            this.cboParty.Size = new System.Drawing.Size(221, 21);
            this.cboParty.TabIndex = 3;
            this.cboParty.TabStop = false;
            // 
            // txtNetAmount
            // 
            this.txtNetAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNetAmount.Location = new System.Drawing.Point(606, 427);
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
            this.txtOther.Location = new System.Drawing.Point(606, 404);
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
            this.txtDisc.Location = new System.Drawing.Point(606, 208);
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
            this.label12.Location = new System.Drawing.Point(507, 430);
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
            this.label11.Location = new System.Drawing.Point(521, 407);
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
            this.label10.Location = new System.Drawing.Point(518, 211);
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
            this.panel1.Controls.Add(this.txtSEduCessl);
            this.panel1.Controls.Add(this.txtSEDUCess);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.txtSEDUPercentage);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.txtEDucess);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.txtEDUPercentage);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.txtBed);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.txtBEDPercentage);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.txtSerialCount);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.txtServiceDescription);
            this.panel1.Controls.Add(this.txtTransportDesc);
            this.panel1.Controls.Add(this.txtVATDesc);
            this.panel1.Controls.Add(this.txtPandFDecrption);
            this.panel1.Controls.Add(this.txtDeliveryAddress);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblDeliveryAt);
            this.panel1.Controls.Add(this.cboProduct);
            this.panel1.Controls.Add(this.lblUnit);
            this.panel1.Controls.Add(this.lstUnit);
            this.panel1.Controls.Add(this.lstTax);
            this.panel1.Controls.Add(this.lblTax);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtQty);
            this.panel1.Controls.Add(this.dgItems);
            this.panel1.Controls.Add(this.btnPayment);
            this.panel1.Controls.Add(this.btnUpdateRow);
            this.panel1.Controls.Add(this.txtNetAmount);
            this.panel1.Controls.Add(this.txtServiceCharge);
            this.panel1.Controls.Add(this.txtTransport);
            this.panel1.Controls.Add(this.txtVAT);
            this.panel1.Controls.Add(this.txtOther);
            this.panel1.Controls.Add(this.txtVATPercent);
            this.panel1.Controls.Add(this.txtPandFPercent);
            this.panel1.Controls.Add(this.txtTaxTotalAmount);
            this.panel1.Controls.Add(this.txtGrossAmt);
            this.panel1.Controls.Add(this.txtPandF);
            this.panel1.Controls.Add(this.txtDisc);
            this.panel1.Controls.Add(this.txtAmount);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtRate);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(3, 137);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(733, 484);
            this.panel1.TabIndex = 33;
            // 
            // txtSEduCessl
            // 
            this.txtSEduCessl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSEduCessl.Location = new System.Drawing.Point(368, 283);
            this.txtSEduCessl.MaxLength = 10;
            this.txtSEduCessl.Name = "txtSEduCessl";
            this.txtSEduCessl.Size = new System.Drawing.Size(163, 22);
            this.txtSEduCessl.TabIndex = 64;
            // 
            // txtSEDUCess
            // 
            this.txtSEDUCess.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSEDUCess.Location = new System.Drawing.Point(606, 287);
            this.txtSEDUCess.Name = "txtSEDUCess";
            this.txtSEDUCess.Size = new System.Drawing.Size(99, 22);
            this.txtSEDUCess.TabIndex = 63;
            this.txtSEDUCess.Text = "0.00";
            this.txtSEDUCess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSEDUCess.TextChanged += new System.EventHandler(this.txtSEDUCess_TextChanged);
            // 
            // label21
            // 
            this.label21.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(590, 290);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(16, 12);
            this.label21.TabIndex = 62;
            this.label21.Text = "%";
            this.label21.Visible = false;
            // 
            // txtSEDUPercentage
            // 
            this.txtSEDUPercentage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSEDUPercentage.Location = new System.Drawing.Point(547, 284);
            this.txtSEDUPercentage.Name = "txtSEDUPercentage";
            this.txtSEDUPercentage.Size = new System.Drawing.Size(40, 22);
            this.txtSEDUPercentage.TabIndex = 61;
            this.txtSEDUPercentage.Text = "0.00";
            this.txtSEDUPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSEDUPercentage.TextChanged += new System.EventHandler(this.txtSEDUPercentage_TextChanged);
            // 
            // label22
            // 
            this.label22.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(427, 287);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(106, 14);
            this.label22.TabIndex = 60;
            this.label22.Text = "Education CESS";
            // 
            // txtEDucess
            // 
            this.txtEDucess.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEDucess.Location = new System.Drawing.Point(606, 263);
            this.txtEDucess.Name = "txtEDucess";
            this.txtEDucess.Size = new System.Drawing.Size(99, 22);
            this.txtEDucess.TabIndex = 59;
            this.txtEDucess.Text = "0.00";
            this.txtEDucess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEDucess.TextChanged += new System.EventHandler(this.txtEDucess_TextChanged);
            // 
            // label19
            // 
            this.label19.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(590, 266);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(16, 12);
            this.label19.TabIndex = 58;
            this.label19.Text = "%";
            this.label19.Visible = false;
            // 
            // txtEDUPercentage
            // 
            this.txtEDUPercentage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEDUPercentage.Location = new System.Drawing.Point(547, 260);
            this.txtEDUPercentage.Name = "txtEDUPercentage";
            this.txtEDUPercentage.Size = new System.Drawing.Size(40, 22);
            this.txtEDUPercentage.TabIndex = 57;
            this.txtEDUPercentage.Text = "0.00";
            this.txtEDUPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEDUPercentage.TextChanged += new System.EventHandler(this.txtEDUPercentage_TextChanged);
            // 
            // label20
            // 
            this.label20.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(440, 263);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(106, 14);
            this.label20.TabIndex = 56;
            this.label20.Text = "Education CESS";
            // 
            // txtBed
            // 
            this.txtBed.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBed.Location = new System.Drawing.Point(606, 239);
            this.txtBed.Name = "txtBed";
            this.txtBed.Size = new System.Drawing.Size(99, 22);
            this.txtBed.TabIndex = 55;
            this.txtBed.Text = "0.00";
            this.txtBed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBed.TextChanged += new System.EventHandler(this.txtBed_TextChanged);
            // 
            // label18
            // 
            this.label18.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(589, 242);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(16, 12);
            this.label18.TabIndex = 54;
            this.label18.Text = "%";
            this.label18.Visible = false;
            // 
            // txtBEDPercentage
            // 
            this.txtBEDPercentage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBEDPercentage.Location = new System.Drawing.Point(546, 236);
            this.txtBEDPercentage.Name = "txtBEDPercentage";
            this.txtBEDPercentage.Size = new System.Drawing.Size(40, 22);
            this.txtBEDPercentage.TabIndex = 53;
            this.txtBEDPercentage.Text = "0.00";
            this.txtBEDPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBEDPercentage.TextChanged += new System.EventHandler(this.txtBEDPercentage_TextChanged);
            // 
            // label17
            // 
            this.label17.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(513, 239);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 14);
            this.label17.TabIndex = 52;
            this.label17.Text = "BED";
            // 
            // txtSerialCount
            // 
            this.txtSerialCount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialCount.Location = new System.Drawing.Point(367, 24);
            this.txtSerialCount.Name = "txtSerialCount";
            this.txtSerialCount.ReadOnly = true;
            this.txtSerialCount.Size = new System.Drawing.Size(79, 22);
            this.txtSerialCount.TabIndex = 37;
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
            this.label15.TabIndex = 38;
            this.label15.Text = "Serials";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtServiceDescription
            // 
            this.txtServiceDescription.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServiceDescription.Location = new System.Drawing.Point(461, 381);
            this.txtServiceDescription.MaxLength = 10;
            this.txtServiceDescription.Name = "txtServiceDescription";
            this.txtServiceDescription.Size = new System.Drawing.Size(127, 22);
            this.txtServiceDescription.TabIndex = 36;
            // 
            // txtTransportDesc
            // 
            this.txtTransportDesc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransportDesc.Location = new System.Drawing.Point(461, 358);
            this.txtTransportDesc.MaxLength = 10;
            this.txtTransportDesc.Name = "txtTransportDesc";
            this.txtTransportDesc.Size = new System.Drawing.Size(127, 22);
            this.txtTransportDesc.TabIndex = 36;
            // 
            // txtVATDesc
            // 
            this.txtVATDesc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVATDesc.Location = new System.Drawing.Point(401, 335);
            this.txtVATDesc.MaxLength = 10;
            this.txtVATDesc.Name = "txtVATDesc";
            this.txtVATDesc.Size = new System.Drawing.Size(127, 22);
            this.txtVATDesc.TabIndex = 36;
            // 
            // txtPandFDecrption
            // 
            this.txtPandFDecrption.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPandFDecrption.Location = new System.Drawing.Point(401, 312);
            this.txtPandFDecrption.MaxLength = 10;
            this.txtPandFDecrption.Name = "txtPandFDecrption";
            this.txtPandFDecrption.Size = new System.Drawing.Size(127, 22);
            this.txtPandFDecrption.TabIndex = 36;
            // 
            // txtDeliveryAddress
            // 
            this.txtDeliveryAddress.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDeliveryAddress.Location = new System.Drawing.Point(7, 247);
            this.txtDeliveryAddress.MaxLength = 500;
            this.txtDeliveryAddress.Multiline = true;
            this.txtDeliveryAddress.Name = "txtDeliveryAddress";
            this.txtDeliveryAddress.Size = new System.Drawing.Size(327, 58);
            this.txtDeliveryAddress.TabIndex = 34;
            this.txtDeliveryAddress.Visible = false;
            // 
            // label13
            // 
            this.label13.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(528, 338);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 14);
            this.label13.TabIndex = 35;
            this.label13.Text = "@";
            // 
            // label4
            // 
            this.label4.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(528, 315);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 14);
            this.label4.TabIndex = 35;
            this.label4.Text = "@";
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
            this.btnPayment.Click += new System.EventHandler(this.btnPayment_Click);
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
            // txtServiceCharge
            // 
            this.txtServiceCharge.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServiceCharge.Location = new System.Drawing.Point(606, 381);
            this.txtServiceCharge.Name = "txtServiceCharge";
            this.txtServiceCharge.Size = new System.Drawing.Size(99, 22);
            this.txtServiceCharge.TabIndex = 10;
            this.txtServiceCharge.Text = "0.00";
            this.txtServiceCharge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtServiceCharge.TextChanged += new System.EventHandler(this.txtOther_TextChanged);
            // 
            // txtTransport
            // 
            this.txtTransport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransport.Location = new System.Drawing.Point(606, 358);
            this.txtTransport.Name = "txtTransport";
            this.txtTransport.Size = new System.Drawing.Size(99, 22);
            this.txtTransport.TabIndex = 10;
            this.txtTransport.Text = "0.00";
            this.txtTransport.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTransport.TextChanged += new System.EventHandler(this.txtOther_TextChanged);
            // 
            // txtVAT
            // 
            this.txtVAT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVAT.Location = new System.Drawing.Point(606, 335);
            this.txtVAT.Name = "txtVAT";
            this.txtVAT.Size = new System.Drawing.Size(99, 22);
            this.txtVAT.TabIndex = 10;
            this.txtVAT.Text = "0.00";
            this.txtVAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVAT.TextChanged += new System.EventHandler(this.txtOther_TextChanged);
            // 
            // txtVATPercent
            // 
            this.txtVATPercent.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVATPercent.Location = new System.Drawing.Point(547, 335);
            this.txtVATPercent.Name = "txtVATPercent";
            this.txtVATPercent.Size = new System.Drawing.Size(40, 22);
            this.txtVATPercent.TabIndex = 9;
            this.txtVATPercent.Text = "0.00";
            this.txtVATPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVATPercent.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            this.txtVATPercent.LostFocus += new System.EventHandler(this.txtVATPercent_LostFocus);
            // 
            // txtPandFPercent
            // 
            this.txtPandFPercent.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPandFPercent.Location = new System.Drawing.Point(547, 312);
            this.txtPandFPercent.Name = "txtPandFPercent";
            this.txtPandFPercent.Size = new System.Drawing.Size(40, 22);
            this.txtPandFPercent.TabIndex = 9;
            this.txtPandFPercent.Text = "0.00";
            this.txtPandFPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPandFPercent.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            this.txtPandFPercent.LostFocus += new System.EventHandler(this.txtPandFPercent_LostFocus);
            // 
            // txtTaxTotalAmount
            // 
            this.txtTaxTotalAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxTotalAmount.Location = new System.Drawing.Point(207, 219);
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
            this.txtGrossAmt.Location = new System.Drawing.Point(102, 219);
            this.txtGrossAmt.Name = "txtGrossAmt";
            this.txtGrossAmt.Size = new System.Drawing.Size(99, 22);
            this.txtGrossAmt.TabIndex = 9;
            this.txtGrossAmt.Text = "0.00";
            this.txtGrossAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGrossAmt.Visible = false;
            this.txtGrossAmt.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // txtPandF
            // 
            this.txtPandF.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPandF.Location = new System.Drawing.Point(606, 312);
            this.txtPandF.Name = "txtPandF";
            this.txtPandF.Size = new System.Drawing.Size(99, 22);
            this.txtPandF.TabIndex = 9;
            this.txtPandF.Text = "0.00";
            this.txtPandF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPandF.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // label16
            // 
            this.label16.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(589, 338);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(16, 12);
            this.label16.TabIndex = 20;
            this.label16.Text = "%";
            this.label16.Visible = false;
            // 
            // label14
            // 
            this.label14.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(589, 316);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 12);
            this.label14.TabIndex = 20;
            this.label14.Text = "%";
            this.label14.Visible = false;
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
            this.txtReference.Location = new System.Drawing.Point(563, 57);
            this.txtReference.MaxLength = 10;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(142, 22);
            this.txtReference.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(507, 60);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 14);
            this.label8.TabIndex = 29;
            this.label8.Text = "PO No.";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInvoiceId
            // 
            this.txtInvoiceId.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvoiceId.Location = new System.Drawing.Point(563, 4);
            this.txtInvoiceId.MaxLength = 10;
            this.txtInvoiceId.Name = "txtInvoiceId";
            this.txtInvoiceId.Size = new System.Drawing.Size(142, 22);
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
            this.label3.Location = new System.Drawing.Point(480, 7);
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
            this.toolStrip1.Size = new System.Drawing.Size(741, 36);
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
            this.panel2.Controls.Add(this.btnCustomer);
            this.panel2.Controls.Add(this.txtSerials);
            this.panel2.Controls.Add(this.txtDCNumber);
            this.panel2.Controls.Add(this.lblDCNumber);
            this.panel2.Controls.Add(this.txtInvoiceId);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cboCustomer);
            this.panel2.Controls.Add(this.cboParty);
            this.panel2.Controls.Add(this.Label1);
            this.panel2.Controls.Add(this.lblRefnum);
            this.panel2.Controls.Add(this.lblCustomer);
            this.panel2.Controls.Add(this.txtRefId);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtReference);
            this.panel2.Controls.Add(this.dtpSaleDate);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Location = new System.Drawing.Point(3, 39);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(732, 92);
            this.panel2.TabIndex = 35;
            // 
            // btnCustomer
            // 
            this.btnCustomer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCustomer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCustomer.Location = new System.Drawing.Point(289, 60);
            this.btnCustomer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(45, 19);
            this.btnCustomer.TabIndex = 31;
            this.btnCustomer.Text = "Add";
            this.btnCustomer.UseVisualStyleBackColor = true;
            this.btnCustomer.Visible = false;
            this.btnCustomer.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtSerials
            // 
            this.txtSerials.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerials.Location = new System.Drawing.Point(344, 33);
            this.txtSerials.Name = "txtSerials";
            this.txtSerials.ReadOnly = true;
            this.txtSerials.Size = new System.Drawing.Size(96, 22);
            this.txtSerials.TabIndex = 30;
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
            this.cboCustomer.Size = new System.Drawing.Size(221, 21);
            this.cboCustomer.TabIndex = 3;
            this.cboCustomer.TabStop = false;
            this.cboCustomer.Visible = false;
            // 
            // lblRefnum
            // 
            this.lblRefnum.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblRefnum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefnum.Location = new System.Drawing.Point(463, 34);
            this.lblRefnum.Name = "lblRefnum";
            this.lblRefnum.Size = new System.Drawing.Size(95, 14);
            this.lblRefnum.TabIndex = 29;
            this.lblRefnum.Text = "Job Id:";
            this.lblRefnum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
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
            this.txtRefId.Location = new System.Drawing.Point(563, 30);
            this.txtRefId.MaxLength = 10;
            this.txtRefId.Name = "txtRefId";
            this.txtRefId.Size = new System.Drawing.Size(142, 22);
            this.txtRefId.TabIndex = 1;
            this.txtRefId.TabStop = false;
            this.txtRefId.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            // 
            // frmInvoiceSparesNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(741, 633);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmInvoiceSparesNew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmInvoiceSpares_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInvoiceSpares_FormClosing);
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

        /// <summary>Initializes a new instance of the frmInvoiceSpares class</summary>
        public frmInvoiceSparesNew()
        {
            // Standalone mode. init must run first so that the controls exist before they are
            // shown. The customer picker, its Add button, New and Find become visible, and the Job
            // Id field is hidden because no job is attached.
            init();
            // Making cboCustomer visible here is what later sends Load to clearAll instead of
            // loadRecord, and makes SaveRecord read the customer from the picker.
            lblCustomer.Visible = true;
            cboCustomer.Visible = true;
            btnCustomer.Visible = true;
            btnNewInvoice.Visible = true;
            btnFindInvoice.Visible = true;
            lblRefnum.Visible = false;
            txtRefId.Visible = false;
        }

        /// <summary>Initializes a new instance of the frmInvoiceSpares class</summary>
        /// <param name="pCustomerId">Holds the customer id value</param>
        /// <param name="pJobId">Holds the job id value</param>
        public frmInvoiceSparesNew(long pCustomerId, long pJobId)
        {
            // Job mode. The customer picker keeps its designer setting (hidden), so Load goes
            // straight to loadRecord, and with CustomerId above 0 and the default type "JOB", the
            // invoice is found by pJobId.
            init();
            CustomerId = pCustomerId;
            JobId = pJobId;
        }

        /// <summary>Initializes a new instance of the frmInvoiceSpares class</summary>
        /// <param name="pCustomerId">Holds the customer id value</param>
        /// <param name="pContractId">Holds the contract id value</param>
        /// <param name="pInvoiceDetailType">Holds the invoice detail type value</param>
        public frmInvoiceSparesNew(long pCustomerId, long pContractId, string pInvoiceDetailType)
        {
            // Contract mode. As with the job constructor, the hidden customer picker makes Load
            // call loadRecord, which uses the contract lookup unless pInvoiceDetailType is "JOB".
            init();
            CustomerId = pCustomerId;
            ContractId = pContractId;
            // An empty type keeps the default "JOB", so passing "" behaves like the job
            // constructor but with ContractId set.
            if (pInvoiceDetailType != "")
            {
                InvoiceDetailType = pInvoiceDetailType;
            }
        }

        /// <summary>Executes the init operation</summary>
        private void init()
        {
            // The designer setup has to come first, because the handlers added below attach to
            // controls it creates.
            InitializeComponent();
            // These KeyUp hooks feed Navigate, which moves focus along the editor row when Enter
            // is pressed.
            txtRefId.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Navigate);
            cboProduct.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Navigate);
            txtQty.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Navigate);
            txtRate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Navigate);
            txtAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Navigate);
            dtpSaleDate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Navigate);
            // The row amount depends on the tax rate, so leaving the tax list recomputes it.
            // Picking a rate alone does not fire any other recalculation.
            lstTax.LostFocus += new System.EventHandler(this.lstTax_LostFocus);
            lstTax.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Navigate);
            // The serial-count box gets its own key handler, where Space opens the serial number
            // entry dialog.
            txtSerialCount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSerialCount_KeyUp);
        }

        /// <summary>Executes the lst Tax lost focus operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void lstTax_LostFocus(object sender, System.EventArgs e)
        {
            // calcRowAmt returns early when quantity times rate is 0, so leaving the tax list on
            // an empty row leaves txtAmount as it was.
            calcRowAmt();
        }

        /// <summary>Executes the navigate operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void Navigate(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the Enter key moves focus; every other key is left to the control.
            if (e.KeyCode != System.Windows.Forms.Keys.Return) return;
            // The switch matches the control Name strings set in InitializeComponent, so renaming
            // a control breaks its step. The order is date, product, quantity, serial count, rate,
            // tax, amount, then the update button. A control not listed, such as txtRefId, does
            // nothing.
            switch (((System.Windows.Forms.Control)sender).Name)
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

        /// <summary>Executes the btn Update Row click operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void btnUpdateRow_Click(object sender, System.EventArgs e)
        {
            // If validateRow fails it has already shown a message and moved focus, so nothing is
            // written to the grid.
            if (!validateRow())
            {
                return;
            }
            // Cells are addressed by the column names created in setupGrid. A name used here that
            // was never added as a column would throw.
            dgItems["Product", CurRow].Value = cboProduct.Text;
            // Quantity, rate, tax and amount are stored as CF.CurrencyString text, and doTotal and
            // showRow read them back through CF.CurrencyValue and CF.CurrencyString.
            dgItems["Qty", CurRow].Value = CF.CurrencyString(txtQty.Text);
            // The full serial list goes into the hidden Serials column and its count into the
            // visible SerialsCount column. Both are filled by txtSerialCount_KeyUp.
            dgItems["Serials", CurRow].Value = txtSerials.Text;
            dgItems["SerialsCount", CurRow].Value = txtSerialCount.Text;
            dgItems["Rate", CurRow].Value = CF.CurrencyString(txtRate.Text);
            dgItems["Tax", CurRow].Value = CF.CurrencyString(lstTax.Text);
            dgItems["Amount", CurRow].Value = CF.CurrencyString(txtAmount.Text);
            // The material code comes from currentProdCode, set when the product list lost focus,
            // not from the text shown in the Product cell.
            dgItems["prodcode", CurRow].Value = currentProdCode;
            // The unit column exists only when setupGrid ran with ShowQuantityUnit on, so this
            // write needs the same guard.
            if (ClientConfiguration.ShowQuantityUnit) {
                dgItems["unit", CurRow].Value = CF.stringOf(lstUnit.Text);
            }

            // The last grid row is the blank entry row. Updating it appends a fresh blank row and
            // moves the editor there. Updating an earlier row edits it in place and leaves the
            // editor on it. For example, with 3 rows and CurRow 2, row 3 is added and becomes
            // CurRow.
            if ((dgItems.Rows.Count - 1) == CurRow)
            {
                NewRow = dgItems.Rows.Add();
                dgItems.Rows[NewRow].Selected = true;
                // CurRow is set directly after selecting the new row so that showRow and later
                // updates target the blank row.
                CurRow = NewRow;
                showRow(CurRow);
                cboProduct.Focus();
            }
            // Totals are recomputed after every row update, because doTotal sums the Amount column
            // over all rows.
            doTotal();
            cboProduct.Focus();
        }
        /// <summary>Executes the validate row operation</summary>
        /// <returns>The bool</returns>
        private bool validateRow()
        {
            // The first three checks return at once. The later checks only clear res, so more than
            // one message can appear in a single validation.
            bool res = true;
            if (cboProduct.Text == "")
            {
                BusinessLayer.showMessageExclamation("Select Product or Description....");
                cboProduct.Focus();
                return false;
            }
            // currentProdCode is emptied when the product list gains focus and set again only when
            // it loses focus with text, so the product has to be picked and left before updating.
            if (currentProdCode == "")
            {
                BusinessLayer.showMessageExclamation("Invalid Product....");
                cboProduct.Focus();
                return false;
            }
            if (CF.CurrencyValue(txtQty.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Quantity should not be 0....");
                txtQty.Focus();
                return false;
            }
            // A zero rate shows its message but does not return, so the serial and stock checks
            // below still run.
            if (CF.CurrencyValue(txtRate.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Rate should not be 0....");
                txtRate.Focus();
                res = false;
            }
            using (BusinessLayer blayer = new BusinessLayer()) {
                // For materials that BusinessLayer reports as serial-tracked, the serial count
                // must equal the quantity. With quantity 3 and 2 serials entered the row is
                // rejected.
                if (blayer.checkMaterialHasSerial(CF.getCodeFromListBox(cboProduct))) {
                    if (CF.intOf(txtQty.Text) <= 0 || CF.intOf(txtSerialCount.Text) != CF.intOf(txtQty.Text)) {
                        BusinessLayer.showMessageExclamation("Qty is 0 or Serial numbers not entered for required quantity");
                        txtQty.Focus();
                        res = false;
                    }
                }
                // The stock check runs only when addNew is true and the quantity is above 0. If
                // store stock is below the quantity the user can answer Yes to keep the row or No
                // to reject it.
                if (addNew && CF.intOf(txtQty.Text) > 0 && blayer.getMaterialQtyInStore(CF.getCodeFromListBox(cboProduct)) < CF.intOf(txtQty.Text)) {
                    if (System.Windows.Forms.MessageBox.Show(this, "Material Out of Stock, Are you sure to continue.", "Confirm",
                            MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.No) {
                        txtQty.Focus();
                        res = false;
                    }
                }
            }
            // Returns false if any check failed, including a No to the out-of-stock prompt.
            return res;
        }
        /// <summary>Executes the setup grid operation</summary>
        private void setupGrid()
        {
            // Load calls this once. The columns are added in the left-to-right order of the editor
            // controls above the grid, so each column sits under the control that edits it.
            dgItems.Rows.Clear();
            dgItems.Columns.Add("Product", "Product");
            // The unit column and its editor exist only under ShowQuantityUnit, and every later
            // use of the "unit" column checks the same setting.
            if (ClientConfiguration.ShowQuantityUnit) {
                dgItems.Columns.Add("unit", "unit");
                lblUnit.Visible = true;
                lstUnit.Visible = true;
            }
            dgItems.Columns.Add("Qty", "Qty");
            dgItems.Columns.Add("Serials", "Serials");
            dgItems.Columns.Add("SerialsCount", "SerialsCount");
            dgItems.Columns.Add("Rate", "Rate");
            dgItems.Columns.Add("Tax", "Tax");
            dgItems.Columns.Add("Amount", "Amt");
            // prodcode carries the material code for each line. It is hidden below, and the grid
            // is passed whole to updateCustomerInvoiceSpares on save.
            dgItems.Columns.Add("prodcode", "prodcode");

            cboProduct.Width = 287;
            // Column widths follow the editor control widths minus a pixel or two, so grid cells
            // line up with the boxes above them.
            dgItems.Columns["Product"].Width = cboProduct.Width - 2;

            // if show unit of quantiy then narrow the columns to accomodate unit columns
            if (ClientConfiguration.ShowQuantityUnit) {
                // When units are shown, the product list shrinks by 50 pixels to make room for the
                // unit list. The product list goes from 287 to 237, lstUnit starts 235 pixels to
                // its right and is 50 wide, and the Product column becomes 235 and the unit column
                // 48.
                cboProduct.Width = 237;
                lstUnit.Left = cboProduct.Left + cboProduct.Width-2;
                lstUnit.Width = 50;
                dgItems.Columns["Product"].Width = cboProduct.Width-2;
                dgItems.Columns["unit"].Width = lstUnit.Width-2;
                lstUnit.Visible = true;
                lblUnit.Visible = true;
            }

            dgItems.Columns["Qty"].Width = txtQty.Width-1;
            dgItems.Columns["SerialsCount"].Width = txtSerialCount.Width - 1;
            dgItems.Columns["Rate"].Width = txtRate.Width - 1;
            dgItems.Columns["Tax"].Width = lstTax.Width - 1;
            dgItems.Columns["Amount"].Width = txtAmount.Width - 2;
            dgItems.Columns["prodcode"].Visible = false;
            // The raw serial list is kept in the grid but hidden, and only its count is shown.
            dgItems.Columns["Serials"].Visible = false;
            dgItems.Columns["SerialsCount"].Visible = true;

            dgItems.Columns["Product"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Begins with one blank row as the editor's target, which btnUpdateRow_Click relies on
            // to detect the last row.
            CurRow = dgItems.Rows.Add();
        }

        /// <summary>Executes the show row operation</summary>
        /// <param name="i">Holds the i value</param>
        private void showRow(int i)
        {
            // A negative index falls back to the current editor row.
            if (i < 0)
            {
                i = CurRow;
            }
            // A null Product cell, such as on the blank entry row, clears the product text.
            if (dgItems["Product", i].Value != null)
            {
                cboProduct.Text = dgItems["Product", i].Value.ToString();
            }
            else {
                cboProduct.Text = "";
            }

            // Setting quantity and rate raises their TextChanged handlers, which run calcRowAmt.
            // txtAmount is assigned last, so the stored amount replaces whatever those handlers
            // computed on the way.
            txtQty.Text = CF.CurrencyString(dgItems["Qty", i].Value);

            txtRate.Text = CF.CurrencyString(dgItems["Rate", i].Value);
            lstTax.Text = CF.CurrencyString(dgItems["Tax", i].Value);
            txtAmount.Text = CF.CurrencyString(dgItems["Amount", i].Value);

            txtSerials.Text = CF.stringOf(dgItems["Serials", CurRow].Value);
            txtSerialCount.Text = CF.stringOf(dgItems["SerialsCount", CurRow].Value);
            // Only read when the unit column exists. Setting Text on a drop-down list selects the
            // matching item, if there is one.
            if (ClientConfiguration.ShowQuantityUnit) {
                lstUnit.Text = CF.stringOf(dgItems["unit", i].Value);
            }
        }

        /// <summary>Executes the clear all operation</summary>
        private void clearAll()
        {
            // Resets the form for a new invoice. Many of the boxes assigned below raise
            // TextChanged handlers wired to doTotal, so totals are recomputed several times while
            // it runs.
            dtpSaleDate.Value = DateTime.Now;
            txtRefId.Text = "";
            txtInvoiceId.Text = "";
            txtQty.Text = "";
            txtRate.Text = "";
            txtAmount.Text = "";
            txtDisc.Text = "";
            txtOther.Text = "";
            txtNetAmount.Text = "";
            currentProdCode = "";
            CurrentQty = 0;
            txtGrossAmt.Text = "";
            txtVAT.Text = "";
            // Clearing the grid also drops the entry row, so a blank row is added back to be
            // CurRow.
            dgItems.Rows.Clear();
            CurRow = dgItems.Rows.Add();
            txtDeliveryAddress.Text = "";
            txtDCNumber.Text = "";
            // The ids go back to 0, so the next SaveRecord sends InvoiceId 0, and loadRecord, if
            // called next, looks the invoice up by InvoiceId because CustomerId is not above 0.
            CustomerId = 0;
            InvoiceId = 0;
            ContractId = 0;
            JobId = 0;
            // Default captions and zero figures for the P&F, cess, VAT, transport and service
            // lines, so SaveRecord always has a description and a percentage to send.
            txtPandFDecrption.Text = "P & F";
            txtSEduCessl.Text = "S & Education CESS";
            txtPandFPercent.Text = "0";
            txtPandF.Text = "0.00";
            txtVATDesc.Text = "VAT";
            txtVATPercent.Text = "0";
            txtVAT.Text = "0.00";
            txtTransportDesc.Text = "Transport";
            txtTransport.Text = "0.00";
            txtServiceDescription.Text = "Service Charges";
            txtServiceCharge.Text = "0.00";
        }

        /// <summary>Executes the calc row amt operation</summary>
        private void calcRowAmt()
        {
            // Computes the editor row's amount as quantity times rate plus tax. For example,
            // quantity 2 and rate 50 give 100, and a tax of 18 adds 100 × 18 / 100 = 18, so
            // txtAmount shows 118.
            float val = CF.CurrencyValue(txtQty.Text) * CF.CurrencyValue(txtRate.Text);
            // A zero product, such as an empty quantity or rate, returns without touching
            // txtAmount, so the previous amount stays.
            if (val == 0)
            {
                return;
            }

            float tval = CF.CurrencyValue(lstTax.Text);
            // Tax is added only when the rate is above 0.
            if (tval > 0)
            {
                val = (val * tval / 100) + val;
            }

            txtAmount.Text = CF.CurrencyString(val);
        }

        /// <summary>Executes the do total operation</summary>
        private void doTotal()
        {
            // Works out the invoice figures in a fixed order: the sum of the line amounts, minus
            // the discount, plus BED and the two cesses, then P&F on that, VAT on that result, and
            // finally transport, service and round-off as flat additions. Assigning txtGrossAmt,
            // txtBed, txtEDucess, txtSEDUCess, txtPandF and txtVAT raises TextChanged handlers
            // wired back to doTotal, so this method re-enters itself while it runs.
            int i = 0;
            float amt = 0;
            float taxAmt = 0;

            // Every grid row is summed, including the blank entry row.
            for (; i < dgItems.Rows.Count; i++)
            {
                amt += CF.CurrencyValue(dgItems["Amount", i].Value);
                if(!txtVAT.Visible)
                    taxAmt += CF.CurrencyValue(dgItems["Amount", i].Value)*CF.CurrencyValue(dgItems["Tax", i].Value)/100;
            }

            // The discount comes off before any duty or charge, so all percentages apply to the
            // discounted subtotal.
            amt -= CF.CurrencyValue(txtDisc.Text);
            txtGrossAmt.Text = (CF.CurrencyString(amt));

            // BED is a percentage of the discounted subtotal. For example, a subtotal of 1000 at
            // 10% gives 100.
            txtBed.Text = CF.CurrencyString((amt * CF.CurrencyValue(txtBEDPercentage.Text)) / 100);
            // Both cesses are percentages of the BED amount read back from txtBed, not of the
            // subtotal. With BED 100, a rate of 2% gives 2 here and 1% gives 1 on the next line.
            txtEDucess.Text = CF.CurrencyString((CF.CurrencyValue(txtBed.Text) * CF.CurrencyValue(txtEDUPercentage.Text)) / 100);
            txtSEDUCess.Text = CF.CurrencyString((CF.CurrencyValue(txtBed.Text) * CF.CurrencyValue(txtSEDUPercentage.Text)) / 100);
            // Continuing the example, the running amount becomes 1000 + 100 + 2 + 1 = 1103.
            amt = amt + CF.CurrencyValue(txtBed.Text);
            amt = amt + CF.CurrencyValue(txtEDucess.Text);
            amt = amt + CF.CurrencyValue(txtSEDUCess.Text);

            // P&F is charged on the amount including duties. At 2%, 1103 gives 22.06, which brings
            // the total to 1125.06.
            txtPandF.Text = CF.CurrencyString((amt * CF.CurrencyValue(txtPandFPercent.Text)) / 100);
            amt = amt + CF.CurrencyValue(txtPandF.Text);
            // VAT is charged after P&F, so P&F is taxed too. At 5%, 1125.06 gives about 56.25.
            txtVAT.Text = CF.CurrencyString((amt * CF.CurrencyValue(txtVATPercent.Text)) / 100);
            amt = amt + CF.CurrencyValue(txtVAT.Text);
            // Transport, service charge and round-off are flat amounts added without any
            // percentage.
            amt = amt + CF.CurrencyValue(txtTransport.Text);
            amt = amt + CF.CurrencyValue(txtServiceCharge.Text);

            amt = amt + CF.CurrencyValue(txtOther.Text);

            // The net amount is the final running total, and SaveRecord sends this figure as the
            // payload's NetAmount.
            txtNetAmount.Text = CF.CurrencyString(amt);
        }

        /// <summary>Executes the save record operation</summary>
        private void SaveRecord()
        {
            // ValidateData is checked first, then the user must confirm through
            // BusinessLayer.confirmSave. Either refusal leaves the form unchanged.
            if (!ValidateData())
            {
                return;
            }
            if (!BusinessLayer.confirmSave())
            {
                return;
            }

            // The payload Amount is the plain sum of the line amounts, before discount and
            // charges, not the discounted figure in txtGrossAmt.
            int i = 0;
            float amt = 0;
            for (; i < dgItems.Rows.Count; i++)
            {
                amt += CF.CurrencyValue(dgItems["Amount", i].Value);
            }
            // Load adds company items with ids 1 to 4, so CompanyId and BillCompanyId are set to
            // the selected item's id.
            CompanyId = CF.getIdFromListBox(cboParty);
            // In standalone mode the customer comes from the picker. In job or contract mode the
            // constructor's CustomerId is kept.
            if (cboCustomer.Visible)
            {
                CustomerId = CF.getBigIdFromListBox(cboCustomer);
            }

            using (BusinessLayer blayer = new BusinessLayer()) {
                // The payload bundles header ids, the tax and charge breakdown and the totals, and
                // the grid rows are passed with it by reference.
                clsInvoicePayload p = new clsInvoicePayload();
                p.InvoiceId = InvoiceId;
                p.JobId = JobId;
                p.CustomerId = CustomerId;
                p.CompanyId = CompanyId;
                p.ContractId = ContractId;
                p.InvDate = dtpSaleDate.Value;
                p.Amount = amt;
                p.Discount = CF.CurrencyValue(txtDisc.Text);
                p.VATAmount = CF.CurrencyValue(txtVAT.Text);
                p.Others = CF.CurrencyValue(txtOther.Text);
                p.NetAmount = CF.CurrencyValue(txtNetAmount.Text);
                p.Ref = txtReference.Text;
                p.BillCompanyId = CF.getIdFromListBox(cboParty);
                p.DeliveryAddress = txtDeliveryAddress.Text;
                p.DCNumber = txtDCNumber.Text;
                // Sent empty. After the call, a non-empty InvoiceNumber on the payload is shown
                // instead of the numeric id.
                p.InvoiceNumber = "";

                p.BEDAmount = CF.CurrencyValue(txtBed.Text);
                p.BEDPercent = CF.CurrencyValue(txtBEDPercentage.Text);
                p.EduCessAmount = CF.CurrencyValue(txtEDucess.Text);
                p.EduCessPercent = CF.CurrencyValue(txtEDUPercentage.Text);
                p.SEduceDesc = txtSEduCessl.Text;
                p.SEduCessPercent = CF.CurrencyValue(txtSEDUPercentage.Text);
                p.SEduCessAmount = CF.CurrencyValue(txtSEDUCess.Text);
                p.PandFDesc = txtPandFDecrption.Text;
                p.PandFPercent = CF.CurrencyValue(txtPandFPercent.Text);
                p.PandFAmount = CF.CurrencyValue(txtPandF.Text);
                p.VATDesc = txtVATDesc.Text;
                p.VATPercent = CF.CurrencyValue(txtVATPercent.Text);
                p.VATAmount = CF.CurrencyValue(txtVAT.Text);
                p.TransportDesc = txtTransportDesc.Text;
                p.TransportAmount = CF.CurrencyValue(txtTransport.Text);
                p.ServiceDesc = txtServiceDescription.Text;
                p.ServiceAmount = CF.CurrencyValue(txtServiceCharge.Text);

                // On success the payload's InvoiceId and DCNumber are copied back, so later print,
                // delete and save calls act on the saved invoice.
                if (blayer.updateCustomerInvoiceSpares(ref p, ref dgItems))
                {
                    if (p.InvoiceNumber != "")
                    {
                        txtInvoiceId.Text = p.InvoiceNumber;
                    }
                    else {
                        txtInvoiceId.Text = p.InvoiceId.ToString();
                    }
                    txtDCNumber.Text = p.DCNumber;
                    InvoiceId = p.InvoiceId;
                    // After a successful save, saving is disabled and both panels are locked. New
                    // or Edit enables them again.
                    SaveCustomerInvoice.Enabled = false;
                    printInvoice.Enabled = true;
                    panel1.Enabled = false;
                    panel2.Enabled = false;
                }
                else {
                    BusinessLayer.showMessageExclamation("Unable to save record.");
                }
                // The DC number is copied back from the payload after the call whether the save
                // succeeded or not.
                txtDCNumber.Text = p.DCNumber;
            }
        }

        /// <summary>Executes the validate data operation</summary>
        /// <returns>The bool</returns>
        private bool ValidateData()
        {
            bool res = true;

            return res;
        }

        /// <summary>Executes the dg Items selection changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void dgItems_SelectionChanged(object sender, System.EventArgs e)
        {
            // CurrentRow is null when the grid has no current row, for example while rows are
            // being cleared, so there is nothing to show.
            if (dgItems.CurrentRow == null)
            {
                return;
            }
            // Selecting a grid row makes it the editor's target, so the next update overwrites
            // that row.
            CurRow = dgItems.CurrentRow.Index;
            showRow(CurRow);
        }

        /// <summary>Executes the txt Qty text changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void txtQty_TextChanged(object sender, System.EventArgs e)
        {
            // Any quantity edit recomputes the row amount, including the ones caused by showRow
            // and clearAll.
            calcRowAmt();
        }

        /// <summary>Executes the txt Rate text changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void txtRate_TextChanged(object sender, System.EventArgs e)
        {
            calcRowAmt();
        }

        /// <summary>Executes the txt Other text changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void txtOther_TextChanged(object sender, System.EventArgs e)
        {
            // This handler is shared by round-off, service charge, transport and VAT, so editing
            // any of them reruns the totals.
            doTotal();
        }

        /// <summary>Executes the cbo product lost focus operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void cboProduct_LostFocus(object sender, System.EventArgs e)
        {
            // The rate is reloaded from the material cost each time the product list loses focus,
            // which replaces any rate typed earlier for that line.
            using (BusinessLayer blayer = new BusinessLayer()) {
                txtRate.Text = CF.CurrencyString(blayer.getMaterialCost(CF.getCodeFromListBox(cboProduct)));
            }
            // An empty product leaves currentProdCode empty, so validateRow rejects the row as an
            // invalid product.
            if (cboProduct.Text == "")
            {
                return;
            }

            // Stores the selected material code that btnUpdateRow_Click writes to the hidden
            // prodcode column.
            currentProdCode = CF.getCodeFromListBox(cboProduct);
        }

        /// <summary>Executes the cbo product got focus operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void cboProduct_GotFocus(object sender, System.EventArgs e)
        {
            // Clearing the code on entry forces the product to be left again (LostFocus) before
            // validateRow accepts the row.
            currentProdCode = "";
            CurrentQty = 0;
        }

        /// <summary>Executes the new click operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void tlNew_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>Executes the frm Invoice Spares load operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void frmInvoiceSpares_Load(object sender, System.EventArgs e)
        {
            // The grid columns must exist before loadRecord or clearAll writes rows.
            setupGrid();
            txtDeliveryAddress.Visible = true;
            lblDeliveryAt.Visible = true;
            printInvoice.Visible = true;
            btnPrintDC.Visible = true;
            PriceListView.Visible = true;
            // Shows the job id passed to the constructor, or 0 when there is none.
            txtRefId.Text = JobId.ToString();
            if (InvoiceDetailType != "JOB") {
                lblRefnum.Visible = false;
                txtRefId.Visible = false;
            }
            
            label2.Text = "Company";
            DataTable dt;
            using (BusinessLayer blayer = new BusinessLayer()) {
                // The company list always has four entries, with ids 1 to 4, taken from
                // getCompanyData. loadRecord maps an invoice's Ref2 back onto these numbers.
                for (int i = 1; i <= 4; i++)
                {
                    DataRow dr = blayer.getCompanyData(i);
                    cboParty.Items.Add(new ListBoxVal(CF.stringOf(dr["Company"]), i));
                }

                // Tax rates and units are loaded as plain text lists, and their selected text is
                // stored directly in the grid cells.
                blayer.fillComboBox("SELECT Rate From MasterTax (NOLOCK) Order by Rate", lstTax);
                blayer.fillComboBox("SELECT description From g_units (NOLOCK) Order by description", lstUnit);
                // Only standalone mode lists customers. The blank first item has id 0, meaning no
                // customer chosen.
                if (cboCustomer.Visible)
                {
                    DataSet ds = new DataSet();
                    blayer.getCustomerDS(ref ds);
                    cboCustomer.Items.Add(new ListBoxBigId("", 0));
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        foreach (DataRow dr2 in ds.Tables[0].Rows)
                        {
                            cboCustomer.Items.Add(new ListBoxBigId(CF.stringOf(dr2["CustomerName"]), CF.longOf(dr2["CustCode"])));
                        }
                    }
                }
                dt = blayer.getMaterialsAndProductsDT();
            }
            // A blank first product lets the list start empty. Each item pairs a description with
            // its material code, which CF.getCodeFromListBox reads back.
            cboProduct.Items.Add(new ListBoxValStr("", ""));
            foreach (DataRow drdata in dt.Rows)
            {
                cboProduct.Items.Add(new ListBoxValStr(drdata["Description"].ToString(), drdata["MatCode"].ToString()));
            }
            cboProduct.Sorted = true;
            cboProduct.DropDownStyle = ComboBoxStyle.DropDownList;
            txtRefId.ReadOnly = true;
            txtInvoiceId.ReadOnly = true;

            // Job and contract mode load the matching invoice. Standalone mode starts with an
            // empty form.
            if (!cboCustomer.Visible)
            {
                loadRecord();
            }
            else
            {
                clearAll();
            }
        }

        /// <summary>Executes the frm Invoice Spares form closing operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void frmInvoiceSpares_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        /// <summary>Executes the cbo Employee selected index changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void cboEmployee_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            cboParty.Text = "";
        }

        /// <summary>Executes the load record operation</summary>
        private void loadRecord()
        {
            // Finds the invoice header three ways: by job, by customer and contract, or by
            // InvoiceId when CustomerId is not above 0. The Find button relies on the last way.
            using (BusinessLayer bLayer = new BusinessLayer()) {
                DataRow drInvoice = null;
                if (CustomerId > 0) {
                    if (InvoiceDetailType == "JOB") {
                        drInvoice = bLayer.getInvoice(JobId, eInvoiceType.CustomerSpares);
                    } else {
                        drInvoice = bLayer.getCustomerContractInvoice(CustomerId, ContractId);
                    }
                } else {
                    drInvoice = bLayer.getInvoiceById(InvoiceId);
                }

                // If no invoice is found the form keeps what it has, and only the totals are
                // recomputed at the end.
                if (drInvoice != null)
                {
                    // Keeping the id found here is what lets later saves, prints and deletes act
                    // on this invoice.
                    InvoiceId = CF.longOf(drInvoice["InvoiceId"]);
                    string num = CF.stringOf(drInvoice["InvoiceNumber"]);
                    if (num != "")
                    {
                        txtInvoiceId.Text = num;
                    }
                    else {
                        txtInvoiceId.Text = InvoiceId.ToString();
                    }

                    txtDCNumber.Text = CF.stringOf(drInvoice["DCNumber"]);
                    // In standalone mode the customer is taken from the invoice row and selected
                    // in the picker by name.
                    if (cboCustomer.Visible)
                    {
                        CustomerId = CF.longOf(drInvoice["CustomerId"]);
                        DataRow dr = bLayer.getCustomer(CustomerId);
                        cboCustomer.Text = CF.stringOf(dr["CustomerName"]);
                    }
                    // This value is shown only until doTotal recomputes txtGrossAmt from the grid
                    // at the end.
                    txtGrossAmt.Text = CF.CurrencyString(drInvoice["Amount"]);
                    dtpSaleDate.Value = CF.dateTimeOf(drInvoice["InvoiceDate"]);
                    txtDisc.Text = CF.CurrencyString(drInvoice["Discount"]);
                    txtOther.Text = CF.CurrencyString(drInvoice["Others"]);
                    if (txtVAT.Visible)
                    {
                        txtVAT.Text = CF.CurrencyString(drInvoice["Tax"]);
                    }
                    txtReference.Text = CF.stringOf(drInvoice["Ref1"]);
                    txtDeliveryAddress.Text = CF.stringOf(drInvoice["DeliveryAddress"]);
                    // Ref2 holds the company number. Anything below 1 becomes company 1, so an
                    // invoice without one shows the first company.
                    int i = CF.intOf(drInvoice["Ref2"]);
                    if (i < 1) i = 1;
                    cboParty.Text = CF.stringOf(bLayer.getCompanyData(i)["Company"]);
                    txtPandFDecrption.Text = CF.stringOf(drInvoice["PandFDesc"]);
                    txtPandFPercent.Text = CF.CurrencyString(drInvoice["PandFPercent"]);
                    txtPandF.Text = CF.CurrencyString(drInvoice["PandFAmount"]);
                    txtVATDesc.Text = CF.stringOf(drInvoice["VATDesc"]);
                    txtVATPercent.Text = CF.CurrencyString(drInvoice["VATPercent"]);
                    // VATAmount is written after the Tax field above, so it replaces it.
                    txtVAT.Text = CF.CurrencyString(drInvoice["VATAmount"]);
                    txtTransportDesc.Text = CF.stringOf(drInvoice["TransportDesc"]);
                    txtTransport.Text = CF.CurrencyString(drInvoice["TransportAmount"]);
                    txtServiceDescription.Text = CF.stringOf(drInvoice["ServiceDesc"]);
                    txtServiceCharge.Text = CF.CurrencyString(drInvoice["ServiceAmount"]);


                    // Detail rows are appended to the grid as it stands, and they fill product,
                    // code, quantity, rate, amount, tax and unit, but not the serial columns.
                    DataTable dt = bLayer.getInvoiceDetail(InvoiceId, eInvoiceType.CustomerSparesNoJob);
                    int i2;
                    foreach (DataRow dr in dt.Rows)
                    {
                        i2 = dgItems.Rows.Add();
                        dgItems["Product", i2].Value = CF.stringOf(dr["Description"]);
                        dgItems["prodcode", i2].Value = CF.stringOf(dr["ItemCode"]);
                        dgItems["Qty", i2].Value = CF.CurrencyString(dr["Qty"].ToString());
                        dgItems["Rate", i2].Value = CF.CurrencyString(dr["Rate"].ToString());
                        dgItems["Amount", i2].Value = CF.CurrencyString(dr["Amount"].ToString());
                        dgItems["Tax", i2].Value = CF.CurrencyString(dr["Tax"].ToString());
                        if (ClientConfiguration.ShowQuantityUnit) {
                            dgItems["unit", i2].Value = CF.stringOf(dr["unit"]);
                        }
                    }
                }
            }
            // Runs even when no invoice was found, so the totals always match the grid.
            doTotal();
        }

        /// <summary>Executes the dtp Sale Date value changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void dtpSaleDate_ValueChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>Executes the btn Fill Job Detail click operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void btnFillJobDetail_Click(object sender, System.EventArgs e)
        {
            using (BusinessLayer blayer = new BusinessLayer()) {
                dgItems.Rows.Clear();
                object[] oArry;
                foreach (System.Windows.Forms.DataGridViewRow dg in Materials.Rows) {
                    if (CF.stringOf(dg.Cells[2].Value) == "YES") {
                        oArry = new object[5];
                        oArry[0] = dg.Cells[0].Value.ToString();
                        oArry[1] = dg.Cells[1].Value.ToString();
                        oArry[2] = blayer.getMaterialCost(dg.Cells[3].Value.ToString());
                        oArry[3] = CF.CurrencyValue(oArry[1]) * CF.CurrencyValue(oArry[2]);
                        oArry[4] = dg.Cells[3].Value.ToString();
                        int n = dgItems.Rows.Add();
                        dgItems["Product", n].Value = oArry[0];
                        dgItems["Qty", n].Value = oArry[1];
                        dgItems["Rate", n].Value = oArry[2];
                        dgItems["Amount", n].Value = oArry[3];
                        dgItems["prodcode", n].Value = oArry[4];
                    }
                }

                doTotal();
            }
        }

        /// <summary>Executes the txt Disc text changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void txtDisc_TextChanged(object sender, System.EventArgs e)
        {
            // Shared by the discount, VAT and P&F percentages, the P&F amount and the hidden gross
            // and tax-total boxes, so editing any of them reruns doTotal.
            doTotal();
        }

        /// <summary>Executes the textBox3 text changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void textBox3_TextChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>Executes the save Customer Invoice click operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void SaveCustomerInvoice_Click(object sender, System.EventArgs e)
        {
            // Everything is delegated to SaveRecord, which does its own validation and
            // confirmation.
            SaveRecord();
        }

        /// <summary>Executes the delete Invoice click operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void DeleteInvoice_Click(object sender, System.EventArgs e)
        {
            // Only an explicit Yes deletes. No and Cancel both leave the invoice alone.
            DialogResult result = System.Windows.Forms.MessageBox.Show("Are you sure to delete the selected record.", "Confirmation", MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Yes)
            {
                using (BusinessLayer blayer = new BusinessLayer())
                {
                    // The delete is requested as a CustomerSparesNoJob invoice, the same type
                    // loadRecord uses when reading the detail rows.
                    if (blayer.deleteCustomerInvoice(InvoiceId, eInvoiceType.CustomerSparesNoJob))
                    {
                        // After deletion the form is locked, and New is the way to start again.
                        DeleteInvoice.Enabled = false;
                        SaveCustomerInvoice.Enabled = false;
                        panel1.Enabled = false;
                        panel2.Enabled = false;
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("Unable to delete selected record.");
                    }
                }
            }
        }


        /// <summary>Executes the cbo product selected index changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void cboProduct_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>Executes the printInvoice click operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void printInvoice_Click(object sender, System.EventArgs e)
        {
            // Builds the invoice report from two stored procedures keyed by InvoiceId, then fills
            // two formula fields, one from the header's net amount and one from the InvoiceNotes
            // configuration value, before showing it in a viewer.
            long netAmountVal = 0;
            string netAmount = "";
            string invoiceNotes = "";
            try
            {
                DataRow dr;
                AccDataSet custDS = new AccDataSet();
                rptInvoices rpt;
                CrystalReportViewerNewForm clg;
                string strSQL2 = "";
                string strSQL3 = "";
                // The procedure calls are put together as text with the current InvoiceId, so an
                // unsaved invoice prints with id 0.
                strSQL2 = @"P_Invoices_Header  " + InvoiceId;
                strSQL3 = @"P_InvoicesDetail " + InvoiceId;

                using (BusinessLayer myLayer = new BusinessLayer())
                {
                    // Header and detail results are loaded into custDS under the table names the
                    // report expects.
                    myLayer.fillDataSet_ForMultipleTables(strSQL2, strSQL3, "P_Invoices_Header", "P_InvoicesDetail", ref custDS);
                    rpt = new rptInvoices();
                    rpt.SetDataSource(custDS);
                    DataRow dr2 = myLayer.fillDataRow(strSQL2);
                    // The header query runs a second time to read NetAmount, which CF.longOf
                    // converts to a long before CF.rupees formats it.
                    netAmountVal = CF.longOf(dr2["NetAmount"]);

                    // The netAmount variable is reused here for the query text that reads the
                    // InvoiceNotes configuration row.
                    netAmount = @"select AttValue from neConfig where Attribute='InvoiceNotes' ";
                    dr = myLayer.fillDataRow(netAmount);

                }

                clg = new CrystalReportViewerNewForm();

                {
                    string strRpdftpes = CF.rupees(netAmountVal);
                    invoiceNotes = CF.sqlStringOf(dr["AttValue"]);
                    // Formula field text is wrapped in single quotes so Crystal Reports reads the
                    // value as a string literal.
                    rpt.DataDefinition.FormulaFields["InvoicesNotes"].Text = "'" + invoiceNotes + "'";
                    rpt.DataDefinition.FormulaFields["Rupeesinword"].Text = "'" + strRpdftpes + "'";
                    clg.crystalReportViewer.ReportSource = rpt;
                    clg.Show();
                }



            }
            catch (Exception ex)
            {
                // Any failure while building or showing the report is reported by its message
                // only.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>Executes the price List View click operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void PriceListView_Click(object sender, System.EventArgs e)
        {

            // Opens a browser over the price list that is not modal and is owned by this form, so
            // it stays above the invoice while the user keeps working.
            string query = "SELECT Brand,Type,Ton,Model,Material,Rate FROM PriceList ORDER BY 1";
            PriceListForm = new mtDynamicBrowser("Price List", query);
            PriceListForm.Owner = this;
            PriceListForm.Show();
            object selectedValue = PriceListForm.SelectedValue1;
        }

        /// <summary>Executes the btn Print DC click operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void btnPrintDC_Click(object sender, System.EventArgs e)
        {
            // The DC report for the current InvoiceId goes through ReportEngine, with the MDI
            // parent passed in as its host.
            using (ReportEngine rptEngine = new ReportEngine(MdiParent))
            {
                List<long> invoiceIds = new List<long>();
                // The report engine takes a list of invoice ids, so the single current id is
                // wrapped in one.
                invoiceIds.Add(InvoiceId);
                if (ClientConfiguration.ShowQuantityUnit)
                {
                    rptEngine.CustomerDCWithUnit(invoiceIds);
                }
                else
                {
                    rptEngine.CustomerDCWithUnit(invoiceIds);
                }
            }
        }

        /// <summary>Executes the btn New Invoice click operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void btnNewInvoice_Click(object sender, System.EventArgs e)
        {
            // Resets the form with clearAll and unlocks both panels for a new invoice. Delete
            // stays disabled until an invoice is loaded.
            clearAll();
            btnNewInvoice.Enabled = true;
            SaveCustomerInvoice.Enabled = true;
            DeleteInvoice.Enabled = false;
            panel1.Enabled = true;
            panel2.Enabled = true;
        }

        /// <summary>Executes the btn Find Invoice click operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void btnFindInvoice_Click(object sender, System.EventArgs e)
        {
            // The form is cleared first, which sets CustomerId to 0 so that loadRecord looks the
            // chosen invoice up by InvoiceId.
            clearAll();
            mtDynamicBrowser rptGen = new mtDynamicBrowser("Select Invoice", @"Select InvoiceId,InvoiceNumber,Ref1,InvoiceDate,com.Company,CustomerName  From Invoice i(nolock)
                    Inner Join Customer c(nolock) on c.CustCode=i.CustomerId 
                    Left Join Company com(nolock) on com.Id =i.CompanyId
                    WHERE isnull(jobid,0)=0 and isnull(contractid,0)=0 AND INVOICEType=3 order by InvoiceId Desc");
            // Modal, so the selection can be read as soon as the dialog closes. The list shows
            // only type 3 invoices with no job and no contract.
            rptGen.ShowDialog();
            // A selection of 0 or less, such as closing without choosing, leaves the cleared form
            // as it is.
            if (CF.longOf(rptGen.SelectedValue1) > 0)
            {
                using (BusinessLayer blayer = new BusinessLayer())
                {
                    InvoiceId = CF.longOf(rptGen.SelectedValue1);
                    if (InvoiceId > 0)
                    {
                        // After loading, print, edit, save and delete are enabled for the chosen
                        // invoice.
                        loadRecord();
                        printInvoice.Enabled = true;
                        EditCustomerInvoice.Visible = true;
                        EditCustomerInvoice.Enabled = true;
                        btnNewInvoice.Enabled = true;
                        SaveCustomerInvoice.Enabled = true;
                        DeleteInvoice.Enabled = true;
                    }
                }
            }
        }

        /// <summary>Executes the Edit Customer Invoice click operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void EditCustomerInvoice_Click(object sender, System.EventArgs e)
        {
            // Unlocks both panels and adds a blank row to receive new lines, because a loaded
            // invoice's grid has rows but the editor is not on a new one.
            panel1.Enabled = true;
            panel2.Enabled = true;
            NewRow = dgItems.Rows.Add();
            dgItems.Rows[NewRow].Selected = true;
            CurRow = NewRow;
            showRow(CurRow);
            cboProduct.Focus();
        }


        /// <summary>Executes the txt V a t Percent lost focus operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void txtVATPercent_LostFocus(object sender, System.EventArgs e)
        {
            // Reformats the percentage when leaving the box. The new text raises the shared
            // TextChanged handler, which reruns doTotal.
            txtVATPercent.Text = CF.CurrencyString(txtVATPercent.Text);
        }

        /// <summary>Executes the txt P and F Percent lost focus operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void txtPandFPercent_LostFocus(object sender, System.EventArgs e)
        {
            // Same reformatting for the P&F percentage, which also reruns the totals through its
            // TextChanged handler.
            txtPandFPercent.Text = CF.CurrencyString(txtPandFPercent.Text);
        }

        /// <summary>Executes the txt Serial Count key up operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void txtSerialCount_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Space opens the serial entry dialog, and only when the quantity is above 0.
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
            {
                float fl = CF.CurrencyValue(txtQty.Text);
                if (fl > 0) {
                    // The dialog is given the quantity, the serials already entered and the
                    // material code, so existing serials can be edited.
                    frmSerialNumberEntry frm = new frmSerialNumberEntry(CF.intOf(fl), txtSerials.Text, CF.getCodeFromListBox(cboProduct), MaterialTrackingType.ProductSale, false, 0);
                    frm.ShowDialog();
                    // A cancelled dialog leaves quantity and serials unchanged.
                    if (!frm.Cancelled)
                    {
                        // The quantity is replaced by the number of rows entered in the dialog and
                        // the serial count is set to match it, so validateRow's serial check
                        // passes for this row.
                        txtQty.Text = frm.MaxRows.ToString();
                        txtSerialCount.Text = txtQty.Text;
                        txtSerials.Text = frm.Serials;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the customer form modally, then rebuilds the customer list in standalone mode so
        /// that a customer just added can be picked.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            frmCustomer frmc = new frmCustomer();
            frmc.ShowDialog(this);
            if (cboCustomer.Visible) {
                DataSet ds = new DataSet();
                using (BusinessLayer b = new BusinessLayer()) {
                    b.getCustomerDS(ref ds);
                }
                // The list is cleared and refilled with the blank id-0 item first, so whatever was
                // selected before is lost.
                cboCustomer.Items.Clear();
                cboCustomer.Items.Add(new ListBoxBigId("", 0));
                if (ds != null && ds.Tables.Count > 0) {
                    foreach (DataRow dr2 in ds.Tables[0].Rows) {
                        cboCustomer.Items.Add(new ListBoxBigId(CF.stringOf(dr2["CustomerName"]), CF.longOf(dr2["CustCode"])));
                    }
                }
            }
        }

        /// <summary>Executes the btn Payment click operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void btnPayment_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>Executes the panel2 paint operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void panel2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        /// <summary>Executes the txt Bed text changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void txtBed_TextChanged(object sender, System.EventArgs e)
        {
            // doTotal recomputes txtBed from the BED percentage, so an amount typed here is
            // replaced by the computed one.
            doTotal();
        }

        /// <summary>Executes the txt B E d Percentage text changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void txtBEDPercentage_TextChanged(object sender, System.EventArgs e)
        {
            // Changing the BED percentage changes BED and both cesses, so everything from there to
            // the net amount is recomputed.
            doTotal();
        }

        /// <summary>Executes the txt E D U Percentage text changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void txtEDUPercentage_TextChanged(object sender, System.EventArgs e)
        {
            // Changes only the education cess, which is worked out from the BED amount.
            doTotal();
        }

        /// <summary>Executes the txt E ducess text changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void txtEDucess_TextChanged(object sender, System.EventArgs e)
        {
            // As with BED, doTotal recomputes this cess from its percentage, replacing a typed
            // amount.
            doTotal();
        }

        /// <summary>Executes the txt S E D U Percentage text changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void txtSEDUPercentage_TextChanged(object sender, System.EventArgs e)
        {
            // Changes the second cess, also worked out from the BED amount.
            doTotal();
        }

        /// <summary>Executes the txt S E D U Cess text changed operation</summary>
        /// <param name="sender">Holds the sender value</param>
        /// <param name="e">Holds the e value</param>
        private void txtSEDUCess_TextChanged(object sender, System.EventArgs e)
        {
            // doTotal recomputes this amount from txtSEDUPercentage, so a typed figure is
            // replaced.
            doTotal();
        }
    }
}
#pragma warning restore 1591
