namespace ServiceCentre
{
    partial class frmMaterialIssue
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaterialIssue));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblCustId = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblContacts = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblContact = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.lstSearchFields = new System.Windows.Forms.ToolStripComboBox();
            this.txtSearchText = new System.Windows.Forms.ToolStripTextBox();
            this.CustomerSearch = new System.Windows.Forms.ToolStripButton();
            this.lstArea = new System.Windows.Forms.ToolStripComboBox();
            this.lstProfession = new System.Windows.Forms.ToolStripComboBox();
            this.lstZone = new System.Windows.Forms.ToolStripComboBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripRefresh = new System.Windows.Forms.ToolStripButton();
            this.AddCustomer = new System.Windows.Forms.ToolStripButton();
            this.editCustomer = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.Add = new System.Windows.Forms.ToolStripButton();
            this.Edit = new System.Windows.Forms.ToolStripButton();
            this.Save = new System.Windows.Forms.ToolStripButton();
            this.Delete = new System.Windows.Forms.ToolStripButton();
            this.Find = new System.Windows.Forms.ToolStripButton();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.lstSupplier = new System.Windows.Forms.ToolStripComboBox();
            this.SupplierSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.txtTransId = new System.Windows.Forms.TextBox();
            this.dtpPurDate = new System.Windows.Forms.DateTimePicker();
            this.lblReference = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtIndentNo = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtDCNumber = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtReason = new System.Windows.Forms.TextBox();
            this.txtRef = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lstTech = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtSerialCount1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnSerials = new System.Windows.Forms.Button();
            this.txtMatCode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.btnUpdateRow = new System.Windows.Forms.Button();
            this.dgItems = new System.Windows.Forms.DataGridView();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lstMaterial = new System.Windows.Forms.ComboBox();
            this.txtSerialCount = new System.Windows.Forms.TextBox();
            this.lstUnit = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSerials = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCustId
            // 
            this.lblCustId.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblCustId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCustId.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustId.Location = new System.Drawing.Point(108, 44);
            this.lblCustId.Name = "lblCustId";
            this.lblCustId.ReadOnly = true;
            this.lblCustId.Size = new System.Drawing.Size(152, 15);
            this.lblCustId.TabIndex = 29;
            this.lblCustId.Text = "CustID";
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(293, 49);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(255, 105);
            this.lblAddress.TabIndex = 28;
            this.lblAddress.Text = "Address && Contacts";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(5, 44);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(103, 14);
            this.label12.TabIndex = 25;
            this.label12.Text = "Customer ID* :";
            // 
            // lblContacts
            // 
            this.lblContacts.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContacts.Location = new System.Drawing.Point(5, 100);
            this.lblContacts.Name = "lblContacts";
            this.lblContacts.Size = new System.Drawing.Size(289, 55);
            this.lblContacts.TabIndex = 26;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblContact);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.lblCustId);
            this.panel1.Controls.Add(this.lblAddress);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.lblContacts);
            this.panel1.Location = new System.Drawing.Point(10, 78);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(876, 161);
            this.panel1.TabIndex = 30;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContact.Location = new System.Drawing.Point(79, 82);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(0, 14);
            this.lblContact.TabIndex = 34;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(79, 64);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 14);
            this.lblName.TabIndex = 33;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(5, 82);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 14);
            this.label20.TabIndex = 32;
            this.label20.Text = "Contact :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(5, 64);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(52, 14);
            this.label19.TabIndex = 31;
            this.label19.Text = "Name :";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lstSearchFields,
            this.txtSearchText,
            this.CustomerSearch,
            this.lstArea,
            this.lstProfession,
            this.lstZone,
            this.bindingNavigatorSeparator1,
            this.toolStripRefresh,
            this.AddCustomer,
            this.editCustomer});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(874, 38);
            this.toolStrip1.TabIndex = 30;
            this.toolStrip1.Text = "toolStrip1";            
            // 
            // lstSearchFields
            // 
            this.lstSearchFields.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstSearchFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstSearchFields.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSearchFields.Items.AddRange(new object[] {
            "Phones",
            "Name",
            "Area",
            "Zone",
            "Address",
            "City",
            "CustomerID",
            "Profession",
            "JobId",
            "Asset ID",
            "Dealer Name"});
            this.lstSearchFields.Name = "lstSearchFields";
            this.lstSearchFields.Size = new System.Drawing.Size(100, 38);
            // 
            // txtSearchText
            // 
            this.txtSearchText.Name = "txtSearchText";
            this.txtSearchText.Size = new System.Drawing.Size(125, 38);
            // 
            // CustomerSearch
            // 
            this.CustomerSearch.Image = global::ServiceCentre.Properties.Resources.Find;
            this.CustomerSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CustomerSearch.Name = "CustomerSearch";
            this.CustomerSearch.Size = new System.Drawing.Size(46, 35);
            this.CustomerSearch.Text = "Search";
            this.CustomerSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.CustomerSearch.Click += new System.EventHandler(this.CustomerSearch_Click_1);
            // 
            // lstArea
            // 
            this.lstArea.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.lstArea.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstArea.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstArea.Name = "lstArea";
            this.lstArea.Size = new System.Drawing.Size(100, 38);
            this.lstArea.Visible = false;
            // 
            // lstProfession
            // 
            this.lstProfession.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstProfession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstProfession.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstProfession.Name = "lstProfession";
            this.lstProfession.Size = new System.Drawing.Size(100, 38);
            this.lstProfession.Visible = false;
            // 
            // lstZone
            // 
            this.lstZone.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstZone.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstZone.Name = "lstZone";
            this.lstZone.Size = new System.Drawing.Size(100, 38);
            this.lstZone.Visible = false;
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripRefresh
            // 
            this.toolStripRefresh.AutoSize = false;
            this.toolStripRefresh.Image = global::ServiceCentre.Properties.Resources.refresh_16x161;
            this.toolStripRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRefresh.Name = "toolStripRefresh";
            this.toolStripRefresh.Size = new System.Drawing.Size(80, 33);
            this.toolStripRefresh.Text = "Refresh";
            this.toolStripRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripRefresh.ToolTipText = "Refresh";
            // 
            // AddCustomer
            // 
            this.AddCustomer.AutoSize = false;
            this.AddCustomer.Image = ((System.Drawing.Image)(resources.GetObject("AddCustomer.Image")));
            this.AddCustomer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AddCustomer.Name = "AddCustomer";
            this.AddCustomer.RightToLeftAutoMirrorImage = true;
            this.AddCustomer.Size = new System.Drawing.Size(80, 33);
            this.AddCustomer.Text = "Add Customer";
            this.AddCustomer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddCustomer.Click += new System.EventHandler(this.AddCustomer_Click);
            // 
            // editCustomer
            // 
            this.editCustomer.AutoSize = false;
            this.editCustomer.Image = global::ServiceCentre.Properties.Resources.Comment;
            this.editCustomer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editCustomer.Name = "editCustomer";
            this.editCustomer.Size = new System.Drawing.Size(80, 33);
            this.editCustomer.Text = "Edit Customer";
            this.editCustomer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.editCustomer.Click += new System.EventHandler(this.editCustomer_Click);
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Add,
            this.Edit,
            this.Save,
            this.Delete,
            this.Find,
            this.btnPrint,
            this.lstSupplier,
            this.SupplierSearch,
            this.toolStripSeparator1});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(908, 38);
            this.toolStrip2.TabIndex = 36;
            this.toolStrip2.Text = "toolStrip2";
            this.toolStrip2.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip2_ItemClicked);
            // 
            // Add
            // 
            this.Add.AutoSize = false;
            this.Add.Image = ((System.Drawing.Image)(resources.GetObject("Add.Image")));
            this.Add.Name = "Add";
            this.Add.RightToLeftAutoMirrorImage = true;
            this.Add.Size = new System.Drawing.Size(40, 33);
            this.Add.Text = "New";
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
            // btnPrint
            // 
            this.btnPrint.Image = global::ServiceCentre.Properties.Resources.printer;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(55, 35);
            this.btnPrint.Text = "Print DC";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lstSupplier
            // 
            this.lstSupplier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.lstSupplier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstSupplier.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSupplier.Name = "lstSupplier";
            this.lstSupplier.Size = new System.Drawing.Size(160, 38);
            this.lstSupplier.Visible = false;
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
            this.SupplierSearch.Visible = false;
            this.SupplierSearch.Click += new System.EventHandler(this.SupplierSearch_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // txtTransId
            // 
            this.txtTransId.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransId.Location = new System.Drawing.Point(248, 5);
            this.txtTransId.Name = "txtTransId";
            this.txtTransId.ReadOnly = true;
            this.txtTransId.Size = new System.Drawing.Size(138, 22);
            this.txtTransId.TabIndex = 40;
            this.txtTransId.TabStop = false;
            // 
            // dtpPurDate
            // 
            this.dtpPurDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpPurDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPurDate.Location = new System.Drawing.Point(69, 5);
            this.dtpPurDate.Name = "dtpPurDate";
            this.dtpPurDate.Size = new System.Drawing.Size(111, 22);
            this.dtpPurDate.TabIndex = 37;
            // 
            // lblReference
            // 
            this.lblReference.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblReference.AutoSize = true;
            this.lblReference.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReference.Location = new System.Drawing.Point(182, 11);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(59, 14);
            this.lblReference.TabIndex = 38;
            this.lblReference.Text = "Issue Id";
            // 
            // label3
            // 
            this.label3.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 14);
            this.label3.TabIndex = 39;
            this.label3.Text = "Date ";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.txtIndentNo);
            this.panel3.Controls.Add(this.label13);
            this.panel3.Controls.Add(this.txtDCNumber);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.txtReason);
            this.panel3.Controls.Add(this.txtRef);
            this.panel3.Controls.Add(this.label9);
            this.panel3.Controls.Add(this.lstTech);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.txtTransId);
            this.panel3.Controls.Add(this.txtSerials);
            this.panel3.Controls.Add(this.dtpPurDate);
            this.panel3.Controls.Add(this.lblReference);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Location = new System.Drawing.Point(6, 39);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(896, 476);
            this.panel3.TabIndex = 41;
            // 
            // txtIndentNo
            // 
            this.txtIndentNo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIndentNo.Location = new System.Drawing.Point(717, 46);
            this.txtIndentNo.MaxLength = 100;
            this.txtIndentNo.Name = "txtIndentNo";
            this.txtIndentNo.Size = new System.Drawing.Size(138, 22);
            this.txtIndentNo.TabIndex = 54;
            // 
            // label13
            // 
            this.label13.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(637, 50);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 14);
            this.label13.TabIndex = 53;
            this.label13.Text = "Indent No";
            // 
            // txtDCNumber
            // 
            this.txtDCNumber.BackColor = System.Drawing.SystemColors.Control;
            this.txtDCNumber.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDCNumber.Location = new System.Drawing.Point(717, 5);
            this.txtDCNumber.MaxLength = 100;
            this.txtDCNumber.Name = "txtDCNumber";
            this.txtDCNumber.ReadOnly = true;
            this.txtDCNumber.Size = new System.Drawing.Size(138, 22);
            this.txtDCNumber.TabIndex = 52;
            // 
            // label11
            // 
            this.label11.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(661, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 14);
            this.label11.TabIndex = 51;
            this.label11.Text = "DC No";
            // 
            // txtReason
            // 
            this.txtReason.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReason.Location = new System.Drawing.Point(70, 48);
            this.txtReason.MaxLength = 100;
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(316, 22);
            this.txtReason.TabIndex = 50;
            // 
            // txtRef
            // 
            this.txtRef.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRef.Location = new System.Drawing.Point(482, 6);
            this.txtRef.MaxLength = 100;
            this.txtRef.Name = "txtRef";
            this.txtRef.Size = new System.Drawing.Size(138, 22);
            this.txtRef.TabIndex = 44;
            // 
            // label9
            // 
            this.label9.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(6, 51);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(58, 14);
            this.label9.TabIndex = 49;
            this.label9.Text = "Reason ";
            // 
            // lstTech
            // 
            this.lstTech.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstTech.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTech.FormattingEnabled = true;
            this.lstTech.Location = new System.Drawing.Point(482, 48);
            this.lstTech.Name = "lstTech";
            this.lstTech.Size = new System.Drawing.Size(149, 22);
            this.lstTech.TabIndex = 37;
            this.lstTech.SelectedIndexChanged += new System.EventHandler(this.lstTech_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(390, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 14);
            this.label4.TabIndex = 43;
            this.label4.Text = "Reference No";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(404, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 14);
            this.label1.TabIndex = 34;
            this.label1.Text = "Technician";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txtRemarks);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.txtSerialCount1);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.btnSerials);
            this.panel2.Controls.Add(this.txtMatCode);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.txtTotal);
            this.panel2.Controls.Add(this.txtRate);
            this.panel2.Controls.Add(this.btnUpdateRow);
            this.panel2.Controls.Add(this.dgItems);
            this.panel2.Controls.Add(this.lblUnit);
            this.panel2.Controls.Add(this.txtQty);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lstMaterial);
            this.panel2.Controls.Add(this.txtSerialCount);
            this.panel2.Controls.Add(this.lstUnit);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(10, 243);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(876, 220);
            this.panel2.TabIndex = 41;
            // 
            // txtRemarks
            // 
            this.txtRemarks.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.Location = new System.Drawing.Point(659, 22);
            this.txtRemarks.MaxLength = 12;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(189, 22);
            this.txtRemarks.TabIndex = 60;
            this.txtRemarks.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            // 
            // label14
            // 
            this.label14.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label14.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label14.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(653, 1);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(196, 19);
            this.label14.TabIndex = 61;
            this.label14.Text = "Remarks";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtSerialCount1
            // 
            this.txtSerialCount1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialCount1.Location = new System.Drawing.Point(1022, 20);
            this.txtSerialCount1.Name = "txtSerialCount1";
            this.txtSerialCount1.ReadOnly = true;
            this.txtSerialCount1.Size = new System.Drawing.Size(30, 22);
            this.txtSerialCount1.TabIndex = 59;
            this.txtSerialCount1.Text = "0";
            this.txtSerialCount1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSerialCount1.Visible = false;
            // 
            // label10
            // 
            this.label10.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label10.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(564, 1);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 19);
            this.label10.TabIndex = 58;
            this.label10.Text = "Serials";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSerials
            // 
            this.btnSerials.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSerials.Location = new System.Drawing.Point(631, 24);
            this.btnSerials.Name = "btnSerials";
            this.btnSerials.Size = new System.Drawing.Size(25, 18);
            this.btnSerials.TabIndex = 57;
            this.btnSerials.Text = "\' \' \'";
            this.btnSerials.UseVisualStyleBackColor = true;
            this.btnSerials.Click += new System.EventHandler(this.btnSerials_Click);
            // 
            // txtMatCode
            // 
            this.txtMatCode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMatCode.Location = new System.Drawing.Point(319, 23);
            this.txtMatCode.MaxLength = 100;
            this.txtMatCode.Name = "txtMatCode";
            this.txtMatCode.Size = new System.Drawing.Size(89, 22);
            this.txtMatCode.TabIndex = 45;
            // 
            // label8
            // 
            this.label8.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label8.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(299, 1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(122, 19);
            this.label8.TabIndex = 45;
            this.label8.Text = "MatCode";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(648, 286);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 14);
            this.label7.TabIndex = 44;
            this.label7.Text = "Total Amount";
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtTotal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(743, 283);
            this.txtTotal.MaxLength = 12;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(104, 22);
            this.txtTotal.TabIndex = 43;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTotal.Visible = false;
            // 
            // txtRate
            // 
            this.txtRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRate.Location = new System.Drawing.Point(903, 28);
            this.txtRate.MaxLength = 12;
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(23, 22);
            this.txtRate.TabIndex = 36;
            this.txtRate.Text = "0.0";
            this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRate.Visible = false;
            // 
            // btnUpdateRow
            // 
            this.btnUpdateRow.Location = new System.Drawing.Point(849, 21);
            this.btnUpdateRow.Name = "btnUpdateRow";
            this.btnUpdateRow.Size = new System.Drawing.Size(20, 23);
            this.btnUpdateRow.TabIndex = 33;
            this.btnUpdateRow.Text = ">";
            this.btnUpdateRow.UseVisualStyleBackColor = true;
            this.btnUpdateRow.Click += new System.EventHandler(this.btnUpdateRow_Click);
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
            this.dgItems.Location = new System.Drawing.Point(-1, 51);
            this.dgItems.MultiSelect = false;
            this.dgItems.Name = "dgItems";
            this.dgItems.ReadOnly = true;
            this.dgItems.RowHeadersVisible = false;
            this.dgItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgItems.Size = new System.Drawing.Size(849, 155);
            this.dgItems.TabIndex = 32;
            this.dgItems.TabStop = false;
            this.dgItems.SelectionChanged += new System.EventHandler(this.dgItems_SelectionChanged);
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblUnit.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblUnit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(412, 1);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(77, 19);
            this.lblUnit.TabIndex = 31;
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(488, 23);
            this.txtQty.MaxLength = 12;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(82, 22);
            this.txtQty.TabIndex = 26;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(904, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(22, 19);
            this.label2.TabIndex = 29;
            this.label2.Text = "Rate";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Visible = false;
            // 
            // lstMaterial
            // 
            this.lstMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.lstMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstMaterial.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstMaterial.FormattingEnabled = true;
            this.lstMaterial.Location = new System.Drawing.Point(2, 23);
            this.lstMaterial.Name = "lstMaterial";
            this.lstMaterial.Size = new System.Drawing.Size(314, 22);
            this.lstMaterial.TabIndex = 24;
            this.lstMaterial.SelectedIndexChanged += new System.EventHandler(this.lstMaterial_SelectedIndexChanged);
            // 
            // txtSerialCount
            // 
            this.txtSerialCount.Enabled = false;
            this.txtSerialCount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialCount.Location = new System.Drawing.Point(571, 23);
            this.txtSerialCount.Name = "txtSerialCount";
            this.txtSerialCount.ReadOnly = true;
            this.txtSerialCount.Size = new System.Drawing.Size(58, 22);
            this.txtSerialCount.TabIndex = 27;
            this.txtSerialCount.Text = "0";
            this.txtSerialCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lstUnit
            // 
            this.lstUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstUnit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstUnit.FormattingEnabled = true;
            this.lstUnit.Location = new System.Drawing.Point(410, 23);
            this.lstUnit.Name = "lstUnit";
            this.lstUnit.Size = new System.Drawing.Size(74, 22);
            this.lstUnit.TabIndex = 25;
            // 
            // label6
            // 
            this.label6.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(488, 1);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 19);
            this.label6.TabIndex = 28;
            this.label6.Text = "Quantity";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(2, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(333, 19);
            this.label5.TabIndex = 30;
            this.label5.Text = "Material";
            // 
            // txtSerials
            // 
            this.txtSerials.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerials.Location = new System.Drawing.Point(873, 10);
            this.txtSerials.Name = "txtSerials";
            this.txtSerials.ReadOnly = true;
            this.txtSerials.Size = new System.Drawing.Size(12, 22);
            this.txtSerials.TabIndex = 42;
            this.txtSerials.Text = "0";
            this.txtSerials.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSerials.Visible = false;
            // 
            // frmMaterialIssue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.ClientSize = new System.Drawing.Size(908, 511);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.toolStrip2);
            this.Name = "frmMaterialIssue";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmMaterialIssue";
            this.Load += new System.EventHandler(this.frmMaterialIssue_Load);
            this.Enter += new System.EventHandler(this.CustomerSearch_Click_1);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TextBox lblCustId;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblContacts;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripComboBox lstSearchFields;
        private System.Windows.Forms.ToolStripTextBox txtSearchText;
        private System.Windows.Forms.ToolStripButton CustomerSearch;
        private System.Windows.Forms.ToolStripComboBox lstArea;
        private System.Windows.Forms.ToolStripComboBox lstProfession;
        private System.Windows.Forms.ToolStripComboBox lstZone;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripRefresh;
        private System.Windows.Forms.ToolStripButton AddCustomer;
        private System.Windows.Forms.ToolStripButton editCustomer;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton Add;
        private System.Windows.Forms.ToolStripButton Edit;
        private System.Windows.Forms.ToolStripButton Save;
        private System.Windows.Forms.ToolStripButton Delete;
        private System.Windows.Forms.ToolStripButton Find;
        private System.Windows.Forms.ToolStripComboBox lstSupplier;
        private System.Windows.Forms.ToolStripButton SupplierSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.TextBox txtTransId;
        private System.Windows.Forms.DateTimePicker dtpPurDate;
        internal System.Windows.Forms.Label lblReference;
        internal System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnUpdateRow;
        private System.Windows.Forms.DataGridView dgItems;
        internal System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.ComboBox lstMaterial;
        private System.Windows.Forms.TextBox txtSerialCount;
        private System.Windows.Forms.ComboBox lstUnit;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtSerials;
        private System.Windows.Forms.TextBox txtRef;
        internal System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.ComboBox lstTech;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.TextBox txtMatCode;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtReason;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnSerials;
        private System.Windows.Forms.TextBox txtSerialCount1;
        private System.Windows.Forms.TextBox txtIndentNo;
        internal System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtDCNumber;
        internal System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtRemarks;
        internal System.Windows.Forms.Label label14;
    }
}
