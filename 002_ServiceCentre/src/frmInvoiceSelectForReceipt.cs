/*
 * Lists a customer's invoices as checkable items and hands the checked invoice numbers back to the
 * caller. On load one query unions three sets: invoices of jobs on the given machine, contract
 * invoices of the customer, and the customer's invoices with InvoiceType 3. Each comes with its
 * net amount, total received and balance. Items whose number already appears in SelectedMachines
 * start checked, so a caller can preselect by setting it before showing the form. OK rebuilds both
 * outputs from the checked items and closes, while Escape closes without changing them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ServiceCentre
{
    public partial class frmInvoiceSelectForReceipt : Form
    {
        /// <summary>
        /// The checked invoice numbers, comma-separated with no trailing comma; read at load for
        /// preselection and rewritten by OK.
        /// </summary>
        public string SelectedMachines = "";
        /// <summary>
        /// The same checked invoice numbers as a list, in checked-item order.
        /// </summary>
        public List<long> lstSelectMachine = new List<long>();
        public float Amount;
        long ContractId;
        long CustomerId;
        long MachineId;
        public frmInvoiceSelectForReceipt(long pContractId, long pCustomerId, long pMachineId)
        {
            InitializeComponent();
            ContractId = pContractId;
            CustomerId = pCustomerId;
            MachineId = pMachineId;
            // KeyPreview is set in the designer, so the form receives Escape even while the list
            // has focus.
            KeyUp += new KeyEventHandler(frmMachineSelectForContract_KeyUp);
        }

        private void frmMachineSelectForContract_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Both outputs are reset so that unchecked items are dropped; with nothing checked
            // both end up empty.
            SelectedMachines = "";
            lstSelectMachine = new List<long>();
            foreach (ListBoxVal Machine in lstInvoice.CheckedItems)
            {
                SelectedMachines = SelectedMachines + Machine.ID.ToString() + ",";
                lstSelectMachine.Add(Machine.ID);
            }
            // Removes the last separator: checking 12 and 40 gives "12,40".
            SelectedMachines = SelectedMachines.TrimEnd(',');
            Close();
        }

        private void frmMachineSelectForContract_Load(object sender, EventArgs e)
        {
            using (BusinessLayer dl = new BusinessLayer())
            {
                // Received adds the amount and discount of each receipt, and the LEFT JOIN with
                // IsNull gives 0 for invoices without receipts, so their balance equals the net
                // amount. For example, net 1000 with one receipt of 300 plus 50 discount gives
                // Received 350 and balance 650. All three parts share one column list so the union
                // lines up.
                string sqlstr = "SELECT 'JOB' as [Type],(datename(Month,jr.jobdate)+','+datename(year,jr.jobdate)) as [Month Of],jt.jobtype as [Call Type],i.InvoiceId as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received],(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance] FROM invoice i(nolock) "
                + " INNER JOIN JobRegister jr(NOLOCK) on jr.JobId=i.JobId inner join jobtype jt(nolock) on jt.JobTypeId=jr.Jobtype "
                + " LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId "
                + " WHERE jr.MachineId = " + MachineId + " GROUP BY i.JobId,jr.jobdate,jt.jobtype,i.InvoiceId,i.InvoiceDate,i.netAmount "
                 + " UNION ALL  SELECT 'CONTRACT' as [Type],'' as [Month Of],'' as [Call Type],i.InvoiceId  as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received],(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance] "
                + " FROM invoice i(nolock)  "
                + " INNER JOIN Contracts con(NOLOCK) on con.Contractid=i.ContractId "
                + " LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId"
                + " WHERE i.customerid= " + CustomerId + " "
                + " GROUP BY i.Contractid,con.ContractDate,i.InvoiceId,i.InvoiceDate,i.netAmount  "
                + " UNION ALL  SELECT 'SALES' as [Type],'' as [Month Of],'' as [Call Type],i.InvoiceId  as [Invoice No.],convert(varchar,i.InvoiceDate,103) as [Date],i.netAmount,sum(IsNull(cr.amount,0)+IsNull(cr.discount,0)) as [Received],(IsNull(i.NetAmount,0)-sum(IsNull(cr.amount,0)+IsNull(cr.discount,0))) as [balance] "
                + " FROM invoice i(nolock)  "
                + " LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId"
                + " WHERE InvoiceType=3 and i.customerid= " + CustomerId + " "
                + " GROUP BY i.InvoiceId,i.InvoiceDate,i.netAmount  ";
                DataTable dtbl = dl.fillDataTable(sqlstr);
                if (dtbl.Rows.Count != 0)
                {
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        // The label joins invoice number, type, call type, net amount, received
                        // and balance with dashes; call type is empty for CONTRACT and SALES rows.
                        string DisplayMember = CF.stringOf(dr["Invoice No."]) + " - " + CF.stringOf(dr["Type"] + "-" + CF.stringOf(dr["Call Type"]) + " - " + CF.stringOf(dr["netAmount"] + "-" + CF.stringOf(dr["Received"]) + "-" + CF.stringOf(dr["balance"])));
                        int ValueMember = CF.intOf(dr["Invoice No."]);
                        // Wrapping both sides in commas matches whole numbers only: with "12,40"
                        // the search text is ",12,40,", so 12 is found but 4 is not, and an empty
                        // SelectedMachines checks nothing.
                        if (("," + SelectedMachines + ",").IndexOf("," + ValueMember.ToString() + ",", 0) >= 0)
                        {
                            lstInvoice.Items.Add(new ListBoxVal(DisplayMember, ValueMember), true);
                        }
                        else
                        {
                            lstInvoice.Items.Add(new ListBoxVal(DisplayMember, ValueMember), false);
                        }
                    }

                }


            }
        }

        private void btnContract_Click(object sender, EventArgs e)
        {
            
        }
    }
}
