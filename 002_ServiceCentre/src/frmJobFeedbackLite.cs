/*
 * Loads one job's feedback texts, rating, services, spares and observation answers, lets the user
 * edit what setGrids allows, and saves everything in a single updateFeedbacks call. Load fills the
 * text boxes and binds the three grids, then calls the virtual setGrids so its column settings
 * apply to the bound columns. Subclasses override setGrids and newJobStatus to widen editing and
 * choose a status. Save commits pending grid edits, asks for confirmation, and returns
 * DialogResult.OK on success.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceCentre
{
    /// <summary>
    /// Feedback of a job for users granted "Job Feedback Only": the customer's and the
    /// technician's feedback and the technician's rating. The job's status stays as it is; its
    /// services, spares and observations are shown and saved back unchanged (updateFeedbacks
    /// rewrites them). frmJobFeedback adds the status and lets the lists be changed.
    /// </summary>
    public class frmJobFeedbackLite : Form
    {
        /// <summary>
        /// Set once in the constructor; every load and save uses it.
        /// </summary>
        protected long JobId;

        protected Label lblJob;
        protected Label lblCustFeedback;
        protected TextBox txtCustFeedback;
        protected Label lblTechFeedback;
        protected TextBox txtTechFeedback;
        protected Label lblRating;
        protected NumericUpDown numRating;
        protected DataGridView dgServices;
        protected DataGridView dgSpares;
        protected DataGridView dgQuestions;
        protected Button btnSave;
        protected Button btnClose;

        public frmJobFeedbackLite(long pJobId)
        {
            JobId = pJobId;
            InitializeComponent();
            // With KeyPreview on, Escape closes the form from any control without saving.
            KeyUp += frmJobFeedback_KeyUp;
        }

        private void InitializeComponent()
        {
            lblJob = new Label();
            lblCustFeedback = new Label();
            txtCustFeedback = new TextBox();
            lblTechFeedback = new Label();
            txtTechFeedback = new TextBox();
            lblRating = new Label();
            numRating = new NumericUpDown();
            dgServices = new DataGridView();
            dgSpares = new DataGridView();
            dgQuestions = new DataGridView();
            btnSave = new Button();
            btnClose = new Button();
            ((ISupportInitialize)numRating).BeginInit();
            ((ISupportInitialize)dgServices).BeginInit();
            ((ISupportInitialize)dgSpares).BeginInit();
            ((ISupportInitialize)dgQuestions).BeginInit();
            SuspendLayout();
            lblJob.Location = new Point(12, 9);
            lblJob.Size = new Size(560, 20);
            lblJob.Name = "lblJob";
            lblCustFeedback.Location = new Point(12, 36);
            lblCustFeedback.Size = new Size(130, 20);
            lblCustFeedback.Text = "Customer Feedback";
            txtCustFeedback.Location = new Point(150, 36);
            txtCustFeedback.Multiline = true;
            txtCustFeedback.Name = "txtCustFeedback";
            txtCustFeedback.Size = new Size(420, 44);
            txtCustFeedback.TabIndex = 1;
            lblTechFeedback.Location = new Point(12, 88);
            lblTechFeedback.Size = new Size(130, 20);
            lblTechFeedback.Text = "Technician Feedback";
            txtTechFeedback.Location = new Point(150, 88);
            txtTechFeedback.Multiline = true;
            txtTechFeedback.Name = "txtTechFeedback";
            txtTechFeedback.Size = new Size(420, 44);
            txtTechFeedback.TabIndex = 2;
            lblRating.Location = new Point(12, 142);
            lblRating.Size = new Size(130, 20);
            lblRating.Text = "Technician Rating";
            numRating.Location = new Point(150, 140);
            numRating.Maximum = 10;
            numRating.Name = "numRating";
            numRating.Size = new Size(60, 20);
            numRating.TabIndex = 3;
            DataGridView[] grids = { dgServices, dgSpares, dgQuestions };
            for (int i = 0; i < grids.Length; i++)
            {
                grids[i].ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                grids[i].AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                grids[i].RowHeadersWidth = 20;
                grids[i].Location = new Point(12, 172 + i * 130);
                grids[i].Size = new Size(560, 120);
                grids[i].TabIndex = 4 + i;
                Controls.Add(grids[i]);
            }
            dgServices.Name = "dgServices";
            dgServices.DefaultValuesNeeded += (s, e) => e.Row.Cells["SerBillable"].Value = "Yes";
            dgSpares.Name = "dgSpares";
            dgSpares.DefaultValuesNeeded += (s, e) => e.Row.Cells["MatBillable"].Value = "Yes";
            dgQuestions.Name = "dgQuestions";
            dgQuestions.AllowUserToAddRows = false;
            btnSave.Location = new Point(12, 566);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 23);
            btnSave.TabIndex = 10;
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            btnClose.Location = new Point(495, 566);
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 11;
            btnClose.Text = "Close";
            btnClose.Click += btnClose_Click;
            Controls.Add(lblJob);
            Controls.Add(lblCustFeedback);
            Controls.Add(txtCustFeedback);
            Controls.Add(lblTechFeedback);
            Controls.Add(txtTechFeedback);
            Controls.Add(lblRating);
            Controls.Add(numRating);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(585, 600);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmJobFeedbackLite";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Job Feedback";
            Load += frmJobFeedback_Load;
            ((ISupportInitialize)numRating).EndInit();
            ((ISupportInitialize)dgServices).EndInit();
            ((ISupportInitialize)dgSpares).EndInit();
            ((ISupportInitialize)dgQuestions).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// The later feedback (Re...) is shown where there is one, as updateFeedbacks writes a
        /// second feedback there.
        /// </summary>
        private void frmJobFeedback_Load(object sender, EventArgs e)
        {
            // These are passed by reference and so need initial values; an empty "re" value means
            // there is no later feedback.
            string custFeedback = "", reCustFeedback = "", techFeedback = "", reTechFeedback = "";
            int techRating = 0;
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataRow job = bl.getCustomerByJob(JobId);
                // If the job row is missing, the label shows only the job number.
                lblJob.Text = "Job " + JobId.ToString() + (job == null ? "" : " - " + CF.stringOf(job["CustomerName"]));
                bl.getFeedbacks(JobId, ref custFeedback, ref reCustFeedback, ref techFeedback, ref reTechFeedback, ref techRating);
                dgServices.DataSource = bl.getJobServices(JobId);
                dgSpares.DataSource = bl.getJobSpares(JobId);
                dgQuestions.DataSource = bl.getTechObservationQuestions(JobId);
            }
            txtCustFeedback.Text = reCustFeedback != "" ? reCustFeedback : custFeedback;
            txtTechFeedback.Text = reTechFeedback != "" ? reTechFeedback : techFeedback;
            // The rating is clamped because NumericUpDown.Value throws outside Minimum..Maximum.
            // For example, a stored 12 shows as 10 and -1 shows as 0.
            numRating.Value = Math.Max(numRating.Minimum, Math.Min(numRating.Maximum, techRating));
            // This runs after the grids are bound, so the columns it changes already exist.
            setGrids();
        }

        /// <summary>
        /// The lists are read-only here; only the question and answer columns of the
        /// observations are shown.
        /// </summary>
        protected virtual void setGrids()
        {
            // With adds disabled, the DefaultValuesNeeded handlers set in InitializeComponent
            // never fire here.
            dgServices.ReadOnly = dgSpares.ReadOnly = dgQuestions.ReadOnly = true;
            dgServices.AllowUserToAddRows = dgSpares.AllowUserToAddRows = false;
            foreach (DataGridViewColumn col in dgQuestions.Columns)
                col.Visible = col.Name == "Question" || col.Name == "Answer";
        }

        /// <summary>The status the save sets; 0 leaves the job's status as it is.</summary>
        protected virtual int newJobStatus()
        {
            return 0;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still being edited, so its value reaches the data source
            // before the save reads it.
            dgServices.EndEdit();
            dgSpares.EndEdit();
            dgQuestions.EndEdit();
            // Declining leaves the form open with every edit kept.
            if (!BusinessLayer.confirmSave())
                return;
            // The water heater and air conditioner details are not on this form: their tables
            // go with columns and no rows, as the job register sends them.
            DataTable dtQuestion1 = new DataTable();
            dtQuestion1.Columns.Add("Question1Id", typeof(int));
            dtQuestion1.Columns.Add("Answer1", typeof(string));
            DataTable dtQuestion2 = new DataTable();
            dtQuestion2.Columns.Add("Question2Id", typeof(int));
            dtQuestion2.Columns.Add("Answer2", typeof(string));
            using (BusinessLayer bl = new BusinessLayer())
            {
                // The cast requires getTechObservationQuestions to have bound a DataTable; the
                // rating goes from decimal to float.
                if (!bl.updateFeedbacks(JobId, newJobStatus(), txtCustFeedback.Text, txtTechFeedback.Text, (float)numRating.Value,
                    (DataTable)dgQuestions.DataSource, dtQuestion1, dtQuestion2, dgServices, dgSpares, "", DateTime.Now, ""))
                {
                    // The save failed, so the form stays open and the caller gets no OK result.
                    BusinessLayer.showMessageExclamation("Unable to save Feed back details.");
                    return;
                }
            }
            // OK lets the caller tell a completed save from a plain close.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void frmJobFeedback_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
