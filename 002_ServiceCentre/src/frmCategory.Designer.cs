namespace ServiceCentre
{
    partial class frmCategory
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCategory));
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblUpdated = new System.Windows.Forms.Label();
            this.lblBranchID = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.addMaster = new System.Windows.Forms.ToolStripButton();
            this.editMaster = new System.Windows.Forms.ToolStripButton();
            this.tlSave = new System.Windows.Forms.ToolStripButton();
            this.deleteMaster = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlFirst = new System.Windows.Forms.ToolStripButton();
            this.tlPrev = new System.Windows.Forms.ToolStripButton();
            this.tlNext = new System.Windows.Forms.ToolStripButton();
            this.tlLast = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstZone = new System.Windows.Forms.ComboBox();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(91, 32);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(228, 20);
            this.txtDesc.TabIndex = 2;
            this.txtDesc.TextChanged += new System.EventHandler(this.txtDesc_TextChanged);
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(91, 7);
            this.txtCode.Name = "txtCode";
            this.txtCode.ReadOnly = true;
            this.txtCode.Size = new System.Drawing.Size(104, 20);
            this.txtCode.TabIndex = 2;
            this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.Location = new System.Drawing.Point(7, 9);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(40, 14);
            this.lblCode.TabIndex = 3;
            this.lblCode.Text = "Code";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(7, 34);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 3;
            this.label1.Text = "Description";
            // 
            // lblUpdated
            // 
            this.lblUpdated.AutoSize = true;
            this.lblUpdated.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdated.Location = new System.Drawing.Point(12, 29);
            this.lblUpdated.Name = "lblUpdated";
            this.lblUpdated.Size = new System.Drawing.Size(61, 14);
            this.lblUpdated.TabIndex = 3;
            this.lblUpdated.Text = "Updated";
            this.lblUpdated.Visible = false;
            // 
            // lblBranchID
            // 
            this.lblBranchID.AutoSize = true;
            this.lblBranchID.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBranchID.Location = new System.Drawing.Point(262, 29);
            this.lblBranchID.Name = "lblBranchID";
            this.lblBranchID.Size = new System.Drawing.Size(64, 14);
            this.lblBranchID.TabIndex = 3;
            this.lblBranchID.Text = "BranchID";
            this.lblBranchID.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addMaster,
            this.editMaster,
            this.tlSave,
            this.deleteMaster,
            this.bindingNavigatorSeparator1,
            this.tlFirst,
            this.tlPrev,
            this.tlNext,
            this.tlLast,
            this.bindingNavigatorSeparator2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(338, 38);
            this.toolStrip1.TabIndex = 14;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // addMaster
            // 
            this.addMaster.Image = ((System.Drawing.Image)(resources.GetObject("addMaster.Image")));
            this.addMaster.Name = "addMaster";
            this.addMaster.RightToLeftAutoMirrorImage = true;
            this.addMaster.Size = new System.Drawing.Size(35, 35);
            this.addMaster.Text = "&New";
            this.addMaster.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.addMaster.Click += new System.EventHandler(this.addMaster_Click);
            // 
            // editMaster
            // 
            this.editMaster.Image = global::ServiceCentre.Properties.Resources.Comment;
            this.editMaster.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editMaster.Name = "editMaster";
            this.editMaster.Size = new System.Drawing.Size(31, 35);
            this.editMaster.Text = "&Edit";
            this.editMaster.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.editMaster.Click += new System.EventHandler(this.editMaster_Click);
            // 
            // tlSave
            // 
            this.tlSave.Image = global::ServiceCentre.Properties.Resources.Save;
            this.tlSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlSave.Name = "tlSave";
            this.tlSave.Size = new System.Drawing.Size(35, 35);
            this.tlSave.Text = "&Save";
            this.tlSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tlSave.Click += new System.EventHandler(this.tlSave_Click);
            // 
            // deleteMaster
            // 
            this.deleteMaster.Image = ((System.Drawing.Image)(resources.GetObject("deleteMaster.Image")));
            this.deleteMaster.Name = "deleteMaster";
            this.deleteMaster.RightToLeftAutoMirrorImage = true;
            this.deleteMaster.Size = new System.Drawing.Size(44, 35);
            this.deleteMaster.Text = "&Delete";
            this.deleteMaster.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.deleteMaster.Click += new System.EventHandler(this.deleteMaster_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // tlFirst
            // 
            this.tlFirst.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlFirst.Image = ((System.Drawing.Image)(resources.GetObject("tlFirst.Image")));
            this.tlFirst.Name = "tlFirst";
            this.tlFirst.RightToLeftAutoMirrorImage = true;
            this.tlFirst.Size = new System.Drawing.Size(23, 35);
            this.tlFirst.Text = "Move first";
            this.tlFirst.Click += new System.EventHandler(this.tlFirst_Click);
            // 
            // tlPrev
            // 
            this.tlPrev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlPrev.Image = ((System.Drawing.Image)(resources.GetObject("tlPrev.Image")));
            this.tlPrev.Name = "tlPrev";
            this.tlPrev.RightToLeftAutoMirrorImage = true;
            this.tlPrev.Size = new System.Drawing.Size(23, 35);
            this.tlPrev.Text = "Move previous";
            this.tlPrev.Click += new System.EventHandler(this.tlPrev_Click);
            // 
            // tlNext
            // 
            this.tlNext.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlNext.Image = ((System.Drawing.Image)(resources.GetObject("tlNext.Image")));
            this.tlNext.Name = "tlNext";
            this.tlNext.RightToLeftAutoMirrorImage = true;
            this.tlNext.Size = new System.Drawing.Size(23, 35);
            this.tlNext.Text = "Move next";
            this.tlNext.Click += new System.EventHandler(this.tlNext_Click);
            // 
            // tlLast
            // 
            this.tlLast.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlLast.Image = ((System.Drawing.Image)(resources.GetObject("tlLast.Image")));
            this.tlLast.Name = "tlLast";
            this.tlLast.RightToLeftAutoMirrorImage = true;
            this.tlLast.Size = new System.Drawing.Size(23, 35);
            this.tlLast.Text = "Move last";
            this.tlLast.Click += new System.EventHandler(this.tlLast_Click);
            // 
            // bindingNavigatorSeparator2
            // 
            this.bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            this.bindingNavigatorSeparator2.Size = new System.Drawing.Size(6, 38);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lstZone);
            this.panel1.Controls.Add(this.txtCode);
            this.panel1.Controls.Add(this.txtDesc);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblCode);
            this.panel1.Location = new System.Drawing.Point(0, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(337, 58);
            this.panel1.TabIndex = 15;
            // 
            // lstZone
            // 
            this.lstZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstZone.FormattingEnabled = true;
            this.lstZone.Location = new System.Drawing.Point(91, 7);
            this.lstZone.Name = "lstZone";
            this.lstZone.Size = new System.Drawing.Size(134, 21);
            this.lstZone.TabIndex = 34;
            // 
            // frmCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(338, 121);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lblBranchID);
            this.Controls.Add(this.lblUpdated);
            this.Name = "frmCategory";
            this.Text = "frmCategory";
            this.Load += new System.EventHandler(this.frmCategory_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblUpdated;
        private System.Windows.Forms.Label lblBranchID;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton addMaster;
        private System.Windows.Forms.ToolStripButton editMaster;
        private System.Windows.Forms.ToolStripButton tlSave;
        private System.Windows.Forms.ToolStripButton deleteMaster;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton tlFirst;
        private System.Windows.Forms.ToolStripButton tlPrev;
        private System.Windows.Forms.ToolStripButton tlNext;
        private System.Windows.Forms.ToolStripButton tlLast;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ComboBox lstZone;
    }
}
