/*
 * Builds three date-range purchase reports for the report form: machine purchases, material
 * purchases, and material purchases with serial numbers. Each method reads the date pickers, the
 * material and brand lists and the branch checkbox, appends matching WHERE conditions to a fixed
 * SELECT, calls filterSupplier before the shared ReportFilter text is concatenated in, and loads
 * the result through BusinessLayer.fillDataset. With the CSV checkbox ticked the finished query
 * goes to ReportEngine.SaveAsCSV; otherwise rows are written into a frmRepoViewer, paginated by a
 * rowCount counter checked against AppValues.A4MaxRow, and closed with a grand total row. On the
 * drawn path an empty result shows an exclamation message instead.
 */
#region

using System;
using System.Data;
using System.Windows.Forms;

#endregion

namespace ServiceCentre
{
    public partial class frmReportDatewise : Form
    {

        /// <summary>
        /// Produces the machine purchase report with one line per MachineTransDetail row, carrying
        /// the machine's brand, type, star, tonne and both model columns, and a running Amount
        /// total at the end.
        /// </summary>
        private void reportMacPurchase()
        {
            string dfrom = CF.sqlDateOf(dateFrom.Value);
            string dto = CF.sqlDateOf(dateTo.Value);
            string materialCode = "";
            int rowCount = 0;

            // GroupingMachines is left-joined on the model number, so a detail row whose model has
            // no match still appears, with empty Brand, Type, Star, Tonne and model cells.
            // Suppliers is inner-joined, so a transaction whose supplier id has no Suppliers row
            // is dropped.
            string query =
                @"SELECT mt.TranId,mt.TranDate,mt.supplierid,mt.Ref1 as BillNum,mat.Brand,mat.Type,mat.Star,mat.Tonne,mat.Model,mat.OutDoorModel,mtd.Rate,
(isnull(mtd.Qty,0)*isnull(mtd.Rate,0)) as [Amount],isnull(mtd.Qty,0) as Qty,s.suppliername  
FROM  MachineTrans mt(NOLOCK) 
INNER JOIN MachineTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId 
left JOIN GroupingMachines mat(nolock) ON mat.Model=mtd.ModelNo 
INNER JOIN Suppliers s(NOLOCK) on s.SupplierId=mt.supplierid ";
            // BETWEEN includes both ends, so transactions dated exactly on the From or To day are
            // reported. The clause starts the WHERE, so every later condition is added with a
            // leading AND.
            string dFilter = " WHERE   mt.TranDate between '" + dfrom + "' AND '" + dto + "' ";
            // The material code is read from the list here, but no condition on it is added to
            // this machine query.
            if (CF.stringOf(lstMaterials.SelectedItem) != "ALL")
            {
                materialCode = CF.getCodeFromListBox(lstMaterials);
            }
            // Called before ReportFilter is concatenated into the query below, so whatever it
            // prepares is in place when that text is read.
            filterSupplier();
            if (chkThisBranch.Checked)
            {
                // Restricts rows to the current branch by comparing the branch derived from each
                // TranId with AppValues.BranchID.
                dFilter = dFilter + " AND dbo.fnGetBranchFromId(mt.TranId)=" + AppValues.BranchID;
            }

            string strFilter = "";
            // Single quotes in the brand are doubled so the value stays one SQL string literal,
            // e.g. A'B becomes 'A''B'. Because this compares a column from the left join, choosing
            // a brand also drops rows that have no GroupingMachines match.
            if (lstBrandName.Text != "ALL")
            {
                strFilter = " AND mat.Brand='" + lstBrandName.Text.Replace("'", "''") + "'";
            }
            // The order matters: the date and branch conditions come first, then ReportFilter,
            // then the brand condition, all after the FROM and joins and before ORDER BY.
            query = query + dFilter + ReportFilter + strFilter;
            query = query + " ORDER BY mt.TranDate,mt.TranId,mt.supplierid ";
            // The viewer is created and begun before the data is loaded; on the CSV and no-data
            // paths it is never shown.
            var report = new frmRepoViewer();
            report.MdiParent = this.MdiParent;
            report.ReportWidth = 1200;
            report.begin();
            // Starting one past the page limit makes the first data row open a table and print the
            // page header.
            rowCount = AppValues.A4MaxRow + 1;
            // double running total of the Amount column. Each Amount is Qty*Rate with nulls read as
            // 0, e.g. 3 x 250 = 750, and a null rate gives 0.
            double amount = 0;
            using (var bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(query);
                int i = 0;
                // Both checks are needed: a DataSet can come back with no tables, or with a table
                // that has no rows.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // The CSV export re-runs the finished query string inside ReportEngine rather
                    // than using the DataSet already loaded, then returns without drawing.
                    if (chkSaveAsCSV.Checked)
                    {
                        using (ReportEngine engine = new ReportEngine())
                        {
                            engine.SaveAsCSV(
                                @"Machine Purchase Report", query, "Report of Machine Purchase");
                        }
                        return;
                    }
                    reportInProgress();
                    progressReset(ds.Tables[0].Rows.Count);
                    // The progress bar is sized to the row count beforehand and advanced once per
                    // row, so it fills exactly when the loop ends.
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // True for the first row and after every page break, so each page gets its
                        // own table with the company name, the date range, rulers and the 13
                        // column headings.
                        if (rowCount > AppValues.A4MaxRow)
                        {
                            report.beginTable(0, 1, 0, 950);
                            report.beginRow();
                            report.cellData(13, AppValues.CompanyName, "title2");
                            report.endRow();
                            report.beginRow();
                            // The span of 13 matches the 13 heading cells below, so the title
                            // covers the full table width.
                            report.cellData(13,
                                "Machine Purchase Report between " + dateFrom.Value.ToShortDateString() + " and " +
                                dateTo.Value.ToShortDateString(), "title4");
                            report.endRow();
                            report.beginRow();
                            report.cellRuler(13);
                            report.endRow();
                            report.beginRow();
                            report.cellData(0, 0, 80, "Date", "coldatabold");
                            report.cellData(0, 0, 80, "Purchase Id ", "coldatabold");
                            report.cellData(0, 0, 150, "Supplier", "coldatabold");
                            report.cellData(0, 0, 80, "Bill No.", "coldatabold");

                            report.cellData(0, 0, 100, "Make", "coldatabold");
                            report.cellData(0, 0, 100, "Type", "coldatabold");
                            report.cellData(0, 0, 100, "Star", "coldatabold");
                            report.cellData(0, 0, 100, "Tonne", "coldatabold");
                            report.cellData(0, 0, 100, "InDoor Model", "coldatabold");
                            report.cellData(0, 0, 100, "OutDoor Model", "coldatabold");
                            report.cellData(0, 0, 80, "Qty", "rowheadright");
                            report.cellData(0, 0, 80, "Rate", "rowheadright");
                            report.cellData(0, 0, 100, "Amount", "rowheadright");
                            report.endRow();
                            report.beginRow();
                            report.cellRuler(13);
                            report.endRow();
                            rowCount = 5;
                        }
                        // The 13 cells follow the heading order. Text fields use ToString, so a
                        // DBNull value prints as an empty cell, and Qty, Rate and Amount are
                        // formatted as currency.
                        report.beginRow();
                        report.cellData(0, CF.dateTimeOf(dr["TranDate"]).ToShortDateString(), "coldatasmall");
                        report.cellData(0, CF.stringOf(dr["TranId"]), "coldatasmall");
                        report.cellDataNoWrap(0, dr["suppliername"].ToString(), "coldatasmall");
                        report.cellDataNoWrap(0, dr["BillNum"].ToString(), "coldatasmall");
                        report.cellDataNoWrap(0, dr["Brand"].ToString(), "coldatasmall");
                        report.cellDataNoWrap(0, dr["Type"].ToString(), "coldatasmall");
                        report.cellDataNoWrap(0, dr["Star"].ToString(), "coldatasmall");
                        report.cellDataNoWrap(0, dr["Tonne"].ToString(), "coldatasmall");
                        report.cellDataNoWrap(0, dr["Model"].ToString(), "coldatasmall");
                        report.cellDataNoWrap(0, dr["OutDoorModel"].ToString(), "coldatasmall");
                        report.cellDataNoWrap(0, CF.CurrencyString(dr["Qty"]), "colcurrency");
                        report.cellDataNoWrap(0, CF.CurrencyString(dr["Rate"]), "colcurrency");
                        report.cellDataNoWrap(0, CF.CurrencyString(dr["Amount"]), "colcurrency");
                        // The total accumulates the Amount column only, which the query computes
                        // per row as Qty times Rate.
                        amount = amount + CF.CurrencyValue(dr["Amount"]);
                        report.endRow();
                        rowCount++;
                        i = i + 1;
                        // A page ends once the limit is passed, but only if rows remain. The last
                        // page's table is left open so the total rows can be added to it before
                        // the final endTable.
                        if (rowCount > AppValues.A4MaxRow && i < ds.Tables[0].Rows.Count)
                        {
                            report.endTable();
                            report.PageBreak();
                        }
                        progressIncrement();
                    }
                    // A blank cell spanning 12 columns sits beside a one-column ruler, so a line
                    // is drawn only above the Amount column where the total appears.
                    report.beginRow();
                    report.cellData(12, "&nbsp;", "coldatabold");
                    report.cellRuler(1);
                    report.endRow();
                    report.beginRow();
                    // The label spans the first 12 columns, so the total lands in the 13th, the
                    // Amount column.
                    report.cellData(12, "Total", "rowheadright");
                    report.cellDataNoWrap(0, CF.CurrencyString(amount), "colcurrencybold");
                    report.endRow();
                    report.endTable();
                    report.end();
                    report.Show();

                }
                else
                {
                    // Reached when the query returns no table or no rows, whether or not CSV
                    // export was requested.
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    return;
                }
            }
        }

        /// <summary>
        /// Produces the material purchase report for receipt transactions, one line per detail row,
        /// and totals the NetAmount column rather than the computed Amount.
        /// </summary>
        private void reportMatPurchase()
        {
            string dfrom = CF.sqlDateOf(dateFrom.Value);
            string dto = CF.sqlDateOf(dateTo.Value);
            string materialCode = "";
            int rowCount = 0;
            // Amount is computed as QtyIn times Rate with nulls read as 0, while NetAmount is the
            // stored detail Amount and GSTax the stored Tax. Both are shown, e.g. 4 x 100 gives an
            // Amount of 400 beside whatever net figure was saved.
            string query =
                "SELECT mt.TranId,mt.TranDate,mt.supplierid,mt.Ref1 as BillNum,mat.Description,mtd.QtyIn,mtd.Rate,(isnull(mtd.QtyIn,0)*isnull(mtd.Rate,0)) as [Amount],mtd.Tax as GSTax,mtd.Amount as NetAmount,s.suppliername  FROM MaterialTrans mt(NOLOCK) INNER JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId INNER JOIN Materials mat(nolock) ON mat.MatCode=mtd.MatCode INNER JOIN Suppliers s(NOLOCK) on s.SupplierId=mt.supplierid";
            // TranType=0 limits rows to one kind of material transaction. The date range is
            // inclusive at both ends.
            string dFilter = " WHERE mt.TranType=0 AND mt.TranDate between '" + dfrom + "' AND '" + dto + "' ";
            if (CF.stringOf(lstMaterials.SelectedItem) != "ALL")
            {
                materialCode = CF.getCodeFromListBox(lstMaterials);
            }
            // An empty code means ALL was chosen or the list gave no code, and then no material
            // condition is added.
            if (materialCode != "")
            {
                dFilter = dFilter + " AND  mat.Matcode='" + materialCode.ToString().Replace("'", "''") + "'";
            }
            filterSupplier();
            if (chkThisBranch.Checked)
            {
                dFilter = dFilter + " AND dbo.fnGetBranchFromId(mt.TranId)=" + AppValues.BranchID;
            }
            query = query + dFilter + ReportFilter;
            query = query + " ORDER BY mt.TranDate,mt.TranId,mt.supplierid ";
            var report = new frmRepoViewer();
            report.MdiParent = this.MdiParent;
            report.ReportWidth = 1100;
            report.begin();
            rowCount = AppValues.A4MaxRow + 1;
            // Running total of NetAmount across every row, printed once after the loop.
            float amount = 0;
            using (var bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(query);
                int i = 0;
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    if (chkSaveAsCSV.Checked)
                    {
                        using (ReportEngine engine = new ReportEngine())
                        {
                            engine.SaveAsCSV(
                                @"Matrerial Purchase Report", query, "Report of Material Purchase");
                        }
                        return;
                    }
                    reportInProgress();
                    progressReset(ds.Tables[0].Rows.Count);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        // Opens a new table with the title, date range and 10 column headings
                        // whenever the page limit has been passed, including before the first row.
                        if (rowCount > AppValues.A4MaxRow)
                        {
                            report.beginTable(0, 1, 0, 950);
                            report.beginRow();
                            report.cellData(10, AppValues.CompanyName, "title2");
                            report.endRow();
                            report.beginRow();
                            report.cellData(10,
                                "Materials Purchase Report between " + dateFrom.Value.ToShortDateString() + " and " +
                                dateTo.Value.ToShortDateString(), "title4");
                            report.endRow();
                            report.beginRow();
                            report.cellRuler(10);
                            report.endRow();
                            report.beginRow();
                            report.cellData(0, 0, 80, "Date", "coldatabold");
                            report.cellData(0, 0, 80, "Purchase Id ", "coldatabold");
                            report.cellData(0, 0, 150, "Supplier", "coldatabold");
                            report.cellData(0, 0, 80, "Bill No.", "coldatabold");
                            report.cellData(0, 0, 100, "Material", "coldatabold");
                            report.cellData(0, 0, 80, "Qty", "rowheadright");
                            report.cellData(0, 0, 80, "Rate", "rowheadright");
                            report.cellData(0, 0, 100, "Amount", "rowheadright");
                            report.cellData(0, 0, 100, "GSTax", "rowheadright");
                            report.cellData(0, 0, 100, "NetAmount", "rowheadright");
                            report.endRow();
                            report.beginRow();
                            report.cellRuler(10);
                            report.endRow();
                            // Counts the header block as seven used lines, two more than the
                            // machine and serials reports, so fewer data rows fit on each page of
                            // this report.
                            rowCount = 7;
                        }
                        report.beginRow();
                        report.cellData(0, CF.dateTimeOf(dr["TranDate"]).ToShortDateString(), "coldatasmall");
                        report.cellData(0, CF.stringOf(dr["TranId"]), "coldatasmall");
                        report.cellDataNoWrap(0, dr["suppliername"].ToString(), "coldatasmall");
                        report.cellDataNoWrap(0, dr["BillNum"].ToString(), "coldatasmall");
                        report.cellDataNoWrap(0, dr["Description"].ToString(), "coldatasmall");
                        report.cellDataNoWrap(0, CF.CurrencyString(dr["QtyIn"]), "colcurrency");
                        report.cellDataNoWrap(0, CF.CurrencyString(dr["Rate"]), "colcurrency");
                        report.cellDataNoWrap(0, CF.CurrencyString(dr["Amount"]), "colcurrency");
                        report.cellDataNoWrap(0, CF.CurrencyString(dr["GSTax"]), "colcurrency");
                        report.cellDataNoWrap(0, CF.CurrencyString(dr["NetAmount"]), "colcurrency");
                        // NetAmount is summed even though the Amount column is also displayed, so
                        // the total matches the last column.
                        amount = amount + CF.CurrencyValue(dr["NetAmount"]);
                        report.endRow();
                        rowCount++;
                        i = i + 1;
                        // A page is closed and a break inserted only when more rows follow,
                        // leaving the last table open for the totals.
                        if (rowCount > AppValues.A4MaxRow && i < ds.Tables[0].Rows.Count)
                        {
                            report.endTable();
                            report.PageBreak();
                        }
                        progressIncrement();
                    }
                    // A blank cell spanning 9 columns plus a one-column ruler places the line
                    // above NetAmount, the 10th column.
                    report.beginRow();
                    report.cellData(9, "&nbsp;", "coldatabold");
                    report.cellRuler(1);
                    report.endRow();
                    report.beginRow();
                    // The label spans 9 columns so the total sits under NetAmount.
                    report.cellData(9, "Total", "rowheadcenter");
                    report.cellDataNoWrap(0, CF.CurrencyString(amount), "colcurrencybold");
                    report.endRow();
                    report.endTable();
                    report.end();
                    report.Show();

                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    return;
                }
            }
        }

        /// <summary>
        /// Produces the material purchase report with serial numbers: CSV export writes one row per
        /// tracked serial, while the screen view lists each purchase line followed by its serials
        /// in a grid of six per row.
        /// </summary>
        private void reportMatPurchaseSerials()
        {
            string dfrom = CF.sqlDateOf(dateFrom.Value);
            string dto = CF.sqlDateOf(dateTo.Value);
            string materialCode = "";
            int rowCount = 0;
            string query;
            // The two branches build different queries. Only the CSV query joins MaterialTrack, so
            // the export repeats purchase columns once per serial.
            if (chkSaveAsCSV.Checked)
            {
                // MaterialTrack rows are matched on both material code and InvoiceId equal to the
                // transaction id, tying each serial to the purchase line that brought it in.
                query =
                    "SELECT mt.TranId,mtd.Matcode,mt.TranDate,mt.supplierid,mt.Ref1 as BillNum,mat.Description,mk.MatSerial,mtd.QtyIn,mtd.Rate,(isnull(mtd.QtyIn,0)*isnull(mtd.Rate,0)) as [Amount],s.suppliername  FROM MaterialTrans mt(NOLOCK) INNER JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId INNER JOIN Materials mat(nolock) ON mat.MatCode=mtd.MatCode  INNER JOIN MaterialTrack mk(nolock) ON mk.MatCode = mtd.MatCode  And mt.TranId =mk.InvoiceId  INNER JOIN Suppliers s(NOLOCK) on s.SupplierId=mt.supplierid";
                // TrackType in (1) keeps only that kind of tracking row, and the MatCode equality
                // repeats the join condition.
                string dFilter = " WHERE mt.TranType=0 AND mk.MatCode = mtd.MatCode And mk.TrackType in (1) AND mt.TranDate between '" + dfrom + "' AND '" + dto + "' ";
                if (CF.stringOf(lstMaterials.SelectedItem) != "ALL")
                {
                    materialCode = CF.getCodeFromListBox(lstMaterials);
                }
                if (materialCode != "")
                {
                    dFilter = dFilter + " AND  mat.Matcode='" + materialCode.ToString().Replace("'", "''") + "'";
                }
                filterSupplier();
                if (chkThisBranch.Checked)
                {
                    dFilter = dFilter + " AND dbo.fnGetBranchFromId(mt.TranId)=" + AppValues.BranchID;
                }
                query = query + dFilter + ReportFilter;
                query = query + " ORDER BY mt.TranDate,mt.TranId,mt.supplierid ";
                using (var bl = new BusinessLayer())
                {
                    DataSet ds = bl.fillDataset(query);
                    // When the query returns no rows nothing is saved and, unlike the drawn path,
                    // no message is shown.
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        using (ReportEngine engine = new ReportEngine())
                        {
                            engine.SaveAsCSV(@"Material_Purchase", query, "Report of MaterialPurchase");
                        }
                    }
                }
            }
            else
            {
                // Same columns as the CSV query except MatSerial, giving one row per purchase
                // line; serials are fetched separately for each line below.
                query =
                    "SELECT mt.TranId,mtd.Matcode,mt.TranDate,mt.supplierid,mt.Ref1 as BillNum,mat.Description,mtd.QtyIn,mtd.Rate,(isnull(mtd.QtyIn,0)*isnull(mtd.Rate,0)) as [Amount],s.suppliername  FROM MaterialTrans mt(NOLOCK) INNER JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId INNER JOIN Materials mat(nolock) ON mat.MatCode=mtd.MatCode  INNER JOIN Suppliers s(NOLOCK) on s.SupplierId=mt.supplierid";
                string dFilter = " WHERE mt.TranType=0 AND mt.TranDate between '" + dfrom + "' AND '" + dto + "' ";
                if (CF.stringOf(lstMaterials.SelectedItem) != "ALL")
                {
                    materialCode = CF.getCodeFromListBox(lstMaterials);
                }
                if (materialCode != "")
                {
                    dFilter = dFilter + " AND  mat.Matcode='" + materialCode.ToString().Replace("'", "''") + "'";
                }
                filterSupplier();
                if (chkThisBranch.Checked)
                {
                    dFilter = dFilter + " AND dbo.fnGetBranchFromId(mt.TranId)=" + AppValues.BranchID;
                }
                query = query + dFilter + ReportFilter;
                query = query + " ORDER BY mt.TranDate,mt.TranId,mt.supplierid ";
                var report = new frmRepoViewer();
                report.MdiParent = this.MdiParent;

                report.ReportWidth = 900;
                report.begin();
                // Forces a header before the first row, as in the other two reports.
                rowCount = AppValues.A4MaxRow + 1;
                float amount = 0;
                using (var bl = new BusinessLayer())
                {
                    DataSet ds = bl.fillDataset(query);
                    int i = 0;
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        reportInProgress();
                        progressReset(ds.Tables[0].Rows.Count);
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            if (rowCount > AppValues.A4MaxRow)
                            {
                                report.beginTable(0, 1, 0, 750);
                                report.beginRow();
                                report.cellData(8, AppValues.CompanyName, "title2");
                                report.endRow();
                                report.beginRow();
                                report.cellData(8,
                                    "Materials Purchase Report between " + dateFrom.Value.ToShortDateString() + " and " +
                                    dateTo.Value.ToShortDateString(), "title4");
                                report.endRow();
                                report.beginRow();
                                report.cellRuler(8);
                                report.endRow();
                                report.beginRow();
                                report.cellData(0, 0, 80, "Date", "coldatabold");
                                report.cellData(0, 0, 80, "Purchase Id ", "coldatabold");
                                report.cellData(0, 0, 150, "Supplier", "coldatabold");
                                report.cellData(0, 0, 80, "Bill No.", "coldatabold");
                                report.cellData(0, 0, 100, "Material", "coldatabold");
                                report.cellData(0, 0, 80, "Qty", "rowheadright");
                                report.cellData(0, 0, 80, "Rate", "rowheadright");
                                report.cellData(0, 0, 100, "Amount", "rowheadright");
                                report.endRow();
                                report.beginRow();
                                report.cellRuler(8);
                                report.endRow();
                                rowCount = 5;
                            }
                            report.beginRow();
                            report.cellData(0, CF.dateTimeOf(dr["TranDate"]).ToShortDateString(), "coldatasmall");
                            report.cellData(0, CF.stringOf(dr["TranId"]), "coldatasmall");
                            report.cellDataNoWrap(0, dr["suppliername"].ToString(), "coldatasmall");
                            report.cellDataNoWrap(0, dr["BillNum"].ToString(), "coldatasmall");
                            report.cellDataNoWrap(0, dr["Description"].ToString(), "coldatasmall");
                            report.cellDataNoWrap(0, CF.CurrencyString(dr["QtyIn"]), "colcurrency");
                            report.cellDataNoWrap(0, CF.CurrencyString(dr["Rate"]), "colcurrency");
                            report.cellDataNoWrap(0, CF.CurrencyString(dr["Amount"]), "colcurrency");
                            amount = amount + CF.CurrencyValue(dr["Amount"]);
                            report.endRow();
                            // Serials for this line are loaded with a second query keyed by the
                            // transaction id and material code, inside the same BusinessLayer
                            // instance, so one lookup runs per purchase row.
                            DataTable serials_instore =
                                bl.getMaterialSerialsInStorePurchase(CF.stringOf(dr["TranId"]),
                                    CF.stringOf(dr["MatCode"]));
                            int n = 0;
                            // A null table or one with no rows adds no serial block, and the
                            // purchase row stands alone.
                            if (serials_instore != null && serials_instore.Rows.Count > 0)
                            {
                                report.beginRow();
                                report.beginCol(4);
                                // The nested table sits in a cell spanning 4 columns of the outer
                                // row and holds serials in 92-wide cells, six per row.
                                report.beginTable(1, 0, 0, 550);
                                // n counts cells in the current serial row: a row opens when n is
                                // 0 and closes when n reaches 6. For example, 8 serials give one
                                // full row of 6 and a second row holding 2.
                                foreach (DataRow dr1 in serials_instore.Rows)
                                {
                                    if (n == 0)
                                    {
                                        report.beginRow();
                                    }
                                    report.cellData(0, 0, 92, CF.stringOf(dr1[0]), "coldatasmall");
                                    ++n;
                                    if (n >= 6)
                                    {
                                        n = 0;
                                        report.endRow();
                                    }
                                }
                                // Pads an unfinished last row with blank cells up to six and
                                // closes it, e.g. 2 serials gain 4 blank cells.
                                if (n > 0)
                                {
                                    for (int j = n; j < 6; j++)
                                    {
                                        report.cellData(0, "&nbsp;", "coldatasmall");
                                    }
                                    report.endRow();
                                }
                                report.endTable();
                                report.endCol();
                                report.endRow();
                            }
                            // Each purchase line is counted as three page lines, whatever its
                            // number of serials, so a long serial list does not add more to the
                            // page count.
                            rowCount = (rowCount + 2);
                            i = i + 1;
                            rowCount++;

                            // Breaks the page only if rows remain, leaving the last table open for
                            // the total rows.
                            if (rowCount > AppValues.A4MaxRow && i < ds.Tables[0].Rows.Count)
                            {
                                report.endTable();
                                report.PageBreak();
                            }
                            progressIncrement();
                        }
                        // The 7-column spacer and 1-column ruler put the line and the total under
                        // Amount, the 8th column, which holds the sum of the computed Amount
                        // values.
                        report.beginRow();
                        report.cellData(7, "&nbsp;", "coldatabold");
                        report.cellRuler(1);
                        report.endRow();
                        report.beginRow();
                        report.cellData(7, "Total", "rowheadcenter");
                        report.cellDataNoWrap(0, CF.CurrencyString(amount), "colcurrencybold");
                        report.endRow();
                        report.endTable();
                        report.end();
                        report.Show();

                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                        return;
                    }
                }
            }
        }
    }
}
