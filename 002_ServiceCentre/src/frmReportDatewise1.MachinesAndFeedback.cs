/*
 * Produces date-ranged reports on employee vehicle tracking, machines, contracts, AMC services
 * due, technician ratings and customer feedback, driven by the form's date pickers, list boxes,
 * text box and check boxes. Each method builds a T-SQL string by concatenation. Some pass it to
 * ReportEngine, which exports CSV when chkSaveAsCSV is checked and renders a report otherwise. The
 * others run it through BusinessLayer.fillDataset and lay out rows by hand in a frmRepoViewer. The
 * hand-built reports share one pagination pattern, keyed on AppValues.A4MaxRow. The machine
 * reports first call filterCustomer and filterMachine, which prepare the shared ReportFilter
 * string that is appended after "WHERE 1=1".
 */
using System;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.Windows.Forms;


namespace ServiceCentre
{
    public partial class frmReportDatewise1 :Form
    {
        #region Report Engines
        /// <summary>
        /// Lists every EmpVehicleTrack row whose TrackDate lies in the picked range, joined to the
        /// employee. Kilometres are the end reading minus the start reading, so start 1200 and end
        /// 1275 give Kms 75.
        /// </summary>
        private void reportVehicleTrack()
        {
            // Style 103 of convert renders the date as dd/mm/yyyy text. Both bounds come from
            // CF.sqlDateOf as quoted literals, and BETWEEN includes both ends.
            string strQry = " SELECT convert(varchar,evt.Trackdate,103) as [Date],e.EmpId as [Employee Id],e.EmpName as [Employee Name],readingstart as [Start], readingend as [End],(readingend-readingstart) as [Kms],Rate,amount as [Amount] " +
                            " FROM EmpVehicleTrack EVT INNER JOIN Employee E On E.EmpId=EVT.EmployeeId WHERE EVT.TrackDate Between '" + CF.sqlDateOf(dateFrom.Value) + "' AND '" + CF.sqlDateOf(dateTo.Value) + "'";
            // A positive id from lstTechnician narrows the list to one employee; zero or less
            // keeps all employees.
            long techId = CF.getIdFromListBox(lstTechnician);
            if (techId > 0)
            {
                strQry += " AND EVT.EmployeeId=" + techId;
            }
            // The ORDER BY is appended only after the optional technician condition so that the
            // WHERE clause stays in one piece.
            strQry += " Order by evt.Trackdate";
            string subTitle = "Employee Vehicle Track Report From " + dateFrom.Value.ToShortDateString() + " To " + dateTo.Value.ToShortDateString();
            // The engine is disposed by the using block after the export or display finishes.
            using (ReportEngine rpt = new ReportEngine())
            {
                // The CSV path receives only a file name and the query; the date-range subtitle is
                // used only for the rendered report.
                if (chkSaveAsCSV.Checked) rpt.SaveAsCSV("EmpVechileTrack", strQry);
                else rpt.ReportBySql(strQry, subTitle, ReportEngine.ReportSize.A4);
            }
        }
        /// <summary>
        /// Totals kilometres and amount per employee over the date range, giving one row per
        /// employee. Unlike the detail report, this one has no technician filter.
        /// </summary>
        private void reportVehicleTrackSummary()
        {
            string strQry = " SELECT e.EmpId as [Employee Id],e.EmpName as [Employee Name],sum(readingend-readingstart) as [Kms],sum(amount) as [Amount] " +
                            " FROM EmpVehicleTrack EVT INNER JOIN Employee E On E.EmpId=EVT.EmployeeId";
            strQry += " WHERE EVT.TrackDate Between '" + CF.sqlDateOf(dateFrom.Value) + "' AND '" + CF.sqlDateOf(dateTo.Value) + "'";
            // Both non-aggregated select columns, EmpId and EmpName, must appear in the GROUP BY
            // for the SUMs to be valid.
            strQry += " GROUP BY e.EmpId,e.EmpName";
            string subTitle = "Employee Vehicle Track Summary Report From " + dateFrom.Value.ToShortDateString() + " To " + dateTo.Value.ToShortDateString();
            using (ReportEngine rpt = new ReportEngine())
            {
                if (chkSaveAsCSV.Checked) rpt.SaveAsCSV("EmpVechileTrackSummary", strQry);
                else rpt.ReportBySql(strQry, subTitle, ReportEngine.ReportSize.A4);
            }
        }
        /// <summary>
        /// Lists machines installed within the date range, with customer, zone and area, plus one
        /// extra column for each question returned by getMachineDetailsForReport.
        /// </summary>
        private void reportMachines()
        {
            // These calls must come first because they prepare ReportFilter, which the next lines
            // extend and then append to the query.
            filterCustomer();filterMachine();
            string sqlfromdate = CF.sqlDateOf(dateFrom.Value);
            string sqltodate = CF.sqlDateOf(dateTo.Value);
            // The installation-date condition is added to ReportFilter itself, not to strQry, so
            // it reaches the query when ReportFilter is appended after WHERE 1=1.
            ReportFilter += " AND m.Installationdate between '"+sqlfromdate+"' AND '"+sqltodate+"' ";
            string strQry = "";
            // coalesce takes the first non-null number in the order mobile1, mobile2, phone1,
            // phone2.
            strQry = "SELECT  c.CustCode as [Customer ID],c.CustomerName as [Customer Name],coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as Phones,Z.Zone as [Zone],a.area as [Area],m.MachineId,m.InstallationDate,mct.MacType as [Machine],m.BrandName as [Brand Name],ModelName as [Model Name],SerialNum as [Serial No.],m.macLocation as [Location],m.DealerName as [Dealer]";
            
            using (BusinessLayer bl = new BusinessLayer())
            {
                // Each question row becomes one computed column. A null table adds no question
                // columns, and the fixed columns still form a complete select list.
                DataTable dtQuestion = bl.getMachineDetailsForReport();
                if (dtQuestion != null)
                {
                    foreach (DataRow dr in dtQuestion.Rows)
                    {
                        // Each "]" in the question text is doubled so that the alias stays a valid
                        // bracketed identifier. For example, Size [m] becomes [Size [m]]].
                        strQry +=
                            " ,dbo.fngetanswerbymac(" + CF.intOf(dr["QuestionId"]) +
                            ",m.MachineId) as [" + CF.stringOf(dr["Question"]).Replace("]", "]]") + "]";
                    }
                }
            }

            // WHERE 1=1 lets ReportFilter, and any other condition, always begin with AND.
            strQry += " FROM Machines m(nolock) " +
            "  INNER JOIN Customer c(nolock) ON c.CustCode=m.CustomerId " +
            "  INNER JOIN MacType mct ON mct.MacTypeId=m.machineType " +
            "  INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode " +
            "  INNER JOIN Area a (nolock) ON a.Areacode=c.Areacode " +
            "  WHERE 1=1";

            strQry += ReportFilter;
            strQry += " ORDER BY m.MachineId";

            {
				// Unlike the vehicle track reports, this engine is built with this form's
				// MdiParent.
				using (ReportEngine rpt = new ReportEngine(this.MdiParent))
                {
                    if (chkSaveAsCSV.Checked) rpt.SaveAsCSV("MachineReport", strQry);
                    else rpt.ReportBySql(strQry, "Machine Report", ReportEngine.ReportSize.A4);
                }
            }
        }
        /// <summary>
        /// Lists all machines matching the customer and machine filters, with no date condition, in
        /// landscape. It adds contract start and end dates and a capacity answer. The LEFT JOINs
        /// keep machines that have no contract or no capacity answer. A machine linked to several
        /// contracts appears once per contract.
        /// </summary>
        private void reportMachines_ss()
        {
            filterCustomer();
            filterMachine();
            string strQry = "";
            // The S.No row number uses the same ordering as the final ORDER BY, so serial numbers
            // run 1, 2, 3 in printed order.
            strQry = "SELECT  Row_Number() over(order by c.custCode,m.MachineId) as [S.No],c.CustCode as [Customer ID],c.CustomerName as [Customer Name],mct.MacType as [Machine],m.BrandName as [Brand Name],isnull(answer.answer,'') as [Capacity],ModelName as [Model Name],isnull(SerialNum,'') as [Serial No.],m.macLocation as [Location],m.DealerName as [Dealer],isnull(convert(varchar,contStartDate,103),'') as [Start Date],isnull(convert(varchar,ContEndDate,103),'') as [End Date],isnull(CallReferredBy,'') as [Supported By] ";

            using (BusinessLayer bl = new BusinessLayer())
            {
            }

            strQry += " FROM Machines m(nolock) " +
            "  INNER JOIN Customer c(nolock) ON c.CustCode=m.CustomerId " +
            "  INNER JOIN MacType mct ON mct.MacTypeId=m.machineType " +
            "  LEFT JOIN ContractMachines cm(NOLOCK) on CM.MachineId = m.MachineId " +
            "  LEFT JOIN Contracts con(NOLOCK) on con.ContractId = cm.ContractId " +
            "  LEFT JOIN Answer On Answer.Questionid= (select Top 1 Questionid from question where lower(question)='capacity') AND MappingType=1 AND MappingId=m.MachineId" +
            " WHERE 1=1";

            strQry += ReportFilter;
            strQry += " ORDER BY c.custCode,m.MachineId";

            using (ReportEngine rpt = new ReportEngine(this.MdiParent))
            {
                // The CSV export here also gets the company name and an "as on" heading with
                // today's date.
                if (chkSaveAsCSV.Checked) rpt.SaveAsCSV("MachineReport", strQry,AppValues.CompanyName,"Machines Report as on "+DateTime.Now.ToShortDateString());
                else rpt.ReportBySql(strQry, "Machine Report", ReportEngine.ReportSize.A4LS);
            }
        }
        /// <summary>
        /// Starts from Contracts, so only machines attached to a contract appear, once per
        /// contract-machine pair. The question columns are added as in reportMachines, and a STATUS
        /// column is computed by dbo.getContractStatus.
        /// </summary>
        private void reportCDMachines()
        {
            filterCustomer();
            filterMachine();
            string strQry = "";
            // The "\n" pieces only break the SQL text into lines. The ADDRESS column joins
            // Address, landmark and city with a literal '<br>' after the street part.
            strQry = "SELECT  Row_Number() over(order by con.ContStartDate,c.custcode) as [SL NO]" +
                    "\n,z.zone as [ZONE]" +
                    "\n,c.custcode as [CUS_ID],c.CustomerName as [CUSTOMER NAME]" +
                    "\n,(c.Address + '<br>' + isnull(c.landmark,'') + ' ' + isnull(c.city,'')) as [ADDRESS]" +
                    "\n,isnull(BrandName,'') as [BRAND NAME],mct.MacType as [MAC TYPE]" +
                    "\n,isnull(convert(varchar,contStartDate,103),'') as [START DATE]" +
                    "\n,isnull(convert(varchar,ContEndDate,103),'') as [END DATE]";

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataTable dtQuestion = bl.getMachineDetailsForReport();
                if (dtQuestion != null)
                {
                    foreach (DataRow dr in dtQuestion.Rows)
                    {
                        strQry +=
                            " ,dbo.fngetanswerbymac(" + CF.intOf(dr["QuestionId"]) +
                            ",m.MachineId) as [" + CF.stringOf(dr["Question"]).Replace("]", "]]") + "]";
                    }
                }
            }

            // STATUS is appended after the loop, so it is always the last column, after any
            // question columns.
            strQry += ",dbo.getContractStatus(con.ContractId) as [STATUS]";
            // The inner joins to G_ContractScheme and G_ContractType select no columns. They still
            // drop any contract whose scheme or type id has no matching row.
            strQry += " FROM Contracts con (NOLOCK)" +
                        " \n inner JOIN ContractMachines cms(nolock) on cms.ContractId = con.ContractId " +
                        " \n inner JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId" +
                        " \n inner JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId" +
                        " \n inner JOIN Machines m(nolock)  ON  m.MachineId = cms.MachineId " +
                        " \n inner JOIN Customer c(nolock) ON c.CustCode=con.CustomerId " +
                        " \n inner JOIN MacType mct ON mct.MacTypeId=m.machineType " +
                        " \n INNER JOIN Zone z (nolock) ON z.zonecode=c.zonecode"+
                        " WHERE 1=1 ";

            {
                // The id picked in lstTechnician is matched against Con.TechId. Zero or less adds
                // no condition.
                int statusId = CF.getIdFromListBox(lstTechnician);
                if (statusId > 0)
                    strQry += " AND Con.TechId = " + statusId;
            }


            strQry += ReportFilter;
            // Rows are sorted by zone only, while SL NO is numbered by contract start date and
            // customer code. The numbers therefore follow their own order, not the printed order.
            strQry += " ORDER BY z.ZONE\n";
            

            using (ReportEngine rpt = new ReportEngine(this.MdiParent))
            {
                if (chkSaveAsCSV.Checked) rpt.SaveAsCSV("MachineReport", strQry);
                else rpt.ReportBySql(strQry, "Machine Report", ReportEngine.ReportSize.A4LS);
            }
        }
        /// <summary>
        /// Shows contracts whose next service falls due within the date range and still have
        /// services left. Next Due is ContStartDate plus OnceInMonths times the services done, in
        /// months. For example, a start of 1 January, every 3 months, with 2 services done, gives 1
        /// July. The rows are laid out by hand in a frmRepoViewer.
        /// </summary>
        private void reportAmcDue()
        {
            string sqlfromdate = CF.sqlDateOf(dateFrom.Value);
            string sqltodate = CF.sqlDateOf(dateTo.Value);

            // Each id stays 0, meaning no filter, when its list shows "ALL".
            int techId = 0, zoneId = 0, areaId = 0,contStatusId=0,typeId=0;

            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
                techId = CF.getIdFromListBox(lstTechnician);
            if (CF.stringOf(lstArea.SelectedItem) != "ALL")
                areaId = CF.getIdFromListBox(lstArea);
            if (CF.stringOf(lstZone.SelectedItem) != "ALL")
                zoneId = CF.getIdFromListBox(lstZone);
            if (CF.stringOf(lstStatus.SelectedItem) != "ALL")
                contStatusId = CF.getIdFromListBox(lstStatus);
            if (CF.stringOf(lstType.SelectedItem) != "ALL")
                typeId = CF.getIdFromListBox(lstType);

            string strQry = "";

            // Services Done counts ContractServices rows that have a job id and a non-null
            // CompletionDate, since count(column) skips nulls. The cs1 join picks the service row
            // whose CompletionDate equals the contract's latest one, giving Last Completed.
            strQry = "select cust.CustomerName as [Customer Name],coalesce(mobile1,mobile2,phone1,phone2) as Phones ,Z.Zone,a.area ,mt.macType as [Machine Type] ,c.customerid,c.ContractId,c.OnceInMonths "+ 
                    " ,(datename(month,ContEndDate)+'-'+datename(year,ContEndDate)) as [Contract End Date] ,c.ServiceCounts as [ServiceCounts]"+
                    " ,isnull((select count(CompletionDate) from ContractServices (nolock) where contractid=c.contractid and jobid is not null),0) as [Services Done] ,cs1.CompletionDate as [Last Completed]" +
                    " ,((dateadd(m,OnceInMonths*(isnull((select count(CompletionDate) from ContractServices (nolock) where contractid=c.contractid and jobid is not null),0)-0), ContStartDate))) as [Next Due]" +
                    " from contracts c(nolock) "+ 
                    " INNER JOIN Customer cust on cust.CustCode=c.CustomerId INNER JOIN ZOne z (nolock) ON z.zonecode=cust.zonecode   INNER JOIN Area a (nolock) ON a.Areacode=cust.Areacode "+
                    " LEFT JOIN ContractServices cs(nolock) ON cs.contractid=c.contractid AND jobid is not null"+
                    " LEFT JOIN ContractMachines cm(nolock) ON cm.Contractid=c.Contractid LEFT JOIN Machines m(nolock) on m.MachineId=cm.MachineId "+
                    " LEFT JOIN MacType mt(nolock) on mt.MacTypeId=m.machineType"+
                    " LEFT JOIN ContractServices cs1(nolock) ON cs1.contractid=c.contractid AND cs1.CompletionDate= "+
                    "                       (select max(CompletionDate) FROM ContractServices (Nolock) where ContractId=cs.contractid)";

            // When chkThisBranch is checked, only customers whose branch from
            // dbo.fnGetBranchFromId equals AppValues.BranchID are kept.
            strQry += " WHERE 1=1 ";
            if(chkThisBranch.Checked)
                strQry += " AND dbo.fnGetBranchFromId(c.CustomerId)=" + AppValues.BranchID;
            // A picked zone takes precedence. The area is applied only when no zone is chosen.
            if (zoneId > 0) strQry += " AND  cust.zonecode=" + zoneId;
            else if (areaId > 0) strQry += " AND  cust.Areacode=" + areaId;


            // The GROUP BY collapses the repeated rows that the joins to cs produce into one per
            // contract, machine type and last completion. The date range is applied in HAVING to
            // the computed Next Due expression, and the same expression orders the rows by due
            // date.
            strQry += " GROUP BY cust.CustomerName,Z.Zone,a.area,mobile1,mobile2,phone1,phone2,mt.macType,c.customerid,c.ContractId,c.OnceInMonths,ContStartDate,ContEndDate,c.ServiceCounts,cs1.CompletionDate" +
                " HAVING ((dateadd(m,OnceInMonths*(isnull((select count(CompletionDate) from ContractServices (nolock) where contractid=c.contractid and jobid is not null),0)-0), ContStartDate)))" +
                " between '" + sqlfromdate + "' AND '" + sqltodate + "'" +
                "  ORDER BY ((dateadd(m,OnceInMonths*(isnull((select count(CompletionDate) from ContractServices (nolock) where contractid=c.contractid and jobid is not null),0)-0), ContStartDate))) ";


            // The viewer is created and begun before the query runs. Its width of 850 leaves room
            // for the 820-wide table opened for each page.
            frmRepoViewer fr = new frmRepoViewer();
            fr.MdiParent = this.MdiParent;
            fr.ReportWidth = 850;
            fr.begin();

            // Starting the counter above the page limit makes the first row loop write a page
            // header.
            int rowCount = AppValues.A4MaxRow + 1;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(strQry);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset((ds.Tables[0].Rows.Count));
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // A new page starts with the company title, the subtitle, a ruler, the ten
                        // column headings and another ruler. The counter is then set to 5 to
                        // account for those header rows.
                        if (rowCount > AppValues.A4MaxRow)
                        {
                            fr.beginTable(0, 1, 0, 820);
                            fr.beginRow();
                            fr.cellData(10, AppValues.CompanyName, "title2");
                            fr.endRow();
                            fr.beginRow();
                            fr.cellData(10, "Report of AMC Due between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString() + "", "title4");
                            fr.endRow();
                            fr.beginRow();
                            fr.cellRuler(10);
                            fr.endRow();
                            fr.beginRow();
                            fr.cellData(0, 0, 100, "Customer", "coldatabold");
                            fr.cellData(0, 0, 100, "Contacts", "coldatabold");
                            fr.cellData(0, 0, 80, "Zone", "coldatabold");
                            fr.cellData(0, 0, 80, "Area", "coldatabold");
                            fr.cellData(0, 0, 50, "Type", "coldatabold");
                            fr.cellData(0, 0, 60, "Services", "coldatabold");
                            fr.cellData(0, 0, 60, "Frequency", "coldatabold");
                            fr.cellData(0, 0, 60, "Completed", "coldatabold");
                            fr.cellData(0, 0, 80, "Last Service", "coldatabold");
                            fr.cellData(0, 0, 80, "Next Due", "coldatabold");
                            fr.endRow();
                            fr.beginRow();
                            fr.cellRuler(10);
                            fr.endRow();
                            rowCount = 5;
                        }

                        // Only contracts with services still outstanding are printed. For example,
                        // ServiceCounts 4 with 4 done is skipped. A skipped row still advances the
                        // progress bar but not rowCount.
                        if (CF.intOf(dr["Services Done"]) < CF.intOf(dr["ServiceCounts"]))
                        {
                            fr.beginRow();
                            fr.cellDataNoWrap(0, dr["Customer Name"].ToString(), "coldatasmall");
                            fr.cellDataNoWrap(0, dr["Phones"].ToString(), "coldatasmall");
                            fr.cellData(0, CF.stringOf(dr["Zone"]), "coldatasmall");
                            fr.cellData(0, CF.stringOf(dr["Area"]), "coldatasmall");
                            fr.cellData(0, CF.stringOf(dr["Machine Type"]), "coldatasmall");
                            fr.cellDataNoWrap(0, dr["ServiceCounts"].ToString(), "coldatasmall");
                            fr.cellDataNoWrap(0, dr["OnceInMonths"].ToString(), "coldatasmall");
                            fr.cellDataNoWrap(0, dr["Services Done"].ToString(), "coldatasmall");
                            fr.cellData(0, CF.dateTimeOf(dr["Last Completed"]).ToShortDateString(), "coldatasmall");
                            fr.cellData(0, CF.dateTimeOf(dr["Next Due"]).ToShortDateString(), "coldatasmall");

                            fr.endRow();

                            rowCount++;
                            // When a page fills, its table is closed and a page break is added.
                            // The next printed row then finds the counter over the limit and
                            // writes a fresh header.
                            if (rowCount > AppValues.A4MaxRow)
                            {
                                fr.endTable();
                                fr.PageBreak();
                            }
                        }
                        progressIncrement();
                    }
                    // This closes the last table unless the final printed row already closed it at
                    // a page boundary.
                    if (rowCount <= AppValues.A4MaxRow)
                        fr.endTable();

                    // The viewer is ended and shown only when the query returned rows; otherwise a
                    // message is shown instead.
                    fr.end();
                    fr.Show();
                }
                else BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
            }
        }
        /// <summary>
        /// For each technician, counts the non-null TechRating values and sums them over jobs dated
        /// in the range with status 31 or 99. A job is credited only to the technician of its
        /// latest visit.
        /// </summary>
        private void reportTechRewards()
        {
            string sqlfromdate = CF.sqlDateOf(dateFrom.Value);
            string sqltodate = CF.sqlDateOf(dateTo.Value);

            string strQry = "";
            string subQry = "";
            strQry = "SELECT e.empid,e.empName,count(TechRating) AS [Services], sum(TechRating) AS [Rewards] " +
                        "from Employee e(NOLOCK) "+
                        " INNER JOIN JobAllocation ja(NOLOCK) ON  ja.TechnicianCode=e.empId " +
                        "   and VisitId=(SELECT MAX(visitid) FROM JobAllocation (nolock) WHERE jobid=ja.jobid)" +
                        " INNER JOIN JobRegister jr (NOLOCK) ON ja.JobId=jr.JobId " +
                        " INNER JOIN TechFeedBack tfb(NOLOCK) ON tfb.JobId=jr.JobId ";

            subQry += " WHERE jr.jobdate between '" + sqlfromdate + "' AND '" +
                                           sqltodate + "' and jr.jobstatus in (31,99)";
            // Here the branch function is given the employee id, whereas the AMC report passes a
            // customer id.
            if (chkThisBranch.Checked)
                subQry += " AND dbo.fnGetBranchFromId(e.empid)=" + AppValues.BranchID;

            strQry += subQry;
            // The SUM ordering is ascending, so the lowest totals print first.
            strQry += " GROUP BY e.empid,e.empname ORDER BY SUM(TechRating)";

            frmRepoViewer fr = new frmRepoViewer();
            fr.MdiParent = this.MdiParent;
            fr.ReportWidth = 600;
            fr.begin();

            // This uses the same pagination as the AMC report, with a 450-wide table inside a
            // 600-wide viewer.
            int rowCount = AppValues.A4MaxRow + 1;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(strQry);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset((ds.Tables[0].Rows.Count));
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (rowCount > AppValues.A4MaxRow)
                        {
                            fr.beginTable(0, 1, 0, 450);
                            fr.beginRow();
                            fr.cellData(10, AppValues.CompanyName, "title2");
                            fr.endRow();
                            fr.beginRow();
                            fr.cellData(10, "Employee Ratings Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString() + "", "title4");
                            fr.endRow();
                            fr.beginRow();
                            fr.cellRuler(10);
                            fr.endRow();
                            fr.beginRow();
                            fr.cellData(0, 0, 100, "Code", "coldatabold");
                            fr.cellData(0, 0, 150, "Name", "coldatabold");
                            // The two numeric headings use a right-aligned style, matching the
                            // "colcurrency" cells printed below them.
                            fr.cellData(0, 0, 100, "Services", "rowheadright");
                            fr.cellData(0, 0, 100, "Ratings", "rowheadright");
                            fr.endRow();
                            fr.beginRow();
                            fr.cellRuler(10);
                            fr.endRow();
                            rowCount = 5;
                        }
                            fr.beginRow();
                            fr.cellDataNoWrap(0, dr["EmpId"].ToString(), "coldatasmall");
                            fr.cellDataNoWrap(0, dr["EmpName"].ToString(), "coldatasmall");
                            fr.cellData(0, CF.stringOf(dr["Services"]), "colcurrency");
                            fr.cellData(0, CF.stringOf(dr["Rewards"]), "colcurrency");
                            fr.endRow();
                            rowCount++;

                            if (rowCount > AppValues.A4MaxRow)
                            {
                                fr.endTable();
                                fr.PageBreak();
                            }
                        progressIncrement();
                    }
                    if (rowCount <= AppValues.A4MaxRow)
                        fr.endTable();

                    fr.end();
                    fr.Show();
                }
                else BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
            }
        }
        /// <summary>
        /// Lists feedback updated within the date range, with zone, area and branch filters and an
        /// optional text search. Each feedback is shown with the technician of the job's latest
        /// visit, laid out by hand over seven columns.
        /// </summary>
        private void reportFeedbacks()
        {
            int zoneId = 0, areaId = 0;
            if (CF.stringOf(lstArea.SelectedItem) != "ALL")
                areaId = CF.getIdFromListBox(lstArea);
            if (CF.stringOf(lstZone.SelectedItem) != "ALL")
                zoneId = CF.getIdFromListBox(lstZone);
            string sqlfromdate = CF.sqlDateOf(dateFrom.Value);
            string sqltodate = CF.sqlDateOf(dateTo.Value);

            string strQry = "";
            string subQry = "";

            strQry = "SELECT jr.CustomerId,jr.JobId,c.CustomerName,z.zone,a.area,e.empname,cf.updated,cf.feedback "+
                " FROM CustomerFeedback cf (nolock) "+
                " INNER JOIN JobRegister jr(nolock) on jr.Jobid = cf.jobid "+
                " INNER JOIN Customer c(nolock) on c.custcode=jr.customerid"+
                " INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode   INNER JOIN Area a (nolock) ON a.Areacode=c.Areacode "+
                " INNER JOIN JobAllocation ja(NOLOCK) ON  ja.jobid = jr.jobid AND VisitId=(SELECT MAX(visitid) FROM JobAllocation (nolock) WHERE jobid=ja.jobid) "+
                " INNER JOIN Employee e(NOLOCK) ON e.empid=ja.techniciancode ";

            // The branch check here passes jr.jobid to dbo.fnGetBranchFromId.
            subQry = " WHERE cf.updated between '" + sqlfromdate + "' AND '" + sqltodate + "' ";
            if (chkThisBranch.Checked)
                subQry += " AND dbo.fnGetBranchFromId(jr.jobid)=" + AppValues.BranchID;
            if (zoneId > 0) subQry += " AND  c.zonecode=" + zoneId;
            else if (areaId > 0) subQry += " AND  c.Areacode=" + areaId;

            // Apostrophes are doubled so that the search text stays inside the SQL string literal;
            // O'Neil becomes O''Neil. The surrounding % signs make it a substring match.
            if (txtFeedback.Text.Trim() != "")
                subQry += " AND cf.feedback like '%" + txtFeedback.Text.Trim().Replace("'", "''") + "%'";

            strQry += subQry;


            frmRepoViewer fr = new frmRepoViewer();
            fr.MdiParent = this.MdiParent;
            fr.ReportWidth = 900;
            fr.begin();

            int rowCount = AppValues.A4MaxRow + 1;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(strQry);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset((ds.Tables[0].Rows.Count));
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        if (rowCount > AppValues.A4MaxRow)
                        {
                            fr.beginTable(0, 1, 0, 800);
                            fr.beginRow();
                            // A span of 7 makes the title, subtitle and rulers stretch across all
                            // seven column headings.
                            fr.cellData(7, AppValues.CompanyName, "title2");
                            fr.endRow();
                            fr.beginRow();
                            fr.cellData(7,
                                        "Customer Feedback Report between " + dateFrom.Value.ToShortDateString() +
                                        " and " +
                                        dateTo.Value.ToShortDateString() + "", "title4");
                            fr.endRow();
                            fr.beginRow();
                            fr.cellRuler(7);
                            fr.endRow();
                            fr.beginRow();
                            fr.cellData(0, 0, 100, "Customer Id", "coldatabold");
                            fr.cellData(0, 0, 100, "Name", "coldatabold");
                            fr.cellData(0, 0, 60, "Zone", "coldatabold");
                            fr.cellData(0, 0, 100, "Job Id", "coldatabold");
                            // The column headed Completion Date prints cf.updated, the same date
                            // the range filter uses.
                            fr.cellData(0, 0, 100, "Completion Date", "coldatabold");
                            fr.cellData(0, 0, 100, "Technician", "coldatabold");
                            fr.cellData(0, 0, 240, "Feedback", "coldatabold");
                            fr.endRow();
                            fr.beginRow();
                            fr.cellRuler(7);
                            fr.endRow();
                            rowCount = 5;
                        }

                        fr.beginRow();
                        fr.cellDataNoWrap(0, dr["CustomerId"].ToString(),
                                          "coldatasmall");
                        fr.cellDataNoWrap(0, dr["CustomerName"].ToString(),
                                          "coldatasmall");
                        fr.cellDataNoWrap(0, dr["Zone"].ToString(),
                                          "coldatasmall");
                        fr.cellDataNoWrap(0, dr["JobId"].ToString(),
                                          "coldatasmall");
                        fr.cellDataNoWrap(0, CF.dateTimeOf(dr["updated"]).ToShortDateString(),
                                          "coldatasmall");
                        fr.cellDataNoWrap(0, dr["EmpName"].ToString(),
                                          "coldatasmall");
                        // The feedback cell alone has a fixed width of 240 and may wrap. The other
                        // cells use the no-wrap variant.
                        fr.cellData(0, 0, 240, dr["Feedback"].ToString(),
                                          "coldatasmall");
                        fr.endRow();
                        rowCount++;

                        if (rowCount > AppValues.A4MaxRow)
                        {
                            fr.endTable();
                            fr.PageBreak();
                        }
                        progressIncrement();
                    }
                    if (rowCount <= AppValues.A4MaxRow)
                        fr.endTable();

                    fr.end();
                    fr.Show();
                }
                else BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
            }
        }

        /// <summary>
        /// A ReportEngine version of the feedback report in landscape. It adds machine type,
        /// complaint date and complaint text. The query is filtered only by the feedback update
        /// date and the optional text search.
        /// </summary>
        private void reportFeedbacks_ss()
        {
            if (CF.stringOf(lstArea.SelectedItem) != "ALL")
                 CF.getIdFromListBox(lstArea);
            if (CF.stringOf(lstZone.SelectedItem) != "ALL")
                 CF.getIdFromListBox(lstZone);
            string sqlfromdate = CF.sqlDateOf(dateFrom.Value);
            string sqltodate = CF.sqlDateOf(dateTo.Value);

            string strQry = "";
            string subQry = "";

            // S.No is numbered by CustomerName, the same key as the final ORDER BY, so the numbers
            // follow the printed order.
            strQry = "SELECT  Row_Number() over(order by CustomerName) as [S.No],jr.CustomerId,c.CustomerName"+
            "            ,isnull(mct.MacDescription,'') as [Type],Convert(varchar,jr.JobDate,103) as [Complaint Date]"+
            "            ,jr.mainComplaint as [Complaint],cf.feedback as [Feedback],e.empname as [Technician]"+
                        " FROM CustomerFeedback cf (nolock) "+
                        " INNER JOIN JobRegister jr(nolock) on jr.Jobid = cf.jobid "+
                        " INNER JOIN Machines m(NOLOCK) on m.MachineId= jr.MachineId "+
            " INNER JOIN Customer c(nolock) on c.custcode=jr.customerid" +
            " INNER JOIN JobAllocation ja(NOLOCK) ON  ja.jobid = jr.jobid AND VisitId=(SELECT MAX(visitid) FROM JobAllocation (nolock) WHERE jobid=ja.jobid) " +
            " INNER JOIN Employee e(NOLOCK) ON e.empid=ja.techniciancode "+
            " INNER JOIN MacType mct ON mct.MacTypeId=m.machineType " ;

            subQry = " WHERE cf.updated between '" + sqlfromdate + "' AND '" + sqltodate + "' ";

            // Apostrophes are doubled here, as in reportFeedbacks, so that the text stays inside
            // the LIKE literal.
            if (txtFeedback.Text.Trim() != "")
                subQry += " AND cf.feedback like '%" + txtFeedback.Text.Trim().Replace("'", "''") + "%'";

            strQry += subQry;
            strQry += " ORDER BY CustomerName";

            using (ReportEngine rpt = new ReportEngine())
            {
                // The CSV export gets the company name and a date-range heading; the rendered
                // report uses a fixed title.
                if(chkSaveAsCSV.Checked) rpt.SaveAsCSV("CustomerFeedback", strQry,AppValues.CompanyName,"Customer Feedbacks Report between "+dateFrom.Value.ToShortDateString()+" and "+dateTo.Value.ToShortDateString());
                else rpt.ReportBySql(strQry, "Customer Feedback Report", ReportEngine.ReportSize.A4LS);
            }
        }

        #endregion
    }
}
