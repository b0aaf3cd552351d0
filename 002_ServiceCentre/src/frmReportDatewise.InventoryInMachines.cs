/*
 * Builds three stock reports: machine stock by indoor and outdoor model, material stock with
 * serial numbers, and machine stock with serial numbers. Each method builds a SQL string from the
 * brand list and the CSV check box. It then either passes the query text to
 * ReportEngine.SaveAsCSV, or runs it through BusinessLayer.fillDataset and writes rows into a new
 * frmRepoViewer. Calls to the viewer nest strictly: begin, then beginTable, beginRow, cells,
 * endRow and endTable, with PageBreak between tables, and finally end and Show. A row counter,
 * started above AppValues.A4MaxRow, forces a page header on the first row and after each break;
 * zero-balance rows are skipped and not numbered.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using CrystalDecisions;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace ServiceCentre
{
    public partial class frmReportDatewise : Form
    {
        /// <summary>
        /// Lists machines whose purchased minus sold quantity is non-zero, first by indoor model
        /// and then by outdoor model, in one viewer. The brand filter applies only to the indoor
        /// query; the outdoor query always covers every brand. In CSV mode only the indoor query is
        /// exported, and no viewer is built.
        /// </summary>
        private void reportInventoryinMac()
        {
            string PickupsBefore = CF.sqlDateOf(this.dateFrom.Value);
            string PickupsAfter = CF.sqlDateOf(this.dateTo.Value);

            int row = 0;
            string stringComb = "";
            string stringWhere1 = "";
            string stringOrderBy = "";

            // Qty is computed in SQL as purchased minus sold per model, so 7 purchased and 4 sold
            // gives 3. MacPurQty and MacSaleQty are selected, but only Qty is read below.
            stringComb = "select Brand,Type,Star,Tonne,model,dbo.fnPurchasedQty_ForMachines(Model) as MacPurQty,\r\n                        dbo.fnMacSalesQty(Model) as MacSaleQty,(dbo.fnPurchasedQty_ForMachines(Model)-dbo.fnMacSalesQty(Model)) as Qty  \r\n                       from GroupingMachines  ";
            // Choosing ALL leaves the WHERE clause empty, so every row of GroupingMachines is
            // included.
            if (lstBrandName.Text != "ALL")
            {
                // Single quotes in the brand are doubled so the value stays inside the SQL
                // literal; a brand typed as A'B becomes 'A''B'.
                stringWhere1 = " Where Brand='" + lstBrandName.Text.Replace("'", "''") + "'";
            }
            
            stringOrderBy = " ORDER BY model";
            // WHERE is placed before ORDER BY, so an empty filter string still leaves a valid
            // statement.
            stringComb += stringWhere1 + stringOrderBy;

            if (chkSaveAsCSV.Checked)
            {
                using (ReportEngine re = new ReportEngine())
                {
                    // The SQL text is passed rather than a filled DataSet, so this path has no
                    // empty-result check and shows no message.
                    re.SaveAsCSV("InventoryReport", stringComb, "Report of Inventory");
                }
            }
            else
            {
                frmRepoViewer f = new frmRepoViewer();
                f.MdiParent = this.MdiParent;
                // The width and begin are set before any table is written; every later beginTable
                // and endTable pair sits between begin and end.
                f.ReportWidth = 900;
                f.begin();
                // Starting one past A4MaxRow makes the first loop pass print the page header
                // before any data row.
                row = AppValues.A4MaxRow + 1;
                float Balance = 0.0f;

                using (BusinessLayer bl = new BusinessLayer())
                {
                    // When the indoor query returns no table or no rows, the whole indoor block,
                    // with its end and Show calls, is skipped, and the outdoor section below still
                    // writes into the same viewer.
                    DataSet dsCustomers = bl.fillDataset(stringComb);
                    // i counts printed rows only and drives both the S.No. column and the
                    // page-break test. It is not reset before the outdoor section.
                    int i = 0;
                    if (dsCustomers.Tables.Count > 0 && dsCustomers.Tables[0].Rows.Count > 0)
                    {
                        reportInProgress();
                        progressReset(dsCustomers.Tables[0].Rows.Count);

                        foreach (DataRow dr in dsCustomers.Tables[0].Rows)
                        {
                            // True on the first row and after each page break. It reopens a table
                            // with the company name, titles, rulers and the seven column captions.
                            if (row > AppValues.A4MaxRow)
                            {
                                f.beginTable(0, 1, 0, 550);
                                f.beginRow();
                                f.cellData(7, AppValues.CompanyName, "title2");
                                f.endRow();
                                f.beginRow();
                                f.cellData(7, "Inventory In Machines Report as on ", "title4");
                                f.endRow();
                                f.beginRow();
                                f.cellData(7, "InDoor Model ", "title5");
                                f.endRow();
                                f.beginRow();
                                f.cellRuler(7);
                                f.endRow();
                                f.beginRow();
                                f.cellData(0, 0, 40, "S.No.", "coldatabold");
                                f.cellData(0, 0, 100, "Make", "coldatabold");
                                f.cellData(0, 0, 150, "Type", "coldatabold");
                                f.cellData(0, 0, 150, "Star", "coldatabold");
                                f.cellData(0, 0, 150, "Tonne", "coldatabold");
                                f.cellData(0, 0, 150, "InDoor Model", "coldatabold");
                                f.cellData(0, 0, 80, "Qty", "rowheadright");
                                f.endRow();
                                f.beginRow();
                                f.cellRuler(7);
                                f.endRow();
                                // The header block counts as five lines, so data rows start at 5
                                // of the page budget.
                                row = 5;
                            }
                            // Rows with a zero balance are neither printed, numbered nor counted
                            // toward the page; negative balances are still printed.
                            Balance = CF.CurrencyValue(dr["Qty"]);
                            if (Balance != 0)
                            {
                                f.beginRow();
                                f.cellData(0, CF.stringOf(i + 1), "coldatasmall");
                                // DataRow column lookup falls back to a case-insensitive match, so
                                // "brand" reads the Brand column.
                                f.cellDataNoWrap(0, dr["brand"].ToString(), "coldatasmall");
                                f.cellDataNoWrap(0, dr["Type"].ToString(), "coldatasmall");
                                f.cellDataNoWrap(0, dr["Star"].ToString(), "coldatasmall");
                                // Tonne goes through the same CurrencyString helper used for the
                                // quantity column.
                                f.cellDataNoWrap(0, CF.CurrencyString(dr["Tonne"]), "coldatasmall");
                                f.cellDataNoWrap(0, dr["Model"].ToString(), "coldatasmall");
                                f.cellDataNoWrap(0, CF.CurrencyString(Balance), "colcurrency");
                                f.endRow();
                                row = row + 1;
                                i = i + 1;
                            }
                            // When the page budget is exceeded, the table is closed and a break
                            // inserted; the next pass still sees row above A4MaxRow and opens a
                            // fresh table with headers. Because i counts only printed rows,
                            // skipped zero-balance rows keep i below the row count.
                            if (row > AppValues.A4MaxRow && i < dsCustomers.Tables[0].Rows.Count)
                            {
                                f.endTable();
                                f.PageBreak();
                            }
                            progressIncrement();
                        }

                        // If the last pass closed the table and broke the page, a new table is
                        // opened so the endTable below has an open table to close.
                        if (row > AppValues.A4MaxRow && i < dsCustomers.Tables[0].Rows.Count)
                            f.beginTable(0, 1, 0, 550);
                        f.endTable();
                        // end finishes the indoor document, and Show displays the viewer as a
                        // child of this form's MDI parent.
                        f.end();
                        f.Show();
                    }

                    // Outdoor section: the same purchased-minus-sold balance, computed per
                    // OutDoorModel by its own functions, with no brand filter.
                    stringComb = "select Brand,Type,Star,Tonne,OutDoorModel,\r\ndbo.fnMacPurchaseODModelQty(OutDoorModel) as MacPurQty,\r\ndbo.fnMacSalesODModelQty(OutDoorModel) as MacSaleQty,\r\n(dbo.fnMacPurchaseODModelQty(OutDoorModel)-dbo.fnMacSalesODModelQty(OutDoorModel)) as Qty \r\nfrom GroupingMachines   ORDER BY OutDoorModel";
                    // The same BusinessLayer instance runs the outdoor query, and its result
                    // replaces the indoor DataSet in dsCustomers.
                    dsCustomers = bl.fillDataset(stringComb);
                    row = 0;
                    // Resetting past A4MaxRow forces a new table and the outdoor header on the
                    // first outdoor row.
                    row = AppValues.A4MaxRow + 1;
                    if (dsCustomers.Tables.Count > 0 && dsCustomers.Tables[0].Rows.Count > 0)
                    {
                        // This ruler row is written after the indoor section's end call and before
                        // the outdoor loop opens its first table.
                        f.beginRow();
                        f.cellRuler(10);
                        f.endRow();
                        reportInProgress();
                        progressReset(dsCustomers.Tables[0].Rows.Count);
                        foreach (DataRow dr in dsCustomers.Tables[0].Rows)
                        {
                            // The outdoor header has no company name or report title; it starts
                            // with the OutDoor Model caption.
                            if (row > AppValues.A4MaxRow)
                            {
                                f.beginTable(0, 1, 0, 550);
                                f.beginRow();
                                f.cellData(7, "OutDoor Model ", "title5");
                                f.endRow();
                                f.beginRow();
                                f.cellRuler(7);
                                f.endRow();
                                f.beginRow();
                                f.cellData(0, 0, 40, "S.No.", "coldatabold");
                                f.cellData(0, 0, 100, "Make", "coldatabold");
                                f.cellData(0, 0, 150, "Type", "coldatabold");
                                f.cellData(0, 0, 150, "Star", "coldatabold");
                                f.cellData(0, 0, 150, "Tonne", "coldatabold");
                                f.cellData(0, 0, 150, "OutDoor Model", "coldatabold");
                                f.cellData(0, 0, 80, "Qty", "rowheadright");
                                f.endRow();
                                f.beginRow();
                                f.cellRuler(7);
                                f.endRow();
                                row = 5;
                            }
                            Balance = CF.CurrencyValue(dr["Qty"]);
                            if (Balance != 0)
                            {
                                f.beginRow();
                                // Since i carries over from the indoor loop, the first outdoor row
                                // is numbered one past the last indoor row. The break test
                                // compares that combined count with the outdoor row count.
                                f.cellData(0, CF.stringOf(i + 1), "coldatasmall");
                                f.cellDataNoWrap(0, dr["brand"].ToString(), "coldatasmall");
                                f.cellDataNoWrap(0, dr["Type"].ToString(), "coldatasmall");
                                f.cellDataNoWrap(0, dr["Star"].ToString(), "coldatasmall");
                                f.cellDataNoWrap(0, CF.CurrencyString(dr["Tonne"]), "coldatasmall");
                                f.cellDataNoWrap(0, dr["OutDoorModel"].ToString(), "coldatasmall");
                                f.cellDataNoWrap(0, CF.CurrencyString(Balance), "colcurrency");
                                f.endRow();
                                row = row + 1;
                                i = i + 1;
                            }
                            if (row > AppValues.A4MaxRow && i < dsCustomers.Tables[0].Rows.Count)
                            {
                                f.endTable();
                                f.PageBreak();
                            }
                            progressIncrement();
                        }

                        if (row > AppValues.A4MaxRow && i < dsCustomers.Tables[0].Rows.Count)
                            f.beginTable(0, 1, 0, 550);
                        f.endTable();
                        // The outdoor section closes with its own end and Show calls on the same
                        // viewer instance f.
                        f.end();
                        f.Show();
                    }
                    else
                    {
                        // This message depends only on the outdoor query; an empty indoor result
                        // alongside outdoor rows shows no message.
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }
        }

        /// <summary>
        /// Reports material stock, where balance is purchased minus used plus sold, and follows
        /// each non-zero material with a grid of its serial numbers. The CSV branch left-joins
        /// serial tracking rows, so the export can carry one line per serial rather than one per
        /// material. The viewer branch fetches serials per material with a second call, chosen by
        /// whether any quantity was used.
        /// </summary>
        private void reportInventoryWithSerials()
        {
            string PickupsBefore = CF.sqlDateOf(this.dateFrom.Value);
            string PickupsAfter = CF.sqlDateOf(this.dateTo.Value);

            int row = 0;
            string stringComb = "";
            string stringWhere1 = "";
            string stringOrderBy = "";

            if (chkSaveAsCSV.Checked)
            {
                // The LEFT JOIN keeps materials that have no matching MaterialTrack row and
                // returns a null MatSerial for them. Only track rows of type 1 are joined, and
                // NOLOCK reads the table without taking shared locks.
                stringComb = "\r\nselect Mat.matcode,Description,mk.MatSerial,SaleRate,dbo.fnPurchasedqty(Mat.matcode) as PurQty\r\n,(dbo.fninvoicedqty(Mat.matcode) + dbo.fnusedqty(Mat.matcode)) as UsedQty, (dbo.fnsoldqty(Mat.matcode)+dbo.fnMaterialUsedForProductionQty(Mat.matcode)) AS SoldQty\r\nfrom Materials Mat\r\nLeft Join MaterialTrack mk (NOLOCK) on mk.MatCode = Mat.MatCode And mk.TrackType in(1) \r\n";
                // 1=1 is always true, so this WHERE filters nothing; it only sits between the FROM
                // and ORDER BY pieces.
                stringWhere1 = " WHERE 1=1 ";
                stringComb = stringComb + stringWhere1;
                stringOrderBy = " ORDER BY Description";
                stringComb = stringComb + stringOrderBy;

                using (BusinessLayer bl = new BusinessLayer())
                {
                    DataSet dsItems = bl.fillDataset(stringComb);
                    // The query is run here only to test for rows; when there are none, a message
                    // is shown and nothing is exported.
                    if (dsItems.Tables.Count > 0 && dsItems.Tables[0].Rows.Count > 0)
                    {
                        using (ReportEngine re = new ReportEngine())
                        {
                            // SaveAsCSV receives the SQL text rather than dsItems.
                            re.SaveAsCSV("InventoryReport", stringComb, "Report of Inventory");
                        }
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }
            else
            {
                // The viewer query has no serial join and returns one row per material, ordered by
                // code. Purchased, used and sold quantities come back separately, and the balance
                // is computed in C# below.
                stringComb = "\r\nselect matcode,Description,SaleRate,dbo.fnPurchasedqty(matcode) as PurQty\r\n,(dbo.fninvoicedqty(matcode) + dbo.fnusedqty(matcode)) as UsedQty, (dbo.fnsoldqty(matcode)+dbo.fnMaterialUsedForProductionQty(matcode)) AS SoldQty\r\nfrom Materials \r\n";
                stringWhere1 = " WHERE 1=1 ";
                stringComb = stringComb + stringWhere1;
                stringOrderBy = " ORDER BY matcode";
                stringComb = stringComb + stringOrderBy;
                
                frmRepoViewer f = new frmRepoViewer();
                f.MdiParent = this.MdiParent;
                // This report is narrower at 650, and its header row has four columns.
                f.ReportWidth = 650;
                f.begin();
                row = AppValues.A4MaxRow + 1;
                float Balance = 0.0f;
                string PrdValue;
                DataTable dt1;

                using (BusinessLayer bl = new BusinessLayer())
                {
                    DataSet dsItems = bl.fillDataset(stringComb);
                    int s = 0;
                    if (dsItems.Tables.Count > 0 && dsItems.Tables[0].Rows.Count > 0)
                    {
                        reportInProgress();
                        progressReset(dsItems.Tables[0].Rows.Count);

                        foreach (DataRow dr in dsItems.Tables[0].Rows)
                        {
                            // Runs for the first material and after each page break, reopening a
                            // table with the company name, today's short date and the four
                            // captions.
                            if (row > AppValues.A4MaxRow)
                            {
                                f.beginTable(0, 1, 0, 550);
                                f.beginRow();
                                f.cellData(4, AppValues.CompanyName, "title2");
                                f.endRow();
                                f.beginRow();
                                f.cellData(4, "Inventory Report as on " + DateTime.Now.ToShortDateString(), "title4");
                                f.endRow();
                                f.beginRow();
                                f.cellRuler(4);
                                f.endRow();
                                f.beginRow();
                                f.cellData(0, 0, 40, "S.No.", "coldatabold");
                                f.cellData(0, 0, 100, "Code", "coldatabold");
                                f.cellData(0, 0, 200, "Material", "coldatabold");
                                f.cellData(0, 0, 80, "Qty", "rowheadright");
                                f.endRow();
                                f.beginRow();
                                f.cellRuler(6);
                                f.endRow();
                                row = 5;
                            }

                            // Balance = PurQty - (UsedQty + SoldQty); 10 purchased, 2 used and 3
                            // sold leave 5. A result of 0 hides the material and its serials.
                            Balance = CF.CurrencyValue(dr["PurQty"]) - (CF.CurrencyValue(dr["UsedQty"]) + CF.CurrencyValue(dr["SoldQty"]));
                            if (Balance != 0)
                            {
                                f.beginRow();
                                f.cellData(0, CF.stringOf(s + 1), "coldatasmall");
                                f.cellDataNoWrap(0, dr["MatCode"].ToString(), "coldatasmall");

                                // A <br> is appended to the description, which goes into a
                                // top-aligned cell 150 wide, before the quantity cell.
                                PrdValue = dr["Description"].ToString() + "<br>";
                                f.cellData("Top", "", 0, 150, PrdValue, "coldatasmall");
                                f.cellDataNoWrap(0, CF.CurrencyString(Balance), "colcurrency");
                                f.endRow();

                                // Materials with no used quantity take serials from
                                // getMaterialSerialsInStore, and any used quantity switches to
                                // getMaterialSerialsInStoreWithUsed. Both branches lay the serials
                                // out the same way.
                                if (CF.CurrencyValue(dr["UsedQty"]) == 0)
                                {
                                    dt1 = bl.getMaterialSerialsInStore(CF.stringOf(dr["MatCode"]));
                                    int k = 0;
                                    // A null or empty serial table writes no grid, but the row
                                    // counter still advances by two below.
                                    if (dt1 != null && dt1.Rows.Count > 0)
                                    {
                                        f.beginRow();
                                        // The serials go into a nested table placed in one cell
                                        // that spans the four columns of the outer table.
                                        f.beginCol(4);
                                        f.beginTable(1, 0, 0, 550);

                                        foreach (DataRow serialRow in dt1.Rows)
                                        {
                                            // k counts cells in the current grid row: a row opens
                                            // at k == 0 and closes after six serials. So 8 serials
                                            // give a full row of six and a second row of two.
                                            if (k == 0)
                                            {
                                                f.beginRow();
                                            }

                                            // Only the first column of each serial row is shown,
                                            // in a cell 92 wide.
                                            f.cellData(0, 0, 92, CF.stringOf(serialRow[0]), "coldatasmall");
                                            k = k + 1;
                                            if (k >= 6)
                                            {
                                                k = 0;
                                                f.endRow();
                                            }
                                        }
                                        // A partial last row is padded with &nbsp; cells up to
                                        // six, so 2 serials get 4 blank cells before the row is
                                        // closed.
                                        if (k > 0)
                                        {
                                            for (int j = k; j < 6; j++)
                                            {
                                                f.cellData(0, "&nbsp;", "coldatasmall");
                                            }
                                            f.endRow();
                                        }
                                        f.endTable();
                                        f.endCol();
                                        f.endRow();
                                    }
                                    // Each printed material counts as two page lines, whatever its
                                    // number of serial rows; s advances for numbering and for the
                                    // break test.
                                    row = row + 2;
                                    s = s + 1;
                                }
                                else
                                {
                                    // Same grid layout as the branch above, using the list that
                                    // getMaterialSerialsInStoreWithUsed returns.
                                    dt1 = bl.getMaterialSerialsInStoreWithUsed(CF.stringOf(dr["MatCode"]));
                                    int l = 0;
                                    if (dt1 != null && dt1.Rows.Count > 0)
                                    {
                                        f.beginRow();
                                        f.beginCol(4);
                                        f.beginTable(1, 0, 0, 550);

                                        foreach (DataRow serialRow in dt1.Rows)
                                        {
                                            if (l == 0)
                                            {
                                                f.beginRow();
                                            }

                                            f.cellData(0, 0, 92, CF.stringOf(serialRow[0]), "coldatasmall");
                                            l = l + 1;
                                            if (l >= 6)
                                            {
                                                l = 0;
                                                f.endRow();
                                            }
                                        }
                                        // Padding rule as above: l cells filled, so 6 - l blank
                                        // cells are added.
                                        if (l > 0)
                                        {
                                            for (int i = l; i < 6; i++)
                                            {
                                                f.cellData(0, "&nbsp;", "coldatasmall");
                                            }
                                            f.endRow();
                                        }
                                        f.endTable();
                                        f.endCol();
                                        f.endRow();
                                    }
                                    row = row + 2;
                                    s = s + 1;
                                }
                            }
                            // When the page budget is exceeded and s is below the material count,
                            // the outer table is closed and a page break inserted; the next pass
                            // reopens it with headers.
                            if (row > AppValues.A4MaxRow && s < dsItems.Tables[0].Rows.Count)
                            {
                                f.endTable();
                                f.PageBreak();
                            }
                            progressIncrement();
                        }

                        // When the last pass broke the page, a table is reopened so the closing
                        // ruler and endTable have a table to sit in.
                        if (row > AppValues.A4MaxRow && s < dsItems.Tables[0].Rows.Count)
                            f.beginTable(0, 1, 0, 550);
                        // A closing ruler is written after the last material, before the table and
                        // the document are ended.
                        f.beginRow();
                        f.cellRuler(4);
                        f.endRow();
                        f.endTable();
                        f.end();
                        f.Show();
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }
        }

        /// <summary>
        /// Machine stock by indoor and then outdoor model, like the plain machine report, but each
        /// non-zero model is followed by a grid of its serials in store. In CSV mode the SQL itself
        /// packs the serials into one text column, and only the indoor query is exported. The
        /// viewer is 1200 wide, and its tables are 950 wide.
        /// </summary>
        private void reportInventoryInMacWithSerials()
        {
            string PickupsBefore = CF.sqlDateOf(this.dateFrom.Value);
            string PickupsAfter = CF.sqlDateOf(this.dateTo.Value);

            int row = 0;
            string stringComb = "";
            string stringWhere1 = "";
            string stringOrderBy = "";

            if (chkSaveAsCSV.Checked)
            {
                // The subquery joins distinct '/indoor,outdoor' pairs from MachineSerial whose
                // indoor serial is not in MachineSaleSerial for the same model, using FOR XML
                // PATH(''). SUBSTRING from position 2 drops the leading slash and keeps at most
                // 1000 characters, so pairs A,B and C,D become A,B/C,D.
                stringComb = "select Brand,Type,Star,Tonne,model, \r\n                        substring(( select DISTINCT '/'+MacSerialInDoor+','+MacSerialOutDoor AS [text()] from MachineSerial where ModelNo=model \r\n                        and MacSerialInDoor Not in(select  MacSerialInDoor from MachineSaleSerial where ModelNo=model )For XML PATH ('')), 2, 1000) as Serial,\r\n                        dbo.fnPurchasedQty_ForMachines(Model) as MacPurQty,\r\n                        dbo.fnMacSalesQty(Model) as MacSaleQty,(dbo.fnPurchasedQty_ForMachines(Model)-dbo.fnMacSalesQty(Model)) \r\n                        as Qty from GroupingMachines";

                if (lstBrandName.Text != "ALL")
                {
                    // The brand filter here applies to both the CSV and viewer queries, but never
                    // to the outdoor section.
                    stringWhere1 = " Where Brand='" + lstBrandName.Text.Replace("'", "''") + "'";
                }

                stringOrderBy = " ORDER BY model";
                stringComb += stringWhere1 + stringOrderBy;

                using (BusinessLayer bl = new BusinessLayer())
                {
                    DataSet dsItems = bl.fillDataset(stringComb);
                    // On this CSV path rows are checked first, and a message is shown when none
                    // match.
                    if (dsItems.Tables.Count > 0 && dsItems.Tables[0].Rows.Count > 0)
                    {
                        using (ReportEngine re = new ReportEngine())
                        {
                            re.SaveAsCSV("InventoryReport", stringComb, "Report of Inventory");
                        }
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }
            else
            {
                // The viewer query has no Serial column; serials are fetched per model by
                // getIDMacSerialsInStore inside the loop.
                stringComb = "select Brand,Type,Star,Tonne,model,dbo.fnPurchasedQty_ForMachines(Model) as MacPurQty,\r\n                        dbo.fnMacSalesQty(Model) as MacSaleQty,(dbo.fnPurchasedQty_ForMachines(Model)-dbo.fnMacSalesQty(Model)) as Qty \r\n                        from GroupingMachines";

                if (lstBrandName.Text != "ALL")
                {
                    stringWhere1 = " Where Brand='" + lstBrandName.Text.Replace("'", "''") + "'";
                }
                
                stringOrderBy = " ORDER BY model";
                stringComb += stringWhere1 + stringOrderBy;

                frmRepoViewer f = new frmRepoViewer();
                f.MdiParent = this.MdiParent;
                f.ReportWidth = 1200;
                f.begin();
                row = AppValues.A4MaxRow + 1;
                float Balance = 0.0f;
                DataTable dt1;

                using (BusinessLayer bl = new BusinessLayer())
                {
                    DataSet dsInvInMac = bl.fillDataset(stringComb);
                    // i numbers printed indoor models and is reset to 0 before the outdoor
                    // section.
                    int i = 0;

                    if (dsInvInMac.Tables.Count > 0 && dsInvInMac.Tables[0].Rows.Count > 0)
                    {
                        reportInProgress();
                        progressReset(dsInvInMac.Tables[0].Rows.Count);

                        foreach (DataRow dr in dsInvInMac.Tables[0].Rows)
                        {
                            // Runs for the first model and after each page break, reopening a
                            // 950-wide table with the titles and the seven captions.
                            if (row > AppValues.A4MaxRow)
                            {
                                f.beginTable(0, 1, 0, 950);
                                f.beginRow();
                                f.cellData(7, AppValues.CompanyName, "title2");
                                f.endRow();
                                f.beginRow();
                                f.cellData(7, "Inventory In Machines With Serials Report as on ", "title4");
                                f.endRow();
                                f.beginRow();
                                f.cellData(7, "InDoor Model ", "title5");
                                f.endRow();
                                f.beginRow();
                                f.cellRuler(7);
                                f.endRow();
                                f.beginRow();
                                f.cellData(0, 0, 40, "S.No.", "coldatabold");
                                f.cellData(0, 0, 100, "Make", "coldatabold");
                                f.cellData(0, 0, 100, "Type", "coldatabold");
                                f.cellData(0, 0, 100, "Star", "coldatabold");
                                f.cellData(0, 0, 100, "Tonne", "coldatabold");
                                f.cellData(0, 0, 100, "InDoor Model", "coldatabold");
                                f.cellData(0, 0, 80, "Qty", "coldatabold");
                                f.endRow();
                                f.beginRow();
                                f.cellRuler(7);
                                f.endRow();
                                row = 5;
                            }
                            // Qty is the SQL purchased-minus-sold figure; zero rows are skipped
                            // along with their serial grid.
                            Balance = CF.CurrencyValue(dr["Qty"]);
                            if (Balance != 0)
                            {
                                f.beginRow();
                                f.cellData(0, CF.stringOf(i + 1), "coldatasmall");
                                f.cellDataNoWrap(0, dr["Brand"].ToString(), "coldatasmall");
                                f.cellDataNoWrap(0, dr["Type"].ToString(), "coldatasmall");
                                f.cellDataNoWrap(0, dr["Star"].ToString(), "coldatasmall");
                                f.cellDataNoWrap(0, CF.CurrencyString(dr["Tonne"]), "coldatasmall");
                                f.cellDataNoWrap(0, dr["Model"].ToString(), "coldatasmall");
                                f.cellDataNoWrap(0, CF.CurrencyString(Balance), "coldatasmall");
                                f.endRow();

                                // One serial query runs for each printed model; the grid below
                                // sits in a cell spanning all seven columns.
                                dt1 = bl.getIDMacSerialsInStore(CF.stringOf(dr["Model"]));
                                int k = 0;
                                if (dt1 != null && dt1.Rows.Count > 0)
                                {
                                    f.beginRow();
                                    f.beginCol(7);
                                    f.beginTable(1, 0, 0, 950);

                                    foreach (DataRow serialRow in dt1.Rows)
                                    {
                                        // j-style counter k: a grid row opens at 0 and closes
                                        // after six serials, so 13 serials make rows of 6, 6 and
                                        // 1.
                                        if (k == 0)
                                        {
                                            f.beginRow();
                                        }
                                        f.cellData(0, 0, 92, CF.stringOf(serialRow[0]), "coldatasmall");
                                        k = k + 1;
                                        if (k >= 6)
                                        {
                                            k = 0;
                                            f.endRow();
                                        }
                                    }
                                    // The last partial row is padded to six cells; 1 serial gets 5
                                    // blank cells.
                                    if (k > 0)
                                    {
                                        for (int h = k; h < 6; h++)
                                        {
                                            f.cellData(0, "&nbsp;", "coldatasmall");
                                        }
                                        f.endRow();
                                    }
                                    f.endTable();
                                    f.endCol();
                                    f.endRow();
                                }
                                // Each printed model counts as two page lines, whatever the number
                                // of serial rows.
                                row = row + 2;
                                i = i + 1;
                            }
                            // Closes the table and breaks the page once the budget is exceeded
                            // while i is below the model count; the next pass reopens a table with
                            // headers.
                            if (row > AppValues.A4MaxRow && i < dsInvInMac.Tables[0].Rows.Count)
                            {
                                f.endTable();
                                f.PageBreak();
                            }
                            progressIncrement();
                        }
                        // Reopens a table after a final page break so the closing ruler and
                        // endTable stay balanced.
                        if (row > AppValues.A4MaxRow && i < dsInvInMac.Tables[0].Rows.Count)
                            f.beginTable(0, 1, 0, 950);
                        f.beginRow();
                        f.cellRuler(7);
                        f.endRow();
                        f.endTable();
                        f.end();
                        f.Show();
                    }

                    // Outdoor section, with no brand filter; serials come from
                    // getODMacSerialsInStore, keyed by OutDoorModel.
                    stringComb = "select Brand,Type,Star,Tonne,OutDoorModel,\r\ndbo.fnMacPurchaseODModelQty(OutDoorModel) as MacPurQty,\r\ndbo.fnMacSalesODModelQty(OutDoorModel) as MacSaleQty,\r\n(dbo.fnMacPurchaseODModelQty(OutDoorModel)-dbo.fnMacSalesODModelQty(OutDoorModel)) as Qty \r\nfrom GroupingMachines   ORDER BY OutDoorModel";
                    dsInvInMac = bl.fillDataset(stringComb);
                    // Outdoor numbering restarts at 1, and the break test uses only outdoor rows.
                    i = 0;

                    {
                        if (dsInvInMac.Tables.Count > 0 && dsInvInMac.Tables[0].Rows.Count > 0)
                        {
                            // The separating ruler is written before the outdoor loop opens its
                            // first table.
                            f.beginRow();
                            f.cellRuler(10);
                            f.endRow();
                            // Set after the ruler, so the first outdoor row opens a new table with
                            // the full header, company name included.
                            row = AppValues.A4MaxRow + 1;
                            reportInProgress();
                            progressReset(dsInvInMac.Tables[0].Rows.Count);
                            foreach (DataRow dr in dsInvInMac.Tables[0].Rows)
                            {
                                if (row > AppValues.A4MaxRow)
                                {
                                    f.beginTable(0, 1, 0, 950);
                                    f.beginRow();
                                    f.cellData(7, AppValues.CompanyName, "title2");
                                    f.endRow();
                                    f.beginRow();
                                    f.cellData(7, "Inventory In Machines With Serials Report as on ", "title4");
                                    f.endRow();
                                    f.beginRow();
                                    f.cellData(7, "OutDoor Model ", "title5");
                                    f.endRow();
                                    f.beginRow();
                                    f.cellRuler(7);
                                    f.endRow();
                                    f.beginRow();
                                    f.cellData(0, 0, 40, "S.No.", "coldatabold");
                                    f.cellData(0, 0, 100, "Make", "coldatabold");
                                    f.cellData(0, 0, 100, "Type", "coldatabold");
                                    f.cellData(0, 0, 100, "Star", "coldatabold");
                                    f.cellData(0, 0, 100, "Tonne", "coldatabold");
                                    f.cellData(0, 0, 100, "OutDoor Model", "coldatabold");
                                    f.cellData(0, 0, 80, "Qty", "coldatabold");
                                    f.endRow();
                                    f.beginRow();
                                    f.cellRuler(7);
                                    f.endRow();
                                    row = 5;
                                }
                                // Same balance rule as the indoor loop: only models with non-zero
                                // Qty are printed.
                                Balance = CF.CurrencyValue(dr["Qty"]);
                                if (Balance != 0)
                                {
                                    f.beginRow();
                                    f.cellData(0, CF.stringOf(i + 1), "coldatasmall");
                                    f.cellDataNoWrap(0, dr["Brand"].ToString(), "coldatasmall");
                                    f.cellDataNoWrap(0, dr["Type"].ToString(), "coldatasmall");
                                    f.cellDataNoWrap(0, dr["Star"].ToString(), "coldatasmall");
                                    f.cellDataNoWrap(0, CF.CurrencyString(dr["Tonne"]), "coldatasmall");
                                    f.cellDataNoWrap(0, dr["OutDoorModel"].ToString(), "coldatasmall");
                                    f.cellDataNoWrap(0, CF.CurrencyString(Balance), "coldatasmall");
                                    f.endRow();

                                    // The outdoor serials for this model fill a nested grid six
                                    // cells wide, laid out like the indoor grid.
                                    dt1 = bl.getODMacSerialsInStore(CF.stringOf(dr["OutDoorModel"]));
                                    int j = 0;
                                    if (dt1 != null && dt1.Rows.Count > 0)
                                    {
                                        f.beginRow();
                                        f.beginCol(7);
                                        f.beginTable(1, 0, 0, 950);
                                        foreach (DataRow serialRow in dt1.Rows)
                                        {
                                            if (j == 0)
                                            {
                                                f.beginRow();
                                            }
                                            f.cellData(0, 0, 92, CF.stringOf(serialRow[0]), "coldatasmall");
                                            j = j + 1;
                                            if (j >= 6)
                                            {
                                                j = 0;
                                                f.endRow();
                                            }
                                        }
                                        // Pads the last outdoor grid row to six cells, so 4
                                        // serials get 2 blank cells.
                                        if (j > 0)
                                        {
                                            for (int g = j; g < 6; g++)
                                            {
                                                f.cellData(0, "&nbsp;", "coldatasmall");
                                            }
                                            f.endRow();
                                        }
                                        f.endTable();
                                        f.endCol();
                                        f.endRow();
                                    }
                                    // Each printed outdoor model also counts as two page lines.
                                    row = row + 2;
                                    i = i + 1;
                                }
                                if (row > AppValues.A4MaxRow && i < dsInvInMac.Tables[0].Rows.Count)
                                {
                                    f.endTable();
                                    f.PageBreak();
                                }
                                progressIncrement();
                            }
                            // Reopens a table after a final page break, so the ruler and endTable
                            // below have a table to close.
                            if (row > AppValues.A4MaxRow && i < dsInvInMac.Tables[0].Rows.Count)
                                f.beginTable(0, 1, 0, 950);
                            f.beginRow();
                            f.cellRuler(7);
                            f.endRow();
                            f.endTable();
                            // The outdoor part is ended and shown with its own calls on the same
                            // viewer f.
                            f.end();
                            f.Show();
                        }
                        else
                        {
                            // Shown only when the outdoor query returns nothing, whatever the
                            // indoor result was.
                            BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                        }
                    }
                }
            }
        }
    }
}
