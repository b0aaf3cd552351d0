using System.ComponentModel;
using System.Windows.Forms;
namespace ServiceCentre
{
    partial class frmServicesEditor
    {
        private IContainer components = null;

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
            this.grpServicesRendered = new System.Windows.Forms.GroupBox();
            this.chkSerBillable = new System.Windows.Forms.CheckBox();
            this.lstServiceItems = new System.Windows.Forms.ComboBox();
            this.btnServiceUpdateRow = new System.Windows.Forms.Button();
            this.txtSerQty = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dgServiceItems = new System.Windows.Forms.DataGridView();
            this.btnOK = new System.Windows.Forms.Button();
            this.grpServicesRendered.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgServiceItems)).BeginInit();
            this.SuspendLayout();
            // 
            // grpServicesRendered
            // 
            this.grpServicesRendered.Controls.Add(this.chkSerBillable);
            this.grpServicesRendered.Controls.Add(this.lstServiceItems);
            this.grpServicesRendered.Controls.Add(this.btnServiceUpdateRow);
            this.grpServicesRendered.Controls.Add(this.txtSerQty);
            this.grpServicesRendered.Controls.Add(this.label2);
            this.grpServicesRendered.Controls.Add(this.label3);
            this.grpServicesRendered.Controls.Add(this.label4);
            this.grpServicesRendered.Controls.Add(this.dgServiceItems);
            this.grpServicesRendered.Location = new System.Drawing.Point(12, 12);
            this.grpServicesRendered.Name = "grpServicesRendered";
            this.grpServicesRendered.Size = new System.Drawing.Size(502, 221);
            this.grpServicesRendered.TabIndex = 50;
            this.grpServicesRendered.TabStop = false;
            // 
            // chkSerBillable
            // 
            this.chkSerBillable.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkSerBillable.FlatAppearance.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.chkSerBillable.Location = new System.Drawing.Point(393, 39);
            this.chkSerBillable.Name = "chkSerBillable";
            this.chkSerBillable.Size = new System.Drawing.Size(80, 20);
            this.chkSerBillable.TabIndex = 25;
            this.chkSerBillable.TabStop = false;
            this.chkSerBillable.UseVisualStyleBackColor = true;
            this.chkSerBillable.CheckedChanged += new System.EventHandler(this.chkSerBillable_CheckedChanged);
            // 
            // lstServiceItems
            // 
            this.lstServiceItems.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.lstServiceItems.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstServiceItems.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstServiceItems.FormattingEnabled = true;
            this.lstServiceItems.Location = new System.Drawing.Point(6, 37);
            this.lstServiceItems.Name = "lstServiceItems";
            this.lstServiceItems.Size = new System.Drawing.Size(282, 22);
            this.lstServiceItems.TabIndex = 23;
            this.lstServiceItems.TabStop = false;
            this.lstServiceItems.SelectedIndexChanged += new System.EventHandler(this.lstServiceItems_SelectedIndexChanged);
            // 
            // btnServiceUpdateRow
            // 
            this.btnServiceUpdateRow.Location = new System.Drawing.Point(475, 37);
            this.btnServiceUpdateRow.Name = "btnServiceUpdateRow";
            this.btnServiceUpdateRow.Size = new System.Drawing.Size(20, 23);
            this.btnServiceUpdateRow.TabIndex = 26;
            this.btnServiceUpdateRow.Text = ">";
            this.btnServiceUpdateRow.UseVisualStyleBackColor = true;
            this.btnServiceUpdateRow.Click += new System.EventHandler(this.btnServiceUpdateRow_Click);
            // 
            // txtSerQty
            // 
            this.txtSerQty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerQty.Location = new System.Drawing.Point(287, 37);
            this.txtSerQty.MaxLength = 12;
            this.txtSerQty.Name = "txtSerQty";
            this.txtSerQty.Size = new System.Drawing.Size(99, 22);
            this.txtSerQty.TabIndex = 24;
            this.txtSerQty.TabStop = false;
            this.txtSerQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSerQty.TextChanged += new System.EventHandler(this.txtSerQty_TextChanged);
            // 
            // label2
            // 
            this.label2.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(386, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 19);
            this.label2.TabIndex = 29;
            this.label2.Text = "Billable";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label3.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(287, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 19);
            this.label3.TabIndex = 27;
            this.label3.Text = "Quantity";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label4.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(6, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(281, 19);
            this.label4.TabIndex = 28;
            this.label4.Text = "Service";
            // 
            // dgServiceItems
            // 
            this.dgServiceItems.AllowUserToAddRows = false;
            this.dgServiceItems.AllowUserToDeleteRows = false;
            this.dgServiceItems.AllowUserToOrderColumns = true;
            this.dgServiceItems.AllowUserToResizeColumns = false;
            this.dgServiceItems.AllowUserToResizeRows = false;
            this.dgServiceItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgServiceItems.ColumnHeadersVisible = false;
            this.dgServiceItems.Location = new System.Drawing.Point(6, 65);
            this.dgServiceItems.MultiSelect = false;
            this.dgServiceItems.Name = "dgServiceItems";
            this.dgServiceItems.ReadOnly = true;
            this.dgServiceItems.RowHeadersVisible = false;
            this.dgServiceItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgServiceItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgServiceItems.Size = new System.Drawing.Size(489, 150);
            this.dgServiceItems.TabIndex = 22;
            this.dgServiceItems.TabStop = false;
            this.dgServiceItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgServiceItems_CellContentClick);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(439, 239);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 54;
            this.btnOK.Text = "Save";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmServicesEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 267);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.grpServicesRendered);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmServicesEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Services Rendered";
            this.Load += new System.EventHandler(this.frmServicesEditor_Load);
            this.grpServicesRendered.ResumeLayout(false);
            this.grpServicesRendered.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgServiceItems)).EndInit();
            this.ResumeLayout(false);

        }

        private GroupBox grpServicesRendered;
        private CheckBox chkSerBillable;
        private ComboBox lstServiceItems;
        private Button btnServiceUpdateRow;
        private TextBox txtSerQty;
        internal Label label2;
        internal Label label3;
        internal Label label4;
        private Button btnOK;
        public DataGridView dgServiceItems;
    }
}
