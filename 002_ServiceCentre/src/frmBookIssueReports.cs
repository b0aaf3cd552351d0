/*
 * Lists service jobs whose summed service charges minus summed TCR receipts is not zero, filtered
 * by job date range and optionally by one technician, and lets the user open a receipt form for a
 * chosen job. Search and Excel each build the same SQL text from the two date pickers and the
 * technician combo. Search binds the result to the grid with a totals row and a blank spacer row
 * inserted at the top. Excel hands the SQL to the report engine for CSV export. The designer's
 * Receipts button column sits at grid index 0, ahead of the bound columns, so every cell and
 * column index used after binding is shifted by one.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ServiceCentre.CrystalReport;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace ServiceCentre
{
    public partial class frmBookIssueReports : Form
    {
        /// <summary>
        /// Static, so it is shared by all instances; disposing any instance sets it back to true.
        /// </summary>
        public static bool isClosed = true;
        public frmBookIssueReports()
        {
            InitializeComponent();
            Disposed += new EventHandler(frmJobView_Disposed);
            dgHelperEfficiency.CellDoubleClick += new DataGridViewCellEventHandler(dgAuditSheet_CellDoubleClick);
        }


        private void frmJobView_Disposed(object sender, EventArgs e)
        {
            isClosed = true;
        }


        private void dgAuditSheet_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
         
        }

        private void frmAudite_Load(object sender, EventArgs e)
        {
           
            LstSew.Enabled = true;
            // DropDown lets the user type a name, and SuggestAppend completes it from the items
            // that fillEmployee loads below; the designer left this combo disabled, so it is
            // switched on here.
            lstTechnician.DropDownStyle = ComboBoxStyle.DropDown;
            lstTechnician.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            lstTechnician.AutoCompleteSource = AutoCompleteSource.ListItems;
            lstTechnician.Enabled = true;
            using (BusinessLayer b = new BusinessLayer())
            {
                b.fillEmployee(ref lstTechnician, true);
            }
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            
        }

        private void dgAuditSheet_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
          
        }

        private void btnUpdateExcel_Click(object sender, EventArgs e)
        {
            using (BusinessLayer b = new BusinessLayer())
            {

                string toDate = CF.sqlDateOf(dtTOdate.Value);
                string fromDate = CF.sqlDateOf(dtFromDate.Value);
                // The amounts come from correlated subqueries per JobId rather than from the
                // joined rows, so the left join to TCRReceipts cannot multiply them. Distinct then
                // collapses the duplicate rows that join produces. Example: a job with a 500
                // charge and receipts of 200 and 100 gives two joined rows, one distinct row, paid
                // 300 and balance 200. A job that is fully paid has a balance of 0 and is dropped.
                string sqlCmdText = "select Distinct CONVERT(varchar,jr.jobdate,103) as 'Job Date',jr.JobId,c.CustomerNo as CustID,c.CustomerName,\r\nEmp.EmpName as 'Staff Name',                      \r\n(select isnull(SUM(ServiceCharge),0) from Jobregister Where JobId=jr.jobid) as [Service Amount],\r\n(select isnull(SUM(TCRAmount),0) from TCRReceipts Where JobId=jr.jobid)as [Paid Amount],\r\n--((IsNull(jr.ServiceCharge,0)))-(IsNull(tr.TCRAmount,0)) as [Balance Amount]\r\n((select isnull(SUM(ServiceCharge),0) from JobRegister Where JobId=jr.jobid))-\r\n(select isnull(SUM(TCRAmount),0) from TCRReceipts Where JobId=jr.jobid) as [Balance Amount]\r\n\r\nfrom Jobregister jr     \r\nInner Join JobAllocation ja on ja.JobId=jr.JobId \r\nInner Join Customer c on c.CustCode=jr.CustomerId                      \r\nInner Join Employee Emp On ja.TechnicianCode=Emp.EmpId\r\nLeft Join TCRReceipts tr on tr.JobId=jr.JobId\r\nWhere 1=1 and ((select isnull(SUM(ServiceCharge),0) from JobRegister Where JobId=jr.jobid))-\r\n(select isnull(SUM(TCRAmount),0) from TCRReceipts Where JobId=jr.jobid) <>0";
                string sqlCmdTextWhere = "";
                // Converting jobdate to date drops the time part, and Between includes both ends.
                // A range from the 1st to the 5th therefore includes jobs at any hour on the 5th.
                sqlCmdTextWhere = " AND CONVERT(date,jr.jobdate) Between '" + fromDate + "' AND  '" + toDate + "'";
                int EmpId = CF.getIdFromListBox(lstTechnician);                
                CF.getIdFromListBox(LstSew);

                // An id of zero or less leaves the technician filter off, so jobs for all
                // technicians are listed.
                if (EmpId > 0)
                {
                    sqlCmdTextWhere = sqlCmdTextWhere + " AND Emp.EmpId=" + EmpId;
                }
                sqlCmdText = sqlCmdText + sqlCmdTextWhere;


                System.Data.DataTable dt = null;
                // The table is only used to check that rows exist; SaveAsCSV is given the SQL
                // text, not dt.
                dt = b.fillDataTable(sqlCmdText);
                if (dt != null && dt.Rows.Count > 0)
                {
                    using (ReportEngine reportEngine = new ReportEngine())
                    {
                        
                        reportEngine.SaveAsCSV("Service Amount Reports ", sqlCmdText, "", "  ");
                    }
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No Data Avaiable");
                }
            }
        }
   
        private void dgAuditSheet_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {

            DataGridView grid = dgHelperEfficiency;
            var row = grid.Rows[e.RowIndex].DefaultCellStyle;

            int RC = 0;

            // This runs on every row's pre-paint, but RC stays 0, so only row index 0 is ever
            // coloured. That is the totals row Search inserts, shown red with white text.
            foreach (DataGridViewRow row1 in grid.Rows)
            {
                if (row1.Index == RC)
                {
                    row1.DefaultCellStyle.BackColor = Color.Red;
                    row1.DefaultCellStyle.ForeColor = Color.White;
                }

            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            using (BusinessLayer b = new BusinessLayer())
            {
                string toDate = CF.sqlDateOf(dtTOdate.Value);
                string fromDate = CF.sqlDateOf(dtFromDate.Value);
                // Same query as the Excel export. ISNULL keeps every amount non-null, so the
                // Compute sums below always parse as decimals.
                string sqlCmdText = "select Distinct CONVERT(varchar,jr.jobdate,103) as 'Job Date',jr.JobId,c.CustomerNo as CustID,c.CustomerName,\r\nEmp.EmpName as 'Staff Name',                      \r\n(select isnull(SUM(ServiceCharge),0) from Jobregister Where JobId=jr.jobid) as [Service Amount],\r\n(select isnull(SUM(TCRAmount),0) from TCRReceipts Where JobId=jr.jobid)as [Paid Amount],\r\n--((IsNull(jr.ServiceCharge,0)))-(IsNull(tr.TCRAmount,0)) as [Balance Amount]\r\n((select isnull(SUM(ServiceCharge),0) from JobRegister Where JobId=jr.jobid))-\r\n(select isnull(SUM(TCRAmount),0) from TCRReceipts Where JobId=jr.jobid) as [Balance Amount]\r\n\r\nfrom Jobregister jr     \r\nInner Join JobAllocation ja on ja.JobId=jr.JobId \r\nInner Join Customer c on c.CustCode=jr.CustomerId                      \r\nInner Join Employee Emp On ja.TechnicianCode=Emp.EmpId\r\nLeft Join TCRReceipts tr on tr.JobId=jr.JobId\r\nWhere 1=1 and ((select isnull(SUM(ServiceCharge),0) from JobRegister Where JobId=jr.jobid))-\r\n(select isnull(SUM(TCRAmount),0) from TCRReceipts Where JobId=jr.jobid) <>0 ";
                string sqlCmdTextWhere = "";
                sqlCmdTextWhere = " AND CONVERT(date,jr.jobdate) Between '" + fromDate + "' AND  '" + toDate + "'";
                int EmpId=CF.getIdFromListBox(lstTechnician);
                if (EmpId > 0)
                {
                    sqlCmdTextWhere = sqlCmdTextWhere + " AND Emp.EmpId=" + EmpId;
                }
                sqlCmdText = sqlCmdText + sqlCmdTextWhere;
                System.Data.DataTable dt = null;
                dt = b.fillDataTable(sqlCmdText);
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataRow dr;
                    // The count and the sums are taken before the new row is inserted, so the
                    // totals cover only the data rows. Example: balances of 200, 150.5 and 49.4
                    // sum to 399.9, which rounds to 400 in Balance Amount, and JobId shows 3.
                    int iRowcount = dt.Rows.Count;
                    dr = dt.NewRow();
                    dr["Job Date"] = "Total : ";
                    dr["Staff Name"] = "";
                    dr["JobId"] = CF.stringOf(iRowcount);
                    dr["Service Amount"] = System.Math.Round(decimal.Parse(dt.Compute("sum([Service Amount])", "").ToString()), 0);
                    dr["Paid Amount"] = System.Math.Round(decimal.Parse(dt.Compute("sum([Paid Amount])", "").ToString()), 0); // Amount
                    dr["Balance Amount"] = System.Math.Round(decimal.Parse(dt.Compute("sum([Balance Amount])", "").ToString()), 0); // Amount
                    // The totals row goes at index 0 and a blank spacer row at index 1. The click
                    // handler and the pre-paint colouring both rely on this layout.
                    dt.Rows.InsertAt(dr, 0);
                    dr = dt.NewRow();
                    dt.Rows.InsertAt(dr, 1);
                    dgHelperEfficiency.DataSource = dt;
                    // The Receipts button column is at index 0, so after binding, index 4 is
                    // CustomerName and index 5 is Staff Name.
                    dgHelperEfficiency.Columns[4].Width = 280;
                    dgHelperEfficiency.Columns[5].Width = 130;
                }
                else
                {
                    dgHelperEfficiency.DataSource = null;

                    BusinessLayer.showMessageExclamation("No Data Avaiable");
                }
            }
        }

        private void lstHelper_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btmTCRReceipts_Click(object sender, EventArgs e)
        {
            // Opens the receipt form with no job, using a zero id, empty text and zero amounts.
            frmTCRReceips f1 = new frmTCRReceips(0, "", "", 0, 0, 0);
            f1.ShowDialog();
        }

        private void dgHelperEfficiency_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header was clicked; row 0 is the totals row.
            if (e.RowIndex <= 0) return;

            // The cells follow the query's column order, shifted by one for the button column: 2
            // is JobId, 3 is CustID, 4 is CustomerName, and 6 to 8 are the service, paid and
            // balance amounts. A content click in any column reaches this handler, not only a
            // click on the Receipts button.
            long jobId = CF.longOf(dgHelperEfficiency.Rows[e.RowIndex].Cells[2].Value);
            string jobNo = CF.stringOf(dgHelperEfficiency.Rows[e.RowIndex].Cells[3].Value);
            string CustomerName = CF.stringOf(dgHelperEfficiency.Rows[e.RowIndex].Cells[4].Value);
            float ServiceCharge = CF.CurrencyValue(dgHelperEfficiency.Rows[e.RowIndex].Cells[6].Value);
            float PaidAmt = CF.CurrencyValue(dgHelperEfficiency.Rows[e.RowIndex].Cells[7].Value);
            float BalAmt = CF.CurrencyValue(dgHelperEfficiency.Rows[e.RowIndex].Cells[8].Value);

            if (jobId < 0) { return; }

            // Only a positive job id opens the form with that row's amounts, so rows without a job
            // id open nothing.
            if (jobId > 0)
            {
                frmTCRReceips f1 = new frmTCRReceips(jobId, jobNo, CustomerName, BalAmt, PaidAmt, ServiceCharge);
                f1.ShowDialog();
            }
        }
    }
}
