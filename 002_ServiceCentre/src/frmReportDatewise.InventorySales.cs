using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

namespace ServiceCentre
{
	/// <summary>
	/// Summary description for frmReportDatewise.
	/// </summary>
	public partial class frmReportDatewise : System.Windows.Forms.Form
	{
        /// <summary>
        /// Lists invoice lines for materials between the chosen dates, with SGST and CGST amounts,
        /// and can be limited to one technician. It ends with a totals row for SGST, CGST and net
        /// amount; the plain Amount column is not totalled.
        /// </summary>
        private void reportInventorySales()
        {
            string sDateFrom = CF.sqlDateOf(dateFrom.Value);
            string sDateTo = CF.sqlDateOf(dateTo.Value);
            int I = 0;
            int technicianId = 0;

            // Choosing "ALL" leaves technicianId at 0, so the EmpCode condition further down is
            // never added.
            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
            {
                technicianId = CF.getIdFromListBox(lstTechnician);
            }

            // ReportFilter goes after the WHERE clause, so it begins with AND. BETWEEN includes
            // both ends, so invoices dated on either chosen date are included.
            ReportFilter = "AND Inv.InvoiceDate between '" + sDateFrom + "'And '" + sDateTo + "' ";
            string SqlCmd = "";
            string SqlCmd1 = "";

            if (!AppValues.RestrictBranch)
            {
                // Tax amounts are worked out in SQL as a percentage of Amount. For example, Amount
                // 1000 with SGSTTax 9 and CGSTTax 9 gives 90 for each tax and a NetAmount of 1180.
                // PurQty comes from dbo.fnPurchasedqty for each material code.
                SqlCmd = @" select Mat.Matcode,Inv.invoicenumber as [InvoiceId],Inv.InvoiceDate,c.CustomerName,
                Mat.Description as[Materials],Mat.HSNCode,dbo.fnPurchasedqty(matcode) as PurQty,invdt.Qty AS NetQty,
                Invdt.unit,Invdt.rate,Invdt.Amount,
                ((Invdt.Amount * Invdt.SGSTTax)/100) as [SGSTTax Amount],
                ((Invdt.Amount * Invdt.CGSTTax)/100) as [CGSTTax Amount],
                (Invdt.Amount + ((Invdt.Amount * Invdt.SGSTTax)/100)+ ((Invdt.Amount * Invdt.CGSTTax)/100)) as NetAmount
                from invoice Inv (nolock)
                inner join Customer c on c.Custcode = Inv.CustomerId
                inner join Invoicedetail invdt on invdt.invoiceid = inv.invoiceid
                inner join Materials Mat on Mat.MatCode = Invdt.itemcode And invdt.ItemCode = Mat.MatCode  ";
            }

            filterCustomer();
            // Starting the clause with "1=1" lets every later condition begin with AND, whichever
            // of them are actually added.
            SqlCmd1 = " WHERE 1=1 ";
            if (chkThisBranch.Checked)
            {
                SqlCmd1 += "";
            }

            if (technicianId > 0)
            {
                // technicianId is an int taken from the list box, so it is appended as a bare
                // number with no quotes.
                SqlCmd1 += " AND  Inv.EmpCode=" + technicianId;
            }
            // The pieces go in this order: WHERE, the technician condition, the date range, and
            // then ORDER BY. ORDER BY has to come last for the SQL to be valid.
            SqlCmd += SqlCmd1 + ReportFilter;
            SqlCmd += " ORDER BY InvoiceDate";

            // The CSV path exports the query text and returns before any viewer is created. The
            // using block disposes the ReportEngine once the export is done.
            if (chkSaveAsCSV.Checked)
            {
                using (ReportEngine reportEngine = new ReportEngine())
                {
                    reportEngine.SaveAsCSV("InventorySalesReport", SqlCmd, "Report of Inventory Sales");
                }
                return;
            }

            // The viewer opens as a child of the same MDI parent as this form.
            frmRepoViewer repoevwr = new frmRepoViewer();
            repoevwr.MdiParent = MdiParent;
            repoevwr.ReportWidth = 1200;
            repoevwr.begin();

            I = AppValues.A4MaxRow + 1;

            float nAmountTotal = 0;
            float nCGSTTotal = 0;
            float nSGSTTotal = 0;
            float nSGSTTax = 0;
            float nCGSTTax = 0;
            float nNetAmount = 0;

            using (var dr = new BusinessLayer())
            {
                var dt = dr.fillDataset(SqlCmd);

                // Rows are printed only if the dataset has a first table with at least one row;
                // otherwise the no-data message is shown and the viewer is never displayed.
                if (dt.Tables.Count > 0 && dt.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    // The progress bar is sized to the row count and advanced once per row at the
                    // bottom of the loop.
                    progressReset(dt.Tables[0].Rows.Count);

                    int nCount = 0;
                    foreach (System.Data.DataRow row in dt.Tables[0].Rows)
                    {
                        if (I > AppValues.A4MaxRow)
                        {
                            // A new table is opened for each page. It is closed either by the
                            // page-break step or, on the last page, after the totals.
                            repoevwr.beginTable(5, 5, 5, 950);

                            repoevwr.beginRow();
                            // The title spans 13 columns, which matches the 13 headings in the
                            // header row below.
                            repoevwr.cellData(13, AppValues.CompanyName, "title2");
                            repoevwr.endRow();

                            repoevwr.beginRow();
                            repoevwr.cellData(13, "Inventory Sales With Serials Report Between " + sDateFrom + " to " + sDateTo, "title4");
                            repoevwr.endRow();

                            repoevwr.beginRow();
                            repoevwr.cellRuler(13);
                            repoevwr.endRow();

                            repoevwr.beginRow();
                            repoevwr.cellData(0, 0, 100, "InvoiceID", "coldatabold");
                            repoevwr.cellData(0, 0, 150, "InvoiceDate", "coldatabold");
                            repoevwr.cellData(0, 0, 150, "CustomerName", "Coldatabold");
                            repoevwr.cellData(0, 0, 170, "Materials", "Coldatabold");
                            repoevwr.cellData(0, 0, 170, "HSNCode", "Coldatabold");
                            repoevwr.cellData(0, 0, 150, "UOM", "Coldatabold");
                            repoevwr.cellData(0, 0, 150, "PurQty", "Coldatabold");
                            repoevwr.cellData(0, 0, 150, "NetQty", "Coldatabold");
                            repoevwr.cellData(0, 0, 150, "Rate", "Coldatabold");
                            repoevwr.cellData(0, 0, 250, "Amount", "rowheadright");
                            repoevwr.cellData(0, 0, 80, "SGSTTax Amount", "rowheadright");
                            repoevwr.cellData(0, 0, 150, "CGSTTax Amount", "rowheadright");
                            repoevwr.cellData(0, 0, 200, "Net Amount", "rowheadright");
                            repoevwr.endRow();

                            repoevwr.beginRow();
                            repoevwr.cellRuler(13);
                            repoevwr.endRow();

                            I = 6;
                        }

                        string InvoiceDate;
                        InvoiceDate = CF.sqlDateOf(row["InvoiceDate"]);


                        repoevwr.beginRow();
                        repoevwr.cellDataNoWrap(0, row["InvoiceId"].ToString(), "coldatasmall");
                        repoevwr.cellDataNoWrap(0, InvoiceDate, "coldatasmall");

                        repoevwr.cellDataNoWrap(0, row["customerName"].ToString(), "coldatasmall");
                        string Materialdesc1;
                        // Unlike the other cells, the material description goes through cellData
                        // with a fixed width of 150 and has a <br> tag appended to its text.
                        Materialdesc1 = row["Materials"].ToString() + "<br>";

                        repoevwr.cellData("Top", "", 0, 150, Materialdesc1, "coldatasmall");

                        repoevwr.cellDataNoWrap(0, row["HSNCode"].ToString(), "coldatasmall");
                        repoevwr.cellDataNoWrap(0, row["unit"].ToString(), "coldatasmall");
                        repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["PurQty"]), "coldatasmall");
                        repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["NetQty"].ToString()), "coldatasmall");
                        repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["Rate"].ToString()), "coldatasmall");
                        repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["Amount"].ToString()), "colcurrency");
                        repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["SGSTTax Amount"].ToString()), "colcurrency");
                        repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["CGSTTax Amount"].ToString()), "colcurrency");
                        repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["NetAmount"].ToString()), "colcurrency");


                        // The three running sums are built from CurrencyValue of each row's column
                        // values. The n...Tax and nAmountTotal copies below are recomputed from
                        // them on every row, and only those copies are printed in the totals row.
                        nNetAmount += CF.CurrencyValue(row["NetAmount"]);
                        nSGSTTotal += CF.CurrencyValue(row["SGSTTax Amount"]);
                        nCGSTTotal += CF.CurrencyValue(row["CGSTTax Amount"]);

                        nSGSTTax = CF.CurrencyValue(nSGSTTotal);
                        nCGSTTax = CF.CurrencyValue(nCGSTTotal);
                        nAmountTotal = CF.CurrencyValue(nNetAmount);

                        repoevwr.endRow();

                        I += 1;
                        nCount++;

                        // A page break happens only while rows remain (nCount < row count). If the
                        // last row exactly fills a page, its table stays open, so the totals row
                        // lands on that same page instead of on an empty one.
                        if (I > AppValues.A4MaxRow && nCount < dt.Tables[0].Rows.Count)
                        {
                            repoevwr.endTable();
                            repoevwr.PageBreak();
                        }


                        progressIncrement();
                    }
                    // The spacer spans 10 columns and the ruler 3, giving 13, so the ruler sits
                    // above the last three columns. The totals in the next row fill those three
                    // columns.
                    repoevwr.beginRow();
                    repoevwr.cellData(10, "&nbsp;", "coldatabold");
                    repoevwr.cellRuler(3);
                    repoevwr.endRow();

                    repoevwr.beginRow();
                    repoevwr.cellData(10, "Total", "rowheadcenter");
                    repoevwr.cellDataNoWrap(0, CF.CurrencyString(nSGSTTax), "colcurrencybold");
                    repoevwr.cellDataNoWrap(0, CF.CurrencyString(nCGSTTax), "colcurrencybold");
                    repoevwr.cellDataNoWrap(0, CF.CurrencyString(nAmountTotal), "colcurrencybold");
                    repoevwr.endRow();


                    // endTable closes the last page's table; end finishes the document before Show
                    // displays it.
                    repoevwr.endTable();
                    repoevwr.end();
                    repoevwr.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }

        }

        /// <summary>
        /// Lists invoice lines for machines matched through GroupingMachines by model number, with
        /// an optional brand filter. Only the Total column is summed, and rows with a negative Qty
        /// are left out of both the listing and the total.
        /// </summary>
        private void reportInventorySalesInMachines()
        {
            string sDateFrom = CF.sqlDateOf(dateFrom.Value);
            string sDateTo = CF.sqlDateOf(dateTo.Value);
            int I = 0;
            ReportFilter = "AND Inv.InvoiceDate between '" + sDateFrom + "'And '" + sDateTo + "' ";
            string SqlCmd = "";
            string SqlCmd1 = "";

            if (!AppValues.RestrictBranch)
            {
                // Total is Amount plus Tax percent of Amount. For example, Amount 30000 with Tax
                // 18 gives 5400 + 30000 = 35400.
                SqlCmd = @"  select invdt.ModelNo as Model,invdt.OutDoorModel,Mat.Tonne,Mat.Star,Mat.Type,Inv.invoicenumber as [InvoiceId],Inv.InvoiceDate,c.CustomerName,
                          Mat.Brand,Invdt.Rate,Invdt.Qty ,Invdt.Amount,Invdt.Tax ,(((Invdt.Amount*Invdt.Tax)/100)+Invdt.Amount) as Total
                          from invoice Inv (nolock)
                          inner join Customer c on c.Custcode = Inv.CustomerId
                          inner join Invoicedetail invdt on invdt.invoiceid = inv.invoiceid
                          inner join GroupingMachines Mat on Mat.Model = Invdt.ModelNo And invdt.ModelNo = Mat.Model ";
            }

            filterCustomer();
            SqlCmd1 = " WHERE 1=1 ";
            if (chkThisBranch.Checked)
            {
                SqlCmd1 += "";
            }

            SqlCmd += SqlCmd1 + ReportFilter;
            // The brand condition is added after the date filter and tests invdt.Make. Each single
            // quote is doubled so that a name containing an apostrophe stays inside the SQL string
            // literal.
            if (lstBrandName.Text != "ALL")
            {
                SqlCmd += " AND invdt.Make='" + lstBrandName.Text.Replace("'", "''") + "'";
            }
            SqlCmd += " ORDER BY InvoiceDate";

            if (chkSaveAsCSV.Checked)
            {
                using (ReportEngine reportEngine = new ReportEngine())
                {
                    reportEngine.SaveAsCSV("InventorySalesReport", SqlCmd, "Report of Inventory Sales");
                }
                return;
            }

            frmRepoViewer repoevwr = new frmRepoViewer();
            repoevwr.MdiParent = MdiParent;
            repoevwr.ReportWidth = 1200;
            repoevwr.begin();

            I = AppValues.A4MaxRow + 1;

            float nAmountTotal = 0;
            float nTotal = 0;


            using (var dr = new BusinessLayer())
            {
                var dt = dr.fillDataset(SqlCmd);
                if (dt.Tables.Count > 0 && dt.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(dt.Tables[0].Rows.Count);

                    int nCount = 0;
                    foreach (System.Data.DataRow row in dt.Tables[0].Rows)
                    {
                        if (I > AppValues.A4MaxRow)
                        {
                            // report
                            repoevwr.beginTable(0, 1, 0, 1000);

                            repoevwr.beginRow();
                            repoevwr.cellData(14, AppValues.CompanyName, "title2");
                            repoevwr.endRow();

                            repoevwr.beginRow();
                            repoevwr.cellData(14, "Inventory Sales With Serials Report Between " + sDateFrom + " to " + sDateTo, "title4");
                            repoevwr.endRow();

                            repoevwr.beginRow();
                            repoevwr.cellRuler(14);
                            repoevwr.endRow();

                            repoevwr.beginRow();
                            repoevwr.cellData(0, 0, 150, "Invoice No.", "coldatabold");
                            repoevwr.cellData(0, 0, 120, "InvoiceDate", "coldatabold");
                            repoevwr.cellData(0, 0, 130, "CustomerName", "Coldatabold");
                            repoevwr.cellData(0, 0, 100, "Make", "Coldatabold");
                            repoevwr.cellData(0, 0, 100, "Type", "Coldatabold");
                            repoevwr.cellData(0, 0, 100, "Star", "Coldatabold");
                            repoevwr.cellData(0, 0, 100, "Tonne", "Coldatabold");
                            // The two ModelNo headings sit over the Model and OutDoorModel
                            // columns, in that order.
                            repoevwr.cellData(0, 0, 100, "ModelNo", "Coldatabold");
                            repoevwr.cellData(0, 0, 100, "ModelNo", "Coldatabold");
                            repoevwr.cellData(0, 0, 30, "Qty", "Coldatabold");
                            repoevwr.cellData(0, 0, 100, "Rate", "Coldatabold");
                            repoevwr.cellData(0, 0, 100, "Amount", "Coldatabold");
                            repoevwr.cellData(0, 0, 100, "Tax", "Coldatabold");
                            repoevwr.cellData(0, 0, 100, "Total", "colcurrencybold");
                            repoevwr.endRow();

                            repoevwr.beginRow();
                            repoevwr.cellRuler(14);
                            repoevwr.endRow();

                            I = 7;
                        }

                        if (CF.CurrencyValue(row["Qty"]) >= 0)
                        {
                            string InvoiceDate;
                            InvoiceDate = CF.sqlDateOf(row["InvoiceDate"]);

                            repoevwr.beginRow();
                            repoevwr.cellDataNoWrap(0, CF.stringOf(row["InvoiceId"]), "coldatasmall");
                            repoevwr.cellDataNoWrap(0, InvoiceDate, "coldatasmall");
                            repoevwr.cellDataNoWrap(0, row["customerName"].ToString(), "coldatasmall");
                            repoevwr.cellDataNoWrap(0, row["Brand"].ToString(), "coldatasmall");
                            repoevwr.cellDataNoWrap(0, row["Type"].ToString(), "coldatasmall");
                            repoevwr.cellDataNoWrap(0, row["Star"].ToString(), "coldatasmall");
                            repoevwr.cellDataNoWrap(0, row["Tonne"].ToString(), "coldatasmall");
                            repoevwr.cellDataNoWrap(0, row["Model"].ToString(), "coldatasmall");
                            repoevwr.cellDataNoWrap(0, row["OutDoorModel"].ToString(), "coldatasmall");
                            repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["Qty"]), "coldatasmall");
                            repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["Rate"]), "coldatasmall");
                            repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["Amount"]), "coldatasmall");
                            repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["Tax"]), "coldatasmall");
                            repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["Total"]), "colcurrency");

                            // nAmountTotal is recomputed from the running nTotal after each
                            // printed row and is the value shown in the totals row.
                            nTotal += CF.CurrencyValue(row["Total"]);
                            nAmountTotal = CF.CurrencyValue(nTotal);

                            I += 1;
                            nCount++;
                        }

                        // This uses the same rule as the sales report: a table is closed and a
                        // page break inserted only when the page is full and rows remain.
                        if (I > AppValues.A4MaxRow && nCount < dt.Tables[0].Rows.Count)
                        {
                            repoevwr.endTable();
                            repoevwr.PageBreak();
                        }


                        progressIncrement();
                    }
                    repoevwr.beginRow();
                    repoevwr.cellData(13, "&nbsp;", "coldatasmall");
                    repoevwr.cellRuler(10);
                    repoevwr.endRow();

                    repoevwr.beginRow();
                    // The "Total" label spans 13 columns, which places the grand total under the
                    // Total column.
                    repoevwr.cellData(13, "Total", "rowheadcenter");
                    repoevwr.cellDataNoWrap(0, CF.CurrencyString(nAmountTotal), "colcurrencybold");
                    repoevwr.endRow();


                    repoevwr.endTable();
                    repoevwr.end();
                    repoevwr.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }

        }

        /// <summary>
        /// Shows, for each technician, the material quantities issued, received and used, with the
        /// resulting balance and the serial numbers held. The CSV path runs one grouped query over
        /// every technician, or the selected one, and exports it. The viewer path runs a separate
        /// query for each technician and starts each one on a new page.
        /// </summary>
        private void reportInventoryTechnicianWithSerials()
        {
            string sDateFrom = CF.sqlDateOf(dateFrom.Value);
            string sDateTo = CF.sqlDateOf(dateTo.Value);
            int I = 0;
            int technicianId = 0;
            int technicianId1 = 0;

            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
            {
                technicianId = CF.getIdFromListBox(lstTechnician);
            }

            using (var dr = new BusinessLayer())
            {
                string SqlCmd = "";
                string SqlCmd1 = "";

                // The CSV branch sits inside the BusinessLayer using block so the query can be
                // tested for rows before exporting. Each return leaves the block and disposes it.
                if (chkSaveAsCSV.Checked)
                {
                    // MaterialTrans rows with TranType 1 feed the Issued quantities and those with
                    // TranType 2 feed the Receipt quantities. UsedQty is summed from JobSpares for
                    // the same material and technician, the same sources the per-technician query
                    // below uses.
                    SqlCmd = @"SELECT Emp.EmpName,mat.matcode,mk.MatSerial,mat.Description,(isnull(Issued.QtyOut,0)) as IssuedQty,
                                (isnull(Receipt.QtyIn,0)) as ReceiptQty ,(select sum(used.qty) from 
                                JobSpares Used(nolock) where Used.MatCode=mat.MatCode  AND Used.TechnicianCode=Emp.EmpId ) 
                                as UsedQty   FROM Materials mat(nolock) 
                                LEFT Join MaterialTrans mt (NOLOCK) on TranType in (1,2)
                                LEFT Join Employee Emp (NOLOCK) on EmpId = mt.TechId
                                LEFT JOIN MaterialTransDetail Issued(NOLOCK) ON Issued.MatCode=mat.MatCode AND  
                                (Issued.TranId in (Select TranId From MaterialTrans Where TranType=1 AND TechId=Emp.EmpId )) 
                                LEFT JOIN MaterialTransDetail Receipt(NOLOCK) ON Receipt.MatCode=mat.MatCode AND 
                                (Receipt.TranId in (Select TranId From MaterialTrans Where TranType=2 AND TechId=Emp.EmpId )) 
                                LEFT Join MaterialTrack mk (NOLOCk)on mk.MatCode = mat.MatCode ";
                    SqlCmd1 = " WHERE 1=1 ";
                    // This condition is added only when a specific technician is chosen,
                    // restricting the joined transactions to that technician's TechId.
                    if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
                    {
                        technicianId1 = CF.getIdFromListBox(lstTechnician);
                        SqlCmd1 += " And mt.TechId = " + technicianId1.ToString();
                    }
                    SqlCmd += SqlCmd1;
                    SqlCmd += "  GROUP BY Emp.EmpId,Issued.QtyOut,Receipt.QtyIn,Emp.EmpName,mat.matcode,mk.MatSerial,mat.Description ORDER BY mat.matcode,mat.Description ";

                    // The result here is used only to check that rows exist. SaveAsCSV is then
                    // given the same SQL text, not this dataset.
                    var dataSet = dr.fillDataset(SqlCmd);
                    if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                    {
                        using (ReportEngine reportEngine = new ReportEngine())
                        {
                            reportEngine.SaveAsCSV("InventoryWithTechnician", SqlCmd, "Report of Inventory With Technician");
                        }
                        return;
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                        return;
                    }
                }

                // Each technician row supplies empid, used to filter and build the query, and
                // empname, used in the page title.
                var dt = dr.getTecniciansDT();

                frmRepoViewer repoevwr = new frmRepoViewer();
                repoevwr.MdiParent = MdiParent;
                repoevwr.ReportWidth = 900;
                repoevwr.begin();


                // Only a null result shows the no-data message; an empty table passes this check
                // and produces a report with no pages of data.
                if (dt != null)
                {
                    reportInProgress();
                    progressReset(dt.Rows.Count);

                    foreach (System.Data.DataRow row1 in dt.Rows)
                    {
                        technicianId1 = CF.intOf(row1["empid"]);

                        // Because && binds tighter than ||, this reads as (technicianId > 0 &&
                        // match) || technicianId == 0. For example, with technician 7 selected,
                        // empid 7 passes and empid 9 does not; with "ALL" selected, every
                        // technician passes.
                        if (technicianId > 0 && technicianId == technicianId1 || technicianId == 0)
                        {
                            // The derived tables sum QtyOut (TranType 1) and QtyIn (TranType 2)
                            // per material for this technician before joining. Each material
                            // therefore joins at most one issued and one received row. Every
                            // material is returned through the LEFT JOINs, and materials with a
                            // zero balance are dropped later.
                            SqlCmd = "SELECT mat.matcode,mat.Description,sum(isnull(Issued.QtyOut,0)) as IssuedQty,sum(isnull(Receipt.QtyIn,0)) as ReceiptQty ,(select sum(used.qty) from JobSpares Used(nolock) where Used.MatCode=mat.MatCode  AND Used.TechnicianCode=" + technicianId1
                                   + " ) as UsedQty   FROM Materials mat(nolock) LEFT JOIN (SELECT MatCode,sum(QtyOut) as QtyOut FROM MaterialTransDetail(NOLOCK) WHERE TranId in (Select TranId From MaterialTrans Where TranType=1 AND TechId=" + technicianId1
                                   + " ) GROUP BY MatCode) Issued ON Issued.MatCode=mat.MatCode LEFT JOIN (SELECT MatCode,sum(QtyIn) as QtyIn FROM MaterialTransDetail(NOLOCK) WHERE TranId in (Select TranId From MaterialTrans Where TranType=2 AND TechId=" + technicianId1 + " ) GROUP BY MatCode) Receipt ON Receipt.MatCode=mat.MatCode";

                            SqlCmd1 = " WHERE 1=1 ";

                            SqlCmd += SqlCmd1;
                            SqlCmd += " GROUP BY mat.matcode,mat.Description ORDER BY mat.matcode,mat.Description ";
                            I = AppValues.A4MaxRow + 1;
                            float nBalance = 0;

                            var dr1 = dr.fillDataset(SqlCmd);
                            int nCount = 0;
                            if (dr1.Tables.Count > 0 && dr1.Tables[0].Rows.Count > 0)
                            {
                                foreach (System.Data.DataRow row in dr1.Tables[0].Rows)
                                {
                                    if (I > AppValues.A4MaxRow)
                                    {
                                        repoevwr.beginTable(0, 1, 0, 650);

                                        repoevwr.beginRow();
                                        repoevwr.cellData(7, AppValues.CompanyName, "title2");
                                        repoevwr.endRow();

                                        repoevwr.beginRow();
                                        // This title shows today's date and the technician's name,
                                        // not the chosen date range.
                                        repoevwr.cellData(7, "Inventory Report as on " + DateTime.Now.ToShortDateString() + " with Mr." + row1["empname"].ToString(), "title4");
                                        repoevwr.endRow();

                                        repoevwr.beginRow();
                                        repoevwr.cellRuler(7);
                                        repoevwr.endRow();

                                        repoevwr.beginRow();
                                        repoevwr.cellData(0, 0, 80, "S.No.", "coldatabold");
                                        repoevwr.cellData(0, 0, 100, "Code", "coldatabold");
                                        repoevwr.cellData(0, 0, 150, "Material", "coldatabold");
                                        repoevwr.cellData(0, 0, 80, "Issued", "rowheadright");
                                        repoevwr.cellData(0, 0, 80, "Received", "rowheadright");
                                        repoevwr.cellData(0, 0, 80, "Used", "rowheadright");
                                        repoevwr.cellData(0, 0, 80, "Balance", "rowheadright");
                                        repoevwr.endRow();

                                        repoevwr.beginRow();
                                        repoevwr.cellRuler(7);
                                        repoevwr.endRow();

                                        I = 5;
                                    }
                                    // Balance is issued minus received plus used. For example,
                                    // issued 10, received 3 and used 5 gives 10 - (3 + 5) = 2.
                                    nBalance = CF.CurrencyValue(row["IssuedQty"]) - (CF.CurrencyValue(row["ReceiptQty"]) + CF.CurrencyValue(row["UsedQty"]));
                                    // Zero-balance materials are skipped. nCount advances only for
                                    // printed rows, so S.No. runs 1, 2, 3 with no gaps.
                                    if (nBalance != 0)
                                    {

                                        repoevwr.beginRow();
                                        repoevwr.cellData(0, CF.stringOf(nCount + 1), "coldatasmall");
                                        repoevwr.cellDataNoWrap(0, row["MatCode"].ToString(), "coldatasmall");
                                        repoevwr.cellDataNoWrap(0, row["Description"].ToString(), "coldatasmall");
                                        repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["IssuedQty"]), "colcurrency");
                                        repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["ReceiptQty"]), "colcurrency");
                                        repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["UsedQty"]), "colcurrency");
                                        repoevwr.cellDataNoWrap(0, CF.CurrencyString(nBalance), "colcurrency");
                                        repoevwr.endRow();

                                        // The serials for this material and technician are placed
                                        // in a nested table inside a single row spanning all 7
                                        // columns.
                                        DataTable dt1 = dr.getMaterialSerialsWithTechnician(CF.stringOf(row["MatCode"]), technicianId1);
                                        int n1Count = 0;

                                        if (dt1 != null && dt1.Rows.Count > 0)
                                        {
                                            repoevwr.beginRow();
                                            repoevwr.beginCol(7);
                                            repoevwr.beginTable(1, 0, 0, 650);
                                            foreach (DataRow row2 in dt1.Rows)
                                            {
                                                // n1Count counts cells in the current serial row: a
                                                // row opens at the first cell and closes at six. For
                                                // example, 8 serials give one full row of 6, then a
                                                // row of 2 that the step below pads with 4 blank
                                                // cells.
                                                if (n1Count == 0)
                                                {
                                                    repoevwr.beginRow();
                                                }

                                                repoevwr.cellData(0, 0, 108, CF.stringOf(row2["MatSerial"]), "coldatasmall");
                                                n1Count++;
                                                if (n1Count >= 6)
                                                {
                                                    n1Count = 0;
                                                    repoevwr.endRow();
                                                }
                                            }
                                            // Filling the last serial row with blank cells up to
                                            // six keeps every row of the grid the same width.
                                            if (n1Count > 0)
                                            {
                                                for (int c = n1Count; c < 6; c++)
                                                {
                                                    repoevwr.cellData(0, "&nbsp;", "coldatasmall");
                                                }

                                                repoevwr.endRow();
                                            }

                                            repoevwr.endTable();
                                            repoevwr.endCol();
                                            repoevwr.endRow();
                                        }
                                        // Each printed material adds 2 to I, one for its own line
                                        // and one for its serial block, however many serial lines
                                        // the block holds.
                                        I += 2;
                                        nCount++;
                                        if (I > AppValues.A4MaxRow && nCount < dr1.Tables[0].Rows.Count)
                                        {
                                            repoevwr.endTable();
                                            repoevwr.PageBreak();
                                        }
                                    }
                                }
                                // After each technician that returned rows, the table is closed
                                // and a page break added, so the next technician begins on a new
                                // page.
                                repoevwr.endTable();
                                repoevwr.PageBreak();
                            }
                        }

                        // Progress advances once per technician row, matching
                        // progressReset(dt.Rows.Count).
                        progressIncrement();
                    }
                    repoevwr.end();
                    repoevwr.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }

        }

        /// <summary>
        /// Lists every material with its in-house stock balance. When the "InventoryRateAmt"
        /// function is allowed, it also shows sale rate, amount and a total amount.
        /// </summary>
        private void reportInventoryInHouse()
        {
            string sDateFrom = CF.sqlDateOf(dateFrom.Value);
            string sDateTo = CF.sqlDateOf(dateTo.Value);
            int I = 0;

            string SqlCmd = "";
            // Here PurQty is already net stock: purchased minus the sum of sold and
            // used-for-production, each taken from a database function. The query has no WHERE
            // clause, so every material in Materials is returned.
            SqlCmd = @"
SELECT matcode,Description,SaleRate
,(dbo.fnPurchasedqty(matcode) - (dbo.fnsoldqty(matcode)+dbo.fnMaterialUsedForProductionQty(matcode))) as PurQty
,dbo.fnIssuedQty(matcode) as IssuedQty 
,dbo.fnReceivedQty(matcode)  as ReceiptQty
from Materials ORDER BY matcode ";
            if (chkSaveAsCSV.Checked)
            {
                using (ReportEngine reportEngine = new ReportEngine())
                {
                    reportEngine.SaveAsCSV("InventoryInHouseReport", SqlCmd, "Report of Inventory In House");
                }
                return;
            }
            frmRepoViewer repoevwr = new frmRepoViewer();
            repoevwr.MdiParent = MdiParent;
            repoevwr.ReportWidth = 900;
            repoevwr.begin();
            I = AppValues.A4MaxRow + 1;
            float nBalance = 0;
            float nAmountTotal = 0;

            using (var dr = new BusinessLayer())
            {
                var dt = dr.fillDataset(SqlCmd);
                int nCount = 0;
                if (dt.Tables.Count > 0 && dt.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(dt.Tables[0].Rows.Count);

                    foreach (System.Data.DataRow row in dt.Tables[0].Rows)
                    {
                        if (I > AppValues.A4MaxRow)
                        {
                            repoevwr.beginTable(0, 1, 0, 550);
                            repoevwr.beginRow();
                            repoevwr.cellData(6, AppValues.CompanyName, "title2");
                            repoevwr.endRow();

                            repoevwr.beginRow();
                            repoevwr.cellData(6, "Inventory In-house Report as on " + DateTime.Now.ToShortDateString(), "title4");
                            repoevwr.endRow();

                            repoevwr.beginRow();
                            repoevwr.cellRuler(6);
                            repoevwr.endRow();

                            repoevwr.beginRow();
                            repoevwr.cellData(0, 0, 40, "S.No.", "coldatabold");
                            repoevwr.cellData(0, 0, 100, "Code", "coldatabold");
                            repoevwr.cellData(0, 0, 150, "Material", "coldatabold");

                            repoevwr.cellData(0, 0, 80, "Qty", "rowheadright");
                            // Whether the Rate and Amount columns appear depends on
                            // isFunctionAllowed("InventoryRateAmt"). The same check is repeated
                            // for each row and for the footer, so the header, rows and footer all
                            // have the same number of columns.
                            if (BusinessLayer.isFunctionAllowed("InventoryRateAmt"))
                            {
                                repoevwr.cellData(0, 0, 80, "Rate", "rowheadright");
                                repoevwr.cellData(0, 0, 100, "Amount", "rowheadright");
                                repoevwr.endRow();

                                repoevwr.beginRow();
                                repoevwr.cellRuler(6);
                                repoevwr.endRow();
                                I = 5;
                            }
                            else
                            {
                                repoevwr.endRow();

                                repoevwr.beginRow();
                                repoevwr.cellRuler(5);
                                repoevwr.endRow();
                                I = 4;
                            }

                        }

                        // Quantity still out with technicians, issued minus received, is taken off
                        // the net stock. For example, PurQty 50, issued 12 and received 2 gives 50
                        // - (12 - 2) = 40.
                        nBalance = CF.CurrencyValue(row["PurQty"]) - (CF.CurrencyValue(row["IssuedQty"]) - CF.CurrencyValue(row["ReceiptQty"]));

                        if (nBalance != 0)
                        {

                            repoevwr.beginRow();
                            repoevwr.cellData(0, CF.stringOf(nCount + 1), "coldatasmall");
                            repoevwr.cellDataNoWrap(0, row["MatCode"].ToString(), "coldatasmall");
                            repoevwr.cellDataNoWrap(0, row["Description"].ToString(), "coldatasmall");

                            // Amount is SaleRate times balance; for example, rate 250 on a balance
                            // of 40 gives 10000. It is always computed, but it is printed and
                            // added to the total only when the function is allowed.
                            float nAmount = CF.CurrencyValue(row["SaleRate"]) * nBalance;
                            repoevwr.cellDataNoWrap(0, CF.CurrencyString(nBalance), "colcurrency");
                            if (BusinessLayer.isFunctionAllowed("InventoryRateAmt"))
                            {
                                repoevwr.cellDataNoWrap(0, CF.CurrencyString(row["SaleRate"]), "colcurrency");
                                repoevwr.cellDataNoWrap(0, CF.CurrencyString(nAmount), "colcurrency");
                                nAmountTotal += CF.CurrencyValue(nAmount);
                            }
                            repoevwr.endRow();
                        }

                        I++;
                        nCount++;

                        if (I > AppValues.A4MaxRow && nCount < dt.Tables[0].Rows.Count)
                        {
                            repoevwr.endTable();
                            repoevwr.PageBreak();
                        }

                        progressIncrement();
                    }
                    // The allowed layout puts the Total label across the first five columns with
                    // the amount under Amount. Otherwise only a blank spacer row closes the table.
                    if (BusinessLayer.isFunctionAllowed("InventoryRateAmt"))
                    {
                        repoevwr.beginRow();
                        repoevwr.cellData(5, "&nbsp;", "coldatabold");
                        repoevwr.cellRuler(1);
                        repoevwr.endRow();

                        repoevwr.beginRow();
                        repoevwr.cellData(5, "Total", "rowheadcenter");
                        repoevwr.cellDataNoWrap(0, CF.CurrencyString(nAmountTotal), "colcurrencybold");
                        repoevwr.endRow();
                        repoevwr.endTable();
                    }
                    else
                    {
                        repoevwr.beginRow();
                        repoevwr.cellData(4, "&nbsp;", "coldatabold");
                        repoevwr.endRow();


                        repoevwr.endTable();
                    }
                    repoevwr.end();
                    repoevwr.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }


    }
}
