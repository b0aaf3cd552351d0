/*
 * Drives the customer, machine and job part of the job register form: it searches for a customer,
 * loads that customer's machines, and fills the machine and contract details for the chosen one.
 * It then validates the entries and saves the customer, the job and the technician allocation
 * through BusinessLayer. The methods share form-level state: CustomerId, MachineId, mId, JobId,
 * ContractId and AllocationId, plus the Updated, UpdatedCustomer and UpdatedMachine timestamps
 * that each save sends back for change detection. A search fills CustomerId, fillMacList and a
 * grid click then set the machine ids, and updateJob needs those ids in place to record a job.
 * Each database call opens its own BusinessLayer inside a using block, so none is kept open
 * between handlers.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
namespace ServiceCentre
{
    public partial class frmJobRegister2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// This method performs the database updations corresponding to actions performed on the UI.
        /// This method stores modified values, job information like JobId, Machine Id etc.
        /// </summary>
        /// <returns>the result to establish a successful db transaction.</returns>

        private bool updateJob()
        {
            // Stays true unless the save reports an error, so callers can stop their save sequence
            // when this returns false.
            bool bData = true;
            using (BusinessLayer objData = new BusinessLayer())
            {

                // Output dictionary filled by UpdateJob; it comes back with the saved row's
                // "updated" and "jobcode" values.
                Dictionary<string, object> inputValues1 = new Dictionary<string, object>();

                Dictionary<string, object> inputValues = new Dictionary<string, object>();

                string conScheduleReq = "";

                // Each key names one job column that BusinessLayer.UpdateJob reads. The job's
                // customer and machine come from the form-level ids set by the customer search and
                // the machine grid.
                inputValues.Add("customerid", CustomerId);
                inputValues.Add("machineid", MachineId);
                // A job code of 0 is sent in. The real code is read back from inputValues1 after
                // the save and stored in JobId.
                inputValues.Add("Jobcode", 0);
                // Takes the date from the job date picker and the time from the system clock. For
                // example, a picked date of 5 March saved at 14:20 becomes 5 March 14:20.
                inputValues.Add("jobdate", CF.dateTimeOf(dtJobDate.Value.ToShortDateString() + " " + System.DateTime.Now.ToShortTimeString()));
                // The same checkbox value is sent under both "duplicate" and "isduplicate".
                inputValues.Add("duplicate", chkJobDuplicate.Checked);
                inputValues.Add("priority", Priority.getPriorityId(lstPriority.Text));
                inputValues.Add("jobtype", JobType.getJobTypeId(lstJobType.Text));
                inputValues.Add("contractid", ContractId);
                inputValues.Add("conschedule", conScheduleReq);
                inputValues.Add("part", lstPart.Text);
                inputValues.Add("compliant", lstMainCompliant.Text);
                inputValues.Add("detail", txtDetail.Text);
                inputValues.Add("reason", "");
                // The commit date and time come from two separate pickers that are joined as text
                // and parsed back by CF.dateTimeOf.
                inputValues.Add("committedon", CF.dateTimeOf(dateCommittedOn.Value.ToShortDateString() + " " + timeCommittedOn.Value.ToShortTimeString()));
                inputValues.Add("UpdatedBy", Users.getUserId(lstUser.Text));
                // Updated is the timestamp read at the last load or save. UpdateJob compares it
                // with the stored row, which is how it can report CHANGEDBYOTHERUSER.
                inputValues.Add("updated", Updated);
                inputValues.Add("isduplicate",chkJobDuplicate.Checked);
                inputValues.Add("specialattention",false);
                inputValues.Add("joblocationtype",lstJobLocation.Text);
                inputValues.Add("ServiceCharge", txtServiceCharges.Text);
                // CF.CurrencyString is applied to the spares estimate only. The service charge
                // text is passed as typed.
                inputValues.Add("SpareEstim", CF.CurrencyString(txtSparesEst.Text));
                inputValues.Add("Accessories", txtAccessories.Text);
                inputValues.Add("customjobid", txtCustomJobId.Text);
                inputValues.Add("UnitGiven", lstStandUnit.Text);
                

                // Status 1 is used for every job type except the one at list position 3, which is
                // saved with status 99. Position 3 is also the type for which
                // lstJobType_SelectedIndexChanged shows the completion date and charge fields.
                int jobStatus=1;
                if (lstJobType.SelectedIndex == 3)
                {
                    inputValues.Add("jobstatus", 99);
                    
                }
                else
                {
                    
                    inputValues.Add("jobstatus", jobStatus);
                }
                // inputValues1 is passed by ref so the layer can return the stored values.
                RESULTS result = objData.UpdateJob(inputValues, ref inputValues1);
                if (result == RESULTS.NOERRORS)
                {
                    // Form state is refreshed only when the layer returned values. A NOERRORS
                    // result with an empty output still returns true but leaves Updated and JobId
                    // as they were.
                    if (inputValues1.Count > 0)
                    {
                        // Keeps the new timestamp so the next save of this job passes the
                        // concurrency check.
                        Updated = CF.dateTimeOf(CF.getValueforKey("updated", inputValues1));
                        JobId = CF.longOf(CF.getValueforKey("jobcode", inputValues1));
                        txtJobCode.Text = JobId.ToString();
                    }
                }
                else if (result == RESULTS.CHANGEDBYOTHERUSER)
                {
                    // The local Updated is left unchanged, so saving again hits the same conflict
                    // until the record is reloaded.
                    BusinessLayer.showMessageExclamation("Record changed by other user(s) \n Refresh and try again.");
                    bData = false;
                }
                else
                {
                    BusinessLayer.showMessageExclamation("Unable to update records.");
                    bData = false;
                }
               
            }
            // True only when UpdateJob returned NOERRORS.
            return bData;
        }

        //This method performs the ResetButtons process in the application.
        
        private void ResetButtons(string cmd)
        {
            // Add and the job panel start disabled for every command, and each case below turns on
            // only what it needs. SaveJob is not reset here, so LOAD, RECORD and unknown commands
            // leave it as it was.
            this.AddJob.Enabled = false;
            this.pnlJob.Enabled = false;
           
         
            // Commands are matched without regard to case; AddJob_Click, for example, passes
            // "add".
            switch (cmd.ToUpper())
            {
                case "LOAD":
                    // The Add button's final state comes from BusinessLayer.buttonControl for this
                    // button name, not simply from true.
                    this.AddJob.Enabled = BusinessLayer.buttonControl(AddJob.Name, true);
                    break;
                case "ADD":
                    // formClear runs before the panel is enabled, so a new job always starts from
                    // empty fields.
                    formClear();
                    this.AddJob.Enabled = true;
                    this.SaveJob.Enabled = true;
                    this.pnlJob.Enabled = true;
                   
                    break;
                case "SAVE":
                    // After a save, Save is turned off until Add starts another job.
                    this.SaveJob.Enabled = false;
                    this.AddJob.Enabled = BusinessLayer.buttonControl(AddJob.Name, true);
                    break;
                case "RECORD":
                    this.AddJob.Enabled = BusinessLayer.buttonControl(AddJob.Name, true);
                    break;
                default:
                    this.AddJob.Enabled = BusinessLayer.buttonControl(AddJob.Name, true);
                    break;
            }


        }
        private void lstJobType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // List position 1 is the contract job type, so a contract is looked up for the current
            // machine.
            if (lstJobType.SelectedIndex == 1)
            {
                using (BusinessLayer objData = new BusinessLayer())
                {
                    // The first lookup is tried first, and isContractActiveByMachineAct is asked
                    // only when it returns 0. A result greater than 0 is treated as a found
                    // contract id.
                    ContractId = objData.isContractActiveByMachine(MachineId);
                    if (ContractId == 0)
                        ContractId = objData.isContractActiveByMachineAct(MachineId);
                    if (ContractId > 0)
                   {
                        
                        txtContractDetail.Visible = true;

                        // A null row means the contract could not be read; the handler stops
                        // before filling the schedule list.
                        DataRow dContract = objData.getContract(ContractId);

                        if (dContract == null)
                        {
                            BusinessLayer.showMessageExclamation("Could not get contract details. Please edit and then try.");
                                return;
                        }
                        // When the contract has a technician id, the row is fetched again through
                        // getContractforTech so that the technician's name can be put into
                        // lstTechnician.
                        if (CF.longOf(dContract["TechId"]) != 0)
                        {
                            dContract = null;
                            dContract = objData.getContractforTech(ContractId);
                            lstTechnician.Text = CF.stringOf(dContract["EmpName"]);
                        }
                        lstConSchedule.Enabled = true;
                        // The schedule list is rebuilt each time: a "None" entry first, then at
                        // most the contract's last schedule.
                        lstConSchedule.Items.Clear();

                        lstConSchedule.Items.Add(new ListBoxValStr("None", "None"));

                        lstContract.Text = ContractId.ToString();
                        string conLastSchedule = objData.getConLastSchedule(ContractId);
                        if (conLastSchedule != "")
                        {
                            // The last schedule is split on '-' and tmp[1] is passed with the full
                            // value. For "a-b-c", tmp[1] is "b".
                            string[] tmp = conLastSchedule.Split('-');
                            // A value with no dash has only one part and is not added.
                            if (tmp.Length > 1)
                                lstConSchedule.Items.Add(new ListBoxValStr(conLastSchedule, tmp[1]));
                             
                        }
                    }
                    else
                    {
                        lstContract.Text = "";
                        BusinessLayer.showMessageExclamation("Contract cannot be selected for this Job.\n No Contract is available.");
                        // Without an active contract the job type is reset, so a contract job
                        // cannot be saved without a contract.
                        lstJobType.Text = "None";
                    }
                }
            }
            else
            {
                // Any type other than the contract type clears all contract values and disables
                // the schedule list, so no stale ContractId reaches updateJob.
                txtContractId.Text = "";
                ContractId = 0;
                lstContract.Text = "";
                
                lstConSchedule.Items.Clear();
                lstConSchedule.Text = "";
                lstConSchedule.Enabled = false;
            }
            // Position 3 is the type that updateJob saves with status 99; only it shows the
            // completion date and the spares and service charge fields.
            if (lstJobType.SelectedIndex == 3)
            {
                dtpCompleted.Visible = true;
                label132.Visible = true;
                label71.Visible = true;
                label70.Visible = true;
                txtSparesEst.Visible = true;
                label43.Visible = true;
                label42.Visible = true;
                txtServiceCharges.Visible = true;
                
            }
            else
            {
                dtpCompleted.Visible = false;
                label132.Visible = false;
                label71.Visible = false;
                label70.Visible = false;
                txtSparesEst.Visible = false;
                label43.Visible = false;
                label42.Visible = false;
                txtServiceCharges.Visible = false;
                // The invoice and close buttons are hidden here for other types, but the position
                // 3 branch does not make them visible.
                btnInvoice.Visible = false;
                btnJobClose.Visible = false;
            }

        }
        private void panelJob_Paint(object sender, PaintEventArgs e)
        {

           
        }
        ///<summary>
        ///This method fills the area list from the data base.
        ///</summary>
        private void fillArea()
        {
           using (BusinessLayer objData = new BusinessLayer())
            {
                DataSet ds = new DataSet();
                // The list is cleared only when getArea succeeds, so a failed read keeps the items
                // already shown.
                if (objData.getArea(ref ds))
                {
                    lstArea.Items.Clear();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        string disc = dr["description"].ToString();
                        // Each entry keeps the row's description as text and its code as an int
                        // id, which CF.getIdFromListBox reads back when the customer is saved.
                        lstArea.Items.Add(new ListBoxVal(disc, CF.intOf(dr["code"])));
                    }
                }
            }
        }
        //This method performs the fillZone process in the application.
        private void fillZone()
        {
           using (BusinessLayer objData = new BusinessLayer())
            {
                DataSet ds = new DataSet();
                // Same pattern as fillArea: the zone list is replaced only on a successful read.
                if (objData.getZone(ref ds))
                {
                    lstZone.Items.Clear();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        string disc = dr["description"].ToString();
                        lstZone.Items.Add(new ListBoxVal(disc, CF.intOf(dr["code"])));
                    }
                }
            }
        }
        //This method performs the fillCategory process in the application.
        private void fillCategory()
        {
           using (BusinessLayer objData = new BusinessLayer())
            {
                DataSet data = new DataSet();
                // Same pattern as fillArea: the category list is replaced only on a successful
                // read, and codes become int ids.
                if (objData.getCustCategory(ref data))
                {
                    lstCat.Items.Clear();
                    foreach (DataRow row in data.Tables[0].Rows)
                     {
                        string disc = row["description"].ToString();
                        lstCat.Items.Add(new ListBoxVal(disc, CF.intOf(row["code"])));
                     }
                 }
            }
        }
        /// <summary>
        /// This method performs the validationCheck for the Contract Details in the application.
        /// </summary>
        ///<return>returns the validateRecCon</return>

        private bool validateContactRecordContact()
        {
            bool validateRecCon = false;

            int cnt = CF.intOf(txtServiceCount.Text);
            int months=CF.intOf(txtServiceInMonths.Text);

            // Checks run in order and only the first failure is reported. Focus goes to the first
            // empty box, type before scheme.
            if (cmbConType.Text == "" || cmbConScheme.Text == "")
            {
                BusinessLayer.showMessageExclamation("Contract Type and Scheme must be Selected.");
                if (cmbConType.Text == "")
                    cmbConType.Focus();
                else
                    cmbConScheme.Focus(); ;
            }
            else if (dateContractEnd.Value <= dateContractStart.Value)
            {
                BusinessLayer.showMessageExclamation("Contract End date must be greater than start date.");
                dateContractEnd.Focus(); ;
            }
            else
                validateRecCon = true;
            return validateRecCon;
        }
        /// <summary>
        /// Checks if the job type and remark selection is carried out correctly.
        /// </summary>
        /// <returns>validateJobReg</returns>
        private bool validateJobRegister()
        {
            bool validateJobReg = false;

            // Both the job type and the remark text are required; focus goes to the job type if it
            // is empty, otherwise to the remark box.
            if (lstJobType.Text == "" || txtDetail.Text == "")
            {
                BusinessLayer.showMessageExclamation("Job Type and Remarks must be Selected.");
                if (lstJobType.Text == "")
                    lstJobType.Focus();
                else
                    txtDetail.Focus(); ;
            }
            else
                validateJobReg = true;
            return validateJobReg;
        }
        //This method is used to validate the customer details.
        private bool validateCustomerDetail()
        {
            bool retValue = false;
            // Checks run in order and only the first failure is shown and focused: name, then
            // area, then mobile.
            if (txtName.Text.Trim() == "")
            {
                BusinessLayer.showMessageExclamation("Customer Name should not be empty..");
                txtName.Focus();
            }
            else if (lstArea.SelectedIndex < 0)
            {
                BusinessLayer.showMessageExclamation("Area must be selected.");
                lstArea.Focus();
            }
            else if (txtMobile1.Text.Trim() != "" && CF.longOf(txtMobile1.Text) <= 1000000000)
            {
                BusinessLayer.showMessageExclamation("Enter Valid Mobile number.");
                txtMobile1.Focus();
            }
            else
                retValue = true;
            return retValue;
        }
        private void SendSMS_Click(object sender, EventArgs e)
        {

            // Uses the job type's stored id, not its list position as the other handlers do. Both
            // messages are skipped when that id is 3.
            int type = CF.getIdFromListBox(lstJobType);
            using (BusinessLayer objData = new BusinessLayer())
            {
                if (type != 3)
                {
                    // Two messages are sent for the current AllocationId, each named by a message
                    // key, so an allocation should be saved before this runs.
                    objData.neSendSMS("txtAllocMessage", 0, 0, AllocationId);

                    objData.neSendSMS("txtAllocCustomerMessage", 0, 0, AllocationId);
                }
            }
        }
        /// <summary>
        /// This method performs a few database actions to allocate technician and helper for a specific job.
        /// </summary>
        private void updateAllocation()
        {
            using (BusinessLayer objData = new BusinessLayer())
            {
                // An allocation is written only when a technician, helper or manager is chosen.
                if (lstTechnician.Text != "" || lstHelper.Text != "" ||  lstManager.Text != "")
                {
                    // AllocationId is reset to 0 before every call, and the new id is taken from
                    // the returned values.
                    AllocationId = 0;
                    Dictionary<string, object> cust = null;
                    
                    // The commit time uses ToLongTimeString, so seconds are included. updateJob
                    // uses the short time for the same pickers.
                    RESULTS result = objData.UpdateAllocations(AllocationId, JobId, CF.intOf(1), CF.getIdFromListBox(lstTechnician), CF.getIdFromListBox(lstHelper),
                       CF.getIdFromListBox(lstHelper2), CF.getIdFromListBox(lstHelper3), CF.getIdFromListBox(lstHelper4), CF.dateTimeOf(dateCommittedOn.Value.ToShortDateString() + " " + timeCommittedOn.Value.ToLongTimeString()), dtJobDate.Value, UpdatedAllocation, false, ref cust, Users.getUserId(lstAllocatedBy.Text));
                    if (result == RESULTS.NOERRORS)
                    {
                        // On success the returned "allocationid" and "updated" values are stored.
                        // cust is filled by ref, and is read only on NOERRORS.
                        AllocationId = CF.longOf(cust["allocationid"]);
                        Updated = CF.dateTimeOf(cust["updated"]);
                    }
                    else if (result == RESULTS.INSERTORUPDATEERROR)
                        BusinessLayer.showMessageExclamation("Unable to update Job Allocation.");
                    else if (result == RESULTS.CHANGEDBYOTHERUSER)
                        BusinessLayer.showMessageExclamation("Record is already changed by other user(s).");

                }
                // When no one is chosen, the job is marked open instead, with the current time.
                if (lstTechnician.Text == "" && lstHelper.Text == "" && lstManager.Text == "")
                {
                    objData.setJobOpen(JobId, DateTime.Now, "");
                }
            }

        }
        /// <summary>
        /// This method is used to update the Customer details.
        /// </summary>
        private bool updateCustomer()
        {
       
            using (BusinessLayer objData = new BusinessLayer())
            {
                // Output dictionary filled by UpdateCustomer; it holds the stored "updated" and
                // "custcode" values.
                Dictionary<string, object> inputValues1 = new Dictionary<string, object>();
                Dictionary<string, object> inputValues = new Dictionary<string, object>();
                // CustomerId is also passed as the first argument to UpdateCustomer below, so the
                // same id is sent twice.
                inputValues.Add("CustCode", CustomerId);
                inputValues.Add("CustomerName", txtName.Text);
                inputValues.Add("CustCat", CF.getIdFromListBox(lstCat));
                inputValues.Add("ContactPerson", txtContactPerson.Text);
                inputValues.Add("Mobile1", txtMobile1.Text);
                inputValues.Add("Mobile2", txtMobile2.Text);
                inputValues.Add("Phone1", txtPhone1.Text);
                inputValues.Add("Updated", UpdatedCustomer);
                inputValues.Add("email", txtEmail.Text);
                inputValues.Add("Zone", CF.getIdFromListBox(lstZone));
                inputValues.Add("Area", CF.getIdFromListBox(lstArea));
                inputValues.Add("Address", txtAddress.Text);
                inputValues.Add("Landmark", txtLandmark.Text);
                inputValues.Add("City", txtCity.Text);
                inputValues.Add("StateCode", CF.getIdFromListBox(lstState));
                inputValues.Add("PinCode", txtPinNo.Text);
                // The second address block, relation, birth date and detail are always sent as
                // fixed defaults, so this form never fills them.
                inputValues.Add(("Zone1"), ("0"));
                inputValues.Add(("Area1"), ("0"));
                inputValues.Add(("Address1"), (""));
                inputValues.Add(("Landmark1"), (""));
                inputValues.Add(("City1"), (""));
                inputValues.Add(("relationid"), ("0"));
                inputValues.Add(("StateCode1"), ("0"));
                inputValues.Add(("PinCode1"), (""));
                inputValues.Add(("dob"), (CF.dateTimeOf("1970-01-01 12:00")));
                inputValues.Add(("detail"), (""));
                inputValues.Add(("CustomerNo"), (txtCustomerNo.Text));
                // For the "Regular Service" job type the customer type is forced to list position
                // 1 before its text is read into the values below.
                if (lstJobType.Text == "Regular Service")
                {
                 lstCustomerType.SelectedIndex = 1;
                  
                }
               
                inputValues.Add(("CustomerType"), (lstCustomerType.Text));
                RESULTS result = objData.UpdateCustomer(CustomerId, inputValues, ref inputValues1);
               
                if (result == RESULTS.NOERRORS)
                {
                    if (inputValues1.Count > 0)
                    {
                        UpdatedCustomer = CF.dateTimeOf(CF.getValueforKey("updated", inputValues1));
                        // The returned code replaces txtCode and CustomerId, so a customer saved
                        // with no id gets the new code here.
                        txtCode.Text = CF.getValueforKey("custcode", inputValues1).ToString();
                        CustomerId = CF.longOf(txtCode.Text);
                        // True only when the save succeeded and returned values. A NOERRORS result
                        // with an empty output falls through to false with no message.
                        return true;

                    }


                }
                else
                {
                    BusinessLayer.showMessageExclamation("Unable to update Customer records.");
                }
            }
            return false;
        }


        private void label38_Click(object sender, EventArgs e)
        {
        }

        private void txtMobile1_TextChanged(object sender, EventArgs e)
        {

        }

        private void lstMainCompliant_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void AddJob_Click(object sender, EventArgs e)
        {
            // Clears the form and opens the job panel for a new entry, and unchecks Chkbtn_addjob.
            ResetButtons("add");
            Chkbtn_addjob.Checked = false;

        }
        /// <summary>
        /// This method searches customers by the selected field and loads
        /// the details of the chosen customer.
        /// </summary>
        public void btnGo_Click(object sender, System.EventArgs e)
        {
            // The form is cleared before searching, so a cancelled or empty search leaves no
            // earlier customer's data.
            formClear();

            string strWhere = "";
            string str = "";
            string srchtxt = txtSearchText.Text.Trim();
            strWhere = "";
            string srchfld=lstSearchFields.Text.ToUpper();
         
            // Asset ID and dealer name are resolved to customer ids through Machines. srchfld
            // becomes CUSTOMERID when ids are found, and the switch below then matches those ids
            // against custcode.
            if ((srchfld == "ASSET ID" && srchtxt != "") || (srchfld == "DEALER NAME" && srchtxt != ""))
            {
                using (BusinessLayer objData = new BusinessLayer())
                {
                    if(srchfld=="ASSET ID")
                    {
                        DataTable tbmachine = objData.fillDataTable("SELECT CustomerID from Machines (nolock) where SerialNum='" + srchtxt.Replace("'", "''") + "'");
                        if (tbmachine != null && tbmachine.Rows.Count > 0)
                        {
                            // The id list starts with "0" so it never has a leading comma.
                            // Machines on customers 12 and 34 give "0,12,34", which is placed
                            // inside the IN clause below.
                            srchtxt = "0";
                            foreach (DataRow row in tbmachine.Rows)
                            {
                                srchtxt = srchtxt + "," + CF.longOf(row[0]);
                            }
                            srchfld = "CUSTOMERID";
                        }
                    }
                    else if (srchfld == "DEALER NAME")
                    {
                        DataTable tbdealer = objData.fillDataTable("SELECT CustomerID from Machines (nolock) where DealerName='" + srchtxt.Replace("'", "''") + "'");
                        if (tbdealer != null && tbdealer.Rows.Count > 0)
                        {
                            srchtxt = "0";
                            foreach (DataRow row in tbdealer.Rows)
                            {
                                srchtxt = srchtxt + "," + CF.longOf(row[0]);
                            }
                            srchfld = "CUSTOMERID";
                        }
                    }
                }
            }
            // An asset or dealer search with no machine found keeps its text, so it passes this
            // check and reaches the "1=2" branch below.
            if (srchtxt == "")
            {
                BusinessLayer.showMessageExclamation("Please enter search text.");
                return;
            }
            str = "SELECT custcode as CustomerId,CustomerName,Address,area,mobile1,mobile2,phone1,phone2,city, zone ";

            // The switch uses the search field as selected, while srchfld tells whether the asset
            // or dealer lookup found ids.
            switch (lstSearchFields.Text.ToUpper())
            {
                case "PHONES":
                    // Phones and mobiles match anywhere in either number, while names match only
                    // at the start of the customer or contact name.
                    strWhere = "phone1 like '%" + srchtxt.Replace("'", "''") + "%' or phone2 like '%" + srchtxt.Replace("'", "''") + "%'";
                    break;
                case "MOBILES":
                    strWhere = "mobile1 like '%" + srchtxt.Replace("'", "''") + "%' or mobile2 like '%" + srchtxt.Replace("'", "''") + "%'";
                    break;
                case "NAME":
                    strWhere = " CustomerName like '" + srchtxt.Replace("'", "''") + "%' or contactperson like '" + srchtxt.Replace("'", "''") + "%'";
                    break;
                case "CUSTOMERID":
                    // The CUSTOMERID choice matches the CustomerNo column exactly, not custcode.
                    strWhere = "CustomerNo ='" + srchtxt.Replace("'", "''") + "' ";
                    break;
                case "ASSET ID":
                case "DEALER NAME":
                    // "1=2" matches no row, so the browser opens with an empty list when no
                    // machine matched.
                    strWhere = srchfld == "CUSTOMERID" ? "c.custCode in (" + srchtxt + ")" : "1=2";
                    break;
                case "JOBID":
                    using (BusinessLayer objData = new BusinessLayer())
                    {
                        // A job id is resolved to its customer first; if no customer is found for
                        // the job, no row matches.
                        DataRow jobCustomer = objData.getCustomerByJob(CF.longOf(srchtxt));
                        if (jobCustomer != null)
                            strWhere = "c.custCode= " + CF.stringOf(jobCustomer["CustCode"]);
                        else
                            strWhere = "1=2";
                    }
                    break;
            }
           
            // The area and zone joins are LEFT joins, so a customer without an area or zone still
            // appears.
            str += " FROM Customer c(nolock) " +
                 " LEFT JOIN Area a(nolock) on a.areacode=c.areaCode " +
            " LEFT JOIN Zone z(nolock) on z.ZoneCode=c.ZoneCode " +
                " WHERE " + strWhere;

            // The browser runs the query and lets the user pick a row, and SelectedValue1 is then
            // used as the customer code.
            frmItemBrowser browse = new frmItemBrowser(str);
            browse.Text = "Customer Browser";
            browse.ShowDialog();
            // A closed or empty selection ends the search and leaves the form clear.
            if (browse.SelectedValue1 == null || browse.SelectedValue1.ToString() == "")
            {
                return;
            }
            
            DataRow custRow = null;
            using (BusinessLayer objData = new BusinessLayer())
            {
                custRow = objData.getCustomer(CF.longOf(browse.SelectedValue1.ToString()));

            }

            if (custRow != null)
            {

                CustomerId = CF.longOf(custRow["CustCode"]);
                txtName.Text = CF.stringOf(custRow["CustomerName"]);
                txtContactPerson.Text = CF.stringOf(custRow["ContactPerson"]);
                txtCustomerNo.Text = CF.stringOf(custRow[("CustomerNo")]);
                txtPhone1.Text = CF.stringOf(custRow["phone1"]);
                txtMobile1.Text = CF.stringOf(custRow["mobile1"]);
                txtMobile2.Text = CF.stringOf(custRow["mobile2"]);
                txtAddress.Text = CF.stringOf(custRow["address"]);
                txtCity.Text = CF.stringOf(custRow["city"]);
                lstArea.Text = CF.stringOf(custRow["area"]);
                lstZone.Text = CF.stringOf(custRow["zone"]);
                lstState.Text = CF.stringOf(custRow["State"]);
                txtLandmark.Text = CF.stringOf(custRow["landmark"]);
                txtEmail.Text = CF.stringOf(custRow["email"]);
                // The customer's timestamp is kept so updateCustomer can detect changes by other
                // users.
                UpdatedCustomer = CF.dateTimeOf(custRow["updated"]);

                // fillMacList sets MachineId from the customer's machines, and the active job
                // check below runs on that id.
                fillMacList();
                ckb();
                checkbtn();
                if (MachineId > 0)
                {
                    using (BusinessLayer objData = new BusinessLayer())
                    {
                        // The message is shown after the customer has been loaded, so the fields
                        // stay filled but the handler stops here.
                        if (objData.isJobInProgress(MachineId, -1))
                        {
                            BusinessLayer.showMessageExclamation("Job is already active, New job cannot be created.");

                            return;
                        }
                    }
                }
               
                
                
            }
            else
            {
                // A code with no customer row resets the id and the main fields.
                CustomerId = 0;
                txtName.Text = "";
                txtPhone1.Text = "";
                txtMobile1.Text = "";
                txtAddress.Text = "";
                txtCity.Text = "";
                lstArea.Text = "";
                lstState.Text = "";
                lstZone.Text = "";
                txtLandmark.Text = "";
            }
        }
        /// <summary>
        /// This method performs the fillMacList process.
        /// </summary>
        public void fillMacList()
        {
            // Lists each machine of CustomerId with an ID column and a Type column made from the
            // machine type, brand and model joined by '-'.
            string txtSql = "SELECT m.MachineId as [ID],mt.MacDescription + '-' + " +
                "BrandName + '-' + ModelName as [Type]" +
                "from machines m(nolock) " +
                " INNER JOIN MacType mt(nolock) ON mt.MacTypeId=m.MachineType " +
                " LEFT JOIN Answer a(nolock) ON a.MappingId=m.MachineId and a.MappingType=1 and a.QuestionId=" +
                "(SELECT TOP 1 QuestionId FROM Question (nolock) WHERE Question='area' and qtype=1) " +
                "WHERE m.CustomerId=" + CustomerId;
            using (BusinessLayer objData = new BusinessLayer())
            {

                DataSet ds = objData.fillDataset(txtSql);
                // The query returns one table when it runs; a missing table clears the grid
                // instead.
                if (ds.Tables.Count > 0)
                {
                    // After the loop MachineId holds the last listed machine's id. With no rows it
                    // keeps its earlier value.
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        MachineId = CF.longOf(row["id"]);
                    }
                    dgMachines.DataSource = ds.Tables[0];
                    // Three grid columns are sized; dgMachines_CellClick reads the machine id from
                    // the cell at index 1.
                    dgMachines.Columns[0].Width = 20;
                    dgMachines.Columns[1].Width = 70;
                    dgMachines.Columns[2].Width = 250;

                    long m_machine_id = 0;


                    {
                        string serNo = "";
                        if (serNo != "")
                        {
                            DataTable tbMachine = objData.fillDataTable("SELECT Top 1 MachineId from Machines (nolock) where SerialNum='" + serNo + "' and CustomerId=" + CustomerId);
                            if (tbMachine != null && tbMachine.Rows.Count > 0)
                            {
                                m_machine_id = CF.longOf(tbMachine.Rows[0]["MachineId"]);
                            }
                            if (m_machine_id > 0)
                            {
                                for (int intRowCount = 0; intRowCount < dgMachines.Rows.Count; intRowCount++)
                                {

                                    if (CF.longOf(dgMachines.Rows[intRowCount].Cells[1].Value) == m_machine_id)
                                    {
                                        MachineId = m_machine_id;
                                            fillMacRelatedData();

                                        ckb();
                                        checkbtn();
                                        dgMachines.Rows[intRowCount].Selected = true;
                                        break;

                                    }

                                }
                            }
                        }
                    }
                }
                else
                {
                    dgMachines.Rows.Clear();
                }
            }
        }
        /// <summary>
        /// The purpose of this method is to load the contract and machine details
        /// of the machine clicked in the grid.
        /// </summary>
        private void dgMachines_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the first column load a machine.
            if (e.ColumnIndex == 0)
            {
                // MachineId is zeroed first, so any positive id read below reloads that machine; a
                // header click leaves it at 0.
                MachineId = 0;
                long customerId = CF.longOf(CustomerId);
                if (e.RowIndex < 0)
                    return;
                // mId is set before fillMacRelatedData because fillMacDetails reads mId, not
                // MachineId.
                mId = CF.longOf((dgMachines.Rows[e.RowIndex].Cells[1]).Value);
                if ((customerId <= 0) || (mId <= 0))
                    return;
                if (MachineId != mId)
                {
                    MachineId = mId;
                    fillMacRelatedData();
                }

               

            }
        }

        private void btnJobCancelled_Click(object sender, EventArgs e)
        {
            // Needs a saved job and the user's confirmation; the cancellation is stamped with the
            // current time.
            if (JobId <= 0)
                return;
            if (!BusinessLayer.confirmSave())
                return;

            using (BusinessLayer objData = new BusinessLayer())
            {
                objData.setJobCancelled(JobId, DateTime.Now, "");
            }
        }

        private void txtMobile2_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnArea_Click(object sender, EventArgs e)
        {
            // The area editor is shown as a modal dialog, so the list is rebuilt only after it
            // closes.
            frmCategory frm = new frmCategory("AREA", "Area");
            
            frm.ShowDialog(this);

            // The list is refreshed only when CurrentType is FormType.NONE.
            if (CurrentType == FormType.NONE)
            {

           
                DataSet dsRefresh = new DataSet();

                using (BusinessLayer objData = new BusinessLayer())
            {
                objData.getArea(ref dsRefresh);
            }
           
            // Unlike fillArea, this clears the list even if the read fails and puts a blank entry
            // with id 0 first.
            lstArea.Items.Clear();
            lstArea.Items.Add(new ListBoxBigId("", 0));

            if (dsRefresh != null)
            {
                if (dsRefresh.Tables.Count > 0)
                {
                    foreach (DataRow dr in dsRefresh.Tables[0].Rows)
                    {
                        lstArea.Items.Add(new ListBoxVal(dr["description"].ToString(), CF.intOf(dr["code"])));
                    }
                }
            }
        }
        }
      
         /// <summary>
        ///This method performs the fillMacRelatedData process.
       /// </summary>
        private void fillMacRelatedData()
        {
            // Contracts come first and the machine fields next, with ckb and checkbtn run last on
            // the loaded data.
            fillContracts();
            fillMacDetails();
            ckb();
            checkbtn();
        }
        /// <summary>
        /// This method filles the machine details, itrerates through the
        /// list box and performs the necessary actions.
        /// </summary>
        private void fillMacDetails()
        {
            using (BusinessLayer objData = new BusinessLayer())
            {
                // Uses the mId set by the grid click or by fillMacList; a value of 0 loads
                // nothing.
                if (mId > 0)
                {
                    DataTable d = objData.getMac(mId);
                    if (d.Rows.Count > 0)
                    {

                        // Selects the type entry whose id equals the row's MachineType and stops
                        // at the first match. If none matches, the selection is left as it was.
                        foreach (ListBoxVal l in lstMacType.Items)
                        {
                            if (l.ID == CF.intOf(d.Rows[0]["MachineType"]))
                            {
                                lstMacType.SelectedItem = l;
                                break;
                            }
                        }
                        // The machine's timestamp replaces Updated, the value that updateJob sends
                        // for its change check, and is also kept in UpdatedMachine.
                        this.Updated = CF.dateTimeOf((d.Rows[0]["Updated"]));
                        this.UpdatedMachine = this.Updated;
                        dtpPurchase.Value = CF.dateTimeOf((d.Rows[0]["InstallationDate"]));
                        lstBrandName.Text = CF.stringOf((d.Rows[0]["BrandName"]));
                        lstInstalledAt.Text = CF.stringOf((d.Rows[0]["MacLocation"]));
                        lstModelName.Text = CF.stringOf((d.Rows[0]["ModelName"]));
                        txtSerialNum.Text = CF.stringOf((d.Rows[0]["SerialNum"]));
                        txtDuration.Text = CF.stringOf((d.Rows[0]["Duration"]));
                    }
                }
            }
        }
    }
    }
