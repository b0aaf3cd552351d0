/*
 * Lists a customer's invoices that still have an unpaid balance and lets the user tick some of
 * them and open the receipt form for them. On load, fillInvoices runs one UNION ALL query and
 * binds a copy of its result to dgInvoices. It also adds up the net amounts into a total label.
 * When OK is pressed, SelectInvoiceId collects the ticked rows into two comma-terminated strings.
 * It passes them with CustomerId to frmReceipts as a modal dialog, and the form then closes
 * whether or not anything was chosen.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ServiceCentre
{
    public partial class frmSelectInvReceipt : Form
    {
        /// <summary>
        /// Passed to frmReceipts and used to filter the contract, sales and machine-sales parts of
        /// the invoice query.
        /// </summary>
        private long CustomerId;
        /// <summary>
        /// Filters only the JOB part of the query, through the job register's MachineId.
        /// </summary>
        private long MachineId;
        string InvoiceIds = "";
        string tmpInvoiceId = "";
        /// <summary>
        /// Holds the balances of the ticked invoices, in the same order as InvoiceIds, so position
        /// n in each string refers to the same invoice.
        /// </summary>
        string tmpToatalInvAmt = "";
        /// <summary>
        /// Stores the ids given by the caller; nothing is loaded until the Load event calls
        /// fillInvoices.
        /// </summary>
        public frmSelectInvReceipt(long pCustomerId, long pMachineId)
        {
            InitializeComponent();
            CustomerId = pCustomerId;
            MachineId = pMachineId;
        }
        /// <summary>
        /// Gathers the ticked invoices and opens frmReceipts for them, or shows a warning when none
        /// are ticked.
        /// </summary>
        private void SelectInvoiceId()
        {
            // Rows are scanned only when the grid reports at least one selected row; with no
            // selected row, nothing happens and no message is shown.
            if (this.dgInvoices.SelectedRows.Count >= 1)
            {
                DataGridViewCheckBoxCell chkbox;
                foreach (DataGridViewRow drselected in dgInvoices.Rows)
                {
                    // Column 0 is the designer's unbound "Select" checkbox column. CF.boolOf turns
                    // its value into a bool, and an untouched box counts as not ticked.
                    chkbox = drselected.Cells[0] as DataGridViewCheckBoxCell;
                    if (CF.boolOf(chkbox.Value))
                    {
                        // Each id and balance gets a trailing comma. For example, ticking invoices
                        // 101 and 105 with balances 250 and 80 gives "101," then "101,105," and
                        // "250,80,".
                        InvoiceIds += drselected.Cells["Invoice No."].Value.ToString() + ",";
                        tmpToatalInvAmt += drselected.Cells["balance"].Value.ToString() + ",";
                    }
                }
                if (InvoiceIds != "")
                {
                    // frmReceipts gets the customer and both lists; ShowDialog blocks until that
                    // form closes.
                    frmReceipts frmRec = new frmReceipts(CustomerId, InvoiceIds, tmpToatalInvAmt);
                    frmRec.ShowDialog();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("Please Select the Invoice");
                }
            }
        }
        /// <summary>
        /// Builds the outstanding-invoice query, binds it to the grid, and totals NetAmount over
        /// the returned rows.
        /// </summary>
        private void fillInvoices()
        {
            string sql = "";
            using (BusinessLayer bl = new BusinessLayer())
            {
                // The query is picked by the "Show WithOut Tax" permission check; either branch
                // assigns the full four-part query.
                if (BusinessLayer.isFunctionAllowed("Show WithOut Tax"))
                {
                    // The four parts are JOB invoices for the machine, CONTRACT invoices, SALES
                    // (InvoiceType 3) and MACHINE SALES (InvoiceType 5) for the customer. Balance
                    // is NetAmount minus the sum of receipt amounts plus discounts, and HAVING
                    // keeps only rows where that is above zero. For example, net 1000 with
                    // receipts of 300 plus 50 discount and 200 gives Received 550 and balance 450.
                    // Style 103 formats the date as dd/mm/yyyy.
                    sql = "SELECT 'JOB' as [Type],(datename(Month,jr.jobdate)+','+datename(year,jr.jobdate)) as [Month Of],jt.jobtype as [Call Type],i.InvoiceId as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received],(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance] FROM invoice i(nolock)  INNER JOIN JobRegister jr(NOLOCK) on jr.JobId=i.JobId inner join jobtype jt(nolock) on jt.JobTypeId=jr.Jobtype  LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId  WHERE (IsNull(i.NetAmount,0)-IsNull(cr.amount,0)) > 0 and jr.MachineId = " + MachineId +
                        " GROUP BY i.JobId,jr.jobdate,jt.jobtype,i.InvoiceId,i.InvoiceDate,i.netAmount HAVING (IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) > 0  UNION ALL  SELECT 'CONTRACT' as [Type],'' as [Month Of],'' as [Call Type],i.InvoiceId  as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received],(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance]  FROM invoice i(nolock)   INNER JOIN Contracts con(NOLOCK) on con.Contractid=i.ContractId LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId WHERE (IsNull(i.NetAmount,0)-IsNull(cr.amount,0)) > 0 and i.customerid= " + CustomerId + " GROUP BY i.Contractid,con.ContractDate,i.InvoiceId,i.InvoiceDate,i.netAmount HAVING (IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) > 0   UNION ALL  SELECT 'SALES' as [Type],'' as [Month Of],'' as [Call Type],i.InvoiceId  as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received],(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance]  FROM invoice i(nolock)   LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId WHERE (IsNull(i.NetAmount,0)-IsNull(cr.amount,0)) > 0 and InvoiceType=3 and i.customerid= " + CustomerId + " GROUP BY i.InvoiceId,i.InvoiceDate,i.netAmount HAVING (IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) > 0   UNION ALL  SELECT 'MACHINE SALES' as [Type],'' as [Month Of],'' as [Call Type],i.InvoiceId  as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received],(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance]  FROM invoice i(nolock)   LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId WHERE (IsNull(i.NetAmount,0)-IsNull(cr.amount,0)) > 0 and InvoiceType=5 and i.customerid= " + CustomerId + " GROUP BY i.InvoiceId,i.InvoiceDate,i.netAmount HAVING (IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) > 0  ";
                }
                else
                {
                    sql = "SELECT 'JOB' as [Type],(datename(Month,jr.jobdate)+','+datename(year,jr.jobdate)) as [Month Of],jt.jobtype as [Call Type],i.InvoiceId as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received],(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance] FROM invoice i(nolock)  INNER JOIN JobRegister jr(NOLOCK) on jr.JobId=i.JobId inner join jobtype jt(nolock) on jt.JobTypeId=jr.Jobtype  LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId  WHERE (IsNull(i.NetAmount,0)-IsNull(cr.amount,0)) > 0 and jr.MachineId = " + MachineId +
                           " GROUP BY i.JobId,jr.jobdate,jt.jobtype,i.InvoiceId,i.InvoiceDate,i.netAmount HAVING (IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) > 0  UNION ALL  SELECT 'CONTRACT' as [Type],'' as [Month Of],'' as [Call Type],i.InvoiceId  as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received],(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance]  FROM invoice i(nolock)   INNER JOIN Contracts con(NOLOCK) on con.Contractid=i.ContractId LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId WHERE (IsNull(i.NetAmount,0)-IsNull(cr.amount,0)) > 0 and i.customerid= " + CustomerId + " GROUP BY i.Contractid,con.ContractDate,i.InvoiceId,i.InvoiceDate,i.netAmount HAVING (IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) > 0   UNION ALL  SELECT 'SALES' as [Type],'' as [Month Of],'' as [Call Type],i.InvoiceId  as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received],(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance]  FROM invoice i(nolock)   LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId WHERE (IsNull(i.NetAmount,0)-IsNull(cr.amount,0)) > 0 and InvoiceType=3 and i.customerid= " + CustomerId + " GROUP BY i.InvoiceId,i.InvoiceDate,i.netAmount HAVING (IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) > 0   UNION ALL  SELECT 'MACHINE SALES' as [Type],'' as [Month Of],'' as [Call Type],i.InvoiceId  as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received],(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance]  FROM invoice i(nolock)   LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId WHERE (IsNull(i.NetAmount,0)-IsNull(cr.amount,0)) > 0 and InvoiceType=5 and i.customerid= " + CustomerId + " GROUP BY i.InvoiceId,i.InvoiceDate,i.netAmount HAVING (IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) > 0  ";
                }
                DataSet ds = bl.fillDataset(sql);
                if (ds.Tables.Count > 0)
                {
                    // The grid is bound to a copy of the table, not to the table owned by the
                    // dataset.
                    dgInvoices.DataSource = ds.Tables[0].Copy();
                    // Widths are set by column index, so they depend on the order in which the
                    // grid holds its columns after binding.
                    dgInvoices.Columns[0].Width = 120;
                    dgInvoices.Columns[1].Width = 120;
                    dgInvoices.Columns[2].Width = 100;
                    dgInvoices.Columns[3].Width = 80;
                    dgInvoices.Columns[4].Width = 80;
                    dgInvoices.Columns[5].Width = 80;
                    float invAmt = 0;
                    foreach (System.Data.DataRow r in ds.Tables[0].Rows)
                    {
                        // The total adds NetAmount, not the outstanding balance. For example, the
                        // invoice above adds 1000, not 450.
                        invAmt += CF.CurrencyValue(r["NetAmount"]);
                    }
                    lblTotalInvoiceAmount.Text = CF.CurrencyString(invAmt);
                }
                else
                {
                    // With no result table, the grid is unbound and the total label keeps its
                    // previous text.
                    dgInvoices.DataSource = null;
                }
            }


        }
        private void frmSelectInvReceipt_Load(object sender, EventArgs e)
        {
            fillInvoices();
        }

        private void dgInvoices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// The form closes after SelectInvoiceId returns, which is after any receipt dialog it
        /// opened has been closed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SelectInvoiceId();
            this.Close();
        }
    }
}
