using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceCentre
{
    /// <summary>
    /// Feedback of a job: besides the feedback and the rating of frmJobFeedbackLite, the services
    /// rendered, the spares replaced and the technician's observations can be changed, and the
    /// job can be moved to another status (blank leaves it as it is).
    /// </summary>
    public class frmJobFeedback : frmJobFeedbackLite
    {
        private Label lblStatus;
        private ComboBox lstStatus;

        public frmJobFeedback(long pJobId) : base(pJobId)
        {
            lblStatus = new Label();
            lblStatus.Location = new Point(260, 142);
            lblStatus.Size = new Size(80, 20);
            lblStatus.Text = "Job Status";
            lstStatus = new ComboBox();
            lstStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            lstStatus.Location = new Point(350, 140);
            lstStatus.Name = "lstStatus";
            lstStatus.Size = new Size(150, 21);
            lstStatus.Items.Add(new ListBoxVal("", 0));
            lstStatus.Items.Add(new ListBoxVal("In Progress", (int)JobStatusTypes.InProgess));
            lstStatus.Items.Add(new ListBoxVal("Completed", (int)JobStatusTypes.Order));
            lstStatus.Items.Add(new ListBoxVal("Closed", (int)JobStatusTypes.Close));
            lstStatus.Items.Add(new ListBoxVal("Cancelled", (int)JobStatusTypes.Cancel));
            lstStatus.Items.Add(new ListBoxVal("Re-Opened", (int)JobStatusTypes.Reopen));
            lstStatus.SelectedIndex = 0;
            Controls.Add(lblStatus);
            Controls.Add(lstStatus);
        }

        protected override void setGrids()
        {
            foreach (DataGridViewColumn col in dgQuestions.Columns)
            {
                col.Visible = col.Name == "Question" || col.Name == "Answer";
                col.ReadOnly = col.Name != "Answer";
            }
        }

        protected override int newJobStatus()
        {
            return CF.getIdFromListBox(lstStatus);
        }
    }
}
