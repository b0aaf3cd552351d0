/*
 * Shows the services rendered for one job in a read-only grid and edits them one row at a time
 * through an entry strip made of a service combo, a quantity box and a billable checkbox. On load,
 * the combo is filled from AppValues.MasterServices, then the grid is built, filled from
 * BusinessLayer.getServicesRendered, and given a trailing blank row to type new entries into.
 * Selecting a grid row copies it into the strip, and the ">" button validates the strip and writes
 * it back to that row. Save only closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ServiceCentre
{
    public partial class frmServicesEditor : Form
    {
        public frmServicesEditor(Int64 pJobId)
        {
            JobId = pJobId;
            InitializeComponent();
            // These grid handlers are attached in code, on top of the ones the designer wires up.
            dgServiceItems.KeyDown += new KeyEventHandler(dgServiceItems_KeyDown);
            dgServiceItems.SelectionChanged += new EventHandler(dgServiceItems_SelectionChanged);
            dgServiceItems.LostFocus += new EventHandler(dgServiceItems_LostFocus);
        }

        void dgServiceItems_LostFocus(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// ServCurRow is the grid row the entry strip edits and ServNewRow is the trailing blank
        /// row; when the two are equal, the strip is filling in a new entry.
        /// </summary>
        int ServCurRow;
        int ServNewRow;
        Int64 JobId;

        /// <summary>
        /// Only closes the dialog; nothing in this method writes the grid back.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lstServiceItems_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtSerQty_TextChanged(object sender, EventArgs e)
        {

        }

        private void chkSerBillable_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void dgServiceItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void frmServicesEditor_Load(object sender, EventArgs e)
        {
            // The blank item at index 0 stands for "no service": validateServiceRow rejects
            // SelectedIndex < 1, and showServicesRow selects index 0 for empty rows.
            lstServiceItems.Items.Add(new ListBoxValStr("", ""));
            foreach (DataRow row in AppValues.MasterServices.Rows)
            {
                lstServiceItems.Items.Add(new ListBoxValStr(row["Description"].ToString(), row["ServiceCode"].ToString()));
            }
            // The combo has to be filled first, because loadServiceRecord turns each stored
            // ServiceCode into display text through lstServiceItems.
            loadServiceRecord();
        }
        void dgServiceItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (dgServiceItems.CurrentRow != null)
                {
                    // Only filled rows are removed, so the blank entry row stays. Example: three
                    // filled rows plus the blank one gives RowCount 4; deleting row 1 leaves
                    // RowCount 3, so ServNewRow becomes 2.
                    if (dgServiceItems.CurrentRow.Cells["Service"].Value != null)
                    {
                        dgServiceItems.Rows.Remove(dgServiceItems.CurrentRow);
                        ServNewRow = dgServiceItems.RowCount - 1;
                        ServCurRow = dgServiceItems.CurrentRow.Index;
                    }
                    else
                    {
                        // On the blank row nothing is removed, and both indices point at it.
                        ServCurRow = dgServiceItems.CurrentRow.Index;
                        ServNewRow = dgServiceItems.CurrentRow.Index;
                    }
                }
            }
        }
        private bool validateServiceRow()
        {
            Boolean success = true;

            // Index 0 is the blank entry, and -1 means nothing is selected.
            if (lstServiceItems.SelectedIndex < 1)
            {
                BusinessLayer.showMessageExclamation("Select Service....");
                lstServiceItems.Focus();
                return false;
            }
            int i;
            // The loop stops at the first row, other than the one being edited, whose Service text
            // matches the trimmed combo text, so i < RowCount afterwards means a duplicate. A row
            // that is re-saved with its own service still passes.
            for (i = 0; i < dgServiceItems.RowCount; i++)
            {
                if (dgServiceItems["Service", i].Value != null)
                {
                    if (ServCurRow != i && dgServiceItems["Service", i].Value.ToString() == lstServiceItems.Text.Trim())
                    {
                        break;
                    }
                }
            }
            if (i < dgServiceItems.RowCount)
            {
                BusinessLayer.showMessageExclamation("Service already selected.....");
                lstServiceItems.Focus();
                return false;
            }
            // The quantity must parse through CF.CurrencyValue to a value above zero.
            if (CF.CurrencyValue(txtSerQty.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Quantity should not be 0....");
                txtSerQty.Focus();
                return false;
            }
            return success;
        }
        private void setupServiceGrid()
        {
            dgServiceItems.Rows.Clear();
            dgServiceItems.Columns.Add("Service", "ServiceName");
            dgServiceItems.Columns.Add("SerQty", "Qty");
            dgServiceItems.Columns.Add("SerBillable", "Billabel");
            dgServiceItems.Columns.Add("SerCode", "SerCode");

            // The column widths follow the entry controls, so the grid lines up under the header
            // labels. The hidden SerCode column carries the service code.
            dgServiceItems.Columns["Service"].Width = lstServiceItems.Width - 2;
            dgServiceItems.Columns["SerQty"].Width = txtSerQty.Width - 1;
            dgServiceItems.Columns["SerBillable"].Width = chkSerBillable.Width - 1;
            dgServiceItems.Columns["SerCode"].Visible = false;
            dgServiceItems.Columns["Service"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgServiceItems.Columns["SerQty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgServiceItems.Columns["SerBillable"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }
        private void showServicesRow(int i)
        {

            // A negative index falls back to the current editing row.
            if (i < 0)
            {
                i = ServCurRow;
            }
            if (dgServiceItems["Service", i].Value != null)
            {
                lstServiceItems.Text = dgServiceItems["Service", i].Value.ToString();
            }
            else
            {
                lstServiceItems.SelectedIndex = 0;
            }
            // A row counts as billable only when its SerBillable text is "YES", in any letter
            // case.
            chkSerBillable.Checked = CF.stringOf(dgServiceItems["SerBillable", i].Value).ToUpper() == "YES" ? true : false;
            txtSerQty.Text = CF.CurrencyString(dgServiceItems["SerQty", i].Value);
        }
        private void loadServiceRecord()
        {
            setupServiceGrid();
            using (BusinessLayer bLayer = new BusinessLayer())
            {
                DataTable dt = new DataTable();
                if (bLayer.getServicesRendered(JobId, ref dt))
                {
                    if (dt.Rows.Count > 0)
                    {
                        dgServiceItems.Rows.Clear();
                        foreach (DataRow rowData in dt.Rows)
                        {
                            Int32 rowIndx = dgServiceItems.Rows.Add();
                            // Service shows the combo text for the stored code, SerCode keeps the
                            // code itself, quantity is shown as a currency string, and a Billable
                            // value of 1 becomes "YES".
                            dgServiceItems["Service", rowIndx].Value = CF.getValueFromListBox(lstServiceItems, CF.stringOf(rowData["ServiceCode"]));
                            dgServiceItems["SerCode", rowIndx].Value = CF.stringOf(rowData["ServiceCode"]);
                            Single qty = CF.CurrencyValue(rowData["Qty"]);
                            dgServiceItems["SerQty", rowIndx].Value = CF.CurrencyString(qty);
                            dgServiceItems["SerBillable", rowIndx].Value = CF.getBoolValue(rowData["Billable"]) == 1 ? "YES" : "NO";
                        }
                    }
                }
                // The blank row is added whether or not the query succeeds or returns rows, and it
                // becomes the row being edited.
                ServNewRow = dgServiceItems.Rows.Add();
                ServCurRow = ServNewRow;
            }
        }

        private void dgServiceItems_SelectionChanged(object sender, EventArgs e)
        {
            if (dgServiceItems.CurrentRow != null)
            {
                // Moving the selection loads that row into the entry strip for editing.
                ServCurRow = dgServiceItems.CurrentRow.Index;
                showServicesRow(ServCurRow);
            }
        }

        private void btnServiceUpdateRow_Click(object sender, EventArgs e)
        {
            if (validateServiceRow())
            {
                dgServiceItems["Service", ServCurRow].Value = lstServiceItems.SelectedItem.ToString();
                dgServiceItems["SerQty", ServCurRow].Value = CF.CurrencyString(txtSerQty.Text);
                dgServiceItems["SerBillable", ServCurRow].Value = chkSerBillable.Checked ? "YES" : "NO";
                dgServiceItems["SerCode", ServCurRow].Value = CF.getCodeFromListBox(lstServiceItems);

                // Filling the blank row appends a new blank row, selects it and clears the strip
                // through showServicesRow, since its Service cell is empty. Editing an existing
                // row adds no row.
                if (ServNewRow == ServCurRow)
                {
                    ServNewRow = dgServiceItems.Rows.Add();
                    dgServiceItems.Rows[ServNewRow].Selected = true;
                    ServCurRow = ServNewRow;
                    showServicesRow(ServCurRow);
                    lstServiceItems.Focus();
                }
            }
        }
    }
}
