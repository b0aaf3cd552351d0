/*
 * Builds four date-range material movement reports and one stock report, each by assembling SQL
 * from the form's filter controls, filling a DataSet through BusinessLayer, and then either
 * exporting through ReportEngine.SaveAsCSV or writing rows into a new frmRepoViewer. The issue and
 * receipt reports share one filter shape: a TranType value, TranDate between the two picker dates,
 * an optional branch test and an optional technician, and the issue reports also take an optional
 * material code. Pagination uses a local rowcount checked against AppValues.A4MaxRow: it starts
 * above the limit so the first row prints a heading block, and once it passes the limit with rows
 * still pending, the table is closed and a page break is written. The serial variants run a second
 * lookup for each detail row and lay the serial numbers out six to a line in a nested table.
 * Progress is reported through reportInProgress, then progressReset with the row count, then
 * progressIncrement once per row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ServiceCentre;
namespace ServiceCentre
{
	public partial class frmReportDatewise : Form
    {

        /// <summary>
        /// Lists material issues (TranType 1) in the chosen date range, one line per transaction
        /// detail row. The query runs first. If it returns rows and Save as CSV is ticked, the SQL
        /// text goes to SaveAsCSV and the method returns without showing the viewer. Otherwise the
        /// rows are written into the viewer, with a heading repeated on each page. With no rows an
        /// exclamation message is shown instead.
        /// </summary>
        private void reportMatIssue()
        {
            // Both bounds become SQL date text that is placed inside quotes in a BETWEEN clause,
            // which includes both ends.
            string fromDate = CF.sqlDateOf(dateFrom.Value);
            string toDate = CF.sqlDateOf(dateTo.Value);

            // rowcount counts the lines used on the current page; it is set above A4MaxRow just
            // before the loop.
            int rowcount = 0;
            int techId = 0;
            // Choosing "ALL" in the technician list leaves techId at 0, which later means no
            // technician filter.
            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
            {
                techId = CF.getIdFromListBox(lstTechnician);
            }
            string sql = "";
            string sqlFilter = "";

            // Because these are inner joins, a detail row appears only when its employee,
            // transaction detail and material records all exist.
            sql = "SELECT mt.TranDate,mt.TranId, e.empname,mtd.matcode,mat.Description,mtd.QtyOut " +
                  " FROM MaterialTrans mt(NOLOCK) "+
                  " INNER JOIN Employee e(NOLOCK) on e.empID = mt.TechId " +
                  " INNER JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId "+
                  " INNER JOIN Materials mat(nolock) ON mat.MatCode=mtd.MatCode";
            
            // The filter starts with WHERE so that each optional clause below can be appended with
            // a leading AND.
            sqlFilter = " WHERE mt.TranType=1 AND mt.TranDate between '" + fromDate + "' AND '" + toDate + "' ";

            // The branch test runs in SQL: dbo.fnGetBranchFromId is applied to the transaction id
            // and compared with AppValues.BranchID.
            if (chkThisBranch.Checked)
                sqlFilter += " AND dbo.fnGetBranchFromId(mt.TranId)=" + AppValues.BranchID;
            // Only a positive id adds the clause, so the 0 left by the ALL case keeps every
            // technician.
            if (techId > 0)
                sqlFilter += " AND  mt.TechId=" + techId;

            // An empty code means no material is selected, and the material clause is skipped.
            string matCode = CF.getCodeFromListBox(lstMaterials);
            // Single quotes in the code are doubled so the value stays inside the quoted literal;
            // for example AB'C becomes 'AB''C'.
            if (matCode != "")
                sqlFilter += " AND  mat.Matcode='" + matCode.Replace("'", "''") + "'";
            
            sql += sqlFilter;

            // Sorting by date, then transaction id, then name keeps all detail rows of one
            // transaction together.
            sql += " ORDER BY mt.TranDate,mt.TranId,e.empname ";
            /////////////////////////////////////////////////////////////////////
            ///  Get the data
            //////////////////////////////////////////////////////////////////////
            frmRepoViewer frm = new frmRepoViewer();
            // The viewer opens as a child of the same MDI parent as this form.
            frm.MdiParent = this.MdiParent;
            frm.ReportWidth = 900;
            // begin() comes before any table is opened, and end() follows the last endTable.
            frm.begin();
            // Starting one above the limit makes the heading block print before the first data
            // row.
            rowcount = AppValues.A4MaxRow + 1;
            // The BusinessLayer instance is disposed when this block ends, after the viewer
            // content is complete.
            using (BusinessLayer bLayer = new BusinessLayer())
            {

                DataSet dst = bLayer.fillDataset(sql);
                int count = 0;
                // Both checks are needed, because the DataSet may contain no table or an empty
                // one.
                if (dst.Tables.Count > 0 && dst.Tables[0].Rows.Count > 0)
                {

                    // Export happens only after the query has found rows, so an empty result shows
                    // the message instead.
                    if (chkSaveAsCSV.Checked)
                    {
                        using (ReportEngine report = new ReportEngine())
                        {
                            // The export receives the SQL text, not the DataSet already filled
                            // above.
                            report.SaveAsCSV("Material Issue ", sql, "Report of Material Issue ");
                        }
                        // Returning here leaves the viewer form created but not shown.
                        return;
                    }

                    reportInProgress();

                    // The progress range equals the row count, matching the single
                    // progressIncrement in each loop pass.
                    progressReset(dst.Tables[0].Rows.Count);

                    foreach (DataRow dr in dst.Tables[0].Rows)
                    {
                        // This is true for the first row and again after every page break, so each
                        // page opens its own table with the company name, caption and column
                        // headings.
                        if (rowcount > AppValues.A4MaxRow)
                        {
                            frm.beginTable(0, 1, 0, 650);
                            frm.beginRow();
                            frm.cellData(6, AppValues.CompanyName, "title2");
                            frm.endRow();
                            frm.beginRow();
                            frm.cellData(6, "Materials Issue Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                            frm.endRow();
                            frm.beginRow();
                            frm.cellRuler(6);
                            frm.endRow();
                            frm.beginRow();
                            frm.cellData(0, 0, 80, "Date", "coldatabold");
                            frm.cellData(0, 0, 80, "Issue Id ", "coldatabold");
                            frm.cellData(0, 0, 150, "Technician", "coldatabold");
                            frm.cellData(0, 0, 100, "Code", "coldatabold");
                            frm.cellData(0, 0, 120, "Material", "coldatabold");
                            frm.cellData(0, 0, 80, "Qty", "rowheadright");
                            frm.endRow();
                            frm.beginRow();
                            frm.cellRuler(8);
                            frm.endRow();
                            // The 5 accounts for the heading lines just written (company, caption,
                            // ruler, column titles, ruler), so data lines count upward from there
                            // toward A4MaxRow.
                            rowcount = 5;
                        }
                        frm.beginRow();
                        frm.cellData(0, CF.dateTimeOf(dr["TranDate"]).ToShortDateString(), "coldatasmall");
                        frm.cellData(0, CF.stringOf(dr["TranId"]), "coldatasmall");
                        frm.cellDataNoWrap(0, dr["empName"].ToString(), "coldatasmall");
                        frm.cellDataNoWrap(0, dr["MatCode"].ToString(), "coldatasmall");
                        frm.cellDataNoWrap(0, dr["Description"].ToString(), "coldatasmall");
                        // The quantity is formatted with CF.CurrencyString and right-hand currency
                        // styling.
                        frm.cellDataNoWrap(0, CF.CurrencyString(dr["QtyOut"]), "colcurrency");

                        frm.endRow();
                        rowcount += 1;
                        count += 1;
                        // Worked example: if A4MaxRow were 40, rowcount goes from 5 to 41 after
                        // the 36th data row, so each page holds 36 lines. The count test skips the
                        // break after the final row, so no empty trailing page is made.
                        if (rowcount > AppValues.A4MaxRow && count < dst.Tables[0].Rows.Count)
                        {
                            // Closing the table here pairs with the beginTable that the next pass
                            // opens through the heading check.
                            frm.endTable();
                            frm.PageBreak();
                        }
                        progressIncrement();
                    }
                    // Closes the table that is still open after the final row, since the last page
                    // gets no break.
                    frm.endTable();
                    frm.end();
                    frm.Show();
                }
                else
                {
                    // Reached when the query returns no table or no rows.
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }


        }

        /// <summary>
        /// The same issue report with the serial numbers of each issued line. When CSV is ticked, a
        /// different query joins MaterialTrack so each exported row carries one serial, and nothing
        /// is shown if there are no rows. Otherwise the plain query feeds the viewer, and the
        /// serials for each detail row are fetched through getMaterialSerialsInStoreIssue.
        /// </summary>
        private void reportMatIssueWithSerials()
        {
            string fromDate = CF.sqlDateOf(dateFrom.Value);
            string toDate = CF.sqlDateOf(dateTo.Value);

            int rowcount = 0;
            int techId = 0;
            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
            {
                techId = CF.getIdFromListBox(lstTechnician);
            }
            string sql = "";
            string sqlFilter = "";

            // Here the CSV choice is made before any query runs, because the export and the viewer
            // use different SELECTs.
            if (chkSaveAsCSV.Checked)
            {
                // The MaterialTrack join keeps only tracking rows with Issue = 1 and TrackType 3
                // for the same material and transaction. A line with several serials therefore
                // gives several rows, and a line with no matching tracking row is left out.
                sql = "SELECT mt.TranDate,mt.TranId, e.empname,mtd.matcode,mat.Description,mk.MatSerial,mtd.QtyOut " +
                      " FROM MaterialTrans mt(NOLOCK) " +
                      " INNER JOIN Employee e(NOLOCK) on e.empID = mt.TechId " +
                      " INNER JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId " +
                      " INNER JOIN Materials mat(nolock) ON mat.MatCode=mtd.MatCode " +
                      " INNER JOIN MaterialTrack  mk (NOLOCK) ON mk.Matcode = mat.Matcode AND mk.TransId = mt.TranId AND mk.Issue = 1 And mk.TrackType in (3) ";

                // The filter clauses are the same as in reportMatIssue, so the export and the
                // viewer select the same transactions.
                sqlFilter = " WHERE mt.TranType=1 AND mt.TranDate between '" + fromDate + "' AND '" + toDate + "' ";

                if (chkThisBranch.Checked)
                    sqlFilter += " AND dbo.fnGetBranchFromId(mt.TranId)=" + AppValues.BranchID;
                if (techId > 0)
                    sqlFilter += " AND  mt.TechId=" + techId;

                string matCode = CF.getCodeFromListBox(lstMaterials);
                if (matCode != "")
                    sqlFilter += " AND  mat.Matcode='" + matCode.Replace("'", "''") + "'";

                sql += sqlFilter;

                sql += " ORDER BY mt.TranDate,mt.TranId,e.empname ";

                // The query here only checks whether any rows exist before the export is started.
                using (BusinessLayer bLayer = new BusinessLayer())
                {
                    DataSet dst = bLayer.fillDataset(sql);
                    // With no rows, this branch neither exports nor shows a message.
                    if (dst.Tables.Count > 0 && dst.Tables[0].Rows.Count > 0)
                    {
                        using (ReportEngine report = new ReportEngine())
                        {
                            report.SaveAsCSV("Material_Issue", sql, "Report of Material Issue");
                        }
                    }
                }
            }
            else
            {
                // The viewer query has no serial join, so it returns one row per detail line, and
                // the serials are added below.
                sql = "SELECT mt.TranDate,mt.TranId, e.empname,mtd.matcode,mat.Description,mtd.QtyOut " +
                      " FROM MaterialTrans mt(NOLOCK) " +
                      " INNER JOIN Employee e(NOLOCK) on e.empID = mt.TechId " +
                      " INNER JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId " +
                      " INNER JOIN Materials mat(nolock) ON mat.MatCode=mtd.MatCode";


                sqlFilter = " WHERE mt.TranType=1 AND mt.TranDate between '" + fromDate + "' AND '" + toDate + "' ";

                if (chkThisBranch.Checked)
                    sqlFilter += " AND dbo.fnGetBranchFromId(mt.TranId)=" + AppValues.BranchID;
                if (techId > 0)
                    sqlFilter += " AND  mt.TechId=" + techId;

                string matCode = CF.getCodeFromListBox(lstMaterials);
                if (matCode != "")
                    sqlFilter += " AND  mat.Matcode='" + matCode.Replace("'", "''") + "'";

                sql += sqlFilter;

                sql += " ORDER BY mt.TranDate,mt.TranId,e.empname ";
                /////////////////////////////////////////////////////////////////////
                ///  Get the data
                //////////////////////////////////////////////////////////////////////
                frmRepoViewer frm = new frmRepoViewer();
                frm.MdiParent = this.MdiParent;
                frm.ReportWidth = 900;
                frm.begin();
                // Set above the limit so the first detail row opens a table with its heading
                // block.
                rowcount = AppValues.A4MaxRow + 1;
                // Reused for every detail row; it holds only the serials of the row being written.
                DataTable serialTable = null;
                using (BusinessLayer bLayer = new BusinessLayer())
                {

                    DataSet dst = bLayer.fillDataset(sql);
                    int count = 0;
                    if (dst.Tables.Count > 0 && dst.Tables[0].Rows.Count > 0)
                    {
                        reportInProgress();
                        progressReset(dst.Tables[0].Rows.Count);
                        foreach (DataRow dr in dst.Tables[0].Rows)
                        {

                            // Same page logic as reportMatIssue, except that each detail row below
                            // adds three to rowcount.
                            if (rowcount > AppValues.A4MaxRow)
                            {
                                frm.beginTable(0, 1, 0, 650);

                                frm.beginRow();
                                frm.cellData(6, AppValues.CompanyName, "title2");
                                frm.endRow();
                                frm.beginRow();
                                frm.cellData(6, "Materials Issue Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                                frm.endRow();
                                frm.beginRow();
                                frm.cellRuler(6);
                                frm.endRow();
                                frm.beginRow();
                                frm.cellData(0, 0, 80, "Date", "coldatabold");
                                frm.cellData(0, 0, 80, "Issue Id ", "coldatabold");
                                frm.cellData(0, 0, 150, "Technician", "coldatabold");
                                frm.cellData(0, 0, 100, "Code", "coldatabold");
                                frm.cellData(0, 0, 120, "Material", "coldatabold");
                                frm.cellData(0, 0, 80, "Qty", "rowheadright");
                                frm.endRow();
                                frm.beginRow();
                                frm.cellRuler(8);
                                frm.endRow();
                                // Five heading lines are counted, as in reportMatIssue.
                                rowcount = 5;
                            }

                            frm.beginRow();
                            frm.cellData(0, CF.dateTimeOf(dr["TranDate"]).ToShortDateString(), "coldatasmall");
                            frm.cellData(0, CF.stringOf(dr["TranId"]), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["empName"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["MatCode"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["Description"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, CF.CurrencyString(dr["QtyOut"]), "colcurrency");
                            frm.endRow();


                            // fecth serial numbers issued
                            serialTable = bLayer.getMaterialSerialsInStoreIssue(CF.stringOf(dr["TranId"]), CF.stringOf(dr["MatCode"]));

                            // Holds the number of serial cells in the current grid line, between 0
                            // and 5 at the end of each pass.
                            int serialCount = 0;
                            // With a null or empty result the nested grid is skipped.
                            if (serialTable != null && serialTable.Rows.Count > 0)
                            {
                                frm.beginRow();
                                // The serial grid sits in a column of an outer row and holds its
                                // own nested table.
                                frm.beginCol(4);
                                frm.beginTable(1, 0, 0, 550);
                                foreach (DataRow drSerial in serialTable.Rows)
                                {
                                    // A new grid line starts with the first serial and after every
                                    // sixth one.
                                    if (serialCount == 0)
                                        frm.beginRow();
                                    frm.cellData(0, 0, 92, CF.stringOf(drSerial[0]), "coldatasmall");
                                    serialCount += 1;
                                    // After six cells the grid line is closed and the counter
                                    // reset, which gives six serials per line.
                                    if (serialCount >= 6)
                                    {
                                        serialCount = 0;
                                        frm.endRow();
                                    }
                                }

                                // Pads a partly filled last line with blank cells. For example, 8
                                // serials give a full line of 6 and then a line of 2 plus 4 &nbsp;
                                // cells. When the count is a multiple of 6 the counter is already
                                // 0, so no padding is added.
                                if (serialCount > 0 && serialCount < 6)
                                {
                                    for (int i = serialCount; i < 6; i++)
                                    {
                                        frm.cellData(0, "&nbsp;", "coldatasmall");
                                    }
                                    frm.endRow();
                                }
                                frm.endTable();
                                frm.endCol();
                            }
                            // Two lines are reserved for the serial block whatever its size. With
                            // the line added below, each detail row counts as three toward
                            // A4MaxRow.
                            rowcount = rowcount + 2;
                            frm.endRow();

                            rowcount += 1;
                            count += 1;
                            // Worked example: if A4MaxRow were 40, rowcount goes 5, 8, 11 and so
                            // on, and passes 40 at 41 after the 12th detail row, so a page holds
                            // 12 detail rows.
                            if (rowcount > AppValues.A4MaxRow && count < dst.Tables[0].Rows.Count)
                            {
                                frm.endTable();
                                frm.PageBreak();
                            }
                            progressIncrement();
                        }

                        // Closes the last page's table, which has no page break after it.
                        frm.endTable();
                        frm.end();
                        frm.Show();
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }
        }

        /// <summary>
        /// Lists material receipts (TranType 2) with QtyIn, and labels the id column Receipt Id.
        /// The filter uses only the date range, branch and technician. Flow, CSV handling and
        /// pagination follow reportMatIssue.
        /// </summary>
        private void reportMatReceipt()
        {
            string fromDate = CF.sqlDateOf(dateFrom.Value);
            string toDate = CF.sqlDateOf(dateTo.Value);

            int rowcount = 0;
            int techId = 0;
            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
            {
                techId = CF.getIdFromListBox(lstTechnician);
            }
            string sql = "";
            string sqlFilter = "";

            sql = "SELECT mt.TranDate,mt.TranId, e.empname,mtd.matcode,mat.Description,mtd.QtyIn " +
                  " FROM MaterialTrans mt(NOLOCK) " +
                  " INNER JOIN Employee e(NOLOCK) on e.empID = mt.TechId " +
                  " INNER JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId " +
                  " INNER JOIN Materials mat(nolock) ON mat.MatCode=mtd.MatCode";
            // TranType 2 selects receipt transactions; the rest of the clause matches the issue
            // reports.
            sqlFilter = " WHERE mt.TranType=2 AND mt.TranDate between '" + fromDate + "' AND '" + toDate + "' ";

            if (chkThisBranch.Checked)
                sqlFilter += " AND dbo.fnGetBranchFromId(mt.TranId)=" + AppValues.BranchID;
            if (techId > 0)
                sqlFilter += " AND  mt.TechId=" + techId;

            // Only the date, branch and technician clauses are appended here.
            sql += sqlFilter;

            sql += " ORDER BY mt.TranDate,mt.TranId,e.empname ";
            /////////////////////////////////////////////////////////////////////
            ///  Get the data
            //////////////////////////////////////////////////////////////////////
            frmRepoViewer frm = new frmRepoViewer();
            frm.MdiParent = this.MdiParent;
            frm.ReportWidth = 900;
            frm.begin();
            // Set above the limit so the heading prints before the first row.
            rowcount = AppValues.A4MaxRow + 1;
            using (BusinessLayer bLayer = new BusinessLayer())
            {

                DataSet dst = bLayer.fillDataset(sql);
                int count = 0;
                if (dst.Tables.Count > 0 && dst.Tables[0].Rows.Count > 0)
                {
                    // As in reportMatIssue, export happens only after rows were found, and the
                    // method then returns without showing the viewer.
                    if (chkSaveAsCSV.Checked)
                    {
                        using (ReportEngine report = new ReportEngine())
                        {
                            report.SaveAsCSV("Material Receipt ", sql, "Report of Material Receipt ");
                        }

                        return;
                    }

                    reportInProgress();
                    progressReset(dst.Tables[0].Rows.Count);

                    foreach (DataRow dr in dst.Tables[0].Rows)
                    {
                        if (rowcount > AppValues.A4MaxRow)
                        {
                            frm.beginTable(0, 1, 0, 650);
                            frm.beginRow();
                            frm.cellData(6, AppValues.CompanyName, "title2");
                            frm.endRow();
                            frm.beginRow();
                            frm.cellData(6, "Materials Receipt Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                            frm.endRow();
                            frm.beginRow();
                            frm.cellRuler(6);
                            frm.endRow();
                            frm.beginRow();
                            frm.cellData(0, 0, 80, "Date", "coldatabold");
                            frm.cellData(0, 0, 80, "Receipt Id ", "coldatabold");
                            frm.cellData(0, 0, 150, "Technician", "coldatabold");
                            frm.cellData(0, 0, 100, "Code", "coldatabold");
                            frm.cellData(0, 0, 120, "Material", "coldatabold");
                            frm.cellData(0, 0, 80, "Qty", "rowheadright");
                            frm.endRow();
                            frm.beginRow();
                            frm.cellRuler(6);
                            frm.endRow();
                            // Five heading lines are counted before the data rows start.
                            rowcount = 5;
                        }
                        frm.beginRow();
                        frm.cellData(0, CF.dateTimeOf(dr["TranDate"]).ToShortDateString(), "coldatasmall");
                        frm.cellData(0, CF.stringOf(dr["TranId"]), "coldatasmall");
                        frm.cellDataNoWrap(0, dr["empName"].ToString(), "coldatasmall");
                        frm.cellDataNoWrap(0, dr["MatCode"].ToString(), "coldatasmall");
                        frm.cellDataNoWrap(0, dr["Description"].ToString(), "coldatasmall");
                        // The quantity column reads QtyIn, the received amount.
                        frm.cellDataNoWrap(0, CF.CurrencyString(dr["QtyIn"]), "colcurrency");

                        frm.endRow();
                        rowcount += 1;
                        count += 1;
                        // Pages break the same way as in reportMatIssue, one line per detail row.
                        if (rowcount > AppValues.A4MaxRow && count < dst.Tables[0].Rows.Count)
                        {
                            frm.endTable();
                            frm.PageBreak();
                        }
                        progressIncrement();
                    }
                    frm.endTable();
                    frm.end();
                    frm.Show();
                }
                else
                {
                    // Shown when no receipt rows match the filters.
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }

        }

        /// <summary>
        /// Receipt report with serials, following reportMatIssueWithSerials but using TranType 2,
        /// QtyIn, the Receipt = 1 tracking flag and getMaterialSerialsInStoreReceipt. Neither
        /// branch adds a material clause.
        /// </summary>
        private void reportMatReceiptWithSerials()
        {
            string fromDate = CF.sqlDateOf(dateFrom.Value);
            string toDate = CF.sqlDateOf(dateTo.Value);

            int rowcount = 0;
            int techId = 0;
            if (CF.stringOf(lstTechnician.SelectedItem) != "ALL")
            {
                techId = CF.getIdFromListBox(lstTechnician);
            }
            string sql = "";
            string sqlFilter = "";

            if (chkSaveAsCSV.Checked)
            {
                // The join keeps tracking rows with Receipt = 1 and TrackType 3 for the same
                // material and transaction, giving one exported row per serial.
                sql = "SELECT mt.TranDate,mt.TranId, e.empname,mtd.matcode,mat.Description,mk.MatSerial,mtd.QtyIn " +
                      " FROM MaterialTrans mt(NOLOCK) " +
                      " INNER JOIN Employee e(NOLOCK) on e.empID = mt.TechId " +
                      " INNER JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId " +
                      " INNER JOIN Materials mat(nolock) ON mat.MatCode=mtd.MatCode " +
                      " INNER JOIN MaterialTrack  mk (NOLOCK) ON mk.Matcode = mat.Matcode AND mk.TransId = mt.TranId AND mk.Receipt = 1 And mk.TrackType in (3) ";

                sqlFilter = " WHERE mt.TranType=2 AND mt.TranDate between '" + fromDate + "' AND '" + toDate + "' ";


                if (chkThisBranch.Checked)
                    sqlFilter += " AND dbo.fnGetBranchFromId(mt.TranId)=" + AppValues.BranchID;
                if (techId > 0)
                    sqlFilter += " AND  mt.TechId=" + techId;

                sql += sqlFilter;

                sql += " ORDER BY mt.TranDate,mt.TranId,e.empname ";

                using (BusinessLayer bLayer = new BusinessLayer())
                {
                    DataSet dst = bLayer.fillDataset(sql);
                    // With no rows, nothing is exported and no message appears.
                    if (dst.Tables.Count > 0 && dst.Tables[0].Rows.Count > 0)
                    {
                        using (ReportEngine report = new ReportEngine())
                        {
                            report.SaveAsCSV("Material_Receipts", sql, "Report of MaterialReceipts");
                        }

                        return;
                    }
                }

            }
            else
            {
                // The viewer query returns one row per detail line, and serials are fetched
                // separately for each row.
                sql = "SELECT mt.TranDate,mt.TranId, e.empname,mtd.matcode,mat.Description,mtd.QtyIn " +
                      " FROM MaterialTrans mt(NOLOCK) " +
                      " INNER JOIN Employee e(NOLOCK) on e.empID = mt.TechId " +
                      " INNER JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId " +
                      " INNER JOIN Materials mat(nolock) ON mat.MatCode=mtd.MatCode";

                sqlFilter = " WHERE mt.TranType=2 AND mt.TranDate between '" + fromDate + "' AND '" + toDate + "' ";




                if (chkThisBranch.Checked)
                    sqlFilter += " AND dbo.fnGetBranchFromId(mt.TranId)=" + AppValues.BranchID;
                if (techId > 0)
                    sqlFilter += " AND  mt.TechId=" + techId;

                sql += sqlFilter;
                sql += " ORDER BY mt.TranDate,mt.TranId,e.empname ";
                /////////////////////////////////////////////////////////////////////
                ///  Get the data
                //////////////////////////////////////////////////////////////////////
                frmRepoViewer frm = new frmRepoViewer();
                frm.MdiParent = this.MdiParent;
                frm.ReportWidth = 900;
                frm.begin();
                rowcount = AppValues.A4MaxRow + 1;
                // Reused for every detail row and overwritten by each lookup.
                DataTable serialTable = null;
                using (BusinessLayer bLayer = new BusinessLayer())
                {

                    DataSet dst = bLayer.fillDataset(sql);
                    int count = 0;
                    if (dst.Tables.Count > 0 && dst.Tables[0].Rows.Count > 0)
                    {

                        reportInProgress();
                        progressReset(dst.Tables[0].Rows.Count);

                        foreach (DataRow dr in dst.Tables[0].Rows)
                        {
                            // Starts a new table with its heading for the first row and after each
                            // page break.
                            if (rowcount > AppValues.A4MaxRow)
                            {
                                frm.beginTable(0, 1, 0, 650);

                                frm.beginRow();
                                frm.cellData(6, AppValues.CompanyName, "title2");
                                frm.endRow();
                                frm.beginRow();
                                frm.cellData(6, "Materials Receipt Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                                frm.endRow();
                                frm.beginRow();
                                frm.cellRuler(6);
                                frm.endRow();
                                frm.beginRow();
                                frm.cellData(0, 0, 80, "Date", "coldatabold");
                                frm.cellData(0, 0, 80, "Receipt Id ", "coldatabold");
                                frm.cellData(0, 0, 150, "Technician", "coldatabold");
                                frm.cellData(0, 0, 100, "Code", "coldatabold");
                                frm.cellData(0, 0, 120, "Material", "coldatabold");
                                frm.cellData(0, 0, 80, "Qty", "rowheadright");
                                frm.endRow();
                                frm.beginRow();
                                frm.cellRuler(6);
                                frm.endRow();
                                rowcount = 5;
                            }

                            frm.beginRow();
                            frm.cellData(0, CF.dateTimeOf(dr["TranDate"]).ToShortDateString(), "coldatasmall");
                            frm.cellData(0, CF.stringOf(dr["TranId"]), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["empName"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["MatCode"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["Description"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, CF.CurrencyString(dr["QtyIn"]), "colcurrency");

                            frm.endRow();

                            // fetch serial numbers received
                            serialTable = bLayer.getMaterialSerialsInStoreReceipt(CF.stringOf(dr["TranId"]), CF.stringOf(dr["MatCode"]));

                            // Counts the cells in the current serial line, six per line.
                            int serialCount = 0;
                            if (serialTable != null && serialTable.Rows.Count > 0)
                            {
                                frm.beginRow();
                                frm.beginCol(4);
                                frm.beginTable(1, 0, 0, 550);
                                foreach (DataRow drSerial in serialTable.Rows)
                                {
                                    // Opens a grid line with the first serial and after each full
                                    // line of six.
                                    if (serialCount == 0)
                                        frm.beginRow();
                                    frm.cellData(0, 0, 92, CF.stringOf(drSerial[0]), "coldatasmall");
                                    serialCount += 1;
                                    if (serialCount >= 6)
                                    {
                                        serialCount = 0;
                                        frm.endRow();
                                    }
                                }

                                // Fills the rest of the last line with &nbsp; cells; for example,
                                // 3 serials get 3 blanks.
                                if (serialCount > 0 && serialCount < 6)
                                {
                                    for (int i = serialCount; i < 6; i++)
                                    {
                                        frm.cellData(0, "&nbsp;", "coldatasmall");
                                    }
                                    frm.endRow();
                                }
                                frm.endTable();
                                frm.endCol();
                            }
                            // Each detail row counts as three lines toward A4MaxRow, whatever the
                            // number of serials.
                            rowcount = rowcount + 2;
                            frm.endRow();

                            rowcount += 1;
                            count += 1;
                            // The break is skipped after the last row, so no empty trailing page
                            // is made.
                            if (rowcount > AppValues.A4MaxRow && count < dst.Tables[0].Rows.Count)
                            {
                                frm.endTable();
                                frm.PageBreak();
                            }
                            progressIncrement();
                        }
                        frm.endTable();
                        frm.end();
                        frm.Show();
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }
        }

        /// <summary>
        /// Stock report that lists each material's net quantity. SQL scalar functions return
        /// purchased, used and sold quantities, and the loop nets them. Materials with a net of
        /// zero are skipped. Rate and amount columns and a grand total appear only when the
        /// InventoryRateAmt function is allowed. The date values are converted but not used in the
        /// query, and the heading shows today's date.
        /// </summary>
        private void reportInventory()
        {
            string fromDate = CF.sqlDateOf(dateFrom.Value);
            string toDate = CF.sqlDateOf(dateTo.Value);

            int rowcount = 0;

            string sql = "";
            string sqlFilter = "";



            // The SELECT is built only when branch restriction is off.
            if (!AppValues.RestrictBranch)
            {
                // UsedQty adds the invoiced and used quantities, and SoldQty adds the sold
                // quantity and the quantity used for production. Each comes from a dbo function
                // that takes the material code.
                sql = "select matcode,Description,SaleRate,dbo.fnPurchasedqty(matcode) as PurQty\r\n" +
"    ,(dbo.fninvoicedqty(matcode) + dbo.fnusedqty(matcode)) as UsedQty, (dbo.fnsoldqty(matcode)+dbo.fnMaterialUsedForProductionQty(matcode)) AS SoldQty\r\n" +
"    from Materials ";
            }
            // WHERE 1=1 lets further conditions be added with AND without tracking which one comes
            // first.
            sqlFilter = " WHERE 1=1 ";

            sql = sql + sqlFilter;

            sql += " ORDER BY matcode";

            // Unlike the transaction reports, the export runs here before any query and whatever
            // the row count. It receives the raw SQL, which returns every material with the three
            // quantity columns, not the net quantity worked out in the loop below.
            if (chkSaveAsCSV.Checked)
            {
                using (ReportEngine report = new ReportEngine())
                {
                    report.SaveAsCSV("InventoryReport", sql, "Report of Inventory");
                }

                return;
            }

            frmRepoViewer frm = new frmRepoViewer();
            frm.MdiParent = this.MdiParent;
            frm.ReportWidth = 900;
            frm.begin();
            rowcount = AppValues.A4MaxRow + 1;
            // Running total of the Amount column; it grows only when rate and amount are
            // permitted.
            float totalAmt = 0;
            float qtyCE;
            float qtyAmt;
            using (BusinessLayer bLayer = new BusinessLayer())
            {

                DataSet dst = bLayer.fillDataset(sql);
                int count = 0;
                if (dst.Tables.Count > 0 && dst.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(dst.Tables[0].Rows.Count);
                    foreach (DataRow dr in dst.Tables[0].Rows)
                    {
                        // Opens a new table with its heading on the first printed page and after
                        // each page break.
                        if (rowcount > AppValues.A4MaxRow)
                        {
                            frm.beginTable(0, 1, 0, 550);

                            frm.beginRow();
                            frm.cellData(6, AppValues.CompanyName, "title2");
                            frm.endRow();
                            frm.beginRow();
                            // The heading uses the current date, so the date pickers do not affect
                            // this report.
                            frm.cellData(6, "Inventory Report as on " + DateTime.Now.ToShortDateString(), "title4");
                            frm.endRow();
                            frm.beginRow();
                            frm.cellRuler(6);
                            frm.endRow();
                            frm.beginRow();
                            frm.cellData(0, 0, 40, "S.No.", "coldatabold");
                            frm.cellData(0, 0, 100, "Code", "coldatabold");
                            frm.cellData(0, 0, 150, "Material", "coldatabold");
                            frm.cellData(0, 0, 80, "Qty", "rowheadright");
                            // The same permission check decides the heading columns, each row's
                            // rate and amount cells, and the total row.
                            if (BusinessLayer.isFunctionAllowed("InventoryRateAmt"))
                            {
                                frm.cellData(0, 0, 80, "Rate", "rowheadright");
                                frm.cellData(0, 0, 100, "Amount", "rowheadright");
                            }
                            frm.endRow();
                            frm.beginRow();
                            frm.cellRuler(6);
                            frm.endRow();
                            rowcount = 5;
                        }

                        // Net quantity is purchased minus (used plus sold); for example, PurQty
                        // 10, UsedQty 3 and SoldQty 2 give 5.
                        qtyCE = CF.CurrencyValue(dr["PurQty"]) - (CF.CurrencyValue(dr["UsedQty"]) + CF.CurrencyValue(dr["SoldQty"]));
                        // A material whose net is exactly zero prints nothing and advances neither
                        // count nor rowcount; negative nets are still printed.
                        if (qtyCE != 0)
                        {


                            frm.beginRow();

                            // count grows only for printed rows, so S.No. runs 1, 2, 3 and so on
                            // with no gaps for skipped materials.
                            frm.cellData(0, CF.stringOf(count + 1), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["MatCode"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["Description"].ToString(), "coldatasmall");
                            // Amount is the sale rate times the net quantity; a SaleRate of 12.50
                            // with qtyCE 5 gives 62.50.
                            qtyAmt = CF.CurrencyValue(dr["SaleRate"]) * qtyCE;

                            frm.cellDataNoWrap(0, CF.CurrencyString(qtyCE), "colcurrency");
                            if (BusinessLayer.isFunctionAllowed("InventoryRateAmt"))
                            {
                                frm.cellDataNoWrap(0, CF.CurrencyString(dr["SaleRate"]), "colcurrency");
                                frm.cellDataNoWrap(0, CF.CurrencyString(qtyAmt), "colcurrency");

                                totalAmt += CF.CurrencyValue(qtyAmt);
                            }
                            frm.endRow();

                            rowcount += 1;
                            count += 1;
                        }
                        // The break is tested only after a printed row, and count here is the
                        // number of printed rows compared with the number of rows fetched.
                        if (qtyCE != 0 && rowcount > AppValues.A4MaxRow && count < dst.Tables[0].Rows.Count)
                        {
                            frm.endTable();
                            frm.PageBreak();
                        }
                        progressIncrement();
                    }

                    // If the loop ended just after a page break, the table was already closed, so
                    // a new one without a heading is opened to hold the footer.
                    if (rowcount > AppValues.A4MaxRow && count < dst.Tables[0].Rows.Count)
                        frm.beginTable(0, 1, 0, 550);
                    // A blank cell and a ruler cell mark off the total line below.
                    frm.beginRow();
                    frm.cellData(5, "&nbsp;", "coldatabold");
                    frm.cellRuler(1);
                    frm.endRow();
                    if (BusinessLayer.isFunctionAllowed("InventoryRateAmt"))
                    {
                        frm.beginRow();
                        // The total row appears only with the permission and shows totalAmt summed
                        // over the printed rows.
                        frm.cellData(5, "Total", "rowheadcenter");
                        frm.cellDataNoWrap(0, CF.CurrencyString(totalAmt), "colcurrencybold");
                        frm.endRow();
                    }
                    // Closes the footer table before the document is ended and the viewer shown.
                    frm.endTable();
                    frm.end();
                    frm.Show();
                }
                else
                {
                    // Shown when the materials query returns no rows.
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }



    }
}
