/*
 * Produces inventory and sales reports for the date-range form: material balances, balances with
 * serial numbers, per-technician balances and invoice lines in a date range. Each method builds a
 * SQL string and then does one of two things. It either hands the string to ReportEngine.SaveAsCSV
 * and returns, or fills a DataSet through BusinessLayer and writes its rows into a frmRepoViewer.
 * Viewer calls must nest in order: begin, then beginTable/beginRow/cells/endRow/endTable, then end
 * and Show. Paging uses a row counter that starts above AppValues.A4MaxRow so that the first row
 * prints a header, and a table is closed with a page break once the counter passes that limit.
 * Progress runs from reportInProgress and progressReset(count) to one progressIncrement per
 * fetched row.
 */
using System;
using System.Data;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace ServiceCentre
{
	public partial class frmReportDatewise1 : System.Windows.Forms.Form
	{

		/// <summary>
		/// Lists each material whose purchased quantity minus used and sold quantity is nonzero,
		/// with its sale rate and the value of that balance, and ends with a grand total.
		/// </summary>
		private void reportInventory()
		{
			string pFromDate = CF.sqlDateOf(dateFrom.Value) ;

			string pToDate = CF.sqlDateOf(this.dateTo.Value) ;

            string sql = "";

			string where ;

			if (!AppValues.RestrictBranch)
			{
				// The quantity columns come from database functions evaluated per material code.
				// The balance itself is worked out on the client from PurQty, UsedQty and SoldQty.
				sql = @"
select matcode,Description,SaleRate,dbo.fnPurchasedqty(matcode) as PurQty
,(dbo.fninvoicedqty(matcode) + dbo.fnusedqty(matcode)) as UsedQty, (dbo.fnsoldqty(matcode)+dbo.fnMaterialUsedForProductionQty(matcode)) AS SoldQty
from Materials 
" ;
			}

			where = " WHERE 1=1 " ;

			// "WHERE 1=1" lets later conditions be added as plain "AND ..." text without checking
			// whether a WHERE clause already exists.
			sql += where ;

			sql += " ORDER BY matcode" ;

			// CSV export sends the same query text to ReportEngine and returns before any viewer
			// form is created, so nothing is shown on screen on this path.
			if (this.chkSaveAsCSV.Checked )
			{
				using (ReportEngine r = new ReportEngine())
				{
					r.SaveAsCSV( "InventoryReport",sql, "Report of Inventory") ;
				}

				return ;
			}

			// The viewer must receive begin before any table or row call and end before Show.
			// Every report here keeps that order.
			frmRepoViewer fmRepo = new frmRepoViewer();
			fmRepo.MdiParent = this.MdiParent;
			fmRepo.ReportWidth = 900 ;
			fmRepo.begin();
			
			int recordCounter = 0 ;
			// Starting one above the page limit makes the header block run for the first fetched
			// row, without a separate first-page flag.
			recordCounter = AppValues.A4MaxRow +1 ;

            using (BusinessLayer bl = new BusinessLayer())
			{
				DataSet ds = bl.fillDataset(sql) ;

                int no = 0;
				// With no result rows the method only shows a message, so the begun viewer is
				// never ended or shown.
				if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count >0)
				{
					reportInProgress()  ;

					// The bar is sized to the fetched rows and advanced once per fetched row,
					// including rows skipped for a zero balance, so it reaches its end even when
					// few rows print.
					progressReset(ds.Tables[0].Rows.Count);

					float Qty = 0 ;

					float amt = 0 ;
					float amtTotal = 0 ;

					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						
						// The header writes five rows (company name, title with today's date,
						// ruler, column captions, second ruler) over six columns. The counter is
						// then set to 5 so those rows count toward the page limit.
						if ( recordCounter > AppValues.A4MaxRow) 
						{
							//<ROW_GENERATION_BLOCK>
							// table
							fmRepo.beginTable(0, 1, 0, 550);
							fmRepo.beginRow();
							fmRepo.cellData(6, AppValues.CompanyName, "title2");
							fmRepo.endRow();
							fmRepo.beginRow();
							fmRepo.cellData(6, "Inventory Report as on " + DateTime.Now.ToShortDateString(), "title4");
							fmRepo.endRow();
							fmRepo.beginRow();
							fmRepo.cellRuler(6);
							fmRepo.endRow();
							fmRepo.beginRow();
							fmRepo.cellData(0,0,40,"S.No." ,"coldatabold");
							fmRepo.cellData(0,0,100,"Code" ,"coldatabold");
							fmRepo.cellData(0,0,150,"Material" ,"coldatabold");
							fmRepo.cellData(0,0,80,"Qty","rowheadright");
							fmRepo.cellData(0,0,80,"Rate","rowheadright");
							fmRepo.cellData(0,0,100,"Amount","rowheadright");
							fmRepo.endRow();
							fmRepo.beginRow();
							fmRepo.cellRuler(6);
							fmRepo.endRow();
							//</ROW_GENERATION_BLOCK>
							recordCounter = 5 ;
						} // A4MAxRow

                        //<CODE>Get Material in Stock</CODE>

						Qty = CF.CurrencyValue(dr["PurQty"]) - (CF.CurrencyValue(dr["UsedQty"]) + CF.CurrencyValue(dr["SoldQty"])) ;

						// The balance is purchased minus the sum of used and sold. For example,
						// PurQty 10, UsedQty 3 and SoldQty 2 give 5. A zero balance skips the row
						// completely, while a negative balance is still printed.
						if (Qty != 0) 
						{
							fmRepo.beginRow();
							// no+1 numbers printed rows only, so the numbering stays continuous
							// across pages and across skipped materials.
							fmRepo.cellData(0, CF.stringOf(no+1), "coldatasmall"); 
							fmRepo.cellDataNoWrap(0, dr["MatCode"].ToString(), "coldatasmall"); 
							fmRepo.cellDataNoWrap(0, dr["Description"].ToString(), "coldatasmall"); 

							// The amount is rate times balance, e.g. a rate of 25 and a balance of
							// 5 give 125. A negative balance gives a negative amount, which lowers
							// the total.
							amt = CF.CurrencyValue(dr["SaleRate"]) * Qty ;
                            
							fmRepo.cellDataNoWrap(0, CF.CurrencyString(Qty), "colcurrency"); 
							fmRepo.cellDataNoWrap(0, CF.CurrencyString(dr["SaleRate"]), "colcurrency"); 
							// AmtTotal Declared on Top

							fmRepo.cellDataNoWrap(0, CF.CurrencyString(amt), "colcurrency");

							// Only printed rows add to the total, so it is the value of all
							// nonzero balances.
							amtTotal += CF.CurrencyValue(amt) ;

							fmRepo.endRow();
							// Each printed line adds one toward the page limit. no counts printed
							// rows and is compared below against the number of fetched rows.
							recordCounter++;
							no++;
						}

						// The page is closed only while fewer rows are printed than fetched, so it can
						// close after the last row; the table is then reopened for the total row.
						if ( recordCounter > AppValues.A4MaxRow  &&  no < ds.Tables[0].Rows.Count)
						{
							fmRepo.endTable();
							fmRepo.PageBreak();
						}


						progressIncrement();
						// REMARKS ====> Progress Now here
					}


					// After the last row the page-close test is repeated. If the loop ended by
					// closing a page, a table without a header is reopened so the total rows have
					// a table to sit in. Otherwise they go into the table that is still open.
					if ( recordCounter > AppValues.A4MaxRow  &&  no < ds.Tables[0].Rows.Count)
						fmRepo.beginTable(0, 1, 0, 550);
					fmRepo.beginRow();
					// The blank cell spans the five columns before Amount, so the one-column ruler
					// falls under the amount column only. The Total label uses the same span so
					// its value lines up there.
					fmRepo.cellData(5, "&nbsp;" , "coldatabold"); 
					fmRepo.cellRuler(1);
					fmRepo.endRow();
					fmRepo.beginRow();
					fmRepo.cellData(5,"Total", "rowheadcenter");
					fmRepo.cellDataNoWrap(0, CF.CurrencyString(amtTotal) , "colcurrencybold"); 
					fmRepo.endRow();
					
					
					// The table is closed, then the document is ended, then the form is shown.
					// This happens only when rows were fetched.
					fmRepo.endTable();
					fmRepo.end();
					fmRepo.Show();
                    
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}

		}
		/// <summary>
		/// Gives the same balance listing as the plain inventory report without rates or amounts,
		/// and nests a grid of the material's serial numbers in store under each printed material.
		/// There is no CSV path and no grand total.
		/// </summary>
		private void reportInventoryWithSerials()
		{
            CF.sqlDateOf(dateFrom.Value);
            CF.sqlDateOf(dateTo.Value);

            string sql = "";

            // This is the same query as the plain inventory report.
            sql = @"
select matcode,Description,SaleRate,dbo.fnPurchasedqty(matcode) as PurQty
,(dbo.fninvoicedqty(matcode) + dbo.fnusedqty(matcode)) as UsedQty, (dbo.fnsoldqty(matcode)+dbo.fnMaterialUsedForProductionQty(matcode)) AS SoldQty
from Materials 
";

            string where; string msg = "";

            where = " WHERE 1=1 ";

            sql += where;
            sql += " ORDER BY matcode";


            frmRepoViewer fmRepo = new frmRepoViewer();
            fmRepo.MdiParent = this.MdiParent;
            // The report is 650 wide with four visible columns: number, code, material and
            // quantity.
            fmRepo.ReportWidth = 650;
            fmRepo.begin();

            int recordCounter = 0;
            recordCounter = AppValues.A4MaxRow + 1;

            float qty = 0;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(sql);

                int no = 0;
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();

                    progressReset(ds.Tables[0].Rows.Count);

                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Writes the same five-row header as the plain report, with captions over
                        // four columns, and the counter is again set to 5 afterwards.
                        if (recordCounter > AppValues.A4MaxRow)
                        {
                            fmRepo.beginTable(0, 1, 0, 550);
                            fmRepo.beginRow();
                            fmRepo.cellData(4, AppValues.CompanyName, "title2");
                            fmRepo.endRow();
                            fmRepo.beginRow();
                            fmRepo.cellData(4, "Inventory Report as on " + DateTime.Now.ToShortDateString(), "title4");
                            fmRepo.endRow();
                            fmRepo.beginRow();
                            fmRepo.cellRuler(4);
                            fmRepo.endRow();
                            fmRepo.beginRow();

                            fmRepo.cellData(0, 0, 40, "S.No.", "coldatabold");
                            fmRepo.cellData(0, 0, 100, "Code", "coldatabold");
                            fmRepo.cellData(0, 0, 200, "Material", "coldatabold");
                            fmRepo.cellData(0, 0, 80, "Qty", "rowheadright");
                            fmRepo.endRow();
                            fmRepo.beginRow();
                            fmRepo.cellRuler(6);
                            fmRepo.endRow();
                            recordCounter = 5;
                        } // A4MAxRow

                        //<CODE>Get Material in Stock</CODE>

                        qty = CF.CurrencyValue(dr["PurQty"]) - ( CF.CurrencyValue(dr["UsedQty"])  
                            +CF.CurrencyValue(dr["SoldQty"]));

                        // Only a nonzero balance prints a material and its serials. For example,
                        // PurQty 4, UsedQty 1 and SoldQty 3 give 0, so the material is skipped.
                        if (qty != 0)
                        {
                            fmRepo.beginRow();
                            fmRepo.cellData(0, CF.stringOf(no + 1), "coldatasmall");
                            fmRepo.cellDataNoWrap(0, dr["MatCode"].ToString(), "coldatasmall");

                            // The trailing <br> adds a line break after the description inside its
                            // top-aligned, 150-wide cell.
                            msg = dr["Description"].ToString() + "<br>";

                            fmRepo.cellData("Top", "", 0, 150, msg, "coldatasmall"); 
                            
                            fmRepo.cellDataNoWrap(0, CF.CurrencyString(qty), "colcurrency");
                            fmRepo.endRow();

                            // Serials are fetched by a separate query for each printed material,
                            // using the same BusinessLayer instance. A null or empty table prints
                            // no serial block.
                            DataTable dt = bl.getMaterialSerialsInStore(CF.stringOf(dr["MatCode"]));
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                fmRepo.beginRow();
                                // The serial grid sits in one cell that spans the four report
                                // columns, as a table nested inside that cell.
                                fmRepo.beginCol(4 );
                                fmRepo.beginTable(1,0,0,550);
                                int i = 0 ;

                                // i counts the cells in the current grid row. A row opens when i
                                // is 0 and closes when i reaches 6, so serials flow six to a row.
                                foreach (DataRow dr2 in dt.Rows)
                                {
                                    if (i == 0)
                                    {
                                        fmRepo.beginRow();
                                    }

                                    fmRepo.cellData(0,0,92,CF.stringOf(dr2[0]),"coldatasmall");

                                    i++;
                                    if (i >= 6)
                                    {
                                        i = 0;
                                        fmRepo.endRow();
                                    }
                                }

                                // A partial last row is padded with blank cells up to six so the
                                // grid keeps its shape. For example, 14 serials fill two rows of
                                // 6, then a row of 2 serials plus 4 blanks.
                                if (i > 0)
                                {

                                    for( int t = i ; t < 6 ; t ++)
                                    {
                                        fmRepo.cellData(0,"&nbsp;","coldatasmall");
                                    }

                                    fmRepo.endRow();
                                }

                                // The nested table, the spanning cell and the outer row are closed
                                // in the reverse order of opening.
                                fmRepo.endTable();
                                fmRepo.endCol();
                                fmRepo.endRow();
                            }

                            // Each material counts as two lines toward the page limit, however
                            // many serial rows are printed under it.
                            recordCounter += 2 ;

                            no++;
                        }

                        // The page-close rule is the same as in the plain report, so the closing
                        // ruler row after the loop always has an open table.
                        if (recordCounter > AppValues.A4MaxRow && no < ds.Tables[0].Rows.Count)
                        {
                            fmRepo.endTable();
                            fmRepo.PageBreak();
                        }


                        progressIncrement();
                        // REMARKS ====> Progress Now here
                    }


                    if (recordCounter > AppValues.A4MaxRow && no < ds.Tables[0].Rows.Count)
                        fmRepo.beginTable(0, 1, 0, 550);
                    // This report ends with a ruler row instead of a total.
                    fmRepo.beginRow();
                    fmRepo.cellRuler(4);
                    fmRepo.endRow();

                    fmRepo.endTable();
                    fmRepo.end();
                    fmRepo.Show();

                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
		}
		
		
		/// <summary>
		/// Reports each technician's material balance: the quantity issued to them, the quantity
		/// received back and the quantity used on jobs. Each technician gets a section with its own
		/// header and a page break.
		/// </summary>
		private void reportInventoryTechnician()
		{
			
            string fromDate =CF.sqlDateOf(this.dateFrom.Value) ;

            string toDate = CF.sqlDateOf(this.dateTo.Value) ;

			int counter = 0;
			int empId = 0 ;
			int matid = 0 ;

			// The id taken from the technician list is kept in matid. It stays 0 when ALL is
			// selected, and 0 is read below as every technician.
			if (CF.stringOf(this.lstTechnician.SelectedItem) != "ALL")
            {
                matid = CF.getIdFromListBox(this.lstTechnician);
			}


			using (BusinessLayer bl = new BusinessLayer())
			{
				string sql = "";
				string where = "" ;

                // The technician table drives the outer loop. Only a null table leads to the
                // no-data message.
                DataTable dt = bl.getTecniciansDT();

				
				frmRepoViewer fmRepo = new frmRepoViewer();
				fmRepo.MdiParent = this.MdiParent;
				fmRepo.ReportWidth = 900 ;
				fmRepo.begin();

				if (dt != null)
				{
					reportInProgress()  ;

					// Progress counts technicians and advances once for each, whether or not it
					// matches the selection.
					this.progressReset(dt.Rows.Count);
					
					foreach (DataRow dr1 in dt.Rows)
					{
						empId = CF.intOf(dr1["empid"]) ;

						// A row is reported when the list selection is ALL or when it equals this
						// technician's empid.
						if ( ( matid > 0 && matid == empId) ||  matid == 0 )
						{
							// Issued quantity is a correlated subquery over type-1 transactions
							// for this technician, and used quantity sums JobSpares by technician
							// code. Receipts from type-2 transactions come through the left join,
							// so materials with no receipt still appear with 0 through isnull. The
							// integer employee id is concatenated into the text.
							sql = @"SELECT mat.matcode,mat.Description,
                            (SELECT sum(isnull(Issued.QtyOut,0)) FROM  MaterialTransDetail Issued(NOLOCK) 
                                where Issued.MatCode=mat.MatCode AND   
                                (Issued.TranId in 
                                (Select TranId From MaterialTrans Where TranType=1 
                                AND TechId=" + empId +
								" )) ) as IssuedQty\r\n" +
								"\r\n                                ,sum(isnull(Receipt.QtyIn,0)) as ReceiptQty " +
								",(select sum(used.qty) from JobSpares Used(nolock)" +
								" where Used.MatCode=mat.MatCode " +
								" AND Used.TechnicianCode=" + empId +
								" ) as UsedQty " +
								"  FROM Materials mat(nolock) " +
								"LEFT JOIN MaterialTransDetail Receipt(NOLOCK) " +
								"ON Receipt.MatCode=mat.MatCode AND " +
								" (Receipt.TranId in (Select TranId From MaterialTrans Where TranType=2 AND TechId=" + empId +
								" ))";
							
							//<REMARKS>End SQL Query Here</REMARKS>
							 where = " WHERE 1=1 " ;

							sql += where ;

							// GROUP BY is needed because ReceiptQty aggregates the joined receipt
							// rows. Each material then yields one row even when it has several
							// receipts.
							sql += @" GROUP BY mat.matcode,mat.Description ORDER BY mat.matcode,mat.Description " ;
							
							
							// CSV export saves each matching technician's query as a file of its
							// own, named after the technician, and goes on to the next technician.
							if (this.chkSaveAsCSV.Checked )
							{
								// Each file name ends with the technician's name, so every
								// matching technician gets a separate file.
								using (ReportEngine r = new ReportEngine())
								{
									r.SaveAsCSV( "TecnicianInventoryReport_" + CF.stringOf(dr1["empname"]),sql, "Report of Inventory Technician") ;
								}

								continue ;
							}
							
							// Resetting the counter above the limit for each technician makes
							// every section start with its own header carrying that technician's
							// name.
							counter = AppValues.A4MaxRow + 1 ;

							float tot =0 ;
							
							DataSet ds = bl.fillDataset(sql) ;
							int no = 0 ;
							// A technician whose query returns no rows adds nothing to the viewer,
							// not even a header or a page break.
							if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
							{
								foreach ( DataRow dr in ds.Tables[0].Rows)
								{
									if ( counter > AppValues.A4MaxRow)
									{
						
										// table
                                        fmRepo.beginTable(0, 1, 0, 650);
										fmRepo.beginRow();
										fmRepo.cellData(7, AppValues.CompanyName, "title2");
										fmRepo.endRow();
										fmRepo.beginRow();
										fmRepo.cellData(7, "Inventory Report as on " + DateTime.Now.ToShortDateString() + " with Mr." + dr1["empname"].ToString(), "title4");
										fmRepo.endRow() ;
										fmRepo.beginRow() ;
										fmRepo.cellRuler(7);
										fmRepo.endRow() ;
										fmRepo.beginRow() ;
                                        fmRepo.cellData(0,0,80,"S.No." ,"coldatabold");
                                        fmRepo.cellData(0, 0, 100, "Code", "coldatabold");
                                        fmRepo.cellData(0, 0, 150, "Material", "coldatabold");
                                        fmRepo.cellData(0, 0, 80, "Issued", "rowheadright");
                                        fmRepo.cellData(0, 0, 80, "Received", "rowheadright");
                                        fmRepo.cellData(0, 0, 80, "Used", "rowheadright");
                                        fmRepo.cellData(0, 0, 80, "Balance", "rowheadright");
										fmRepo.endRow() ;
										fmRepo.beginRow();
										fmRepo.cellRuler(7) ;
										fmRepo.endRow();

										counter = 5 ;
									}



									// The balance is issued minus received and used. For example,
									// issued 10, received 2 and used 5 leave 3 with the
									// technician.
									tot = CF.CurrencyValue(dr["IssuedQty"])  - (CF.CurrencyValue(dr["ReceiptQty"]) + CF.CurrencyValue(dr["UsedQty"])) ; 

									// Only materials with an issued quantity above zero are
									// printed. A material used but never issued is left out even
									// though its balance would be negative.
									if (CF.CurrencyValue(dr["IssuedQty"]) > 0 ) 
									{
										fmRepo.beginRow() ;
										fmRepo.cellData(0, CF.stringOf(no+1), "coldatasmall") ;
										fmRepo.cellDataNoWrap(0, dr["MatCode"].ToString(), "coldatasmall") ;
										fmRepo.cellDataNoWrap(0, dr["Description"].ToString(), "coldatasmall") ;

										fmRepo.cellDataNoWrap(0, CF.CurrencyString(dr["IssuedQty"]), "colcurrency") ;
										fmRepo.cellDataNoWrap(0, CF.CurrencyString(dr["ReceiptQty"]), "colcurrency") ;
										fmRepo.cellDataNoWrap(0, CF.CurrencyString(dr["UsedQty"]), "colcurrency") ;
										fmRepo.cellDataNoWrap(0, CF.CurrencyString(tot), "colcurrency") ;

										fmRepo.endRow() ;
										counter++ ;
										no++;
										// Here the page-close test sits inside the printed branch,
										// so it runs only after a line has actually been printed.
										if ( counter > AppValues.A4MaxRow && no < ds.Tables[0].Rows.Count )
										{
											fmRepo.endTable();
											fmRepo.PageBreak();
										}
									}


								}

							
								// Each technician's section is closed with its own page break, so
								// the next technician starts on a new page.
								fmRepo.endTable() ;
								fmRepo.PageBreak() ;
							}
						
						} // matid
						progressIncrement();
						
			
					} // lstTechnician

					// In CSV mode the viewer was begun but given no content. Returning here keeps
					// it from being ended and shown.
					if (this.chkSaveAsCSV.Checked)
						return ;
					fmRepo.end() ;
					fmRepo.Show() ;
				} // ds.Tables.Count
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}

		}
		
		// REPORT INVENTORY With Serials
		private void reportInventorySaleWithSerials()
		{
			// Lists the invoice lines in the chosen date range with customer, material, tax and
			// amount. It keeps only lines whose material has a nonzero balance, nests that
			// material's serials in store under each line and ends with the total of the printed
			// amounts.
			string fromDate = CF.sqlDateOf(dateFrom.Value) ;	
			string toDate = CF.sqlDateOf(dateTo.Value) ;	

			string sql = "" ;
			
			// ReportFilter is a field of the form, not a local, so this filter stays stored after
			// the method returns. SQL BETWEEN includes both end dates.
			ReportFilter = "AND Inv.InvoiceDate between '"+ fromDate +"'And '"+ toDate +"' " ;

			string sqlFilteredwithUsed="" ;

			if (!AppValues.RestrictBranch)
			{
				// Each invoice line is joined to its invoice, customer and material. The balance
				// columns use the same per-material functions as the inventory report, so every
				// line of one material carries the same balance.
				sqlFilteredwithUsed = " select Mat.Matcode,Inv.invoicenumber as [InvoiceId],Inv.InvoiceDate,c.CustomerName,Mat.Description as[Materials]," 
                    + "dbo.fnPurchasedqty(matcode) as PurQty,(dbo.fninvoicedqty(matcode) + dbo.fnusedqty(matcode)) as UsedQty, (dbo.fnsoldqty(matcode)+dbo.fnMaterialUsedForProductionQty(matcode)) AS SoldQty,\r\n                Invdt.Amount,Invdt.Tax from invoice Inv (nolock)\r\n                inner join Customer c on c.Custcode = Inv.CustomerId\r\n                inner join Invoicedetail invdt on invdt.invoiceid = inv.invoiceid\r\n                inner join Materials Mat on Mat.MatCode = Invdt.itemcode " ;
			}
			

			string tempo = " WHERE 1=1 " ;

			// The filter begins with AND, so it depends on the WHERE 1=1 placed before it.
			sql = sqlFilteredwithUsed + tempo + ReportFilter;

			sql += " ORDER BY InvoiceDate" ;
            
            
			// CSV export writes the whole joined query, including lines with a zero balance, and
			// then returns.
			if (this.chkSaveAsCSV.Checked )
			{
				using (ReportEngine r = new ReportEngine())
				{
					r.SaveAsCSV( "InventorySalesReport",sql, "Report of Inventory Sales") ;
				}

				return ;
			}

			
			frmRepoViewer fmRepo = new frmRepoViewer();
			fmRepo.MdiParent = this.MdiParent;
			fmRepo.ReportWidth = 900 ;
			fmRepo.begin();
			
			int recordCounter = 0 ;
			recordCounter = AppValues.A4MaxRow +1 ;

			float Qty = 0 ;
			float amt = 0 ;
			float amtTotal = 0 ;
            
            
            using (BusinessLayer bl = new BusinessLayer())
			{
				DataSet ds = bl.fillDataset(sql);

                int no = 0;
				if (ds.Tables.Count >0 && ds.Tables[0].Rows.Count >0)
				{
					reportInProgress()  ;

					progressReset(ds.Tables[0].Rows.Count);

					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						
						
						// The header writes five rows over seven columns in a 700-wide table, and
						// the counter is set to 5 afterwards.
						if ( recordCounter > AppValues.A4MaxRow)
						{
							//<ROW_GENERATION_BLOCK>
							// table
							fmRepo.beginTable(0, 1, 0, 700);
							fmRepo.beginRow();
							fmRepo.cellData(6, AppValues.CompanyName, "title2");
							fmRepo.endRow();
							fmRepo.beginRow();
							fmRepo.cellData(6, "Inventory Sales With Serials Report Between " + fromDate + " to " + toDate, "title4");
							fmRepo.endRow();
							fmRepo.beginRow();
							fmRepo.cellRuler(7);
							fmRepo.endRow();
							fmRepo.beginRow();
							fmRepo.cellData(0,0,40,"S.No." ,"coldatabold");
							fmRepo.cellData(0,0,100,"InvoiceID" ,"coldatabold");
							fmRepo.cellData(0,0,120,"InvoiceDate" ,"coldatabold");
							fmRepo.cellData(0,0,130,"CustomerName","Coldatabold");
							fmRepo.cellData(0,0,160,"Materials","Coldatabold");
							fmRepo.cellData(0,0,60,"Tax","Coldatabold");
							fmRepo.cellData(0,0,100,"Amount","Coldatabold");
							fmRepo.endRow();
							fmRepo.beginRow();
							fmRepo.cellRuler(7);
							fmRepo.endRow();
							//</ROW_GENERATION_BLOCK>
							recordCounter = 5 ;
						} // A4MAxRow

						//<CODE>Get Material in Stock</CODE>

                        Qty = CF.CurrencyValue(dr["PurQty"]) - (CF.CurrencyValue(dr["UsedQty"])+ CF.CurrencyValue(dr["SoldQty"]));

                        // The balance filters whole invoice lines. A material with PurQty 20,
                        // UsedQty 5 and SoldQty 15 has a balance of 0, so every invoice line of
                        // that material drops out of the listing and out of the total.
                        if (Qty != 0)
						{

							// The invoice date is formatted with the same helper that formats the
							// query dates.
							string strInvDate = CF.sqlDateOf(dr["InvoiceDate"]) ;
							
							fmRepo.beginRow();
							fmRepo.cellData(0, CF.stringOf(no+1), "coldatasmall"); 
							fmRepo.cellDataNoWrap(0, dr["InvoiceId"].ToString(), "coldatasmall"); 
							fmRepo.cellDataNoWrap(0, strInvDate, "coldatasmall"); 
							fmRepo.cellDataNoWrap(0, dr["customerName"].ToString(), "coldatasmall");


							string msg = dr["Materials"].ToString() + "<br>";

							fmRepo.cellData("Top", "", 0, 150, msg, "coldatasmall"); 
							// Tax and Amount are printed as the raw database text, while the total
							// uses the parsed value from CurrencyValue.
							fmRepo.cellDataNoWrap(0, dr["Tax"].ToString(), "colcurrency"); 
							fmRepo.cellDataNoWrap(0, dr["Amount"].ToString(), "colcurrency"); 

							amt = CF.CurrencyValue(dr["Amount"]) ;

							// Only Amount is added to the total; Tax appears on each line but is
							// not summed.
							amtTotal +=	CF.CurrencyValue( amt) ;
							
							fmRepo.endRow();


                            //<CODE_SER>Serials of Material in Store</CODE_SER>
                            DataTable dt = bl.getMaterialSerialsInStore(CF.stringOf(dr["MatCode"]));
							int col = 0;
							// The serial grid spans all seven columns in a 600-wide nested table,
							// six serials to a row and padded with blanks. Serials belong to the
							// material, so a material on several invoice lines repeats the same
							// grid under each of them.
							if (dt != null && dt.Rows.Count > 0)
							{
								fmRepo.beginRow();
								fmRepo.beginCol(7);
								fmRepo.beginTable(1,0,0,600);
								int i = 0 ;

								foreach (DataRow dr2 in dt.Rows)
								{
									if (i == 0)
									{
										fmRepo.beginRow();
									}

                                    fmRepo.cellData(0,0,92,CF.stringOf(dr2[0]),"coldatasmall");

									i++;
									if (i >= 6)
									{
										i = 0;
										fmRepo.endRow();
									}
								}

								if (i > 0)
								{
									for (col = i; col < 6; col++)
									{

                                        fmRepo.cellData(0, "&nbsp;", "coldatasmall");
									}

									fmRepo.endRow();
								}

								fmRepo.endTable();
								fmRepo.endCol();
								fmRepo.endRow();
							}
							//  </CODE_SER>

							recordCounter++;
							// Each invoice line, together with its serial block, counts as one
							// line toward the page limit.
							no++;
						}

						//  End Serials
						
						if ( recordCounter > AppValues.A4MaxRow && no < ds.Tables[0].Rows.Count)
						{
							fmRepo.endTable();
							fmRepo.PageBreak();
						}


						progressIncrement();
						// REMARKS ====> Progress Now here
					}


					// If the last row closed a page, a table is reopened so the total rows have a
					// table to sit in.
					if ( recordCounter > AppValues.A4MaxRow && no < ds.Tables[0].Rows.Count)
						fmRepo.beginTable(0, 1, 0, 700);
					fmRepo.beginRow();
					// The blank spans six columns so the ruler falls under the Amount column only.
					// The Total label uses the same span to line its value up there.
					fmRepo.cellData(6, "&nbsp;" , "coldatabold"); 
					fmRepo.cellRuler(1);
					fmRepo.endRow();
					fmRepo.beginRow();
					fmRepo.cellData(6,"Total", "rowheadcenter");
					fmRepo.cellDataNoWrap(0, CF.CurrencyString(amtTotal) , "colcurrencybold"); 
					fmRepo.endRow();


					fmRepo.endTable();
					fmRepo.end();
					fmRepo.Show();
                    
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}

		}


		/// <summary>
		/// Lists the same invoice lines as the serial variant, with the same date filter, balance
		/// test and total, but without the serial grid.
		/// </summary>
		private void reportInventorySales()
		{
			string fromDate = CF.sqlDateOf(dateFrom.Value) ;	
			string toDate = CF.sqlDateOf(dateTo.Value) ;	

			string sql = "" ;
			
			// The date filter goes into the shared ReportFilter field here as well, in the same
			// form as the serial variant.
			ReportFilter = "AND Inv.InvoiceDate between '"+ fromDate +"'And '"+ toDate +"' " ;

			string sqlFilteredwithUsed="" ;

			if (!AppValues.RestrictBranch)
			{
				sqlFilteredwithUsed = " select Mat.Matcode,Inv.invoicenumber as [InvoiceId],Inv.InvoiceDate,c.CustomerName,Mat.Description as[Materials]," 
                    + "dbo.fnPurchasedqty(matcode) as PurQty,(dbo.fninvoicedqty(matcode) + dbo.fnusedqty(matcode)) as UsedQty, (dbo.fnsoldqty(matcode)+dbo.fnMaterialUsedForProductionQty(matcode)) AS SoldQty,\r\n                Invdt.Amount,Invdt.Tax from invoice Inv (nolock)\r\n                inner join Customer c on c.Custcode = Inv.CustomerId\r\n                inner join Invoicedetail invdt on invdt.invoiceid = inv.invoiceid\r\n                inner join Materials Mat on Mat.MatCode = Invdt.itemcode " ;
			}
			

			string tempo = " WHERE 1=1 " ;

			sql = sqlFilteredwithUsed + tempo + ReportFilter;

			sql += " ORDER BY InvoiceDate" ;
            
            
			// CSV export writes the full joined query and returns without opening a viewer.
			if (this.chkSaveAsCSV.Checked )
			{
				using (ReportEngine r = new ReportEngine())
				{
					r.SaveAsCSV( "InventorySalesReport",sql, "Report of Inventory Sales") ;
				}

				return ;
			}

			
			frmRepoViewer fmRepo = new frmRepoViewer();
			fmRepo.MdiParent = this.MdiParent;
			fmRepo.ReportWidth = 900 ;
			fmRepo.begin();
			
			int recordCounter = 0 ;
			recordCounter = AppValues.A4MaxRow +1 ;

			float Qty = 0 ;
			float amt = 0 ;
			float amtTotal = 0 ;
            
            
            using (BusinessLayer bl = new BusinessLayer())
			{
				DataSet ds = bl.fillDataset(sql);

                int no = 0;
				if (ds.Tables.Count >0 && ds.Tables[0].Rows.Count >0)
				{
					reportInProgress()  ;

					progressReset(ds.Tables[0].Rows.Count);

					foreach (DataRow dr in ds.Tables[0].Rows)
					{
						
						
						// The header has the same five rows and seven columns as the serial
						// variant, and the counter is set to 5 afterwards.
						if ( recordCounter > AppValues.A4MaxRow)
						{
							//<ROW_GENERATION_BLOCK>
							// table
							fmRepo.beginTable(0, 1, 0, 700);
							fmRepo.beginRow();
							fmRepo.cellData(6, AppValues.CompanyName, "title2");
							fmRepo.endRow();
							fmRepo.beginRow();
							fmRepo.cellData(6, "Inventory Sales With Serials Report Between " + fromDate + " to " + toDate, "title4");
							fmRepo.endRow();
							fmRepo.beginRow();
							fmRepo.cellRuler(7);
							fmRepo.endRow();
							fmRepo.beginRow();
							fmRepo.cellData(0,0,40,"S.No." ,"coldatabold");
							fmRepo.cellData(0,0,100,"InvoiceID" ,"coldatabold");
							fmRepo.cellData(0,0,120,"InvoiceDate" ,"coldatabold");
							fmRepo.cellData(0,0,130,"CustomerName","Coldatabold");
							fmRepo.cellData(0,0,160,"Materials","Coldatabold");
							fmRepo.cellData(0,0,60,"Tax","Coldatabold");
							fmRepo.cellData(0,0,100,"Amount","Coldatabold");
							fmRepo.endRow();
							fmRepo.beginRow();
							fmRepo.cellRuler(7);
							fmRepo.endRow();
							//</ROW_GENERATION_BLOCK>
							recordCounter = 5 ;
						} // A4MAxRow

						//<CODE>Get Material in Stock</CODE>

                        Qty = CF.CurrencyValue(dr["PurQty"]) - (CF.CurrencyValue(dr["UsedQty"]) + CF.CurrencyValue(dr["SoldQty"]));

						// As in the serial variant, an invoice line prints only when its
						// material's balance is nonzero, and zero-balance lines stay out of the
						// total.
						if (Qty != 0) 
						{

							string strInvDate = CF.sqlDateOf(dr["InvoiceDate"]) ;
							
							fmRepo.beginRow();
							fmRepo.cellData(0, CF.stringOf(no+1), "coldatasmall"); 
							fmRepo.cellDataNoWrap(0, dr["InvoiceId"].ToString(), "coldatasmall"); 
							fmRepo.cellDataNoWrap(0, strInvDate, "coldatasmall"); 
							fmRepo.cellDataNoWrap(0, dr["customerName"].ToString(), "coldatasmall");


							string msg = dr["Materials"].ToString() + "<br>";

							fmRepo.cellData("Top", "", 0, 150, msg, "coldatasmall"); 
							fmRepo.cellDataNoWrap(0, dr["Tax"].ToString(), "colcurrency"); 
							fmRepo.cellDataNoWrap(0, dr["Amount"].ToString(), "colcurrency"); 

							amt = CF.CurrencyValue(dr["Amount"]) ;

							// The total sums the Amount of printed lines only.
							amtTotal +=	CF.CurrencyValue( amt) ;

							// Each printed invoice line counts as one line toward the page limit.
							recordCounter++;
							no++;
						}
						
						if ( recordCounter > AppValues.A4MaxRow && no < ds.Tables[0].Rows.Count)
						{
							fmRepo.endTable();
							fmRepo.PageBreak();
						}


						progressIncrement();
						// REMARKS ====> Progress Now here
					}


					// The closing test matches the one inside the loop, so the total rows get a
					// fresh table only when the last row closed the page.
					if ( recordCounter > AppValues.A4MaxRow && no < ds.Tables[0].Rows.Count)
						fmRepo.beginTable(0, 1, 0, 700);
					fmRepo.beginRow();
					fmRepo.cellData(6, "&nbsp;" , "coldatabold"); 
					fmRepo.cellRuler(1);
					fmRepo.endRow();
					fmRepo.beginRow();
					// The Total label spans six columns so the summed amount lands in the seventh,
					// Amount, column.
					fmRepo.cellData(6,"Total", "rowheadcenter");
					fmRepo.cellDataNoWrap(0, CF.CurrencyString(amtTotal) , "colcurrencybold"); 
					fmRepo.endRow();


					fmRepo.endTable();
					fmRepo.end();
					fmRepo.Show();
                    
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}

		}

	}
}
