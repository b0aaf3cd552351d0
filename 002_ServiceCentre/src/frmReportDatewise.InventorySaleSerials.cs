/*
 * Builds three inventory reports from SQL assembled as text: a per-technician material balance,
 * material sales with serial numbers, and machine sales with indoor and outdoor serials. Each
 * method reads its filters from the form's list boxes, date pickers and the Save as CSV box, fills
 * a DataSet through BusinessLayer, and then either passes the SQL to ReportEngine.SaveAsCSV or
 * writes rows into a frmRepoViewer. The viewer is driven in a fixed order: begin, then blocks of
 * beginTable, beginRow, cells, endRow and endTable with PageBreak between pages, then end and
 * Show. Paging is counted by hand against AppValues.A4MaxRow, and the next printed row after a
 * break reopens a table with a repeated header. The two sales methods also store their date
 * condition in the form's ReportFilter field.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ServiceCentre
{
    public partial class frmReportDatewise:Form 
    {
        /// <summary>
        /// Builds the per-technician stock report: for each technician, every material with its
        /// issued, returned (received back) and used quantities and the remaining balance. With
        /// "Save as CSV" checked, each technician that passes the filter is saved as a file of its
        /// own, and no viewer is shown.
        /// </summary>
        private void reportInventoryTechnician() {
            string F = CF.sqlDateOf(this.dateFrom.Value);
            string T = CF.sqlDateOf(this.dateTo.Value);
            
            // A4 counts rows on the current page and is compared with AppValues.A4MaxRow to decide
            // when to start a new page and header.
            int A4 = 0;
            int empId = 0;
            int reqEmployee = 0;
            // Choosing "ALL" leaves reqEmployee at 0, which the loop below reads as "every
            // technician". Any other choice narrows the report to the one id taken from the list
            // box.
            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL") {
                reqEmployee = CF.getIdFromListBox(lstTechnician);
            }
            using (BusinessLayer bl = new BusinessLayer()) {

                string sqlData = "";
                string Sqlfilter = "";
                // Each row of this table gives one technician; the loop reads its empid for the
                // queries and its empname for the title and the CSV file name.
                DataTable tecnicians = bl.getTecniciansDT();

                    // The viewer is created and begun before any branch is chosen. In CSV mode the
                    // method returns before end and Show are called, so this viewer is never
                    // displayed.
                    frmRepoViewer f = new frmRepoViewer();
                    f.MdiParent = this.MdiParent;
                    f.ReportWidth = 900;
                    f.begin();


                    string SelecteditemCode = "";


                    // SelecteditemCode stays empty when "ALL" is selected, and that empty value
                    // picks the all-materials branch further down.
                    if (CF.stringOf(lstMaterials.SelectedItem) != "ALL")
                    {
                        SelecteditemCode = CF.getCodeFromListBox(lstMaterials);
                    }

                    // Single-material branch. It builds the same query as the all-materials branch
                    // below and adds a filter on one material code.
                    if (SelecteditemCode != "")
                    {
                    // If the technician table is null, neither branch produces a report or a
                    // message.
                    if (tecnicians!=null)
               {
                   reportInProgress();
                   // The progress range is the full technician count. Technicians removed by the
                   // filter still advance the bar, because progressIncrement sits outside the
                   // match test.
                   progressReset(tecnicians.Rows.Count);
                  
                   foreach (DataRow dr in tecnicians.Rows)
                   {

                       empId = CF.intOf(dr["empid"]);
                       // A technician is included when no technician was chosen (reqEmployee 0) or
                       // when its id equals the chosen one.
                       if ((reqEmployee > 0 && reqEmployee == empId) || reqEmployee == 0 )
                       {
                               // For each material: IssuedQty is a correlated subquery summing
                               // QtyOut on transactions of type 1 for this technician, ReceiptQty
                               // sums QtyIn from type 2 transaction details joined on the
                               // material, and UsedQty sums JobSpares quantities booked to this
                               // technician. The LEFT JOIN keeps materials that have no receipt
                               // rows.
                               sqlData = " SELECT mat.matcode,mat.Description," +
                                       "            (SELECT sum(isnull(Issued.QtyOut,0)) FROM  MaterialTransDetail Issued(NOLOCK) " +
                                       "                where Issued.MatCode=mat.MatCode AND   " +
                                       "                (Issued.TranId in " +
                                       "                (Select TranId From MaterialTrans Where TranType=1 " +
                                       "                AND TechId= " + empId + " )) ) as IssuedQty"+
                                       "                ,sum(isnull(Receipt.QtyIn,0)) as ReceiptQty ,(select sum(used.qty) from JobSpares Used(nolock) where Used.MatCode=mat.MatCode " +
                                       " AND Used.TechnicianCode=" + empId + " ) as UsedQty "+                                  
                                       "  FROM Materials mat(nolock) LEFT JOIN MaterialTransDetail Receipt(NOLOCK) ON Receipt.MatCode=mat.MatCode "+
                                       "  AND  (Receipt.TranId in (Select TranId From MaterialTrans Where TranType=2 AND TechId="+ empId +"))";
                               // "WHERE 1=1" lets each later condition be appended with a leading
                               // AND, whether or not an earlier condition was added.
                               Sqlfilter = " WHERE 1=1 ";

                              

                               if (lstMaterials.SelectedItem != "ALL")
                               {
                                   // Single quotes in the code are doubled, so a code such as O'R
                                   // becomes 'O''R' and stays inside one SQL string literal.
                                   Sqlfilter = Sqlfilter + " And mat.Matcode ='" + (SelecteditemCode ?? "").Replace("'", "''") + "'";
                               }
                               sqlData += Sqlfilter;
                               // The GROUP BY is required because ReceiptQty is an aggregate over
                               // the joined receipt rows. It produces one row per material,
                               // ordered by code.
                               sqlData += " GROUP BY mat.matcode,mat.Description ORDER BY mat.matcode,mat.Description ";

                               if (chkSaveAsCSV.Checked)
                               {
                                   using (ReportEngine r = new ReportEngine())
                                   {

                                       // Each technician gets a separate file named after empname,
                                       // so two technicians with the same name pass the same name
                                       // to SaveAsCSV.
                                       r.SaveAsCSV("TecnicianInventoryReport_" + CF.stringOf(dr["empname"]), sqlData, "Report of Inventory Technician");
                                   }
                                   // Goes on to export the next matching technician.
                                   continue;
                               }
                               // Setting the counter past the limit makes the first row of every
                               // technician open a new table and header that carries that
                               // technician's name.
                               A4 = AppValues.A4MaxRow + 1;

                            float Balanceqty = 0;
                            // A separate query runs for each matching technician.
                            DataSet ds = bl.fillDataset(sqlData);
                            // A5 is the serial number shown in the first column and the count of
                            // printed rows. It restarts at 0 for each technician, so numbering
                            // begins at 1 again.
                            int A5 = 0;
                            if (ds.Tables.Count > 0)
                            {
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                   
                                    foreach (DataRow dsRow in ds.Tables[0].Rows)
                                    {

                                        // The header is written before the issued-quantity test. A
                                        // technician whose rows all have zero issue therefore
                                        // still gets a titled table with no data rows.
                                        if (A4 > AppValues.A4MaxRow)
                                        {
                                            f.beginTable(0, 1, 0, 650);
                                            f.beginRow();
                                            f.cellData(7, AppValues.CompanyName, "title2");
                                            f.endRow();
                                            f.beginRow();
                                            // The title shows today's date and the technician's
                                            // name, not the date range picked on the form.
                                            f.cellData(7, "Inventory Report as on " + DateTime.Now.ToShortDateString() + " with Mr."+dr["empname"].ToString(), "title4");
                                            f.endRow();
                                            f.beginRow();
                                            f.cellRuler(7);
                                            f.endRow();
                                            f.beginRow();
                                            f.cellData(0, 0, 80, "S.No.", "coldatabold");
                                            f.cellData(0, 0, 100, "Code", "coldatabold");
                                            f.cellData(0, 0, 150, "Material", "coldatabold");
                                            f.cellData(0, 0, 80, "Issued", "rowheadright");
                                            f.cellData(0, 0, 80, "Received", "rowheadright");
                                            f.cellData(0, 0, 80, "Used", "rowheadright");
                                            f.cellData(0, 0, 80, "Balance", "rowheadright");                                                                                       
                                            f.endRow();
                                            f.beginRow();
                                            f.cellRuler(7);
                                            f.endRow();
                                            // The header above writes five rows (title, subtitle,
                                            // ruler, column headings, ruler), and the page count
                                            // continues from 5.
                                            A4 = 5;
                                        }

                                        // Balance is issued minus received and used. For example,
                                        // issued 10, received 2 and used 5 gives a balance of 3.
                                        Balanceqty = CF.CurrencyValue(dsRow["IssuedQty"]) -( CF.CurrencyValue(dsRow["ReceiptQty"]) + CF.CurrencyValue(dsRow["UsedQty"]));                                       
                                        // Only materials with a positive issued quantity are
                                        // printed. Others are skipped and add nothing to A4 or A5.
                                        if ((CF.CurrencyValue(dsRow["IssuedQty"]) > 0))
                                        {
                                            f.beginRow();
                                            f.cellData(0, CF.stringOf(A5 + 1), "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["MatCode"].ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["Description"].ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, CF.CurrencyString(dsRow["IssuedQty"]), "colcurrency");
                                            f.cellDataNoWrap(0, CF.CurrencyString(dsRow["ReceiptQty"]), "colcurrency");
                                            f.cellDataNoWrap(0, CF.CurrencyString(dsRow["UsedQty"]),  "colcurrency");
                                            f.cellDataNoWrap(0, CF.CurrencyString(Balanceqty),    "colcurrency");                                            
                                            f.endRow();
                                            A4 = A4 + 1;
                                            A5 = A5 + 1;
                                            // A page is closed only when the limit is passed and
                                            // fewer rows have been printed than the result holds.
                                            // This keeps a break from being written straight after
                                            // the last row.
                                            if ((A4 > AppValues.A4MaxRow && A5 < ds.Tables[0].Rows.Count))
                                            {
                                                f.endTable();
                                                f.PageBreak();
                                            }
                                        }
                                    }
                                    // Each technician's table is closed and followed by a page
                                    // break, so the next technician starts on a fresh page.
                                    f.endTable();
                                    f.PageBreak();
                                }
                            }

                       }

                       progressIncrement();
                   }
                   // In CSV mode the files are already written, and the method leaves before
                   // ending or showing the viewer.
                   if (chkSaveAsCSV.Checked)
                       return;
                   // end must follow the last endTable and precede Show, so that the viewer has
                   // the finished report.
                   f.end();
                   f.Show();

               }
                    }

                    else if (SelecteditemCode == "")
                    {
                        // All-materials branch. It has the same flow as the single-material branch
                        // but no material filter.
                        if (tecnicians != null)
                        {
                            reportInProgress();
                            progressReset(tecnicians.Rows.Count);

                            foreach (DataRow dr in tecnicians.Rows)
                            {

                                empId = CF.intOf(dr["empid"]);
                                if ((reqEmployee > 0 && reqEmployee == empId) || reqEmployee == 0)
                                {

                                    // This is the same per-material issued, received and used
                                    // query as above. Without a material condition it returns
                                    // every material row, and the display step keeps only those
                                    // with a positive issued quantity.
                                    sqlData = " SELECT mat.matcode,mat.Description," +
                                            "            (SELECT sum(isnull(Issued.QtyOut,0)) FROM  MaterialTransDetail Issued(NOLOCK) " +
                                            "                where Issued.MatCode=mat.MatCode AND   " +
                                            "                (Issued.TranId in " +
                                            "                (Select TranId From MaterialTrans Where TranType=1 " +
                                            "                AND TechId= " + empId + " )) ) as IssuedQty" +
                                            "                ,sum(isnull(Receipt.QtyIn,0)) as ReceiptQty ,(select sum(used.qty) from JobSpares Used(nolock) where Used.MatCode=mat.MatCode " +
                                            " AND Used.TechnicianCode=" + empId + " ) as UsedQty " +
                                            "  FROM Materials mat(nolock) LEFT JOIN MaterialTransDetail Receipt(NOLOCK) ON Receipt.MatCode=mat.MatCode " +
                                            "  AND  (Receipt.TranId in (Select TranId From MaterialTrans Where TranType=2 AND TechId=" + empId + "))";
                                    Sqlfilter = " WHERE 1=1 ";
                                    sqlData += Sqlfilter;
                                    sqlData += " GROUP BY mat.matcode,mat.Description ORDER BY mat.matcode,mat.Description ";

                                    if (chkSaveAsCSV.Checked)
                                    {
                                        using (ReportEngine r = new ReportEngine())
                                        {

                                            r.SaveAsCSV("TecnicianInventoryReport_" + CF.stringOf(dr["empname"]), sqlData, "Report of Inventory Technician");
                                        }
                                        // As above, goes on to export the next matching
                                        // technician.
                                        continue;
                                    }
                                    // Forces a fresh header that carries this technician's name on
                                    // its first printed row.
                                    A4 = AppValues.A4MaxRow + 1;

                                    float Balanceqty = 0;
                                    DataSet ds = bl.fillDataset(sqlData);
                                    int A5 = 0;
                                    if (ds.Tables.Count > 0)
                                    {
                                        if (ds.Tables[0].Rows.Count > 0)
                                        {

                                            foreach (DataRow dsRow in ds.Tables[0].Rows)
                                            {

                                                // Header block. Its five rows match the A4 = 5
                                                // restart below.
                                                if (A4 > AppValues.A4MaxRow)
                                                {
                                                    f.beginTable(0, 1, 0, 650);
                                                    f.beginRow();
                                                    f.cellData(7, AppValues.CompanyName, "title2");
                                                    f.endRow();
                                                    f.beginRow();
                                                    f.cellData(7, "Inventory Report as on " + DateTime.Now.ToShortDateString() + " with Mr." + dr["empname"].ToString(), "title4");
                                                    f.endRow();
                                                    f.beginRow();
                                                    f.cellRuler(7);
                                                    f.endRow();
                                                    f.beginRow();
                                                    f.cellData(0, 0, 80, "S.No.", "coldatabold");
                                                    f.cellData(0, 0, 100, "Code", "coldatabold");
                                                    f.cellData(0, 0, 150, "Material", "coldatabold");
                                                    f.cellData(0, 0, 80, "Issued", "rowheadright");
                                                    f.cellData(0, 0, 80, "Received", "rowheadright");
                                                    f.cellData(0, 0, 80, "Used", "rowheadright");
                                                    f.cellData(0, 0, 80, "Balance", "rowheadright");
                                                    f.endRow();
                                                    f.beginRow();
                                                    f.cellRuler(7);
                                                    f.endRow();
                                                    A4 = 5;
                                                }

                                                // The balance rule matches the single-material
                                                // branch: issued minus the sum of received and used.
                                                Balanceqty = CF.CurrencyValue(dsRow["IssuedQty"]) - (CF.CurrencyValue(dsRow["ReceiptQty"]) + CF.CurrencyValue(dsRow["UsedQty"]));
                                                if ((CF.CurrencyValue(dsRow["IssuedQty"]) > 0))
                                                {
                                                    f.beginRow();
                                                    f.cellData(0, CF.stringOf(A5 + 1), "coldatasmall");
                                                    f.cellDataNoWrap(0, dsRow["MatCode"].ToString(), "coldatasmall");
                                                    f.cellDataNoWrap(0, dsRow["Description"].ToString(), "coldatasmall");
                                                    f.cellDataNoWrap(0, CF.CurrencyString(dsRow["IssuedQty"]), "colcurrency");
                                                    f.cellDataNoWrap(0, CF.CurrencyString(dsRow["ReceiptQty"]), "colcurrency");
                                                    f.cellDataNoWrap(0, CF.CurrencyString(dsRow["UsedQty"]), "colcurrency");
                                                    f.cellDataNoWrap(0, CF.CurrencyString(Balanceqty), "colcurrency");                                                    
                                                    f.endRow();
                                                    A4 = A4 + 1;
                                                    A5 = A5 + 1;
                                                    // Pages break at the same rule as above: past the
                                                    // row limit with unprinted rows still remaining.
                                                    if ((A4 > AppValues.A4MaxRow && A5 < ds.Tables[0].Rows.Count))
                                                    {
                                                        f.endTable();
                                                        f.PageBreak();
                                                    }
                                                }
                                            }
                                            // Closing the table and breaking the page per
                                            // technician keeps each technician's stock on its own
                                            // page or pages.
                                            f.endTable();
                                            f.PageBreak();
                                        }
                                    }

                                }

                                progressIncrement();
                            }
                            if (chkSaveAsCSV.Checked)
                                return;
                            f.end();
                            f.Show();

                        }
                    }

                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }


        /// <summary>
        /// Lists invoiced materials in the chosen date range, together with the serial numbers
        /// tracked against each invoice, and ends the viewer with a total of the printed amounts.
        /// </summary>
        private void reportInventorySaleWithSerials()
	    {
		    string F = CF.sqlDateOf(this.dateFrom.Value);
            string T = CF.sqlDateOf(this.dateTo.Value);
            // The invoice-date condition is kept in the form's ReportFilter field and appended
            // after the WHERE clause. SQL BETWEEN includes both end dates.
            this.ReportFilter = "AND Inv.InvoiceDate between '"+F+"'And '"+T+"' ";  
		    int A4 = 0;
		    string sqlData = "";
		    string SQLfilter = "";

		    // The query text is assigned only when AppValues.RestrictBranch is false.
		    if (!AppValues.RestrictBranch)
		    {
			    // There is one row per invoice line and material. MatSerials gathers the distinct
			    // tracked serials for that invoice and material into a comma-led string with FOR
			    // XML PATH(''), and substring from position 2 drops the leading comma, keeping up
			    // to 1000 characters. The LEFT JOIN to MaterialTrack selects no columns of its
			    // own, so rows it repeats are identical and DISTINCT folds them to one.
			    sqlData = "  select DISTINCT Mat.Matcode,Inv.invoicenumber as [InvoiceId],Inv.InvoiceDate,c.CustomerName,"+
                          "  Mat.Description as[Materials],dbo.fnPurchasedqty(Mat.matcode) as PurQty,"+
                        " (dbo.fninvoicedqty(Mat.matcode) + dbo.fnusedqty(Mat.matcode)) as UsedQty, invdt.Qty AS SoldQty,"+
                        "Invdt.Amount,Invdt.Tax ,"+
                        " substring(( select DISTINCT ','+mk.MatSerial  AS [text()] From  MaterialTrack mk where"+
                       " mk.TransId = Inv.InvoiceId and mk.MatCode = Mat.MatCode And "+
                        " Issue = 1 And TrackType in (6) For XML PATH ('')), 2, 1000) as [MatSerials]"+
                        " from invoice Inv (nolock)"+
                        " inner join Customer c on c.Custcode = Inv.CustomerId"+
                        " inner join Invoicedetail invdt on invdt.invoiceid = inv.invoiceid"+
                        " inner join Materials Mat on Mat.MatCode = Invdt.itemcode "+
                        " Left Join MaterialTrack mk (NOLOCK) on mk.TransId = Inv.InvoiceId And mk.MatCode = Mat.MatCode And "+
                        " Issue = 1 And TrackType in (6)";
		    }

		    // "WHERE 1=1" lets ReportFilter, which starts with AND, be appended directly.
		    SQLfilter += " WHERE 1=1 ";
		    
            sqlData +=  SQLfilter + this.ReportFilter;
		    // Rows are sorted by invoice date and then by material description.
		    sqlData += " ORDER BY InvoiceDate,Mat.Description";
            using (BusinessLayer objSQL = new BusinessLayer())
            {
                // This first fill decides between the no-data message and building output.
                DataSet ds = objSQL.fillDataset(sqlData);
                int A5 = 0;
                if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                        // In CSV mode the whole query result goes to one file and nothing is
                        // rendered.
                        if (chkSaveAsCSV.Checked)
                        {
                            using (ReportEngine r = new ReportEngine())
                            {

                                // Both sales reports pass "InventorySalesReport" as the file name.
                                r.SaveAsCSV("InventorySalesReport",sqlData, "Report of Inventory Sales");

                            }
                            return;
                        }
                        else if (!chkSaveAsCSV.Checked)
                        {

                            frmRepoViewer f = new frmRepoViewer();
                            f.MdiParent = this.MdiParent;
                            f.ReportWidth = 900; 
                            f.begin();

                            // A starting value past the limit makes the first row write the
                            // header.
                            A4 = AppValues.A4MaxRow + 1;
                            float totAmount = 0;
                            float totalamount = 0;
                            float Balanceqty = 0;
                            // The viewer path fills the DataSet again from the same SQL before
                            // rendering.
                            ds = objSQL.fillDataset(sqlData);
                            if ((ds.Tables.Count > 0))
                            {
                                if ((ds.Tables[0].Rows.Count > 0))
                                {
                                    reportInProgress();
                                    // Progress here runs over result rows, one step per row
                                    // whether or not the row is printed.
                                    progressReset(ds.Tables[0].Rows.Count);
                                    foreach (DataRow dsRow in ds.Tables[0].Rows)
                                    {
                                        // The header spans nine columns, matching the nine cells
                                        // written for each data row.
                                        if (A4 > AppValues.A4MaxRow)
                                        {
                                            f.beginTable(0, 1, 0, 700);
                                            f.beginRow();
                                            f.cellData(7, AppValues.CompanyName, "title2");
                                            f.endRow();
                                            f.beginRow();
                                            // The title shows the date range in the same SQL date
                                            // format used in the query.
                                            f.cellData(7, "Inventory Sales With Serials Report Between " + F + " to " + T, "title4");
                                            f.endRow();
                                            f.beginRow();
                                            f.cellRuler(9);
                                            f.endRow();
                                            f.beginRow();
                                            f.cellData(0, 0, 40, "S.No.", "coldatabold");
                                            f.cellData(0, 0, 100, "InvoiceID", "coldatabold");
                                            f.cellData(0, 0, 120, "InvoiceDate", "coldatabold");
                                            f.cellData(0, 0, 130, "CustomerName", "Coldatabold");
                                            f.cellData(0, 0, 160, "Materials", "Coldatabold");                                           
                                            f.cellData(0, 0, 30, "Qty", "Coldatabold");
                                            f.cellData(0, 0, 30, "Serial", "Coldatabold");
                                            f.cellData(0, 0, 40, "Tax", "Coldatabold");
                                            f.cellData(0, 0, 100, "Amount", "Coldatabold");
                                            f.endRow();
                                            f.beginRow();
                                            f.cellRuler(9);
                                            f.endRow();
                                            // The header writes five rows, but the page count
                                            // restarts at 7. With the same A4MaxRow, fewer data
                                            // rows fit per page than in the technician report.
                                            A4 = 7;
                                        }

                                        // Balance is PurQty minus (UsedQty + SoldQty), taken from
                                        // the database functions in the query. For example, 20 −
                                        // (12 + 3) = 5, so the row is printed, while 20 − (17 + 3)
                                        // = 0 hides it.
                                        Balanceqty = CF.CurrencyValue(dsRow["PurQty"]) - (CF.CurrencyValue(dsRow["UsedQty"]) + CF.CurrencyValue(dsRow["SoldQty"]));
                                        if ((Balanceqty != 0))
                                        {
                                            string invoicedate = CF.sqlDateOf(dsRow["InvoiceDate"]);
                                            f.beginRow();
                                            f.cellData(0, CF.stringOf(A5 + 1), "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["InvoiceId"].ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, invoicedate, "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["customerName"].ToString(), "coldatasmall");
                                            // The description gets a trailing "<br>" and is placed
                                            // top-aligned in a 150-wide cell. The viewer's cells
                                            // take HTML markup, as the "&nbsp;" in the total row
                                            // also shows.
                                            string Materials = (dsRow["Materials"].ToString() + "<br>");
                                            f.cellData("Top", "", 0, 150, Materials, "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["SoldQty"].ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["MatSerials"].ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["Tax"].ToString(), "colcurrency");
                                            f.cellDataNoWrap(0, dsRow["Amount"].ToString(), "colcurrency");
                                            // Only printed rows add to the total. totAmount holds
                                            // the running sum after it passes through
                                            // CF.CurrencyValue.
                                            totalamount = totalamount + CF.CurrencyValue(dsRow["Amount"]);
                                            totAmount = CF.CurrencyValue(totalamount);                                            
                                            f.endRow();
                                            A4 = A4 + 1;
                                            A5 = A5 + 1;
                                        }
                                        // The page check runs after every row, printed or not, and
                                        // compares printed rows (A5) with all result rows.
                                        if ((A4 > AppValues.A4MaxRow && A5 < ds.Tables[0].Rows.Count))
                                        {
                                            f.endTable();
                                            f.PageBreak();
                                        }
                                        
                                        progressIncrement();

                                    }
                                    // The total block adds a blank eight-column spacer with a
                                    // ruler under the amount column, then "Total" across eight
                                    // columns and the sum in the ninth. These rows go into the
                                    // table still open on the last page.
                                    f.beginRow();
                                    f.cellData(8, "&nbsp;", "coldatabold");
                                    f.cellRuler(1);
                                    f.endRow();
                                    f.beginRow();
                                    f.cellData(8, "Total", "rowheadcenter");
                                    f.cellDataNoWrap(0, CF.CurrencyString(totAmount), "colcurrencybold");
                                    f.endRow(); 
                                    // The table must be closed before end, which finalises the
                                    // viewer for Show.
                                    f.endTable();
                           
                                    f.end();
                                    f.Show();
                                }
                            }
                        }

                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
	    }

        /// <summary>
        /// Lists machine sales in the chosen date range with indoor and outdoor serials, optionally
        /// for one brand, and ends the viewer with a grand total.
        /// </summary>
        private void reportInventorySaleInMachinesWithSerials()
       	{
            string F = CF.sqlDateOf(this.dateFrom.Value);
            string T = CF.sqlDateOf(this.dateTo.Value);
	        // The invoice-date condition is stored in ReportFilter and appended after the query's
	        // own "where 1=1". Both end dates are included.
	        this.ReportFilter = "AND Inv.InvoiceDate between '"+F+"'And '"+T+"' ";   
            int A4 = 0;
            string sqlData = "";

		    if (!AppValues.RestrictBranch)
		    {
			    // Machine attributes come from GroupingMachines, matched on the invoice line's
			    // model. InDoorSerial and OutDoorSerial each join the distinct serials for the
			    // invoice and model with FOR XML PATH(''), and substring drops the leading comma.
			    // The MachineSaleSerial join selects no columns, so rows it repeats are folded by
			    // DISTINCT. Total is computed as ((Qty*Rate)/100)+Amount; Qty 2, Rate 500 and
			    // Amount 1000 give 10 + 1000 = 1010.
			    sqlData = "    select DISTINCT Inv.invoicenumber as [InvoiceId],Inv.InvoiceDate,c.CustomerName,"+
                          " GM.Brand,GM.Type,GM.Star,GM.Tonne,invdt.ModelNo as Model,invdt.OutDoorModel,                 "+
                         " substring(( select DISTINCT ','+ms.MacInDoorSerial  AS [text()] From  MachineSaleInDoorSerial ms where"+
                         " ms.InvoiceId = Inv.InvoiceId and ms.InDoorModelNo = GM.Model"+
                         "  For XML PATH ('')), 2, 1000) as [InDoorSerial],"+
                         " substring(( select DISTINCT ','+ms.MacOutDoorSerial  AS [text()] From  MachineSaleOutDoorSerial ms where"+
                        " ms.InvoiceId = Inv.InvoiceId and ms.OutDoorModelNo = GM.OutDoorModel "+
                         " For XML PATH ('')), 2, 1000) as [OutDoorSerial],"+
                        " invdt.Qty,invdt.Rate,"+
                        "Invdt.Amount,Invdt.Tax ,(((invdt.Qty*invdt.Rate)/100)+invdt.Amount) as Total"+
                        " from invoice Inv (nolock)"+
                        " inner join Customer c on c.Custcode = Inv.CustomerId"+
                        " inner join Invoicedetail invdt on invdt.invoiceid = inv.invoiceid"+
                        " inner join GroupingMachines GM on GM.MOdel   = Invdt.ModelNo "+
                        " Left Join MachineSaleSerial ms (NOLOCK) on ms.InvoiceId = Inv.InvoiceId And ms.ModelNo = GM.Model"+
                        " where 1=1 ";
		    }
		    sqlData += ReportFilter;
		    // Any brand other than "ALL" narrows the sale lines by invdt.Make, with single quotes
		    // doubled to keep the value inside its literal.
		    if (lstBrandName.Text!= "ALL") 
            {
                sqlData = sqlData + " AND invdt.Make='" + lstBrandName.Text.Replace("'", "''") + "'";
            }
		    // Rows come out in invoice-date order only.
		    sqlData += " ORDER BY InvoiceDate";

            using (BusinessLayer objSQL = new BusinessLayer())
            {
                // This first fill decides between the no-data message and building output.
                DataSet ds = objSQL.fillDataset(sqlData);
                int A5 = 0;
                if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
                {
                        // In CSV mode the whole result is written to one file and nothing is
                        // shown.
                        if (chkSaveAsCSV.Checked)
                        {
                            using (ReportEngine r = new ReportEngine())
                            {

                                r.SaveAsCSV("InventorySalesReport", sqlData, "Report of Inventory Sales");
                            }
                            return;
                        }
                        else if (!chkSaveAsCSV.Checked)
                        {

                            frmRepoViewer f = new frmRepoViewer();
                            f.MdiParent = this.MdiParent;
                            // This report has sixteen columns, so the viewer is wider (1300) than
                            // in the other two reports, with a 1250-wide table.
                            f.ReportWidth = 1300;
                            f.begin();

                            // Starting past the limit makes the first row write the header.
                            A4 = AppValues.A4MaxRow + 1;
                            float totalamount = 0;
                            float amount = 0;
                            float testtotalamount = 0;
                            ds = objSQL.fillDataset(sqlData);

                            if ((ds.Tables.Count > 0))
                            {
                                if ((ds.Tables[0].Rows.Count > 0))
                                {
                                    reportInProgress();
                                    progressReset(ds.Tables[0].Rows.Count);
                                    foreach (DataRow dsRow in ds.Tables[0].Rows)
                                    {
                                        // The header spans sixteen columns, one for each cell
                                        // written per data row, in the same order.
                                        if (A4 > AppValues.A4MaxRow)
                                        {
                                            f.beginTable(0, 1, 0, 1250);
                                            f.beginRow();
                                            f.cellData(16, AppValues.CompanyName, "title2");
                                            f.endRow();
                                            f.beginRow();
                                            f.cellData(16, "Inventory Sales in Machines With Serials Report Between " + F + " to " + T, "title4");
                                            f.endRow();
                                            f.beginRow();
                                            f.cellRuler(16);
                                            f.endRow();
                                            f.beginRow();
                                            f.cellData(0, 0, 40, "S.No.", "coldatabold");
                                            f.cellData(0, 0, 120, "InvoiceDate", "coldatabold");
                                            f.cellData(0, 0, 130, "CustomerName", "Coldatabold");
                                            f.cellData(0, 0, 100, "Make", "Coldatabold");
                                            f.cellData(0, 0, 100, "Type", "Coldatabold");
                                            f.cellData(0, 0, 100, "Star", "Coldatabold");
                                            f.cellData(0, 0, 100, "Tonne", "Coldatabold");
                                            f.cellData(0, 0, 100, "Indoor Model", "Coldatabold");
                                            f.cellData(0, 0, 100, "Outdoor Model", "Coldatabold");
                                            f.cellData(0, 0, 100, "InDoorSerial", "Coldatabold");
                                            f.cellData(0, 0, 100, "OutDoorSerial", "Coldatabold");
                                            f.cellData(0, 0, 100, "Qty", "Coldatabold");
                                            f.cellData(0, 0, 100, "Rate", "Coldatabold");
                                            f.cellData(0, 0, 100, "Amount", "Coldatabold");
                                            f.cellData(0, 0, 40, "Tax", "Coldatabold");
                                            f.cellData(0, 0, 150, "Total", "colcurrencybold");
                                            f.endRow();
                                            f.beginRow();
                                            f.cellRuler(16);
                                            f.endRow();
                                            // As in the other sales report, the count restarts at
                                            // 7 after the five header rows.
                                            A4 = 7;
                                        }

                                        // Rows with a zero quantity are skipped. They add nothing
                                        // to the total or the serial numbers.
                                        amount = CF.CurrencyValue(dsRow["Qty"]);
                                        if ((amount != 0))
                                        {
                                            string invoicedate = CF.sqlDateOf(dsRow["InvoiceDate"]);
                                            f.beginRow();
                                            f.cellData(0, CF.stringOf(A5 + 1), "coldatasmall");
                                            f.cellDataNoWrap(0, invoicedate, "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["customerName"].ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["Brand"].ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["Type"].ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["Star"].ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["Tonne"].ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["Model"].ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["OutDoorModel"].ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["InDoorSerial"].ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, dsRow["OutDoorSerial"].ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, CF.CurrencyString(dsRow["Qty"]).ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, CF.CurrencyString(dsRow["Rate"]).ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, CF.CurrencyString(dsRow["Amount"]).ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, CF.CurrencyString(dsRow["Tax"]).ToString(), "coldatasmall");
                                            f.cellDataNoWrap(0, CF.CurrencyString(dsRow["Total"]).ToString(), "colcurrency");
                                            // testtotalamount is the running sum of the
                                            // SQL-computed Total column over printed rows.
                                            // totalamount holds that sum after it passes through
                                            // CF.CurrencyValue and is what the footer shows.
                                            testtotalamount = testtotalamount + CF.CurrencyValue(dsRow["Total"]);
                                            totalamount = CF.CurrencyValue(testtotalamount);

                                            f.endRow();
                                            A4 = A4 + 1;
                                            A5 = A5 + 1;
                                        }
                                        // A page is closed once the limit is passed while fewer
                                        // rows have been printed than the result holds. The next
                                        // printed row then opens a new table with a header.
                                        if ((A4 > AppValues.A4MaxRow && A5 < ds.Tables[0].Rows.Count))
                                        {
                                            f.endTable();
                                            f.PageBreak();
                                        }

                                        progressIncrement();
                                        
                                        
                                    }
                                    // The footer uses fifteen spanned columns and puts the grand
                                    // total in the sixteenth, under the Total column. These rows
                                    // are added to the table left open on the last page.
                                    f.beginRow();
                                    f.cellData(15, "&nbsp;", "coldatabold");
                                    f.cellRuler(1);
                                    f.endRow();
                                    f.beginRow();
                                    f.cellData(15, "Total", "rowheadcenter");
                                    f.cellDataNoWrap(0, CF.CurrencyString(totalamount), "colcurrencybold");
                                    f.endRow();
                                    
                                    // The table is closed before end and Show, so that the viewer
                                    // has the complete report.
                                    f.endTable();

                                    f.end();
                                    f.Show();
                                }
                            }
                        }
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
	    }
    }
}
