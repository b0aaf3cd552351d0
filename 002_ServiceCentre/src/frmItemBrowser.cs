/*
 * Runs the query it is given, shows the result in a read-only grid where one whole row is selected
 * at a time, and hands back the first cell of the chosen row. Load binds the query result to the
 * grid. OK, or a double-click on a data row, copies the cell into SelectedValue1 and closes;
 * Cancel or Escape clears it and closes. No DialogResult is set, so callers tell a pick from a
 * cancel by SelectedValue1 alone.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceCentre
{
    /// <summary>
    /// Lists the rows of the query it is given and lets the user pick one. The first column of
    /// the picked row comes back in SelectedValue1 (the callers put the record's id first);
    /// closing without a pick leaves it null.
    /// </summary>
    public class frmItemBrowser : Form
    {
        private IContainer components;

        private DataGridView dgItems;

        private Button btnOk;

        private Button btnCancel;

        /// <summary>
        /// Null until OK or a double-click finds a current row.
        /// </summary>
        public object SelectedValue1;

        /// <summary>
        /// SQL text run unchanged when the form loads.
        /// </summary>
        private string Query = "";

        public frmItemBrowser(string pQuery)
        {
            Query = pQuery;
            InitializeComponent();
            KeyUp += frmItemBrowser_KeyUp;
            dgItems.CellDoubleClick += dgItems_CellDoubleClick;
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
            dgItems = new DataGridView();
            btnOk = new Button();
            btnCancel = new Button();
            ((ISupportInitialize)dgItems).BeginInit();
            SuspendLayout();
            dgItems.AllowUserToAddRows = false;
            dgItems.AllowUserToDeleteRows = false;
            dgItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgItems.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dgItems.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgItems.Location = new Point(0, 0);
            dgItems.MultiSelect = false;
            dgItems.Name = "dgItems";
            dgItems.ReadOnly = true;
            dgItems.RowHeadersWidth = 20;
            dgItems.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgItems.Size = new Size(560, 330);
            dgItems.TabIndex = 0;
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnOk.Location = new Point(12, 338);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Location = new Point(473, 338);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(560, 367);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(dgItems);
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmItemBrowser";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Browser";
            Load += frmItemBrowser_Load;
            ((ISupportInitialize)dgItems).EndInit();
            ResumeLayout(false);
        }

        private void frmItemBrowser_Load(object sender, EventArgs e)
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                // The business layer is disposed right after the fill; the returned table stays
                // bound to the grid.
                dgItems.DataSource = bl.fillDataTable(Query);
            }
            // Focusing the grid lets the arrow keys move through rows at once.
            dgItems.Focus();
        }

        /// <summary>
        /// KeyPreview is on, so Escape closes without a pick even while the grid has focus.
        /// </summary>
        private void frmItemBrowser_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(null, null);
            }
        }

        private void dgItems_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, so double-clicking a header does not count as
            // a pick.
            if (e.RowIndex >= 0)
            {
                btnOk_Click(null, null);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // An empty result has no current row, so OK closes and leaves SelectedValue1
            // unchanged.
            if (dgItems.CurrentRow != null && dgItems.ColumnCount > 0)
            {
                SelectedValue1 = dgItems.CurrentRow.Cells[0].Value;
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cleared so a value picked earlier on this instance does not survive a cancel.
            SelectedValue1 = null;
            Close();
        }
    }
}
