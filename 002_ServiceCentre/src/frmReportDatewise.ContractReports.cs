/*
 * Builds the T-SQL behind the service-centre reports on this form: daily jobs, warranty expiry,
 * contracts, technician contract commission, AMC pending amounts, routine service schedules and
 * schedule incentives. Each method reads shared form state: the dateFrom/dateTo pickers,
 * lstTechnician and other list boxes, chkThisBranch, chkSaveAsCSV and the ReportFilter string. It
 * then builds one SQL statement by concatenation. Most methods hand that SQL to ReportEngine,
 * which either writes a CSV or renders a report at a chosen page size. reportWarrantyEnd and
 * reportScheduleIncentives instead fill a DataSet through BusinessLayer and write each row into a
 * frmRepoViewer, starting a new table with a repeated header whenever the row count passes
 * AppValues.A4MaxRow.
 */
namespace ServiceCentre
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	
	
	public partial class frmReportDatewise:System.Windows.Forms.Form
	{
		/// <summary>
		/// Lists jobs with their log and completion times, the technicians on the latest visit,
		/// contract type and scheme, customer contact, machine, complaint, status and technician
		/// feedback, ordered by last update.
		/// </summary>
		private void reportJobDaily()
		{
			
			// These helpers run before ReportFilter is read further down, so whatever they do to
			// the form state is in place when the filter text is appended.
			filterCustomer();
			filterJob();
			filterMachine();
						
			filterTechnician();
			
			string sql="";
			// Style 103 gives dd/mm/yyyy. Style 100 ends in a seven-character time such as
			// "10:05AM" or " 9:05AM", which RIGHT(...,7) cuts off to form "dd/mm/yyyy hh:miAM".
			// JobAllocation is joined only on the job's highest VisitId, so a job with several
			// visits still yields one allocation. A machine linked to several ContractMachines
			// rows, or a job with several TechFeedback rows, yields one output row per match.
			sql = @"
SELECT jr.JobId as [JOB ID]
, convert(varchar,jr.JobDate,103) + ' ' + right(convert(varchar,jr.JobDate,100),7) as [LOG]
,isnull(convert(varchar,jr.Completed,103) + ' ' + right(convert(varchar,jr.Completed,100),7),'') as [COMPLETED]
,isnull(empCompleted.userId,'') as [COMPLETED BY]
,dbo.fnGetTechnicians(ja.AllocationId) as [ATTENDED BY], isnull(gct.ConType,'') + ' ' + isnull(gst.conScheme,'') as [CONTRACT DETAILS]
,c.CustomerName as [CUSTOMER NAME],coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as PHONES
,m.MachineId,mct.MacDescription as MACHINE
,jr.Part + ' ' + jr.MainComplaint as [NATURE OF CALL]
,js.Description as [STATUS]
,tf.feedback as [ENGG REMARKS]
FROM JobRegister jr(nolock) 
INNER JOIN Customer c on c.CustCode=jr.CustomerId 
INNER JOIN jobType jt ON jt.JobTypeId=jr.JobType
INNER JOIN Priority p ON p.priority=jr.Priority
INNER JOIN JobStatus js ON js.JobStatusID=jr.JobStatus
INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode
INNER JOIN Area a (nolock) ON a.areacode=c.areacode
INNEr JOIN Logins l (NOLOCK) ON l.LoginId=jr.UpdatedBy 
LEFT JOIN JobAllocation ja ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)  
LEFT JOIN Machines m(nolock) ON m.MachineId=jr.MachineId 
LEFT JOIN MacType mct ON mct.MacTypeId=m.MachineType 
LEFT JOIN ContractMachines cm(NOLOCK) on CM.MachineId = m.MachineId 
LEFT JOIN Contracts con(NOLOCK) on con.ContractId = cm.ContractId 
LEFT JOIN G_ContractType gct(NOLOCK) on gct.ConTypeId=con.ContractTypeId 
LEFT JOIN G_ContractScheme gst(NOLOCK) on gst.ConSchemeId=con.SchemeTypeId 
LEFT JOIN Logins empCompleted (NOLOCK) on empCompleted.LoginId=jr.CompletedBy
LEFT JOIN TechFeedback tf (NOLOCK) on tf.Jobid = jr.JobId";
			// "1=1" makes a complete WHERE clause, so ReportFilter can be appended directly behind
			// it.
			string sqlFilter = " WHERE 1=1 ";
			// Rows are sorted by update time first, then status id, then highest priority within
			// each status.
			sql = sql + sqlFilter + ReportFilter + " ORDER BY jr.updated,js.JobstatusId,p.priority desc ";
			frmRepoViewer rep = new frmRepoViewer();
			rep.MdiParent=this.MdiParent;
			rep.ReportWidth=1150;
			rep.begin();
			
			// The using block disposes the engine on both paths, including the early return after
			// the CSV export.
			using (ReportEngine re = new ReportEngine()){
			if (chkSaveAsCSV.Checked) {
				re.SaveAsCSV("JobReport",sql);
				return;
			}
			else
				re.ReportBySql(sql,"Job Daily Report From " + this.dateFrom.Value.ToShortDateString() + " To " + this.dateTo.Value.ToShortDateString(),ReportEngine.ReportSize.A3LS);
			}
			
			
		}
		
		/// <summary>
		/// Lists machines whose warranty ends within the chosen dates. It fills a DataSet and
		/// paginates the rows into the viewer by hand rather than passing the SQL to ReportEngine.
		/// </summary>
		private void reportWarrantyEnd()
		{

			string date1 = CF.sqlDateOf(this.dateFrom.Value);
			string date2 = CF.sqlDateOf(this.dateTo.Value);


			// Zero means "no filter". A value is only set when the matching list box holds
			// something other than "ALL".
			int zone=0; int area=0; int status=0;
			if (CF.stringOf(this.lstTechnician.SelectedItem)!="ALL"){
				CF.getIdFromListBox(this.lstTechnician);
				
			}
			if (CF.stringOf(this.lstArea.SelectedItem)!="ALL"){
				area=CF.getIdFromListBox(this.lstArea);
				
			}
			if (CF.stringOf(this.lstZone.SelectedItem)!="ALL"){
				zone=CF.getIdFromListBox(this.lstZone);
				
			}
			if (CF.stringOf(this.lstStatus.SelectedItem)!="ALL"){
				status=CF.getIdFromListBox(this.lstStatus);
				
			}
			if (CF.stringOf(this.lstType.SelectedItem)!="ALL"){
				CF.getIdFromListBox(this.lstType);
				
			}
			
			string sql="";
			// The row loop reads DealerName, InstallationDate, WarrantyStart and WarrantyEnd. None
			// of these is named in the select list, so they come through m.*.
			sql="SELECT c.CustomerName as [Customer Name],coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as Phones,Z.Zone,a.area,mct.MacType,m.*  FROM Machines m(nolock)  INNER JOIN Customer c(nolock) ON c.CustCode=m.CustomerId INNER JOIN MacType mct ON mct.MacTypeId=m.machineType INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode INNER JOIN Area a (nolock) ON a.Areacode=c.Areacode";
			
			

			frmRepoViewer rep;
			
			string filter="";
			// BETWEEN includes both end dates, and the dates are turned into literals by
			// CF.sqlDateOf.
			filter=" WHERE m.warrantyend between '" + date1 + "' AND '" + date2 + "' ";
			// Limits rows to customers whose branch, as returned by dbo.fnGetBranchFromId, equals
			// the application's current BranchID.
			if (this.chkThisBranch.Checked){
				filter += " AND dbo.fnGetBranchFromId(c.CustCode)=" + AppValues.BranchID;
			}
			
			// Zone takes priority: when a zone is chosen the area selection is ignored, because of
			// the else-if.
			if (zone>0){
				filter+=" AND  c.zonecode=" + zone.ToString();
			}
			else if (area>0){
				filter+=" AND  c.Areacode=" + area.ToString();
			}
			
			sql += filter + " ORDER BY InstallationDate desc ";
			
			rep=new frmRepoViewer();
			rep.MdiParent=this.MdiParent;
			rep.ReportWidth=850;
			// Starting one above the page limit forces the first data row to open a table and
			// print the header.
			int maxRows=AppValues.A4MaxRow+1;
			rep.begin();
			BusinessLayer Bl = new BusinessLayer();
				try
				{
					DataSet Ds = Bl.fillDataset(sql);
					if (Ds.Tables.Count > 0 && Ds.Tables[0].Rows.Count > 0)
							{
							reportInProgress();
							progressReset(Ds.Tables[0].Rows.Count);
					foreach (DataRow Row in Ds.Tables[0].Rows)
						{
							// Opens a new table with the company name, title, rulers and nine
							// column headings whenever the previous page is full.
							if (maxRows>AppValues.A4MaxRow)
							{
							rep.beginTable(0,1,0,820);
							rep.beginRow();
							rep.cellData(9,AppValues.CompanyName,"title2");
							rep.endRow();
							rep.beginRow();
							rep.cellData(9,"Report of Warranty Expiry between " + this.dateFrom.Value.ToShortDateString() + " and " + this.dateTo.Value.ToShortDateString(),"title4");
							rep.endRow();
							rep.beginRow();
							rep.cellRuler(9);
							rep.endRow();
							rep.beginRow();
							rep.cellData(0,0,100,"Customer","coldatabold");
							rep.cellData(0,0,100,"Contacts","coldatabold");
							rep.cellData(0,0,80,"Zone","coldatabold");
							rep.cellData(0,0,80,"Area","coldatabold");
							rep.cellData(0,0,50,"Type","coldatabold");
							rep.cellData(0,0,100,"Dealer Name","coldatabold");
							rep.cellData(0,0,80,"Installation","coldatabold");
							rep.cellData(0,0,80,"Wrnty Start","coldatabold");
							rep.cellData(0,0,80,"Wrnty End","coldatabold");
							rep.endRow();
							rep.beginRow();
							rep.cellRuler(9);
							rep.endRow();
							// The header used five rows (title, subtitle, ruler, headings, ruler),
							// so counting resumes at 5. For example, with an A4MaxRow of 40 a page
							// then holds 35 data rows.
							maxRows=5;
							}
							rep.beginRow();
							rep.cellDataNoWrap(0,Row["Customer Name"].ToString(),"coldatasmall");
							rep.cellDataNoWrap(0,Row["Phones"].ToString(),"coldatasmall");
							rep.cellData(0,CF.stringOf(Row["Zone"]),"coldatasmall");
							rep.cellData(0,CF.stringOf(Row["Area"]),"coldatasmall");
							rep.cellData(0,CF.stringOf(Row["MacType"]),"coldatasmall");
							rep.cellDataNoWrap(0,Row["DealerName"].ToString(),"coldatasmall");
							rep.cellData(0,CF.dateTimeOf(Row["InstallationDate"]).ToShortDateString(),"coldatasmall");
							rep.cellData(0,CF.dateTimeOf(Row["WarrantyStart"]).ToShortDateString(),"coldatasmall");
							rep.cellData(0,CF.dateTimeOf(Row["WarrantyEnd"]).ToShortDateString(),"coldatasmall");
							rep.endRow();
							// Once the count passes the limit, the table is closed and a page
							// break inserted. The next row then reopens a table with a fresh
							// header.
							maxRows++;
							if (maxRows>AppValues.A4MaxRow) {
								rep.endTable();
								rep.PageBreak();
								
							}
							progressIncrement();
						}
						
						// If the last row filled the page, the table was already closed inside the
						// loop. It is only closed here when it is still open.
						if (maxRows<=AppValues.A4MaxRow)
							rep.endTable();
					rep.end();
					rep.Show();
				}
			else 
				{
					// Shown when the query returns no table or no rows, and the viewer is then
					// never shown.
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				} 
				}
			
			finally
			{
				// The BusinessLayer is disposed in finally, so the database helper is released
				// even if filling or rendering throws.
				if (Bl != null)
					Bl.Dispose();
			}
		}
		
		
		/// <summary>
		/// Lists active contracts per machine with schedule counts, completed services, technician
		/// and total invoice amount. With chkThisBranch checked, it also adds one column per
		/// machine-detail question.
		/// </summary>
		private void reportContracts()
		{
			filterCustomer();
			filterContract();
			using (BusinessLayer BL = new BusinessLayer()){
				
			string reportSql="";
			reportSql = @"SELECT  c.CustomerName as [Customer Name],c.address as [Address],c.city as [City],coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as Phones,Z.Zone as [Zone],a.area as [Area],mct.MacType as [Machine], m.MacLocation as [Installed At], m.DealerName, m.ModelName, m.SerialNum as [Asset ID], m.Location as [Location],con.CallReferredBy as [Supported By],con.Detail as [Details],gct.ConType as [Type],gcs.ConScheme as [Scheme],con.ServiceCounts as [Counts],con.OnceInMonths as [Frequency],con.ContractId as [ContractId],m.Machineid as [MachineId],con.ContStartDate as [Start],con.ContEndDate as [End],isnull(count(cs.CompletionDate),0) as [Completed] ,con.EnrolType as [Enrollment] ,isnull(emp.empName,'') as [Technician] ,(SELECT sum(isnull(i.NetAmount,0)) from Invoice i where i.Contractid=con.contractid) as [Invoice Amount]";
			// Each row from getMachineDetailsForReport adds a column that calls
			// dbo.fngetanswerbymac for that QuestionId against the machine. The question text
			// becomes the column name.
			if (this.chkThisBranch.Checked){
				DataTable dtMachineDetails=BL.getMachineDetailsForReport();
				if (dtMachineDetails!=null){
					foreach (DataRow row in dtMachineDetails.Rows){
						// A "]" inside a bracketed T-SQL identifier must be doubled, so a question
						// such as "Size [m]" becomes the column [Size [m]]].
						reportSql = reportSql + " ,dbo.fngetanswerbymac(" + CF.intOf(row["QuestionId"]) + ",m.MachineId) as [" + CF.stringOf(row["Question"]).Replace("]","]]") + "]";
					}
				}
			}
			// LEFT JOINs keep contracts that have no services or no assigned technician.
			// COUNT(cs.CompletionDate) counts only services that have a completion date.
			reportSql = reportSql +" FROM Contracts con (NOLOCK)   INNER JOIN ContractMachines cms(nolock) on cms.ContractId = con.ContractId  INNER JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId INNER JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId INNER JOIN Machines m(nolock)  ON  m.MachineId = cms.MachineId  INNER JOIN Customer c(nolock) ON c.CustCode=con.CustomerId   INNER JOIN MacType mct ON mct.MacTypeId=m.machineType   INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode   INNER JOIN Area a (nolock) ON a.Areacode=c.Areacode   LEFT JOIN ContractServices cs(nolock) on cs.ContractId = con.ContractId  LEFT JOIN Employee emp (nolock) on emp.empid = con.TechId  WHERE 1=1 And Con.Active = 1";
			// A positive id from the technician list narrows the contracts to that TechId. Zero or
			// less leaves them unfiltered.
			int techId=CF.getIdFromListBox(lstTechnician);
			if (techId>0){
				reportSql = reportSql + " AND Con.TechId = " + techId.ToString();
			}
			reportSql = reportSql + this.ReportFilter;
			// GROUP BY is needed because of the COUNT aggregate. It lists every plain column,
			// including m.MachineId, which the added question columns depend on. The invoice
			// subquery is correlated on con.contractid, which is also grouped.
			reportSql = reportSql + " GROUP BY  c.CustomerName,m.ModelName,m.Serialnum,c.Address,c.City,c.mobile1,c.mobile2,c.phone1,c.phone2,Z.Zone,a.area,mct.MacType,con.CallReferredBy,con.Detail,gct.ConType,gcs.ConScheme,con.ServiceCounts,con.OnceInMonths,con.ContStartDate,con.ContEndDate,con.EnrolType,emp.empname,con.contractid,m.MachineId,m.MacLocation,m.DealerName,m.Location   ORDER BY con.ContStartDate ";
			using (ReportEngine re = new ReportEngine()){
				if (chkSaveAsCSV.Checked) {
					re.SaveAsCSV("ContractReport",reportSql);
					return;
				}
				else
					re.ReportBySql(reportSql,"Contract Report",ReportEngine.ReportSize.A4LS);
			}
			
		}
		}


		/// <summary>
		/// Same shape as reportContracts, but without the Active filter, and with the technician's
		/// commission percentage (con.TechPercent) as an extra column. It is titled as a commission
		/// report.
		/// </summary>
		private void reportTechConSchedule()
		{
			filterCustomer();
			filterTech();
			using (BusinessLayer BL = new BusinessLayer()){
				
			string reportSql="";
			reportSql = @"SELECT  c.CustomerName as [Customer Name],c.address as [Address],c.city as [City],coalesce(c.mobile1,c.mobile2,c.phone1,c.phone2) as Phones,Z.Zone as [Zone],a.area as [Area],mct.MacType as [Machine], m.MacLocation as [Installed At], m.ModelName,gct.ConType as [Type],gcs.ConScheme as [Scheme],con.ServiceCounts as [Counts],con.OnceInMonths as [Frequency],con.ContractId as [ContractId],m.Machineid as [MachineId],con.TechPercent as [Technicnan Commision],con.ContStartDate as [Start],con.ContEndDate as [End],isnull(count(cs.CompletionDate),0) as [Completed] ,con.EnrolType as [Enrollment] ,emp.empName as [Technician] ,(SELECT sum(isnull(i.NetAmount,0)) from Invoice i where i.Contractid=con.contractid) as [Invoice Amount]";
			if (this.chkThisBranch.Checked){
				DataTable dtMachineDetails=BL.getMachineDetailsForReport();
				if (dtMachineDetails!=null){
					foreach (DataRow row in dtMachineDetails.Rows){
						reportSql = reportSql + " ,dbo.fngetanswerbymac(" + CF.intOf(row["QuestionId"]) + ",m.MachineId) as [" + CF.stringOf(row["Question"]).Replace("]","]]") + "]";
					}
				}
			}
			// No Con.Active condition is added here, so inactive contracts are included alongside
			// active ones.
			reportSql = reportSql +" FROM Contracts con (NOLOCK)   INNER JOIN ContractMachines cms(nolock) on cms.ContractId = con.ContractId  INNER JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId INNER JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId INNER JOIN Machines m(nolock)  ON  m.MachineId = cms.MachineId  INNER JOIN Customer c(nolock) ON c.CustCode=con.CustomerId   INNER JOIN MacType mct ON mct.MacTypeId=m.machineType   INNER JOIN ZOne z (nolock) ON z.zonecode=c.zonecode   INNER JOIN Area a (nolock) ON a.Areacode=c.Areacode   LEFT JOIN ContractServices cs(nolock) on cs.ContractId = con.ContractId  LEFT JOIN Employee emp (nolock) on emp.empid = con.TechId  WHERE 1=1 ";
			int techId=CF.getIdFromListBox(lstTechnician);
			if (techId>0){
				reportSql = reportSql + " AND Con.TechId = " + techId.ToString();
			}
			reportSql = reportSql + this.ReportFilter;
			reportSql = reportSql + " GROUP BY  c.CustomerName,m.ModelName,m.Serialnum,c.Address,c.City,c.mobile1,c.mobile2,c.phone1,c.phone2,Z.Zone,a.area,mct.MacType,con.CallReferredBy,gct.ConType,con.TechPercent,gcs.ConScheme,con.ServiceCounts,con.OnceInMonths,con.ContStartDate,con.ContEndDate,con.EnrolType,emp.empname,con.contractid,m.MachineId,m.MacLocation,m.DealerName,m.Location   ORDER BY con.ContStartDate ";
			using (ReportEngine re = new ReportEngine()){
				if (chkSaveAsCSV.Checked) {
					re.SaveAsCSV("Tech Contract Commission Report",reportSql);
					return;
				}
				else
					re.ReportBySql(reportSql,"Tech Contract Commission Report",ReportEngine.ReportSize.A4LS);
			}
			
		}
		}

		/// <summary>
		/// Builds a numbered contract list showing machine capacity, services done, last completion
		/// and next due schedule.
		/// </summary>
		private void reportContracts_ss()
		{
			filterCustomer();
			filterContract();
			string reportSql="";
			// Capacity is the Answer mapped to the machine (MappingType 1) for the question whose
			// lowercased text is 'capacity'. Next Due comes from a service row with neither a
			// completion date nor a job. Last Completed matches the latest CompletionDate. Service
			// Done comes from a per-contract count in the csd derived table, wrapped in MAX so
			// that it fits the GROUP BY.
			reportSql = @"SELECT  Row_Number() over(order by con.ContStartDate,c.custcode) as [S.No],c.custcode as [Customer Id],c.CustomerName as [Customer Name],mct.MacType as [Machine],isnull(BrandName,'') as [Brand Name],isnull(answer.answer,'') as [Capacity],isnull(ModelName,'') as [Model Name]  ,isnull(SerialNum,'') as [Serial No.],m.macLocation as [Location],isnull(convert(varchar,contStartDate,103),'') as [Start Date],isnull(convert(varchar,ContEndDate,103),'') as [End Date],isnull(CallReferredBy,'') as [Supported By] ,con.ServiceCounts as [No of Services],isnull(max(csd.Done),0) as [Service Done] ,convert(varchar,cs1.CompletionDate,103) as [Last Completed],(cs.ConSchedule) as [Next Due] FROM Contracts con (NOLOCK)   INNER JOIN ContractMachines cms(nolock) on cms.ContractId = con.ContractId  INNER JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId INNER JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId INNER JOIN Machines m(nolock)  ON  m.MachineId = cms.MachineId  INNER JOIN Customer c(nolock) ON c.CustCode=con.CustomerId   INNER JOIN MacType mct ON mct.MacTypeId=m.machineType   LEFT JOIN Answer On Answer.Questionid= (select Top 1 Questionid from question where lower(question)='capacity') AND MappingType=1 AND MappingId=m.MachineId LEFT JOIN ContractServices cs(nolock) ON cs.contractid=con.contractid AND  ConSchedule in (Select top 1 ConSchedule FROM ContractServices (NOLOCK) where ContractId=con.ContractId AND CompletionDate is null AND JobId is null)  LEFT JOIN ContractServices cs1(nolock) ON cs1.contractid=con.contractid AND cs1.CompletionDate=(select max(CompletionDate) FROM ContractServices (Nolock) where ContractId=con.contractid) LEFT JOIN (SELECT ContractId, count(CompletionDate) as Done FROM ContractServices (NOLOCK) GROUP BY ContractId) csd ON csd.ContractId=con.ContractId WHERE 1=1";
			int techId=CF.getIdFromListBox(lstTechnician);
			if (techId>0){
				reportSql = reportSql + " AND Con.TechId = " + techId.ToString();
			}
			reportSql = reportSql + this.ReportFilter;
			reportSql = reportSql + @" GROUP BY  c.custcode,c.CustomerName,mct.MacType,BrandName,answer.answer,ModelName,SerialNum,m.macLocation
                    ,contStartDate,ContEndDate,CallReferredBy,con.ServiceCounts,cs1.CompletionDate,cs.ConSchedule

                    ORDER BY con.ContStartDate";
			// The CSV export also receives the company name and a title line built from the chosen
			// dates. No return is needed because rendering sits in the else branch.
			using (ReportEngine re = new ReportEngine()){
				if (chkSaveAsCSV.Checked) {
					re.SaveAsCSV("ContractReport",reportSql,AppValues.CompanyName, "Contract Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
				}
				else
					re.ReportBySql(reportSql,"Contract Report",ReportEngine.ReportSize.A3LS);
			}
			
		}
		
		/// <summary>
		/// Lists active contracts that have invoices, with a computed status and the outstanding
		/// amount per contract.
		/// </summary>
		private void reportAMCPending_cd()
		{
			filterCustomer();
			filterContract();
			string reportSql="";
            // The amount is the sum of type-0 invoices for the contract minus receipts recorded
            // against those invoices. For example, invoices of 5000 and receipts of 3000 give
            // 2000. Both sums sit in correlated subqueries, so the joined inv and cr rows do not
            // multiply them. The INNER JOIN on Invoice keeps only contracts that have at least one
            // type-0 invoice. '<br>' puts the landmark and city on a new line in the rendered
            // address.
            reportSql = @"SELECT  Row_Number() over(order by con.ContStartDate,c.custcode) as [SL NO]
,z.zone as [ZONE]
,c.custcode as [CUS_ID],c.CustomerName as [CUSTOMER NAME]
,(c.Address + '<br>' + isnull(c.landmark,'') + ' ' + isnull(c.city,'')) as [ADDRESS]
,isnull(BrandName,'') as [BRAND NAME],mct.MacType as [MAC TYPE]
,isnull(convert(varchar,contStartDate,103),'') as [START DATE]
,isnull(convert(varchar,ContEndDate,103),'') as [END DATE]
,dbo.getContractStatus(con.ContractId) as [STATUS]
,((SELECT isnull(sum(i.NetAmount),0) FROM Invoice i (NOLOCK) WHERE i.ContractId=con.ContractId AND i.InvoiceType=0) - (SELECT isnull(sum(r.Amount),0) FROM CustomerReceipts r (NOLOCK) INNER JOIN Invoice ri (NOLOCK) ON ri.InvoiceId=r.invoiceId WHERE ri.ContractId=con.ContractId AND ri.InvoiceType=0)) as [Amount in INR]
FROM Contracts con (NOLOCK)   
 inner JOIN ContractMachines cms(nolock) on cms.ContractId = con.ContractId  
 inner JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId 
 inner JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId 
 inner JOIN Machines m(nolock)  ON  m.MachineId = cms.MachineId  
 inner JOIN Customer c(nolock) ON c.CustCode=con.CustomerId   
 inner JOIN MacType mct ON mct.MacTypeId=m.machineType   
 INNER JOIN Zone z (nolock) ON z.zonecode=c.zonecode
 INNER JOIN Invoice inv(NOLOCK) on inv.ContractId=con.ContractId and InvoiceType=0
 LEFT JOIN CustomerReceipts cr(NOLOCK) on cr.invoiceId=inv.InvoiceId
 WHERE CON.ACTIVE=1 ";
			int techId=CF.getIdFromListBox(lstTechnician);
			if (techId>0){
				reportSql = reportSql + " AND Con.TechId = " + techId.ToString();
			}
			reportSql = reportSql + this.ReportFilter;
            // GROUP BY collapses the repeated rows produced by the invoice and receipt joins back
            // to one row per contract, machine and customer combination.
            reportSql = reportSql + @" GROUP BY  z.zone,c.custcode,c.CustomerName,c.Address,c.landmark,c.city,mct.MacType,BrandName,ModelName,SerialNum,m.macLocation
,contStartDate,ContEndDate,con.Contractid
ORDER BY z.ZONE
";
			using (ReportEngine re = new ReportEngine()){
				if (chkSaveAsCSV.Checked) {
					re.SaveAsCSV("AMCPendingReport",reportSql,AppValues.CompanyName, "AMC Pending Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
				}
				else
					re.ReportBySql(reportSql,"AMC Pending Report",ReportEngine.ReportSize.A3LS);
			}
			
		}
		
		/// <summary>
		/// Lists each contract service scheduled within the chosen dates, with zone, customer,
		/// address, brand and machine type, numbered in zone order.
		/// </summary>
		private void reportRoutineServiceScheduled_cd()
		{
			filterCustomer();
			string reportSql = "";
            reportSql = @"SELECT  Row_Number() over(order by z.zone,Con.ContractId,cs.contractcount) as [SL NO]
,z.zone as [ZONE]
,c.custcode as [CUS_ID],c.CustomerName as [CUSTOMER NAME]
,(c.Address + '<br>' + isnull(c.landmark,'') + ' ' + isnull(c.city,'')) as [ADDRESS]
,isnull(BrandName,'') as [BRAND NAME],mct.MacType as [MAC TYPE]
,cs.ConSchedule as [Schedule]
FROM Contracts con (NOLOCK)   
 inner JOIN ContractMachines cms(nolock) on cms.ContractId = con.ContractId  
 inner JOIN G_ContractScheme gcs(NOLOCK) ON gcs.ConSchemeId=con.SchemeTypeId 
 inner JOIN G_ContractType gct(NOLOCK) ON gct.ConTypeId=con.ContractTypeId 
 inner JOIN Machines m(nolock)  ON  m.MachineId = cms.MachineId  
 inner JOIN Customer c(nolock) ON c.CustCode=con.CustomerId   
 inner JOIN MacType mct ON mct.MacTypeId=m.machineType   
 INNER JOIN Zone z (nolock) ON z.zonecode=c.zonecode
 LEFT JOIN ContractServices cs(nolock) on cs.contractid=con.contractid
 WHERE CON.ACTIVE=1 ";
			// The date condition on cs is placed in WHERE, so rows with no matching service (a
			// null schedule date) are dropped. Only contracts with a service due in the range
			// appear.
			reportSql = reportSql + " AND cs.conscheduledate between '" + CF.sqlDateOf(this.dateFrom.Value) + "' AND '" + CF.sqlDateOf(this.dateTo.Value) + "'";
			int techId=CF.getIdFromListBox(lstTechnician);
			if (techId>0){
				reportSql = reportSql + " AND Con.TechId = " + techId.ToString();
			}
			reportSql = reportSql + this.ReportFilter;
			// The ORDER BY matches the ROW_NUMBER ordering, so SL NO runs 1, 2, 3 down the printed
			// list.
			reportSql = reportSql + " ORDER BY z.zone,Con.ContractId,cs.contractcount";

			using (ReportEngine re = new ReportEngine()){
				if (chkSaveAsCSV.Checked) {
					re.SaveAsCSV("RoutineServiceScheduledReport",reportSql,AppValues.CompanyName, "Routine Service Scheduled Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString());
				}
				else
					re.ReportBySql(reportSql,"Routine Service Scheduled Report",ReportEngine.ReportSize.A3LS);
			}

		}
		
		
		/// <summary>
		/// Lists services completed within the chosen dates with their contract, amount, technician
		/// incentive and the technicians on the job's latest visit. The rows are either exported to
		/// CSV or paginated by hand into the viewer.
		/// </summary>
		private void reportScheduleIncentives()
		{
			
			string date1 = CF.sqlDateOf(this.dateFrom.Value);
			string date2 = CF.sqlDateOf(this.dateTo.Value);
			
			string SQl="";
			int maxRows=AppValues.A4MaxRow+1;
			int techId=0;
			// techId stays 0 when "ALL" is selected, and the technician condition is then left out
			// below.
			if (CF.stringOf(this.lstTechnician.SelectedItem)!="ALL"){
				techId=CF.getIdFromListBox(this.lstTechnician);
				
			}
			
			// A service joins its job through cs.JobId. The machine must belong to the same
			// contract through ContractMachines, and only the job's highest VisitId allocation is
			// used.
			string sqlFirsthalf=@"
            SELECT con.CustomerId,c.Customername,Mac.MachineId,con.ContractId,con.ContractDate,con.Amount,cs.ConScheduleDate,cs.CompletionDate,cs.TechAmount,
            dbo.fnGetTechnicians(ja.AllocationId) as [Technician Name]
            FROM Contracts con(nolock)
        
            Inner Join JobRegister jr (NOLOCK) on jr.ContractId = con.ContractId
            Inner Join Machines Mac (NOLOCK) on Mac.MachineId = jr.MachineId
            Inner Join ContractMachines cm (NOLOCK) on cm.MachineId = Mac.MachineId and cm.ContractId = con.ContractId
            Inner Join JobAllocation ja (NOLOCK) on ja.JobId = jr.JobId and ja.VisitId = (SELECT MAX(VisitId) from JobAllocation (nolock) where JobId = jr.JobId)
            Left Join ContractServices cs (NOLOCK) on cs.JobId = jr.JobId
            Left Join Customer c(NOLOCK) on c.CustCode = jr.CustomerId ";
			
			
			// Filtering on cs.CompletionDate in WHERE drops jobs that have no matching
			// ContractServices row, despite the LEFT JOIN.
			string sqlSecondhalf =" WHERE  1=1 AND cs.CompletionDate between '" + date1 + "' AND '" + date2 + "' ";
			if (CF.stringOf(this.lstTechnician.SelectedItem)!="ALL")
			{
				sqlSecondhalf = sqlSecondhalf  + " And cs.TechnicianCode = " + techId.ToString();
			}
			 
			SQl = sqlFirsthalf + sqlSecondhalf + ReportFilter;
			SQl = SQl + " ORDER BY ja.AllocationId";
		
			// The CSV path returns before any viewer is created. The using block still disposes
			// the engine first.
			if (this.chkSaveAsCSV.Checked){
				using (ReportEngine re = new ReportEngine()){
					re.SaveAsCSV("ScheduleIncentives",SQl,"Report of Schedule Incentives between " + this.dateFrom.Value.ToShortDateString() + " and " + this.dateTo.Value.ToShortDateString());
				}
				return;
			}
			
			frmRepoViewer rep = new frmRepoViewer();
			rep.MdiParent=this.MdiParent;
			rep.ReportWidth=900;
			
			rep.begin();
			using (BusinessLayer BL = new BusinessLayer()){
				
				DataSet Ds = BL.fillDataset(SQl);
				// Counts the rows written, so the page break can be skipped after the final row.
				int RowCount=0;
				if (Ds.Tables.Count >0 && Ds.Tables[0].Rows.Count>0){
					reportInProgress();
					progressReset(Ds.Tables[0].Rows.Count);
					foreach (DataRow Row in Ds.Tables[0].Rows){
						if (maxRows>AppValues.A4MaxRow)
						{
							rep.beginTable(0,1,0,920);
							rep.beginRow();
							rep.cellData(10,AppValues.CompanyName,"title2");
							rep.endRow();
							rep.beginRow();
							rep.cellData(10,"Report of Schedule Incentives between " + this.dateFrom.Value.ToShortDateString() + " and " + this.dateTo.Value.ToShortDateString(),"title4");
							rep.endRow();
							rep.beginRow();
							rep.cellRuler(10);
							rep.endRow();
							rep.beginRow();
							
							rep.cellData(0,0,70,"CustomerID","coldatabold");
							rep.cellData(0,0,190,"CustomerName","coldatabold");
							rep.cellData(0,0,75,"MachineId","coldatabold");
							rep.cellData(0,0,75,"ContractId","coldatabold");
							rep.cellData(0,0,100,"ContractDate","coldatabold");
							rep.cellData(0,0,80,"Contract Scheduledate","coldatabold");
							rep.cellData(0,0,80,"Contract Completion Date","coldatabold");
							rep.cellData(0,0,60,"Contract Amount","coldatabold");
							rep.cellData(0,0,100,"Technician Name","coldatabold");
							rep.cellData(0,0,50,"Tecnician Incentives ","coldatabold");
							rep.endRow();
							rep.beginRow();
							rep.cellRuler(10);
							rep.endRow();
							// Unlike reportWarrantyEnd, the count resumes at 10 after the header,
							// so each page holds fewer data rows than A4MaxRow minus the header.
							maxRows=10;
						}
							rep.beginRow();
							rep.cellData(0,CF.stringOf(Row["CustomerID"]),"coldatasmall");
							rep.cellData(0,CF.stringOf(Row["CustomerName"]),"coldatasmall");
							rep.cellData(0,CF.stringOf(Row["MachineId"]),"coldatasmall");
							rep.cellData(0,CF.stringOf(Row["ContractId"]),"coldatasmall");
							rep.cellData(0,CF.dateTimeOf(Row["ContractDate"]).ToShortDateString(),"coldatasmall");
							rep.cellData(0,CF.dateTimeOf(Row["ConScheduleDate"]).ToShortDateString(),"coldatasmall");
							rep.cellData(0,CF.dateTimeOf(Row["CompletionDate"]).ToShortDateString(),"coldatasmall");
							rep.cellDataNoWrap(0,CF.CurrencyString(Row["Amount"]),"colcurrency");
							rep.cellData(0,CF.stringOf(Row["Technician Name"]),"coldatasmall");
							rep.cellDataNoWrap(0,CF.CurrencyString(Row["TechAmount"]),"colcurrency");
							
							rep.endRow();
							maxRows++;
							RowCount++;
							// A page break is inserted only when more rows remain. This leaves the
							// table open after the last row, so it can be closed once after the
							// loop.
							if ((maxRows>AppValues.A4MaxRow) && (RowCount<Ds.Tables[0].Rows.Count)) {
								rep.endTable();
								rep.PageBreak();
							}
							progressIncrement();
						}
					// Two empty rows are added before the final table is closed. The table is
					// always open at this point because of the RowCount guard.
					rep.beginRow();
							rep.endRow();
                            rep.beginRow();
                            rep.endRow();
                            rep.endTable();
						rep.end();
						rep.Show();
				}
			else 
			{
				// Shown when the query returns no rows. The viewer created above is then never
				// shown.
				BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
			} 
			}
		}
		
	}

}
