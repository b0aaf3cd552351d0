/*
 * Lists one customer's invoices with what has been received against each and the balance, and
 * totals their net amounts. The constructor stores a customer id and a machine id, and the Load
 * handler calls fillInvoices. That method builds one SQL text from four UNION ALL parts, runs it
 * through BusinessLayer, binds a copy of the result to the grid and sums the NetAmount column into
 * the label. Job invoices are picked by machine; contract, sales and machine-sales invoices are
 * picked by customer.
 */
using System.Data;
using System.Windows.Forms;
namespace ServiceCentre
{
    public partial class frmSelectReceipt : Form
    {
        /// <summary>
        /// Set only in the constructor. MachineId filters the JOB part of the query and CustomerId
        /// filters the other three parts.
        /// </summary>
        long CustomerId, MachineId;
        /// <summary>
        /// InitializeComponent runs before the ids are stored, but nothing is queried until Load
        /// fires, so both ids are in place by then.
        /// </summary>
        public frmSelectReceipt(long pCustomerId, long pMachineId)
        {
            InitializeComponent();
            this.CustomerId = pCustomerId;
            MachineId = pMachineId;
        }
        /// <summary>
        /// Only delegates to fillInvoices and adds nothing of its own.
        /// </summary>
        private void fillMacRelatedData()
        {
            fillInvoices();
        }
        private void button1_Click(object sender, System.EventArgs e)
        {

        }
        /// <summary>
        /// Received is the sum of amount plus discount over an invoice's receipts, and balance is
        /// NetAmount minus that sum. The LEFT JOIN keeps invoices with no receipts, and IsNull
        /// turns them into 0 received. Example: NetAmount 1000 with receipts (300, discount 50) and
        /// (200, 0) gives Received 550 and balance 450. All four UNION ALL parts must keep the same
        /// column count and order.
        /// </summary>
        private void fillInvoices()
        {
            string mysql = "";
            // The using block disposes objBL after the query and binding. isFunctionAllowed is
            // called on the type, not on objBL.
            using (BusinessLayer objBL = new BusinessLayer())
            {
                // The result of this permission check decides which query text is assigned to
                // mysql.
                if (BusinessLayer.isFunctionAllowed("Show WithOut Tax"))
                {
                    // The JOB part joins through JobRegister, so it matches on the job's machine.
                    // Its Month Of column is the month name, a comma and the year. Date uses SQL
                    // Server style 103 (dd/mm/yyyy) as text, so the grid sorts it as a string, not
                    // as a date. The other parts leave Month Of and Call Type empty.
                    mysql = "SELECT 'JOB' as [Type],(datename(Month,jr.jobdate)+','+datename(year,jr.jobdate)) as [Month Of],jt.jobtype as [Call Type]," +
                   " i.InvoiceId as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received]," +
                   "(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance] FROM invoice i(nolock) " +
                   " INNER JOIN JobRegister jr(NOLOCK) on jr.JobId=i.JobId inner join jobtype jt(nolock) on jt.JobTypeId=jr.Jobtype " +
                  " LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId" +
                   " WHERE jr.MachineId = " + MachineId +
                   " GROUP BY i.JobId,jr.jobdate,jt.jobtype,i.InvoiceId,i.InvoiceDate,i.netAmount" +
                   " UNION ALL" +
                   " SELECT 'CONTRACT' as [Type],'' as [Month Of],'' as [Call Type],i.InvoiceId" +
                   " as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received]," +
                   "(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance]" +
                   " FROM invoice i(nolock) " +
                   " INNER JOIN Contracts con(NOLOCK) on con.Contractid=i.ContractId LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId" +
                   " WHERE i.customerid= " + this.CustomerId +
                   " GROUP BY i.Contractid,con.ContractDate,i.InvoiceId,i.InvoiceDate,i.netAmount " +
                   "  UNION ALL" +
                   "  SELECT 'SALES' as [Type],'' as [Month Of],'' as [Call Type],i.InvoiceId" +
                   " as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received]," +
                   "(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance]" +
                   " FROM invoice i(nolock) " +
                   " LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId" +
                   " WHERE InvoiceType=3 and i.customerid= " + this.CustomerId +
                   " GROUP BY i.InvoiceId,i.InvoiceDate,i.netAmount " +
                   "  UNION ALL" +
                   "  SELECT 'MACHINE SALES' as [Type],'' as [Month Of],'' as [Call Type],i.InvoiceId" +
                   " as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received]," +
                   "(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance]" +
                   " FROM invoice i(nolock) " +
                   " LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId" +
                   " WHERE InvoiceType=5 and i.customerid= " + this.CustomerId +
                   " GROUP BY i.InvoiceId,i.InvoiceDate,i.netAmount";
                }
                else
                {
                    mysql = "SELECT 'JOB' as [Type],(datename(Month,jr.jobdate)+','+datename(year,jr.jobdate)) as [Month Of],jt.jobtype as [Call Type]," +
                   " i.InvoiceId as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received]," +
                   "(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance] FROM invoice i(nolock) " +
                   " INNER JOIN JobRegister jr(NOLOCK) on jr.JobId=i.JobId inner join jobtype jt(nolock) on jt.JobTypeId=jr.Jobtype " +
                  " LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId" +
                   " WHERE jr.MachineId = " + MachineId +
                   " GROUP BY i.JobId,jr.jobdate,jt.jobtype,i.InvoiceId,i.InvoiceDate,i.netAmount" +
                   " UNION ALL" +
                   " SELECT 'CONTRACT' as [Type],'' as [Month Of],'' as [Call Type],i.InvoiceId" +
                   " as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received]," +
                   "(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance]" +
                   " FROM invoice i(nolock) " +
                   " INNER JOIN Contracts con(NOLOCK) on con.Contractid=i.ContractId LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId" +
                   " WHERE i.customerid= " + this.CustomerId +
                   " GROUP BY i.Contractid,con.ContractDate,i.InvoiceId,i.InvoiceDate,i.netAmount " +
                   "  UNION ALL" +
                   "  SELECT 'SALES' as [Type],'' as [Month Of],'' as [Call Type],i.InvoiceId" +
                   " as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received]," +
                   "(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance]" +
                   " FROM invoice i(nolock) " +
                   " LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId" +
                   " WHERE InvoiceType=3 and i.customerid= " + this.CustomerId +
                   " GROUP BY i.InvoiceId,i.InvoiceDate,i.netAmount " +
                   "  UNION ALL" +
                   "  SELECT 'MACHINE SALES' as [Type],'' as [Month Of],'' as [Call Type],i.InvoiceId" +
                   " as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received]," +
                   "(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance]" +
                   " FROM invoice i(nolock) " +
                   " LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId" +
                   " WHERE InvoiceType=5 and i.customerid= " + this.CustomerId +
                   " GROUP BY i.InvoiceId,i.InvoiceDate,i.netAmount";
                }
                // Both ids are numeric values joined straight into the SQL text.
                DataSet ds = objBL.fillDataset(mysql);
                // When no table comes back, the grid is cleared and the label keeps its earlier
                // text.
                if (ds.Tables.Count > 0)
                {
                    // Binding a copy leaves ds untouched by any later changes made through the
                    // grid.
                    this.dgInvoices.DataSource = ds.Tables[0].Copy();
                    // Widths are set by column position, so reordering the SELECT list or the
                    // grid's columns moves each width onto a different column.
                    this.dgInvoices.Columns[0].Width = 120;
                    this.dgInvoices.Columns[1].Width = 120;
                    this.dgInvoices.Columns[2].Width = 100;
                    this.dgInvoices.Columns[3].Width = 80;
                    this.dgInvoices.Columns[4].Width = 80;
                    this.dgInvoices.Columns[5].Width = 80;

                    // The total covers every returned row, whether or not it is ticked in the
                    // Select column. Example: rows of 1000 and 250.50 give 1250.5 before
                    // formatting.
                    float totinvamt = 0;
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // The query names the column netAmount; looking up a DataRow column by
                        // name ignores case, so "NetAmount" still finds it.
                        totinvamt = totinvamt + CF.CurrencyValue(dr["NetAmount"]);
                    }
                    this.lblTotalInvoiceAmount.Text = CF.CurrencyString(totinvamt);

                }
                else
                {
                    // Setting the source to null empties the grid of bound rows.
                    this.dgInvoices.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Load runs after the constructor has stored both ids, so the query always sees them set.
        /// </summary>
        private void frmSelectReceipt_Load(object sender, System.EventArgs e)
        {
            fillInvoices();
        }
    }
}
