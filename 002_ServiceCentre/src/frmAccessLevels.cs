/*
 * Lets a user manage access levels and the functions each one grants. The load handler fills the
 * function checklist and the level list, and selecting a level re-ticks the checklist from that
 * level's stored functions. The three dictionaries are shared state that map between display text
 * and keys, so the lists show names while business-layer calls receive ids. Edit unlocks the
 * checklist, and Save writes the ticked functions back for the selected level before ResetButtons
 * locks the controls again. Each database step creates and disposes its own BusinessLayer
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using renlaTra;
namespace ServiceCentre
{
    public partial class frmAccessLevels : Form
    {
        /// <summary>
        /// Level names keyed by id. loadAccessLevel rebuilds it, and the handlers use it to turn
        /// the selected name back into an id.
        /// </summary>
        private Dictionary<int, string> dicAccessLevel;
        /// <summary>
        /// All functions returned by the business layer, keyed by string. Its values are the item
        /// texts of the checklist.
        /// </summary>
        private Dictionary<string, string> dicAllFunctions;
        /// <summary>
        /// Functions of the currently selected level. Only its values are read, and each one is
        /// used as a key into dicAllFunctions.
        /// </summary>
        private Dictionary<int, string> dicSecLevelFunctions;

        public frmAccessLevels()
        {
            InitializeComponent();
        }

        private void AddAccessLevel_Click(object sender, EventArgs e)
        {
            string name = InputBoxDialog.InputBox("Enter the name of new Access Level.", "Access Level", "");
            // An empty name ends the handler here without any business-layer call.
            if (name == "")
            {
                return;
            }
            // The duplicate check compares the upper-cased input against the cached level names.
            if (dicAccessLevel.ContainsValue(name.ToUpper()))
            {
                BusinessLayer.showMessageExclamation("Access Level Name already exists..");
                return;
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                // On success the level list is reloaded so the new name appears.
                if (bl.createAccessLevel(name))
                    loadAccessLevel();
                else
                    BusinessLayer.showMessageExclamation("Unable to add new Access Level..");
            }
        }

        private void EditAccessLevel_Click(object sender, EventArgs e)
        {
            // Unlocks the checklist for the selected level. ResetButtons or selecting another
            // level locks it again.
            lstFunctions.Enabled = true;
            EditAccessLevel.Enabled = false;
            tlSave.Enabled = true;
            lstAccSeletion.Enabled = true;
        }

        private void tlSave_Click(object sender, EventArgs e)
        {
            if (lstAccessLevels.SelectedItem == null)
                return;
            if (!BusinessLayer.confirmSave())
                return;

            // The selected name is mapped back to its id. Buttons are reset only when the save
            // succeeds, so a failed save leaves editing open.
            if (saveFunctions(CF.getKeyforValue(lstAccessLevels.SelectedItem.ToString(), dicAccessLevel)))
            {
                ResetButtons();
            }
        }

        private void DeleteAccessLevel_Click(object sender, EventArgs e)
        {
            if (lstAccessLevels.SelectedItem == null) return;
            long accId = CF.getKeyforValue(lstAccessLevels.SelectedItem.ToString(), dicAccessLevel);
            // A non-positive id stops the delete before any call is made.
            if (accId <= 0) return;
            deleteAccessLevel(accId);
            // The list is reloaded whether or not the delete succeeded.
            loadAccessLevel();
        }

        public void ResetButtons()
        {
            // Add follows the business layer's answer for this button name. The other controls
            // stay disabled until a level is selected.
            AddAccessLevel.Enabled = BusinessLayer.buttonControl(AddAccessLevel.Name, true);
            EditAccessLevel.Enabled = false;
            DeleteAccessLevel.Enabled = false;
            tlSave.Enabled = false;
            lstFunctions.Enabled = false;
            lstAccSeletion.Enabled = false;
        }

        private void lstAccessLevels_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (showFuntions())
            {
                AddAccessLevel.Enabled = BusinessLayer.buttonControl(AddAccessLevel.Name, true);
                EditAccessLevel.Enabled = BusinessLayer.buttonControl(EditAccessLevel.Name, true);
                DeleteAccessLevel.Enabled = BusinessLayer.buttonControl(DeleteAccessLevel.Name, true);
                // loadFunctions enables the checklist through clearSelected, so it is disabled
                // again here. This keeps the list read-only until Edit is pressed.
                lstFunctions.Enabled = false;
            }
        }

        private void loadAccessLevel()
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                dicAccessLevel = new Dictionary<int, string>();
                // The list box is rebuilt only when the fetch returns true, but the dictionary has
                // already been replaced either way.
                if (bl.getAccessLevels(ref dicAccessLevel))
                {
                    lstAccessLevels.Items.Clear();
                    foreach (string s in dicAccessLevel.Values)
                        lstAccessLevels.Items.Add(s);
                }
            }
        }

        private void frmAccessLevels_Load(object sender, EventArgs e)
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                dicAllFunctions = bl.getAllFunctions();
                foreach (string s in dicAllFunctions.Values)
                    lstFunctions.Items.Add(s, false);
            }
            // The checklist has to be filled before levels load, because loadFunctions finds items
            // by their text.
            loadAccessLevel();
            ResetButtons();
        }
        private bool showFuntions()
        {
            loadFunctions();
            // Returns true only if a level is selected. Without a selection, loadFunctions did
            // nothing.
            return lstAccessLevels.SelectedItem != null;
        }

        private void loadFunctions()
        {
            if (lstAccessLevels.SelectedItem == null)
            {
                return;
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                dicSecLevelFunctions = bl.getSeclevelFunctions(CF.getKeyforValue(lstAccessLevels.SelectedItem.ToString(), dicAccessLevel));
                // All ticks are cleared first so that ticks from the previously selected level do
                // not remain.
                clearSelected();

                string strSelected = "";
                foreach (string s in dicSecLevelFunctions.Values)
                {
                    strSelected = CF.getValueforKey(s, dicAllFunctions);
                    // A function whose lookup yields an empty string is skipped instead of being
                    // searched for in the checklist.
                    if (strSelected == "") continue;
                    lstFunctions.SetItemChecked(lstFunctions.Items.IndexOf(strSelected), true);
                }
            }
        }

        private void clearSelected()
        {
            lstFunctions.Enabled = true;
            for (int i = 0; i < lstFunctions.Items.Count; i++)
            {
                lstFunctions.SetItemChecked(i, false);
            }
        }

        private bool saveFunctions(long seclevelId)
        {
            List<string> funcs = new List<string>();
            // Each ticked text is turned back into its function key before the save call.
            foreach (string s in lstFunctions.CheckedItems)
                funcs.Add(CF.getKeyforValue(s, dicAllFunctions));

            using (BusinessLayer bl = new BusinessLayer())
            {
                if (!bl.UpdateSeclLevelFunctions(seclevelId, funcs)) 
                {
                    BusinessLayer.showMessageExclamation("Unable to save Access Level Functions.");
                    return false;
                }

                return true;
            }
        }

        private bool deleteAccessLevel(long seclevelId)
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                if (!bl.deleteAccessLevel(seclevelId))
                {
                    BusinessLayer.showMessageExclamation("Unable to delete Access Level");
                    return false;
                }
                return true;
            }
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void lstAccSeletion_CheckedChanged(object sender, EventArgs e)
        {
            // Only ticking the box acts. Unticking it leaves the current ticks in place.
            if (!this.lstAccSeletion.Checked)
                return;
            if (lstAccessLevels.SelectedItem == null) return;
            // Ticks every function except the item at index 62, which is set to unticked.
            for (int i = 0; i < lstFunctions.Items.Count; i++)
                if (i == 62)
                    lstFunctions.SetItemChecked(i, false);
                else
                    lstFunctions.SetItemChecked(i, true);
               

        }

        private void lstFunctions_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }
        
        
    }
}
