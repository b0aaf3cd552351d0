using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceCentre
{
    /// <summary>
    /// The supplier master: the suppliers are listed by name, names can be changed and new ones
    /// typed into the blank last row. Save writes the list and closes; the caller then reloads
    /// its supplier lists.
    /// </summary>
    public class frmSuppliers : Form
    {
        private IContainer components;

        private DataGridView dgSuppliers;

        private Button btnSave;

        private Button btnClose;

        private DataTable dtSuppliers;

        public frmSuppliers()
        {
            InitializeComponent();
            KeyUp += frmSuppliers_KeyUp;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            dgSuppliers = new DataGridView();
            btnSave = new Button();
            btnClose = new Button();
            ((ISupportInitialize)dgSuppliers).BeginInit();
            SuspendLayout();
            dgSuppliers.AllowUserToDeleteRows = false;
            dgSuppliers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgSuppliers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgSuppliers.Location = new Point(0, 0);
            dgSuppliers.MultiSelect = false;
            dgSuppliers.Name = "dgSuppliers";
            dgSuppliers.RowHeadersWidth = 20;
            dgSuppliers.Size = new Size(400, 300);
            dgSuppliers.TabIndex = 0;
            btnSave.Location = new Point(12, 308);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 23);
            btnSave.TabIndex = 1;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            btnClose.Location = new Point(313, 308);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 2;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(400, 337);
            Controls.Add(btnClose);
            Controls.Add(btnSave);
            Controls.Add(dgSuppliers);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSuppliers";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Suppliers";
            Load += frmSuppliers_Load;
            ((ISupportInitialize)dgSuppliers).EndInit();
            ResumeLayout(false);
        }

        private void frmSuppliers_Load(object sender, EventArgs e)
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                dtSuppliers = bl.getSupplierDT();
            }
            // The fallback columns let the column lookups below work when no table comes back.
            if (dtSuppliers == null)
            {
                dtSuppliers = new DataTable();
                dtSuppliers.Columns.Add("SupplierId", typeof(long));
                dtSuppliers.Columns.Add("SupplierName", typeof(string));
            }
            // uploadDataTable writes to the table named by the DataTable.
            dtSuppliers.TableName = "Suppliers";
            dgSuppliers.DataSource = dtSuppliers;
            dgSuppliers.Columns["SupplierId"].ReadOnly = true;
            dgSuppliers.Columns["SupplierId"].HeaderText = "Id";
            dgSuppliers.Columns["SupplierId"].FillWeight = 25;
            dgSuppliers.Columns["SupplierName"].HeaderText = "Supplier Name";
        }

        private void frmSuppliers_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Rows without a name are left out. A new row gets the next id after the highest one
        /// stored; existing rows keep theirs and are rewritten with the name shown.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited so its value is in dtSuppliers before the rows
            // are copied.
            dgSuppliers.EndEdit();
            if (!BusinessLayer.confirmSave())
                return;
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataRow last = bl.fillDataRow("SELECT isnull(max(SupplierId),0) FROM Suppliers (nolock)");
                // An empty table gives 0, so the first new supplier gets id 1; if the highest
                // stored id is 7, two new rows get 8 and 9.
                long nextId = last == null ? 0 : CF.longOf(last[0]);
                DataTable dt = dtSuppliers.Clone();
                foreach (DataRow dr in dtSuppliers.Rows)
                {
                    // The Deleted check must come first, because reading a field of a deleted row
                    // throws.
                    if (dr.RowState == DataRowState.Deleted || CF.stringOf(dr["SupplierName"]).Trim() == "")
                        continue;
                    // New rows have no id yet; the assigned id is also written back into the
                    // grid's row.
                    if (CF.longOf(dr["SupplierId"]) <= 0)
                        dr["SupplierId"] = ++nextId;
                    dt.Rows.Add(dr["SupplierId"], CF.stringOf(dr["SupplierName"]).Trim());
                }
                // With no named rows nothing is uploaded and the form just closes; an upload
                // result of 0 keeps the form open.
                if (dt.Rows.Count > 0 && bl.uploadDataTable(dt, "SupplierId", "SupplierName") == 0)
                {
                    BusinessLayer.showMessageExclamation("Unable to update record..");
                    return;
                }
            }
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
