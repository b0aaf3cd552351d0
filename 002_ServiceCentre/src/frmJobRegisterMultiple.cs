/*
 * Takes a table of chosen contracts, lists each one with its customer's name, and on save hands
 * one job-field dictionary per contract to BusinessLayer.UpdateJob. Load fills the job type,
 * priority and complaint lists and builds a display table from Contracts. Save checks that a job
 * type is chosen, asks for confirmation, and skips contracts that isContractInProgress reports. It
 * then counts the saves that return RESULTS.NOERRORS and reports that count. The caller receives
 * DialogResult.OK whenever the save loop has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceCentre
{
    /// <summary>
    /// Registers one open job for each of several contracts at once (the contracts chosen in the
    /// contract schedule view: ContractId, CustomerId, MachineId). The job date, type, priority,
    /// complaint and detail entered are given to every job. A contract that already has a job in
    /// progress is left out.
    /// </summary>
    public class frmJobRegisterMultiple : Form
    {
        /// <summary>
        /// Needs ContractId, CustomerId and MachineId columns; it is read on load for display and
        /// again on save.
        /// </summary>
        private DataTable Contracts;

        private DataGridView dgContracts;
        private Label lblJobDate;
        private DateTimePicker dtJobDate;
        private Label lblJobType;
        private ComboBox lstJobType;
        private Label lblPriority;
        private ComboBox lstPriority;
        private Label lblComplaint;
        private ComboBox lstMainCompliant;
        private Label lblDetail;
        private TextBox txtDetail;
        private Button btnSave;
        private Button btnClose;

        public frmJobRegisterMultiple(DataTable pContracts)
        {
            Contracts = pContracts;
            InitializeComponent();
            KeyUp += frmJobRegisterMultiple_KeyUp;
        }

        private void InitializeComponent()
        {
            dgContracts = new DataGridView();
            lblJobDate = new Label();
            dtJobDate = new DateTimePicker();
            lblJobType = new Label();
            lstJobType = new ComboBox();
            lblPriority = new Label();
            lstPriority = new ComboBox();
            lblComplaint = new Label();
            lstMainCompliant = new ComboBox();
            lblDetail = new Label();
            txtDetail = new TextBox();
            btnSave = new Button();
            btnClose = new Button();
            ((ISupportInitialize)dgContracts).BeginInit();
            SuspendLayout();
            dgContracts.AllowUserToAddRows = false;
            dgContracts.AllowUserToDeleteRows = false;
            dgContracts.ReadOnly = true;
            dgContracts.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgContracts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgContracts.Location = new Point(12, 12);
            dgContracts.Name = "dgContracts";
            dgContracts.RowHeadersWidth = 20;
            dgContracts.Size = new Size(560, 200);
            Label[] labels = { lblJobDate, lblJobType, lblPriority, lblComplaint, lblDetail };
            Control[] boxes = { dtJobDate, lstJobType, lstPriority, lstMainCompliant, txtDetail };
            string[] texts = { "Job Date", "Job Type", "Priority", "Complaint", "Detail" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Location = new Point(12, 225 + i * 28);
                labels[i].Size = new Size(90, 20);
                labels[i].Text = texts[i];
                boxes[i].Location = new Point(110, 222 + i * 28);
                boxes[i].Size = new Size(250, 21);
                boxes[i].TabIndex = i + 1;
                Controls.Add(labels[i]);
                Controls.Add(boxes[i]);
            }
            dtJobDate.Format = DateTimePickerFormat.Short;
            lstJobType.DropDownStyle = ComboBoxStyle.DropDownList;
            lstJobType.Name = "lstJobType";
            lstPriority.DropDownStyle = ComboBoxStyle.DropDownList;
            lstPriority.Name = "lstPriority";
            lstMainCompliant.Name = "lstMainCompliant";
            txtDetail.Name = "txtDetail";
            txtDetail.Size = new Size(460, 20);
            btnSave.Location = new Point(12, 370);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 23);
            btnSave.TabIndex = 10;
            btnSave.Text = "Save";
            btnSave.Click += btnSave_Click;
            btnClose.Location = new Point(497, 370);
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 11;
            btnClose.Text = "Close";
            btnClose.Click += btnClose_Click;
            Controls.Add(dgContracts);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(585, 405);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmJobRegisterMultiple";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Register Jobs";
            Load += frmJobRegisterMultiple_Load;
            ((ISupportInitialize)dgContracts).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// As in the job register, a contract's job takes the second job type (the first when
        /// there is one only) and the first priority unless changed.
        /// </summary>
        private void frmJobRegisterMultiple_Load(object sender, EventArgs e)
        {
            JobType.fillListBox(ref lstJobType);
            if (lstJobType.Items.Count > 0)
                lstJobType.SelectedIndex = Math.Min(1, lstJobType.Items.Count - 1);
            Priority.fillListBox(ref lstPriority);
            if (lstPriority.Items.Count > 0)
                lstPriority.SelectedIndex = 0;
            // A separate display table; Contracts itself is left unchanged.
            DataTable dt = new DataTable();
            dt.Columns.Add("Contract Id", typeof(long));
            dt.Columns.Add("Customer", typeof(string));
            dt.Columns.Add("Machine Id", typeof(long));
            using (BusinessLayer bl = new BusinessLayer())
            {
                // The blank first entry allows saving with no complaint. The box is not a
                // DropDownList, so the user can also type text.
                lstMainCompliant.Items.Add("");
                bl.fillComboBox("SELECT Description FROM Compliants (Nolock) Order by Description", lstMainCompliant);
                foreach (DataRow dr in Contracts.Rows)
                {
                    // A contract whose customer is not found still gets a row, with an empty name.
                    DataRow cust = bl.getCustomer(CF.longOf(dr["CustomerId"]));
                    dt.Rows.Add(CF.longOf(dr["ContractId"]), cust == null ? "" : CF.stringOf(cust["CustomerName"]), CF.longOf(dr["MachineId"]));
                }
            }
            dgContracts.DataSource = dt;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Job type is a DropDownList, so its text is empty only when the list loaded no items.
            // Priority is not checked.
            if (lstJobType.Text == "")
            {
                BusinessLayer.showMessageExclamation("Job Type must be selected.");
                return;
            }
            if (!BusinessLayer.confirmSave())
                return;
            int jobs = 0;
            using (BusinessLayer bl = new BusinessLayer())
            {
                foreach (DataRow dr in Contracts.Rows)
                {
                    long contractId = CF.longOf(dr["ContractId"]);
                    // Skipped contracts are not counted, so the final count can be lower than the
                    // number of rows.
                    if (bl.isContractInProgress(contractId))
                        continue;
                    Dictionary<string, object> values = new Dictionary<string, object>();
                    Dictionary<string, object> ret = new Dictionary<string, object>();
                    values.Add("customerid", CF.longOf(dr["CustomerId"]));
                    values.Add("machineid", CF.longOf(dr["MachineId"]));
                    // Joins the picker's date and the current time of day as text, then parses the
                    // result back into a DateTime.
                    values.Add("jobdate", CF.dateTimeOf(dtJobDate.Value.ToShortDateString() + " " + DateTime.Now.ToShortTimeString()));
                    values.Add("jobtype", JobType.getJobTypeId(lstJobType.Text));
                    values.Add("priority", Priority.getPriorityId(lstPriority.Text));
                    values.Add("contractid", contractId);
                    values.Add("compliant", lstMainCompliant.Text);
                    values.Add("detail", txtDetail.Text);
                    values.Add("committedon", DateTime.Now);
                    values.Add("UpdatedBy", AppValues.LoginId);
                    values.Add("jobstatus", 1);
                    // A failed save is just not counted; the loop goes on to the next contract and
                    // never reads ret.
                    if (bl.UpdateJob(values, ref ret) == RESULTS.NOERRORS)
                        jobs++;
                }
            }
            // The count is shown even when it is zero.
            BusinessLayer.showMessageExclamation("Total " + jobs.ToString() + " jobs have been registered.");
            // OK is returned even if no job was registered.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void frmJobRegisterMultiple_KeyUp(object sender, KeyEventArgs e)
        {
            // Escape closes the form without saving.
            if (e.KeyCode == Keys.Escape)
                Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
