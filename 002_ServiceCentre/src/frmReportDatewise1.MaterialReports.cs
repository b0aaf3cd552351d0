/*
 * Builds six date-range reports for this form from SQL queries and renders each one page by page
 * into a frmRepoViewer as titled tables. Each method reads the from and to pickers and assembles a
 * SELECT with a WHERE clause built from the form's checkboxes and list selections. It fills a
 * DataSet through BusinessLayer and walks the first table row by row. A row counter that starts
 * above AppValues.A4MaxRow makes the first row print the page header, and a page is closed with a
 * break once the counter passes the limit while rows remain. Four reports end with a total row
 * under their last column, the inventory report can be saved as CSV instead, and an empty result
 * shows an exclamation message.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ServiceCentre
{
	public partial class frmReportDatewise1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Lists material transaction detail lines whose TranType is 0 within the date range, one
		/// report row per detail line, and totals Amount across all pages. Amount is QtyIn times
		/// Rate with nulls read as 0, so a line with QtyIn 4 and Rate 12.5 shows 50.
		/// </summary>
		private void reportMatPurchase()
		{
			string sql="", sqlHeading="";
			// The dates are turned into SQL text by CF.sqlDateOf and quoted into the WHERE clause
			// below; BETWEEN includes both the from and the to value.
			string fromDate=CF.sqlDateOf(dateFrom.Value);
			string toDate=CF.sqlDateOf(dateTo.Value);
			// DataIndex counts printed rows so that the page-break test can tell whether any rows
			// are still to come.
			int rowNo=0,DataIndex=0;
			// The running total of the Amount column, printed once in the closing Total row.
			float totalAmt=0;
			sql=@"SELECT mt.TranId,mt.TranDate,mt.supplierid,mt.Ref1 as BillNum,mat.Description,mtd.QtyIn,mtd.Rate,(isnull(mtd.QtyIn,0)*isnull(mtd.Rate,0)) as [Amount],s.suppliername " +
					" FROM MaterialTrans mt(NOLOCK) "+
					" INNER JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId INNER JOIN Materials mat(nolock) ON mat.MatCode=mtd.MatCode "+
					" INNER JOIN Suppliers s(NOLOCK) on s.SupplierId=mt.supplierid";
			// sqlHeading holds only the filter part, which goes after the joins and before ORDER
			// BY.
			sqlHeading =" WHERE mt.TranType=0 AND mt.TranDate between '"+fromDate+"' AND '"+toDate+"' ";
			// With chkThisBranch ticked, only transactions whose TranId maps to AppValues.BranchID
			// through dbo.fnGetBranchFromId are kept.
			if(chkThisBranch.Checked)
				sqlHeading+=" AND dbo.fnGetBranchFromId(mt.TranId)="+AppValues.BranchID.ToString();
			sql+=sqlHeading;
			// Sorting by date and then TranId keeps all lines of one transaction next to each
			// other in the printout.
			sql+=" ORDER BY mt.TranDate,mt.TranId,mt.supplierid ";

			frmRepoViewer RepoView = new frmRepoViewer();
			RepoView.MdiParent = this.MdiParent;
			RepoView.ReportWidth=900;
			// begin() comes before any table call, and end() closes the document before Show()
			// displays it.
			RepoView.begin();
			// Starting one above the page limit makes the first data row print the header block,
			// so the first page is opened by the same code as every later page.
			rowNo = AppValues.A4MaxRow+1;
			totalAmt =0;
			using (BusinessLayer dataLayer = new BusinessLayer())
			{
				DataSet dataSet = dataLayer.fillDataset(sql);
				DataIndex=0;
				// A missing table and a table with no rows both go to the message branch, so the
				// viewer is not shown for an empty result.
				if(dataSet.Tables.Count>0 && dataSet.Tables[0].Rows.Count>0)
				{
					reportInProgress();
					// The progress display is sized to the row count and then stepped once per row
					// inside the loop.
					progressReset(dataSet.Tables[0].Rows.Count);
					foreach(DataRow dr in dataSet.Tables[0].Rows)
					{
						if(rowNo>AppValues.A4MaxRow)
						{
							// The header block has five rows: company name, title with the
							// selected dates, a ruler, the eight column heads and a second ruler.
							RepoView.beginTable(0,1,0,750);
							RepoView.beginRow();
							RepoView.cellData(8,AppValues.CompanyName,"title2");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellData(8,"Materials Purchase Report between "+dateFrom.Value.ToShortDateString()+" and "+
								dateTo.Value.ToShortDateString(),"title4");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellRuler(8);
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellData(0,0,80,"Date","coldatabold");
							RepoView.cellData(0,0,80,"Purchase Id ","coldatabold");
							RepoView.cellData(0,0,150,"Supplier","coldatabold");
							RepoView.cellData(0,0,80,"Bill No.","coldatabold");
							RepoView.cellData(0,0,100,"Material","coldatabold");
							RepoView.cellData(0,0,80,"Qty","rowheadright");
							RepoView.cellData(0,0,80,"Rate","rowheadright");
							RepoView.cellData(0,0,100,"Amount","rowheadright");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellRuler(8);
							RepoView.endRow();
							// The five header rows count toward the page. With an A4MaxRow of 40,
							// a page then takes 36 data rows, because rowNo reaches 41 after the
							// 36th row and that page is closed.
							rowNo=5;
						}
						RepoView.beginRow();
						// ToShortDateString formats the converted TranDate with the short date
						// pattern of the current culture.
						RepoView.cellData(0,CF.dateTimeOf(dr["TranDate"]).ToShortDateString(),"coldatasmall");
						RepoView.cellData(0,CF.stringOf(dr["TranId"]),"coldatasmall");
						RepoView.cellDataNoWrap(0,dr["suppliername"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,dr["BillNum"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,dr["Description"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["QtyIn"]),"colcurrency");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["Rate"]),"colcurrency");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["Amount"]),"colcurrency");
						// Adds this row's Amount, parsed through CF.CurrencyValue, to the grand
						// total.
						totalAmt = totalAmt+CF.CurrencyValue(dr["Amount"]);
						RepoView.endRow();
						rowNo++;
						DataIndex++;
						// A page is closed only when more rows remain, so after the last row the
						// table stays open for the total rows below and the final endTable.
						if(rowNo>AppValues.A4MaxRow && DataIndex<dataSet.Tables[0].Rows.Count)
						{
							RepoView.endTable();
							RepoView.PageBreak();
						}
						progressIncrement();
					}
					// The blank cell spans the first seven columns, so the ruler and the total
					// fall under the eighth column, Amount.
					RepoView.beginRow();
					RepoView.cellData(7,"&nbsp;","coldatabold");
					RepoView.cellRuler(1);
					RepoView.endRow();
					RepoView.beginRow();
					RepoView.cellData(7,"Total","rowheadcenter");
					RepoView.cellDataNoWrap(0,CF.CurrencyString(totalAmt),"colcurrencybold");
					RepoView.endRow();
					RepoView.endTable();
						RepoView.end();
					RepoView.Show();
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}
		}
		/// <summary>
		/// Uses the same rows, filter and layout as reportMatPurchase, but the last three columns
		/// show Amount, the tax rate and TaxAmount, and the total sums TaxAmount. TaxAmount is
		/// QtyIn times Rate times Tax over 100; for example, 10 at 25 with Tax 5 gives an Amount of
		/// 250 and a TaxAmount of 12.5.
		/// </summary>
		private void reportPurchaseVAT()
		{
			string sql="", sqlHeading="";
			string fromDate=CF.sqlDateOf(dateFrom.Value);
			string toDate=CF.sqlDateOf(dateTo.Value);
			int rowNo=0,DataIndex=0;
			float totalAmt=0;
			// Every factor passes through isnull, so a missing quantity, rate or tax rate counts
			// as 0 instead of making the amount NULL.
			sql=@"SELECT mt.TranId,mt.TranDate,mt.supplierid,mt.Ref1 as BillNum,mat.Description,mtd.QtyIn,mtd.Rate,(isnull(mtd.QtyIn,0)*isnull(mtd.Rate,0)) as [Amount],
mtd.Tax,((isnull(mtd.QtyIn,0)*isnull(mtd.Rate,0))*isnull(mtd.tax,0))/100 [TaxAmount]
,(isnull(mtd.QtyIn,0)*isnull(mtd.Rate,0)) + ((isnull(mtd.QtyIn,0)*isnull(mtd.Rate,0))*isnull(mtd.tax,0))/100 [NetAmount]
,s.suppliername 
 FROM MaterialTrans mt(NOLOCK)
 INNER JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId
 INNER JOIN Materials mat(nolock) ON mat.MatCode=mtd.MatCode
 INNER JOIN Suppliers s(NOLOCK) on s.SupplierId=mt.supplierid
";
			// The filter is the same as in reportMatPurchase, so both reports cover the same
			// detail lines.
			sqlHeading =" WHERE mt.TranType=0 AND mt.TranDate between '"+fromDate+"' AND '"+toDate+"' ";
			if(chkThisBranch.Checked)
				sqlHeading+=" AND dbo.fnGetBranchFromId(mt.TranId)="+AppValues.BranchID.ToString();
			sql+=sqlHeading;
			sql+=" ORDER BY mt.TranDate,mt.TranId,mt.supplierid ";

			frmRepoViewer RepoView = new frmRepoViewer();
			RepoView.MdiParent = this.MdiParent;
			RepoView.ReportWidth=900;
			RepoView.begin();
			// As in the purchase report, this forces the header onto the first data row.
			rowNo = AppValues.A4MaxRow+1;
			totalAmt =0;
			using (BusinessLayer dataLayer = new BusinessLayer())
			{
				DataSet dataSet = dataLayer.fillDataset(sql);
				DataIndex=0;
				if(dataSet.Tables.Count>0 && dataSet.Tables[0].Rows.Count>0)
				{
					reportInProgress();
					progressReset(dataSet.Tables[0].Rows.Count);
					foreach(DataRow dr in dataSet.Tables[0].Rows)
					{
						if(rowNo>AppValues.A4MaxRow)
						{
							RepoView.beginTable(0,1,0,750);
							RepoView.beginRow();
							RepoView.cellData(8,AppValues.CompanyName,"title2");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellData(8,"Purchase VAT Report between "+dateFrom.Value.ToShortDateString()+" and "+
								dateTo.Value.ToShortDateString(),"title4");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellRuler(8);
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellData(0,0,80,"Date","coldatabold");
							RepoView.cellData(0,0,80,"Purchase Id ","coldatabold");
							RepoView.cellData(0,0,150,"Supplier","coldatabold");
							RepoView.cellData(0,0,80,"Bill No.","coldatabold");
							RepoView.cellData(0,0,100,"Material","coldatabold");
							// Amount here is the value before tax. Tax is the percentage rate, and
							// it is formatted through CF.CurrencyString like the money columns.
							RepoView.cellData(0,0,80,"Amount","rowheadright");
							RepoView.cellData(0,0,80,"Tax","rowheadright");
							RepoView.cellData(0,0,80,"Tax Amount","rowheadright");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellRuler(8);
							RepoView.endRow();
							// The five header rows count toward the page limit here too.
							rowNo=5;
						}
						RepoView.beginRow();
						RepoView.cellData(0,CF.dateTimeOf(dr["TranDate"]).ToShortDateString(),"coldatasmall");
						RepoView.cellData(0,CF.stringOf(dr["TranId"]),"coldatasmall");
						RepoView.cellDataNoWrap(0,dr["suppliername"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,dr["BillNum"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,dr["Description"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["Amount"]),"colcurrency");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["Tax"]),"colcurrency");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["TaxAmount"]),"colcurrency");
						// Only the tax is totalled in this report, not the amount before tax.
						totalAmt = totalAmt+CF.CurrencyValue(dr["TaxAmount"]);
						RepoView.endRow();
						rowNo++;
						DataIndex++;
						// The page is left open after the final row so the total can follow on the
						// same page.
						if(rowNo>AppValues.A4MaxRow && DataIndex<dataSet.Tables[0].Rows.Count)
						{
							RepoView.endTable();
							RepoView.PageBreak();
						}
						progressIncrement();
					}
					// Seven spanned cells put the ruler and the total under the eighth column, Tax
					// Amount.
					RepoView.beginRow();
					RepoView.cellData(7,"&nbsp;","coldatabold");
					RepoView.cellRuler(1);
					RepoView.endRow();
					RepoView.beginRow();
					RepoView.cellData(7,"Total","rowheadcenter");
					RepoView.cellDataNoWrap(0,CF.CurrencyString(totalAmt),"colcurrencybold");
					RepoView.endRow();
					RepoView.endTable();
					RepoView.end();
					RepoView.Show();
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}
		}
		/// <summary>
		/// Lists invoice detail lines whose InvoiceType is 2 or 3 and whose invoice date is in the
		/// range, with material description and customer name. It uses nine columns and totals
		/// TaxAmount, which is qty times rate times tax over 100 with nulls read as 0.
		/// </summary>
		private void reportSalesVAT()
		{
			string sql="", sqlHeading="";
			string fromDate=CF.sqlDateOf(dateFrom.Value);
			string toDate=CF.sqlDateOf(dateTo.Value);
			int rowNo=0,DataIndex=0;
			float totalAmt=0;
			// The detail join matches InvoiceType as well as InvoiceId, so detail rows that share
			// an id but have another type are not pulled in.
			sql=@"SELECT i.InvoiceId,i.InvoiceDate, c.CustomerName,mat.description,id.Qty,id.rate
,(isnull(id.qty,0)*isnull(id.rate,0)) as Amount
,id.Tax
,((isnull(id.qty,0)*isnull(id.rate,0) * isnull(id.tax,0))/100 )as TaxAmount
,id.amount as NetAmount
FROM INVOICE I (NOLOCK)
INNER JOIN InvoiceDetail id(nolock) on id.InvoiceId=i.InvoiceId and id.InvoiceType=i.InvoiceType
INNER JOIN Materials mat(nolock) ON mat.MatCode=id.ItemCode
INNER JOIN Customer C(NOLOCK) on C.CustCode=I.CustomerId
";
			// No branch condition is added, so chkThisBranch does not change this report.
			sqlHeading =" WHERE i.InvoiceType in (2,3) AND i.InvoiceDate between '"+fromDate+"' AND '"+toDate+"' ";
			sql+=sqlHeading;
			sql+=" ORDER BY i.InvoiceDate";

			frmRepoViewer RepoView = new frmRepoViewer();
			RepoView.MdiParent = this.MdiParent;
			RepoView.ReportWidth=900;
			RepoView.begin();
			rowNo = AppValues.A4MaxRow+1;
			totalAmt =0;
			using (BusinessLayer dataLayer = new BusinessLayer())
			{
				DataSet dataSet = dataLayer.fillDataset(sql);
				DataIndex=0;
				if(dataSet.Tables.Count>0 && dataSet.Tables[0].Rows.Count>0)
				{
					reportInProgress();
					progressReset(dataSet.Tables[0].Rows.Count);
					foreach(DataRow dr in dataSet.Tables[0].Rows)
					{
						if(rowNo>AppValues.A4MaxRow)
						{
							// There are nine columns here, so the title spans and rulers use 9 and
							// the total span uses 8.
							RepoView.beginTable(0,2,0,750);
							RepoView.beginRow();
							RepoView.cellData(9,AppValues.CompanyName,"title2");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellData(9,"Sales VAT Report between "+dateFrom.Value.ToShortDateString()+" and "+
								dateTo.Value.ToShortDateString(),"title4");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellRuler(9);
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellData(0,0,60,"Date","coldatabold");
							RepoView.cellData(0,0,80,"Invoice ","coldatabold");
							RepoView.cellData(0,0,100,"Customer","coldatabold");
							RepoView.cellData(0,0,100,"Material","coldatabold");
							RepoView.cellData(0,0,80,"Qty","rowheadright");
							RepoView.cellData(0,0,80,"Rate","rowheadright");
							RepoView.cellData(0,0,80,"Amount","rowheadright");
							RepoView.cellData(0,0,80,"Tax","rowheadright");
							RepoView.cellData(0,0,80,"Tax Amount","rowheadright");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellRuler(9);
							RepoView.endRow();
							// The header block is five rows long here as well.
							rowNo=5;
						}
						RepoView.beginRow();
						RepoView.cellData(0,CF.dateTimeOf(dr["InvoiceDate"]).ToShortDateString(),"coldatasmall");
						RepoView.cellData(0,CF.stringOf(dr["InvoiceId"]),"coldatasmall");
						RepoView.cellDataNoWrap(0,dr["CustomerName"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,dr["Description"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["Qty"]),"colcurrency");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["Rate"]),"colcurrency");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["Amount"]),"colcurrency");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["Tax"]),"colcurrency");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["TaxAmount"]),"colcurrency");
						// The total again sums TaxAmount, not Amount.
						totalAmt = totalAmt+CF.CurrencyValue(dr["TaxAmount"]);
						RepoView.endRow();
						rowNo++;
						DataIndex++;
						if(rowNo>AppValues.A4MaxRow && DataIndex<dataSet.Tables[0].Rows.Count)
						{
							RepoView.endTable();
							RepoView.PageBreak();
						}
						progressIncrement();
					}
					// Eight spanned cells place the ruler and the total under the ninth column,
					// Tax Amount.
					RepoView.beginRow();
					RepoView.cellData(8,"&nbsp;","coldatabold");
					RepoView.cellRuler(1);
					RepoView.endRow();
					RepoView.beginRow();
					RepoView.cellData(8,"Total","rowheadcenter");
					RepoView.cellDataNoWrap(0,CF.CurrencyString(totalAmt),"colcurrencybold");
					RepoView.endRow();
					RepoView.endTable();
					RepoView.end();
					RepoView.Show();
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}
		}
		/// <summary>
		/// Summarises lines of InvoiceType 2 per customer, material and rate, summing quantity and
		/// Qty times Rate. The result goes either to a CSV file or to the viewer with a grand
		/// total. Because rate is in the GROUP BY, one material sold to one customer at 10 and at
		/// 12 gives two rows.
		/// </summary>
		private void reportInventoryUsed()
		{
			string fromDate=CF.sqlDateOf(dateFrom.Value);
			string toDate=CF.sqlDateOf(dateTo.Value);
			int rowNo=0;
			string reportHeading = "";
			// Zone and Area are inner joins, so a customer without a matching zone or area row
			// drops out of the result.
			reportHeading=@"
SELECT c.CustomerName,mat.description,sum(id.Qty) as qty,id.rate
,sum((isnull(id.qty,0)*isnull(id.rate,0))) as Amount
FROM INVOICE I (NOLOCK)
INNER JOIN InvoiceDetail id(nolock) on id.InvoiceId=i.InvoiceId and id.InvoiceType=i.InvoiceType
INNER JOIN Materials mat(nolock) ON mat.MatCode=id.ItemCode
INNER JOIN Customer C(NOLOCK) on C.CustCode=I.CustomerId
INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode
INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode
";

			string sqlCondition=" WHERE i.InvoiceType=2 ";
			// Whatever ReportFilter holds is appended after the fixed WHERE condition and before
			// GROUP BY, so its conditions limit the rows before they are summed.
			filterCustomer();
			reportHeading += sqlCondition + ReportFilter;
			reportHeading += " group by c.CustomerName,mat.description,id.rate ";

			// The CSV path passes the finished query to ReportEngine and returns before any viewer
			// is created; the using block disposes the engine on that return.
			if(chkSaveAsCSV.Checked)
			{
				using (ReportEngine csvEngine = new ReportEngine())
				{
					csvEngine.SaveAsCSV("InventoryUsedReport",reportHeading,"Report of Inventory Used");
					return;
				}
			}

			frmRepoViewer RepoView = new frmRepoViewer();
			RepoView.MdiParent = this.MdiParent;
			RepoView.ReportWidth=900;
			RepoView.begin();
			// This forces the header on the first row, as in the other reports.
			rowNo = AppValues.A4MaxRow+1;
			// Sum of the grouped Amount values over every listed row.
			float finaltotal=0;
			using (BusinessLayer dataLayer = new BusinessLayer())
			{
				DataSet dataSet = dataLayer.fillDataset(reportHeading);

				int DataIndex=0;
				if(dataSet.Tables.Count>0 && dataSet.Tables[0].Rows.Count>0)
				{
					reportInProgress();
					progressReset(dataSet.Tables[0].Rows.Count);
					foreach(DataRow dr in dataSet.Tables[0].Rows)
					{
						if(rowNo>AppValues.A4MaxRow)
						{
							// The header spans five columns here: customer, material, qty, rate
							// and amount.
							RepoView.beginTable(0,2,0,750);
							RepoView.beginRow();
							RepoView.cellData(5,AppValues.CompanyName,"title2");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellData(5,"Inventory Used Report between "+dateFrom.Value.ToShortDateString()+" and "+
								dateTo.Value.ToShortDateString(),"title4");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellRuler(5);
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellData(0,0,100,"Customer","coldatabold");
							RepoView.cellData(0,0,100,"Material","coldatabold");
							RepoView.cellData(0,0,80,"Qty","rowheadright");
							RepoView.cellData(0,0,80,"Rate","rowheadright");
							RepoView.cellData(0,0,80,"Amount","rowheadright");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellRuler(5);
							RepoView.endRow();
							// The same five header rows count toward the page limit.
							rowNo=5;
						}
						RepoView.beginRow();
						RepoView.cellDataNoWrap(0,dr["CustomerName"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,dr["Description"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["Qty"]),"colcurrency");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["Rate"]),"colcurrency");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["Amount"]),"colcurrency");
						finaltotal+=CF.CurrencyValue(dr["Amount"]);
						RepoView.endRow();
						rowNo++;
						DataIndex++;
						// The same rule applies: break only while grouped rows remain, so the
						// total stays on the last page.
						if(rowNo>AppValues.A4MaxRow && DataIndex<dataSet.Tables[0].Rows.Count)
						{
							RepoView.endTable();
							RepoView.PageBreak();
						}
						progressIncrement();
					}
					// Four spanned cells put the total under the fifth column, Amount.
					RepoView.beginRow();
					RepoView.cellData(4,"&nbsp;","coldatabold");
					RepoView.cellRuler(1);
					RepoView.endRow();
					RepoView.beginRow();
					RepoView.cellData(4,"Total","rowheadcenter");
					RepoView.cellDataNoWrap(0,CF.CurrencyString(finaltotal),"colcurrencybold");
					RepoView.endRow();
					RepoView.endTable();
					RepoView.end();
					RepoView.Show();
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}
		}
		/// <summary>
		/// Lists material transaction lines whose TranType is 1, with technician name, material
		/// code and QtyOut. The list can be narrowed by branch, technician and material, and no
		/// total is printed.
		/// </summary>
		private void reportMatIssue()
		{
			string sql="", sqlHeading="";
			string fromDate=CF.sqlDateOf(dateFrom.Value);
			string toDate=CF.sqlDateOf(dateTo.Value);
			int rowNo=0,DataIndex=0;
			int techId=0;
			// When ALL is selected, techId stays 0, and the techId>0 test below then adds no
			// technician condition.
			if(CF.stringOf(lstTechnician.SelectedItem)!="ALL")
				techId=CF.getIdFromListBox(lstTechnician);
			sql=@"SELECT mt.TranDate,mt.TranId, e.empname,mtd.matcode,mat.Description,mtd.QtyOut " +
				" FROM MaterialTrans mt(NOLOCK) "+
				" INNER JOIN Employee e(NOLOCK) on e.empID = mt.TechId " +
				" INNER JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId INNER JOIN Materials mat(nolock) ON mat.MatCode=mtd.MatCode";
			sqlHeading =" WHERE mt.TranType=1 AND mt.TranDate between '"+fromDate+"' AND '"+toDate+"' ";
			if(chkThisBranch.Checked)
				sqlHeading+=" AND dbo.fnGetBranchFromId(mt.TranId)="+AppValues.BranchID.ToString();
			if(techId>0)
				sqlHeading+=" AND  mt.TechId="+techId.ToString();
			// An empty code from lstMaterials means no material filter. Otherwise single quotes in
			// the code are doubled, so a code like A'1 stays one SQL string literal.
			string MatCode=CF.getCodeFromListBox(lstMaterials);
			if(MatCode!="")
				sqlHeading+=" AND  mat.Matcode='"+MatCode.ToString().Replace("'","''")+"'";
			sql+=sqlHeading;
			// TranId follows the date in the sort, so the lines of one issue stay together.
			sql+=" ORDER BY mt.TranDate,mt.TranId,e.empname ";

			frmRepoViewer RepoView = new frmRepoViewer();
			RepoView.MdiParent = this.MdiParent;
			RepoView.ReportWidth=900;
			RepoView.begin();
			rowNo = AppValues.A4MaxRow+1;
			using (BusinessLayer dataLayer = new BusinessLayer())
			{
				DataSet dataSet = dataLayer.fillDataset(sql);
				DataIndex=0;
				if(dataSet.Tables.Count>0 && dataSet.Tables[0].Rows.Count>0)
				{
					reportInProgress();
					progressReset(dataSet.Tables[0].Rows.Count);
					foreach(DataRow dr in dataSet.Tables[0].Rows)
					{
						if(rowNo>AppValues.A4MaxRow)
						{
							// This table is 650 wide with six columns, while the purchase reports
							// use 750 and eight columns.
							RepoView.beginTable(0,1,0,650);
							RepoView.beginRow();
							RepoView.cellData(6,AppValues.CompanyName,"title2");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellData(6,"Materials Issue Report between "+dateFrom.Value.ToShortDateString()+" and "+
								dateTo.Value.ToShortDateString(),"title4");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellRuler(6);
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellData(0,0,80,"Date","coldatabold");
							RepoView.cellData(0,0,80,"Issue Id ","coldatabold");
							RepoView.cellData(0,0,150,"Technician","coldatabold");
							RepoView.cellData(0,0,100,"Code","coldatabold");
							RepoView.cellData(0,0,120,"Material","coldatabold");
							RepoView.cellData(0,0,80,"Qty","rowheadright");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellRuler(8);
							RepoView.endRow();
							// The five header rows count toward the page, as elsewhere.
							rowNo=5;
						}
						RepoView.beginRow();
						RepoView.cellData(0,CF.dateTimeOf(dr["TranDate"]).ToShortDateString(),"coldatasmall");
						RepoView.cellData(0,CF.stringOf(dr["TranId"]),"coldatasmall");

						RepoView.cellDataNoWrap(0,dr["empName"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,dr["MatCode"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,dr["Description"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["QtyOut"]),"colcurrency");
						RepoView.endRow();
						rowNo++;
						DataIndex++;
						// A page break is added only while rows remain, so the final table is
						// closed once after the loop.
						if(rowNo>AppValues.A4MaxRow && DataIndex<dataSet.Tables[0].Rows.Count)
						{
							RepoView.endTable();
							RepoView.PageBreak();
						}
						progressIncrement();
					}
					// With no total row, the open table is closed straight after the loop.
					RepoView.endTable();
					RepoView.end();
					RepoView.Show();
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}
		}
		/// <summary>
		/// Same as reportMatIssue, but for TranType 2 transactions and the QtyIn column. It filters
		/// by branch and technician but not by material.
		/// </summary>
		private void reportMatReceipt()
		{

			string sql="", sqlHeading="";
			string fromDate=CF.sqlDateOf(dateFrom.Value);
			string toDate=CF.sqlDateOf(dateTo.Value);
			int rowNo=0,DataIndex=0;
			int techId=0;
			// ALL again leaves techId at 0, so no technician condition is added.
			if(CF.stringOf(lstTechnician.SelectedItem)!="ALL")
				techId=CF.getIdFromListBox(lstTechnician);
			sql=@"SELECT mt.TranDate,mt.TranId, e.empname,mtd.matcode,mat.Description,mtd.QtyIn " +
				" FROM MaterialTrans mt(NOLOCK) "+
				" INNER JOIN Employee e(NOLOCK) on e.empID = mt.TechId " +
				" INNER JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId INNER JOIN Materials mat(nolock) ON mat.MatCode=mtd.MatCode";
			sqlHeading =" WHERE mt.TranType=2 AND mt.TranDate between '"+fromDate+"' AND '"+toDate+"' ";
			if(chkThisBranch.Checked)
				sqlHeading+=" AND dbo.fnGetBranchFromId(mt.TranId)="+AppValues.BranchID.ToString();
			if(techId>0)
				sqlHeading+=" AND  mt.TechId="+techId.ToString();
			sql+=sqlHeading;
			// Sorting by date, TranId and technician name keeps each receipt's lines together.
			sql+=" ORDER BY mt.TranDate,mt.TranId,e.empname ";
			frmRepoViewer RepoView = new frmRepoViewer();
			RepoView.MdiParent = this.MdiParent;
			RepoView.ReportWidth=900;
			RepoView.begin();
			rowNo = AppValues.A4MaxRow+1;
			using (BusinessLayer dataLayer = new BusinessLayer())
			{
				DataSet dataSet = dataLayer.fillDataset(sql);
				DataIndex=0;
				if(dataSet.Tables.Count>0 && dataSet.Tables[0].Rows.Count>0)
				{
					reportInProgress();
					progressReset(dataSet.Tables[0].Rows.Count);
					foreach(DataRow dr in dataSet.Tables[0].Rows)
					{
						if(rowNo>AppValues.A4MaxRow)
						{
							// Six columns in a 650-wide table, matching the issue report layout.
							RepoView.beginTable(0,1,0,650);
							RepoView.beginRow();
							RepoView.cellData(6,AppValues.CompanyName,"title2");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellData(6,"Materials Receipt Report between "+dateFrom.Value.ToShortDateString()+" and "+
								dateTo.Value.ToShortDateString(),"title4");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellRuler(6);
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellData(0,0,80,"Date","coldatabold");
							RepoView.cellData(0,0,80,"Receipt Id ","coldatabold");
							RepoView.cellData(0,0,150,"Technician","coldatabold");
							RepoView.cellData(0,0,100,"Code","coldatabold");
							RepoView.cellData(0,0,120,"Material","coldatabold");
							RepoView.cellData(0,0,80,"Qty","rowheadright");
							RepoView.endRow();
							RepoView.beginRow();
							RepoView.cellRuler(6);
							RepoView.endRow();
							// The header block counts as five rows toward A4MaxRow.
							rowNo=5;
						}
						RepoView.beginRow();
						RepoView.cellData(0,CF.dateTimeOf(dr["TranDate"]).ToShortDateString(),"coldatasmall");
						RepoView.cellData(0,CF.stringOf(dr["TranId"]),"coldatasmall");
						RepoView.cellDataNoWrap(0,dr["empName"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,dr["MatCode"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,dr["Description"].ToString(),"coldatasmall");
						RepoView.cellDataNoWrap(0,CF.CurrencyString(dr["QtyIn"]),"colcurrency");
						RepoView.endRow();
						rowNo++;
						DataIndex++;
						// The break is skipped after the last row, so the single endTable below
						// closes the final page.
						if(rowNo>AppValues.A4MaxRow && DataIndex<dataSet.Tables[0].Rows.Count)
						{
							RepoView.endTable();
							RepoView.PageBreak();
						}
						progressIncrement();
					}
					RepoView.endTable();
					RepoView.end();
					RepoView.Show();
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}
		}
}
}
