namespace ServiceCentre
{
    partial class frmAccessLevels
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lstAccessLevels = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.AddAccessLevel = new System.Windows.Forms.ToolStripButton();
            this.EditAccessLevel = new System.Windows.Forms.ToolStripButton();
            this.tlSave = new System.Windows.Forms.ToolStripButton();
            this.DeleteAccessLevel = new System.Windows.Forms.ToolStripButton();
            this.lstFunctions = new System.Windows.Forms.CheckedListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lstAccSeletion = new System.Windows.Forms.CheckBox();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Access Levels";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // lstAccessLevels
            // 
            this.lstAccessLevels.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstAccessLevels.FormattingEnabled = true;
            this.lstAccessLevels.ItemHeight = 14;
            this.lstAccessLevels.Location = new System.Drawing.Point(6, 33);
            this.lstAccessLevels.Name = "lstAccessLevels";
            this.lstAccessLevels.Size = new System.Drawing.Size(187, 242);
            this.lstAccessLevels.TabIndex = 0;
            this.lstAccessLevels.SelectedIndexChanged += new System.EventHandler(this.lstAccessLevels_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(201, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.TabIndex = 110;
            this.label2.Text = "Functions";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddAccessLevel,
            this.EditAccessLevel,
            this.tlSave,
            this.DeleteAccessLevel});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(547, 25);
            this.toolStrip1.TabIndex = 7;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // AddAccessLevel
            // 
            this.AddAccessLevel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.AddAccessLevel.Image = global::ServiceCentre.Properties.Resources.Document;
            this.AddAccessLevel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddAccessLevel.Name = "AddAccessLevel";
            this.AddAccessLevel.Size = new System.Drawing.Size(23, 22);
            this.AddAccessLevel.Text = "toolStripButton1";
            this.AddAccessLevel.Click += new System.EventHandler(this.AddAccessLevel_Click);
            // 
            // EditAccessLevel
            // 
            this.EditAccessLevel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.EditAccessLevel.Image = global::ServiceCentre.Properties.Resources.Comment;
            this.EditAccessLevel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditAccessLevel.Name = "EditAccessLevel";
            this.EditAccessLevel.Size = new System.Drawing.Size(23, 22);
            this.EditAccessLevel.Text = "toolStripButton1";
            this.EditAccessLevel.Click += new System.EventHandler(this.EditAccessLevel_Click);
            // 
            // tlSave
            // 
            this.tlSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tlSave.Image = global::ServiceCentre.Properties.Resources.Save;
            this.tlSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tlSave.Name = "tlSave";
            this.tlSave.Size = new System.Drawing.Size(23, 22);
            this.tlSave.Text = "toolStripButton2";
            this.tlSave.Click += new System.EventHandler(this.tlSave_Click);
            // 
            // DeleteAccessLevel
            // 
            this.DeleteAccessLevel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DeleteAccessLevel.Image = global::ServiceCentre.Properties.Resources.Delete;
            this.DeleteAccessLevel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteAccessLevel.Name = "DeleteAccessLevel";
            this.DeleteAccessLevel.Size = new System.Drawing.Size(23, 22);
            this.DeleteAccessLevel.Text = "toolStripButton3";
            this.DeleteAccessLevel.Click += new System.EventHandler(this.DeleteAccessLevel_Click);
            // 
            // lstFunctions
            // 
            this.lstFunctions.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstFunctions.FormattingEnabled = true;
            this.lstFunctions.Location = new System.Drawing.Point(204, 33);
            this.lstFunctions.Name = "lstFunctions";
            this.lstFunctions.Size = new System.Drawing.Size(301, 242);
            this.lstFunctions.TabIndex = 1;
            this.lstFunctions.SelectedIndexChanged += new System.EventHandler(this.lstFunctions_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lstAccSeletion);
            this.panel1.Controls.Add(this.lstAccessLevels);
            this.panel1.Controls.Add(this.lstFunctions);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(12, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(523, 291);
            this.panel1.TabIndex = 9;
            // 
            // lstAccSeletion
            // 
            this.lstAccSeletion.AutoSize = true;
            this.lstAccSeletion.Location = new System.Drawing.Point(273, 17);
            this.lstAccSeletion.Name = "lstAccSeletion";
            this.lstAccSeletion.Size = new System.Drawing.Size(15, 14);
            this.lstAccSeletion.TabIndex = 3;
            this.lstAccSeletion.UseVisualStyleBackColor = true;
            this.lstAccSeletion.CheckedChanged += new System.EventHandler(this.lstAccSeletion_CheckedChanged);
            // 
            // frmAccessLevels
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(547, 341);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.MaximizeBox = false;
            this.Name = "frmAccessLevels";
            this.Text = "Access Management";
            this.Load += new System.EventHandler(this.frmAccessLevels_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lstAccessLevels;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton AddAccessLevel;
        private System.Windows.Forms.ToolStripButton EditAccessLevel;
        private System.Windows.Forms.ToolStripButton tlSave;
        private System.Windows.Forms.ToolStripButton DeleteAccessLevel;
        private System.Windows.Forms.CheckedListBox lstFunctions;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox lstAccSeletion;
    }
}
