/*
 * Builds four receivables and quotation reports from the selections on this form. Each method
 * assembles a SQL string from fixed text, optional branch and job conditions and the form's
 * ReportFilter. It then either passes that SQL to ReportEngine.SaveAsCSV and returns, or runs it
 * through BusinessLayer.fillDataset and writes the rows into a new frmRepoViewer page by page.
 * Paging works the same way in every method: a row counter starts above AppValues.A4MaxRow so the
 * first row triggers a header, and a table is closed with a page break whenever the counter passes
 * that limit while rows remain. Running totals are kept in float variables and written as a final
 * Total row under the amount columns.
 */
namespace ServiceCentre
{
	using System;
	using System.Data;
	using System.Windows.Forms;

	public partial class frmReportDatewise1 : System.Windows.Forms.Form
	{
		#region Report PendingReceipts
		/// <summary>
		/// Lists invoices that still carry a nonzero balance, narrowed by lstPendingType: ALL takes
		/// every invoice dated up to now, Job only those with a nonzero JobId, and Contract only
		/// those with JobId 0. If the selected text matches none of these three, sql stays empty
		/// and is passed on unchanged to the CSV writer or fillDataset.
		/// </summary>
		private void reportPendingReceipts()
		{
			string strDateFrom;
			string strDateTo;
			strDateFrom=CF.sqlDateOf(this.dateFrom.Value);
			strDateTo=CF.sqlDateOf(this.dateTo.Value);
			int rowCount=0;
			int areaCode;
			int techCode;
			int statusCode;
			int typeCode;
			int zoneCode;
			// For each selection list whose item is not ALL, its id is read through
			// CF.getIdFromListBox; CF.stringOf gives the selected item as text for the comparison.
			if (CF.stringOf(this.lstTechnician.SelectedItem)!="ALL")
			{
				techCode=CF.getIdFromListBox(this.lstTechnician);
			}
			if (CF.stringOf(this.lstArea.SelectedItem)!="ALL")
			{
				areaCode=CF.getIdFromListBox(this.lstArea);
			}
			if (CF.stringOf(this.lstZone.SelectedItem)!="ALL")
			{
				zoneCode=CF.getIdFromListBox(this.lstZone);
			}
			if (CF.stringOf(this.lstStatus.SelectedItem)!="ALL")
			{
				statusCode=CF.getIdFromListBox(this.lstStatus);
			}
			if (CF.stringOf(this.lstType.SelectedItem)!="ALL")
			{
				typeCode=CF.getIdFromListBox(this.lstType);
			}
			string sql="";
			if (CF.stringOf(this.lstPendingType.SelectedItem)=="ALL")
			{
				sql="";
				// The LEFT JOIN to CustomerReceipts keeps invoices that have no receipt, and
				// isnull turns their null sum into 0. Example: NetAmount 1000 with receipts of 300
				// and 200 gives Paid 500 and Pending 500. An invoice dated 30 days ago gets Credit
				// Period 30, since datediff counts day boundaries up to getdate().
				sql+="\r\n SELECT inv.InvoiceDate,inv.InvoiceNumber,inv.ref1,c.CustomerName,inv.JobId,inv.NetAmount,isnull(sum(cr.Amount),0) as Paid,";
				sql+="\r\n(inv.NetAmount-isnull(sum(cr.Amount),0)) as [Pending], datediff(d,invoicedate,getdate()) as [Credit Period]";
				sql+="\r\n  FROM invoice inv(nolock)";
				sql+="\r\n  INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID";
				// The inner joins to Zone and Area drop any invoice whose customer has no matching
				// zone or area row.
				sql+="\r\n  INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode";
				sql+="\r\n  INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode";
				sql+="\r\n  LEFT JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID";
				sql+="\r\n";
				string strWhere="";
				// This clause sets only an upper bound at the current server time; dateFrom and
				// dateTo are not part of it.
				strWhere+=" WHERE  inv.InvoiceDate <= getdate() ";
				if (this.chkThisBranch.Checked)
				{
					// With chkThisBranch ticked, dbo.fnGetBranchFromId maps each invoice id to a
					// branch, and only invoices equal to AppValues.BranchID remain.
					strWhere+=" AND dbo.fnGetBranchFromId(inv.InvoiceId)="+AppValues.BranchID;
				}
				sql+=strWhere;
				// filterCustomer is called before ReportFilter is read. The filter text is
				// appended after the WHERE conditions and before GROUP BY, so any text it holds is
				// parsed as part of the WHERE clause.
				filterCustomer();
				sql+=this.ReportFilter;
				// Grouping on every selected invoice column gives one row per invoice with its
				// receipts summed. HAVING drops invoices whose receipts equal the net amount
				// exactly, while an overpaid invoice stays in with a negative Pending.
				sql+=" Group By inv.InvoiceDate,inv.InvoiceNumber,inv.InvoiceId,c.CustomerName,inv.JobId,inv.ref1,inv.NetAmount Having (inv.NetAmount-isnull(sum(cr.Amount),0)) <> 0 ORDER BY inv.InvoiceDate ";
			}
			else if (CF.stringOf(this.lstPendingType.SelectedItem)=="Job")
			{
				sql="";
				sql+="\r\n SELECT inv.InvoiceDate,inv.InvoiceNumber,inv.ref1,c.CustomerName,inv.JobId,inv.NetAmount,isnull(sum(cr.Amount),0) as Paid,";
				sql+="\r\n(inv.NetAmount-isnull(sum(cr.Amount),0)) as [Pending], datediff(d,invoicedate,getdate()) as [Credit Period]";
				sql+="\r\n  FROM invoice inv(nolock)";
				sql+="\r\n  INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID";
				sql+="\r\n  INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode";
				sql+="\r\n  INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode";
				sql+="\r\n  LEFT JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID";
				sql+="\r\n";
				string strWhere="";
				// JobId != 0 keeps only job invoices; the rest of the query matches the ALL case.
				strWhere+=" WHERE  inv.InvoiceDate <= getdate() AND inv.JobId !=0";
				if (this.chkThisBranch.Checked)
				{
					strWhere+=" AND dbo.fnGetBranchFromId(inv.InvoiceId)="+AppValues.BranchID;
				}
				sql+=strWhere;
				filterCustomer();
				sql+=this.ReportFilter;
				sql+=" Group By inv.InvoiceDate,inv.InvoiceNumber,inv.InvoiceId,c.CustomerName,inv.JobId,inv.ref1,inv.NetAmount Having (inv.NetAmount-isnull(sum(cr.Amount),0)) <> 0 ORDER BY inv.InvoiceDate ";
			}
			else if(CF.stringOf(this.lstPendingType.SelectedItem)=="Contract")
			{
				string strWhere1="";
				sql="";
				sql+="\r\n SELECT inv.InvoiceDate,inv.InvoiceNumber,inv.ref1,c.CustomerName,inv.JobId,inv.NetAmount,isnull(sum(cr.Amount),0) as Paid,";
				sql+="\r\n(inv.NetAmount-isnull(sum(cr.Amount),0)) as [Pending], datediff(d,invoicedate,getdate()) as [Credit Period]";
				sql+="\r\n  FROM invoice inv(nolock)";
				sql+="\r\n  INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID";
				sql+="\r\n  INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode";
				sql+="\r\n  INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode";
				sql+="\r\n  LEFT JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID";
				sql+="\r\n";
				// JobId = 0 keeps invoices not tied to a job, the complement of the Job case.
				strWhere1+=" WHERE  inv.InvoiceDate <= getdate() AND inv.JobId = 0 ";
				if (this.chkThisBranch.Checked)
				{
					strWhere1+=" AND dbo.fnGetBranchFromId(inv.InvoiceId)="+AppValues.BranchID;
				}
				sql+=strWhere1;
				filterCustomer();
				sql+=this.ReportFilter;
				sql+=" Group By inv.InvoiceDate,inv.InvoiceNumber,inv.InvoiceId,c.CustomerName,inv.JobId,inv.ref1,inv.NetAmount Having (inv.NetAmount-isnull(sum(cr.Amount),0)) <> 0 ORDER BY inv.InvoiceDate ";
			}
			// Saving as CSV hands the finished SQL to ReportEngine and returns at once, so no
			// viewer window is created and no totals are computed.
			if (this.chkSaveAsCSV.Checked)
			{
				using (ReportEngine gen=new ReportEngine())
				{
					gen.SaveAsCSV("PendingReceiptsReport",sql,"Report of Pending Receipts as on "+System.DateTime.Now.ToShortDateString());
				}
				return;
			}
			frmRepoViewer repoViewer=new frmRepoViewer();
			repoViewer.MdiParent=this.MdiParent;
			repoViewer.ReportWidth=900;
			repoViewer.begin();
			// Starting the counter one past A4MaxRow forces the header block on the first data
			// row.
			rowCount=AppValues.A4MaxRow+1;
			float totnetAmt=0;
			float totpaidAmt=0;
			float totpendingAmt=0;
			using (BusinessLayer B=new BusinessLayer())
			{
				DataSet ds=B.fillDataset(sql);
				int n=0;
				// Both checks are needed: a result with no table, or an empty table, shows the
				// exclamation message instead, and the viewer begun above is never shown.
				if (ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
				{
					reportInProgress();
					progressReset(ds.Tables[0].Rows.Count);
					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						#region Print Column Header
						// The header writes five rows: company name, report title, ruler, column
						// heads and ruler. rowCount is then set to 5 to count them. The titles and
						// rulers span 9 cells to match the nine data columns.
						if (rowCount>AppValues.A4MaxRow)
						{
							repoViewer.beginTable(0,1,0,750);
							repoViewer.beginRow();
							repoViewer.cellData(9,AppValues.CompanyName,"title2");
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellData(9,"Report of Pending Receipts as on "+System.DateTime.Now.ToShortDateString(),"title4");
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellRuler(9);
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellData(0,0,100,"Invoice","coldatabold");
							repoViewer.cellData(0,0,75,"Date","coldatabold");
							repoViewer.cellData(0,0,75,"Receipt","coldatabold");
							repoViewer.cellData(0,0,150,"Customer","coldatabold");
							repoViewer.cellData(0,0,100,"Job Id","coldatabold");
							repoViewer.cellData(0,0,100,"Amount","rowheadright");
							repoViewer.cellData(0,0,100,"Recieved","rowheadright");
							repoViewer.cellData(0,0,100,"Pending","rowheadright");
							repoViewer.cellData(0,0,100,"Credit Period","rowheadright");
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellRuler(9);
							repoViewer.endRow();
							rowCount=5;
						}
						#endregion							
						repoViewer.beginRow();
						// Each row writes nine cells in header order; the invoice number and job
						// id get their configured prefixes.
						repoViewer.cellData(0,AppValues.InvoicePrefix+CF.stringOf(dr["InvoiceNumber"]),"coldatasmall");
						repoViewer.cellData(0,CF.dateTimeOf(dr["InvoiceDate"]).ToShortDateString(),"coldatasmall");
						repoViewer.cellData(0,CF.stringOf(dr["Ref1"]),"coldatasmall");
						repoViewer.cellDataNoWrap(0,dr["CustomerName"].ToString(),"coldatasmall");
						repoViewer.cellDataNoWrap(0,AppValues.JobIdPrefix+dr["JobId"].ToString(),"coldatasmall");
						repoViewer.cellDataNoWrap(0,CF.CurrencyString(dr["NetAmount"]),"colcurrency");
						repoViewer.cellDataNoWrap(0,CF.CurrencyString(dr["Paid"]),"colcurrency");
						repoViewer.cellDataNoWrap(0,CF.CurrencyString(dr["Pending"]),"colcurrency");
						repoViewer.cellDataNoWrap(0,CF.CurrencyString(dr["Credit Period"]),"colcurrency");
						// Totals are summed from CF.CurrencyValue of each row into float
						// accumulators.
						totnetAmt+=CF.CurrencyValue(dr["NetAmount"]);
						totpaidAmt+=CF.CurrencyValue(dr["Paid"]);
						totpendingAmt+=CF.CurrencyValue(dr["Pending"]);
						repoViewer.endRow();
						rowCount++;
						n++;
						// Example with A4MaxRow 40: after the header rowCount is 5, so the 36th
						// data row lifts it to 41 and closes the page. The next row reopens a
						// table with a fresh header because rowCount still exceeds the limit. The
						// n check skips the break after the last row, so the totals land in the
						// still-open final table.
						if (rowCount>AppValues.A4MaxRow && n<ds.Tables[0].Rows.Count)
						{
							repoViewer.endTable();
							repoViewer.PageBreak();
						}
						progressIncrement();
					}
					// The first total row spans 5 cells for Invoice through Job Id and puts a
					// ruler over the three amount columns. The Total row adds 1 blank cell under
					// Credit Period to fill all nine columns.
					repoViewer.beginRow();
					repoViewer.cellData(5,"&nbsp;","coldatabold");
					repoViewer.cellRuler(3);
					repoViewer.endRow();
					repoViewer.beginRow();
					repoViewer.cellData(5,"Total","rowheadcenter");
					repoViewer.cellDataNoWrap(0,CF.CurrencyString(totnetAmt),"colcurrencybold");
					repoViewer.cellDataNoWrap(0,CF.CurrencyString(totpaidAmt),"colcurrencybold");
					repoViewer.cellDataNoWrap(0,CF.CurrencyString(totpendingAmt),"colcurrencybold");
					repoViewer.cellData(1,"&nbsp;","coldatabold");
					repoViewer.endRow();
					repoViewer.endTable();
					// end() completes the document before Show displays the viewer as a child of
					// this form's MDI parent.
					repoViewer.end();
					repoViewer.Show();
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}
		}
		#endregion
		
		#region Report Pending Invoices WithSupportedBy
		// Separate pending receipts report that also lists the Supported By column
		private void reportPendingReceipts_ss()
		{
			// Follows the same flow as reportPendingReceipts for all invoices, with no job filter.
			// The query uses inv.Amount rather than NetAmount and InvoiceId rather than
			// InvoiceNumber, and the rows add a serial number column.
			string strDateFrom;
			string strDateTo;
			strDateFrom=CF.sqlDateOf(this.dateFrom.Value);
			strDateTo=CF.sqlDateOf(this.dateTo.Value);
			int rowCount=0;
			rowCount=0;
			int areaCode;
			int techCode;
			int statusCode;
			int typeCode;
			int zoneCode;
			if (CF.stringOf(this.lstTechnician.SelectedItem)!="ALL")
			{
				techCode=CF.getIdFromListBox(this.lstTechnician);
			}
			if (CF.stringOf(this.lstArea.SelectedItem)!="ALL")
			{
				areaCode=CF.getIdFromListBox(this.lstArea);
			}
			if (CF.stringOf(this.lstZone.SelectedItem)!="ALL")
			{
				zoneCode=CF.getIdFromListBox(this.lstZone);
			}
			if (CF.stringOf(this.lstStatus.SelectedItem)!="ALL")
			{
				statusCode=CF.getIdFromListBox(this.lstStatus);
			}
			if (CF.stringOf(this.lstType.SelectedItem)!="ALL")
			{
				typeCode=CF.getIdFromListBox(this.lstType);
			}
			string sql="";
			sql="";
			// Pending here is inv.Amount minus the summed receipts, so the HAVING below measures
			// the balance against Amount, not NetAmount.
			sql+="\r\n SELECT inv.InvoiceDate,inv.InvoiceId,inv.ref1,c.CustomerName,inv.JobId,inv.Amount,isnull(sum(cr.Amount),0) as Paid,";
			sql+="\r\n(inv.Amount-isnull(sum(cr.Amount),0)) as [Pending], datediff(d,invoicedate,getdate()) as [Credit Period]";
			sql+="\r\n    ,con.CallReferredBy as [SupportedBy]";
			sql+="\r\n  FROM invoice inv(nolock)";
			sql+="\r\n  INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID";
			sql+="\r\n  INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode";
			sql+="\r\n  INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode";
			sql+="\r\n  LEFT JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID";
			// The LEFT JOIN to Contracts leaves SupportedBy null for invoices without a matching
			// contract, rather than dropping them.
			sql+="\r\nLeft Join Contracts con (nolock) on con.contractid=inv.ContractId";
			sql+="\r\n";
			string strWhere="";
			strWhere+=" WHERE  inv.InvoiceDate <= getdate() ";
			if (this.chkThisBranch.Checked)
			{
				strWhere+=" AND dbo.fnGetBranchFromId(inv.InvoiceId)="+AppValues.BranchID;
			}
			sql+=strWhere;
			filterCustomer();
			sql+=this.ReportFilter;
			// con.CallReferredBy is in the Group By because it is selected without aggregation.
			sql+=" Group By inv.InvoiceDate,inv.InvoiceId,inv.ref1,inv.JobId,c.CustomerName,inv.Amount,con.CallReferredBy Having (inv.Amount-isnull(sum(cr.Amount),0)) <> 0 ORDER BY inv.InvoiceDate ";
			if (this.chkSaveAsCSV.Checked)
			{
				using (ReportEngine gen=new ReportEngine())
				{
					// This SaveAsCSV call also passes the company name; the other reports pass
					// only the title.
					gen.SaveAsCSV("PendingReceiptsReport",sql,AppValues.CompanyName,"Report of Pending Receipts as on "+System.DateTime.Now.ToShortDateString());
				}
				return;
			}
			frmRepoViewer repoViewer=new frmRepoViewer();
			repoViewer.MdiParent=this.MdiParent;
			repoViewer.ReportWidth=900;
			repoViewer.begin();
			rowCount=AppValues.A4MaxRow+1;
			float totnetAmt=0;
			float totpaidAmt=0;
			float totpendingAmt=0;
			// serialNo starts at 1 and is never reset, so numbering continues across page breaks.
			int serialNo=1;
			using (BusinessLayer B=new BusinessLayer())
			{
				DataSet ds=B.fillDataset(sql);
				int n=0;
				if (ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
				{
					reportInProgress();
					progressReset(ds.Tables[0].Rows.Count);
					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						#region Print Column Header
						if (rowCount>AppValues.A4MaxRow)
						{
							repoViewer.beginTable(0,1,0,750);
							repoViewer.beginRow();
							repoViewer.cellData(9,AppValues.CompanyName,"title2");
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellData(9,"Report of Pending Receipts as on "+System.DateTime.Now.ToShortDateString(),"title4");
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellRuler(9);
							repoViewer.endRow();
							repoViewer.beginRow();
							// Nine headed columns again; the Due for the Period column is filled
							// from the Credit Period day count.
							repoViewer.cellData(0,0,75,"Sl.No","rowheadright");
							repoViewer.cellData(0,0,150,"Customer","coldatabold");
							repoViewer.cellData(0,0,100,"Invoice No.","coldatabold");
							repoViewer.cellData(0,0,75,"Date","coldatabold");
							repoViewer.cellData(0,0,100,"Due for the Period","rowheadright");
							repoViewer.cellData(0,0,100,"Amount Due","rowheadright");
							repoViewer.cellData(0,0,100,"Amount Recd","rowheadright");
							repoViewer.cellData(0,0,100,"Balance Pending","rowheadright");
							repoViewer.cellData(0,0,150,"Supported By","coldatabold");
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellRuler(9);
							repoViewer.endRow();
							rowCount=5;
						}
						#endregion							
						repoViewer.beginRow();
						repoViewer.cellDataNoWrap(0,serialNo.ToString(),"coldatasmall");
						repoViewer.cellDataNoWrap(0,dr["CustomerName"].ToString(),"coldatasmall");
						repoViewer.cellData(0,AppValues.InvoicePrefix+CF.stringOf(dr["InvoiceId"]),"coldatasmall");
						repoViewer.cellData(0,CF.dateTimeOf(dr["InvoiceDate"]).ToShortDateString(),"coldatasmall");
						repoViewer.cellDataNoWrap(0,CF.CurrencyString(dr["Credit Period"]),"colcurrency");
						repoViewer.cellDataNoWrap(0,CF.CurrencyString(dr["Amount"]),"colcurrency");
						repoViewer.cellDataNoWrap(0,CF.CurrencyString(dr["Paid"]),"colcurrency");
						repoViewer.cellDataNoWrap(0,CF.CurrencyString(dr["Pending"]),"colcurrency");
						repoViewer.cellDataNoWrap(0,dr["SupportedBy"].ToString(),"coldatasmall");
						totnetAmt+=CF.CurrencyValue(dr["Amount"]);
						totpaidAmt+=CF.CurrencyValue(dr["Paid"]);
						totpendingAmt+=CF.CurrencyValue(dr["Pending"]);
						repoViewer.endRow();
						rowCount++;
						n++;
						serialNo++;
						// This uses the same paging rule as the invoice report: break only when
						// the limit is passed and rows remain.
						if (rowCount>AppValues.A4MaxRow && n<ds.Tables[0].Rows.Count)
						{
							repoViewer.endTable();
							repoViewer.PageBreak();
						}
						progressIncrement();
					}
					// The total row first spans 5 blank cells, then adds the three summed
					// amounts and 1 blank cell under Supported By.
					repoViewer.beginRow();
					repoViewer.cellData(5,"&nbsp;","coldatabold");
					repoViewer.cellRuler(3);
					repoViewer.endRow();
					repoViewer.beginRow();
					repoViewer.cellData(5,"Total","rowheadcenter");
					repoViewer.cellDataNoWrap(0,CF.CurrencyString(totnetAmt),"colcurrencybold");
					repoViewer.cellDataNoWrap(0,CF.CurrencyString(totpaidAmt),"colcurrencybold");
					repoViewer.cellDataNoWrap(0,CF.CurrencyString(totpendingAmt),"colcurrencybold");
					repoViewer.cellData(1,"&nbsp;","coldatabold");
					repoViewer.endRow();
					repoViewer.endTable();
					repoViewer.end();
					repoViewer.Show();
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}
		}
		#endregion
		
		
		#region Report CustomInvoice
		/// <summary>
		/// Reports pending balances over custominvoice and receiptscustominvoice. It uses the same
		/// paging and totals as the invoice report, but has eight columns and no job column.
		/// </summary>
		private void reportPendingReceiptsCustomInvoice()
		{
			string strDateFrom;
			string strDateTo;
			strDateFrom=CF.sqlDateOf(this.dateFrom.Value);
			strDateTo=CF.sqlDateOf(this.dateTo.Value);
			int rowCount=0;
			int areaCode;
			int techCode;
			int statusCode;
			int typeCode;
			int zoneCode;
			if (CF.stringOf(this.lstTechnician.SelectedItem)!="ALL")
			{
				techCode=CF.getIdFromListBox(this.lstTechnician);
			}
			if (CF.stringOf(this.lstArea.SelectedItem)!="ALL")
			{
				areaCode=CF.getIdFromListBox(this.lstArea);
			}
			if (CF.stringOf(this.lstZone.SelectedItem)!="ALL")
			{
				zoneCode=CF.getIdFromListBox(this.lstZone);
			}
			if (CF.stringOf(this.lstStatus.SelectedItem)!="ALL")
			{
				statusCode=CF.getIdFromListBox(this.lstStatus);
			}
			if (CF.stringOf(this.lstType.SelectedItem)!="ALL")
			{
				typeCode=CF.getIdFromListBox(this.lstType);
			}
			string sql="";
			string strWhere="";
			sql+="\r\n SELECT inv.InvoiceDate,inv.InvoiceId,inv.ref1,c.CustomerName,inv.NetAmount,isnull(sum(cr.Amount),0) as Paid,";
			sql+="\r\n(inv.NetAmount-isnull(sum(cr.Amount),0)) as [Pending], datediff(d,invoicedate,getdate()) as [Credit Period]";
			sql+="\r\n  FROM custominvoice inv(nolock)";
			sql+="\r\n  INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID";
			sql+="\r\n  INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode";
			sql+="\r\n  INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode";
			sql+="\r\n  LEFT JOIN receiptscustominvoice cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID";
			sql+="\r\n";
			sql+="\r\n";
			// WHERE 1=1 gives ReportFilter a clause to extend. Unlike the invoice reports, there
			// is no date, branch or job condition.
			strWhere+=" WHERE  1=1";
			sql+=strWhere;
			filterCustomer();
			sql+=this.ReportFilter;
			// No ORDER BY is added, so row order is whatever the server returns.
			sql+="  Group By inv.InvoiceDate,inv.InvoiceId,c.CustomerName,inv.ref1,inv.NetAmount Having (inv.NetAmount-isnull(sum(cr.Amount),0)) <> 0";
			if (this.chkSaveAsCSV.Checked)
			{
				using (ReportEngine gen=new ReportEngine())
				{
					gen.SaveAsCSV("PendingReceiptsReport",sql,"Report of Pending Receipts as on "+System.DateTime.Now.ToShortDateString());
				}
				return;
			}
			frmRepoViewer repoViewer=new frmRepoViewer();
			repoViewer.MdiParent=this.MdiParent;
			repoViewer.ReportWidth=900;
			repoViewer.begin();
			rowCount=AppValues.A4MaxRow+1;
			float totnetAmt=0;
			float totpaidAmt=0;
			float totpendingAmt=0;
			using (BusinessLayer B=new BusinessLayer())
			{
				DataSet ds=B.fillDataset(sql);
				int n=0;
				if (ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
				{
					reportInProgress();
					progressReset(ds.Tables[0].Rows.Count);
					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						#region Print Column Header
						if (rowCount>AppValues.A4MaxRow)
						{
							// The titles and rulers span 8 cells to match the eight columns.
							repoViewer.beginTable(0,1,0,750);
							repoViewer.beginRow();
							repoViewer.cellData(8,AppValues.CompanyName,"title2");
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellData(8,"Report of Pending Receipts as on "+System.DateTime.Now.ToShortDateString(),"title4");
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellRuler(8);
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellData(0,0,100,"Invoice","coldatabold");
							repoViewer.cellData(0,0,75,"Date","coldatabold");
							repoViewer.cellData(0,0,75,"Ref No.","coldatabold");
							repoViewer.cellData(0,0,150,"Customer","coldatabold");
							repoViewer.cellData(0,0,100,"Amount","rowheadright");
							repoViewer.cellData(0,0,100,"Recieved","rowheadright");
							repoViewer.cellData(0,0,100,"Pending","rowheadright");
							repoViewer.cellData(0,0,100,"Credit Period","rowheadright");
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellRuler(8);
							repoViewer.endRow();
							rowCount=5;
						}
						#endregion							
						repoViewer.beginRow();
						repoViewer.cellData(0,AppValues.InvoicePrefix+CF.stringOf(dr["InvoiceId"]),"coldatasmall");
						repoViewer.cellData(0,CF.dateTimeOf(dr["InvoiceDate"]).ToShortDateString(),"coldatasmall");
						repoViewer.cellData(0,CF.stringOf(dr["Ref1"]),"coldatasmall");
						repoViewer.cellDataNoWrap(0,dr["CustomerName"].ToString(),"coldatasmall");
						repoViewer.cellDataNoWrap(0,CF.CurrencyString(dr["NetAmount"]),"colcurrency");
						repoViewer.cellDataNoWrap(0,CF.CurrencyString(dr["Paid"]),"colcurrency");
						repoViewer.cellDataNoWrap(0,CF.CurrencyString(dr["Pending"]),"colcurrency");
						repoViewer.cellDataNoWrap(0,CF.CurrencyString(dr["Credit Period"]),"colcurrency");
						totnetAmt+=CF.CurrencyValue(dr["NetAmount"]);
						totpaidAmt+=CF.CurrencyValue(dr["Paid"]);
						totpendingAmt+=CF.CurrencyValue(dr["Pending"]);
						repoViewer.endRow();
						rowCount++;
						n++;
						if (rowCount>AppValues.A4MaxRow && n<ds.Tables[0].Rows.Count)
						{
							repoViewer.endTable();
							repoViewer.PageBreak();
						}
						progressIncrement();
					}
					repoViewer.beginRow();
					// Four blank cells cover Invoice through Customer, rulers sit over the three
					// amounts, and 1 blank cell follows under Credit Period.
					repoViewer.cellData(4,"&nbsp;","coldatabold");
					repoViewer.cellRuler(3);
					repoViewer.endRow();
					repoViewer.beginRow();
					repoViewer.cellData(4,"Total","rowheadcenter");
					repoViewer.cellDataNoWrap(0,CF.CurrencyString(totnetAmt),"colcurrencybold");
					repoViewer.cellDataNoWrap(0,CF.CurrencyString(totpaidAmt),"colcurrencybold");
					repoViewer.cellDataNoWrap(0,CF.CurrencyString(totpendingAmt),"colcurrencybold");
					repoViewer.cellData(1,"&nbsp;","coldatabold");
					repoViewer.endRow();
					repoViewer.endTable();
					repoViewer.end();
					repoViewer.Show();
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}
		}
		#endregion
		
		#region Report Quotaion
		/// <summary>
		/// Lists quotations dated between dateFrom and dateTo with their net amounts and one grand
		/// total. There are no receipts, grouping or HAVING, so each row the joins return is
		/// printed.
		/// </summary>
		private void reportQuotation()
		{
			string strDateFrom=CF.sqlDateOf(this.dateFrom.Value);
			string strDateTo=CF.sqlDateOf(this.dateTo.Value);
			int rowCount=0;
			int areaCode;
			int techCode;
			int statusCode;
			int typeCode;
			int zoneCode;
			if (CF.stringOf(this.lstTechnician.SelectedItem)!="ALL")
			{
				techCode=CF.getIdFromListBox(this.lstTechnician);
			}
			if (CF.stringOf(this.lstArea.SelectedItem)!="ALL")
			{
				areaCode=CF.getIdFromListBox(this.lstArea);
			}
			if (CF.stringOf(this.lstZone.SelectedItem)!="ALL")
			{
				zoneCode=CF.getIdFromListBox(this.lstZone);
			}
			if (CF.stringOf(this.lstStatus.SelectedItem)!="ALL")
			{
				statusCode=CF.getIdFromListBox(this.lstStatus);
			}
			if (CF.stringOf(this.lstType.SelectedItem)!="ALL")
			{
				typeCode=CF.getIdFromListBox(this.lstType);
			}
			string sql="";
			string strWhere="";
			// Style 103 of convert returns the date as dd/mm/yyyy text; the row loop parses it
			// back through CF.dateTimeOf before printing.
			sql+="\r\nSELECT convert(varchar,Quot.QuotationDate,103) as [QuotationDate],Quot.QuotationId,Quot.ref1,c.CustomerName,Quot.NetAmount";
			sql+="\r\n  FROM Quotation Quot(nolock)";
			sql+="\r\n  INNER JOIN Customer c(NOLOCK) on c.CustCode=Quot.CustomerID";
			sql+="\r\n  INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode";
			sql+="\r\n  INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode";
			sql+="\r\n\r\n\r\n";
			// between is inclusive at both ends and compares QuotationDate against the strings
			// built by CF.sqlDateOf.
			strWhere+=" WHERE  1=1 AND Quot.QuotationDate between '" +strDateFrom+ "' AND '" +strDateTo+ "' ";
			sql+=strWhere;
			filterCustomer();
			sql+=this.ReportFilter;
			// Because it is qualified as Quot.QuotationDate, the sort uses the table's date column
			// rather than the text alias, so the order is chronological.
			sql+=" ORDER BY Quot.QuotationDate";
			if (this.chkSaveAsCSV.Checked)
			{
				using (ReportEngine gen=new ReportEngine())
				{
					// The CSV keeps the file name PendingReceiptsReport and uses the quotation
					// title with the date range.
					gen.SaveAsCSV("PendingReceiptsReport",sql,"Report of Quotation between "+this.dateFrom.Value.ToShortDateString()+" and "+this.dateTo.Value.ToShortDateString());
				}
				return;
			}
			frmRepoViewer repoViewer=new frmRepoViewer();
			repoViewer.MdiParent=this.MdiParent;
			repoViewer.ReportWidth=900;
			repoViewer.begin();
			rowCount=AppValues.A4MaxRow+1;
			float totnetAmt=0;
			
			using (BusinessLayer B=new BusinessLayer())
			{
				DataSet ds=B.fillDataset(sql);
				int n=0;
				if (ds.Tables.Count>0 && ds.Tables[0].Rows.Count>0)
				{
					reportInProgress();
					progressReset(ds.Tables[0].Rows.Count);
					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						#region Print Column Header
						if (rowCount>AppValues.A4MaxRow)
						{
							// There are five columns here, so the titles and rulers span 5 cells.
							repoViewer.beginTable(0,1,0,750);
							repoViewer.beginRow();
							repoViewer.cellData(5,AppValues.CompanyName,"title2");
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellData(5,"Report of Quotation between "+this.dateFrom.Value.ToShortDateString()+" and "+this.dateTo.Value.ToShortDateString(),"title4");
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellRuler(5);
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellData(0,0,100,"Quotation","coldatabold");
							repoViewer.cellData(0,0,75,"Date","coldatabold");
							repoViewer.cellData(0,0,75,"Ref No.","coldatabold");
							repoViewer.cellData(0,0,150,"Customer","coldatabold");
							repoViewer.cellData(0,0,100,"Amount","rowheadright");
							repoViewer.endRow();
							repoViewer.beginRow();
							repoViewer.cellRuler(5);
							repoViewer.endRow();
							rowCount=5;
						}
						#endregion							
						repoViewer.beginRow();
						// Quotation ids are printed with AppValues.InvoicePrefix in front.
						repoViewer.cellData(0,AppValues.InvoicePrefix+CF.stringOf(dr["QuotationId"]),"coldatasmall");
						repoViewer.cellData(0,CF.dateTimeOf(dr["QuotationDate"]).ToShortDateString(),"coldatasmall");
						repoViewer.cellData(0,CF.stringOf(dr["Ref1"]),"coldatasmall");
						repoViewer.cellDataNoWrap(0,dr["CustomerName"].ToString(),"coldatasmall");
						repoViewer.cellDataNoWrap(0,CF.CurrencyString(dr["NetAmount"]),"colcurrency");
						totnetAmt+=CF.CurrencyValue(dr["NetAmount"]);
						repoViewer.endRow();
						rowCount++;
						n++;
						if (rowCount>AppValues.A4MaxRow && n<ds.Tables[0].Rows.Count)
						{
							repoViewer.endTable();
							repoViewer.PageBreak();
						}
						progressIncrement();
					}
					repoViewer.beginRow();
					// Four blank cells cover Quotation through Customer, then one ruler and the
					// total sit under Amount.
					repoViewer.cellData(4,"&nbsp;","coldatabold");
					repoViewer.cellRuler(1);
					repoViewer.endRow();
					repoViewer.beginRow();
					repoViewer.cellData(4,"Total","rowheadcenter");
					repoViewer.cellDataNoWrap(0,CF.CurrencyString(totnetAmt),"colcurrencybold");
					repoViewer.endRow();
					repoViewer.endTable();
					repoViewer.end();
					repoViewer.Show();
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}
		}
		#endregion
	}
}
