/*
 * Collects machine serial numbers in a fixed-size grid with one row per unit and an indoor and an
 * outdoor column, of which ModelType leaves only one visible. On load, the comma-separated Serials
 * string is spread down the rows, and every edited cell is checked against the other cells for a
 * case-insensitive duplicate. OK runs BusinessLayer serial checks for purchase entries, then
 * rebuilds Serials from the non-empty cells and stores their count in MaxRows and EnterSerials
 * before closing. Callers read Serials, EnterSerials and Cancelled once the form has closed.
 */
using System;
using System.Windows.Forms;

namespace ServiceCentre
{
    public partial class frmSerialNumberEntryMachines : Form
    {
        public string Serials = "";
        string MCode = "";
        public string Type = "";
        /// <summary>
        /// Nothing shown changes this from Purchase, so btnOk_Click always enters its purchase
        /// branch.
        /// </summary>
        MaterialTrackingType MTrackType = MaterialTrackingType.Purchase;
        string OutDoorModel = "";
        public int MaxRows;
        public long EnterSerials;
        public bool Cancelled;
        public long TransId;
        bool isReceipt;
        long TechnicianId;
        string ModelType;
        public frmSerialNumberEntryMachines(int pMaxRows, string pSerials, string pModelCode, string pOutDoorModel, string pType, long pTransId, string pModelType)
        {

            TransId = pTransId;
            MaxRows = pMaxRows;
            Serials = pSerials;
            this.isReceipt = false;
            this.MCode = pModelCode;
            Type = pType;
            this.ModelType = pModelType;
            this.OutDoorModel = pOutDoorModel;
            // init must run after the fields are set; the grid itself is filled later, by the Load
            // handler, from Serials, MaxRows and ModelType.
            init();

        }



        void init()
        {
            InitializeComponent();
            this.KeyUp += new KeyEventHandler(frmSerialNumberEntryMachines_KeyUp);
            this.FormClosing += new FormClosingEventHandler(frmSerialNumberEntryMachines_FormClosing);
            dgSerials.CellEndEdit += new DataGridViewCellEventHandler(dgSerials_CellEndEdit);
        }

        /// <summary>
        /// Blank values are skipped, and values are compared trimmed and lower-cased, so " ab1 "
        /// matches "AB1"; a match shows a warning and clears the edited cell.
        /// </summary>
        void dgSerials_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                string val = CF.stringOf(dgSerials.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                if (val.Trim() == "")
                    return;
                for (int c = 0; c < dgSerials.Rows.Count; c++)
                {
                    for (int k = 0; k < dgSerials.Columns.Count; k++)
                    {
                        //Checking For Not to Compare With The Same Cell
                        if (dgSerials.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected != dgSerials.Rows[c].Cells[k].Selected)
                        {
                            if (CF.stringOf(dgSerials.Rows[c].Cells[k].Value).ToLower().Trim() == val.ToLower().Trim())
                            {
                                BusinessLayer.showMessageExclamation("Serial number already exists in this list.");
                                dgSerials.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                                break;
                            }
                        }
                    }
                }
            }
        }
        void frmSerialNumberEntryMachines_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        void frmSerialNumberEntryMachines_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btnCancel_Click(null, null);
            }
        }

        private void frmSerialNumberEntryReplacement_Load(object sender, EventArgs e)
        {
            // With Serials "A1,,B2" and MaxRows 3, the empty entry is dropped; A1 and B2 go to
            // rows 0 and 1, and row 2 only gets its header "3".
            if (Serials.Trim() != "")
            {
                string[] strs = Serials.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                int k = 0;
                dgSerials.Rows.Add(MaxRows);
                foreach (string s in strs)
                {
                    // A ModelType other than these two places no values, although the rows are
                    // still numbered.
                    if(ModelType== "InDoorModel")
                            dgSerials.Rows[k].Cells[0].Value = s;
                    else if (ModelType == "OutDoorModel")
                        dgSerials.Rows[k].Cells[1].Value = s;

                    dgSerials.Rows[k].HeaderCell.Value = (k + 1).ToString().Trim();
                    k++;
                    // Serials beyond MaxRows are ignored.
                    if (k >= MaxRows)
                        break;
                }
                for (int i = k; i < MaxRows; i++)
                {
                    dgSerials.Rows[i].HeaderCell.Value = (i + 1).ToString().Trim();

                }
            }
            else
            {
                dgSerials.Rows.Add(MaxRows);
                for (int i = 0; i < MaxRows; i++)
                {
                    dgSerials.Rows[i].HeaderCell.Value = (i + 1).ToString().Trim();
                }
            }

            // If ModelType matches neither string, both columns stay visible.
            if (ModelType == "InDoorModel")
                dgSerials.Columns["OutdoorSerialNum"].Visible = false;
            else if (ModelType == "OutDoorModel")
                dgSerials.Columns["IndoorSerialNum"].Visible = false;

            dgSerials.Focus();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {

            // The check methods receive the grid by ref and read the entered serials from it.
            using (BusinessLayer Biz = new BusinessLayer())
            {
                if (MTrackType == MaterialTrackingType.Purchase)
                {
                    if (Type == "New")
                    {
                        if (!Biz.CheckMacSerials(MCode,OutDoorModel, MTrackType, ref dgSerials, "", ModelType))
                        {
                            DialogResult di = MessageBox.Show("Duplicate Serial numbers for the selected Machines \nDo you want to continue.", "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            // Only Yes continues; No or Cancel return and leave the dialog open
                            // for editing.
                            if (di != DialogResult.Yes)
                                return;
                        }

                    }
                    else if (Type == "Old")
                    {

                        if (!Biz.CheckMacSerialsSales(MCode, MTrackType, ref dgSerials, ""))
                        {
                            BusinessLayer.showMessageExclamation("Some Serial numbers has SOLD. So they can not Edit it");
                            // Closing here leaves Serials as passed in and Cancelled false.
                            this.Close();
                            return;
                        }

                        if (!Biz.CheckMacSerialsEdit(MCode,OutDoorModel, MTrackType, ref dgSerials, "", TransId, ModelType))
                        {
                            DialogResult di = MessageBox.Show("Duplicate Serial numbers for the selected Machines \nDo you want to continue.", "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if (di != DialogResult.Yes)
                                return;
                        }
                    }
                }
            }
            MaxRows = dgSerials.Rows.Count;
            Serials = "";
            string serials = "";
            string serialOutdoor= "";
            int c=0;
            
            for (int i = 0; i < dgSerials.Rows.Count; i++)
            {
                // Commas and pipes are stripped because Serials is a comma-joined list, so an
                // entry "A,1" is saved as "A1".
                serials = CF.stringOf(dgSerials.Rows[i].Cells["IndoorSerialNum"].Value).Trim().Replace(",", "").Replace("|", "");
                serialOutdoor = CF.stringOf(dgSerials.Rows[i].Cells["OutdoorSerialNum"].Value).Trim().Replace(",", "").Replace("|", "");
                if (serials != "")
                {
                    Serials += serials + ",";
                    // c counts non-empty cells, not rows, so a row with both indoor and outdoor
                    // serials adds 2.
                    c++;
                }
                if (serialOutdoor != "")
                {
                    Serials += serialOutdoor + ",";
                    c++;
                }
            }
            // Removes the trailing comma; an all-blank grid gives "" and a count of 0.
            Serials = Serials.TrimEnd(new char[] { ',' });
            // Replaces the row count set a few lines above with the number of serials actually
            // entered.
            MaxRows = c;
            EnterSerials = c;

            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Serials is left unchanged, so callers should check Cancelled before using it.
            Cancelled = true;
            Close();
        }
    }
}
