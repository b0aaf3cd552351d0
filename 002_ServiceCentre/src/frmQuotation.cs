/*
 * Runs a Windows Forms screen for writing customer quotations: a header (dates, customer,
 * reference), item lines and totals, with save, find, edit, delete and print from the toolbar. An
 * item is typed into the entry boxes above the grid and copied into grid row CurRow by the ">"
 * button, which keeps a blank row at the end of the grid for the next entry. Selecting a grid row
 * loads it back into the entry boxes. The grid's Amount column feeds doTotal, which works out the
 * option tax values and the net amount. Load must run setupGrid before clearAll, and both panels
 * stay disabled until New, or Find followed by Edit, enables them.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace ServiceCentre
{
    public class frmQuotation : Form
    {
        private IContainer components;
        internal Label label3;
        private Panel panel1;
        /// <summary>
        /// Hidden rate list; doTotal applies its value as a percentage of the items total to fill
        /// txtOpt1Value.
        /// </summary>
        private ComboBox lstOpt1Rate;
        private DataGridView dgItems;
        private Button btnUpdateRow;
        private TextBox txtNetAmount;
        private TextBox txtOpt1Value;
        private TextBox txtAmount;
        internal Label label12;
        internal Label label10;
        private TextBox txtRate;
        private TextBox txtQty;
        internal Label label9;
        internal Label label7;
        internal Label label6;
        internal Label label5;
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
        private TextBox txtDescription;
        /// <summary>
        /// Never shown; only its width is read, to size the grid's Product column in setupGrid.
        /// </summary>
        private TextBox txtDescHidden;
        private ToolStripButton AddQuotation;
        private BindingSource dtQuotationDetailBindingSource;
        private AccDataSet AccDataSet;
        internal Label lblUnit;
        private ComboBox lstUnit;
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
        private TextBox txtReference;
        private TextBox txtDelivery;
        private TextBox txtPayment;
        internal Label label16;
        internal Label label17;
        internal Label label8;
        private TextBox txtservice;
        internal Label label19;
        private TextBox txtWarranty;
        private TextBox txtValidity;
        internal Label lblFreight;
        internal Label label18;
        internal Label label14;
        private ComboBox lstTax;
        private Label label31;

        /// <summary>
        /// isClosed is static, so it reflects the most recently constructed or closed instance
        /// rather than this one alone.
        /// </summary>
        public frmQuotation()
        {
            isClosed = false;
            InitializeComponent();

            // Enter-key navigation is wired only to these controls; Navigate ignores any sender
            // whose Name it has no case for.
            FormClosed += frmQuotation_FormClosed;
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
        /// Disposes the designer container, which owns the binding source created with it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The option, rate and advance boxes are hidden and placed below the
        /// 548-pixel client area, but doTotal, save and print still read them. The initial
        /// "9999999.99" texts are overwritten by clearAll when the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var gridCellStyle = new DataGridViewCellStyle();
            label3 = new Label();
            panel1 = new Panel();
            label14 = new Label();
            lstTax = new ComboBox();
            txtservice = new TextBox();
            label19 = new Label();
            txtDelivery = new TextBox();
            txtPayment = new TextBox();
            txtWarranty = new TextBox();
            txtValidity = new TextBox();
            label16 = new Label();
            label17 = new Label();
            lblFreight = new Label();
            label18 = new Label();
            lblUnit = new Label();
            lstUnit = new ComboBox();
            dgItems = new DataGridView();
            txtDescription = new TextBox();
            txtDescHidden = new TextBox();
            txtReference = new TextBox();
            btnUpdateRow = new Button();
            txtNetAmount = new TextBox();
            label8 = new Label();
            txtAmount = new TextBox();
            label12 = new Label();
            txtRate = new TextBox();
            txtQty = new TextBox();
            label9 = new Label();
            label7 = new Label();
            label6 = new Label();
            label5 = new Label();
            lstOpt4Rate = new ComboBox();
            lstOpt3Rate = new ComboBox();
            lstOpt1Rate = new ComboBox();
            txtOpt4 = new TextBox();
            txtOpt2 = new TextBox();
            txtOpt3 = new TextBox();
            txtOpt1 = new TextBox();
            txtAdvance = new TextBox();
            txtOpt4Value = new TextBox();
            txtOpt2Value = new TextBox();
            txtOpt3Value = new TextBox();
            txtOpt1Value = new TextBox();
            label10 = new Label();
            Label1 = new Label();
            toolStrip1 = new ToolStrip();
            AddQuotation = new ToolStripButton();
            EditQuotation = new ToolStripButton();
            SaveCustomerInvoice = new ToolStripButton();
            DeleteQuotation = new ToolStripButton();
            bindingNavigatorSeparator1 = new ToolStripSeparator();
            findInvoice = new ToolStripButton();
            printInvoice = new ToolStripButton();
            label2 = new Label();
            dtpSaleDate = new DateTimePicker();
            panel2 = new Panel();
            txtQuotationId = new TextBox();
            cboParty = new ComboBox();
            label4 = new Label();
            label11 = new Label();
            label13 = new Label();
            txtPONumber = new TextBox();
            txtRefId = new TextBox();
            dtpOrderDate = new DateTimePicker();
            dtQuotationDetailBindingSource = new BindingSource(components);
            this.AccDataSet = new AccDataSet();
            label31 = new Label();
            panel1.SuspendLayout();
            ((ISupportInitialize)dgItems).BeginInit();
            toolStrip1.SuspendLayout();
            panel2.SuspendLayout();
            ((ISupportInitialize)dtQuotationDetailBindingSource).BeginInit();
            ((ISupportInitialize)this.AccDataSet).BeginInit();
            SuspendLayout();
            // label3
            label3.AccessibleRole = AccessibleRole.TitleBar;
            label3.AutoSize = true;
            label3.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label3.Location = new Point(400, 38);
            label3.Name = "label3";
            label3.Size = new Size(95, 14);
            label3.TabIndex = 29;
            label3.Text = "Quotation No.";
            // panel1
            panel1.BorderStyle = BorderStyle.FixedSingle;
            panel1.Controls.Add(label14);
            panel1.Controls.Add(lstTax);
            panel1.Controls.Add(txtservice);
            panel1.Controls.Add(label19);
            panel1.Controls.Add(txtDelivery);
            panel1.Controls.Add(txtPayment);
            panel1.Controls.Add(txtWarranty);
            panel1.Controls.Add(txtValidity);
            panel1.Controls.Add(label16);
            panel1.Controls.Add(label17);
            panel1.Controls.Add(lblFreight);
            panel1.Controls.Add(label18);
            panel1.Controls.Add(lblUnit);
            panel1.Controls.Add(lstUnit);
            panel1.Controls.Add(dgItems);
            panel1.Controls.Add(txtDescription);
            panel1.Controls.Add(txtDescHidden);
            panel1.Controls.Add(txtReference);
            panel1.Controls.Add(btnUpdateRow);
            panel1.Controls.Add(txtNetAmount);
            panel1.Controls.Add(label8);
            panel1.Controls.Add(txtAmount);
            panel1.Controls.Add(label12);
            panel1.Controls.Add(txtRate);
            panel1.Controls.Add(txtQty);
            panel1.Controls.Add(label9);
            panel1.Controls.Add(label7);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(label5);
            panel1.Location = new Point(12, 137);
            panel1.Name = "panel1";
            panel1.Size = new Size(662, 402);
            panel1.TabIndex = 36;
            // label14
            label14.AccessibleRole = AccessibleRole.TitleBar;
            label14.BackColor = SystemColors.ControlDark;
            label14.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label14.Location = new Point(455, 108);
            label14.Name = "label14";
            label14.Size = new Size(78, 19);
            label14.TabIndex = 69;
            label14.Text = "Tax";
            label14.TextAlign = ContentAlignment.MiddleCenter;
            // lstTax
            lstTax.DropDownStyle = ComboBoxStyle.DropDownList;
            lstTax.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstTax.FormattingEnabled = true;
            lstTax.Location = new Point(458, 128);
            lstTax.Name = "lstTax";
            lstTax.Size = new Size(75, 22);
            lstTax.TabIndex = 8;
            lstTax.SelectedIndexChanged += lstTax_SelectedIndexChanged_1;
            // txtservice
            txtservice.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtservice.Location = new Point(74, 366);
            txtservice.MaxLength = 50;
            txtservice.Name = "txtservice";
            txtservice.Size = new Size(216, 22);
            txtservice.TabIndex = 13;
            // label19
            label19.AccessibleRole = AccessibleRole.TitleBar;
            label19.AutoSize = true;
            label19.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label19.Location = new Point(7, 369);
            label19.Name = "label19";
            label19.Size = new Size(52, 14);
            label19.TabIndex = 67;
            label19.Text = "Service";
            // txtDelivery
            txtDelivery.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtDelivery.Location = new Point(433, 359);
            txtDelivery.MaxLength = 50;
            txtDelivery.Name = "txtDelivery";
            txtDelivery.Size = new Size(216, 22);
            txtDelivery.TabIndex = 15;
            txtDelivery.Visible = false;
            // txtPayment
            txtPayment.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtPayment.Location = new Point(433, 331);
            txtPayment.MaxLength = 50;
            txtPayment.Name = "txtPayment";
            txtPayment.Size = new Size(216, 22);
            txtPayment.TabIndex = 14;
            txtPayment.Visible = false;
            // txtWarranty
            txtWarranty.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtWarranty.Location = new Point(74, 336);
            txtWarranty.MaxLength = 50;
            txtWarranty.Name = "txtWarranty";
            txtWarranty.Size = new Size(216, 22);
            txtWarranty.TabIndex = 12;
            // txtValidity
            txtValidity.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtValidity.Location = new Point(74, 308);
            txtValidity.MaxLength = 50;
            txtValidity.Name = "txtValidity";
            txtValidity.Size = new Size(216, 22);
            txtValidity.TabIndex = 11;
            // label16
            label16.AccessibleRole = AccessibleRole.TitleBar;
            label16.AutoSize = true;
            label16.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label16.Location = new Point(366, 362);
            label16.Name = "label16";
            label16.Size = new Size(57, 14);
            label16.TabIndex = 64;
            label16.Text = "Delivery";
            label16.Visible = false;
            // label17
            label17.AccessibleRole = AccessibleRole.TitleBar;
            label17.AutoSize = true;
            label17.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label17.Location = new Point(366, 334);
            label17.Name = "label17";
            label17.Size = new Size(62, 14);
            label17.TabIndex = 65;
            label17.Text = "Payment";
            label17.Visible = false;
            // lblFreight
            lblFreight.AccessibleRole = AccessibleRole.TitleBar;
            lblFreight.AutoSize = true;
            lblFreight.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblFreight.Location = new Point(7, 339);
            lblFreight.Name = "lblFreight";
            lblFreight.Size = new Size(66, 14);
            lblFreight.TabIndex = 62;
            lblFreight.Text = "Warranty";
            // label18
            label18.AccessibleRole = AccessibleRole.TitleBar;
            label18.AutoSize = true;
            label18.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label18.Location = new Point(7, 311);
            label18.Name = "label18";
            label18.Size = new Size(52, 14);
            label18.TabIndex = 63;
            label18.Text = "Validity";
            // lblUnit
            lblUnit.AccessibleRole = AccessibleRole.TitleBar;
            lblUnit.BackColor = SystemColors.ControlDark;
            lblUnit.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblUnit.Location = new Point(218, 108);
            lblUnit.Name = "lblUnit";
            lblUnit.Size = new Size(75, 19);
            lblUnit.TabIndex = 41;
            lblUnit.Text = "Unit";
            lblUnit.TextAlign = ContentAlignment.MiddleRight;
            // lstUnit
            lstUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            lstUnit.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstUnit.FormattingEnabled = true;
            lstUnit.Location = new Point(218, 128);
            lstUnit.Name = "lstUnit";
            lstUnit.Size = new Size(75, 22);
            lstUnit.TabIndex = 5;
            // dgItems
            dgItems.AllowUserToAddRows = false;
            dgItems.AllowUserToDeleteRows = false;
            dgItems.AllowUserToOrderColumns = true;
            dgItems.AllowUserToResizeColumns = false;
            dgItems.AllowUserToResizeRows = false;
            dgItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgItems.ColumnHeadersVisible = false;
            gridCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridCellStyle.BackColor = SystemColors.Window;
            gridCellStyle.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            gridCellStyle.ForeColor = SystemColors.ControlText;
            gridCellStyle.SelectionBackColor = SystemColors.Highlight;
            gridCellStyle.SelectionForeColor = SystemColors.HighlightText;
            gridCellStyle.WrapMode = DataGridViewTriState.False;
            dgItems.DefaultCellStyle = gridCellStyle;
            dgItems.Location = new Point(2, 156);
            dgItems.MultiSelect = false;
            dgItems.Name = "dgItems";
            dgItems.ReadOnly = true;
            dgItems.RowHeadersVisible = false;
            dgItems.ScrollBars = ScrollBars.Vertical;
            dgItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgItems.Size = new Size(650, 138);
            dgItems.TabIndex = 150;
            dgItems.TabStop = false;
            dgItems.CellContentClick += dgItems_CellContentClick;
            // txtDescription
            txtDescription.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtDescription.Location = new Point(4, 24);
            txtDescription.MaxLength = 1000;
            txtDescription.Multiline = true;
            txtDescription.Name = "txtDescription";
            txtDescription.Size = new Size(623, 81);
            txtDescription.TabIndex = 4;
            // txtDescHidden
            txtDescHidden.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtDescHidden.Location = new Point(4, 128);
            txtDescHidden.MaxLength = 10;
            txtDescHidden.Name = "txtDescHidden";
            txtDescHidden.Size = new Size(191, 22);
            txtDescHidden.TabIndex = 5;
            txtDescHidden.Visible = false;
            // txtReference
            txtReference.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtReference.Location = new Point(309, 302);
            txtReference.MaxLength = 10;
            txtReference.Multiline = true;
            txtReference.Name = "txtReference";
            txtReference.Size = new Size(123, 88);
            txtReference.TabIndex = 12;
            txtReference.Visible = false;
            // btnUpdateRow
            btnUpdateRow.Location = new Point(632, 127);
            btnUpdateRow.Name = "btnUpdateRow";
            btnUpdateRow.Size = new Size(25, 23);
            btnUpdateRow.TabIndex = 10;
            btnUpdateRow.Text = ">";
            btnUpdateRow.UseVisualStyleBackColor = true;
            btnUpdateRow.Click += btnUpdateRow_Click;
            // txtNetAmount
            txtNetAmount.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtNetAmount.Location = new Point(528, 302);
            txtNetAmount.Name = "txtNetAmount";
            txtNetAmount.ReadOnly = true;
            txtNetAmount.Size = new Size(99, 22);
            txtNetAmount.TabIndex = 11;
            txtNetAmount.Text = "9999999.99";
            txtNetAmount.TextAlign = HorizontalAlignment.Right;
            // label8
            label8.AccessibleRole = AccessibleRole.TitleBar;
            label8.AutoSize = true;
            label8.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label8.Location = new Point(242, 302);
            label8.Name = "label8";
            label8.Size = new Size(61, 14);
            label8.TabIndex = 29;
            label8.Text = "Remarks";
            label8.Visible = false;
            // txtAmount
            txtAmount.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtAmount.Location = new Point(532, 128);
            txtAmount.Name = "txtAmount";
            txtAmount.ReadOnly = true;
            txtAmount.Size = new Size(94, 22);
            txtAmount.TabIndex = 9;
            txtAmount.Text = "9999999.99";
            txtAmount.TextAlign = HorizontalAlignment.Right;
            txtAmount.TextChanged += txtAmount_TextChanged;
            // label12
            label12.AccessibleRole = AccessibleRole.TitleBar;
            label12.AutoSize = true;
            label12.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label12.Location = new Point(436, 305);
            label12.Name = "label12";
            label12.Size = new Size(84, 14);
            label12.TabIndex = 20;
            label12.Text = "Net Amount";
            // txtRate
            txtRate.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtRate.Location = new Point(370, 128);
            txtRate.Name = "txtRate";
            txtRate.Size = new Size(86, 22);
            txtRate.TabIndex = 7;
            txtRate.TextAlign = HorizontalAlignment.Right;
            txtRate.TextChanged += txtRate_TextChanged;
            // txtQty
            txtQty.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtQty.Location = new Point(292, 128);
            txtQty.Name = "txtQty";
            txtQty.Size = new Size(79, 22);
            txtQty.TabIndex = 6;
            txtQty.TextAlign = HorizontalAlignment.Right;
            txtQty.TextChanged += txtQty_TextChanged;
            // label9
            label9.AccessibleRole = AccessibleRole.TitleBar;
            label9.BackColor = SystemColors.ControlDark;
            label9.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label9.Location = new Point(533, 108);
            label9.Name = "label9";
            label9.Size = new Size(94, 19);
            label9.TabIndex = 21;
            label9.Text = "Amount";
            label9.TextAlign = ContentAlignment.MiddleRight;
            // label7
            label7.AccessibleRole = AccessibleRole.TitleBar;
            label7.BackColor = SystemColors.ControlDark;
            label7.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label7.Location = new Point(369, 108);
            label7.Name = "label7";
            label7.Size = new Size(87, 19);
            label7.TabIndex = 21;
            label7.Text = "Rate";
            label7.TextAlign = ContentAlignment.MiddleCenter;
            // label6
            label6.AccessibleRole = AccessibleRole.TitleBar;
            label6.BackColor = SystemColors.ControlDark;
            label6.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label6.Location = new Point(292, 108);
            label6.Name = "label6";
            label6.Size = new Size(79, 19);
            label6.TabIndex = 21;
            label6.Text = "Quantity";
            label6.TextAlign = ContentAlignment.MiddleRight;
            // label5
            label5.AccessibleRole = AccessibleRole.TitleBar;
            label5.BackColor = SystemColors.ControlDark;
            label5.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label5.Location = new Point(4, 4);
            label5.Name = "label5";
            label5.Size = new Size(623, 19);
            label5.TabIndex = 21;
            label5.Text = "Description";
            // lstOpt4Rate
            lstOpt4Rate.DropDownStyle = ComboBoxStyle.DropDownList;
            lstOpt4Rate.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstOpt4Rate.FormattingEnabled = true;
            lstOpt4Rate.Location = new Point(186, 591);
            lstOpt4Rate.Name = "lstOpt4Rate";
            lstOpt4Rate.Size = new Size(82, 22);
            lstOpt4Rate.TabIndex = 8;
            lstOpt4Rate.Visible = false;
            lstOpt4Rate.SelectedIndexChanged += lstTax_SelectedIndexChanged;
            // lstOpt3Rate
            lstOpt3Rate.DropDownStyle = ComboBoxStyle.DropDownList;
            lstOpt3Rate.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstOpt3Rate.FormattingEnabled = true;
            lstOpt3Rate.Location = new Point(186, 568);
            lstOpt3Rate.Name = "lstOpt3Rate";
            lstOpt3Rate.Size = new Size(82, 22);
            lstOpt3Rate.TabIndex = 8;
            lstOpt3Rate.Visible = false;
            lstOpt3Rate.SelectedIndexChanged += lstTax_SelectedIndexChanged;
            // lstOpt1Rate
            lstOpt1Rate.DropDownStyle = ComboBoxStyle.DropDownList;
            lstOpt1Rate.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lstOpt1Rate.FormattingEnabled = true;
            lstOpt1Rate.Location = new Point(186, 545);
            lstOpt1Rate.Name = "lstOpt1Rate";
            lstOpt1Rate.Size = new Size(82, 22);
            lstOpt1Rate.TabIndex = 8;
            lstOpt1Rate.Visible = false;
            lstOpt1Rate.SelectedIndexChanged += lstTax_SelectedIndexChanged;
            // txtOpt4
            txtOpt4.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtOpt4.Location = new Point(22, 591);
            txtOpt4.MaxLength = 20;
            txtOpt4.Name = "txtOpt4";
            txtOpt4.Size = new Size(163, 22);
            txtOpt4.TabIndex = 11;
            txtOpt4.Visible = false;
            // txtOpt2
            txtOpt2.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtOpt2.Location = new Point(105, 619);
            txtOpt2.MaxLength = 20;
            txtOpt2.Name = "txtOpt2";
            txtOpt2.Size = new Size(163, 22);
            txtOpt2.TabIndex = 13;
            txtOpt2.Visible = false;
            // txtOpt3
            txtOpt3.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtOpt3.Location = new Point(22, 568);
            txtOpt3.MaxLength = 20;
            txtOpt3.Name = "txtOpt3";
            txtOpt3.Size = new Size(163, 22);
            txtOpt3.TabIndex = 11;
            txtOpt3.Visible = false;
            // txtOpt1
            txtOpt1.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtOpt1.Location = new Point(22, 545);
            txtOpt1.MaxLength = 20;
            txtOpt1.Name = "txtOpt1";
            txtOpt1.Size = new Size(163, 22);
            txtOpt1.TabIndex = 11;
            txtOpt1.Visible = false;
            // txtAdvance
            txtAdvance.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtAdvance.Location = new Point(274, 641);
            txtAdvance.Name = "txtAdvance";
            txtAdvance.Size = new Size(99, 22);
            txtAdvance.TabIndex = 15;
            txtAdvance.Text = "9999999.99";
            txtAdvance.TextAlign = HorizontalAlignment.Right;
            txtAdvance.Visible = false;
            txtAdvance.TextChanged += txtDisc_TextChanged;
            // txtOpt4Value
            txtOpt4Value.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtOpt4Value.Location = new Point(274, 591);
            txtOpt4Value.Name = "txtOpt4Value";
            txtOpt4Value.ReadOnly = true;
            txtOpt4Value.Size = new Size(99, 22);
            txtOpt4Value.TabIndex = 12;
            txtOpt4Value.Text = "9999999.99";
            txtOpt4Value.TextAlign = HorizontalAlignment.Right;
            txtOpt4Value.Visible = false;
            txtOpt4Value.TextChanged += txtDisc_TextChanged;
            // txtOpt2Value
            txtOpt2Value.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtOpt2Value.Location = new Point(274, 619);
            txtOpt2Value.Name = "txtOpt2Value";
            txtOpt2Value.Size = new Size(99, 22);
            txtOpt2Value.TabIndex = 14;
            txtOpt2Value.Text = "9999999.99";
            txtOpt2Value.TextAlign = HorizontalAlignment.Right;
            txtOpt2Value.Visible = false;
            txtOpt2Value.TextChanged += txtDisc_TextChanged;
            // txtOpt3Value
            txtOpt3Value.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtOpt3Value.Location = new Point(274, 568);
            txtOpt3Value.Name = "txtOpt3Value";
            txtOpt3Value.ReadOnly = true;
            txtOpt3Value.Size = new Size(99, 22);
            txtOpt3Value.TabIndex = 12;
            txtOpt3Value.Text = "9999999.99";
            txtOpt3Value.TextAlign = HorizontalAlignment.Right;
            txtOpt3Value.Visible = false;
            txtOpt3Value.TextChanged += txtDisc_TextChanged;
            // txtOpt1Value
            txtOpt1Value.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtOpt1Value.Location = new Point(274, 545);
            txtOpt1Value.Name = "txtOpt1Value";
            txtOpt1Value.ReadOnly = true;
            txtOpt1Value.Size = new Size(99, 22);
            txtOpt1Value.TabIndex = 12;
            txtOpt1Value.Text = "9999999.99";
            txtOpt1Value.TextAlign = HorizontalAlignment.Right;
            txtOpt1Value.Visible = false;
            txtOpt1Value.TextChanged += txtDisc_TextChanged;
            // label10
            label10.AccessibleRole = AccessibleRole.TitleBar;
            label10.AutoSize = true;
            label10.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label10.Location = new Point(192, 644);
            label10.Name = "label10";
            label10.Size = new Size(60, 14);
            label10.TabIndex = 20;
            label10.Text = "Advance";
            label10.Visible = false;
            // Label1
            Label1.AccessibleRole = AccessibleRole.TitleBar;
            Label1.AutoSize = true;
            Label1.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            Label1.Location = new Point(1, 12);
            Label1.Name = "Label1";
            Label1.Size = new Size(41, 14);
            Label1.TabIndex = 28;
            Label1.Text = "Date ";
            // toolStrip1
            toolStrip1.Items.AddRange(new ToolStripItem[]
            {
                AddQuotation,
                EditQuotation,
                SaveCustomerInvoice,
                DeleteQuotation,
                bindingNavigatorSeparator1,
                findInvoice,
                printInvoice
            });
            toolStrip1.Location = new Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new Size(675, 38);
            toolStrip1.TabIndex = 14;
            toolStrip1.Text = "toolStrip1";
            // AddQuotation
            AddQuotation.Image = Properties.Resources.Document;
            AddQuotation.ImageTransparentColor = Color.Magenta;
            AddQuotation.Name = "AddQuotation";
            AddQuotation.RightToLeftAutoMirrorImage = true;
            AddQuotation.Size = new Size(35, 35);
            AddQuotation.Text = "New";
            AddQuotation.TextImageRelation = TextImageRelation.ImageAboveText;
            AddQuotation.ToolTipText = "New Customer";
            AddQuotation.Click += AddQuotation_Click;
            // EditQuotation
            EditQuotation.AutoSize = false;
            EditQuotation.Image = Properties.Resources.Comment;
            EditQuotation.ImageTransparentColor = Color.Magenta;
            EditQuotation.Name = "EditQuotation";
            EditQuotation.Size = new Size(40, 33);
            EditQuotation.Text = "Edit";
            EditQuotation.TextImageRelation = TextImageRelation.ImageAboveText;
            EditQuotation.Click += EditQuotation_Click;
            // SaveCustomerInvoice
            SaveCustomerInvoice.AutoSize = false;
            SaveCustomerInvoice.Image = Properties.Resources.Save;
            SaveCustomerInvoice.ImageTransparentColor = Color.Magenta;
            SaveCustomerInvoice.Name = "SaveCustomerInvoice";
            SaveCustomerInvoice.Size = new Size(40, 33);
            SaveCustomerInvoice.Text = "Save";
            SaveCustomerInvoice.TextImageRelation = TextImageRelation.ImageAboveText;
            SaveCustomerInvoice.ToolTipText = "Save (Ctrl+S)";
            SaveCustomerInvoice.Click += SaveCustomerInvoice_Click;
            // DeleteQuotation
            DeleteQuotation.AutoSize = false;
            DeleteQuotation.Image = Properties.Resources.Delete;
            DeleteQuotation.ImageTransparentColor = Color.Magenta;
            DeleteQuotation.Name = "DeleteQuotation";
            DeleteQuotation.RightToLeftAutoMirrorImage = true;
            DeleteQuotation.Size = new Size(40, 33);
            DeleteQuotation.Text = "Delete";
            DeleteQuotation.TextImageRelation = TextImageRelation.ImageAboveText;
            DeleteQuotation.Click += DeleteQuotation_Click;
            // bindingNavigatorSeparator1
            bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            bindingNavigatorSeparator1.Size = new Size(6, 38);
            // findInvoice
            findInvoice.Image = Properties.Resources.Find1;
            findInvoice.ImageTransparentColor = Color.Magenta;
            findInvoice.Name = "findInvoice";
            findInvoice.Size = new Size(34, 35);
            findInvoice.Text = "Find";
            findInvoice.TextAlign = ContentAlignment.BottomCenter;
            findInvoice.TextImageRelation = TextImageRelation.ImageAboveText;
            findInvoice.Click += findInvoice_Click;
            // printInvoice
            printInvoice.Image = Properties.Resources.printer;
            printInvoice.ImageTransparentColor = Color.Magenta;
            printInvoice.Name = "printInvoice";
            printInvoice.Size = new Size(36, 35);
            printInvoice.Text = "Print";
            printInvoice.TextImageRelation = TextImageRelation.ImageAboveText;
            printInvoice.Click += printInvoice_Click;
            // label2
            label2.AccessibleRole = AccessibleRole.TitleBar;
            label2.AutoSize = true;
            label2.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(2, 38);
            label2.Name = "label2";
            label2.Size = new Size(68, 14);
            label2.TabIndex = 26;
            label2.Text = "Customer";
            // dtpSaleDate
            dtpSaleDate.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dtpSaleDate.Format = DateTimePickerFormat.Short;
            dtpSaleDate.Location = new Point(92, 8);
            dtpSaleDate.Name = "dtpSaleDate";
            dtpSaleDate.Size = new Size(117, 22);
            dtpSaleDate.TabIndex = 0;
            // panel2
            panel2.BorderStyle = BorderStyle.FixedSingle;
            panel2.Controls.Add(label31);
            panel2.Controls.Add(txtQuotationId);
            panel2.Controls.Add(label3);
            panel2.Controls.Add(cboParty);
            panel2.Controls.Add(label4);
            panel2.Controls.Add(Label1);
            panel2.Controls.Add(label11);
            panel2.Controls.Add(label13);
            panel2.Controls.Add(txtPONumber);
            panel2.Controls.Add(txtRefId);
            panel2.Controls.Add(label2);
            panel2.Controls.Add(dtpOrderDate);
            panel2.Controls.Add(dtpSaleDate);
            panel2.Location = new Point(12, 39);
            panel2.Name = "panel2";
            panel2.Size = new Size(662, 95);
            panel2.TabIndex = 38;
            // txtQuotationId
            txtQuotationId.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtQuotationId.Location = new Point(501, 35);
            txtQuotationId.MaxLength = 10;
            txtQuotationId.Name = "txtQuotationId";
            txtQuotationId.ReadOnly = true;
            txtQuotationId.Size = new Size(152, 22);
            txtQuotationId.TabIndex = 3;
            txtQuotationId.TabStop = false;
            // cboParty
            cboParty.DropDownStyle = ComboBoxStyle.DropDownList;
            cboParty.FormattingEnabled = true;
            cboParty.Location = new Point(92, 36);
            cboParty.Name = "cboParty";
            cboParty.Size = new Size(209, 21);
            cboParty.TabIndex = 1;
            // label4
            label4.AccessibleRole = AccessibleRole.TitleBar;
            label4.AutoSize = true;
            label4.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label4.Location = new Point(219, 12);
            label4.Name = "label4";
            label4.Size = new Size(81, 14);
            label4.TabIndex = 28;
            label4.Text = "Order Date ";
            label4.Visible = false;
            // label11
            label11.AccessibleRole = AccessibleRole.TitleBar;
            label11.AutoSize = true;
            label11.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label11.Location = new Point(445, 64);
            label11.Name = "label11";
            label11.Size = new Size(50, 14);
            label11.TabIndex = 29;
            label11.Text = "PO No.";
            label11.Visible = false;
            // label13
            label13.AccessibleRole = AccessibleRole.TitleBar;
            label13.AutoSize = true;
            label13.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label13.Location = new Point(400, 12);
            label13.Name = "label13";
            label13.Size = new Size(95, 14);
            label13.TabIndex = 29;
            label13.Text = "Reference No.";
            // txtPONumber
            txtPONumber.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtPONumber.Location = new Point(501, 61);
            txtPONumber.MaxLength = 15;
            txtPONumber.Name = "txtPONumber";
            txtPONumber.Size = new Size(152, 22);
            txtPONumber.TabIndex = 3;
            txtPONumber.Visible = false;
            // txtRefId
            txtRefId.Font = new Font("Verdana", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            txtRefId.Location = new Point(501, 9);
            txtRefId.MaxLength = 10;
            txtRefId.Name = "txtRefId";
            txtRefId.Size = new Size(152, 22);
            txtRefId.TabIndex = 2;
            // dtpOrderDate
            dtpOrderDate.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dtpOrderDate.Format = DateTimePickerFormat.Short;
            dtpOrderDate.Location = new Point(310, 8);
            dtpOrderDate.Name = "dtpOrderDate";
            dtpOrderDate.Size = new Size(117, 22);
            dtpOrderDate.TabIndex = 2;
            dtpOrderDate.TabStop = false;
            dtpOrderDate.Visible = false;
            // dtQuotationDetailBindingSource
            dtQuotationDetailBindingSource.DataMember = "dtQuotationDetail";
            dtQuotationDetailBindingSource.DataSource = this.AccDataSet;
            // AccDataSet
            this.AccDataSet.DataSetName = "AccDataSet";
            this.AccDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // label31
            label31.AutoSize = true;
            label31.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label31.ForeColor = Color.Red;
            label31.Location = new Point(71, 38);
            label31.Name = "label31";
            label31.Size = new Size(15, 14);
            label31.TabIndex = 98;
            label31.Text = "*";
            // frmQuotation
            AutoScaleMode = AutoScaleMode.None;
            AutoScroll = true;
            ClientSize = new Size(692, 548);
            Controls.Add(panel1);
            Controls.Add(toolStrip1);
            Controls.Add(lstOpt4Rate);
            Controls.Add(panel2);
            Controls.Add(lstOpt3Rate);
            Controls.Add(txtOpt1);
            Controls.Add(lstOpt1Rate);
            Controls.Add(label10);
            Controls.Add(txtOpt1Value);
            Controls.Add(txtOpt3Value);
            Controls.Add(txtOpt2Value);
            Controls.Add(txtOpt4);
            Controls.Add(txtOpt4Value);
            Controls.Add(txtOpt2);
            Controls.Add(txtAdvance);
            Controls.Add(txtOpt3);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmQuotation";
            Text = "Quotation";
            WindowState = FormWindowState.Maximized;
            Load += frmQuotation_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)dgItems).EndInit();
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)dtQuotationDetailBindingSource).EndInit();
            ((ISupportInitialize)this.AccDataSet).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Marks the shared flag so other code can see that a quotation form has closed.
        /// </summary>
        private void frmQuotation_FormClosed(object sender, FormClosedEventArgs e)
        {
            isClosed = true;
        }

        /// <summary>
        /// Ctrl+Delete removes the current grid row and then re-totals. If the grid is left empty,
        /// a blank row is added and made current, so CurRow still indexes a real row for
        /// btnUpdateRow and showRow.
        /// </summary>
        private void dgItems_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && e.Control)
            {
                // Index is checked as well as null, so a key press with no current row removes
                // nothing.
                if (dgItems.CurrentRow != null && dgItems.CurrentRow.Index >= 0)
                    dgItems.Rows.Remove(dgItems.CurrentRow);
                // Re-adding a row matters because dgItems["col", CurRow] would throw on an empty
                // grid.
                if (dgItems.Rows.Count <= 0 && dgItems.CurrentRow == null)
                {
                    NewRow = dgItems.Rows.Add();
                    CurRow = NewRow;
                }
                doTotal();
            }
        }

        /// <summary>
        /// Moves focus along a fixed chain when Enter is released. Other keys return at once, and
        /// any control without a case keeps its focus.
        /// </summary>
        private void Navigate(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            {
                // Matches on Control.Name as set in InitializeComponent, so renaming a control's
                // Name silently drops its step.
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
                        txtAmount.Focus();
                        break;
                    case "txtAmount":
                        btnUpdateRow.Focus();
                        break;
                }
            }
        }

        /// <summary>
        /// Keeps CurRow in step with the grid's current row and loads that row into the entry
        /// boxes. Filling quantity, rate and tax fires their change handlers, which call
        /// calcRowAmt.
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
        /// Builds the six named columns that every other method indexes by name, then adds the
        /// first row. Column headers are hidden, and widths are taken from the matching entry
        /// controls so that each column lines up under its box. Tax reuses txtRate's width. Adding
        /// rows to a grid with no columns throws, so this must run before clearAll.
        /// </summary>
        private void setupGrid()
        {
            dgItems.Rows.Clear();
            dgItems.Columns.Add("Product", "Product");
            dgItems.Columns.Add("Unit", "Unit");
            dgItems.Columns.Add("Qty", "Qty");
            dgItems.Columns.Add("Rate", "Rate");
            dgItems.Columns.Add("Tax", "Tax");
            dgItems.Columns.Add("Amount", "Amt");
            dgItems.Columns["Product"].Width = txtDescHidden.Width - 2;
            dgItems.Columns["Unit"].Width = lstUnit.Width - 2;
            dgItems.Columns["Qty"].Width = txtQty.Width - 1;
            dgItems.Columns["Rate"].Width = txtRate.Width - 1;
            dgItems.Columns["Tax"].Width = txtRate.Width - 1;
            dgItems.Columns["Amount"].Width = txtAmount.Width - 2;

            dgItems.Columns["Product"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The grid is empty here, so CurRow becomes 0.
            CurRow = dgItems.Rows.Add();
        }

        /// <summary>
        /// Checks run in order: description, then quantity, then rate. The first one that fails
        /// shows a message, focuses its box and yields false. Zero and negative values are both
        /// rejected.
        /// </summary>
        private bool validateRow()
        {
            bool value = true;
            if (txtDescription.Text == "")
            {
                BusinessLayer.showMessageExclamation("Description should not be blank....");
                txtDescription.Focus();
                return false;
            }


            if (CF.CurrencyValue(txtQty.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Quantity should not be 0....");
                txtQty.Focus();
                return false;
            }

            // Sets the flag instead of returning, but as the last check it gives the same result.
            if (CF.CurrencyValue(txtRate.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Rate should not be 0....");
                txtRate.Focus();
                value = false;
            }

            return value;
        }

        /// <summary>
        /// Commits the entry boxes into row CurRow after validation. When CurRow is the last row, a
        /// fresh blank row is appended and made current, and showRow empties the boxes for the next
        /// item. Editing an earlier row overwrites it and keeps CurRow there. Totals are recomputed
        /// either way.
        /// </summary>
        private void btnUpdateRow_Click(object sender, EventArgs e)
        {
            if (!validateRow())
                return;
            dgItems["Product", CurRow].Value = txtDescription.Text;
            dgItems["Unit", CurRow].Value = lstUnit.Text;
            dgItems["Qty", CurRow].Value = CF.CurrencyString(txtQty.Text);
            dgItems["Rate", CurRow].Value = CF.CurrencyString(txtRate.Text);
            // Stores the chosen tax rate percentage, not a tax amount. The tax is already folded
            // into the Amount that calcRowAmt produced.
            dgItems["Tax", CurRow].Value = CF.CurrencyString(lstTax.Text);
            dgItems["Amount", CurRow].Value = CF.CurrencyString(txtAmount.Text);
            if ((dgItems.Rows.Count - 1) == CurRow)
            {
                NewRow = dgItems.Rows.Add();
                dgItems.Rows[NewRow].Selected = true;
                CurRow = NewRow;
                showRow(CurRow);
                txtDescription.Focus();
            }

            doTotal();
            txtDescription.Focus();
        }

        /// <summary>
        /// Copies grid row i into the entry boxes, falling back to CurRow when i is negative. The
        /// order matters: setting quantity, rate and tax fires calcRowAmt, which can rewrite
        /// txtAmount. The stored Amount is therefore assigned last so that it is what the box ends
        /// up showing.
        /// </summary>
        private void showRow(int i)
        {
            if (i < 0)
                i = CurRow;

            if (dgItems["Product", i].Value != null)
                txtDescription.Text = dgItems["Product", i].Value.ToString();
            else
                txtDescription.Text = "";
            lstUnit.Text = CF.stringOf(dgItems["Unit", i].Value);
            txtQty.Text = CF.CurrencyString(dgItems["Qty", i].Value);
            txtRate.Text = CF.CurrencyString(dgItems["Rate", i].Value);
            lstTax.Text = CF.CurrencyString(dgItems["Tax", i].Value);
            txtAmount.Text = CF.CurrencyString(dgItems["Amount", i].Value);
        }

        /// <summary>
        /// Resets the header, option names, amounts and rate lists for a new quotation. It empties
        /// the grid down to one blank row with CurRow 0 and sets QuotationId to "", which marks
        /// that nothing is saved or loaded. The description, unit, tax, validity, warranty and
        /// service boxes are left as they were.
        /// </summary>
        private void clearAll()
        {
            // Index 0 is the blank entry with id 0 that Load adds, so no customer is selected and
            // Save would refuse.
            if (cboParty.Items.Count > 0)
                cboParty.SelectedIndex = 0;
            dtpSaleDate.Value = DateTime.Now;
            dtpOrderDate.Value = DateTime.Now;
            txtRefId.Text = "";
            txtQuotationId.Text = "";
            txtQty.Text = "";
            txtRate.Text = "";
            txtAmount.Text = "";

            // Default option captions. The option values and rates are cleared, so doTotal adds
            // nothing for them until rates are chosen.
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
            lstOpt3Rate.Text = "";
            lstOpt4Rate.Text = "";
            dgItems.Rows.Clear();
            CurRow = dgItems.Rows.Add();
            QuotationId = "";
        }

        /// <summary>
        /// Works out the line amount as quantity times rate, then adds the tax percentage. Example:
        /// quantity 2 and rate 50 give 100; with tax 5 this becomes 100*5/100+100 = 105. A zero
        /// product returns early and leaves txtAmount unchanged.
        /// </summary>
        private void calcRowAmt()
        {
            float Amount = CF.CurrencyValue(txtQty.Text)*CF.CurrencyValue(txtRate.Text);
            if (Amount == 0)
                return;
            var taxRate = CF.CurrencyValue(lstTax.Text);
            if (taxRate > 0)
                Amount = Amount*taxRate/100 + Amount;
            txtAmount.Text = CF.CurrencyString(Amount);
        }

        /// <summary>
        /// Adds the Amount of every grid row, including the trailing blank row, to get the items
        /// total. Options 1, 3 and 4 are each their rate percentage of that items total, so they do
        /// not compound. Option 2 and the advance are taken as typed. Example: items 1000, Opt1
        /// rate 5 and Opt3 rate 2 give 50 and 20; with transport 30 and advance 100, net is
        /// 1000+50+30+20+0-100 = 1000.
        /// </summary>
        private void doTotal()
        {
            int i = 0;
            float totalAmt = 0;
            for (; i < dgItems.Rows.Count; i++)
            {
                totalAmt += CF.CurrencyValue(dgItems["Amount", i].Value);
            }

            // Writing these boxes fires txtDisc_TextChanged, which calls doTotal again. This stops
            // once the recomputed texts equal the current ones, because assigning unchanged Text
            // raises no TextChanged.
            txtOpt1Value.Text = CF.CurrencyString(totalAmt*CF.CurrencyValue(lstOpt1Rate.Text)/100);
            txtOpt3Value.Text = CF.CurrencyString(totalAmt * CF.CurrencyValue(lstOpt3Rate.Text) / 100);
            txtOpt4Value.Text = CF.CurrencyString(totalAmt * CF.CurrencyValue(lstOpt4Rate.Text) / 100);
            totalAmt += CF.CurrencyValue(txtOpt1Value.Text);
            totalAmt += CF.CurrencyValue(txtOpt2Value.Text);
            totalAmt += CF.CurrencyValue(txtOpt3Value.Text);
            totalAmt += CF.CurrencyValue(txtOpt4Value.Text);
            // Advance is subtracted; print adds it back to show the gross amount.
            totalAmt -= CF.CurrencyValue(txtAdvance.Text);
            
            txtNetAmount.Text = CF.CurrencyString(totalAmt);
            
        }

        /// <summary>
        /// Any change to quantity recomputes the line amount from the current quantity, rate and
        /// tax.
        /// </summary>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        private void txtRate_TextChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        /// <summary>
        /// Wired to the three option rate lists, not to lstTax; a new option rate re-runs the
        /// totals.
        /// </summary>
        private void lstTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
        }

        private void dgItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Needs confirmation, a positive items total from the grid, and a customer whose id is
        /// above 0; otherwise it stops with a message. QuotationId goes in by ref and is shown in
        /// txtQuotationId afterwards. totalAmt here is the items-only sum, while the net amount is
        /// passed separately. On success the panels lock and Print and Edit become available.
        /// </summary>
        private void SaveCustomerInvoice_Click(object sender, EventArgs e)
        {
            if (!BusinessLayer.confirmSave())
                return;
            int i = 0;
            float totalAmt = 0;
            for (; i < dgItems.Rows.Count; i++)
            {
                totalAmt += CF.CurrencyValue(dgItems["Amount", i].Value);
            }

            if (totalAmt <= 0)
            {
                BusinessLayer.showMessageExclamation("No data to save.");
                return;
            }


            // The blank first entry carries id 0, so choosing it fails this check.
            long CustomerId = 0;
            CustomerId = CF.getBigIdFromListBox(cboParty);
            if (CustomerId <= 0)
            {
                BusinessLayer.showMessageExclamation("Select Customer.");
                return;
            }
            using (var o = new BusinessLayer())
            {
                // txtOpt1Value is passed in two argument positions, and the grid is passed by ref
                // for its item rows.
                if (o.updateQuotation(ref QuotationId, CustomerId, dtpSaleDate.Value, totalAmt, CF.CurrencyValue(txtOpt1Value.Text), 0, 0, CF.CurrencyValue(txtNetAmount.Text), txtRefId.Text, dtpOrderDate.Value, txtOpt1.Text, txtOpt2.Text, CF.CurrencyValue(txtOpt1Value.Text), CF.CurrencyValue(txtOpt2Value.Text), CF.CurrencyValue(txtAdvance.Text), ref dgItems, txtPONumber.Text, txtOpt3.Text, txtOpt4.Text, CF.CurrencyValue(lstOpt1Rate.Text), CF.CurrencyValue(lstOpt3Rate.Text), CF.CurrencyValue(lstOpt4Rate.Text), CF.CurrencyValue(txtOpt3Value.Text), CF.CurrencyValue(txtOpt4Value.Text), txtValidity.Text, txtservice.Text, txtWarranty.Text))

                {
                    txtQuotationId.Text = QuotationId.ToString();
                    panel1.Enabled = false;
                    panel2.Enabled = false;
                    SaveCustomerInvoice.Enabled = false;
                    printInvoice.Enabled = true;
                    EditQuotation.Enabled = true;
                }
                else
                {
                    BusinessLayer.showMessageExclamation("Unable to save record.");
                }
            }
        }

        /// <summary>
        /// Prepares the grid and resets the form, then fills the customer, unit and rate lists from
        /// the database. The whole form starts read-only, with Save, Print and Edit disabled.
        /// </summary>
        private void frmQuotation_Load(object sender, EventArgs e)
        {
            setupGrid();
            clearAll();

            using (var o = new BusinessLayer())
            {
                DataTable dataTable = o.fillDataTable("SELECT CustCode,CustomerName FROM Customer Order By CustomerName");
                cboParty.Items.Clear();
                // Blank entry with id 0 at index 0; clearAll selects it and Save rejects it.
                cboParty.Items.Add(new ListBoxBigId("",0));
                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    foreach (DataRow row in dataTable.Rows)
                    {
                        cboParty.Items.Add(new ListBoxBigId(CF.stringOf(row["CustomerName"]), CF.longOf(row["CustCode"])));
                    }

                    // The unit and tax lists are only filled when the customer query returned at
                    // least one row.
                    lstTax.Items.Add("");
                    lstUnit.Items.Add("");
                    o.fillComboBox("SELECT description From g_units (NOLOCK) Order by description", lstUnit);
                    o.fillComboBox("SELECT Rate From MasterTax (NOLOCK) Order by Rate", lstTax);
                    // Option rates are formatted with CurrencyString, the same way findInvoice
                    // formats stored rates, so assigning lstOptNRate.Text there can match a list
                    // item.
                    dataTable = o.fillDataTable("SELECT Rate From MasterTax (NOLOCK) Order by Rate");
                    lstOpt1Rate.Items.Add("");
                    lstOpt3Rate.Items.Add("");
                    lstOpt4Rate.Items.Add("");
                    foreach (DataRow row in dataTable.Rows)
                    {
                        string rateStr = CF.CurrencyString(row[0]);
                        lstOpt1Rate.Items.Add(rateStr);
                        lstOpt3Rate.Items.Add(rateStr);
                        lstOpt4Rate.Items.Add(rateStr);
                    }
                }

                panel1.Enabled = false;
                panel2.Enabled = false;
                SaveCustomerInvoice.Enabled = false;
                printInvoice.Enabled = false;
                EditQuotation.Enabled = false;
            }
        }

        /// <summary>
        /// Unlocks both panels and clears the form for a new quotation; only Save is enabled here.
        /// </summary>
        private void AddQuotation_Click(object sender, EventArgs e)
        {
            panel2.Enabled = true;
            panel1.Enabled = true;
            clearAll();
            SaveCustomerInvoice.Enabled = true;
        }

        /// <summary>
        /// Works only after a save or find has set QuotationId. Print is turned off until the
        /// edited quotation is saved again.
        /// </summary>
        private void EditQuotation_Click(object sender, EventArgs e)
        {
            if (QuotationId != "")
            {
                panel1.Enabled = true;
                panel2.Enabled = true;
                DeleteQuotation.Enabled = true;
                SaveCustomerInvoice.Enabled = true;
                printInvoice.Enabled = false;
            }
        }

        /// <summary>
        /// The QuotationType setting chooses the report: 1 uses rptQuotation1 and 0 uses
        /// RptQuotation4, and any other value prints nothing. Each branch reloads the detail rows
        /// for QuotationId and returns silently when there are none. It then builds the customer
        /// block and the report parameters from the form's current fields.
        /// </summary>
        private void printInvoice_Click(object sender, EventArgs e)
        {
            using (var o = new BusinessLayer())
            {
                // The setting is read once here and, if it is not 1, read again for the else-if
                // test.
                if (CF.intOf(o.getConfiguration("QuotationType"))==1)
                {
                    // Single quotes in the id are doubled before it is placed inside the quoted
                    // SQL literal.
                    string SQL = "Select * from QuotationDetail WHERE QuotationId='" + QuotationId.ToString().Replace("'", "''") + "'";
                    DataTable dataTable = o.fillDataTable(SQL);
                    if (dataTable == null || dataTable.Rows.Count <= 0)
                        return;

                    long CustomerId = 0;
                    DataRow Cust = null;
                    DataRow Company = null;
                    CustomerId = CF.getBigIdFromListBox(cboParty);
                    Cust = o.getCustomer(CustomerId);
                    Company = o.getCompany();

                    // Customer address block: address, then city, area and landmark, then phone,
                    // email and ServiceTax labelled as TIN, separated by newlines.
                    string customer = CF.stringOf(Cust["address"]) + "\n";
                    customer = customer + CF.stringOf(Cust["city"]) + "  ";
                    customer = customer + CF.stringOf(Cust["area"]) + "  ";
                    customer = customer + CF.stringOf(Cust["landmark"]) + " \n";
                    customer = customer + "TEL No: " + CF.stringOf(Cust["Phone1"]) + " ";
                    customer = customer + "Email : " + CF.stringOf(Cust["email"]) + " ";
                    customer = customer + "TIN: " + CF.stringOf(Cust["ServiceTax"]);

                    // GrossAmount adds the advance back onto the net amount, undoing the
                    // subtraction in doTotal. AmountWords passes the net amount through longOf
                    // before spelling it out.
                    var para = new System.Collections.Generic.List<KeyValue>
                {
                    new KeyValue("Company",AppValues.CompanyName),
                    new KeyValue("CompanyAddress", AppValues.htmlCompanyAddress.Replace("<br>","\n")),
                    new KeyValue("Customer", "To. \n" + cboParty.Text + "\n" + customer),
                    new KeyValue("Bill", txtQuotationId.Text),
                    new KeyValue("Date", dtpSaleDate.Value.ToShortDateString()),
                    new KeyValue("OrderDate", dtpOrderDate.Value.ToShortDateString()),
                    new KeyValue("PONumber", txtPONumber.Text),
                    new KeyValue("Discount", CF.CurrencyValue(txtOpt1Value.Text).ToString()),
                    new KeyValue("Opt1",txtOpt1.Text),	
                    new KeyValue("Opt2",txtOpt2.Text),	
                    new KeyValue("Opt1Value", CF.CurrencyString(txtOpt1Value.Text)),	
                    new KeyValue("Opt2Value", CF.CurrencyString(txtOpt2Value.Text)),	
                    new KeyValue("Advance", CF.CurrencyString(txtAdvance.Text)),
                    new KeyValue("GrossAmount", CF.CurrencyString(CF.CurrencyValue(txtNetAmount.Text)+ CF.CurrencyValue(txtAdvance.Text)) ),
                    new KeyValue("NetAmount", CF.CurrencyString(txtNetAmount.Text)),
                    new KeyValue("Opt3",txtOpt3.Text),	
                    new KeyValue("Opt4",txtOpt4.Text),	
                    new KeyValue("Opt3Value", CF.CurrencyString(txtOpt3Value.Text)),	
                    new KeyValue("Opt4Value", CF.CurrencyString(txtOpt4Value.Text)),	
                    new KeyValue("Opt1Rate", CF.CurrencyString(lstOpt1Rate.Text)),	
                    new KeyValue("Opt3Rate", CF.CurrencyString(lstOpt3Rate.Text)),	
                    new KeyValue("Opt4Rate", CF.CurrencyString(lstOpt4Rate.Text)),	
                    new KeyValue("AmountWords", "Rupees " + CF.rupees(CF.longOf(CF.CurrencyValue(txtNetAmount.Text)))),
                    new KeyValue("TaxInfo", CF.stringOf(Company["TaxInfo1"]) + "\n" + CF.stringOf(Company["TaxInfo2"])  + "\n" + CF.stringOf(Company["TaxInfo3"]))
                    	
                };
                    // The logo parameter is added only when customlogo.jpg exists beside the
                    // application, as a file URI.
                    string customlogo = AppValues.AppPath + "\\customlogo.jpg";
                    if (System.IO.File.Exists(customlogo))
                        para.Add(new KeyValue("imgPath", "file:///" + customlogo));
                    var x = new frmReportViewer("ServiceCentre.rptQuotation1.rdlc", "AccDataSet_dtQuotationDetail", dataTable, para, true);
                    x.Show();
                }
                else if (CF.intOf(o.getConfiguration("QuotationType")) == 0)
                {
                    // Unlike the type 1 branch, this one sends txtRefId as PONumber, adds a
                    // Services text from validity, warranty and service, omits CompanyAddress, and
                    // labels the TaxInfo parts.
                    string SQL = "Select * from QuotationDetail WHERE QuotationId='" + QuotationId.ToString().Replace("'", "''") + "'";
                    DataTable dataTable = o.fillDataTable(SQL);
                    if (dataTable == null || dataTable.Rows.Count <= 0)
                        return;

                    long CustomerId = 0;
                    DataRow Cust = null;
                    DataRow Company = null;
                    CustomerId = CF.getBigIdFromListBox(cboParty);
                    Cust = o.getCustomer(CustomerId);
                    Company = o.getCompany();

                    string customer = CF.stringOf(Cust["address"]) + "\n";
                    customer = customer + CF.stringOf(Cust["city"]) + "  ";
                    customer = customer + CF.stringOf(Cust["area"]) + "  ";
                    customer = customer + CF.stringOf(Cust["landmark"]) + " \n";
                    customer = customer + "TEL No: " + CF.stringOf(Cust["Phone1"]) + " ";
                    customer = customer + "Email : " + CF.stringOf(Cust["email"]) + " ";
                    customer = customer + "TIN: " + CF.stringOf(Cust["ServiceTax"]);

                    var para = new System.Collections.Generic.List<KeyValue>
                {
                    new KeyValue("Company",AppValues.CompanyName),
                    new KeyValue("Customer", "To. \n" + cboParty.Text + "\n" + customer),
                    new KeyValue("Bill", txtQuotationId.Text),
                    new KeyValue("Date", dtpSaleDate.Value.ToShortDateString()),
                    new KeyValue("OrderDate", dtpOrderDate.Value.ToShortDateString()),
                    new KeyValue("PONumber", txtRefId.Text),
                    new KeyValue("Discount", CF.CurrencyValue(txtOpt1Value.Text).ToString()),
                    new KeyValue("Opt1",txtOpt1.Text),	
                    new KeyValue("Opt2",txtOpt2.Text),	
                    new KeyValue("Opt1Value", CF.CurrencyString(txtOpt1Value.Text)),	
                    new KeyValue("Opt2Value", CF.CurrencyString(txtOpt2Value.Text)),	
                    new KeyValue("Advance", CF.CurrencyString(txtAdvance.Text)),
                    new KeyValue("GrossAmount", CF.CurrencyString(CF.CurrencyValue(txtNetAmount.Text)+ CF.CurrencyValue(txtAdvance.Text)) ),
                    new KeyValue("NetAmount", CF.CurrencyString(txtNetAmount.Text)),
                    new KeyValue("Opt3",txtOpt3.Text),	
                    new KeyValue("Opt4",txtOpt4.Text),	
                    new KeyValue("Opt3Value", CF.CurrencyString(txtOpt3Value.Text)),	
                    new KeyValue("Opt4Value", CF.CurrencyString(txtOpt4Value.Text)),	
                    new KeyValue("Opt1Rate", CF.CurrencyString(lstOpt1Rate.Text)),	
                    new KeyValue("Opt3Rate", CF.CurrencyString(lstOpt3Rate.Text)),	
                    new KeyValue("Opt4Rate", CF.CurrencyString(lstOpt4Rate.Text)),	
                    new KeyValue("AmountWords", "Rupees " + CF.rupees(CF.longOf(CF.CurrencyValue(txtNetAmount.Text)))),
                    new KeyValue("Services", "Validity : " + txtValidity.Text + "\n\nWarranty : " + txtWarranty.Text+ "\n\nService: " + txtservice.Text),
                    new KeyValue("TaxInfo", "TIN NO: " + CF.stringOf(Company["TaxInfo1"]) + "\t CST NO: " + CF.stringOf(Company["TaxInfo2"]))
                    	
                };
                    string customlogo = AppValues.AppPath + "\\customlogo.jpg";
                    if (System.IO.File.Exists(customlogo))
                        para.Add(new KeyValue("imgPath", "file:///" + customlogo));
                    var x = new frmReportViewer("ServiceCentre.RptQuotation4.rdlc", "AccDataSet_dtQuotationDetail", dataTable, para, true);
                    x.Show();
                }
                    
            }
        }

        /// <summary>
        /// Wired to the option value boxes and the advance box; any change re-runs the totals.
        /// </summary>
        private void txtDisc_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        /// <summary>
        /// Clears the form, then lets the user pick a quotation from a browser listing the newest
        /// first. An empty selection returns with the form left cleared.
        /// </summary>
        private void findInvoice_Click(object sender, EventArgs e)
        {
            clearAll();
            var x = new mtDynamicBrowser("Select Invoice", "Select QuotationId,Ref1,QuotationDate From Quotation order by QuotationId Desc");
            x.ShowDialog();
            if (CF.stringOf(x.SelectedValue1) == "")
                return;
            using (var o = new BusinessLayer())
            {
                DataRow dataSet = null;
                dataSet = o.getQuotation(CF.stringOf(x.SelectedValue1));
                if (dataSet != null)
                {
                    // QuotationId is set from the loaded row, which enables Edit and gives Print
                    // and Delete their key.
                    QuotationId = CF.stringOf(dataSet["QuotationId"]);
                    dtpSaleDate.Value = CF.dateTimeOf(dataSet["QuotationDate"]);
                    dtpOrderDate.Value = CF.dateTimeOf(dataSet["OrderDate"]);
                    txtQuotationId.Text = QuotationId.ToString();
                    txtOpt1.Text = CF.stringOf(dataSet["Opt1"]);
                    txtOpt2.Text = CF.stringOf(dataSet["Opt2"]);
                    txtOpt1Value.Text = CF.CurrencyString(dataSet["Opt1Value"]);
                    txtOpt2Value.Text = CF.CurrencyString(dataSet["Opt2Value"]);
                    txtAdvance.Text = CF.CurrencyString(dataSet["Advance"]);
                    txtRefId.Text = CF.stringOf(dataSet["Ref1"]);
                    txtPONumber.Text = CF.stringOf(dataSet["PONumber"]);
                    txtWarranty.Text = CF.stringOf(dataSet["Warranty"]);
                    txtservice.Text = CF.stringOf(dataSet["Service"]);
                    txtValidity.Text = CF.stringOf(dataSet["Validity"]);

                    txtOpt3.Text = CF.stringOf(dataSet["Opt3"]);
                    txtOpt4.Text = CF.stringOf(dataSet["Opt4"]);
                    txtOpt3Value.Text = CF.CurrencyString(dataSet["Opt3Value"]);
                    txtOpt4Value.Text = CF.CurrencyString(dataSet["Opt4Value"]);
                    lstOpt1Rate.Text = CF.CurrencyString(dataSet["Opt1Rate"]);
                    lstOpt3Rate.Text = CF.CurrencyString(dataSet["Opt3Rate"]);
                    lstOpt4Rate.Text = CF.CurrencyString(dataSet["Opt4Rate"]);

                    // The customer is matched by name text, so the combo only selects it if that
                    // name is in the loaded list.
                    cboParty.Text = CF.stringOf(o.getCustomer(CF.longOf(dataSet["CustomerId"]))["CustomerName"]);
                    // Overwrites the Opt1Value loaded above with the stored Discount column.
                    txtOpt1Value.Text = CF.CurrencyString(dataSet["Discount"]);
                    DataTable dataTable = o.getQuotationDetail(txtQuotationId.Text);

                    int rr ;
                    // Loaded items are appended after the blank row that clearAll left at index 0.
                    foreach (DataRow r in dataTable.Rows)
                    {
                        rr = dgItems.Rows.Add();
                        dgItems["Product", rr].Value = CF.stringOf(r["Description"]);
                        dgItems["Unit", rr].Value = CF.stringOf(r["Unit"]);
                        dgItems["Qty", rr].Value = CF.CurrencyString(r["Qty"].ToString());
                        dgItems["Rate", rr].Value = CF.CurrencyString(r["Rate"].ToString());
                        dgItems["Tax", rr].Value = CF.CurrencyString(r["Tax"].ToString());
                        dgItems["Amount", rr].Value = CF.CurrencyString(r["Amount"].ToString());
                    }

                    // Recomputes options 1, 3 and 4 from the loaded rates and rows, replacing the
                    // stored values shown above.
                    doTotal();

                    // The panels stay disabled, so Edit is needed before anything can be changed.
                    printInvoice.Enabled = true;
                    EditQuotation.Enabled = true;
                }
            }

        }

        /// <summary>
        /// After confirmation, deletes by the id shown in txtQuotationId. On success every action
        /// except New and Find is disabled, though the fields still show the deleted quotation.
        /// </summary>
        private void DeleteQuotation_Click(object sender, EventArgs e)
        {
            if (BusinessLayer.confirmDelete())
            {
                using (var o = new BusinessLayer())
                {
                    if (o.deleteQuotation(txtQuotationId.Text))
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
        /// Wired to the item tax list: a new tax rate recomputes the line amount.
        /// </summary>
        private void lstTax_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            calcRowAmt();
        }
        #region Data

        /// <summary>
        /// Static and shared across instances: the constructor sets it false and FormClosed sets it
        /// true.
        /// </summary>
        public static bool isClosed = true;
        /// <summary>
        /// "" means no saved or loaded quotation. Save fills it through its ref argument, and find
        /// sets it from the loaded row.
        /// </summary>
        private string QuotationId = "";
        private bool addNew = true;
        /// <summary>
        /// CurRow is the grid row the entry boxes edit; NewRow holds the index of the row most
        /// recently appended.
        /// </summary>
        private int CurRow, NewRow;

        #endregion
    }
}
