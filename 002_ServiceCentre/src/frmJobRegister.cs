using System;
using System.Data;

namespace ServiceCentre
{
    /// <summary>
    /// The job register opened on a given job, or on a customer and machine: frmJobView opens it
    /// on a job and frmContractView on a contract's customer and machine (they named it
    /// frmJobRegister). The ids are set before the form loads, so its load step checks the
    /// machine's contract and shows the job code; the customer is then shown as a customer search
    /// shows it, and the machine, with its contract, as a click on its row shows it.
    /// </summary>
    public partial class frmJobRegister2
    {
        public frmJobRegister2(long pCustomerId, long pJobId, long pMachineId = 0) : this()
        {
            CustomerId = pCustomerId;
            JobId = pJobId;
            MachineId = pMachineId;
            if (JobId > 0)
            {
                using (BusinessLayer objData = new BusinessLayer())
                {
                    DataRow job = objData.getCustomerByJob(JobId);
                    if (job != null)
                    {
                        CustomerId = CF.longOf(job["CustCode"]);
                        MachineId = CF.longOf(job["MachineId"]);
                    }
                }
            }
            Load += new EventHandler(frmJobRegister_Load);
        }

        private void frmJobRegister_Load(object sender, EventArgs e)
        {
            long machineId = MachineId;
            DataRow custRow = null;
            using (BusinessLayer objData = new BusinessLayer())
            {
                custRow = objData.getCustomer(CustomerId);
            }
            if (custRow == null)
            {
                return;
            }
            txtName.Text = CF.stringOf(custRow["CustomerName"]);
            txtContactPerson.Text = CF.stringOf(custRow["ContactPerson"]);
            txtCustomerNo.Text = CF.stringOf(custRow["CustomerNo"]);
            txtCode.Text = CustomerId.ToString();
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
            UpdatedCustomer = CF.dateTimeOf(custRow["updated"]);
            fillMacList();
            // fillMacList leaves MachineId at the customer's last machine; the given one is kept.
            if (machineId > 0)
            {
                MachineId = machineId;
                mId = machineId;
                fillMacRelatedData();
            }
            ckb();
            checkbtn();
        }
    }
}
