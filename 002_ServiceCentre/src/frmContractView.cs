/*
 * Lists service contracts in a grid in one of two modes chosen at construction: pending scheduled
 * services within a date range, or contracts whose end date falls in that range. Load fills the
 * date boxes and month list and then calls loadContracts. loadContracts builds a SQL condition
 * from the toolbar fields, keeps it in the filter field, runs the query through BusinessLayer and
 * copies each result row into the grid by position. Printing reuses that stored condition, or a
 * month condition instead, for a similar query sent to ReportEngine. Double-click and Register Job
 * open job registration dialogs and reload the grid once the dialog closes.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;



namespace ServiceCentre
{
    public partial class frmContractView : Form
    {
        
        /// <summary>
        /// Chooses the query, the window title, the hidden grid column and whether Register Job is
        /// shown; it is fixed for the life of the form.
        /// </summary>
        public enum FormType
        {
            Schedule,Contracts
        };

        // variable for indicating whether this form is being   already closed-----------
        public static bool isClosed = true;

        /// <summary>
        /// Set once in the constructor and read by loadContracts and btnPrint_Click to pick their
        /// query.
        /// </summary>
        FormType CurrentType;
        /// <summary>
        /// Clears the static isClosed flag so other code can see an instance is open; the Disposed
        /// handler sets it back. Handlers are attached after InitializeComponent because the
        /// controls they hook exist only after that call.
        /// </summary>
        public frmContractView(FormType pCurrentType)
        {
            isClosed = false;
            CurrentType = pCurrentType;
            InitializeComponent();
            this.Disposed += new EventHandler(frmContractView_Disposed);
            tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);
            this.Shown += new EventHandler(frmContractView_Shown);
            this.Resize += new EventHandler(frmContractView_Resize);
            dgContracts.CellDoubleClick += new DataGridViewCellEventHandler(dgContracts_CellDoubleClick);
            this.KeyDown += new KeyEventHandler(frmContractView_KeyDown);
            // Schedule mode renames the window and tab; Contracts mode hides Register Job, so only
            // the schedule grid can start multi-row registration from the toolbar.
            if (CurrentType == FormType.Schedule)
            {
                this.Text = "Contract Schedule View";
                tabPage1.Text = "Schedule";
            }
            else
            {
                AddJob.Visible = false;
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so Escape reaches the form even while a toolbar box
        /// or the grid has focus.
        /// </summary>
        private void frmContractView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Also called directly by AddJob_Click with null arguments; this works because the body
        /// uses only the grid's current row and never sender or e. No current row, as with an empty
        /// grid, means nothing happens.
        /// </summary>
        private void dgContracts_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgContracts.CurrentRow == null || dgContracts.CurrentRow.Index < 0)
            {
                return;
            }

            // Cells are looked up by column name, but the values got there by position from the
            // query, so reordering either the grid columns or the SELECT list changes what these
            // ids hold.
            long customer = CF.longOf(dgContracts.Rows[dgContracts.CurrentRow.Index].Cells[colCustomerId.Name].Value);
            long contractId = CF.longOf(dgContracts.Rows[dgContracts.CurrentRow.Index].Cells[colContractId.Name].Value);
            String mac = CF.stringOf(dgContracts.Rows[dgContracts.CurrentRow.Index].Cells[colMacType.Name].Value);
            long machineId = CF.longOf(dgContracts.Rows[dgContracts.CurrentRow.Index].Cells[colMachineId.Name].Value);

            // Stops before any dialog when BusinessLayer reports a job already in progress for the
            // contract, and shows a warning instead.
            bool isInProgress = new BusinessLayer().isContractInProgress(contractId);
            if (isInProgress)
            {
                BusinessLayer.showMessageExclamation("A Job is already in progress for this Contract.");
                return;
            }

            // CF.longOf results of zero or less, as for an empty cell, leave the dialog closed
            // without any message.
            if (customer > 0 && contractId > 0)
            {
                // The dialog gets the customer, a literal 0 and the machine id; contractId is used
                // only for the checks above.
                frmJobRegister2 frm = new frmJobRegister2(customer, 0, machineId);
                frm.ShowDialog();
                // Reloading after the modal dialog closes refreshes the list; the queries leave
                // out contracts with a JobRegister row whose JobStatus is below 98, so a contract
                // with such a job drops out of the grid.
                loadContracts();
            }
        }

        /// <summary>
        /// Attached in the constructor but has no body; layout follows the Fill docking set in the
        /// designer.
        /// </summary>
        private void frmContractView_Resize(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Selects the first tab once the form is visible; the grid itself is already filled by the
        /// Load handler.
        /// </summary>
        private void frmContractView_Shown(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the month label and the Go and Print buttons again on any tab change, then reloads
        /// when the first and only tab is selected.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

            lblFilter.Visible = true;
            btnGo.Visible = true;
            btnPrint.Visible = true;

            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    {
                        
                        loadContracts();
                        break;
                    }
            }
        }
        /// <summary>
        /// Runs when the form is disposed, marking that no instance is open any more.
        /// </summary>
        private void frmContractView_Disposed(object sender, EventArgs e)
        {
            isClosed = true;
        }
        private void tabPage1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Rebuilds the month list at run time, replacing any designer items, so that index 0 is
        /// ALL and index n is month n.
        /// </summary>
        private void frmContractView_Load(object sender, EventArgs e)
        {
            lstMonth.Items.Clear();
            lstMonth.Items.Add("ALL");
            // Example: March is added third, giving index 3, which btnPrint_Click turns into
            // month(...)=3.
            for (int i = 1; i <= 12; i++)
            {
                lstMonth.Items.Add(CF.getMonthName(i,false));
            }
            lstMonth.SelectedIndex = 0;
            // The default range runs from today to the same day next month, written in the current
            // culture's short date format; CF.sqlDateOf converts the text back for SQL.
            txtFromDate.Text = DateTime.Now.ToShortDateString();
            txtToDate.Text = DateTime.Now.AddMonths(1).ToShortDateString();
                   loadContracts();
        }

       

        /// <summary>
        /// Refills the grid for the current mode and stores the WHERE condition it built in the
        /// filter field, which btnPrint_Click reads. The BusinessLayer is disposed when the using
        /// block ends.
        /// </summary>
        private void loadContracts()
        {
            using (BusinessLayer bl = new BusinessLayer()    )
            {
                // Existing rows are removed first, so each call replaces the list rather than
                // adding to it.
                dgContracts.Rows.Clear();

                if (CurrentType == FormType.Schedule)
                {
                    // The schedule query returns 14 columns, one fewer than the grid, so the last
                    // column, Contract Expired, is hidden.
                    dgContracts.Columns["colContractExpired"].Visible = false;
                    // Schedule mode filters on the scheduled service date, whereas Contracts mode
                    // filters on the contract end date.
                    filter = " AND cs.conScheduleDate between '" + CF.sqlDateOf(txtFromDate.Text) + "' AND '" + CF.sqlDateOf(txtToDate.Text) + "'";
                    if (txtCustomerName.Text.Trim() != "")
                    {
                        // The customer name matches as a substring, while the mobile number below
                        // must equal mobile1 exactly; blank boxes add no condition.
                        filter += " AND c.CustomerName like '%" + CF.sqlStringOf(txtCustomerName.Text.Trim()) + "%'";
                    }
                    if (txtMobile.Text.Trim() != "")
                    {
                        filter += " AND c.mobile1 ='" + CF.sqlStringOf(txtMobile.Text.Trim()) + "'";
                    }
                    // cs joins one pending service for the contract (Active = 1, not completed, no
                    // job) to give Next Due; cs1 joins the service with the latest CompletionDate
                    // for Services Done and Last Completed. The LEFT JOINs keep contracts that
                    // have no such rows, with empty values.
                    String sql = "select  (c.CustomerName + ', ' + c.Address + '-'+ coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2)) as [Customer Detail],Mac.DealerName as [Dealer Name] ,(mct.MacType + '-' + mac.BrandName) as [Machine Details],Mac.SerialNum as[Asset ID] , mac.MachineId   ,con.customerid , con.ContractId ,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details] ,con.OnceInMonths as [Service in months] ,(datename(month,ContEndDate)+'-'+datename(year,ContEndDate)) as [Contract End Date] ,con.ServiceCounts as [No. Services] ,isnull(cs1.ContractCount,0) as [Services Done] , cs1.CompletionDate as [Last Completed] ,(cs.ConSchedule) as [Next Due] from contracts con(nolock)   INNER JOIN Customer c(NOLOCK) on c.CustCode=con.CustomerId  INNER JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId  INNER JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId  LEFT JOIN ContractServices cs(nolock) ON cs.contractid=con.contractid AND  ConSchedule in (Select top 1 ConSchedule FROM ContractServices (NOLOCK) where ContractId=con.ContractId AND Active =1 And CompletionDate is null AND JobId is null)  LEFT JOIN ContractMachines cm(nolock) ON cm.Contractid=con.Contractid  LEFT JOIN Machines mac(nolock) on mac.MachineId=cm.MachineId   LEFT JOIN MacType mct(nolock) on mct.MacTypeId=mac.machineType   LEFT JOIN ContractServices cs1(nolock) ON cs1.contractid=con.contractid AND cs1.CompletionDate=(select max(CompletionDate) FROM ContractServices (Nolock) where ContractId=con.contractid) WHERE con.ContractId Not in (Select ContractId from JobRegister (NOLOCK) WHERE Contractid = con.ContractId AND JobStatus<98)" + filter + " ORDER BY (cs.conScheduleDate) ";
                    DataSet ds = bl.fillDataset(sql);
                    if (ds.Tables.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            // Values go in by position: the 14 query columns fill grid columns
                            // Customer Details through Next Due in order, so query column 5
                            // (MachineId) lands in colMachineId.
                            dgContracts.Rows.Add(row.ItemArray);
                        }
                        // Wrapping the first column lets the long name, address and phone text
                        // span several lines, since rows size to all cells.
                        dgContracts.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;        
                    }
                }
                else if(CurrentType == FormType.Contracts)
                {
                    // Only contracts whose ContEndDate lies inside the typed range are listed.
                    filter = " AND con.ContEndDate between '" + CF.sqlDateOf(txtFromDate.Text) + "' AND '" + CF.sqlDateOf(txtToDate.Text) + "'";
                    if (txtCustomerName.Text.Trim() != "")
                    {
                        filter += " AND c.CustomerName like '%" + CF.sqlStringOf(txtCustomerName.Text.Trim()) + "%'";
                    }
                    if (txtMobile.Text.Trim() != "")
                    {
                        filter += " AND c.mobile1 ='" + CF.sqlStringOf(txtMobile.Text.Trim()) + "'";
                    }

                    // Next Due is hidden in this mode; the query still returns it in position 14,
                    // so the 15 result columns line up with all 15 grid columns.
                    dgContracts.Columns["colNextDue"].Visible = false;

                    // Same shape as the schedule query plus a 15th column, the end date formatted
                    // with style 103; the pending service join here looks for Active = 0 rows
                    // instead of Active = 1.
                    String sql = "select  (c.CustomerName + ', ' + c.Address + '-'+ coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2)) as [Customer Detail],Mac.DealerName as [Dealer Name] ,(mct.MacType + '-' + mac.BrandName) as [Machine Details],Mac.SerialNum as[Asset ID] , mac.MachineId   ,con.customerid , con.ContractId ,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details] ,con.OnceInMonths as [Service in months] ,(datename(month,ContEndDate)+'-'+datename(year,ContEndDate)) as [Contract End Date] ,con.ServiceCounts as [No. Services] ,isnull(cs1.ContractCount,0) as [Services Done] , cs1.CompletionDate as [Last Completed] ,(cs.ConSchedule) as [Next Due] ,isnull(convert(varchar,ContEndDate,103),'')as [Contract Expired]  from contracts con(nolock)   INNER JOIN Customer c(NOLOCK) on c.CustCode=con.CustomerId  INNER JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId  INNER JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId  LEFT JOIN ContractServices cs(nolock) ON cs.contractid=con.contractid AND  ConSchedule in (Select top 1 ConSchedule FROM ContractServices (NOLOCK) where ContractId=con.ContractId AND Active =0 And CompletionDate is null AND JobId is null)  LEFT JOIN ContractMachines cm(nolock) ON cm.Contractid=con.Contractid  LEFT JOIN Machines mac(nolock) on mac.MachineId=cm.MachineId   LEFT JOIN MacType mct(nolock) on mct.MacTypeId=mac.machineType   LEFT JOIN ContractServices cs1(nolock) ON cs1.contractid=con.contractid AND cs1.CompletionDate=(select max(CompletionDate) FROM ContractServices (Nolock) where ContractId=con.contractid) WHERE con.ContractId Not in (Select ContractId from JobRegister (NOLOCK) WHERE Contractid = con.ContractId AND JobStatus<98)" + filter + " ORDER BY (con.ContEndDate) ";
                    DataSet ds = bl.fillDataset(sql);
                    if (ds.Tables.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            dgContracts.Rows.Add(row.ItemArray);
                        }
                        dgContracts.Columns[0].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    }
                }

            }
        }            
        /// <summary>
        /// Reloads with whatever is currently in the date, name and mobile boxes.
        /// </summary>
        private void btnGo_Click(object sender, EventArgs e)
        {
            loadContracts();
        }
        /// <summary>
        /// Sends a report query for the current mode to ReportEngine; the query is built here, not
        /// read from the grid.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // Starts from the condition left by the last loadContracts call, so the report matches
            // the grid unless a month is chosen.
            String filter = this.filter;

            if (CurrentType == FormType.Schedule)
            {
                 // A chosen month replaces the whole stored condition, so the date range, name and
                 // mobile filters are dropped; for example index 5 gives " AND
                 // month(cs.conScheduleDate)=5".
                 if (lstMonth.Text.ToUpper() != "ALL" && lstMonth.SelectedIndex > 0)
                 {
                    filter = " AND month(cs.conScheduleDate)=" + lstMonth.SelectedIndex.ToString();
                 }
                 String sql = "select  (c.CustomerName + ', ' + c.Address + '-'+ coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2)) as [Customer Detail] ,(mct.MacType + '-' + mac.BrandName) as [Machine Details] ,con.customerid,con.ContractId ,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details] ,con.OnceInMonths as [Service in months] ,(datename(month,ContEndDate)+'-'+datename(year,ContEndDate)) as [Contract End Date] ,con.ServiceCounts as [No. Services] ,isnull(cs1.ContractCount,0) as [Services Done] , cs1.CompletionDate as [Last Completed] ,(cs.ConSchedule) as [Next Due] , mac.MachineId   from contracts con(nolock)   INNER JOIN Customer c(NOLOCK) on c.CustCode=con.CustomerId  INNER JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId  INNER JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId  LEFT JOIN ContractServices cs(nolock) ON cs.contractid=con.contractid AND  ConSchedule in (Select top 1 ConSchedule FROM ContractServices (NOLOCK) where ContractId=con.ContractId AND CompletionDate is null AND JobId is null)  LEFT JOIN ContractMachines cm(nolock) ON cm.Contractid=con.Contractid  LEFT JOIN Machines mac(nolock) on mac.MachineId=cm.MachineId   LEFT JOIN MacType mct(nolock) on mct.MacTypeId=mac.machineType   LEFT JOIN ContractServices cs1(nolock) ON cs1.contractid=con.contractid AND cs1.CompletionDate=(select max(CompletionDate) FROM ContractServices (Nolock) where ContractId=con.contractid) WHERE con.ContractId Not in (Select ContractId from JobRegister (NOLOCK) WHERE Contractid = con.ContractId AND JobStatus<98) " + filter + " ORDER BY (cs.conScheduleDate) ";
                // The report engine is given the MDI parent and is disposed after ReportBySql
                // returns.
                using (ReportEngine re = new ReportEngine(this.MdiParent))
                {
                    string title = "Contract Schedule Report";
                    if (lstMonth.Text.ToUpper() != "ALL" && lstMonth.SelectedIndex>0)
                    {
                        title += " for the month of " + lstMonth.SelectedItem.ToString();
                    }
                    re.ReportBySql(sql, title, ReportEngine.ReportSize.A4LS);
                }
            }
            else if(CurrentType == FormType.Contracts)
            {
                // Same month rule as the schedule branch, but applied to the contract end date.
                if (lstMonth.Text.ToUpper() != "ALL" && lstMonth.SelectedIndex > 0)
                {
                    filter = " AND month(con.ContEnddate)=" + lstMonth.SelectedIndex.ToString();
                }
                // Unlike the grid query, Contract Expired here is the raw end date, and rows are
                // ordered by the next scheduled service date.
                String sql = "select  (c.CustomerName + ', ' + c.Address + '-'+ coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2)) as [Customer Detail] ,(mct.MacType + '-' + mac.BrandName) as [Machine Details] ,con.customerid,con.ContractId ,(gct.ConType +'-'+gcs.ConScheme) as [Contract Details] ,con.OnceInMonths as [Service in months] ,(datename(month,ContEndDate)+'-'+datename(year,ContEndDate)) as [Contract End Date] ,con.ServiceCounts as [No. Services] ,isnull(cs1.ContractCount,0) as [Services Done] , cs1.CompletionDate as [Last Completed] ,(con.ContEnddate) as [Contract Expired] , mac.MachineId   from contracts con(nolock)   INNER JOIN Customer c(NOLOCK) on c.CustCode=con.CustomerId  INNER JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId  INNER JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId  LEFT JOIN ContractServices cs(nolock) ON cs.contractid=con.contractid AND  ConSchedule in (Select top 1 ConSchedule FROM ContractServices (NOLOCK) where ContractId=con.ContractId AND CompletionDate is null AND JobId is null)  LEFT JOIN ContractMachines cm(nolock) ON cm.Contractid=con.Contractid  LEFT JOIN Machines mac(nolock) on mac.MachineId=cm.MachineId   LEFT JOIN MacType mct(nolock) on mct.MacTypeId=mac.machineType   LEFT JOIN ContractServices cs1(nolock) ON cs1.contractid=con.contractid AND cs1.CompletionDate=(select max(CompletionDate) FROM ContractServices (Nolock) where ContractId=con.contractid) WHERE con.ContractId Not in (Select ContractId from JobRegister (NOLOCK) WHERE Contractid = con.ContractId AND JobStatus<98) " + filter + " ORDER BY (cs.conScheduleDate) ";
                using (ReportEngine re = new ReportEngine(this.MdiParent))
                {
                    string title = "Contract Status Report";
                    if (lstMonth.Text.ToUpper() != "ALL" && lstMonth.SelectedIndex > 0)
                    {
                        title += " for the month of " + lstMonth.SelectedItem.ToString();
                    }
                    re.ReportBySql(sql, title, ReportEngine.ReportSize.A4LS);
                }
            }
            
        }
        /// <summary>
        /// Holds the last WHERE condition built by loadContracts; it starts empty, and Load fills
        /// it before the user can print.
        /// </summary>
        String filter = "";

        private void dgContracts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        /// <summary>
        /// With more than one selected row, all of them go to the multiple-job dialog; with one or
        /// none, it falls back to the single-row double-click path using the current row.
        /// </summary>
        private void AddJob_Click(object sender, EventArgs e)
        {
            if (dgContracts.SelectedRows.Count > 1)
            {
                // One row per selected grid row, holding the contract, customer and machine ids
                // read by column name; SelectedRows order follows the grid's own order, not the
                // display order.
                DataTable contracts = new DataTable("Contracts");
                contracts.Columns.Add("ContractId", typeof(long));
                contracts.Columns.Add("CustomerId", typeof(long));
                contracts.Columns.Add("MachineId", typeof(long));
                foreach (DataGridViewRow dr in dgContracts.SelectedRows)
                {
                    long customer = CF.longOf(dr.Cells[colCustomerId.Name].Value);
                    long contractId = CF.longOf(dr.Cells[colContractId.Name].Value);
                    long machineId = CF.longOf(dr.Cells[colMachineId.Name].Value);
                    contracts.Rows.Add(contractId, customer, machineId);
                }
                frmJobRegisterMultiple frm = new frmJobRegisterMultiple(contracts);
                frm.ShowDialog();
                loadContracts();
                }
                else
                {
                    // The null arguments are never read by the handler, which works only from the
                    // grid's current row.
                    dgContracts_CellDoubleClick(null, null);
                }
        }

        /// <summary>
        /// Wired to the To label's Click event in the designer but does nothing.
        /// </summary>
        private void lblTo_Click(object sender, EventArgs e)
        {

        }

    }
}
