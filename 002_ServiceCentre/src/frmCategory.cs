/*
 * Lets one form browse, add, edit and delete a single simple master list, picked by a type string:
 * customer, employee or dealer categories, zones, areas or states. Load fetches the chosen list
 * into ds through BusinessLayer, and the move buttons change currentRow and call loadRecord, which
 * copies that row into the controls. Save and Delete call the BusinessLayer method that matches
 * CatType, then reload or trim the cached rows. ResetButtons returns the toolbar to its idle
 * state, with the panel locked until New or Edit unlocks it.
 */
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ServiceCentre
{
    public partial class frmCategory : Form
    {
        /// <summary>
        /// CatType is compared against these values; because the constructor upper-cases and trims
        /// its argument, a caller passing " zone" still matches Zone.
        /// </summary>
        public const string CustomerCategory = "CUSTCATEGORY";
        public const string EmployeeCategory = "EMPCATEGORY";
        public const string DealerCategory = "DEALERCATEGORY";
        public const string Zone = "ZONE";
        public const string Area = "AREA";
        public const string State = "STATE";

        /// <summary>
        /// Set once in the constructor and used by every handler to choose which BusinessLayer
        /// fetch, update or delete to call.
        /// </summary>
        string CatType = "";
        string Caption = "";
        /// <summary>
        /// ds keeps the rows of the chosen list in Tables[0], and currentRow is the index of the
        /// row on screen, with -1 meaning none.
        /// </summary>
        DataSet ds;
        int currentRow = -1;
        bool AddNew;

        public frmCategory(string CategoryType, string caption)
        {
            InitializeComponent();
            // CategoryType must not be null, since ToUpper is called on it.
            CatType = CategoryType.ToUpper().Trim();
            Caption = caption;
        }

        #region Load
        private void frmCategory_Load(object sender, EventArgs e)
        {
            this.Text = Caption;
            ds = new DataSet();
            using (BusinessLayer bl = new BusinessLayer())
            {
                // At most one fetch runs here; a type that matches no constant fetches nothing.
                if (CatType == CustomerCategory) bl.getCustCategory(ref ds);
                else if (CatType == EmployeeCategory) bl.getEmpCategory(ref ds);
                else if (CatType == DealerCategory) bl.getDealerCategory(ref ds);
                else if (CatType == Zone) bl.getZone(ref ds);
                else if (CatType == Area) bl.getArea(ref ds);
                else if (CatType == State) bl.getState(ref ds);
            }

            // The combo sits at the same spot as txtCode, so only the Area type shows it, and it
            // takes the code box's place.
            lstZone.Visible = false;
            if (CatType == Zone)
            {
                label1.Text = "Zone";
            }
            if (CatType == Area)
            {
                // The zones are filled before any record loads, so loadRecord can find the
                // matching zone item.
                fillZone();
                lblCode.Text = "Zone";
                label1.Text = "Area";
                lstZone.Visible = true;
                txtCode.Visible = false;
            }
            if (CatType == State)
            {
                label1.Text = "State";
            }

            // No record is shown after load; the user has to press a move button or New first.
            ResetButtons();
        }
        #endregion

        #region TextChanged
        /// <summary>
        /// Save turns on whenever the text actually changes, which also happens when loadRecord
        /// writes a different row's values.
        /// </summary>
        private void txtDesc_TextChanged(object sender, EventArgs e)
        {
            if (!tlSave.Enabled) tlSave.Enabled = true;
        }

        private void txtCode_TextChanged(object sender, EventArgs e)
        {

            if (!tlSave.Enabled) tlSave.Enabled = true;
        }
        #endregion

        #region Button_Click
        /// <summary>
        /// Clearing the form empties txtCode and lblUpdated, and these empty values are what Save
        /// then sends for a new record.
        /// </summary>
        private void addMaster_Click(object sender, EventArgs e)
        {
            addMaster.Enabled = false;
            tlSave.Enabled = true;
            panel1.Enabled = true;
            clearForm();
            txtDesc.Focus();
            AddNew = true;
        }
        /// <summary>
        /// Edit only unlocks the panel; Save becomes enabled once the user changes a text box.
        /// </summary>
        private void editMaster_Click(object sender, EventArgs e)
        {
            editMaster.Enabled = false;            
            deleteMaster.Enabled = false;
            panel1.Enabled = true;
            AddNew = false;
            txtDesc.Focus();
        }
        #endregion

        #region Save
        /// <summary>
        /// Returns true only when the input passes. Area needs a selected zone and a non-blank
        /// name, and every other type needs a non-blank description, so "  " trims to "" and fails.
        /// </summary>
        private bool validateRecord()
        {
          bool ret = false;
          if (CatType == Area)
          {
              if (lstZone.SelectedIndex < 0)
              {
                  BusinessLayer.showMessageExclamation("Zone must be selected.");
                  lstZone.Focus();
              }
              else if (txtDesc.Text.Trim() == "")
              {
                  BusinessLayer.showMessageExclamation("Enter Area name.");
                  txtDesc.Focus();
              }
              else ret = true;
          }
          else
          {
              if (txtDesc.Text.Trim() == "") BusinessLayer.showMessageExclamation("Decription should not be empty.");
              else ret = true;
          }
          return ret;
        }


        /// <summary>
        /// The user confirms first, then the input is validated; returning inside the using block
        /// still disposes the BusinessLayer.
        /// </summary>
        private void tlSave_Click(object sender, EventArgs e)
        {
            if (!BusinessLayer.confirmSave()) return;
            using (BusinessLayer bl = new BusinessLayer())
            {                
                if (!validateRecord()) return;
                int ID = 0;
                int ret = 0;
                if (CatType == CustomerCategory)
                    ret = bl.UpdateCustCategory(CF.intOf(txtCode.Text), txtDesc.Text, lblUpdated.Text, ref ID);
                if (CatType == EmployeeCategory)
                    ret = bl.UpdateEmpCategory(CF.intOf(txtCode.Text), txtDesc.Text, lblUpdated.Text, ref ID);
                if (CatType == DealerCategory)
                    ret = bl.UpdateDealerCategory(CF.intOf(txtCode.Text), txtDesc.Text, lblUpdated.Text, ref ID);
                if (CatType == Zone)
                    ret = bl.UpdateZone(CF.intOf(txtCode.Text), txtDesc.Text, lblUpdated.Text, ref ID);
                // validateRecord has already checked that SelectedIndex is at least 0, so
                // SelectedItem holds a ListBoxVal here.
                if (CatType == Area)
                    ret = bl.UpdateArea(CF.intOf(txtCode.Text), ((ListBoxVal)lstZone.SelectedItem).ID, txtDesc.Text, lblUpdated.Text, ref ID);
                if (CatType == State)
                    ret = bl.UpdateState(CF.intOf(txtCode.Text), txtDesc.Text, lblUpdated.Text, ref ID);                

                // A result of 1 counts as success: the same ds is refilled, the buttons are reset
                // and the first row is shown, not necessarily the saved one.
                if (ret == 1)
                {
                    #region Load
                    if (CatType == CustomerCategory) bl.getCustCategory(ref ds);
                    else if (CatType == EmployeeCategory) bl.getEmpCategory(ref ds);
                    else if (CatType == DealerCategory) bl.getDealerCategory(ref ds);
                    else if (CatType == Zone) bl.getZone(ref ds);
                    else if (CatType == Area) bl.getArea(ref ds);
                    else if (CatType == State) bl.getState(ref ds);
                    #endregion
                    ResetButtons();
                    tlFirst_Click(null, null);
                }
                // -2000000 is read as a duplicate; any other result that is not 1 shows no
                // message.
                if (ret == -2000000)
                {
                    if (CatType == Zone) BusinessLayer.showMessageExclamation("Zone already exists..");
                    else BusinessLayer.showMessageExclamation("Description already exists..");

                }
            }
        }
        #endregion

        #region Delete
        /// <summary>
        /// Deletes the record whose code is in txtCode, after a Yes/No prompt.
        /// </summary>
        private void deleteMaster_Click(object sender, EventArgs e)
        {
            using (BusinessLayer bl = new BusinessLayer())
            {

                if (MessageBox.Show("Are you sure to delete the selected category.", "Confirmation", MessageBoxButtons.YesNo) == DialogResult.No)
                    return;

                bool ret = false;
                if (CatType == CustomerCategory)
                    ret = bl.deleteCustCategory(CF.intOf(txtCode.Text));
                if (CatType == EmployeeCategory)
                    ret = bl.deleteEmpCategory(CF.intOf(txtCode.Text));
                if (CatType == DealerCategory)
                    ret = bl.deleteDealerCategory(CF.intOf(txtCode.Text));
                if (CatType == Zone)
                    ret = bl.deleteZone(CF.intOf(txtCode.Text));
                if (CatType == Area)
                    ret = bl.deleteArea(CF.intOf(txtCode.Text));
                if (CatType == State)
                    ret = bl.deleteState(CF.intOf(txtCode.Text));

                if (ret)
                {
                    // The row is removed from the cached table instead of refetching, so
                    // currentRow now points at the row that followed it. For example, deleting row
                    // 1 of 3 leaves 2 rows, and tlNext keeps currentRow at 1, which shows the
                    // former third row. Deleting row 2 of 3 makes tlNext clamp currentRow to 1.
                    if (currentRow >= 0)
                    {

                        ds.Tables[0].Rows[currentRow].Delete();
                        ds.Tables[0].Rows[currentRow].AcceptChanges();
                    }
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        tlNext_Click(null, null);
                    }
                    else
                    {
                        // Once the last row is gone, the form is emptied and edit and delete are
                        // switched off.
                        clearForm();
                        ResetButtons();
                    }
                }
            }

        }
        #endregion

        /// <summary>
        /// Each combo item shows a zone description and carries its code as ID; if the fetch fails,
        /// the existing items are kept.
        /// </summary>
        private void fillZone()
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds1 = new DataSet();
                if (bl.getZone(ref ds1))
                {
                    lstZone.Items.Clear();
                    foreach (DataRow r in ds1.Tables[0].Rows)
                    {
                        lstZone.Items.Add(new ListBoxVal(r["description"].ToString(),
                            CF.intOf(r["code"])));
                    }
                }
            }
        }


        #region MoveButtons
        /// <summary>
        /// Every move button does nothing on an empty table and clears AddNew before loading.
        /// </summary>
        private void tlFirst_Click(object sender, EventArgs e)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                AddNew = false;
                currentRow = 0;
                loadRecord();
            }
        }
        private void tlPrev_Click(object sender, EventArgs e)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                AddNew = false;
                // Pressing Prev on the first row stays on row 0.
                if (currentRow > 0) currentRow--;
                else currentRow = 0;
                loadRecord();
            }
        }

        private void tlNext_Click(object sender, EventArgs e)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                AddNew = false;
                // Pressing Next on the last row stays there.
                if (currentRow < ds.Tables[0].Rows.Count - 1) currentRow++;
                else currentRow = ds.Tables[0].Rows.Count - 1;
                loadRecord();
            }
        }

        private void tlLast_Click(object sender, EventArgs e)
        {
            if (ds.Tables[0].Rows.Count > 0)
            {
                AddNew = false;
                currentRow = ds.Tables[0].Rows.Count - 1;
                loadRecord();
            }
        }

        /// <summary>
        /// A negative index clears the form. Otherwise the row is shown read-only with the panel
        /// locked, and edit and delete are enabled according to buttonControl for each button's
        /// name.
        /// </summary>
        private void loadRecord()
        {
            if (currentRow < 0) { clearForm(); return; }
            DataRow r = ds.Tables[0].Rows[currentRow];

            txtDesc.Text = r["description"].ToString();
            txtCode.Text = r["code"].ToString();
            lblUpdated.Text = CF.stringOfDateTime(r["updated"]);
            lblBranchID.Text = r["branchid"].ToString();

            if (CatType == Area)
            {
                // The zone is picked by matching the row's ZoneCode to an item ID; if nothing
                // matches, the combo keeps its earlier selection.
                foreach (ListBoxVal v in lstZone.Items)
                {
                    if (v.ID == CF.intOf(r["ZoneCode"]))
                    {
                        lstZone.Text = v.ToString();
                        break;
                    }
                }
            }

            panel1.Enabled = false;

            AddNew = false;
            editMaster.Enabled = BusinessLayer.buttonControl(editMaster.Name, true);
            deleteMaster.Enabled = BusinessLayer.buttonControl(deleteMaster.Name, true);
        }
        #endregion


        /// <summary>
        /// lstZone is not reset here, so an Area entry keeps the last zone shown.
        /// </summary>
        private void clearForm()
        {
            txtDesc.Text = "";
            txtCode.Text = "";
            lblUpdated.Text = "";
            lblBranchID.Text = "";
        }
        /// <summary>
        /// Only New depends on buttonControl; edit, delete and save stay off until a record is
        /// loaded or changed.
        /// </summary>
        public void ResetButtons()
        {
            addMaster.Enabled = BusinessLayer.buttonControl(addMaster.Name, true);
            editMaster.Enabled = false;
            deleteMaster.Enabled = false;
            tlSave.Enabled = false;
            panel1.Enabled = false;
        }
    }
}
