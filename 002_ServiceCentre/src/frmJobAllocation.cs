/*
 * Creates or edits one allocation of technicians and helpers, with a committed date and time, for
 * a job visit. The constructor chosen sets the mode: an allocation id makes the load handler read
 * that row and lock the panel until Edit is pressed, while a job id starts a new allocation and
 * shows that job's details. Loading also reads the SMS setting, which decides whether the Send SMS
 * button shows and is enabled, and lists technicians and then helpers in one list box. Saving
 * checks the selection, sends the selected ids with the target date and the Updated stamp to the
 * business layer, then keeps the returned id and stamp for the next save or SMS.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

namespace ServiceCentre
{
    public partial class frmJobAllocation : Form
    {
        string sJobDetail = "";
        string sJobType = "";
        /// <summary>
        /// Stamp of the allocation row, set by loadAllocation and replaced after each successful
        /// save; it goes to UpdateAllocations, which can answer CHANGEDBYOTHERUSER.
        /// </summary>
        DateTime Updated = DateTime.Now;
        /// <summary>
        /// Comma-separated control names handed to CF.panelFieldsNavigator when Enter is pressed.
        /// </summary>
        string allfields = "lstTechnician,dateTarget,timeTarget";
        string readOnlyFields = "txtTecnician,txtHelper";
        /// <summary>
        /// Both maps are keyed by id and feed the same list box, so an entry's ID alone decides
        /// whether it is matched when an allocation is loaded.
        /// </summary>
        Dictionary<int, string> dicTechnician;
        Dictionary<int, string> dicHelper;
        DataRow drAllocations;
        neSettings SMSConfig;
        /// <summary>
        /// Zero means a new allocation; after a save it holds the id returned by UpdateAllocations,
        /// which SendSMS_Click then uses.
        /// </summary>
        long AllocationID;
        long JobId;
        bool AddNew;

        /// <summary>
        /// Builds the controls only, without the KeyDown handler; with AllocationID and JobId left
        /// at 0 the load handler fills no job or allocation details.
        /// </summary>
        public frmJobAllocation()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens an existing allocation; JobId stays 0 because the job id is read from the
        /// allocation row into lblJobId.
        /// </summary>
        public frmJobAllocation(long pAllocationID)
        {
            init();
            AllocationID = pAllocationID;
            AddNew = false;
        }

        /// <summary>
        /// Starts a new allocation for a job; an empty or blank pJobDetail makes the load handler
        /// fetch the job details itself.
        /// </summary>
        public frmJobAllocation(long pJobId, string pJobDetail, string pjobType)
        {
            init();
            AllocationID = 0;
            this.JobId = pJobId;
            sJobDetail = pJobDetail;
            sJobType = pjobType;
            AddNew = true;
        }

        void init()
        {
            InitializeComponent();
            // KeyPreview is set in the designer, so this handler sees keys before the focused
            // control does.
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmJobAllocation_KeyDown);
        }

        void frmJobAllocation_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                CF.panelFieldsNavigator(panelAllocate, allfields, readOnlyFields);
            }

            if (e.KeyCode == Keys.S && e.Modifiers == Keys.Control)
            {
                // Ctrl+S goes through the same save path as the toolbar button, so the selection
                // checks and confirmation still apply.
                SaveAllocation_Click(null, null);
            }

            CF.checkKeys(this, e.KeyCode);
        }

        private void frmJobAllocation_Load(object sender, EventArgs e)
        {
            string MainComplaint = "";
            string vMachineType = "";

            lblSpecialAttention.Text = "";

            using (BusinessLayer myBL = new BusinessLayer())
            {
                // Automatic shows the button disabled because the SMS is sent after a save; Manual
                // enables it; any other value leaves it hidden, and a hidden button makes a
                // successful save close the form without an SMS.
                SMSConfig = myBL.neGetPermission("lstAllocSMSMode");

                if (SMSConfig == neSettings.Automatic)
                {
                    SendSMS.Visible = true;
                    SendSMS.Enabled = false;
                }
                else if (SMSConfig == neSettings.Manual)
                {
                    SendSMS.Visible = true;
                    SendSMS.Enabled = true;
                }

                dicTechnician = myBL.getTecnicians();
                dicHelper = myBL.getHelpers();
            }

            // Technicians are added before helpers, so in list order every technician comes ahead
            // of every helper.
            foreach (int vTechnicianID in dicTechnician.Keys)
            {
                lstTechnician.Items.Add(new ListBoxVal(dicTechnician[vTechnicianID], vTechnicianID));
            }
            foreach (int vHelperID in dicHelper.Keys)
            {
                lstTechnician.Items.Add(new ListBoxVal(dicHelper[vHelperID], vHelperID));
            }

            if (AllocationID > 0)
            {
                loadAllocation();
                this.EditAllocation.Visible = true;
            }
            else
            {
                if (JobId > 0)
                {
                    // Machine type and complaint are only read here; when the caller supplies a
                    // detail they stay empty, so the label shows "Macine Type : " and "Nature of
                    // Compliant : " with nothing after them.
                    if (sJobDetail.Trim() == "")
                    {
                        BusinessLayer myBL = new BusinessLayer();
                        try
                        {
                            DataRow dr = myBL.getJobDetail(JobId);
                            sJobType = JobType.getJobType(CF.intOf(dr["JobType"]));
                            sJobDetail = CF.stringOf(dr["Detail"]);
                            string vContractID = CF.stringOf(dr["ContractId"]);
                            MainComplaint = CF.stringOf(dr["MainComplaint"]);

                            if (CF.intOf(dr["SpecialAttention"]) == 1)
                            {
                                lblSpecialAttention.Text = "Special Attention Required";
                            }

                            DataRow drMac = myBL.getMacByJobId(JobId);

                            vMachineType = CF.stringOf(drMac["MacDescription"]);
                        }
                        finally
                        {
                            myBL.Dispose();
                        }
                    }

                    lblJobId.Text = JobId.ToString();
                    lblJobDetail.Text = "Macine Type : " + vMachineType
                        + "\nDetail : " + sJobDetail + "\nNature of Compliant : " + MainComplaint;
                    lblAllocDate.Text = DateTime.Now.ToShortDateString();
                    // A new allocation has no visit yet; the empty text is what CF.intOf receives
                    // at save time.
                    lblVisit.Text = "";
                    lblJobType.Text = sJobType;
                }
                this.EditAllocation.Visible = false;
            }
            this.DeleteAllocation.Visible = false;
        }

        /// <summary>
        /// Reads one allocation row, selects its people in the list, fills the job labels and locks
        /// the panel and Save until Edit is clicked; if no row comes back, the controls keep their
        /// load state and stay editable.
        /// </summary>
        void loadAllocation()
        {
            using (BusinessLayer myBL = new BusinessLayer())
            {
                drAllocations = myBL.getAllocations(this.AllocationID);

                if (drAllocations != null)
                {
                    int TechnicianCode = CF.intOf(drAllocations["TechnicianCode"]);
                    int Helper1Code = CF.intOf(drAllocations["Helper1Code"]);
                    int Helper2Code = CF.intOf(drAllocations["Helper2Code"]);
                    int Helper3Code = CF.intOf(drAllocations["Helper3Code"]);
                    int Helper4Code = CF.intOf(drAllocations["Helper4Code"]);

                    int i = 0;
                    // This collection is bound to lstTechnician, so clearing it and adding to it
                    // change the list box's own selection.
                    ListBox.SelectedObjectCollection allTechnicians = new System.Windows.Forms.ListBox.SelectedObjectCollection(lstTechnician);

                    List<ListBoxVal> lstBxVal = new List<ListBoxVal>();
                    allTechnicians.Clear();
                    foreach (ListBoxVal lst in lstTechnician.Items)
                    {
                        // Every entry whose ID equals any of the five stored codes is selected;
                        // for example, codes 7 and 12 select both entries carrying those ids, even
                        // when one id appears under both a technician and a helper.
                        if (lst.ID == TechnicianCode || lst.ID == Helper1Code || lst.ID == Helper2Code
                            || lst.ID == Helper3Code || lst.ID == Helper4Code)
                        {
                            lstBxVal.Add(lst);
                        }
                        i += 1;
                    }

                    foreach (ListBoxVal add in lstBxVal)
                    {
                        allTechnicians.Add(add);
                    }

                    // Both pickers take the whole TargetDate; the date picker shows its date part
                    // and the time picker shows its time in "hh:mm tt" format.
                    this.dateTarget.Value = CF.dateTimeOf(drAllocations["TargetDate"].ToString());
                    this.timeTarget.Value = CF.dateTimeOf(drAllocations["TargetDate"].ToString());
                    this.Updated = CF.dateTimeOf(drAllocations["Updated"]);
                    lblVisit.Text = CF.stringOf(drAllocations["Visitid"]);
                    lblJobId.Text = CF.stringOf(drAllocations["JobId"]);
                    lblAllocDate.Text = CF.dateTimeOf(drAllocations["AllocDate"]).ToShortDateString();

                    // The job id is read back from the label just filled, then used to fetch the
                    // job type and detail.
                    DataRow drJobDetail = myBL.getJobDetail(CF.longOf(this.lblJobId.Text));
                    this.lblJobType.Text = JobType.getJobType(CF.intOf(drJobDetail["JobType"]));
                    this.lblJobDetail.Text = CF.stringOf(drJobDetail["Detail"]);

                    panelAllocate.Enabled = false;
                    SaveAllocation.Enabled = false;
                }
            }
        }

        private void lstTechnician_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = this.lstTechnician.SelectedIndex;
        }

        private void EditAllocation_Click(object sender, EventArgs e)
        {
            panelAllocate.Enabled = true;
            SaveAllocation.Enabled = true;
        }

        private void SaveAllocation_Click(object sender, EventArgs e)
        {
            // One to three people may be chosen; the two messages return before any confirmation
            // or database call.
            if (lstTechnician.SelectedItems.Count <= 0)
            {
                BusinessLayer.showMessageExclamation("At least one Technician\\helper must be selected.");
                return;
            }
            else if (lstTechnician.SelectedItems.Count > 3)
            {
                BusinessLayer.showMessageExclamation("More than three Technicians\\helpers cannot be selected.");
                return;
            }

            if (!BusinessLayer.confirmSave())
            {
                return;
            }

            using (BusinessLayer myBL = new BusinessLayer())
            {
                Dictionary<string, object> retValue = null;
                // The first selected entry is the technician, the others its helpers.
                List<int> ids = new List<int>();
                foreach (ListBoxVal v in lstTechnician.SelectedItems) ids.Add(v.ID);
                while (ids.Count < 5) ids.Add(0);
                // The ids are padded with zeros to five slots, so two selections 7 and 12 become
                // 7, 12, 0, 0, 0; the target is rebuilt from the date picker's short date and the
                // time picker's long time, joined by a space and parsed again.
                RESULTS result = myBL.UpdateAllocations(AllocationID, CF.longOf(lblJobId.Text), CF.intOf(lblVisit.Text), ids[0], ids[1], ids[2], ids[3], ids[4],
                    CF.dateTimeOf(dateTarget.Value.ToShortDateString() + " " + timeTarget.Value.ToLongTimeString()), CF.dateTimeOf(lblAllocDate.Text), Updated, false, ref retValue, (int)AppValues.LoginId);

                if (result == RESULTS.NOERRORS)
                {
                    this.AllocationID = CF.longOf(retValue["allocationid"]);
                    this.Updated = CF.dateTimeOf(retValue["updated"]);

                    // Manual mode keeps the form open with the new AllocationID so the user can
                    // press Send SMS; Automatic sends the SMS first and then closes.
                    if (!SendSMS.Visible)
                    {
                        this.Close();
                    }
                    else if (SMSConfig == neSettings.Automatic)
                    {
                        SendSMS_Click(null, null);
                        this.Close();
                    }
                }
                else if (result == RESULTS.INSERTORUPDATEERROR)
                {
                    // After either failure message the form stays open with its selection, and any
                    // other result shows no message.
                    BusinessLayer.showMessageExclamation("Unable to update Job Allocation.");
                }
                else if (result == RESULTS.CHANGEDBYOTHERUSER)
                {
                    BusinessLayer.showMessageExclamation("Record is already changed by other user(s).");
                }
            }
        }

        private void chkSeniorManager_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void SendSMS_Click(object sender, EventArgs e)
        {
            using (BusinessLayer myBL = new BusinessLayer())
            {
                // Passes the message setting name and the current AllocationID, which is still 0
                // on a new allocation until a save succeeds.
                myBL.neSendSMS("txtAllocMessage", 0, 0, this.AllocationID);
            }
        }
    }
}
