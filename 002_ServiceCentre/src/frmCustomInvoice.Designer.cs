using System;

namespace ServiceCentre
{
    public partial class frmCustomInvoice : System.Windows.Forms.Form
    {
        //Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;
        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCustomInvoice));
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.lstUnit = new System.Windows.Forms.ComboBox();
            this.lstOpt4Rate = new System.Windows.Forms.ComboBox();
            this.lstOpt3Rate = new System.Windows.Forms.ComboBox();
            this.lstOpt1Rate = new System.Windows.Forms.ComboBox();
            this.dgItems = new System.Windows.Forms.DataGridView();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.txtDescHidden = new System.Windows.Forms.TextBox();
            this.txtOpt4 = new System.Windows.Forms.TextBox();
            this.txtOpt2 = new System.Windows.Forms.TextBox();
            this.txtOpt3 = new System.Windows.Forms.TextBox();
            this.txtOpt1 = new System.Windows.Forms.TextBox();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.btnUpdateRow = new System.Windows.Forms.Button();
            this.txtNetAmount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtAdvance = new System.Windows.Forms.TextBox();
            this.txtOpt4Value = new System.Windows.Forms.TextBox();
            this.txtOpt2Value = new System.Windows.Forms.TextBox();
            this.txtOpt3Value = new System.Windows.Forms.TextBox();
            this.txtOpt1Value = new System.Windows.Forms.TextBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.AddCustomInvoice = new System.Windows.Forms.ToolStripButton();
            this.EditCustomInvoice = new System.Windows.Forms.ToolStripButton();
            this.SaveCustomerInvoice = new System.Windows.Forms.ToolStripButton();
            this.DeleteCustomInvoice = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.findInvoice = new System.Windows.Forms.ToolStripButton();
            this.printInvoice = new System.Windows.Forms.ToolStripButton();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpSaleDate = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.txtInvoiceId = new System.Windows.Forms.TextBox();
            this.cboParty = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPONumber = new System.Windows.Forms.TextBox();
            this.txtRefId = new System.Windows.Forms.TextBox();
            this.dtpOrderDate = new System.Windows.Forms.DateTimePicker();
            this.dtCustomInvoiceDetailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.AccDataSet = new ServiceCentre.AccDataSet();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtCustomInvoiceDetailBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label3.Location = new System.Drawing.Point(418, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 14);
            this.label3.TabIndex = 29;
            this.label3.Text = "Invoice No.";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblUnit);
            this.panel1.Controls.Add(this.lstUnit);
            this.panel1.Controls.Add(this.lstOpt4Rate);
            this.panel1.Controls.Add(this.lstOpt3Rate);
            this.panel1.Controls.Add(this.lstOpt1Rate);
            this.panel1.Controls.Add(this.dgItems);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.txtDescHidden);
            this.panel1.Controls.Add(this.txtOpt4);
            this.panel1.Controls.Add(this.txtOpt2);
            this.panel1.Controls.Add(this.txtOpt3);
            this.panel1.Controls.Add(this.txtOpt1);
            this.panel1.Controls.Add(this.txtReference);
            this.panel1.Controls.Add(this.btnUpdateRow);
            this.panel1.Controls.Add(this.txtNetAmount);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtAdvance);
            this.panel1.Controls.Add(this.txtOpt4Value);
            this.panel1.Controls.Add(this.txtOpt2Value);
            this.panel1.Controls.Add(this.txtOpt3Value);
            this.panel1.Controls.Add(this.txtOpt1Value);
            this.panel1.Controls.Add(this.txtAmount);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtRate);
            this.panel1.Controls.Add(this.txtQty);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(12, 137);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(662, 457);
            this.panel1.TabIndex = 36;
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblUnit.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblUnit.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblUnit.Location = new System.Drawing.Point(295, 108);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(75, 19);
            this.lblUnit.TabIndex = 41;
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lstUnit
            // 
            this.lstUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstUnit.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lstUnit.FormattingEnabled = true;
            this.lstUnit.Location = new System.Drawing.Point(295, 128);
            this.lstUnit.Name = "lstUnit";
            this.lstUnit.Size = new System.Drawing.Size(75, 22);
            this.lstUnit.TabIndex = 6;
            this.lstUnit.TabStop = false;
            // 
            // lstOpt4Rate
            // 
            this.lstOpt4Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstOpt4Rate.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lstOpt4Rate.FormattingEnabled = true;
            this.lstOpt4Rate.Location = new System.Drawing.Point(440, 346);
            this.lstOpt4Rate.Name = "lstOpt4Rate";
            this.lstOpt4Rate.Size = new System.Drawing.Size(82, 22);
            this.lstOpt4Rate.TabIndex = 8;
            this.lstOpt4Rate.SelectedIndexChanged += new System.EventHandler(this.lstTax_SelectedIndexChanged);
            // 
            // lstOpt3Rate
            // 
            this.lstOpt3Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstOpt3Rate.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lstOpt3Rate.FormattingEnabled = true;
            this.lstOpt3Rate.Location = new System.Drawing.Point(440, 323);
            this.lstOpt3Rate.Name = "lstOpt3Rate";
            this.lstOpt3Rate.Size = new System.Drawing.Size(82, 22);
            this.lstOpt3Rate.TabIndex = 8;
            this.lstOpt3Rate.SelectedIndexChanged += new System.EventHandler(this.lstTax_SelectedIndexChanged);
            // 
            // lstOpt1Rate
            // 
            this.lstOpt1Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstOpt1Rate.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lstOpt1Rate.FormattingEnabled = true;
            this.lstOpt1Rate.Location = new System.Drawing.Point(440, 300);
            this.lstOpt1Rate.Name = "lstOpt1Rate";
            this.lstOpt1Rate.Size = new System.Drawing.Size(82, 22);
            this.lstOpt1Rate.TabIndex = 8;
            this.lstOpt1Rate.SelectedIndexChanged += new System.EventHandler(this.lstTax_SelectedIndexChanged);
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
            DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            DataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgItems.DefaultCellStyle = DataGridViewCellStyle1;
            this.dgItems.Location = new System.Drawing.Point(2, 156);
            this.dgItems.MultiSelect = false;
            this.dgItems.Name = "dgItems";
            this.dgItems.ReadOnly = true;
            this.dgItems.RowHeadersVisible = false;
            this.dgItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgItems.Size = new System.Drawing.Size(650, 138);
            this.dgItems.TabIndex = 11;
            this.dgItems.TabStop = false;
            this.dgItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgItems_CellContentClick);
            // 
            // txtDescription
            // 
            this.txtDescription.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtDescription.Location = new System.Drawing.Point(4, 24);
            this.txtDescription.MaxLength = 1000;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(623, 81);
            this.txtDescription.TabIndex = 5;
            // 
            // txtDescHidden
            // 
            this.txtDescHidden.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtDescHidden.Location = new System.Drawing.Point(2, 128);
            this.txtDescHidden.MaxLength = 10;
            this.txtDescHidden.Name = "txtDescHidden";
            this.txtDescHidden.Size = new System.Drawing.Size(294, 22);
            this.txtDescHidden.TabIndex = 5;
            this.txtDescHidden.Visible = false;
            // 
            // txtOpt4
            // 
            this.txtOpt4.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt4.Location = new System.Drawing.Point(276, 346);
            this.txtOpt4.MaxLength = 20;
            this.txtOpt4.Name = "txtOpt4";
            this.txtOpt4.Size = new System.Drawing.Size(163, 22);
            this.txtOpt4.TabIndex = 11;
            // 
            // txtOpt2
            // 
            this.txtOpt2.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt2.Location = new System.Drawing.Point(359, 374);
            this.txtOpt2.MaxLength = 20;
            this.txtOpt2.Name = "txtOpt2";
            this.txtOpt2.Size = new System.Drawing.Size(163, 22);
            this.txtOpt2.TabIndex = 13;
            // 
            // txtOpt3
            // 
            this.txtOpt3.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt3.Location = new System.Drawing.Point(276, 323);
            this.txtOpt3.MaxLength = 20;
            this.txtOpt3.Name = "txtOpt3";
            this.txtOpt3.Size = new System.Drawing.Size(163, 22);
            this.txtOpt3.TabIndex = 11;
            // 
            // txtOpt1
            // 
            this.txtOpt1.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt1.Location = new System.Drawing.Point(276, 300);
            this.txtOpt1.MaxLength = 20;
            this.txtOpt1.Name = "txtOpt1";
            this.txtOpt1.Size = new System.Drawing.Size(163, 22);
            this.txtOpt1.TabIndex = 11;
            // 
            // txtReference
            // 
            this.txtReference.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtReference.Location = new System.Drawing.Point(73, 328);
            this.txtReference.MaxLength = 10;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(163, 22);
            this.txtReference.TabIndex = 12;
            this.txtReference.Visible = false;
            // 
            // btnUpdateRow
            // 
            this.btnUpdateRow.Location = new System.Drawing.Point(632, 127);
            this.btnUpdateRow.Name = "btnUpdateRow";
            this.btnUpdateRow.Size = new System.Drawing.Size(25, 23);
            this.btnUpdateRow.TabIndex = 10;
            this.btnUpdateRow.TabStop = false;
            this.btnUpdateRow.Text = ">";
            this.btnUpdateRow.UseVisualStyleBackColor = true;
            this.btnUpdateRow.Click += new System.EventHandler(this.btnUpdateRow_Click);
            // 
            // txtNetAmount
            // 
            this.txtNetAmount.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtNetAmount.Location = new System.Drawing.Point(528, 424);
            this.txtNetAmount.Name = "txtNetAmount";
            this.txtNetAmount.ReadOnly = true;
            this.txtNetAmount.Size = new System.Drawing.Size(99, 22);
            this.txtNetAmount.TabIndex = 11;
            this.txtNetAmount.Text = "9999999.99";
            this.txtNetAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label8.Location = new System.Drawing.Point(6, 331);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 14);
            this.label8.TabIndex = 29;
            this.label8.Text = "Remarks";
            this.label8.Visible = false;
            // 
            // txtAdvance
            // 
            this.txtAdvance.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtAdvance.Location = new System.Drawing.Point(528, 396);
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.Size = new System.Drawing.Size(99, 22);
            this.txtAdvance.TabIndex = 15;
            this.txtAdvance.Text = "9999999.99";
            this.txtAdvance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdvance.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // txtOpt4Value
            // 
            this.txtOpt4Value.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt4Value.Location = new System.Drawing.Point(528, 346);
            this.txtOpt4Value.Name = "txtOpt4Value";
            this.txtOpt4Value.ReadOnly = true;
            this.txtOpt4Value.Size = new System.Drawing.Size(99, 22);
            this.txtOpt4Value.TabIndex = 12;
            this.txtOpt4Value.Text = "9999999.99";
            this.txtOpt4Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOpt4Value.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // txtOpt2Value
            // 
            this.txtOpt2Value.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt2Value.Location = new System.Drawing.Point(528, 374);
            this.txtOpt2Value.Name = "txtOpt2Value";
            this.txtOpt2Value.Size = new System.Drawing.Size(99, 22);
            this.txtOpt2Value.TabIndex = 14;
            this.txtOpt2Value.Text = "9999999.99";
            this.txtOpt2Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOpt2Value.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // txtOpt3Value
            // 
            this.txtOpt3Value.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt3Value.Location = new System.Drawing.Point(528, 323);
            this.txtOpt3Value.Name = "txtOpt3Value";
            this.txtOpt3Value.ReadOnly = true;
            this.txtOpt3Value.Size = new System.Drawing.Size(99, 22);
            this.txtOpt3Value.TabIndex = 12;
            this.txtOpt3Value.Text = "9999999.99";
            this.txtOpt3Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOpt3Value.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // txtOpt1Value
            // 
            this.txtOpt1Value.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt1Value.Location = new System.Drawing.Point(528, 300);
            this.txtOpt1Value.Name = "txtOpt1Value";
            this.txtOpt1Value.ReadOnly = true;
            this.txtOpt1Value.Size = new System.Drawing.Size(99, 22);
            this.txtOpt1Value.TabIndex = 12;
            this.txtOpt1Value.Text = "9999999.99";
            this.txtOpt1Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOpt1Value.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtAmount.Location = new System.Drawing.Point(532, 128);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new System.Drawing.Size(94, 22);
            this.txtAmount.TabIndex = 9;
            this.txtAmount.TabStop = false;
            this.txtAmount.Text = "9999999.99";
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            // 
            // label12
            // 
            this.label12.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label12.Location = new System.Drawing.Point(436, 427);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 14);
            this.label12.TabIndex = 20;
            this.label12.Text = "Net Amount";
            // 
            // label10
            // 
            this.label10.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label10.Location = new System.Drawing.Point(446, 399);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 14);
            this.label10.TabIndex = 20;
            this.label10.Text = "Advance";
            // 
            // txtRate
            // 
            this.txtRate.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtRate.Location = new System.Drawing.Point(447, 128);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(86, 22);
            this.txtRate.TabIndex = 8;
            this.txtRate.TabStop = false;
            this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRate.TextChanged += new System.EventHandler(this.txtRate_TextChanged);
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtQty.Location = new System.Drawing.Point(369, 128);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(79, 22);
            this.txtQty.TabIndex = 7;
            this.txtQty.TabStop = false;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            // 
            // label9
            // 
            this.label9.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label9.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label9.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label9.Location = new System.Drawing.Point(533, 108);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(94, 19);
            this.label9.TabIndex = 21;
            this.label9.Text = "Amount";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label7.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label7.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label7.Location = new System.Drawing.Point(446, 108);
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
            this.label6.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label6.Location = new System.Drawing.Point(369, 108);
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
            this.label5.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label5.Location = new System.Drawing.Point(4, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(623, 19);
            this.label5.TabIndex = 21;
            this.label5.Text = "Description";
            // 
            // Label1
            // 
            this.Label1.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.Label1.Location = new System.Drawing.Point(1, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(41, 14);
            this.Label1.TabIndex = 28;
            this.Label1.Text = "Date ";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddCustomInvoice,
            this.EditCustomInvoice,
            this.SaveCustomerInvoice,
            this.DeleteCustomInvoice,
            this.bindingNavigatorSeparator1,
            this.findInvoice,
            this.printInvoice});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(689, 38);
            this.toolStrip1.TabIndex = 14;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // AddCustomInvoice
            // 
            this.AddCustomInvoice.Image = ((System.Drawing.Image)(resources.GetObject("AddCustomInvoice.Image")));
            this.AddCustomInvoice.Name = "AddCustomInvoice";
            this.AddCustomInvoice.RightToLeftAutoMirrorImage = true;
            this.AddCustomInvoice.Size = new System.Drawing.Size(35, 35);
            this.AddCustomInvoice.Text = "New";
            this.AddCustomInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddCustomInvoice.ToolTipText = "New Customer";
            this.AddCustomInvoice.Click += new System.EventHandler(this.AddCustomInvoice_Click);
            // 
            // EditCustomInvoice
            // 
            this.EditCustomInvoice.AutoSize = false;
            this.EditCustomInvoice.Image = global::ServiceCentre.Properties.Resources.Comment;
            this.EditCustomInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditCustomInvoice.Name = "EditCustomInvoice";
            this.EditCustomInvoice.Size = new System.Drawing.Size(40, 33);
            this.EditCustomInvoice.Text = "Edit";
            this.EditCustomInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.EditCustomInvoice.Click += new System.EventHandler(this.EditCustomInvoice_Click);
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
            // DeleteCustomInvoice
            // 
            this.DeleteCustomInvoice.AutoSize = false;
            this.DeleteCustomInvoice.Image = ((System.Drawing.Image)(resources.GetObject("DeleteCustomInvoice.Image")));
            this.DeleteCustomInvoice.Name = "DeleteCustomInvoice";
            this.DeleteCustomInvoice.RightToLeftAutoMirrorImage = true;
            this.DeleteCustomInvoice.Size = new System.Drawing.Size(40, 33);
            this.DeleteCustomInvoice.Text = "Delete";
            this.DeleteCustomInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DeleteCustomInvoice.Click += new System.EventHandler(this.DeleteCustomInvoice_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // findInvoice
            // 
            this.findInvoice.Image = global::ServiceCentre.Properties.Resources.Find1;
            this.findInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.findInvoice.Name = "findInvoice";
            this.findInvoice.Size = new System.Drawing.Size(34, 35);
            this.findInvoice.Text = "Find";
            this.findInvoice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.findInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.findInvoice.Click += new System.EventHandler(this.findInvoice_Click);
            // 
            // printInvoice
            // 
            this.printInvoice.Image = global::ServiceCentre.Properties.Resources.printer;
            this.printInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printInvoice.Name = "printInvoice";
            this.printInvoice.Size = new System.Drawing.Size(36, 35);
            this.printInvoice.Text = "Print";
            this.printInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.printInvoice.Click += new System.EventHandler(this.printInvoice_Click);
            // 
            // label2
            // 
            this.label2.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label2.Location = new System.Drawing.Point(2, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 14);
            this.label2.TabIndex = 26;
            this.label2.Text = "Customer";
            // 
            // dtpSaleDate
            // 
            this.dtpSaleDate.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.dtpSaleDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSaleDate.Location = new System.Drawing.Point(92, 8);
            this.dtpSaleDate.Name = "dtpSaleDate";
            this.dtpSaleDate.Size = new System.Drawing.Size(117, 22);
            this.dtpSaleDate.TabIndex = 0;
            this.dtpSaleDate.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label31);
            this.panel2.Controls.Add(this.txtInvoiceId);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cboParty);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.Label1);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtPONumber);
            this.panel2.Controls.Add(this.txtRefId);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.dtpOrderDate);
            this.panel2.Controls.Add(this.dtpSaleDate);
            this.panel2.Location = new System.Drawing.Point(12, 39);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(662, 95);
            this.panel2.TabIndex = 38;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label31.ForeColor = System.Drawing.Color.Red;
            this.label31.Location = new System.Drawing.Point(67, 62);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(15, 14);
            this.label31.TabIndex = 98;
            this.label31.Text = "*";
            // 
            // txtInvoiceId
            // 
            this.txtInvoiceId.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtInvoiceId.Location = new System.Drawing.Point(501, 35);
            this.txtInvoiceId.MaxLength = 10;
            this.txtInvoiceId.Name = "txtInvoiceId";
            this.txtInvoiceId.ReadOnly = true;
            this.txtInvoiceId.Size = new System.Drawing.Size(152, 22);
            this.txtInvoiceId.TabIndex = 3;
            this.txtInvoiceId.TabStop = false;
            // 
            // cboParty
            // 
            this.cboParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParty.FormattingEnabled = true;
            this.cboParty.Location = new System.Drawing.Point(92, 62);
            this.cboParty.Name = "cboParty";
            this.cboParty.Size = new System.Drawing.Size(209, 21);
            this.cboParty.TabIndex = 4;
            this.cboParty.TabStop = false;
            // 
            // label4
            // 
            this.label4.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label4.Location = new System.Drawing.Point(1, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 14);
            this.label4.TabIndex = 28;
            this.label4.Text = "Order Date ";
            // 
            // label11
            // 
            this.label11.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label11.Location = new System.Drawing.Point(445, 64);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 14);
            this.label11.TabIndex = 29;
            this.label11.Text = "PO No.";
            // 
            // label13
            // 
            this.label13.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label13.Location = new System.Drawing.Point(400, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 14);
            this.label13.TabIndex = 29;
            this.label13.Text = "Reference No.";
            // 
            // txtPONumber
            // 
            this.txtPONumber.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtPONumber.Location = new System.Drawing.Point(501, 61);
            this.txtPONumber.MaxLength = 15;
            this.txtPONumber.Name = "txtPONumber";
            this.txtPONumber.Size = new System.Drawing.Size(152, 22);
            this.txtPONumber.TabIndex = 1;
            this.txtPONumber.TabStop = false;
            // 
            // txtRefId
            // 
            this.txtRefId.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtRefId.Location = new System.Drawing.Point(501, 9);
            this.txtRefId.MaxLength = 10;
            this.txtRefId.Name = "txtRefId";
            this.txtRefId.Size = new System.Drawing.Size(152, 22);
            this.txtRefId.TabIndex = 1;
            this.txtRefId.TabStop = false;
            // 
            // dtpOrderDate
            // 
            this.dtpOrderDate.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.dtpOrderDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOrderDate.Location = new System.Drawing.Point(92, 34);
            this.dtpOrderDate.Name = "dtpOrderDate";
            this.dtpOrderDate.Size = new System.Drawing.Size(117, 22);
            this.dtpOrderDate.TabIndex = 2;
            this.dtpOrderDate.TabStop = false;
            // 
            // dtCustomInvoiceDetailBindingSource
            // 
            this.dtCustomInvoiceDetailBindingSource.DataMember = "dtCustomInvoiceDetail";
            this.dtCustomInvoiceDetailBindingSource.DataSource = this.AccDataSet;
            // 
            // AccDataSet
            // 
            this.AccDataSet.DataSetName = "AccDataSet";
            this.AccDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // frmCustomInvoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 606);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCustomInvoice";
            this.Text = "Invoice";
            this.Load += new System.EventHandler(this.frmCustomInvoice_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtCustomInvoiceDetailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        internal System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox lstOpt1Rate;
        private System.Windows.Forms.DataGridView dgItems;
        private System.Windows.Forms.TextBox txtReference;
        private System.Windows.Forms.Button btnUpdateRow;
        private System.Windows.Forms.TextBox txtNetAmount;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtOpt1Value;
        private System.Windows.Forms.TextBox txtAmount;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.TextBox txtQty;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label Label1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton EditCustomInvoice;
        private System.Windows.Forms.ToolStripButton SaveCustomerInvoice;
        private System.Windows.Forms.ToolStripButton DeleteCustomInvoice;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton printInvoice;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpSaleDate;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txtInvoiceId;
        private System.Windows.Forms.ComboBox cboParty;
        internal System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtRefId;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.TextBox txtDescHidden;
        private System.Windows.Forms.ToolStripButton AddCustomInvoice;
        private System.Windows.Forms.BindingSource dtCustomInvoiceDetailBindingSource;
        private AccDataSet AccDataSet;
        internal System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox lstUnit;
        private System.Windows.Forms.TextBox txtOpt2;
        private System.Windows.Forms.TextBox txtOpt1;
        private System.Windows.Forms.TextBox txtAdvance;
        private System.Windows.Forms.TextBox txtOpt2Value;
        internal System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpOrderDate;
        private System.Windows.Forms.ComboBox lstOpt4Rate;
        private System.Windows.Forms.ComboBox lstOpt3Rate;
        private System.Windows.Forms.TextBox txtOpt4;
        private System.Windows.Forms.TextBox txtOpt3;
        private System.Windows.Forms.TextBox txtOpt4Value;
        private System.Windows.Forms.TextBox txtOpt3Value;
        internal System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPONumber;
        private System.Windows.Forms.ToolStripButton findInvoice;
        private System.Windows.Forms.Label label31;
    }
}
