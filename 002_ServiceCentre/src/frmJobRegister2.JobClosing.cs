/*
 * Part of the job register form that saves a job and opens its invoice. Both buttons open a modal
 * customer invoice for the current customer and job. updateJob gathers the form's fields into a
 * column-to-value dictionary and saves them only when both the customer id and the machine id are
 * above zero. When the save succeeds, it takes JobId from the returned values before calling
 * updateFeedBacks, which depends on that JobId. A message then reports how many jobs were saved,
 * either zero or one.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace ServiceCentre
{
    public partial class frmJobRegister2 : Form
    {
        private void btnJobClose_Click(object sender, EventArgs e)
        {
            // The invoice dialog is given the form's own service and material grid controls, not
            // tables built from them.
            frmInvoice fInvoice = new frmInvoice(eInvoiceType.Customer, CustomerId, JobId);

            fInvoice.Services = dgServiceItems;
            fInvoice.Materials = dgMatItems;
            
            fInvoice.ShowDialog();
        }

        private bool updateJob(int JobStatus)
        {
            bool retVal = true;
            long contractid = 0;

            // A customer code that converts to zero or less makes the method skip the save.
            long custid = CF.longOf(txtCode.Text);
            long machid = 0;
            // Counts successful saves and can reach at most 1; only the closing message reads it.
            int jobs = 0;

            using (BusinessLayer data = new BusinessLayer())
            {
                System.Collections.Generic.Dictionary<string, object> ret = new System.Collections.Generic.Dictionary<string, object>();
                System.Collections.Generic.Dictionary<string, object> colValues = new System.Collections.Generic.Dictionary<string, object>();

                machid = this.mId;

                int jobtype = CF.getIdFromListBox(lstJobType);
                new BusinessLayer().isContractInProgress(contractid);

                if (custid > 0 && machid > 0)
                {
                    colValues.Add("customerid", custid);
                    colValues.Add("machineid", machid);
                    colValues.Add("Jobcode", 0);
                    colValues.Add("jobdate", dtJobDate.Value);
                    colValues.Add("duplicate", chkJobDuplicate.Checked);
                    colValues.Add("priority", Priority.getPriorityId(lstPriority.Text));
                    colValues.Add("jobtype", jobtype);
                    colValues.Add("contractid", 0);
                    colValues.Add("part", lstPart.Text);
                    colValues.Add("compliant", lstMainCompliant.Text);
                    colValues.Add("detail", txtDetail.Text);
                    colValues.Add("reason", "");
                    // Joins the date from one picker and the time from another as short strings,
                    // then parses the combined text back into a single date-time.
                    colValues.Add("committedon", CF.dateTimeOf(dateCommittedOn.Value.ToShortDateString() + " " + timeCommittedOn.Value.ToShortTimeString()));
                    colValues.Add("UpdatedBy", AppValues.LoginId);
                    colValues.Add("updated", DateTime.Now);
                    colValues.Add("isduplicate", chkJobDuplicate.Checked);
                    colValues.Add("specialattention", 0);                    
                    // The stored job status is always 99; the JobStatus argument goes only to
                    // updateFeedBacks.
                    colValues.Add("jobstatus", 99);

                    RESULTS result;
                    result = data.UpdateJob(colValues, ref ret);

                    if (result == RESULTS.NOERRORS)
                    {
                        jobs = jobs + 1;
                        // JobId is replaced by the job code returned in ret, and updateFeedBacks
                        // reads this new value.
                        JobId = CF.longOf(CF.getValueforKey("jobcode", ret));

                        updateFeedBacks(JobStatus, 0);

                    }
                }
            }

            // Shown even when nothing was saved, in which case it reads "Total 0 jobs".
            BusinessLayer.showMessageExclamation("Total " + jobs.ToString() + " jobs have been registered.");

            // retVal is never changed, so callers always receive true.
            return retVal;
        }

        private void updateFeedBacks(int pJobStatus, int pContCount)
        {
            // The three tables get an integer id column and a string answer column but no rows, so
            // feedback is saved with empty question and answer sets.
            DataTable QADetails = new DataTable();
            DataTable QADetails1 = new DataTable();
            DataTable QADetails2 = new DataTable();

            QADetails.Columns.Add("QuestionId", System.Type.GetType("System.Int32"));
            QADetails.Columns.Add("Answer", System.Type.GetType("System.String"));

            QADetails1.Columns.Add("Question1Id", System.Type.GetType("System.Int32"));
            QADetails1.Columns.Add("Answer1", System.Type.GetType("System.String"));

            QADetails2.Columns.Add("Question2Id", System.Type.GetType("System.Int32"));
            QADetails2.Columns.Add("Answer2", System.Type.GetType("System.String"));


            using (BusinessLayer data = new BusinessLayer())
            {
                // The spares estimate and service charges are passed as the raw text from their
                // boxes.
                data.UpdateJobReportNumber(JobId, txtSparesEst.Text, DateTime.Now, "", txtServiceCharges.Text);

                float TechPoints = data.getJobTechPoints(JobId);

                // A failure here only shows a message, and updateJob has already counted the job
                // by then.
                if (!data.updateFeedbacks(JobId, pJobStatus, "", "", TechPoints, QADetails, QADetails1, QADetails2, dgServiceItems, dgMatItems, "", dtpCompleted.Value, "OK"))
                {
                    BusinessLayer.showMessageExclamation("Unable to save Feed back details.");
                }
            }
        }

        private void btnInvoice_Click(object sender, EventArgs e)
        {
            // Opens the same dialog with the same arguments as the job-close button.
            frmInvoice fInvoice = new frmInvoice(eInvoiceType.Customer, CustomerId, JobId);
            fInvoice.Services = dgServiceItems;
            fInvoice.Materials = dgMatItems;

            fInvoice.ShowDialog();
        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer's components container only when disposing is true, then lets the
        /// base form dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
