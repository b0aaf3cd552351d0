/*
 * Dialog for entering or editing outdoor serial numbers for up to MaxRows machines. The caller
 * reads the results from the public fields Serials, MaxRows, EnterSerials and Cancelled after the
 * dialog closes. On load, the grid is filled from a pipe-separated list of "indoor,outdoor" pairs.
 * While editing, a value that repeats another cell in the grid is rejected. On OK, the serials are
 * checked through BusinessLayer according to Type, and every outdoor serial is then joined into
 * Serials.
 */
using System;
using System.Windows.Forms;
using System.Net.Mail;
namespace ServiceCentre
{
    public partial class frmSerialNumberEntryMachinesODR : Form
    {
        /// <summary>
        /// Row count shown on load; after a successful OK it is replaced by the number of serials
        /// collected.
        /// </summary>
        public int MaxRows;
        public string Serials = "";
        private string MCode = "";
        public string Type = "";
        public long EnterSerials;
        private MaterialTrackingType MTrackType = MaterialTrackingType.Purchase;
        /// <summary>
        /// Set only by the cancel path (the button or Escape). Closing through OK or the
        /// sold-serial branch leaves it false.
        /// </summary>
        public bool Cancelled;
        public long TransId;
        private bool isReceipt;
        private long TechnicianId;

        /// <summary>
        /// Type is compared with "New" and "Old" in btnOk_Click, and TransId is used only by the
        /// edit duplicate check.
        /// </summary>
        public frmSerialNumberEntryMachinesODR(int pMaxRows, string pSerials, string pModelCode, string pType, long pTransId)
        {
            TransId = pTransId;
            MaxRows = pMaxRows;
            Serials = pSerials;
            isReceipt = false;
            MCode = pModelCode;
            Type = pType;
            init();
        }

        private void init()
        {
            InitializeComponent();
            // The form's KeyPreview is on, so Escape reaches this handler even while a grid cell
            // has focus.
            this.KeyUp += new KeyEventHandler(frmSerialNumberEntryMachinesODR_KeyUp);
            this.FormClosing+=new FormClosingEventHandler(frmSerialNumberEntryMachinesODR_FormClosing);           
            dgSerials.CellEndEdit += new DataGridViewCellEventHandler(dgSerials_CellEndEdit);           
        }

        /// <summary>
        /// Rejects a value that repeats another cell in the grid; the comparison ignores case and
        /// surrounding spaces.
        /// </summary>
        private void dgSerials_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                int sz = dgSerials.Rows.Count;
                string val = CF.stringOf(dgSerials.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                // Blank entries are never checked, so several rows may stay empty.
                if (val.Trim() == "")
                    return;
                for (int i = 0; i < dgSerials.Rows.Count; i++)
                {
                    for (int j = 0; j < dgSerials.Columns.Count; j++)
                    {
                        // Cells whose Selected flag equals the edited cell's are skipped. With
                        // MultiSelect off, this leaves out the edited cell itself.
                        if (dgSerials.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected == dgSerials.Rows[i].Cells[j].Selected)
                        {
                        }
                        else if (CF.stringOf(dgSerials.Rows[i].Cells[j].Value).ToLower().Trim() == val.ToLower().Trim())
                        {
                            BusinessLayer.showMessageExclamation("Serial number already exists in this list.");
                            // The duplicate is cleared rather than reverted, so the cell ends up
                            // empty.
                            dgSerials.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                            break;
                        }
                    }
                }
            }
        }

        private void frmSerialNumberEntryMachinesODR_FormClosing(object sender, FormClosingEventArgs e)
        {
         
        }

        private void frmSerialNumberEntryMachinesODR_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(null, null);
            }
        }
        private void frmSerialNumberEntryReplacement_Load(object sender, EventArgs e)
        {

            if (Serials.Trim() != "")
            {
                // Each entry must contain a comma, because both element 0 and element 1 are read.
                // For example, "I1,O1|I2,O2" fills two rows with indoor serials in the hidden
                // column 0.
                string[] strArray = Serials.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                int i = 0;
                this.dgSerials.Rows.Add(MaxRows);
                foreach (string serial in strArray)
                {
                    string[] strArrayItem = serial.Split(new char[] { ',' });
                    this.dgSerials.Rows[i].Cells[0].Value = strArrayItem[0];
                    this.dgSerials.Rows[i].Cells[1].Value = strArrayItem[1];
                    this.dgSerials.Rows[i].HeaderCell.Value = (i + 1).ToString().Trim();
                    i++;
                    // Entries beyond MaxRows are dropped.
                    if (i >= MaxRows)
                    {
                        break;
                    }
                }
                // Rows without preloaded data still get their 1-based number in the row header.
                for (int j = i; j < MaxRows; j++)
                {
                    this.dgSerials.Rows[j].HeaderCell.Value = (j + 1).ToString().Trim();
                }
            }
            else
            {
                this.dgSerials.Rows.Add(MaxRows);
                for (int j = 0; j < MaxRows; j++)
                {
                    this.dgSerials.Rows[j].HeaderCell.Value = (j + 1).ToString().Trim();
                }
            }
            this.dgSerials.Focus();

        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                // MTrackType starts as Purchase, so these checks decide whether OK continues.
                if (this.MTrackType == MaterialTrackingType.Purchase)
                {
                    if (Type == "New")
                    {
                        // A failed duplicate check asks for confirmation; only Yes continues,
                        // while No or Cancel keep the dialog open.
                        if (!bl.CheckMacSerials(MCode, "", MTrackType, ref dgSerials, "", "") && DialogResult.Yes != MessageBox.Show("Duplicate Serial numbers for the selected Machines \nDo you want to continue.", "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                        {
                            return;
                        }
                    }
                    else if (Type == "Old")
                    {
                        if (!bl.CheckMacSerialsSales(MCode, MTrackType, ref dgSerials, ""))
                        {
                            // In this branch the form closes without Cancelled set and with
                            // Serials left as it was passed in.
                            BusinessLayer.showMessageExclamation("Some Serial numbers has SOLD. So they can not Edit it");
                            this.Close();
                            return;
                        }

                        if (!bl.CheckMacSerialsEdit(MCode, "", MTrackType, ref dgSerials, "", TransId, "") && DialogResult.Yes != MessageBox.Show("Duplicate Serial numbers for the selected Machines \nDo you want to continue.", "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                        {
                            return;
                        }
                    }
                }
            }
            MaxRows = this.dgSerials.Rows.Count;
            // Serials is cleared before the rows are checked, so an empty row that aborts below
            // leaves Serials empty and MaxRows set to the grid's row count.
            Serials = "";
            string strOutdoorSerial = "";
            int count = 0;
            for (int i = 0; i < dgSerials.Rows.Count; i++)
            {
                // Commas and pipes are removed so that a serial cannot break the separators. For
                // example, rows "AB1" and "C|D2" give "AB1|CD2" and a count of 2.
                strOutdoorSerial = CF.stringOf(this.dgSerials.Rows[i].Cells["OutdoorSerialNum"].Value).Trim().Replace(",","").Replace("|","");
                if (strOutdoorSerial != "")
                {
                    Serials += strOutdoorSerial + "|";
                    count++;
                }
                else
                {
                    BusinessLayer.showMessageExclamation("Missing OuTDoor Serial numbers.");
                    return;
                }
            }
            // Removes the trailing separator left after the last serial.
            this.Serials = this.Serials.TrimEnd(new char[] { '|' });
            MaxRows = count;
            EnterSerials = count;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Cancelled = true;
            this.Close();
        }
    }
}
