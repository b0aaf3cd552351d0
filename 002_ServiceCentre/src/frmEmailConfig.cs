/*
 * Loads rows of Attribute/AttValue pairs from neConfig, pushes each value into the form control
 * whose name equals the Attribute, and on Save copies the control values back into the same rows
 * and uploads the table. dtConfigs is the shared state, so Save only does work after Load has
 * filled it. On the Contract tab, five check boxes act as a single-choice selector. Each one, when
 * checked, clears the other four and shows one of five message text boxes that sit at the same
 * spot.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ServiceCentre
{
    public partial class frmEmailConfig : Form
    {
        public frmEmailConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the neConfig rows for the form's lifetime. It stays null if the fill returned
        /// nothing, and Save then does nothing.
        /// </summary>
        DataTable dtConfigs;
        private string txtfields = "txtEmailJobRegistered,txtEmailJobCompleted,txtEmailContractSendAt,txtEmailContractSendAfter,txtEmailContractSendBefore,txtEmailContractMessage,txtEmailContractMessageSendBefore,txtEmailContractMessageSendAfter,txtEmailContractMessageSendIn,txtEmailContractMessageSendOn";
        private string chkfields = "chkEnableEmail";
        private string lstfields = "lstJobRegEmailMode,lstJobComplEmailMode,lstContractEmailMode";

        /// <summary>
        /// Fills the table first, then the controls, then forces the Contract tab into its Today
        /// layout.
        /// </summary>
        private void frmEmailConfig_Load(object sender, EventArgs e)
        {
            using (BusinessLayer objBusinessLayer = new BusinessLayer())
                dtConfigs=objBusinessLayer.fillDataTable("SELECT Attribute,AttValue FROM neConfig (NOLOCK)");
            if (dtConfigs == null) return;
            dtConfigs.Copy();
            string alltext = txtfields + "," + chkfields + "," + lstfields;
            string[] textset = alltext.Split(','); dtConfigs.TableName = "neConfig";

            getSMSConfigValue();

            // Setting Checked raises CheckedChanged only when the value actually changes. The
            // explicit call applies the Today layout even if no event fired. Running the handler
            // twice gives the same result.
            chkToday.Checked = true;
            if (chkToday.Checked)  chkToday_CheckedChanged(sender, e);
             
        }

        /// <summary>
        /// Controls.Find with true searches nested controls, so fields inside tab pages are
        /// matched. Only the first match is used, and rows whose Attribute names no control are
        /// skipped. A check box is checked only when AttValue is exactly "1". Any other value,
        /// including an empty one, leaves it unchecked.
        /// </summary>
        private void getSMSConfigValue()
        {
            Control[] ctrl;
            foreach (DataRow drow in dtConfigs.Rows)
            {
                ctrl = Controls.Find(drow["Attribute"].ToString(), true);
                if (ctrl.Length > 0)
                {
                    if (ctrl[0] is TextBox || ctrl[0] is ComboBox)
                        ctrl[0].Text = drow["AttValue"].ToString();
                    else if (ctrl[0] is CheckBox)
                    {
                        CheckBox tempchk=(CheckBox)ctrl[0];
                        tempchk.Checked = (drow["AttValue"].ToString() == "1" ? true : false);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors getSMSConfigValue in reverse: a TextBox or ComboBox writes its Text, and a
        /// CheckBox writes "1" or "0". Rows with no matching control keep the value they were
        /// loaded with.
        /// </summary>
        private void SaveSMSConfig_Click(object sender, EventArgs e)
        {
            if (!BusinessLayer.confirmSave())
                return;
            if (dtConfigs == null)
                return;
            Control[] ctrl;
            foreach (DataRow drow in dtConfigs.Rows)
            {                
                ctrl = Controls.Find(drow["Attribute"].ToString(), true);
                if (ctrl.Length > 0)
                {
                    if (ctrl[0] is TextBox || ctrl[0] is ComboBox)
                        drow["AttValue"] = ctrl[0].Text;
                    else if (ctrl[0] is CheckBox)
                    {
                        CheckBox tempchk = (CheckBox)ctrl[0];
                        drow["AttValue"] = (tempchk.Checked ? "1" : "0");
                    }
                }
                // Marks each row unchanged after it is written. The table-level AcceptChanges
                // below does the same for the whole table before it is passed to uploadDataTable.
                drow.AcceptChanges();
            }

            dtConfigs.TableName = "neConfig";
            dtConfigs.AcceptChanges();

            // uploadDataTable gets the key and value column names. The form closes only when the
            // call returns a value above zero; otherwise it stays open with the edits intact.
            using (BusinessLayer objBusinessLayer = new BusinessLayer())
                if (objBusinessLayer.uploadDataTable(dtConfigs, "Attribute", "AttValue") > 0)
                    this.Close();
                else
                    BusinessLayer.showMessageExclamation("Unable to save configuration.");

        }

        private void tabGreetings_Click(object sender, EventArgs e)
        {

        }

        private void btnSendNow_Click(object sender, EventArgs e)
        {

        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When this box is cleared, nothing happens, so all five boxes can end up unchecked while
        /// the last shown message box stays visible. Clearing another box here raises that box's
        /// handler, but it returns at once because its box is now unchecked, so the handlers never
        /// recurse.
        /// </summary>
        private void chkToday_CheckedChanged(object sender, EventArgs e)
        {
            if (chkToday.Checked == true)
            {
                if (ChkAfterIn.Checked == true)
                    ChkAfterIn.Checked = false;
               
                if (chkAfterOn.Checked == true)
                    chkAfterOn.Checked = false;

                if (chkAfter.Checked == true)
                    chkAfter.Checked = false;
               
                if (ChkBefore.Checked == true)
                    ChkBefore.Checked = false;

                txtEmailContractMessage.Visible = true;
                txtEmailContractMessageBefore.Visible = false;
                txtEmailContractMessageAfter.Visible = false;
                txtEmailContractMessageSendIn.Visible = false;
                txtEmailContractMessageSendOn.Visible = false;
            }
          
        }

        /// <summary>
        /// Same pattern as chkToday_CheckedChanged, but it shows the before-expiry message box.
        /// </summary>
        private void ChkBefore_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkBefore.Checked == true)
            {
                if (ChkAfterIn.Checked == true)
                    ChkAfterIn.Checked = false;

                if (chkAfterOn.Checked == true)
                    chkAfterOn.Checked = false;

                if (chkAfter.Checked == true)
                    chkAfter.Checked = false;

                if (chkToday.Checked == true)
                    chkToday.Checked = false;

                txtEmailContractMessageBefore.Visible = true;
                txtEmailContractMessage.Visible = false;
                txtEmailContractMessageAfter.Visible = false;
                txtEmailContractMessageSendIn.Visible = false;
                txtEmailContractMessageSendOn.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern, but it shows the after-expiry message box.
        /// </summary>
        private void chkAfter_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAfter.Checked == true)
            {
                if (ChkAfterIn.Checked == true)
                    ChkAfterIn.Checked = false;

                if (chkAfterOn.Checked == true)
                    chkAfterOn.Checked = false;

                if (ChkBefore.Checked == true)
                    ChkBefore.Checked = false;

                if (chkToday.Checked == true)
                    chkToday.Checked = false;
                
                txtEmailContractMessageAfter.Visible = true;
                txtEmailContractMessage.Visible = false;
                txtEmailContractMessageBefore.Visible = false;
                txtEmailContractMessageSendIn.Visible = false;
                txtEmailContractMessageSendOn.Visible = false;
                                        
            }
        }                

        /// <summary>
        /// Same pattern; this box, captioned "At", shows txtEmailContractMessageSendIn.
        /// </summary>
        private void ChkAfterIn_CheckedChanged(object sender, EventArgs e)
        {
            if (ChkAfterIn.Checked)
            {
                if (chkAfterOn.Checked == true)
                    chkAfterOn.Checked = false;

                if (chkAfter.Checked == true)
                    chkAfter.Checked = false;

                if (ChkBefore.Checked == true)
                    ChkBefore.Checked = false;

                if (chkToday.Checked == true)
                    chkToday.Checked = false;
                
                txtEmailContractMessageSendIn.Visible = true;
                txtEmailContractMessage.Visible = false;
                txtEmailContractMessageBefore.Visible = false;
                txtEmailContractMessageAfter.Visible = false;
                txtEmailContractMessageSendOn.Visible = false;
            }
            
        }

        /// <summary>
        /// Same pattern; this box, captioned "On", shows txtEmailContractMessageSendOn.
        /// </summary>
        private void chkAfterOn_CheckedChanged(object sender, EventArgs e)
        {
            if (chkAfterOn.Checked)
            {
                if (ChkAfterIn.Checked == true)
                    ChkAfterIn.Checked = false;

                if (chkAfter.Checked == true)
                    chkAfter.Checked = false;

                if (ChkBefore.Checked == true)
                    ChkBefore.Checked = false;

                if (chkToday.Checked == true)
                    chkToday.Checked = false;
                
                txtEmailContractMessageSendOn.Visible = true;
                txtEmailContractMessage.Visible = false;
                txtEmailContractMessageBefore.Visible = false;
                txtEmailContractMessageAfter.Visible = false;
                txtEmailContractMessageSendIn.Visible = false;
            }
        }

    }
}
