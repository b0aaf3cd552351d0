/*
 * Builds the date-wise service-centre reports on machines, contract machines, AMC dues, TCR
 * receipts, technician ratings and customer feedback. Each method assembles a SQL SELECT as one
 * string from fixed joins plus filter fragments taken from the form's list boxes, check boxes,
 * date pickers and text box. The query then goes one of two ways: either to ReportEngine, which
 * saves it as CSV or renders it, or through BusinessLayer.fillDataset, after which the method
 * draws each row into a frmRepoViewer table itself. The hand-drawn reports share one paging
 * scheme: RowCount starts above AppValues.A4MaxRow so the first row opens a table with headings,
 * each row adds one, and passing the limit closes the table and inserts a page break. Conditions
 * are appended after a "WHERE 1=1" so every fragment, including the shared ReportFilter string,
 * can begin with AND.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ServiceCentre
{
    public partial class frmReportDatewise : System.Windows.Forms.Form
    {
        /// <summary>
        /// Lists machines with their customer, type, capacity answer and contract dates, and hands
        /// the finished SQL to ReportEngine. S.No is numbered with the same ordering as the final
        /// ORDER BY (customer code, then machine id), so the numbers run 1, 2, 3 straight down the
        /// output.
        /// </summary>
        private void reportMachines_ss()
        {
            // Both filter calls come before ReportFilter is appended to the query further down.
            filterCustomer();
            filterMachine();
            string sql="";
            // Contract dates use convert style 103 (day/month/year) and are wrapped in isnull, so
            // a machine with no contract shows empty text instead of NULL; serial number, capacity
            // and the supported-by column get the same treatment.
            sql = "SELECT "
+" Row_Number() over(order by c.custCode,m.MachineId) as [S.No],"
+ "c.CustCode as [Customer ID],c.CustomerName as [Customer Name],"
+ "mct.MacType as [Machine],m.BrandName as [Brand Name],"
+ "isnull(answer.answer,'') as [Capacity],ModelName as [Model Name],"
+ "isnull(SerialNum,'') as [Serial No.],m.macLocation as [Location],"
+ "m.DealerName as [Dealer],isnull(convert(varchar,contStartDate,103),'') as [Start Date],"
+ "isnull(convert(varchar,ContEndDate,103),'') as [End Date],isnull(CallReferredBy,'') as [Supported By] ";

                using (BusinessLayer BL = new BusinessLayer())
                {
                }
              
                // Contracts and ContractMachines are LEFT joins so machines without any contract
                // still appear, with blank dates; a machine linked to two contracts appears once
                // per contract. Capacity comes from the Answer row mapped to this machine with
                // MappingType 1 for the question whose lower-cased text is 'capacity'; if several
                // questions match, TOP 1 picks just one of them.
                sql+=" FROM Machines m(nolock)  " +
                " INNER JOIN Customer c(nolock) ON c.CustCode=m.CustomerId  " +
                " INNER JOIN MacType mct ON mct.MacTypeId=m.machineType " +
                " LEFT JOIN ContractMachines cm(NOLOCK) on CM.MachineId = m.MachineId " +
                " LEFT JOIN Contracts con(NOLOCK) on con.ContractId = cm.ContractId" +
                " LEFT JOIN Answer On Answer.Questionid= (select Top 1 Questionid from question where lower(question)='capacity') AND MappingType=1 AND MappingId=m.MachineId";
                // WHERE 1=1 lets ReportFilter be appended as-is, whether it is empty or starts
                // with AND.
                sql +=   " WHERE 1=1";
                
                sql += ReportFilter;

                // Ordering by customer code then machine id keeps all machines of one customer
                // together and matches the numbering of S.No.
                sql += " ORDER BY c.custCode,m.MachineId";
                using (ReportEngine RE = new ReportEngine(this.MdiParent))
                {
                    // The CSV branch returns from inside the using block, so the engine is still
                    // disposed and ReportBySql runs only when the box is unchecked.
                    if (chkSaveAsCSV.Checked)
                    {
                        RE.SaveAsCSV("MachineReport", sql, AppValues.CompanyName, "Machines Report as on " + DateTime.Now.ToShortDateString());
                        return;
                    }
                
                    RE.ReportBySql(sql, "Machine Report", ReportEngine.ReportSize.A4LS);
                }
        }

        /// <summary>
        /// Lists machines under contracts, grouped by zone, with one extra column per question
        /// returned by getMachineDetailsForReport and a final contract status column; the SQL goes
        /// to ReportEngine as CSV or as an A4 landscape report.
        /// </summary>
        private void reportCDMachines()
        {
            filterCustomer();
            filterMachine();

            
            string sql = "";
            // The address joins street, landmark and city with an HTML <br> so the report shows it
            // on two lines; isnull on landmark and city keeps one missing part from turning the
            // whole concatenation NULL. Each column expression is followed by a newline only to
            // break up the SQL text.
            sql = "SELECT "
               + " Row_Number() over(order by con.ContStartDate,c.custcode) as [SL NO]" +
                    "\n" +
                     ",z.zone as [ZONE]" +
                      "\n" +
                    ",c.custcode as [CUS_ID],c.CustomerName as [CUSTOMER NAME]" +
                    "\n" +
                    ",(c.Address + '<br>' + isnull(c.landmark,'') + ' ' + isnull(c.city,'')) as [ADDRESS]" +
                    "\n" +
                    ",isnull(BrandName,'') as [BRAND NAME],mct.MacType as [MAC TYPE]" +
                    "\n" +
                    ",isnull(convert(varchar,contStartDate,103),'') as [START DATE]\n"
		            + ",isnull(convert(varchar,ContEndDate,103),'') as [END DATE]";

            // Every row of the returned table adds a column that calls dbo.fngetanswerbymac with
            // that row's QuestionId and the current machine, headed by the question text. Closing
            // brackets are doubled so the header stays a valid bracketed name: a question "Size
            // [m]" becomes [Size [m]]]. When the table is null no question columns are added and
            // the query still runs.
            using(BusinessLayer BL = new BusinessLayer())
            {
                // Get every record from key table
                DataTable dt = BL.getMachineDetailsForReport();
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                       
                        sql += " ,dbo.fngetanswerbymac(" + CF.intOf(dr["QuestionId"]) + ",m.MachineId) as [" + CF.stringOf(dr["Question"]).Replace("]", "]]") + "]";

                    }
                }
            }

            // The status column is appended after the loop, so it always comes after any question
            // columns.
            sql += ",dbo.getContractStatus(con.ContractId) as [STATUS]";


            // Every join here is INNER, so a contract shows only when it has machines, a matching
            // scheme and contract type, a customer and a zone. The scheme and type tables add no
            // selected columns and only restrict which contracts qualify.
            sql += " FROM Contracts con (NOLOCK) " +
                    " \n inner JOIN ContractMachines cms(nolock) on cms.ContractId = con.ContractId " +
                    " \n inner JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId" +
                    " \n inner JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId" +
                    " \n inner JOIN Machines m(nolock)  ON  m.MachineId = cms.MachineId " +
                    " \n inner JOIN Customer c(nolock) ON c.CustCode=con.CustomerId  " +
                    " \n inner JOIN MacType mct ON mct.MacTypeId=m.machineType  " +
                    " \n INNER JOIN Zone z (nolock) ON z.zonecode=c.zonecode"+
                    " \n WHERE 1=1 ";

                // The technician condition is added only for a positive id, and it sits ahead of
                // ReportFilter in the WHERE clause.
                int TechId = CF.getIdFromListBox(lstTechnician);
                if (TechId > 0)
                {
                    sql = sql + " AND Con.TechId = " + TechId;
                }

                sql += ReportFilter;

                // Rows are sorted by zone name only.
                sql += " ORDER BY z.ZONE"+
                "\n";
                using (ReportEngine RE = new ReportEngine(this.MdiParent))
                {
                    // Unlike the plain machine report, this CSV call passes no company name or
                    // title.
                    if (chkSaveAsCSV.Checked)
                    {
                        RE.SaveAsCSV("MachineReport", sql);
                    }
                    else
                    {
                        RE.ReportBySql(sql, "Machine Report", ReportEngine.ReportSize.A4LS);
                    }
                }
        }

        /// <summary>
        /// Finds contracts whose next service falls between the two picked dates and that still
        /// have services left, and draws them page by page into a frmRepoViewer of width 850.
        /// </summary>
        private void reportAmcDue()
        {
            // REPORT ON AMC DUE DATEWISE  
            string stDate = CF.sqlDateOf(dateFrom.Value);
            string enDate = CF.sqlDateOf(dateTo.Value);
            int RowCount = 0;
            // ZoneId and AreaId stay 0 when "ALL" is selected, and 0 means that filter is left out
            // of the WHERE clause.
            int ZoneId = 0;
            int AreaId = 0;
            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
            {
                CF.getIdFromListBox(lstTechnician);
            }
            if (CF.stringOf(lstArea.SelectedItem) != "ALL")
            {
                AreaId = CF.getIdFromListBox(lstArea);
            }
            if (CF.stringOf(lstZone.SelectedItem) != "ALL")
            {
                ZoneId = CF.getIdFromListBox(lstZone);
            }
          
            if (CF.stringOf(lstStatus.SelectedItem) != "ALL")
            {
                CF.getIdFromListBox(lstStatus);
            }
            if (CF.stringOf(lstType.SelectedItem) != "ALL")
            {
                CF.getIdFromListBox(lstType);
            }
            
            string sql = "";
            string condition = "";
             // Phones takes the first non-null of mobile1, mobile2, phone1 and phone2. Services
             // Done counts the contract's ContractServices rows that have a job id and a
             // completion date. Next Due is ContStartDate plus OnceInMonths times Services Done
             // months: every 3 months with 2 services done gives start date plus 6 months, and
             // with none done it is the start date itself. Last Completed comes from cs1, the
             // service row with the contract's latest completion date.
             sql = "select cust.CustomerName as [Customer Name],coalesce(mobile1,mobile2,phone1,phone2) as Phones " +
                 ",Z.Zone,a.area " +
                ",mt.macType as [Machine Type] " +
                ",c.customerid,c.ContractId,c.OnceInMonths " +
                ",(datename(month,ContEndDate)+'-'+datename(year,ContEndDate)) as [Contract End Date] " +
                ",c.ServiceCounts as [ServiceCounts],isnull((select count(CompletionDate) from ContractServices (nolock) where contractid=c.contractid and jobid is not null),0) as [Services Done] " +
                ",cs1.CompletionDate as [Last Completed]," +
                "((dateadd(m,OnceInMonths*(isnull((select count(CompletionDate) from ContractServices (nolock) where contractid=c.contractid and jobid is not null),0)-0), ContStartDate))) as [Next Due] " +
                "from contracts c(nolock) "+
                " INNER JOIN Customer cust on cust.CustCode=c.CustomerId" +
                " INNER JOIN ZOne z (nolock) ON z.zonecode=cust.zonecode" +
                " INNER JOIN Area a (nolock) ON a.Areacode=cust.Areacode" +
                " LEFT JOIN ContractServices cs(nolock) ON cs.contractid=c.contractid AND jobid is not null"+
                " LEFT JOIN ContractMachines cm(nolock) ON cm.Contractid=c.Contractid"+
                " LEFT JOIN Machines m(nolock) on m.MachineId=cm.MachineId" +
                " LEFT JOIN MacType mt(nolock) on mt.MacTypeId=m.machineType" +
                " LEFT JOIN ContractServices cs1(nolock) ON cs1.contractid=c.contractid AND cs1.CompletionDate="+
                " (select max(CompletionDate) FROM ContractServices (Nolock) where ContractId=cs.contractid)";

            // The conditions are kept in their own string so they are inserted before the GROUP BY
            // added below.
            condition = " WHERE 1=1 ";

            if (chkThisBranch.Checked)
            {
                // The branch is derived from the contract's customer id by dbo.fnGetBranchFromId
                // and compared with AppValues.BranchID.
                condition += " AND dbo.fnGetBranchFromId(c.CustomerId)=" + AppValues.BranchID;
            }

            // Zone wins over area: when both are chosen only the zone condition is added, and the
            // area one applies only when no zone is picked.
            if (ZoneId > 0)
            {
                condition = condition + " AND  cust.zonecode=" + ZoneId;
            }
            else if (AreaId > 0)
            {
                condition = condition + " AND  cust.Areacode=" + AreaId;
            }
            sql += condition;
            // GROUP BY folds the repeated rows made by the ContractServices and machine joins back
            // into one row per contract and machine type, so a contract with machines of two types
            // appears twice. HAVING repeats the Next Due expression in full because a select alias
            // can't be used there; BETWEEN includes both end dates, and the rows come out sorted
            // by Next Due.
            sql += " GROUP BY cust.CustomerName,Z.Zone,a.area,mobile1,mobile2,phone1,phone2,mt.macType,c.customerid,c.ContractId,c.OnceInMonths,ContStartDate,ContEndDate,c.ServiceCounts,cs1.CompletionDate " +
                "HAVING ((dateadd(m,OnceInMonths*(isnull((select count(CompletionDate) from ContractServices (nolock) where contractid=c.contractid and jobid is not null),0)-0), ContStartDate))) between '" + stDate + "' AND '" + enDate + "'  " +
                "ORDER BY ((dateadd(m,OnceInMonths*(isnull((select count(CompletionDate) from ContractServices (nolock) where contractid=c.contractid and jobid is not null),0)-0), ContStartDate))) ";

           

            // The viewer is created and begun before the query runs; when no rows come back it is
            // never shown.
            frmRepoViewer frmRepo = new frmRepoViewer();
            frmRepo.MdiParent = this.MdiParent;
            frmRepo.ReportWidth = 850;
            
            frmRepo.begin();

            // Starting one above the page limit makes the first data row trigger the heading
            // block.
            RowCount = AppValues.A4MaxRow + 1;

            using (BusinessLayer BL = new BusinessLayer())
            {
                // Get every record from key table
                DataSet DS = BL.fillDataset(sql);

                if (DS.Tables.Count > 0 && DS.Tables[0].Rows.Count > 0)
                {
                    
                    DataTable dt;

                    reportInProgress();

                    // Initialize progress bar
                    progressReset(DS.Tables[0].Rows.Count);

                   
                    dt = DS.Tables[0]; 
                   
                    foreach (DataRow dr in dt.Rows)
                    {

                        // The heading block writes title, subtitle, ruler, column headings and
                        // ruler, which are five rows, so RowCount restarts at 5. The title and
                        // rulers span 10 columns, matching the ten data columns.
                        if (RowCount > AppValues.A4MaxRow)
                        {
                            // set report table and headings
                            frmRepo.beginTable(0, 1, 0, 820);

                            // Title
                            frmRepo.beginRow();
                            frmRepo.cellData(10, AppValues.CompanyName, "title2");
                            frmRepo.endRow();

                            //subtitle
                            frmRepo.beginRow();
                            frmRepo.cellData(10, "Report of AMC Due between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                            frmRepo.endRow();

                            frmRepo.beginRow();
                            frmRepo.cellRuler(10);
                            frmRepo.endRow();

                            frmRepo.beginRow();
                            frmRepo.cellData(0, 0, 100, "Customer", "coldatabold");
                            frmRepo.cellData(0, 0, 100, "Contacts", "coldatabold");
                            frmRepo.cellData(0, 0, 80, "Zone", "coldatabold");
                            frmRepo.cellData(0, 0, 80, "Area", "coldatabold");
                            frmRepo.cellData(0, 0, 50, "Type", "coldatabold");
                            frmRepo.cellData(0, 0, 60, "Services", "coldatabold");
                            frmRepo.cellData(0, 0, 60, "Frequency", "coldatabold");
                            frmRepo.cellData(0, 0, 60, "Completed", "coldatabold");
                            frmRepo.cellData(0, 0, 80, "Last Service", "coldatabold");
                            frmRepo.cellData(0, 0, 80, "Next Due", "coldatabold");
                            frmRepo.endRow();

                            frmRepo.beginRow();
                            frmRepo.cellRuler(10);
                            frmRepo.endRow();

                            RowCount = 5;
                        }
                        // Contracts that have used up their services are skipped but still advance
                        // the progress bar: 4 done of 4 is skipped, 3 done of 4 is printed.
                        if (CF.intOf(dr["Services Done"]) < CF.intOf(dr["ServiceCounts"]) )
                        {
                            frmRepo.beginRow();
                            frmRepo.cellDataNoWrap(0, dr["Customer Name"].ToString(), "coldatasmall");
                            frmRepo.cellDataNoWrap(0, dr["Phones"].ToString(), "coldatasmall");
                            frmRepo.cellData(0, CF.stringOf(dr["Zone"]), "coldatasmall");
                            frmRepo.cellData(0, CF.stringOf(dr["Area"]), "coldatasmall");
                            frmRepo.cellData(0, CF.stringOf(dr["Machine Type"]), "coldatasmall");
                            frmRepo.cellDataNoWrap(0, dr["ServiceCounts"].ToString(), "coldatasmall");
                            frmRepo.cellDataNoWrap(0, dr["OnceInMonths"].ToString(), "coldatasmall");
                            frmRepo.cellDataNoWrap(0, dr["Services Done"].ToString(), "coldatasmall");
                            frmRepo.cellData(0, CF.dateTimeOf(dr["Last Completed"]).ToShortDateString(), "coldatasmall");
                            frmRepo.cellData(0, CF.dateTimeOf(dr["Next Due"]).ToShortDateString(), "coldatasmall");
                            frmRepo.endRow();
                            RowCount++;
                            // A full page closes its table and breaks the page; the next printed
                            // row then finds RowCount above the limit and opens a new table with
                            // fresh headings.
                            if (RowCount > AppValues.A4MaxRow)
                            {
                                // End report table
                                frmRepo.endTable();
                                frmRepo.PageBreak();
                            }
                        }
                        progressIncrement();
                    }

                    // The table is closed here only if it is still open. If the last row filled
                    // the page it was already closed, and if every row was skipped RowCount stays
                    // above the limit and no table was ever opened.
                    if (RowCount <= AppValues.A4MaxRow)
                    {
                        frmRepo.endTable();
                    }
                    frmRepo.end();
                    frmRepo.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }

            }
        }

        /// <summary>
        /// Lists jobs in the date range with their technician, service charge, TCR receipt amount
        /// and balance, followed by a totals row, or saves the same SQL as CSV.
        /// </summary>
        private void reportTCRReceipt()
        {
            filterCustomer();
            int RowCount = 0;
            string stDate = CF.sqlDateOf(dateFrom.Value);
            string enDate = CF.sqlDateOf(dateTo.Value);

            // ReportFilter is replaced here by this report's own conditions. Job dates are cast to
            // date, so the time of day is ignored and both end days are included.
            ReportFilter = "";
            ReportFilter = ReportFilter + " AND CONVERT(date,jr.jobdate) between '" + stDate + "' AND '" + enDate + "' ";

            int TechId = 0;
            // Running totals of the three amount columns, added to for every printed row and
            // written in the Total row.
            Single serviceamt=0;
            Single paidamt = 0;
            Single Balanceamt = 0;
          
            
            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
            {
                TechId = CF.getIdFromListBox(lstTechnician);
            }
            

            string sql = "";
           
           // Each amount is a per-job subquery, so the LEFT join to TCRReceipts and multiple
           // allocations don't multiply the sums, and DISTINCT removes the duplicate rows those
           // joins produce. Balance is charge minus receipts: 500 charged and 300 received gives
           // 200. A job allocated to two technicians gives one row per technician, each carrying
           // the job's full amounts. The \r\n breaks matter because the line starting with -- is a
           // SQL comment that ends only at the line break; without it the comment would swallow
           // the rest of the query.
           sql = "select Distinct CONVERT(varchar,jr.jobdate,103) as 'Job Date',jr.JobId,c.CustomerNo as CustID,c.CustomerName,\r\n"
                + "Emp.EmpName as 'Staff Name',                      \r\n"
                + "(select isnull(SUM(ServiceCharge),0) from Jobregister Where JobId=jr.jobid) as [Service Amount],\r\n"
                + "(select isnull(SUM(TCRAmount),0) from TCRReceipts Where JobId=jr.jobid)as [Paid Amount],\r\n"
                + "--((IsNull(jr.ServiceCharge,0)))-(IsNull(tr.TCRAmount,0)) as [Balance Amount]\r\n"
                + "((select isnull(SUM(ServiceCharge),0) from JobRegister Where JobId=jr.jobid))-\r\n"
                + "(select isnull(SUM(TCRAmount),0) from TCRReceipts Where JobId=jr.jobid) as [Balance Amount]\r\n"
                + "\r\nfrom Jobregister jr     \r\nInner Join JobAllocation ja on ja.JobId=jr.JobId \r\n"
                + "Inner Join Customer c on c.CustCode=jr.CustomerId                      \r\n"
                + "Inner Join Employee Emp On ja.TechnicianCode=Emp.EmpId\r\nLeft Join TCRReceipts tr on tr.JobId=jr.JobId\r\nWhere 1=1   ";

            // The technician condition joins ReportFilter after the date range.
            if (TechId > 0)
            {
                ReportFilter = ReportFilter + " AND  emp.EmpId=" + TechId;
            }
            sql += ReportFilter;

            

            using (BusinessLayer BL = new BusinessLayer())
            {
                // Get every record from key table
                DataSet DS = BL.fillDataset(sql);

                // The CSV path is taken only when the query returned rows; SaveAsCSV receives the
                // SQL text, and the report returns without building a viewer.
                if (DS.Tables.Count > 0 && DS.Tables[0].Rows.Count > 0)
                {
                    if (chkSaveAsCSV.Checked)
                    {
                        using (ReportEngine RE = new ReportEngine())
                        {
                            RE.SaveAsCSV("TCRReceiptReport", sql, "Report of TCR Receipt");
                        }
                        return;
                    }
                    if (DS.Tables.Count > 0 && DS.Tables[0].Rows.Count > 0)
                    {
                        frmRepoViewer frmRepo = new frmRepoViewer();
                        frmRepo.ReportWidth = 1200;

                        frmRepo.begin();

                        // Starting one above the page limit makes the first row write the
                        // headings.
                        RowCount = AppValues.A4MaxRow + 1;

                        reportInProgress();

                        // Initialize progress bar
                        progressReset(DS.Tables[0].Rows.Count);

                        int sno = 1;
                        foreach (DataRow dr in DS.Tables[0].Rows)
                        {

                            // The heading block spans 9 columns, one per data column: serial
                            // number, job date, customer id, job id, customer name, staff name and
                            // the three amounts.
                            if (RowCount > AppValues.A4MaxRow)
                            {
                                // set report table and headings
                                frmRepo.beginTable(3, 3, 3, 1150);

                                // Title
                                frmRepo.beginRow();
                                frmRepo.cellData(9, AppValues.CompanyName, "title2");
                                frmRepo.endRow();

                                //subtitle
                                frmRepo.beginRow();
                                frmRepo.cellData(9, "TCR Receipt Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                                frmRepo.endRow();

                                frmRepo.beginRow();
                                frmRepo.cellData(9, "TCR Receipt ", "title4");
                                frmRepo.endRow();

                                frmRepo.beginRow();
                                frmRepo.cellRuler(9);
                                frmRepo.endRow();

                                frmRepo.beginRow();
                                frmRepo.cellData(0, 0, 20, "Sr.No.", "coldatabold");
                                
                                frmRepo.cellData(0, 0, 80, "JobDate ", "coldatabold");
                                frmRepo.cellData(0, 0, 80, "CustID", "coldatabold");
                                frmRepo.cellData(0, 0, 90, "JobId", "coldatabold");
                                frmRepo.cellData(0, 0, 90, "Customer Name", "coldatabold");
                                frmRepo.cellData(0, 0, 90, "Employee Name", "coldatabold");
                                frmRepo.cellData(0, 0, 80, "Service Amount", "coldatabold");
                                frmRepo.cellData(0, 0, 80, "Paid Amount", "coldatabold");
                                frmRepo.cellData(0, 0, 80, "Balance Amount", "coldatabold");
                                frmRepo.endRow();

                                frmRepo.beginRow();
                                frmRepo.cellRuler(9);
                                frmRepo.endRow();

                                RowCount = 5;
                            }
                            

                            frmRepo.beginRow();

                            // sno keeps counting across pages, so serial numbers continue after a
                            // page break.
                            frmRepo.cellDataNoWrap(0,sno.ToString(), "coldatasmall");
                            frmRepo.cellData(0, CF.dateTimeOf(dr["Job Date"]).ToShortDateString(), "coldatasmall");
                            frmRepo.cellDataNoWrap(0, dr["CustID"].ToString(), "coldatasmall");
                            frmRepo.cellDataNoWrap(0, dr["JobId"].ToString(), "coldatasmall");
                            frmRepo.cellDataNoWrap(0, dr["CustomerName"].ToString(), "coldatasmall");
                            frmRepo.cellDataNoWrap(0, dr["Staff Name"].ToString(), "coldatasmall");
                            frmRepo.cellDataNoWrap(0, dr["Service Amount"].ToString(), "coldatasmall");
                            frmRepo.cellDataNoWrap(0, dr["Paid Amount"].ToString(), "coldatasmall");
                            frmRepo.cellDataNoWrap(0, dr["Balance Amount"].ToString(), "coldatasmall");
                            // The totals are built from the same three columns that the row
                            // prints.
                            serviceamt = serviceamt + CF.CurrencyValue(dr["Service Amount"]);
                            paidamt = paidamt + CF.CurrencyValue(dr["Paid Amount"]);
                            Balanceamt = Balanceamt + CF.CurrencyValue(dr["Balance Amount"]);
                            frmRepo.endRow();
                            RowCount++;
                            sno++;
                            // When the page is full the table is closed and a page break inserted;
                            // the next row opens a new table with headings.
                            if (RowCount > AppValues.A4MaxRow)
                            {
                                // End report table
                                frmRepo.endTable();
                                frmRepo.PageBreak();
                            }
                            progressIncrement();
                        }
                        // The closing rows leave the six text columns blank and draw a ruler over
                        // the three amount columns only. A non-breaking space keeps the blank cell
                        // from collapsing in the HTML output.
                        frmRepo.beginRow();
                        frmRepo.cellData(6, "&nbsp;", "coldatabold");
                        frmRepo.cellRuler(3);
                        frmRepo.endRow();
                        frmRepo.beginRow();
                        // "Total" spans the six text columns so the three totals line up under the
                        // amount columns.
                        frmRepo.cellData(6, "Total", "rowheadcenter");
                        frmRepo.cellDataNoWrap(0, CF.CurrencyString(serviceamt), "colcurrencybold");
                        frmRepo.cellDataNoWrap(0, CF.CurrencyString(paidamt), "colcurrencybold");
                        frmRepo.cellDataNoWrap(0, CF.CurrencyString(Balanceamt), "colcurrencybold");
                       
                        frmRepo.cellData(1, "&nbsp;", "coldatabold");
  
                       
                        frmRepo.endRow();
                        frmRepo.endTable();
                        frmRepo.end();
                        frmRepo.Show();
                    }
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }

            }
        }

        /// <summary>
        /// Counts rated services and sums TechRating per technician for jobs dated in the range,
        /// and draws them into a 600-wide viewer sorted by total rating, lowest first.
        /// </summary>
        private void reportTechRewards()
        {
            string stDate = CF.sqlDateOf(dateFrom.Value);
            string enDate = CF.sqlDateOf(dateTo.Value);
            int RowCount = 0;

            string sql = "";
            string condition = "";
            // Each job is credited only to the technician of its latest visit, the allocation with
            // the highest VisitId for that job. count(TechRating) skips null ratings, and a job
            // with several feedback rows is counted once per row.
            sql = "SELECT e.empid,e.empName,count(TechRating) AS [Services], sum(TechRating) AS [Rewards] " +
                "from Employee e(NOLOCK) " +
                " INNER JOIN JobAllocation ja(NOLOCK) ON  ja.TechnicianCode=e.empId and VisitId=(SELECT MAX(visitid) FROM JobAllocation (nolock) WHERE jobid=ja.jobid) " +
                " INNER JOIN JobRegister jr (NOLOCK) ON ja.JobId=jr.JobId" +
                " INNER JOIN TechFeedBack tfb(NOLOCK) ON tfb.JobId=jr.JobId ";
            
                // Only jobs with status 31 or 99 are counted. The job-date range uses BETWEEN, so
                // both ends are included.
                condition = " WHERE jr.jobdate between '" + stDate + "' AND '" + enDate + "' and jr.jobstatus in (31,99)";
          
            if (chkThisBranch.Checked)
            {
                // Here the branch is derived from the employee id.
                condition += " AND dbo.fnGetBranchFromId(e.empid)=" + AppValues.BranchID;
            }


            sql += condition;
            // The GROUP BY gives one row per employee; ordering by SUM(TechRating) puts the lowest
            // total first.
            sql += " GROUP BY e.empid,e.empname ORDER BY SUM(TechRating)";
            

            frmRepoViewer frmRepo = new frmRepoViewer();
            frmRepo.MdiParent = this.MdiParent;
            frmRepo.ReportWidth = 600;
            frmRepo.begin();

            RowCount = AppValues.A4MaxRow + 1;

            using (BusinessLayer BL = new BusinessLayer())
            {
                // Get every record from key table
                DataSet DS = BL.fillDataset(sql);

                if (DS.Tables.Count > 0 && DS.Tables[0].Rows.Count > 0)
                {

                    DataTable dt;

                    reportInProgress();

                    // Initialize progress bar
                    progressReset(DS.Tables[0].Rows.Count);

                    dt = DS.Tables[0];

                    foreach (DataRow dr in dt.Rows)
                    {

                        // The heading block has four columns; the title and rulers are given a
                        // span of 10.
                        if (RowCount > AppValues.A4MaxRow)
                        {
                            // set report table and headings
                            frmRepo.beginTable(0, 1, 0, 450);

                            // Title
                            frmRepo.beginRow();
                            frmRepo.cellData(10, AppValues.CompanyName, "title2");
                            frmRepo.endRow();

                            //subtitle
                            frmRepo.beginRow();
                            frmRepo.cellData(10, "Employee Ratings Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                            frmRepo.endRow();

                            frmRepo.beginRow();
                            frmRepo.cellRuler(10);
                            frmRepo.endRow();

                            frmRepo.beginRow();
                            frmRepo.cellData(0, 0, 100, "Code", "coldatabold");
                            frmRepo.cellData(0, 0, 150, "Name", "coldatabold");
                            frmRepo.cellData(0, 0, 100, "Services", "rowheadright");
                            frmRepo.cellData(0, 0, 100, "Ratings", "rowheadright");
                            frmRepo.endRow();

                            frmRepo.beginRow();
                            frmRepo.cellRuler(10);
                            frmRepo.endRow();

                            RowCount = 5;
                        }
                        
                        frmRepo.beginRow();
                        frmRepo.cellDataNoWrap(0, dr["EmpId"].ToString(), "coldatasmall");
                        frmRepo.cellDataNoWrap(0, dr["EmpName"].ToString(), "coldatasmall");
                        // Services and rating totals are printed with the colcurrency style,
                        // giving the right-aligned look that the rowheadright headings above them
                        // also use.
                        frmRepo.cellData(0, CF.stringOf(dr["Services"]), "colcurrency");
                        frmRepo.cellData(0, CF.stringOf(dr["Rewards"]), "colcurrency");
                        frmRepo.endRow();
                        RowCount++;
                        if (RowCount > AppValues.A4MaxRow)
                        {
                            // End report table
                            frmRepo.endTable();
                            frmRepo.PageBreak();
                        }
                        progressIncrement();
                    }

                    // The table is closed only if it is still open, because a page that filled on
                    // the last row has already been closed.
                    if (RowCount <= AppValues.A4MaxRow)
                    {
                        frmRepo.endTable();
                    }
                    frmRepo.end();
                    frmRepo.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }

            }
        }

        /// <summary>
        /// Lists customer feedback entries updated in the date range, with the job, zone,
        /// technician and both sides' feedback, and draws them into a 900-wide viewer.
        /// </summary>
        private void reportFeedbacks()
        {
            // Report on Customer Feedback Datewise
            int ZoneId = 0;
            int AreaId = 0;
            if (CF.stringOf(lstArea.SelectedItem) != "ALL")
            {
                AreaId = CF.getIdFromListBox(lstArea);
            }
            if (CF.stringOf(lstZone.SelectedItem) != "ALL")
            {
                ZoneId = CF.getIdFromListBox(lstZone);
            }
            string stDate = CF.sqlDateOf(dateFrom.Value);
            string enDate = CF.sqlDateOf(dateTo.Value);
            int RowCount = 0;

            string sql = "";
            string condition = "";
            // coalesce shows the main feedback and falls back to the re-feedback column when it is
            // null, for both customer and technician. The INNER join to TechFeedBack drops
            // customer feedback that has no technician feedback row. The technician is the one on
            // the job's latest visit.
            sql ="SELECT jr.CustomerId,jr.JobId,c.CustomerName,z.zone,a.area,e.empname,cf.updated,"+
                "coalesce(cf.feedback,cf.ReCustFeedback) as [Customer Feedback],"+
                "coalesce(tf.Feedback,tf.ReTechFeedback) as [Technician Feedback] "+
                "FROM CustomerFeedback cf (nolock) " +
                " INNER JOIN JobRegister jr(nolock) on jr.Jobid = cf.jobid" +
                " Inner Join TechFeedBack tf(NOLOCK) on tf.JobId = cf.JobId "+
                " INNER JOIN Customer c(nolock) on c.custcode=jr.customerid" +
                " INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode" +
                " INNER JOIN Area a (nolock) ON a.Areacode=c.Areacode"+
                " INNER JOIN JobAllocation ja(NOLOCK) ON  ja.jobid = jr.jobid AND VisitId=(SELECT MAX(visitid) FROM JobAllocation (nolock) WHERE jobid=ja.jobid) "+ 
                " INNER JOIN Employee e(NOLOCK) ON e.empid=ja.techniciancode";

            // The range is applied to cf.updated, which is also what the Completion Date column
            // prints.
            condition = " WHERE cf.updated between '" + stDate + "' AND '" + enDate + "' ";
            if (chkThisBranch.Checked)
            {
                condition += " AND dbo.fnGetBranchFromId(jr.jobid)=" + AppValues.BranchID;
            }

            // As in the AMC report, a chosen zone overrides a chosen area.
            if (ZoneId > 0)
            {
                condition = condition + " AND  c.zonecode=" + ZoneId;
            }
            else if (AreaId > 0)
            {
                condition = condition + " AND  c.Areacode=" + AreaId;
            }
            // The search term is trimmed and single quotes are doubled so it stays inside the LIKE
            // literal: "can't" becomes can''t. It matches anywhere in cf.feedback only, not in the
            // re-feedback column.
            if (txtFeedback.Text.Trim() != "")
            {
                condition += " AND cf.feedback like '%" + txtFeedback.Text.Trim().Replace("'", "''") + "%'";
            }
            sql += condition;

            // The viewer is prepared before the query and shown only if rows come back.
            frmRepoViewer frmRepo = new frmRepoViewer();
            frmRepo.MdiParent = this.MdiParent;
            frmRepo.ReportWidth = 900;
            frmRepo.begin();

            RowCount = AppValues.A4MaxRow + 1;

            using (BusinessLayer BL = new BusinessLayer())
            {
                // Get every record from key table
                DataSet DS = BL.fillDataset(sql);

                if (DS.Tables.Count > 0 && DS.Tables[0].Rows.Count > 0)
                {

                    DataTable dt;

                    reportInProgress();

                    // Initialize progress bar
                    progressReset(DS.Tables[0].Rows.Count);


                    dt = DS.Tables[0];

                    foreach (DataRow dr in dt.Rows)
                    {

                        // The heading block spans 8 columns, one for each of the eight data cells
                        // written per row.
                        if (RowCount > AppValues.A4MaxRow)
                        {
                            // set report table and headings
                            frmRepo.beginTable(0, 1, 0, 800);

                            // Title
                            frmRepo.beginRow();
                            frmRepo.cellData(8, AppValues.CompanyName, "title2");
                            frmRepo.endRow();

                            //subtitle
                            frmRepo.beginRow();
                            frmRepo.cellData(8, "Customer Feedback Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                            frmRepo.endRow();

                            frmRepo.beginRow();
                            frmRepo.cellRuler(8);
                            frmRepo.endRow();

                            frmRepo.beginRow();
                            frmRepo.cellData(0, 0, 100, "Customer Id", "coldatabold");
                            frmRepo.cellData(0, 0, 100, "Name", "coldatabold");
                            frmRepo.cellData(0, 0, 60, "Zone", "coldatabold");
                            frmRepo.cellData(0, 0, 100, "Job Id", "coldatabold");
                            frmRepo.cellData(0, 0, 100, "Completion Date", "coldatabold");
                            frmRepo.cellData(0, 0, 100, "Technician", "coldatabold");
                            frmRepo.cellData(0, 0, 120, "Customer Feedback", "coldatabold");
                            frmRepo.cellData(0, 0, 120, "Technicain Feedback", "coldatabold");
                            frmRepo.endRow();

                            frmRepo.beginRow();
                            frmRepo.cellRuler(8);
                            frmRepo.endRow();

                            RowCount = 6;
                        }

                        frmRepo.beginRow();
                        frmRepo.cellDataNoWrap(0, dr["CustomerId"].ToString(), "coldatasmall");
                        frmRepo.cellDataNoWrap(0, dr["CustomerName"].ToString(), "coldatasmall");
                        frmRepo.cellDataNoWrap(0, dr["Zone"].ToString(), "coldatasmall");
                        frmRepo.cellDataNoWrap(0, dr["JobId"].ToString(), "coldatasmall");
                        frmRepo.cellDataNoWrap(0, CF.dateTimeOf(dr["updated"]).ToShortDateString(), "coldatasmall");
                        frmRepo.cellDataNoWrap(0, dr["EmpName"].ToString(), "coldatasmall");
                        // The two feedback columns are given a fixed width of 120 and may wrap,
                        // while the other cells are written without wrapping.
                        frmRepo.cellData(0, 0, 120, dr["Customer Feedback"].ToString(), "coldatasmall");
                        frmRepo.cellData(0, 0, 120, dr["Technician Feedback"].ToString(), "coldatasmall");
                        frmRepo.endRow();
                        RowCount++;
                        if (RowCount > AppValues.A4MaxRow)
                        {
                            // End report table
                            frmRepo.endTable();
                            frmRepo.PageBreak();
                        }
                        progressIncrement();
                    }

                    // The table is closed only if the last page did not already close it.
                    if (RowCount <= AppValues.A4MaxRow)
                    {
                        frmRepo.endTable();
                    }
                    frmRepo.end();
                    frmRepo.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }

            }
        }
        /// <summary>
        /// A tabular feedback report whose SQL goes to ReportEngine, either saved as CSV with a
        /// title line or rendered as an A4 landscape report.
        /// </summary>
        private void reportFeedbacks_ss()
        {
            // Report on Customer Feedback Datewise
            int ZoneId = 0;
            int AreaId = 0;
            if (CF.stringOf(lstArea.SelectedItem) != "ALL")
            {
                AreaId = CF.getIdFromListBox(lstArea);
            }
            if (CF.stringOf(lstZone.SelectedItem) != "ALL")
            {
                ZoneId = CF.getIdFromListBox(lstZone);
            }
            string stDate = CF.sqlDateOf(dateFrom.Value);
            string enDate = CF.sqlDateOf(dateTo.Value);

            string sql = "";
            string condition = "";
         

            // The Machines and MacType joins are INNER, so feedback on a job without a machine
            // record is left out. Type shows the machine type description, and S.No follows the
            // same customer-name order as the final ORDER BY.
            sql = "SELECT "
+ " Row_Number() over(order by CustomerName) as [S.No],"
+  ""
+ "jr.CustomerId,c.CustomerName,isnull(mct.MacDescription,'') as [Type],"
+ "Convert(varchar,jr.JobDate,103) as [Complaint Date],jr.mainComplaint as [Complaint],cf.feedback as [Feedback],"
+ "e.empname as [Technician] "
+ " FROM CustomerFeedback cf (nolock) " +
            " INNER JOIN JobRegister jr(nolock) on jr.Jobid = cf.jobid " +
            " INNER JOIN Machines m(NOLOCK) on m.MachineId= jr.MachineId " +
            " INNER JOIN Customer c(nolock) on c.custcode=jr.customerid" +
            " INNER JOIN JobAllocation ja(NOLOCK) ON  ja.jobid = jr.jobid AND VisitId=(SELECT MAX(visitid) FROM JobAllocation (nolock) WHERE jobid=ja.jobid) " +
            " INNER JOIN Employee e(NOLOCK) ON e.empid=ja.techniciancode" +
            " INNER JOIN MacType mct ON mct.MacTypeId=m.machineType ";

            // Only the update-date range and the optional text search are applied in this report.
            condition = " WHERE cf.updated between '" + stDate + "' AND '" + enDate + "' ";
            

            if (txtFeedback.Text.Trim() != "")
            {
                // Quotes are doubled exactly as in reportFeedbacks, so the same search term gives
                // the same match.
                condition += " AND cf.feedback like '%" + txtFeedback.Text.Trim().Replace("'", "''") + "%'";
            }
            sql += condition;
            sql += " ORDER BY CustomerName";

            // This engine is created without the MDI parent that the machine reports pass in.
            using (ReportEngine RE = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked)
                {
                    RE.SaveAsCSV("CustomerFeedback", sql, AppValues.CompanyName, "Customer Feedbacks Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
                }
                else
                {
                    RE.ReportBySql(sql,"Customer Feedback Report", ReportEngine.ReportSize.A4LS);
                }
            }
        }
    }
}
