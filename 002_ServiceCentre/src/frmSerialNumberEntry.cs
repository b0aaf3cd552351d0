/*
 * A modal dialog collects up to MaxRows serial numbers in a one-column grid and returns them
 * through public fields. The caller passes a pipe-separated list in Serials. Load splits that list
 * into numbered rows. Each edit is checked against the other rows for a case-insensitive
 * duplicate. OK joins the non-blank trimmed values with '|' and sets MaxRows to their count.
 * Cancel or Escape sets Cancelled instead and leaves Serials and MaxRows as they were passed in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceCentre
{
    public class frmSerialNumberEntry : Form
    {
        private IContainer components;

        private DataGridView dgSerials;

        private DataGridViewTextBoxColumn SerialNum;

        private Button btnCancel;

        private Button btnOk;

        /// <summary>
        /// On entry, the number of grid rows to show; after OK, the count of non-blank serials
        /// returned.
        /// </summary>
        public int MaxRows;

        public string Serials = "";

        /// <summary>
        /// Set only by Cancel or Escape; closing through the title bar leaves it false with Serials
        /// unchanged.
        /// </summary>
        public bool Cancelled;

        private bool isReceipt;

        private string MCode = "";

        private MaterialTrackingType MTrackType = MaterialTrackingType.Purchase;

        private long TechnicianId;

        public frmSerialNumberEntry(int pMaxRows, string pSerials, string pMaterialCode, MaterialTrackingType pMtt, bool pIsReceipt, long pTechnicianId)
        {
            MaxRows = pMaxRows;
            Serials = pSerials;
            isReceipt = pIsReceipt;
            MCode = pMaterialCode;
            MTrackType = pMtt;
            TechnicianId = pTechnicianId;
            init();
        }

        /// <summary>
        /// This overload leaves MTrackType at Purchase, so the OK button's stored-serial check
        /// still runs.
        /// </summary>
        public frmSerialNumberEntry(int pMaxRows, string pSerials, string pMaterialCode)
        {
            MaxRows = pMaxRows;
            Serials = pSerials;
            MCode = pMaterialCode;
            init();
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
            dgSerials = new DataGridView();
            SerialNum = new DataGridViewTextBoxColumn();
            btnCancel = new Button();
            btnOk = new Button();
            ((ISupportInitialize)dgSerials).BeginInit();
            SuspendLayout();
            dgSerials.AllowUserToAddRows = false;
            dgSerials.AllowUserToDeleteRows = false;
            dgSerials.AllowUserToResizeColumns = false;
            dgSerials.AllowUserToResizeRows = false;
            dgSerials.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgSerials.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgSerials.ColumnHeadersVisible = false;
            dgSerials.Columns.AddRange(new DataGridViewColumn[] { SerialNum });
            dgSerials.Location = new Point(0, 0);
            dgSerials.MultiSelect = false;
            dgSerials.Name = "dgSerials";
            dgSerials.RowHeadersWidth = 35;
            dgSerials.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dgSerials.ScrollBars = ScrollBars.Vertical;
            dgSerials.Size = new Size(292, 220);
            dgSerials.TabIndex = 0;
            SerialNum.HeaderText = "SerialNum";
            SerialNum.MaxInputLength = 25;
            SerialNum.Name = "SerialNum";
            btnCancel.Location = new Point(205, 226);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            btnOk.Location = new Point(12, 226);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 1;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(292, 255);
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Controls.Add(dgSerials);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSerialNumberEntry";
            ShowInTaskbar = false;
            Text = "Serial Numbers";
            Load += frmSerialNumberEntry_Load;
            ((ISupportInitialize)dgSerials).EndInit();
            ResumeLayout(false);
        }

        private void init()
        {
            InitializeComponent();
            KeyUp += frmSerialNumberEntry_KeyUp;
            FormClosing += frmSerialNumberEntry_FormClosing;
            dgSerials.CellEndEdit += dgSerials_CellEndEdit;
        }

        private void dgSerials_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Blank entries return early, so any number of empty rows never clash as duplicates.
            if (e.RowIndex >= 0)
            {
                string str = CF.stringOf(dgSerials.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                if (str.Trim() == "")
                {
                    return;
                }
                for (int i = 0; i < dgSerials.Rows.Count; i++)
                {
                    // Matching ignores case and surrounding spaces, so "ab1 " clashes with "AB1";
                    // the cell just edited is cleared, not the earlier one.
                    if (i != e.RowIndex && CF.stringOf(dgSerials.Rows[i].Cells[0].Value).ToLower().Trim() == str.ToLower().Trim())
                    {
                        BusinessLayer.showMessageExclamation("Serial number already exists in this list.");
                        dgSerials.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                        return;
                    }
                }
            }
        }

        private void frmSerialNumberEntry_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void frmSerialNumberEntry_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // KeyPreview is on, so Escape reaches the form even while the grid has focus.
                btnCancel_Click(null, null);
            }
        }

        private void frmSerialNumberEntry_Load(object sender, EventArgs e)
        {
            string[] strArray;
            int i;
            if (Serials.Trim() != "")
            {
                strArray = Serials.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                i = 0;
                // All MaxRows rows are created first; incoming serials beyond MaxRows are dropped
                // by the break below.
                dgSerials.Rows.Add(MaxRows);
                foreach (string str in strArray)
                {
                    dgSerials.Rows[i].Cells[0].Value = str;
                    // Row headers show 1-based positions; the following loop numbers the rows left
                    // empty.
                    dgSerials.Rows[i].HeaderCell.Value = (i + 1).ToString().Trim();
                    i++;
                    if (i >= MaxRows)
                    {
                        break;
                    }
                }
                for (int k = i; k < MaxRows; k++)
                {
                    dgSerials.Rows[k].HeaderCell.Value = (k + 1).ToString().Trim();
                }
            }
            else
            {
                dgSerials.Rows.Add(MaxRows);
                for (int l = 0; l < MaxRows; l++)
                {
                    dgSerials.Rows[l].HeaderCell.Value = (l + 1).ToString().Trim();
                }
            }
            dgSerials.Focus();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            using (BusinessLayer businessLayer = new BusinessLayer())
            {
                // Only for Purchase tracking does the business layer check the grid against known
                // serials for the material; a false result asks for confirmation, and No or Cancel
                // keeps the dialog open.
                if (MTrackType == MaterialTrackingType.Purchase && !businessLayer.CheckMaterialSerials(MCode, MTrackType, ref dgSerials, 0) && DialogResult.Yes != MessageBox.Show("Duplicate Serial numbers for the selected Material \nDo you want to continue.", "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    return;
                }
            }
            MaxRows = dgSerials.Rows.Count;
            Serials = "";
            string serials = "";
            int maxrw = 0;
            for (int i = 0; i < dgSerials.Rows.Count; i++)
            {
                // Blank rows are skipped, so rows "A", "", "B" give Serials "A|B|" before trimming
                // and MaxRows 2.
                serials = CF.stringOf(dgSerials.Rows[i].Cells["SerialNum"].Value).Trim();
                if (serials != "")
                {
                    Serials = string.Concat(Serials, serials, "|");
                    maxrw++;
                }
            }
            // Removes the separator left after the last serial, so "A|B|" becomes "A|B".
            Serials = Serials.TrimEnd(new char[] { '|' });
            MaxRows = maxrw;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Cancelled = true;
            Close();
        }
    }
}
