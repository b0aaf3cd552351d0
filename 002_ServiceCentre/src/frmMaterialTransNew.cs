/*
 * Runs a dialog that records one material transaction: a purchase from a supplier, an issue to or
 * receipt from a technician, or production. The transaction is a header (date, party, bill number)
 * plus a grid of item rows and a chain of charges that ends in a net amount. The FormType passed
 * to the constructor decides which party list is loaded and which columns and controls are shown.
 * Load fills the lists, setupForm builds the grid columns, and ResetButtons keeps the panel
 * disabled until Add or a loaded record enables it. Entry controls feed calcRowAmt, btnUpdateRow
 * writes them into grid row CurRow, and doTotal recomputes the totals; SaveRecord hands the header
 * and the grid to BusinessLayer.updateMaterialTransNew.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceCentre
{
    public class frmMaterialTransNew : Form
    {
        /// <summary>
        /// The names are joined to button names to form permission keys in ResetButtons, and the
        /// numeric value becomes the TranType filter in Find_Click (Purchase is written there as
        /// 0), so renaming or renumbering a member changes both.
        /// </summary>
        public enum FormType : int
        {
            Purchase = 0,
            Issue = 1,
            Receipt = 2,
            Production= 3
        }
        private IContainer components;
        private ToolStrip toolStrip1;
        private ToolStripButton Add;
        private ToolStripButton Edit;
        private ToolStripButton Save;
        private ToolStripButton Delete;
        private ToolStripButton Find;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton btnPrint;
        internal Label label5;
        internal Label label6;
        internal Label lblRate;
        internal Label label2;
        internal Label lblTax;
        internal Label lblAmount;
        private TextBox txtRate;
        internal Label label10;
        private ComboBox lstTax;
        private ComboBox lstTransParty;
        internal Label Label1;
        private TextBox txtAmount;
        internal Label lblReference;
        private TextBox txtSerialCount;
        internal Label lblBillno;
        private TextBox txtDisc;
        internal Label lblParty;
        private DateTimePicker dtpPurDate;
        private TextBox txtRef;
        private Button btnUpdateRow;
        private TextBox txtBillNum;
        private TextBox txtQty;
        internal Label lblUnit;
        private Panel panel1;
        private ComboBox lstUnit;
        private ComboBox lstMaterial;
        private TextBox txtNetAmount;
        private TextBox txtOther;
        internal Label lblNetAmount;
        internal Label label11;
        private DataGridView dgItems;
        /// <summary>
        /// Set once in the constructor; nearly every branch in the form tests it.
        /// </summary>
        private FormType CurrentType;
        private Button btnMaterials;
        private TextBox txtSerials;
        /// <summary>
        /// Zero means a new, unsaved transaction. loadRecord sets it, and SaveRecord passes it by
        /// ref to updateMaterialTransNew; Delete_Click deletes whatever id it holds.
        /// </summary>
        private long RecordId = 0;
        private DateTime Updated = DateTime.MinValue;
        /// <summary>
        /// Index of the grid row that the entry controls currently mirror; -1 until Add or a grid
        /// selection sets it.
        /// </summary>
        private int CurRow = -1;
        /// <summary>
        /// Index of the blank trailing row that btnUpdateRow fills before it appends the next one;
        /// dgItems_KeyDown moves it down when a row above it is removed.
        /// </summary>
        private int NewRow=-1;
        /// <summary>
        /// True only between Add and a save, load or delete. showRow does nothing while it is
        /// false, and validateRow's stock check for issues runs only while it is true.
        /// </summary>
        private bool addNew = false;
        private Button btnSupplier;
        private ToolStripButton SupplierSearch;
        private ToolStripComboBox lstSupplier;
        private TextBox txtSEduCessl;
        private TextBox txtSEDUCess;
        internal Label label21;
        private TextBox txtSEDUPercentage;
        internal Label label22;
        private TextBox txtEDucess;
        internal Label label19;
        private TextBox txtEDUPercentage;
        internal Label label20;
        private TextBox txtBed;
        internal Label label18;
        private TextBox txtBEDPercentage;
        internal Label label17;
        private TextBox txtServiceDescription;
        private TextBox txtTransportDesc;
        private TextBox txtVATDesc;
        private TextBox txtPandFDecrption;
        internal Label label13;
        internal Label label4;
        private TextBox txtServiceCharge;
        private TextBox txtTransport;
        private TextBox txtVAT;
        private TextBox txtVATPercent;
        private TextBox txtPandFPercent;
        private TextBox txtPandF;
        internal Label label16;
        internal Label label14;
        private TextBox txtGrossAmt;
        /// <summary>
        /// Releases the designer's component container before the base form is disposed.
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
        /// Builds the tool strip and a single panel holding the header, the entry row, the grid and
        /// the charge boxes. lblUnit, lstUnit, btnPrint, txtSerials and txtGrossAmt start hidden;
        /// setupForm shows the unit controls later. lstUnit shares lstTax's SelectedIndexChanged
        /// handler, and txtAmount and txtNetAmount are read-only because they are computed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaterialTransNew));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Add = new System.Windows.Forms.ToolStripButton();
            this.Edit = new System.Windows.Forms.ToolStripButton();
            this.Save = new System.Windows.Forms.ToolStripButton();
            this.Delete = new System.Windows.Forms.ToolStripButton();
            this.Find = new System.Windows.Forms.ToolStripButton();
            this.lstSupplier = new System.Windows.Forms.ToolStripComboBox();
            this.SupplierSearch = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lstTax = new System.Windows.Forms.ComboBox();
            this.lstTransParty = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblReference = new System.Windows.Forms.Label();
            this.txtSerialCount = new System.Windows.Forms.TextBox();
            this.lblBillno = new System.Windows.Forms.Label();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.lblParty = new System.Windows.Forms.Label();
            this.dtpPurDate = new System.Windows.Forms.DateTimePicker();
            this.txtRef = new System.Windows.Forms.TextBox();
            this.btnUpdateRow = new System.Windows.Forms.Button();
            this.txtBillNum = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtGrossAmt = new System.Windows.Forms.TextBox();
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
            this.txtServiceDescription = new System.Windows.Forms.TextBox();
            this.txtTransportDesc = new System.Windows.Forms.TextBox();
            this.txtVATDesc = new System.Windows.Forms.TextBox();
            this.txtPandFDecrption = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtServiceCharge = new System.Windows.Forms.TextBox();
            this.txtTransport = new System.Windows.Forms.TextBox();
            this.txtVAT = new System.Windows.Forms.TextBox();
            this.txtVATPercent = new System.Windows.Forms.TextBox();
            this.txtPandFPercent = new System.Windows.Forms.TextBox();
            this.txtPandF = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSerials = new System.Windows.Forms.TextBox();
            this.btnSupplier = new System.Windows.Forms.Button();
            this.btnMaterials = new System.Windows.Forms.Button();
            this.lstMaterial = new System.Windows.Forms.ComboBox();
            this.txtNetAmount = new System.Windows.Forms.TextBox();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.lblNetAmount = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lstUnit = new System.Windows.Forms.ComboBox();
            this.dgItems = new System.Windows.Forms.DataGridView();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Add,
            this.Edit,
            this.Save,
            this.Delete,
            this.Find,
            this.lstSupplier,
            this.SupplierSearch,
            this.bindingNavigatorSeparator1,
            this.btnPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(740, 36);
            this.toolStrip1.TabIndex = 35;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Add
            // 
            this.Add.AutoSize = false;
            this.Add.Image = ((System.Drawing.Image)(resources.GetObject("Add.Image")));
            this.Add.Name = "Add";
            this.Add.RightToLeftAutoMirrorImage = true;
            this.Add.Size = new System.Drawing.Size(40, 33);
            this.Add.Text = "Add";
            this.Add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // Edit
            // 
            this.Edit.AutoSize = false;
            this.Edit.Image = global::ServiceCentre.Properties.Resources.Comment;
            this.Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Edit.Name = "Edit";
            this.Edit.Size = new System.Drawing.Size(40, 33);
            this.Edit.Text = "Edit";
            this.Edit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Edit.Click += new System.EventHandler(this.Edit_Click);
            // 
            // Save
            // 
            this.Save.AutoSize = false;
            this.Save.Image = global::ServiceCentre.Properties.Resources.Save;
            this.Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(40, 33);
            this.Save.Text = "Save";
            this.Save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // Delete
            // 
            this.Delete.AutoSize = false;
            this.Delete.Image = ((System.Drawing.Image)(resources.GetObject("Delete.Image")));
            this.Delete.Name = "Delete";
            this.Delete.RightToLeftAutoMirrorImage = true;
            this.Delete.Size = new System.Drawing.Size(40, 33);
            this.Delete.Text = "Delete";
            this.Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // Find
            // 
            this.Find.AutoSize = false;
            this.Find.Image = global::ServiceCentre.Properties.Resources.Find1;
            this.Find.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Find.Name = "Find";
            this.Find.Size = new System.Drawing.Size(40, 33);
            this.Find.Text = "Find";
            this.Find.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Find.Click += new System.EventHandler(this.Find_Click);
            // 
            // lstSupplier
            // 
            this.lstSupplier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.lstSupplier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstSupplier.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSupplier.Name = "lstSupplier";
            this.lstSupplier.Size = new System.Drawing.Size(160, 36);
            // 
            // SupplierSearch
            // 
            this.SupplierSearch.AutoSize = false;
            this.SupplierSearch.Image = global::ServiceCentre.Properties.Resources.search;
            this.SupplierSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SupplierSearch.Name = "SupplierSearch";
            this.SupplierSearch.Size = new System.Drawing.Size(40, 33);
            this.SupplierSearch.Text = "Search";
            this.SupplierSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SupplierSearch.Click += new System.EventHandler(this.SupplierSearch_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::ServiceCentre.Properties.Resources.printer;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(36, 35);
            this.btnPrint.Text = "Print";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // label5
            // 
            this.label5.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(6, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(346, 19);
            this.label5.TabIndex = 21;
            this.label5.Text = "Material";
            // 
            // label6
            // 
            this.label6.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(268, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 19);
            this.label6.TabIndex = 21;
            this.label6.Text = "Quantity";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRate
            // 
            this.lblRate.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblRate.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRate.Location = new System.Drawing.Point(433, 73);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(83, 19);
            this.lblRate.TabIndex = 21;
            this.lblRate.Text = "Rate";
            this.lblRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(352, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 19);
            this.label2.TabIndex = 21;
            this.label2.Text = "Serials";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTax
            // 
            this.lblTax.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblTax.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(516, 73);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(83, 19);
            this.lblTax.TabIndex = 21;
            this.lblTax.Text = "Tax";
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblAmount
            // 
            this.lblAmount.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblAmount.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.Location = new System.Drawing.Point(599, 73);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(99, 19);
            this.lblAmount.TabIndex = 21;
            this.lblAmount.Text = "Amount";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtRate
            // 
            this.txtRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRate.Location = new System.Drawing.Point(433, 93);
            this.txtRate.MaxLength = 12;
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(82, 22);
            this.txtRate.TabIndex = 6;
            this.txtRate.TabStop = false;
            this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRate.TextChanged += new System.EventHandler(this.txtRate_TextChanged);
            // 
            // label10
            // 
            this.label10.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(538, 306);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 14);
            this.label10.TabIndex = 20;
            this.label10.Text = "Discount";
            // 
            // lstTax
            // 
            this.lstTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTax.FormattingEnabled = true;
            this.lstTax.Location = new System.Drawing.Point(517, 93);
            this.lstTax.Name = "lstTax";
            this.lstTax.Size = new System.Drawing.Size(82, 22);
            this.lstTax.TabIndex = 7;
            this.lstTax.TabStop = false;
            this.lstTax.SelectedIndexChanged += new System.EventHandler(this.lstTax_SelectedIndexChanged);
            // 
            // lstTransParty
            // 
            this.lstTransParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstTransParty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTransParty.FormattingEnabled = true;
            this.lstTransParty.Location = new System.Drawing.Point(98, 39);
            this.lstTransParty.Name = "lstTransParty";
            this.lstTransParty.Size = new System.Drawing.Size(330, 22);
            this.lstTransParty.TabIndex = 1;
            this.lstTransParty.TabStop = false;
            // 
            // Label1
            // 
            this.Label1.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(11, 15);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(41, 14);
            this.Label1.TabIndex = 20;
            this.Label1.Text = "Date ";
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.Location = new System.Drawing.Point(598, 93);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new System.Drawing.Size(99, 22);
            this.txtAmount.TabIndex = 8;
            this.txtAmount.TabStop = false;
            this.txtAmount.Text = "9999999.99";
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblReference
            // 
            this.lblReference.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblReference.AutoSize = true;
            this.lblReference.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReference.Location = new System.Drawing.Point(506, 16);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(70, 14);
            this.lblReference.TabIndex = 20;
            this.lblReference.Text = "Reference";
            // 
            // txtSerialCount
            // 
            this.txtSerialCount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialCount.Location = new System.Drawing.Point(352, 93);
            this.txtSerialCount.Name = "txtSerialCount";
            this.txtSerialCount.ReadOnly = true;
            this.txtSerialCount.Size = new System.Drawing.Size(79, 22);
            this.txtSerialCount.TabIndex = 5;
            this.txtSerialCount.TabStop = false;
            this.txtSerialCount.Text = "0";
            this.txtSerialCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSerialCount.TextChanged += new System.EventHandler(this.txtSerialCount_TextChanged);
            // 
            // lblBillno
            // 
            this.lblBillno.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblBillno.AutoSize = true;
            this.lblBillno.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillno.Location = new System.Drawing.Point(506, 43);
            this.lblBillno.Name = "lblBillno";
            this.lblBillno.Size = new System.Drawing.Size(49, 14);
            this.lblBillno.TabIndex = 20;
            this.lblBillno.Text = "Bill No.";
            // 
            // txtDisc
            // 
            this.txtDisc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisc.Location = new System.Drawing.Point(602, 303);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new System.Drawing.Size(99, 22);
            this.txtDisc.TabIndex = 9;
            this.txtDisc.Text = "0.00";
            this.txtDisc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisc.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // lblParty
            // 
            this.lblParty.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.Location = new System.Drawing.Point(11, 41);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(72, 14);
            this.lblParty.TabIndex = 20;
            this.lblParty.Text = "Technician";
            // 
            // dtpPurDate
            // 
            this.dtpPurDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpPurDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPurDate.Location = new System.Drawing.Point(98, 11);
            this.dtpPurDate.Name = "dtpPurDate";
            this.dtpPurDate.Size = new System.Drawing.Size(111, 22);
            this.dtpPurDate.TabIndex = 0;
            this.dtpPurDate.TabStop = false;
            // 
            // txtRef
            // 
            this.txtRef.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRef.Location = new System.Drawing.Point(576, 13);
            this.txtRef.Name = "txtRef";
            this.txtRef.ReadOnly = true;
            this.txtRef.Size = new System.Drawing.Size(121, 22);
            this.txtRef.TabIndex = 22;
            this.txtRef.TabStop = false;
            // 
            // btnUpdateRow
            // 
            this.btnUpdateRow.Location = new System.Drawing.Point(702, 93);
            this.btnUpdateRow.Name = "btnUpdateRow";
            this.btnUpdateRow.Size = new System.Drawing.Size(20, 23);
            this.btnUpdateRow.TabIndex = 9;
            this.btnUpdateRow.TabStop = false;
            this.btnUpdateRow.Text = ">";
            this.btnUpdateRow.UseVisualStyleBackColor = true;
            this.btnUpdateRow.Click += new System.EventHandler(this.btnUpdateRow_Click);
            // 
            // txtBillNum
            // 
            this.txtBillNum.Location = new System.Drawing.Point(576, 39);
            this.txtBillNum.MaxLength = 20;
            this.txtBillNum.Name = "txtBillNum";
            this.txtBillNum.Size = new System.Drawing.Size(121, 20);
            this.txtBillNum.TabIndex = 2;
            this.txtBillNum.TabStop = false;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(268, 93);
            this.txtQty.MaxLength = 12;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(82, 22);
            this.txtQty.TabIndex = 4;
            this.txtQty.TabStop = false;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblUnit.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblUnit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(203, 73);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(66, 19);
            this.lblUnit.TabIndex = 23;
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUnit.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtGrossAmt);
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
            this.panel1.Controls.Add(this.txtServiceDescription);
            this.panel1.Controls.Add(this.txtTransportDesc);
            this.panel1.Controls.Add(this.txtVATDesc);
            this.panel1.Controls.Add(this.txtPandFDecrption);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtServiceCharge);
            this.panel1.Controls.Add(this.txtTransport);
            this.panel1.Controls.Add(this.txtVAT);
            this.panel1.Controls.Add(this.txtVATPercent);
            this.panel1.Controls.Add(this.txtPandFPercent);
            this.panel1.Controls.Add(this.txtPandF);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.txtSerials);
            this.panel1.Controls.Add(this.btnSupplier);
            this.panel1.Controls.Add(this.btnMaterials);
            this.panel1.Controls.Add(this.lblUnit);
            this.panel1.Controls.Add(this.txtQty);
            this.panel1.Controls.Add(this.lstMaterial);
            this.panel1.Controls.Add(this.txtBillNum);
            this.panel1.Controls.Add(this.btnUpdateRow);
            this.panel1.Controls.Add(this.txtRef);
            this.panel1.Controls.Add(this.dtpPurDate);
            this.panel1.Controls.Add(this.txtNetAmount);
            this.panel1.Controls.Add(this.lblParty);
            this.panel1.Controls.Add(this.txtOther);
            this.panel1.Controls.Add(this.txtDisc);
            this.panel1.Controls.Add(this.lblBillno);
            this.panel1.Controls.Add(this.txtSerialCount);
            this.panel1.Controls.Add(this.lblReference);
            this.panel1.Controls.Add(this.txtAmount);
            this.panel1.Controls.Add(this.Label1);
            this.panel1.Controls.Add(this.lblNetAmount);
            this.panel1.Controls.Add(this.lstTransParty);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.lstUnit);
            this.panel1.Controls.Add(this.lstTax);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtRate);
            this.panel1.Controls.Add(this.lblAmount);
            this.panel1.Controls.Add(this.lblTax);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblRate);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.dgItems);
            this.panel1.Location = new System.Drawing.Point(5, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(728, 568);
            this.panel1.TabIndex = 34;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // txtGrossAmt
            // 
            this.txtGrossAmt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrossAmt.Location = new System.Drawing.Point(123, 303);
            this.txtGrossAmt.Name = "txtGrossAmt";
            this.txtGrossAmt.Size = new System.Drawing.Size(99, 22);
            this.txtGrossAmt.TabIndex = 92;
            this.txtGrossAmt.Text = "0.00";
            this.txtGrossAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGrossAmt.Visible = false;
            // 
            // txtSEduCessl
            // 
            this.txtSEduCessl.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSEduCessl.Location = new System.Drawing.Point(363, 378);
            this.txtSEduCessl.MaxLength = 10;
            this.txtSEduCessl.Name = "txtSEduCessl";
            this.txtSEduCessl.Size = new System.Drawing.Size(163, 22);
            this.txtSEduCessl.TabIndex = 91;
            // 
            // txtSEDUCess
            // 
            this.txtSEDUCess.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSEDUCess.Location = new System.Drawing.Point(601, 382);
            this.txtSEDUCess.Name = "txtSEDUCess";
            this.txtSEDUCess.Size = new System.Drawing.Size(99, 22);
            this.txtSEDUCess.TabIndex = 90;
            this.txtSEDUCess.Text = "0.00";
            this.txtSEDUCess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSEDUCess.TextChanged += new System.EventHandler(this.txtSEDUCess_TextChanged);
            // 
            // label21
            // 
            this.label21.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(585, 385);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(16, 12);
            this.label21.TabIndex = 89;
            this.label21.Text = "%";
            this.label21.Visible = false;
            // 
            // txtSEDUPercentage
            // 
            this.txtSEDUPercentage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSEDUPercentage.Location = new System.Drawing.Point(542, 379);
            this.txtSEDUPercentage.Name = "txtSEDUPercentage";
            this.txtSEDUPercentage.Size = new System.Drawing.Size(40, 22);
            this.txtSEDUPercentage.TabIndex = 88;
            this.txtSEDUPercentage.Text = "0.00";
            this.txtSEDUPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSEDUPercentage.TextChanged += new System.EventHandler(this.txtSEDUPercentage_TextChanged);
            // 
            // label22
            // 
            this.label22.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(422, 382);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(106, 14);
            this.label22.TabIndex = 87;
            this.label22.Text = "Education CESS";
            // 
            // txtEDucess
            // 
            this.txtEDucess.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEDucess.Location = new System.Drawing.Point(601, 358);
            this.txtEDucess.Name = "txtEDucess";
            this.txtEDucess.Size = new System.Drawing.Size(99, 22);
            this.txtEDucess.TabIndex = 86;
            this.txtEDucess.Text = "0.00";
            this.txtEDucess.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEDucess.TextChanged += new System.EventHandler(this.txtEDucess_TextChanged);
            // 
            // label19
            // 
            this.label19.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(585, 361);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(16, 12);
            this.label19.TabIndex = 85;
            this.label19.Text = "%";
            this.label19.Visible = false;
            // 
            // txtEDUPercentage
            // 
            this.txtEDUPercentage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEDUPercentage.Location = new System.Drawing.Point(542, 355);
            this.txtEDUPercentage.Name = "txtEDUPercentage";
            this.txtEDUPercentage.Size = new System.Drawing.Size(40, 22);
            this.txtEDUPercentage.TabIndex = 84;
            this.txtEDUPercentage.Text = "0.00";
            this.txtEDUPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtEDUPercentage.TextChanged += new System.EventHandler(this.txtEDUPercentage_TextChanged);
            // 
            // label20
            // 
            this.label20.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(435, 358);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(106, 14);
            this.label20.TabIndex = 83;
            this.label20.Text = "Education CESS";
            // 
            // txtBed
            // 
            this.txtBed.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBed.Location = new System.Drawing.Point(601, 334);
            this.txtBed.Name = "txtBed";
            this.txtBed.Size = new System.Drawing.Size(99, 22);
            this.txtBed.TabIndex = 82;
            this.txtBed.Text = "0.00";
            this.txtBed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBed.TextChanged += new System.EventHandler(this.txtBed_TextChanged);
            // 
            // label18
            // 
            this.label18.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(584, 337);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(16, 12);
            this.label18.TabIndex = 81;
            this.label18.Text = "%";
            this.label18.Visible = false;
            // 
            // txtBEDPercentage
            // 
            this.txtBEDPercentage.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBEDPercentage.Location = new System.Drawing.Point(541, 331);
            this.txtBEDPercentage.Name = "txtBEDPercentage";
            this.txtBEDPercentage.Size = new System.Drawing.Size(40, 22);
            this.txtBEDPercentage.TabIndex = 80;
            this.txtBEDPercentage.Text = "0.00";
            this.txtBEDPercentage.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBEDPercentage.TextChanged += new System.EventHandler(this.txtBEDPercentage_TextChanged);
            // 
            // label17
            // 
            this.label17.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(508, 334);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 14);
            this.label17.TabIndex = 79;
            this.label17.Text = "BED";
            // 
            // txtServiceDescription
            // 
            this.txtServiceDescription.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServiceDescription.Location = new System.Drawing.Point(456, 476);
            this.txtServiceDescription.MaxLength = 10;
            this.txtServiceDescription.Name = "txtServiceDescription";
            this.txtServiceDescription.Size = new System.Drawing.Size(127, 22);
            this.txtServiceDescription.TabIndex = 78;
            // 
            // txtTransportDesc
            // 
            this.txtTransportDesc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransportDesc.Location = new System.Drawing.Point(456, 453);
            this.txtTransportDesc.MaxLength = 10;
            this.txtTransportDesc.Name = "txtTransportDesc";
            this.txtTransportDesc.Size = new System.Drawing.Size(127, 22);
            this.txtTransportDesc.TabIndex = 75;
            // 
            // txtVATDesc
            // 
            this.txtVATDesc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVATDesc.Location = new System.Drawing.Point(396, 430);
            this.txtVATDesc.MaxLength = 10;
            this.txtVATDesc.Name = "txtVATDesc";
            this.txtVATDesc.Size = new System.Drawing.Size(127, 22);
            this.txtVATDesc.TabIndex = 76;
            // 
            // txtPandFDecrption
            // 
            this.txtPandFDecrption.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPandFDecrption.Location = new System.Drawing.Point(396, 407);
            this.txtPandFDecrption.MaxLength = 10;
            this.txtPandFDecrption.Name = "txtPandFDecrption";
            this.txtPandFDecrption.Size = new System.Drawing.Size(127, 22);
            this.txtPandFDecrption.TabIndex = 77;
            // 
            // label13
            // 
            this.label13.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(523, 433);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(19, 14);
            this.label13.TabIndex = 73;
            this.label13.Text = "@";
            // 
            // label4
            // 
            this.label4.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(523, 410);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 14);
            this.label4.TabIndex = 74;
            this.label4.Text = "@";
            // 
            // txtServiceCharge
            // 
            this.txtServiceCharge.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtServiceCharge.Location = new System.Drawing.Point(601, 476);
            this.txtServiceCharge.Name = "txtServiceCharge";
            this.txtServiceCharge.Size = new System.Drawing.Size(99, 22);
            this.txtServiceCharge.TabIndex = 69;
            this.txtServiceCharge.Text = "0.00";
            this.txtServiceCharge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtServiceCharge.TextChanged += new System.EventHandler(this.txtServiceCharge_TextChanged);
            // 
            // txtTransport
            // 
            this.txtTransport.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransport.Location = new System.Drawing.Point(601, 453);
            this.txtTransport.Name = "txtTransport";
            this.txtTransport.Size = new System.Drawing.Size(99, 22);
            this.txtTransport.TabIndex = 70;
            this.txtTransport.Text = "0.00";
            this.txtTransport.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTransport.TextChanged += new System.EventHandler(this.txtTransport_TextChanged);
            // 
            // txtVAT
            // 
            this.txtVAT.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVAT.Location = new System.Drawing.Point(601, 430);
            this.txtVAT.Name = "txtVAT";
            this.txtVAT.Size = new System.Drawing.Size(99, 22);
            this.txtVAT.TabIndex = 68;
            this.txtVAT.Text = "0.00";
            this.txtVAT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVAT.TextChanged += new System.EventHandler(this.txtVAT_TextChanged);
            // 
            // txtVATPercent
            // 
            this.txtVATPercent.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVATPercent.Location = new System.Drawing.Point(542, 430);
            this.txtVATPercent.Name = "txtVATPercent";
            this.txtVATPercent.Size = new System.Drawing.Size(40, 22);
            this.txtVATPercent.TabIndex = 65;
            this.txtVATPercent.Text = "0.00";
            this.txtVATPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtVATPercent.TextChanged += new System.EventHandler(this.txtVATPercent_TextChanged);
            // 
            // txtPandFPercent
            // 
            this.txtPandFPercent.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPandFPercent.Location = new System.Drawing.Point(542, 407);
            this.txtPandFPercent.Name = "txtPandFPercent";
            this.txtPandFPercent.Size = new System.Drawing.Size(40, 22);
            this.txtPandFPercent.TabIndex = 66;
            this.txtPandFPercent.Text = "0.00";
            this.txtPandFPercent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPandFPercent.TextChanged += new System.EventHandler(this.txtPandFPercent_TextChanged);
            // 
            // txtPandF
            // 
            this.txtPandF.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPandF.Location = new System.Drawing.Point(601, 407);
            this.txtPandF.Name = "txtPandF";
            this.txtPandF.Size = new System.Drawing.Size(99, 22);
            this.txtPandF.TabIndex = 67;
            this.txtPandF.Text = "0.00";
            this.txtPandF.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPandF.TextChanged += new System.EventHandler(this.txtPandF_TextChanged);
            // 
            // label16
            // 
            this.label16.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(584, 433);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(16, 12);
            this.label16.TabIndex = 72;
            this.label16.Text = "%";
            this.label16.Visible = false;
            // 
            // label14
            // 
            this.label14.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(584, 411);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 12);
            this.label14.TabIndex = 71;
            this.label14.Text = "%";
            this.label14.Visible = false;
            // 
            // txtSerials
            // 
            this.txtSerials.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerials.Location = new System.Drawing.Point(436, 12);
            this.txtSerials.Name = "txtSerials";
            this.txtSerials.ReadOnly = true;
            this.txtSerials.Size = new System.Drawing.Size(49, 22);
            this.txtSerials.TabIndex = 39;
            this.txtSerials.TabStop = false;
            this.txtSerials.Text = "0";
            this.txtSerials.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSerials.Visible = false;
            // 
            // btnSupplier
            // 
            this.btnSupplier.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSupplier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSupplier.Location = new System.Drawing.Point(330, 10);
            this.btnSupplier.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnSupplier.Name = "btnSupplier";
            this.btnSupplier.Size = new System.Drawing.Size(98, 25);
            this.btnSupplier.TabIndex = 38;
            this.btnSupplier.Text = "Supplier";
            this.btnSupplier.UseVisualStyleBackColor = true;
            this.btnSupplier.Click += new System.EventHandler(this.btnSupplier_Click);
            // 
            // btnMaterials
            // 
            this.btnMaterials.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnMaterials.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnMaterials.Location = new System.Drawing.Point(250, 10);
            this.btnMaterials.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.btnMaterials.Name = "btnMaterials";
            this.btnMaterials.Size = new System.Drawing.Size(74, 25);
            this.btnMaterials.TabIndex = 37;
            this.btnMaterials.Text = "Materials";
            this.btnMaterials.UseVisualStyleBackColor = true;
            this.btnMaterials.Click += new System.EventHandler(this.btnMaterials_Click);
            // 
            // lstMaterial
            // 
            this.lstMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.lstMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstMaterial.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstMaterial.FormattingEnabled = true;
            this.lstMaterial.Location = new System.Drawing.Point(6, 93);
            this.lstMaterial.Name = "lstMaterial";
            this.lstMaterial.Size = new System.Drawing.Size(216, 22);
            this.lstMaterial.TabIndex = 3;
            this.lstMaterial.TabStop = false;
            // 
            // txtNetAmount
            // 
            this.txtNetAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNetAmount.Location = new System.Drawing.Point(602, 528);
            this.txtNetAmount.Name = "txtNetAmount";
            this.txtNetAmount.ReadOnly = true;
            this.txtNetAmount.Size = new System.Drawing.Size(99, 22);
            this.txtNetAmount.TabIndex = 11;
            this.txtNetAmount.TabStop = false;
            this.txtNetAmount.Text = "9999999.99";
            this.txtNetAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOther
            // 
            this.txtOther.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOther.Location = new System.Drawing.Point(602, 504);
            this.txtOther.Name = "txtOther";
            this.txtOther.Size = new System.Drawing.Size(99, 22);
            this.txtOther.TabIndex = 10;
            this.txtOther.Text = "0.00";
            this.txtOther.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOther.TextChanged += new System.EventHandler(this.txtOther_TextChanged_1);
            // 
            // lblNetAmount
            // 
            this.lblNetAmount.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblNetAmount.AutoSize = true;
            this.lblNetAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetAmount.Location = new System.Drawing.Point(518, 531);
            this.lblNetAmount.Name = "lblNetAmount";
            this.lblNetAmount.Size = new System.Drawing.Size(81, 14);
            this.lblNetAmount.TabIndex = 20;
            this.lblNetAmount.Text = "Net Amount";
            // 
            // label11
            // 
            this.label11.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(532, 507);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 14);
            this.label11.TabIndex = 20;
            this.label11.Text = "Round off";
            // 
            // lstUnit
            // 
            this.lstUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstUnit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstUnit.FormattingEnabled = true;
            this.lstUnit.Location = new System.Drawing.Point(223, 93);
            this.lstUnit.Name = "lstUnit";
            this.lstUnit.Size = new System.Drawing.Size(43, 22);
            this.lstUnit.TabIndex = 7;
            this.lstUnit.TabStop = false;
            this.lstUnit.Visible = false;
            this.lstUnit.SelectedIndexChanged += new System.EventHandler(this.lstTax_SelectedIndexChanged);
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
            this.dgItems.Location = new System.Drawing.Point(6, 122);
            this.dgItems.MultiSelect = false;
            this.dgItems.Name = "dgItems";
            this.dgItems.ReadOnly = true;
            this.dgItems.RowHeadersVisible = false;
            this.dgItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgItems.Size = new System.Drawing.Size(708, 175);
            this.dgItems.TabIndex = 1;
            this.dgItems.TabStop = false;
            this.dgItems.SelectionChanged += new System.EventHandler(this.dgItems_SelectionChanged);
            // 
            // frmMaterialTransNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(740, 612);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMaterialTransNew";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Purchase";
            this.Load += new System.EventHandler(this.MaterialTrans_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MaterialTrans_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Comma-separated control names, in the order CF.panelFieldsNavigator moves focus when
        /// Enter is pressed; MaterialTrans_Load fills it.
        /// </summary>
        string allfields = "";
        /// <summary>
        /// Passed unchanged to CF.panelFieldsNavigator alongside allfields; it is empty in this
        /// form.
        /// </summary>
        string readOnlyFields = "";
        /// <summary>
        /// Adds the key and focus handlers the designer does not wire, then adapts the header to
        /// the transaction type before Load runs.
        /// </summary>
        public frmMaterialTransNew(FormType pCurrentType)
        {
            InitializeComponent();
            this.dgItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgItems_KeyDown);
            this.txtSerialCount.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSerialCount_KeyUp);
            this.lstSupplier.KeyDown += new System.Windows.Forms.KeyEventHandler(this.lstSupplier_KeyDown);
            this.lstTax.LostFocus += new System.EventHandler(this.lstTax_LostFocus);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMaterialTransNew_KeyUp);
            CurrentType = pCurrentType;
            if (CurrentType == FormType.Purchase)
            {
                lblParty.Text = "Supplier";
            }
            else
            {
                // Every non-purchase type gets a 435 by 170 grid and loses the supplier buttons.
                // setupForm later hides the price columns only for Issue and Receipt.
                dgItems.Width = 435;
                dgItems.Height = 170;
                btnSupplier.Visible = false;
                lstSupplier.Visible = false;
                SupplierSearch.Visible = false;
                lblParty.Text = "Technician";
            }
        }

        /// <summary>
        /// Pressing Enter in the toolbar supplier list runs the same search as the Search button.
        /// </summary>
        private void lstSupplier_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                SupplierSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// KeyPreview is set, so an Enter released in any child control reaches this handler and
        /// focus moves to the next field listed in allfields.
        /// </summary>
        private void frmMaterialTransNew_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                CF.panelFieldsNavigator(panel1, allfields, readOnlyFields);
            }
        }

        /// <summary>
        /// lstTax_SelectedIndexChanged has no body, so leaving the tax list is what refreshes the
        /// row amount after a tax change.
        /// </summary>
        private void lstTax_LostFocus(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        /// <summary>
        /// Space in the serial-count box opens the serial number dialog, sized to the quantity now
        /// in txtQty. Nothing happens when the quantity is zero or negative.
        /// </summary>
        private void txtSerialCount_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                // For example, "3" in txtQty gives prevQty 3, so the dialog asks for three serials
                // of the selected material code.
                float prevQty = CF.CurrencyValue(txtQty.Text);
                if (prevQty > 0)
                {

                    frmSerialNumberEntry frmSrNo;
                    // Issue and Receipt pass MaterialTrackingType.Technician. Receipt also passes
                    // true and the selected technician's id, while Issue passes false and 0. Every
                    // other type uses the three-argument overload.
                    if (this.CurrentType == FormType.Issue)
                    {
                        frmSrNo = new frmSerialNumberEntry(CF.intOf(prevQty), txtSerials.Text,
                                            CF.getCodeFromListBox(lstMaterial), MaterialTrackingType.Technician
                                            , false, 0);
                    }
                    else if (this.CurrentType == FormType.Receipt)
                    {
                        frmSrNo = new frmSerialNumberEntry(CF.intOf(prevQty), txtSerials.Text,
                                            CF.getCodeFromListBox(lstMaterial), MaterialTrackingType.Technician
                                             , true, CF.getIdFromListBox(lstTransParty));
                    }
                    else
                    {
                        frmSrNo = new frmSerialNumberEntry(CF.intOf(prevQty), txtSerials.Text,
                                                CF.getCodeFromListBox(lstMaterial));
                    }
                    frmSrNo.ShowDialog();
                    // A cancelled dialog leaves quantity and serials untouched.
                    if (!frmSrNo.Cancelled)
                    {
                        txtQty.Text = frmSrNo.MaxRows.ToString();
                        // Quantity is replaced by the number of rows entered, and the serial count
                        // is set equal to it. That equality is what validateRow checks for
                        // serial-tracked materials.
                        txtSerialCount.Text = txtQty.Text;
                        txtSerials.Text = frmSrNo.Serials;
                    }
                }
            }
        }

        /// <summary>
        /// Delete removes the current row only when it holds a material, then re-totals. Pressing
        /// Delete on the blank row instead marks that row as NewRow.
        /// </summary>
        private void dgItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (dgItems.CurrentRow != null)
                {
                    if (dgItems.CurrentRow.Cells["MatName"].Value != null)
                    {
                        // Removing a row above the blank row shifts its index down. For example,
                        // with NewRow 3, deleting row 1 leaves NewRow 2.
                        if (dgItems.CurrentRow.Index < NewRow)
                            NewRow--;
                        dgItems.Rows.Remove(dgItems.CurrentRow);
                        // After the removal the grid picks a new current row, and CurRow follows
                        // it so later updates target the right row.
                        if (dgItems.CurrentRow != null)
                            CurRow = dgItems.CurrentRow.Index;
                        doTotal();
                    }
                    else
                    {
                        NewRow = dgItems.CurrentRow.Index;
                    }
                }
            }
        }

        /// <summary>
        /// Checks only the header fields. It does not stop at the first failure, so both purchase
        /// messages can appear in turn. Purchases test the party's text, while the other types
        /// require an actual selection index.
        /// </summary>
        private bool ValidateData()
        {
            bool Valid = true;
            if (CurrentType == FormType.Purchase)
            {
                if (lstTransParty.Text == "")
                {
                    BusinessLayer.showMessageExclamation("Select Supplier Name....");
                    lstTransParty.Focus();
                    Valid = false;
                }
                if (txtBillNum.Text == "")
                {
                    BusinessLayer.showMessageExclamation("Enter Supplier Bill Number....");
                    txtBillNum.Focus();
                    Valid = false;
                }
            }
            else
            {
                if (lstTransParty.SelectedIndex < 0)
                {
                    BusinessLayer.showMessageExclamation("Technician Name must be selected....");
                    lstTransParty.Focus();
                    Valid = false;
                }
            }
            return Valid;
        }

        /// <summary>
        /// Commits the entry controls into grid row CurRow once validateRow passes. Committing the
        /// trailing blank row appends a fresh blank row and moves entry to it, so during entry the
        /// grid always ends with one empty row.
        /// </summary>
        private void btnUpdateRow_Click(object sender, EventArgs e)
        {
            if (!validateRow())
                return;
            // validateRow has already ensured a material is selected, so SelectedItem is not null
            // here.
            dgItems["MatName", CurRow].Value = lstMaterial.SelectedItem.ToString();
            dgItems["Qty", CurRow].Value = CF.CurrencyString(txtQty.Text);
            dgItems["Rate", CurRow].Value = CF.CurrencyString(txtRate.Text);
            dgItems["Tax", CurRow].Value = CF.CurrencyString(lstTax.Text);
            dgItems["Amount", CurRow].Value = CF.CurrencyString(txtAmount.Text);
            dgItems["Serials", CurRow].Value = txtSerials.Text;
            dgItems["SerialsCount", CurRow].Value = txtSerialCount.Text;
            dgItems["matcode", CurRow].Value = CF.getCodeFromListBox(lstMaterial);
            // The "unit" column exists only under this same condition in setupForm, so the two
            // guards must stay identical.
            if (ClientConfiguration.ShowQuantityUnit && this.CurrentType == FormType.Purchase)
            {
                dgItems["unit", CurRow].Value = CF.stringOf(lstUnit.Text);
            }
            // For example, with rows 0 to 2 filled and NewRow = CurRow = 3, row 3 is filled,
            // Rows.Add returns 4, and both indexes become 4.
            if (NewRow == CurRow)
            {
                NewRow = dgItems.Rows.Add();
                dgItems.Rows[NewRow].Selected = true;
                CurRow = NewRow;
                // Loads the new blank row back into the entry controls: the first material is
                // selected and the numbers come from the empty cells.
                showRow(CurRow);
                lstMaterial.Focus();
            }
            doTotal();
        }

        /// <summary>
        /// Returns false at the first failed check and focuses the offending control. The checks
        /// run in this order: a material is chosen; it is not already in another row; quantity is
        /// positive; rate is positive for purchases; the serial count matches the quantity for
        /// serial-tracked materials; and, for a new issue, stock covers the quantity unless the
        /// user confirms.
        /// </summary>
        private bool validateRow()
        {
            bool valid = true;
            if (lstMaterial.SelectedIndex < 0)
            {
                BusinessLayer.showMessageExclamation("Select Material....");
                lstMaterial.Focus();
                return false;
            }
            int idx = 0;
            // Empty rows and the row being edited are skipped, so re-committing a row with its own
            // material is allowed. idx ends at RowCount when no duplicate is found.
            for (idx = 0; idx < dgItems.RowCount; idx++)
            {
                if (dgItems["MatName", idx].Value != null)
                {
                    if (CurRow != idx)
                    {
                        // Names are compared as display text against the trimmed combo text. For
                        // example, editing row 2 to a material already in row 0 stops the loop at
                        // idx 0, so the row is rejected.
                        if (dgItems["MatName", idx].Value.ToString() == lstMaterial.Text.Trim())
                        {
                            break;
                        }
                    }
                }
            }
            if (idx < dgItems.RowCount)
            {
                BusinessLayer.showMessageExclamation("Material already selected.....");
                lstMaterial.Focus();
                return false;
            }
            if (CF.CurrencyValue(txtQty.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Quantity should not be 0....");
                txtQty.Focus();
                return false;
            }
            if (CF.CurrencyValue(txtRate.Text) <= 0 && this.CurrentType == FormType.Purchase)
            {
                BusinessLayer.showMessageExclamation("Rate should not be 0....");
                txtRate.Focus();
                return false;
            }
            using (BusinessLayer Bl = new BusinessLayer())
            {
                if (Bl.checkMaterialHasSerial(CF.getCodeFromListBox(lstMaterial)))
                {
                    // For example, quantity 2 with serial count 1 fails here; the count only
                    // matches after the Space-key serial dialog is accepted.
                    if ((CF.intOf(txtQty.Text) <= 0) || (CF.intOf(txtSerialCount.Text) != CF.intOf(txtQty.Text)))
                    {
                        BusinessLayer.showMessageExclamation("Qty is 0 or Serial numbers not entered for required quantity");
                        txtQty.Focus();
                        return false;
                    }
                }
                // Only new issue transactions are checked against store stock. Answering Yes lets
                // the shortfall through.
                if (CurrentType == FormType.Issue)
                {
                    if (addNew)
                    {
                        if (CF.intOf(txtQty.Text) > 0)
                        {
                            if (Bl.getMaterialQtyInStore(CF.getCodeFromListBox(lstMaterial))
                                                            < CF.intOf(txtQty.Text))
                            {
                                if (DialogResult.No == MessageBox.Show(this,
                                    "Material Out of Stock, Are you sure to continue.", "Confirm", MessageBoxButtons.YesNo))
                                {
                                    txtQty.Focus();
                                    valid = false;
                                }
                            }
                        }
                    }
                }
            }
            return valid;
        }
        /// <summary>
        /// Adds the grid columns, so it must run exactly once per form; Load calls it after the
        /// lists are filled. Column widths are taken from the entry controls above the grid so each
        /// column sits under its input.
        /// </summary>
        private void setupForm()
        {
            this.Text = "Material " + CurrentType.ToString();
            dgItems.Rows.Clear();
            // These column names are the keys that showRow, btnUpdateRow, loadRecord and doTotal
            // index by, and dgItems itself is passed to updateMaterialTransNew.
            dgItems.Columns.Add("MatName", "MatName");
            if (ClientConfiguration.ShowQuantityUnit && this.CurrentType == FormType.Purchase)
            {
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
            dgItems.Columns.Add("matcode", "matcode");
            dgItems.Columns.Add("isEdited", "isEdited");
            // The MatName column is 2 pixels narrower than the combo (263 gives 261). With units
            // shown, the material combo shrinks to 213 and the 50-wide unit list starts 2 pixels
            // before its right edge, so the pair still spans about 263.
            lstMaterial.Width = 263;
            dgItems.Columns["MatName"].Width = lstMaterial.Width - 2;

            if (ClientConfiguration.ShowQuantityUnit && CurrentType == FormType.Purchase)
            {
                lstMaterial.Width = 213;
                lstUnit.Left = lstMaterial.Left + lstMaterial.Width - 2;
                lstUnit.Width = 50;
                dgItems.Columns["MatName"].Width = lstMaterial.Width - 2;
                dgItems.Columns["unit"].Width = lstUnit.Width - 2;
                lstUnit.Visible = true;
                lblUnit.Visible = true;
            }
            dgItems.Columns["Qty"].Width = txtQty.Width - 1;
            dgItems.Columns["SerialsCount"].Width = txtSerialCount.Width - 1;
            dgItems.Columns["Rate"].Width = txtRate.Width - 1;
            dgItems.Columns["Tax"].Width = lstTax.Width - 1;
            dgItems.Columns["Amount"].Width = txtAmount.Width - 2;
            dgItems.Columns["isEdited"].Visible = false;
            dgItems.Columns["matcode"].Visible = false;
            dgItems.Columns["Serials"].Visible = false;
            dgItems.Columns["SerialsCount"].Visible = true;
            dgItems.Columns["MatName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Issue and Receipt hide every price control and shrink the panel and form to the
            // quantity area; Production keeps them.
            if (CurrentType == FormType.Issue || CurrentType == FormType.Receipt)
            {
                dgItems.Columns["Rate"].Visible = false;
                dgItems.Columns["Amount"].Visible = false;
                dgItems.Columns["Tax"].Visible = false;
                lblRate.Visible = false;
                lblAmount.Visible = false;
                lblNetAmount.Visible = false;
                lblReference.Visible = false;
                lblBillno.Visible = false;
                lblTax.Visible = false;
                txtRate.Visible = false;
                txtAmount.Visible = false;
                txtNetAmount.Visible = false;
                txtRef.Visible = false;
                txtBillNum.Visible = false;
                lstTax.Visible = false;
                // With the designer values (txtSerialCount at 352, width 79), the button moves to
                // 434 and the panel becomes 434 + 20 + 5 = 459 wide.
                btnUpdateRow.Left = txtSerialCount.Left + txtSerialCount.Width + 3;
                panel1.Width = btnUpdateRow.Left + btnUpdateRow.Width + 5;
                // lstTransParty.Top (39) serves as a bottom margin. With the grid at 122 and 170
                // high, the panel is 122 + 170 + 5 + 39 = 336 tall.
                panel1.Height = dgItems.Top + dgItems.Height + 5 + lstTransParty.Top;
                this.Width = panel1.Left + panel1.Width + 10;
                this.Height = panel1.Top + panel1.Height + 20;
            }
        }
        /// <summary>
        /// Copies grid row i into the entry controls, but only while a new transaction is being
        /// entered; a negative i falls back to CurRow. A row without a material selects the first
        /// material in the list.
        /// </summary>
        private void showRow(int i)
        {
            if (addNew)
            {
                if (i < 0) i = CurRow;
                if (dgItems["MatName", i].Value != null)
                {
                    lstMaterial.Text = dgItems["MatName", i].Value.ToString();
                }
                else if (lstMaterial.Items.Count > 0)
                {
                    lstMaterial.SelectedIndex = 0;
                }
                txtQty.Text = CF.CurrencyString(dgItems["Qty", i].Value);
                txtRate.Text = CF.CurrencyString(dgItems["Rate", i].Value);
                lstTax.Text = CF.CurrencyString(dgItems["Tax", i].Value);
                txtAmount.Text = CF.CurrencyString(dgItems["Amount", i].Value);
                txtSerials.Text = CF.stringOf(dgItems["Serials", CurRow].Value);
                txtSerialCount.Text = CF.stringOf(dgItems["SerialsCount", CurRow].Value);
                if (ClientConfiguration.ShowQuantityUnit && this.CurrentType == FormType.Purchase)
                {
                    lstUnit.Text = CF.stringOf(dgItems["unit", i].Value);
                }
            }
        }

        /// <summary>
        /// Resets the header, the grid and every charge field, and sets RecordId to 0 so the next
        /// save inserts. Each charge box whose text changes fires its TextChanged handler, so
        /// doTotal runs several times here; the final runs see the emptied grid.
        /// </summary>
        private void clearAll()
        {
            dtpPurDate.Value = DateTime.Now;
            txtRef.Text = "";
            txtBillNum.Text = "";
            txtQty.Text = "";
            txtRate.Text = "";
            txtAmount.Text = "";
            txtDisc.Text = "";
            txtOther.Text = "";
            txtNetAmount.Text = "";
            RecordId = 0;
            lstTax.Text = "";
            this.dgItems.Rows.Clear();
            // Default captions for the charge lines; SaveRecord stores these description boxes
            // with the amounts.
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
            return;
        }

        /// <summary>
        /// Row amount = quantity × rate, plus tax as a percentage of that. For example, quantity 2,
        /// rate 50 and tax 12.5 give 100 + 12.5 = 112.5. When quantity × rate is 0 the method
        /// returns without writing, so txtAmount keeps its previous value.
        /// </summary>
        private void calcRowAmt()
        {
            float rowAmt = CF.CurrencyValue(txtQty.Text) * CF.CurrencyValue(txtRate.Text);
            if (rowAmt == 0) return;
            // The tax rate is read from the combo's text, which Load fills with MasterTax rates. A
            // zero or negative rate adds nothing.
            float tax = CF.CurrencyValue(lstTax.Text);
            if (tax > 0)
            {
                rowAmt = (rowAmt * tax / 100) + rowAmt;
            }
            txtAmount.Text = CF.CurrencyString(rowAmt);
        }
        /// <summary>
        /// Builds the net amount in a fixed chain. The row amounts minus the discount give the
        /// gross. BED is a percentage of the gross, and both cess lines are percentages of the BED
        /// amount, not of the gross. P&amp;F is charged on the running total, VAT on the total
        /// including P&amp;F, and transport, service and round-off are then added. Each
        /// intermediate value is read back from its formatted box, so formatting feeds the next
        /// step.
        /// </summary>
        private void doTotal()
        {
            int i = 0;
            float totalAmt = 0;
            for (i = 0; i < dgItems.Rows.Count; i++)
            {
                totalAmt += CF.CurrencyValue(dgItems["Amount", i].Value);
            }
            totalAmt = totalAmt - CF.CurrencyValue(txtDisc.Text);
            txtGrossAmt.Text = CF.CurrencyString(totalAmt);
            // For example, gross 1000 with BED 10% gives 100; cess 2% and 1% of 100 give 2 and 1,
            // for 1103. P&F at 0 and VAT at 10% add 110.3, and transport 50 brings the net to
            // 1263.3.
            txtBed.Text = CF.CurrencyString(totalAmt * CF.CurrencyValue(txtBEDPercentage.Text) / 100);
            txtEDucess.Text = CF.CurrencyString(CF.CurrencyValue(txtBed.Text) * CF.CurrencyValue(txtEDUPercentage.Text) / 100);
            txtSEDUCess.Text = CF.CurrencyString(CF.CurrencyValue(txtBed.Text) * CF.CurrencyValue(txtSEDUPercentage.Text) / 100);
            // txtBed, txtEDucess, txtSEDUCess, txtPandF and txtVAT are written by this method, and
            // their own TextChanged handlers call it again. A value typed into one of them is
            // therefore replaced by the amount computed from its percentage.
            totalAmt = totalAmt + CF.CurrencyValue(txtBed.Text);
            totalAmt = totalAmt + CF.CurrencyValue(txtEDucess.Text);
            totalAmt = totalAmt + CF.CurrencyValue(txtSEDUCess.Text);
            txtPandF.Text = CF.CurrencyString(totalAmt * CF.CurrencyValue(txtPandFPercent.Text) / 100);
            totalAmt = totalAmt + CF.CurrencyValue(txtPandF.Text);
            txtVAT.Text = CF.CurrencyString(totalAmt * CF.CurrencyValue(txtVATPercent.Text) / 100);
            totalAmt = totalAmt + CF.CurrencyValue(txtVAT.Text);
            totalAmt = totalAmt + CF.CurrencyValue(txtTransport.Text);
            totalAmt = totalAmt + CF.CurrencyValue(txtServiceCharge.Text);
            totalAmt = totalAmt + CF.CurrencyValue(txtOther.Text);
            txtNetAmount.Text = CF.CurrencyString(totalAmt);
        }
        /// <summary>
        /// Saves only after ValidateData passes. Header values are copied into a MasterData, and
        /// the item rows travel as the grid itself.
        /// </summary>
        private void SaveRecord()
        {
            if (!ValidateData()) return;
            MasterData masterData = new MasterData();
            using (BusinessLayer BL = new BusinessLayer())
            {

                int i = 0;
                // Total is the plain sum of row amounts before discount; Discount and NetAmount
                // are stored separately, with NetAmount taken as doTotal last displayed it.
                float totalAmt = 0;
                for (i = 0; i < dgItems.Rows.Count; i++)
                {
                    totalAmt += CF.CurrencyValue(dgItems["Amount", i].Value);
                }

                // The party id goes to SupplierId for purchases and to ECode for every
                // technician-based type.
                if (CurrentType == FormType.Purchase)
                {
                    masterData.SupplierId = CF.getIdFromListBox(lstTransParty);
                }
                else
                {
                    masterData.ECode = CF.getIdFromListBox(lstTransParty);
                }

                masterData.trDate = dtpPurDate.Value;
                masterData.BillNum = txtBillNum.Text;
                masterData.Total = totalAmt;
                masterData.Discount = CF.CurrencyValue(txtDisc.Text);
                masterData.Other = CF.CurrencyValue(txtOther.Text);
                masterData.NetAmount = CF.CurrencyValue(txtNetAmount.Text);
                masterData.BEDAmount = CF.CurrencyValue(txtBed.Text);
                masterData.BEDPercent = CF.CurrencyValue(txtBEDPercentage.Text);
                masterData.EduCessAmount = CF.CurrencyValue(txtEDucess.Text);
                masterData.EduCessPercent = CF.CurrencyValue(txtEDUPercentage.Text);
                masterData.SEduceDesc = txtSEduCessl.Text;
                masterData.SEduCessPercent = CF.CurrencyValue(txtSEDUPercentage.Text);
                masterData.SEduCessAmount = CF.CurrencyValue(txtSEDUCess.Text);
                masterData.PandFDesc = txtPandFDecrption.Text;
                masterData.PandFPercent = CF.CurrencyValue(txtPandFPercent.Text);
                masterData.PandFAmount = CF.CurrencyValue(txtPandF.Text);
                masterData.VATDesc = txtVATDesc.Text;
                masterData.VATPercent = CF.CurrencyValue(txtVATPercent.Text);
                masterData.VATAmount = CF.CurrencyValue(txtVAT.Text);
                masterData.TransportDesc = txtTransportDesc.Text;
                masterData.TransportAmount= CF.CurrencyValue(txtTransport.Text);
                masterData.ServiceDesc = txtServiceDescription.Text;
                masterData.ServiceAmount = CF.CurrencyValue(txtServiceCharge.Text);

                // RecordId is passed by ref, so the call may set it. Any result other than the two
                // error codes counts as success.
                RESULTS result = BL.updateMaterialTransNew(CurrentType, ref RecordId, masterData, dgItems, Updated);
                if (result == RESULTS.INSERTORUPDATEERROR)
                    BusinessLayer.showMessageExclamation("Unable to update record..");
                else if (result == RESULTS.CHANGEDBYOTHERUSER)
                    BusinessLayer.showMessageExclamation("Selected record is already changed by other user.");
                else
                {
                    // "new" matches no case in ResetButtons, so the default branch runs: only Add
                    // may be enabled, the panel is disabled, and the form stays open.
                    ResetButtons("new");
                }
            }
        }

        /// <summary>
        /// Fills allfields and the lists before setupForm builds the grid, then puts the buttons in
        /// their initial state. Suppliers fill both the header list and the toolbar list.
        /// Technicians are read by column position (name in 1, id in 0), and materials the same way
        /// with the code in 0.
        /// </summary>
        private void MaterialTrans_Load(object sender, EventArgs e)
        {
            allfields = "dtpPurDate,txtSerials,txtRef,lstTransParty,txtBillNum,lstMaterial,txtQty,txtSerialCount,txtRate,lstTax,txtAmount,btnUpdateRow";
            if (ClientConfiguration.ShowQuantityUnit)
            {
                // With units shown, the unit list sits between material and quantity in the Enter
                // order.
                allfields = "dtpPurDate,txtSerials,txtRef,lstTransParty,txtBillNum,lstMaterial,lstunit,txtQty,txtSerialCount,txtRate,lstTax,txtAmount,btnUpdateRow";
            }

            using (BusinessLayer BL = new BusinessLayer())
            {
                DataTable SupDt = null;
                if (CurrentType == FormType.Purchase)
                {
                    SupDt = BL.getSuppliersDT();
                    if (SupDt != null)
                    {
                        foreach (DataRow Dr in SupDt.Rows)
                        {
                            lstTransParty.Items.Add(
                                    new ListBoxVal(CF.stringOf(Dr["SupplierName"]), CF.intOf(Dr["SupplierId"])));
                            lstSupplier.Items.Add(
                                    new ListBoxVal(CF.stringOf(Dr["SupplierName"]), CF.intOf(Dr["SupplierId"])));
                        }

                    }
                }
                else
                {
                    SupDt = BL.getTecniciansDT();
                    if (SupDt != null)
                    {
                        foreach (DataRow Dr in SupDt.Rows)
                        {
                            lstTransParty.Items.Add(
                                    new ListBoxVal(CF.stringOf(Dr[1]), CF.intOf(Dr[0])));
                        }
                    }
                }

                SupDt = BL.getMaterialsDT();
                if (SupDt != null)
                {
                    foreach (DataRow Dr in SupDt.Rows)
                    {
                        lstMaterial.Items.Add(
                                new ListBoxValStr(Dr[1].ToString(), Dr[0].ToString()));
                    }
                }
                // Tax rates fill lstTax in ascending order, so its text is the percentage
                // calcRowAmt parses.
                BL.fillComboBox("SELECT Rate From MasterTax (NOLOCK) Order by Rate", lstTax);
                BL.fillComboBox("SELECT description From g_units (NOLOCK) Order by description", lstUnit);
            }
            setupForm();
            ResetButtons("LOAD");

        }

        private void MaterialTrans_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Keeps CurRow on the grid's current row and mirrors that row into the entry controls;
        /// showRow ignores it unless a new transaction is open.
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
        /// Any quantity edit recalculates the row amount.
        /// </summary>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        /// <summary>
        /// Any rate edit recalculates the row amount.
        /// </summary>
        private void txtRate_TextChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        private void txtExp_TextChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        /// <summary>
        /// Clears the form, then reads the master and detail tables through getMaterialTrans. When
        /// that call fails or returns no master row, the form stays cleared with RecordId 0, but
        /// the buttons still switch to the record state.
        /// </summary>
        private void loadRecord(long TranId)
        {

            clearAll();
            using (BusinessLayer BL = new BusinessLayer())
            {
                DataTable MstDt = new DataTable();
                DataTable DtlDt = new DataTable();
                if (BL.getMaterialTrans(TranId, ref MstDt, ref DtlDt))
                {
                    if (MstDt.Rows.Count > 0)
                    {
                        RecordId = TranId;
                        txtRef.Text = RecordId.ToString();
                        dtpPurDate.Value = CF.dateTimeOf(MstDt.Rows[0]["TranDate"]);
                        txtBillNum.Text = CF.stringOf(MstDt.Rows[0]["Ref1"]);
                        txtDisc.Text = CF.stringOf(MstDt.Rows[0]["Discount"]);
                        txtBed.Text = CF.CurrencyString(MstDt.Rows[0]["BedAmount"]);
                        txtBEDPercentage.Text = CF.CurrencyString(MstDt.Rows[0]["BedPercent"]);
                        txtEDUPercentage.Text = CF.CurrencyString(MstDt.Rows[0]["EduCessPercent"]);
                        txtEDucess.Text = CF.CurrencyString(MstDt.Rows[0]["EduCessAmount"]);
                        txtOther.Text = CF.CurrencyString(MstDt.Rows[0]["others"]);
                        txtPandFPercent.Text = CF.CurrencyString(MstDt.Rows[0]["PandFPercent"]);
                        txtPandF.Text = CF.CurrencyString(MstDt.Rows[0]["PandFAmount"]);
                        txtVATPercent.Text = CF.CurrencyString(MstDt.Rows[0]["VATPercent"]);
                        txtVAT.Text = CF.CurrencyString(MstDt.Rows[0]["VATAmount"]);
                        txtTransport.Text = CF.CurrencyString(MstDt.Rows[0]["TransportAmount"]);
                        txtServiceCharge.Text = CF.CurrencyString(MstDt.Rows[0]["ServiceAmount"]);
                        if (CurrentType == FormType.Purchase)
                        {
                            // The party is chosen by matching the stored id against the list
                            // items; purchases use SupplierId and the other types use TechId.
                            lstTransParty.Text = CF.getValueFromListBox(lstTransParty, CF.intOf(MstDt.Rows[0]["SupplierId"]));
                        }
                        else
                        {
                            lstTransParty.Text = CF.getValueFromListBox(lstTransParty, CF.intOf(MstDt.Rows[0]["TechId"]));
                        }
                        int i = 0;
                        dgItems.Rows.Clear();
                        foreach (DataRow Dr in DtlDt.Rows)
                        {
                            i = dgItems.Rows.Add();
                            // Display names come from the material list by code, so a code missing
                            // from lstMaterial gives a row whose name depends on
                            // CF.getValueFromListBox.
                            dgItems["MatName", i].Value = CF.getValueFromListBox(lstMaterial, CF.stringOf(Dr["MatCode"]));
                            dgItems["matcode", i].Value = CF.stringOf(Dr["MatCode"]);
                            float val = CF.CurrencyValue(Dr["Rate"]);
                            dgItems["Rate", i].Value = CF.CurrencyString(val);
                            // Quantity comes from QtyIN for purchases and receipts and from QtyOUT
                            // for issues and production.
                            if (CurrentType == FormType.Purchase || CurrentType == FormType.Receipt)
                                val = CF.CurrencyValue(Dr["QtyIN"]);
                            else
                                val = CF.CurrencyValue(Dr["QtyOUT"]);
                            dgItems["Qty", i].Value = CF.CurrencyString(val);
                            dgItems["Amount", i].Value = CF.CurrencyString(Dr["Amount"]);
                            dgItems["Tax", i].Value = CF.CurrencyString(Dr["Tax"]);
                            if (ClientConfiguration.ShowQuantityUnit && this.CurrentType == FormType.Purchase)
                            {
                                dgItems["unit", i].Value = CF.stringOf(Dr["unit"]);
                            }
                        }
                    }
                }
            }
            // Recomputes the totals after the stored amounts are shown, so the BED, cess, P&F and
            // VAT boxes end up derived from the stored percentages and the loaded rows.
            doTotal();
            addNew = false;
            ResetButtons("Record");
        }
        /// <summary>
        /// Disables every action and the panel, then enables what the command allows; the command
        /// is matched case-insensitively. Each permission is asked of BusinessLayer.buttonControl
        /// with the button name joined to the type name, for example "Add" + "Purchase".
        /// </summary>
        public void ResetButtons(String cmd)
        {
            Add.Enabled = false;
            Edit.Enabled = false;
            Delete.Enabled = false;
            Save.Enabled = false;
            panel1.Enabled = false;
            if (CurrentType == FormType.Purchase)
            {
                // Purchases never show Edit, so a saved purchase can only be viewed, deleted or
                // replaced by a new one.
                Edit.Visible = false;
            }
            switch (cmd.ToUpper())
            {
                case "LOAD":
                    {
                        Add.Enabled = BusinessLayer.buttonControl(Add.Name + CurrentType.ToString(), true);
                        break;
                    }
                // Starts a fresh transaction. After clearAll empties the grid, Rows.Add returns 0,
                // so NewRow and CurRow both become 0.
                case "ADD":
                    {
                        Save.Enabled = true;
                        panel1.Enabled = true;
                        clearAll();
                        addNew = true;
                        NewRow = dgItems.Rows.Add();
                        CurRow = NewRow;

                        break;
                    }
                // Closes the dialog after disabling Save.
                case "SAVE":
                    {
                        Save.Enabled = false;
                        this.Close();
                        break;
                    }
                case "EDIT":
                    {
                        Edit.Enabled = false;
                        Save.Enabled = true;
                        panel1.Enabled = true;
                        addNew = false;
                        break;
                    }
                // View state for a loaded record: the panel stays disabled until Edit switches it
                // on.
                case "RECORD":
                    {
                        Add.Enabled = BusinessLayer.buttonControl(Add.Name + CurrentType.ToString(), true);
                        Edit.Enabled = BusinessLayer.buttonControl(Edit.Name + CurrentType.ToString(), true);
                        Delete.Enabled = BusinessLayer.buttonControl(Delete.Name + CurrentType.ToString(), true);
                        addNew = false;
                        break;
                    }
                default:
                    {
                        Add.Enabled = BusinessLayer.buttonControl(Add.Name + CurrentType.ToString(), true);
                        break;
                    }
            }
        }

        private void Add_Click(object sender, EventArgs e)
        {
            ResetButtons("add");
        }

        /// <summary>
        /// A grid with a single row holds only the blank trailing row, so there is nothing to save.
        /// Two rows (one filled, one blank) proceed to the confirmation.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            if (this.dgItems.RowCount == 1)
                return;
            if (!BusinessLayer.confirmSave())
                return;
            SaveRecord();
        }

        /// <summary>
        /// Lists transactions of the current type in the browser and loads the one picked; an empty
        /// selection leaves the form as it is. When AppValues.RestrictBranch is set, the query is
        /// limited to the current branch through dbo.fnOfThisBranch.
        /// </summary>
        private void Find_Click(object sender, EventArgs e)
        {
            String or = "";
            if (AppValues.RestrictBranch)
            {
                or = " AND dbo.fnOfThisBranch(TranID)=1 ";
            }
            String Query = "";
            if (CurrentType == FormType.Purchase)
            {
                Query = @"SELECT TranId AS [ID],TranDate AS [Date],s.SupplierId,s.SupplierName,Ref1 as [Bill No]  FROM MaterialTrans mt(NOLOCK)
                           INNER JOIN suppliers s(nolock) on s.SupplierId= mt.SupplierId WHERE TranType = 0  " + or;
            }
            else
            {
                // The type filter comes from CF.intOf(CurrentType), so for example Issue lists
                // TranType 1.
                Query = "SELECT TranId AS [ID],TranDate AS [Date],E.EmpName as [Technicican] FROM MaterialTrans mt(NOLOCK) INNER JOIN Employee e(nolock) on e.empid=mt.TechId  WHERE TranType = " + CF.intOf(CurrentType).ToString() + or;
            }
            frmItemBrowser fBrw = new frmItemBrowser(Query);
            fBrw.ShowDialog();
            if (fBrw.SelectedValue1 == null || Convert.ToString(fBrw.SelectedValue1) == "")
                return;

            loadRecord(CF.longOf(fBrw.SelectedValue1));
        }

        private void txtSerialCount_TextChanged(object sender, EventArgs e)
        {

        }

        private void lstTax_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            switch (CurrentType)
            {
                case FormType.Purchase:
                    {

                        break;
                    }
            }
        }

        /// <summary>
        /// Only issue transactions can switch to edit mode; for the other types the button does
        /// nothing.
        /// </summary>
        private void Edit_Click(object sender, EventArgs e)
        {
            if (CurrentType == FormType.Issue)
                ResetButtons("EDIT");
        }

        /// <summary>
        /// Asks Yes/No/Cancel, and only Yes deletes the transaction in RecordId. A successful
        /// delete drops straight into a fresh new-transaction state.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            using (BusinessLayer BL = new BusinessLayer())
            {

                if (DialogResult.Yes == MessageBox.Show("Are you sure to delete the selected record."
                        , "Confirm", MessageBoxButtons.YesNoCancel))
                {
                    if (BL.deleteMaterialTransNew(RecordId, CurrentType))
                    {
                        ResetButtons("add");
                    }
                }
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void txtOther_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A discount change re-runs the whole total chain.
        /// </summary>
        private void txtDisc_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        /// <summary>
        /// Opens the material master dialog. For purchases it then appends a blank entry and one
        /// entry per Description/Code row from getMateriallist to lstMaterial; the other types keep
        /// the list loaded at start.
        /// </summary>
        private void btnMaterials_Click(object sender, EventArgs e)
        {
            using (frmMatAndService medFrm = new frmMatAndService(frmMatAndService.formType.Material))
                medFrm.ShowDialog(this);
            if (CurrentType == FormType.Purchase)
            {
                DataSet MdecDs = new DataSet();
                using (BusinessLayer BL = new BusinessLayer())
                {
                    BL.getMateriallist(ref MdecDs);
                }
                lstMaterial.Items.Add((new ListBoxBigId("", 0)));
                if (MdecDs != null && MdecDs.Tables.Count > 0)
                {
                    foreach (DataRow Dr in MdecDs.Tables[0].Rows)
                    {
                        lstMaterial.Items.Add(
                                new ListBoxValStr(CF.stringOf(Dr["Description"]),
                                                        CF.stringOf(Dr["Code"])));
                    }
                }
            }
        }

        /// <summary>
        /// Opens the supplier master dialog. For purchases it then appends a blank entry and every
        /// returned supplier to both the header and toolbar lists, using long ids.
        /// </summary>
        private void btnSupplier_Click(object sender, EventArgs e)
        {
            frmSuppliers supFrm = new frmSuppliers();
            supFrm.ShowDialog(this);
            if (CurrentType == FormType.Purchase)
            {
                DataSet MdecDs = new DataSet();
                using (BusinessLayer BL = new BusinessLayer())
                {
                    BL.getSupplierlist(ref MdecDs);
                }
                lstTransParty.Items.Add((new ListBoxBigId("", 0)));
                if (MdecDs != null && MdecDs.Tables.Count > 0)
                {
                    foreach (DataRow Dr in MdecDs.Tables[0].Rows)
                    {
                        lstTransParty.Items.Add(
                                new ListBoxBigId(CF.stringOf(Dr["Description"]),
                                                        CF.longOf(Dr["Code"])));
                        lstSupplier.Items.Add(
                                new ListBoxBigId(CF.stringOf(Dr["Description"]),
                                                        CF.longOf(Dr["Code"])));
                    }
                }
            }
        }

        /// <summary>
        /// Clears the form and lists every MaterialTrans row joined to the supplier picked in the
        /// toolbar, using id 0 when none is picked. The chosen transaction is loaded through
        /// loadRecord.
        /// </summary>
        private void SupplierSearch_Click(object sender, EventArgs e)
        {
            clearAll();
            String Query = "";
            int custId = 0;
            if (CF.stringOf(lstSupplier.SelectedItem) != "")
            {
                custId = CF.getIdFromListBox(lstSupplier);
            }
            Query = "SELECT TranId,TranDate,s.SupplierName as [Supplier],Ref1 as[Reference] from MaterialTrans mt INNER JOIN Suppliers s (NOLOCK) on s.SupplierId = mt.SupplierId " +
            " where s.SupplierId ="
                   + custId.ToString();

            frmItemBrowser fBrw = new frmItemBrowser(Query);
            fBrw.Text = "Material Purchased from Supplier Browser";
            fBrw.ShowDialog();
            if (fBrw.SelectedValue1 == null || Convert.ToString(fBrw.SelectedValue1) == "")
                return;

            loadRecord(CF.longOf(fBrw.SelectedValue1));
        }
        #region Net Amount Calculation
        /// <summary>
        /// Each percentage and charge box in this region re-runs doTotal on every text change, so
        /// the net amount follows each keystroke.
        /// </summary>
        private void txtBEDPercentage_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtEDUPercentage_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtSEDUPercentage_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }
        private void txtPandFPercent_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtVATPercent_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }
        /// <summary>
        /// Edits to the computed BED box land here too, and doTotal then overwrites them from the
        /// BED percentage.
        /// </summary>
        private void txtBed_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtEDucess_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtSEDUCess_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtPandF_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtVAT_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtServiceCharge_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtTransport_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }
        #endregion
        /// <summary>
        /// The round-off box is added last in doTotal, directly before the net amount is shown.
        /// </summary>
        private void txtOther_TextChanged_1(object sender, EventArgs e)
        {
            doTotal();
        }
    }
}
