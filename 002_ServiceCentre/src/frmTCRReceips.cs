using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceCentre
{
    /// <summary>
    /// TCR receipt entry: an amount received against a job's service charge is recorded in
    /// TCRReceipts. Opened on a job with its service, paid and balance amounts, or with job 0,
    /// when the job id is typed and its amounts are read on leaving the box.
    /// </summary>
    public class frmTCRReceips : Form
    {
        private long JobId;

        private Label lblJobId;
        private TextBox txtJobId;
        private Label lblCustomer;
        private Label lblService;
        private TextBox txtServiceCharge;
        private Label lblPaid;
        private TextBox txtPaid;
        private Label lblBalance;
        private TextBox txtBalance;
        private Label lblAmount;
        private TextBox txtAmount;
        private Button btnSave;
        private Button btnClose;

        public frmTCRReceips(long pJobId, string pJobNo, string pCustomerName, float pBalance, float pPaid, float pServiceCharge)
        {
            InitializeComponent();
            JobId = pJobId;
            KeyUp += frmTCRReceips_KeyUp;
            if (JobId > 0)
            {
                txtJobId.Text = JobId.ToString();
                txtJobId.ReadOnly = true;
                lblCustomer.Text = (pJobNo + " " + pCustomerName).Trim();
                showAmounts(pServiceCharge, pPaid, pBalance);
            }
        }

        private void InitializeComponent()
        {
            lblJobId = new Label();
            txtJobId = new TextBox();
            lblCustomer = new Label();
            lblService = new Label();
            txtServiceCharge = new TextBox();
            lblPaid = new Label();
            txtPaid = new TextBox();
            lblBalance = new Label();
            txtBalance = new TextBox();
            lblAmount = new Label();
            txtAmount = new TextBox();
            btnSave = new Button();
            btnClose = new Button();
            SuspendLayout();
            Label[] labels = { lblJobId, lblService, lblPaid, lblBalance, lblAmount };
            TextBox[] boxes = { txtJobId, txtServiceCharge, txtPaid, txtBalance, txtAmount };
            string[] texts = { "Job Id", "Service Amount", "Paid Amount", "Balance Amount", "Amount Received" };
            for (int i = 0; i < labels.Length; i++)
            {
                int y = i == 0 ? 12 : 40 + i * 28;
                labels[i].Location = new Point(12, y + 3);
                labels[i].Size = new Size(110, 20);
                labels[i].Text = texts[i];
                boxes[i].Location = new Point(130, y);
                boxes[i].Size = new Size(150, 20);
                boxes[i].TabIndex = i;
                Controls.Add(labels[i]);
                Controls.Add(boxes[i]);
            }
            txtJobId.Name = "txtJobId";
            txtJobId.Leave += txtJobId_Leave;
            txtServiceCharge.ReadOnly = txtPaid.ReadOnly = txtBalance.ReadOnly = true;
            txtAmount.Name = "txtAmount";
            lblCustomer.Location = new Point(12, 40);
            lblCustomer.Size = new Size(270, 20);
            lblCustomer.Name = "lblCustomer";
            btnSave.Location = new Point(12, 200);
            btnSave.Size = new Size(75, 23);
            btnSave.TabIndex = 5;
            btnSave.Text = "Save";
            btnSave.Name = "btnSave";
            btnSave.Click += btnSave_Click;
            btnClose.Location = new Point(205, 200);
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 6;
            btnClose.Text = "Close";
            btnClose.Click += btnClose_Click;
            Controls.Add(lblCustomer);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(295, 235);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmTCRReceips";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "TCR Receipts";
            ResumeLayout(false);
        }

        /// <summary>The amount received starts at the balance still due.</summary>
        private void showAmounts(float pServiceCharge, float pPaid, float pBalance)
        {
            txtServiceCharge.Text = CF.CurrencyString(pServiceCharge);
            txtPaid.Text = CF.CurrencyString(pPaid);
            txtBalance.Text = CF.CurrencyString(pBalance);
            txtAmount.Text = CF.CurrencyString(pBalance);
        }

        /// <summary>A newly typed job id is looked up; an unknown one clears the amounts.</summary>
        private void txtJobId_Leave(object sender, EventArgs e)
        {
            if (txtJobId.ReadOnly || (JobId > 0 && CF.longOf(txtJobId.Text) == JobId))
                return;
            JobId = CF.longOf(txtJobId.Text);
            DataRow dr = null;
            if (JobId > 0)
            {
                using (BusinessLayer bl = new BusinessLayer())
                {
                    dr = bl.getJobTCRAmounts(JobId);
                }
            }
            if (dr == null)
            {
                JobId = 0;
                lblCustomer.Text = "";
                showAmounts(0, 0, 0);
                return;
            }
            float service = CF.CurrencyValue(dr["ServiceCharge"]);
            float paid = CF.CurrencyValue(dr["PaidAmount"]);
            lblCustomer.Text = CF.stringOf(dr["CustomerName"]);
            showAmounts(service, paid, service - paid);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            txtJobId_Leave(sender, e);
            float amount = CF.CurrencyValue(txtAmount.Text);
            if (JobId <= 0)
            {
                BusinessLayer.showMessageExclamation("Please enter a valid Job Id.");
                return;
            }
            if (amount <= 0)
            {
                BusinessLayer.showMessageExclamation("Please enter the amount received.");
                return;
            }
            if (!BusinessLayer.confirmSave())
                return;
            using (BusinessLayer bl = new BusinessLayer())
            {
                if (!bl.updateTCRReceipt(JobId, amount))
                {
                    BusinessLayer.showMessageExclamation("Unable to save the receipt.");
                    return;
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void frmTCRReceips_KeyUp(object sender, KeyEventArgs e)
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
