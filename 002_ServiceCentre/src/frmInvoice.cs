/*
 * Builds a read-only list of invoice lines from two grids the caller supplies, totals them, and
 * saves the invoice. The caller assigns Services and Materials before the form loads. Load first
 * reads any stored invoice for the job and type to recover its id, date and linked services
 * invoice, then adds one line per billable row and writes the sum to the net box. Save parses that
 * box back and passes the id and services invoice by reference to the update.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceCentre
{
    /// <summary>
    /// The invoice of one job: its lines are the billable rows of the job's services
    /// (SerCode, SerQty, SerBillable) and spares (MatCode, MatQty, MatBillable) grids, priced
    /// from the masters as the feedback save prices them; Save writes it through
    /// BusinessLayer.updateCustomerInvoice.
    /// </summary>
    public class frmInvoice : Form
    {
        /// <summary>
        /// Assigned by the caller before the form loads; a null grid contributes no lines.
        /// </summary>
        public DataGridView Services;
        public DataGridView Materials;

        private eInvoiceType InvoiceType;
        private long CustomerId;
        private long JobId;
        /// <summary>
        /// Stays 0 until a stored invoice is found on load or the save call assigns one through its
        /// ref argument.
        /// </summary>
        private long InvoiceId;
        private string ServiceInvoice = "";

        private DataGridView dgItems;
        private DateTimePicker dtpInvDate;
        private TextBox txtNetAmount;
        private Button btnSave;
        private Button btnClose;

        public frmInvoice(eInvoiceType pInvoiceType, long pCustomerId, long pJobId)
        {
            InvoiceType = pInvoiceType;
            CustomerId = pCustomerId;
            JobId = pJobId;
            InitializeComponent();
            Load += frmInvoice_Load;
        }

        private void InitializeComponent()
        {
            dgItems = new DataGridView();
            dtpInvDate = new DateTimePicker();
            txtNetAmount = new TextBox();
            btnSave = new Button();
            btnClose = new Button();
            SuspendLayout();
            dgItems.AllowUserToAddRows = false;
            dgItems.ReadOnly = true;
            dgItems.Location = new Point(8, 36);
            dgItems.Size = new Size(560, 240);
            dgItems.Name = "dgItems";
            // Column order as updateCustomerInvoice reads the cells: 0 description, 1 qty,
            // 2 rate, 3 tax, "Amount", 5 item code.
            dgItems.Columns.Add("Description", "Description");
            dgItems.Columns.Add("Qty", "Qty");
            dgItems.Columns.Add("Rate", "Rate");
            dgItems.Columns.Add("Tax", "Tax");
            dgItems.Columns.Add("Amount", "Amount");
            dgItems.Columns.Add("ItemCode", "Code");
            dtpInvDate.Format = DateTimePickerFormat.Short;
            dtpInvDate.Location = new Point(8, 8);
            dtpInvDate.Name = "dtpInvDate";
            txtNetAmount.ReadOnly = true;
            txtNetAmount.Location = new Point(448, 284);
            txtNetAmount.Size = new Size(120, 20);
            txtNetAmount.Name = "txtNetAmount";
            btnSave.Text = "Save";
            btnSave.Name = "btnSave";
            btnSave.Location = new Point(8, 284);
            btnSave.Click += btnSave_Click;
            btnClose.Text = "Close";
            btnClose.Name = "btnClose";
            btnClose.Location = new Point(92, 284);
            btnClose.Click += (s, e) => Close();
            ClientSize = new Size(576, 316);
            Controls.Add(dgItems);
            Controls.Add(dtpInvDate);
            Controls.Add(txtNetAmount);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            StartPosition = FormStartPosition.CenterParent;
            Name = "frmInvoice";
            Text = "Invoice";
            ResumeLayout(false);
        }

        private void frmInvoice_Load(object sender, EventArgs e)
        {
            Text = "Invoice of job " + JobId;
            // Running sum of the line amounts added below.
            float total = 0;
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataRow inv = bl.getInvoice(JobId, InvoiceType);
                // With no stored invoice, InvoiceId stays 0 and the date picker keeps its default
                // value.
                if (inv != null)
                {
                    InvoiceId = CF.longOf(inv["InvoiceId"]);
                    dtpInvDate.Value = CF.dateTimeOf(inv["InvoiceDate"]);
                    ServiceInvoice = CF.stringOf(inv["ServicesInvoiceId"]);
                }
                if (Services != null)
                    foreach (DataGridViewRow row in Services.Rows)
                    {
                        string code = CF.stringOf(row.Cells["SerCode"].Value);
                        // A row is skipped when its code is blank or its billable cell is not
                        // "YES" in any letter case. For example, "yes" is kept, while "No" or an
                        // empty cell is skipped.
                        if (code.Trim() == "" || CF.stringOf(row.Cells["SerBillable"].Value).ToUpper() != "YES") continue;
                        // Name and rate come from the service master by code, not from the grid;
                        // only the quantity is taken from the row.
                        total += addLine(bl.getServiceName(code), CF.CurrencyValue(row.Cells["SerQty"].Value), bl.getServiceCost(code), code);
                    }
                if (Materials != null)
                    foreach (DataGridViewRow row in Materials.Rows)
                    {
                        string code = CF.stringOf(row.Cells["MatCode"].Value);
                        if (code.Trim() == "" || CF.stringOf(row.Cells["MatBillable"].Value).ToUpper() != "YES") continue;
                        // Spares are priced the same way as services, from the material master.
                        total += addLine(bl.getMaterialName(code), CF.CurrencyValue(row.Cells["MatQty"].Value), bl.getMaterialCost(code), code);
                    }
            }
            txtNetAmount.Text = CF.CurrencyString(total);
        }

        private float addLine(string pDescription, float pQty, float pRate, string pCode)
        {
            // For example, a quantity of 2 at a rate of 150 gives 300, which the caller adds to
            // the total. The tax column is always shown as 0.
            float amount = pQty * pRate;
            dgItems.Rows.Add(pDescription, CF.CurrencyString(pQty), CF.CurrencyString(pRate), CF.CurrencyString(0), CF.CurrencyString(amount), pCode);
            return amount;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Net is parsed back from the displayed text rather than recomputed, so it is the
            // total exactly as shown.
            float net = CF.CurrencyValue(txtNetAmount.Text);
            using (BusinessLayer bl = new BusinessLayer())
            {
                // InvoiceId and ServiceInvoice go by reference, so any values the call assigns
                // remain in the fields for a later save from the same form.
                if (!bl.updateCustomerInvoice(ref InvoiceId, JobId, CustomerId, 0, dtpInvDate.Value, net, 0, 0, 0, net, "", ref dgItems, 0, "", ref ServiceInvoice))
                {
                    BusinessLayer.showMessageExclamation("Unable to save the invoice.");
                    return;
                }
            }
            // On failure the method has already returned, so the form stays open with its lines
            // intact.
            Close();
        }
    }
}
