/*
 * Builds date-range reports for this form: machine purchases with their indoor and outdoor serial
 * numbers, purchase VAT, sales VAT, and inventory used on invoices. Each method reads dateFrom and
 * dateTo, concatenates a SQL query with filters taken from the form's controls, and fills a
 * DataSet through BusinessLayer. It then writes the rows into a frmRepoViewer by opening it with
 * begin, emitting tables, rows and cells, and calling end before Show. Paging uses a local row
 * counter that starts above AppValues.A4MaxRow, so the first record prints the page heading; each
 * page break closes the current table, and the next record opens a new one with the headings
 * repeated. The machine purchase and inventory reports can instead pass their query text to
 * ReportEngine.SaveAsCSV when chkSaveAsCSV is checked, and the form-level ReportFilter string and
 * progress helpers are shared with the rest of the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace ServiceCentre
{
    public partial class frmReportDatewise : System.Windows.Forms.Form
    {
        /// <summary>
        /// Produces the machine purchase report for the date range. With chkSaveAsCSV checked it
        /// exports the purchase lines as CSV. Otherwise it shows an on-screen report where each
        /// line is followed by grids of its indoor and outdoor serial numbers, with a grand total
        /// of Amount at the end.
        /// </summary>
        private void reportMacPurchaseSerials()
        {

            // Both dates go through CF.sqlDateOf and are placed inside quotes in a BETWEEN clause,
            // so the range includes both end values.
            string sDateFrom = CF.sqlDateOf(dateFrom.Value);
            string sDateTo = CF.sqlDateOf(dateTo.Value);
            // Counts printed lines on the current page; it is compared with AppValues.A4MaxRow to
            // decide when to print headings and when to break the page.
            int RowCount = 0;
            string sSql = "";
            string sFilters = "";
            // Despite its name, this only ever holds the brand filter built from lstBrandName.
            string sSupplier = "";
            if (chkSaveAsCSV.Checked)
            {
                // Amount is quantity times rate with nulls taken as zero, so a line with no rate
                // shows 0. The inner joins drop purchase lines whose model has no GroupingMachines
                // row or whose supplier is missing.
                sSql =
@"SELECT mt.TranId,mt.TranDate,mt.supplierid,mt.Ref1 as BillNum,mat.Brand,mat.Type,mat.Star,mat.Tonne,mat.OutDoorModel,mat.Model,mtd.Rate,
(isnull(mtd.Qty,0)*isnull(mtd.Rate,0)) as [Amount],isnull(mtd.Qty,0) as Qty,s.suppliername  
FROM  MachineTrans mt(NOLOCK) 
INNER JOIN MachineTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId 
INNER JOIN GroupingMachines mat(nolock) ON mat.Model=mtd.ModelNo 
INNER JOIN Suppliers s(NOLOCK) on s.SupplierId=mt.supplierid ";

                sFilters =
                    " WHERE   mt.TranDate between '" + sDateFrom + "' AND '" + sDateTo + "' ";
                filterSupplier();

                if (chkThisBranch.Checked) sFilters = sFilters + " AND dbo.fnGetBranchFromId(mt.TranId)=" + AppValues.BranchID;
                // ReportFilter is appended straight after the WHERE clause, so any text it holds
                // has to continue that clause. Unlike the on-screen path, the brand chosen in
                // lstBrandName is not applied here.
                sSql = sSql + sFilters + ReportFilter;

                sSql = sSql + " ORDER BY mt.TranDate,mt.TranId,mt.supplierid ";
                using (BusinessLayer btemp = new BusinessLayer())
                {
                    // The query runs here only to check that it returns rows. SaveAsCSV receives
                    // the SQL text, not this DataSet; with no rows nothing is saved and no message
                    // is shown.
                    DataSet ds = btemp.fillDataset(sSql);
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        using (ReportEngine rep = new ReportEngine())
                        {
                            rep.SaveAsCSV("Machine_Purchase", sSql, "Report of MachinePurchase");
                        }
                    }
                }
            }
            else
            {
                sSql =
@"SELECT mt.TranId,mt.TranDate,mt.supplierid,mt.Ref1 as BillNum,mat.Brand,mat.Type,mat.OutDoorModel,mat.Star,mat.Tonne,mat.Model,mtd.Rate,
(isnull(mtd.Qty,0)*isnull(mtd.Rate,0)) as [Amount],isnull(mtd.Qty,0) as Qty,s.suppliername  
FROM  MachineTrans mt(NOLOCK) 
INNER JOIN MachineTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId 
INNER JOIN GroupingMachines mat(nolock) ON mat.Model=mtd.ModelNo 
INNER JOIN Suppliers s(NOLOCK) on s.SupplierId=mt.supplierid ";

                sFilters =
                    " WHERE   mt.TranDate between '" + sDateFrom + "' AND '" + sDateTo + "' ";
                if (CF.stringOf(lstMaterials.SelectedItem) != "ALL")
                {
                    CF.getCodeFromListBox(lstMaterials);
                }
                filterSupplier();
                if (chkThisBranch.Checked) sFilters = sFilters + " AND dbo.fnGetBranchFromId(mt.TranId)=" + AppValues.BranchID;
                // "ALL" means no brand filter. Any other brand text is embedded with single quotes
                // doubled, so a quote inside the name stays part of the SQL literal.
                if (lstBrandName.Text != "ALL")
                {
                   sSupplier = " AND mat.Brand='" + lstBrandName.Text.Replace("'", "''") + "'";
                }
                // Concatenation order is date and branch filters, then ReportFilter, then the
                // brand filter, all before ORDER BY.
                sSql = sSql + sFilters + ReportFilter + sSupplier;

                sSql = sSql + " ORDER BY mt.TranDate,mt.TranId,mt.supplierid ";
                frmRepoViewer frm = new frmRepoViewer();
                frm.MdiParent = this.MdiParent;
                // The viewer is 1300 wide, while each page table is opened at 1250, which is
                // exactly the sum of the 13 heading widths below.
                frm.ReportWidth = 1300;
                frm.begin();
                // Starting one above the limit forces the heading block to print before the first
                // record.
                RowCount = AppValues.A4MaxRow + 1;
                // Running sum of Amount over every printed purchase line, shown in the Total row.
                float amount = 0;
                using (BusinessLayer btemp = new BusinessLayer())
                {
                    DataSet ds = btemp.fillDataset(sSql);
                    int ProgressCount = 0;
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        // The progress display is sized to the number of purchase lines and
                        // advanced once per line by progressIncrement at the end of the loop.
                        reportInProgress();
                        progressReset(ds.Tables[0].Rows.Count);
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {

                            // This is true on the first record and after every page break; it
                            // opens a fresh table with the company name, a title carrying both
                            // dates, rulers and the 13 column headings.
                            if (RowCount > AppValues.A4MaxRow)
                            {
                                frm.beginTable(0, 1, 0, 1250);

                                frm.beginRow();
                                frm.cellData(13, AppValues.CompanyName, "title2");
                                frm.endRow();

                                frm.beginRow();
                                frm.cellData(13, "Machine Purchase Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                                frm.endRow();


                                frm.beginRow();
                                frm.cellRuler(13);
                                frm.endRow();
                                frm.beginRow();
                                // Widths 80+80+150+80, then six columns of 100, then 80+80+100,
                                // add up to 1250, the width passed to beginTable above.
                                frm.cellData(0, 0, 80, "Date", "coldatabold");
                                frm.cellData(0, 0, 80, "Purchase Id ", "coldatabold");
                                frm.cellData(0, 0, 150, "Supplier", "coldatabold");
                                frm.cellData(0, 0, 80, "Bill No.", "coldatabold");
                                frm.cellData(0, 0, 100, "Make", "coldatabold");
                                frm.cellData(0, 0, 100, "Type", "coldatabold");
                                frm.cellData(0, 0, 100, "Star", "coldatabold");
                                frm.cellData(0, 0, 100, "Tonne", "coldatabold");
                                frm.cellData(0, 0, 100, "InDoor Model", "coldatabold");
                                frm.cellData(0, 0, 100, "OutDoor Model", "coldatabold");
                                frm.cellData(0, 0, 80, "Qty", "rowheadright");
                                frm.cellData(0, 0, 80, "Rate", "rowheadright");
                                frm.cellData(0, 0, 100, "Amount", "rowheadright");
                                frm.endRow();
                                frm.beginRow();
                                frm.cellRuler(13);
                                frm.endRow();

                                // The heading block takes five rows (company, title, ruler,
                                // headings, ruler), so the counter restarts at 5.
                                RowCount = 5;
                            }
                            frm.beginRow();
                            // Cells follow the heading order; the Model column sits under "InDoor
                            // Model" and OutDoorModel under "OutDoor Model".
                            frm.cellData(0, CF.dateTimeOf(dr["TranDate"]).ToShortDateString(), "coldatasmall");
                            frm.cellData(0, CF.stringOf(dr["TranId"]), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["suppliername"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["BillNum"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["Brand"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["Type"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["Star"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["Tonne"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["Model"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["OutDoorModel"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, CF.CurrencyString(dr["Qty"]), "colcurrency");
                            frm.cellDataNoWrap(0, CF.CurrencyString(dr["Rate"]), "colcurrency");
                            frm.cellDataNoWrap(0, CF.CurrencyString(dr["Amount"]), "colcurrency");
                            amount = amount + CF.CurrencyValue(dr["Amount"]);
                            frm.endRow();
                            // Serial numbers are fetched per purchase line by transaction id and
                            // indoor model, so each line costs one extra lookup here and another
                            // for the outdoor model.
                            DataTable dtSerials = btemp.getMachineSerialsPurchase(CF.stringOf(dr["TranId"]), CF.stringOf(dr["Model"]));
                            int ColumnCount = 0;
                            // When serials exist, one report row holds a nested table 25*22 = 550
                            // wide. In it the serials are laid out six to a row, 92 wide each, and
                            // only the first column of each serial row is read.
                            if (dtSerials != null && dtSerials.Rows.Count > 0)
                            {
                                frm.beginRow();
                                frm.beginCol(4);
                                frm.beginTable(1, 0, 0, 25 * 22);
                                foreach (DataRow drs in dtSerials.Rows)
                                {
                                    // A grid row opens whenever the counter is back at 0, and it
                                    // closes after the sixth cell. For example, 8 serials give one
                                    // full row of 6 and then a row of 2.
                                    if (ColumnCount == 0)
                                    {
                                        frm.beginRow();
                                    }
                                    frm.cellData(0, 0, 92, CF.stringOf(drs[0]), "coldatasmall");
                                    ColumnCount++;
                                    if (ColumnCount >= 6)
                                    {
                                        ColumnCount = 0;
                                        frm.endRow();
                                    }
                                }
                                // A partly filled last row is padded with &nbsp; cells up to six,
                                // so every grid row has the same cell count. With 8 serials, k
                                // runs from 2 to 5 and adds 4 blanks.
                                if (ColumnCount > 0)
                                {

                                    for (int k = ColumnCount; k < 6; k++)
                                    {
                                        frm.cellData(0, "&nbsp;", "coldatasmall");
                                    }
                                    frm.endRow();
                                }
                                frm.endTable();
                                frm.endCol();
                                frm.endRow();
                            }
                            // Each line is charged 3 rows for its main row and indoor serial
                            // block, and ProgressCount advances by 2. This happens whether or not
                            // any serials were printed and however many grid rows they took.
                            RowCount = RowCount + 2;
                            ProgressCount = ProgressCount + 1;
                            RowCount = RowCount + 1;
                            ProgressCount = ProgressCount + 1;

                            // This is the same grid as above, filled from
                            // getMachineSerialsPurchaseOD using the OutDoorModel column.
                            DataTable dtSerialsOD = btemp.getMachineSerialsPurchaseOD(CF.stringOf(dr["TranId"]), CF.stringOf(dr["OutDoorModel"]));
                            int ColumnCountOD = 0;
                            if (dtSerialsOD != null && dtSerialsOD.Rows.Count > 0)
                            {
                                frm.beginRow();
                                frm.beginCol(4);
                                frm.beginTable(1, 0, 0, 25 * 22);
                                foreach (DataRow drsOD in dtSerialsOD.Rows)
                                {
                                    if (ColumnCountOD == 0)
                                    {
                                        frm.beginRow();
                                    }
                                    frm.cellData(0, 0, 92, CF.stringOf(drsOD[0]), "coldatasmall");
                                    ColumnCountOD++;
                                    if (ColumnCountOD >= 6)
                                    {
                                        ColumnCountOD = 0;
                                        frm.endRow();
                                    }
                                }
                                if (ColumnCountOD > 0)
                                {

                                    for (int k = ColumnCountOD; k < 6; k++)
                                    {
                                        frm.cellData(0, "&nbsp;", "coldatasmall");
                                    }
                                    frm.endRow();
                                }
                                frm.endTable();
                                frm.endCol();
                                frm.endRow();
                            }
                            // After both blocks, each purchase line has added 6 to RowCount and 4
                            // to ProgressCount.
                            RowCount = RowCount + 2;
                            ProgressCount = ProgressCount + 1;
                            RowCount = RowCount + 1;
                            ProgressCount = ProgressCount + 1;



                            // ProgressCount grows by 4 per line, so it is compared with four times
                            // the row count. On the last line the two are equal, and no page break
                            // follows the final record. For example, with 3 lines the count
                            // reaches 12 after the third, and 12 < 12 is false.
                            if (RowCount > AppValues.A4MaxRow && ProgressCount < ds.Tables[0].Rows.Count * 4)
                            {
                                // The page table is closed before the break. The next record then
                                // finds RowCount above the limit and opens a new table with its
                                // headings.
                                frm.endTable();
                                frm.PageBreak();
                            }
                            progressIncrement();
                        }
                        // The blank cell spans the first 12 columns, so the one-column ruler and
                        // the total fall under the Amount column.
                        frm.beginRow();
                        frm.cellData(12, "&nbsp;", "coldatabold");
                        frm.cellRuler(1);
                        frm.endRow();
                        frm.beginRow();
                        frm.cellData(12, "Total", "rowheadcenter");
                        frm.cellDataNoWrap(0, CF.CurrencyString(amount), "colcurrencybold");
                        frm.endRow();

                        // This closes the table still open from the last page; end finishes the
                        // viewer before Show displays it under this form's MDI parent.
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
        /// Purchase VAT report: lists material purchase lines of TranType 0 in the date range with
        /// amount, tax rate and tax amount, then totals the tax amount. It has no CSV path and does
        /// not use ReportFilter.
        /// </summary>
        private void reportPurchaseVAT()
        {

            string sDateFrom = CF.sqlDateOf(dateFrom.Value);
            string sDateTo = CF.sqlDateOf(dateTo.Value);
            int RowCount = 0;
            string sSql = "";
            string sFilters = "";

            // TaxAmount is QtyIn × Rate × Tax / 100 with nulls as 0. For example, QtyIn 2, Rate
            // 500 and Tax 5 give Amount 1000, TaxAmount 50 and NetAmount 1050.
            sSql =
@"SELECT mt.TranId,mt.TranDate,mt.supplierid,mt.Ref1 as BillNum,mat.Description,mtd.QtyIn,mtd.Rate,(isnull(mtd.QtyIn,0)*isnull(mtd.Rate,0)) as [Amount],
mtd.Tax,((isnull(mtd.QtyIn,0)*isnull(mtd.Rate,0))*isnull(mtd.tax,0))/100 [TaxAmount]
,(isnull(mtd.QtyIn,0)*isnull(mtd.Rate,0)) + ((isnull(mtd.QtyIn,0)*isnull(mtd.Rate,0))*isnull(mtd.tax,0))/100 [NetAmount]
,s.suppliername 
 FROM MaterialTrans mt(NOLOCK)
 INNER JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId=mt.TranId
 INNER JOIN Materials mat(nolock) ON mat.MatCode=mtd.MatCode
 INNER JOIN Suppliers s(NOLOCK) on s.SupplierId=mt.supplierid
";
            // Only TranType 0 transactions are included; the branch filter is added only when
            // chkThisBranch is checked.
            sFilters =
                " WHERE mt.TranType=0 AND mt.TranDate between '" + sDateFrom + "' AND '" + sDateTo + "' ";
            if (chkThisBranch.Checked) sFilters = sFilters + " AND dbo.fnGetBranchFromId(mt.TranId)=" + AppValues.BranchID;

            sSql = sSql + sFilters;
            sSql = sSql + " ORDER BY mt.TranDate,mt.TranId,mt.supplierid ";

            frmRepoViewer frm = new frmRepoViewer();
            frm.MdiParent = this.MdiParent;
            // The viewer is 900 wide and each page table 750; the eight heading widths add up to
            // 730.
            frm.ReportWidth = 900;
            frm.begin();
            RowCount = AppValues.A4MaxRow + 1;
            float amount = 0;
            using (BusinessLayer btemp = new BusinessLayer())
            {
                DataSet ds = btemp.fillDataset(sSql);
                int ProgressCount = 0;
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(ds.Tables[0].Rows.Count);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {

                        // This is the same paging scheme as the machine report, with 8 columns,
                        // and the heading block again resets the counter to 5.
                        if (RowCount > AppValues.A4MaxRow)
                        {
                            frm.beginTable(0, 1, 0, 750);

                            frm.beginRow();
                            frm.cellData(8, AppValues.CompanyName, "title2");
                            frm.endRow();

                            frm.beginRow();
                            frm.cellData(8, "Purchase VAT Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                            frm.endRow();


                            frm.beginRow();
                            frm.cellRuler(8);
                            frm.endRow();
                            frm.beginRow();
                            frm.cellData(0, 0, 80, "Date", "coldatabold");
                            frm.cellData(0, 0, 80, "Purchase Id ", "coldatabold");
                            frm.cellData(0, 0, 150, "Supplier", "coldatabold");
                            frm.cellData(0, 0, 80, "Bill No.", "coldatabold");
                            frm.cellData(0, 0, 100, "Material", "coldatabold");
                            frm.cellData(0, 0, 80, "Amount", "rowheadright");
                            frm.cellData(0, 0, 80, "Tax", "rowheadright");
                            frm.cellData(0, 0, 80, "Tax Amount", "rowheadright");
                            frm.endRow();
                            frm.beginRow();
                            frm.cellRuler(8);
                            frm.endRow();

                            RowCount = 5;
                        }
                        frm.beginRow();
                        frm.cellData(0, CF.dateTimeOf(dr["TranDate"]).ToShortDateString(), "coldatasmall");
                        frm.cellData(0, CF.stringOf(dr["TranId"]), "coldatasmall");
                        frm.cellDataNoWrap(0, dr["suppliername"].ToString(), "coldatasmall");
                        frm.cellDataNoWrap(0, dr["BillNum"].ToString(), "coldatasmall");
                        frm.cellDataNoWrap(0, dr["Description"].ToString(), "coldatasmall");
                        frm.cellDataNoWrap(0, CF.CurrencyString(dr["Amount"]), "colcurrency");
                        frm.cellDataNoWrap(0, CF.CurrencyString(dr["Tax"]), "colcurrency");
                        frm.cellDataNoWrap(0, CF.CurrencyString(dr["TaxAmount"]), "colcurrency");
                        // The total sums TaxAmount, not Amount, so the bottom figure is the tax
                        // for the period.
                        amount = amount + CF.CurrencyValue(dr["TaxAmount"]);
                        frm.endRow();


                        // Each line takes one row, and ProgressCount is compared with the plain
                        // row count, so no page break follows the last record.
                        RowCount = RowCount + 1;
                        ProgressCount = ProgressCount + 1;
                        if (RowCount > AppValues.A4MaxRow && ProgressCount < ds.Tables[0].Rows.Count)
                        {
                            frm.endTable();
                            frm.PageBreak();
                        }
                        progressIncrement();
                    }
                    // The blank cell spans 7 columns, so the ruler and total sit under the eighth
                    // column, Tax Amount.
                    frm.beginRow();
                    frm.cellData(7, "&nbsp;", "coldatabold");
                    frm.cellRuler(1);
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(7, "Total", "rowheadcenter");
                    frm.cellDataNoWrap(0, CF.CurrencyString(amount), "colcurrencybold");
                    frm.endRow();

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

        /// <summary>
        /// Sales VAT report: one row per invoice detail line on invoices of type 2 or 3 in the date
        /// range, with a total of tax amounts. It applies neither the branch filter nor
        /// ReportFilter.
        /// </summary>
        private void reportSalesVAT()
        {

            string sDateFrom = CF.sqlDateOf(dateFrom.Value);
            string sDateTo = CF.sqlDateOf(dateTo.Value);
            int RowCount = 0;
            string sSql = "";
            string sFilters = "";

            // Detail rows are joined on both InvoiceId and InvoiceType, so a line only matches an
            // invoice of the same type. TaxAmount is computed as in the purchase report; for
            // example, Qty 4, Rate 250 and Tax 12 give Amount 1000 and TaxAmount 120.
            sSql =
@"SELECT i.InvoiceId,i.InvoiceDate, c.CustomerName,mat.description,id.Qty,id.rate
,(isnull(id.qty,0)*isnull(id.rate,0)) as Amount
,id.Tax
,((isnull(id.qty,0)*isnull(id.rate,0) * isnull(id.tax,0))/100 )as TaxAmount
,id.amount as NetAmount
FROM INVOICE I (NOLOCK)
INNER JOIN InvoiceDetail id(nolock) on id.InvoiceId=i.InvoiceId and id.InvoiceType=i.InvoiceType
INNER JOIN Materials mat(nolock) ON mat.MatCode=id.ItemCode
INNER JOIN Customer C(NOLOCK) on C.CustCode=I.CustomerId
";
            sFilters =
               " WHERE i.InvoiceType in (2,3) AND i.InvoiceDate between '" + sDateFrom + "' AND '" + sDateTo + "' ";

            sSql = sSql + sFilters;
            // Rows are ordered only by InvoiceDate, so lines from invoices on the same date come
            // in no set order.
            sSql = sSql + " ORDER BY i.InvoiceDate";

            frmRepoViewer frm = new frmRepoViewer();
            frm.MdiParent = this.MdiParent;
            frm.ReportWidth = 900;
            frm.begin();
            RowCount = AppValues.A4MaxRow + 1;
            float amount = 0;
            using (BusinessLayer btemp = new BusinessLayer())
            {
                DataSet ds = btemp.fillDataset(sSql);
                int ProgressCount = 0;
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(ds.Tables[0].Rows.Count);
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {

                        if (RowCount > AppValues.A4MaxRow)
                        {
                            // The nine heading widths (60+80+100+100 plus five of 80) add up to
                            // 740, within the 750 table.
                            frm.beginTable(0, 2, 0, 750);

                            frm.beginRow();
                            frm.cellData(9, AppValues.CompanyName, "title2");
                            frm.endRow();

                            frm.beginRow();
                            frm.cellData(9, "Sales VAT Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                            frm.endRow();


                            frm.beginRow();
                            frm.cellRuler(9);
                            frm.endRow();
                            frm.beginRow();
                            frm.cellData(0, 0, 60, "Date", "coldatabold");
                            frm.cellData(0, 0, 80, "Invoice ", "coldatabold");
                            frm.cellData(0, 0, 100, "Customer", "coldatabold");
                            frm.cellData(0, 0, 100, "Material", "coldatabold");
                            frm.cellData(0, 0, 80, "Qty", "rowheadright");
                            frm.cellData(0, 0, 80, "Rate", "rowheadright");
                            frm.cellData(0, 0, 80, "Amount", "rowheadright");
                            frm.cellData(0, 0, 80, "Tax", "rowheadright");
                            frm.cellData(0, 0, 80, "Tax Amount", "rowheadright");
                            frm.endRow();
                            frm.beginRow();
                            frm.cellRuler(9);
                            frm.endRow();

                            RowCount = 5;
                        }
                        frm.beginRow();
                        frm.cellData(0, CF.dateTimeOf(dr["InvoiceDate"]).ToShortDateString(), "coldatasmall");
                        frm.cellData(0, CF.stringOf(dr["InvoiceId"]), "coldatasmall");
                        frm.cellDataNoWrap(0, dr["CustomerName"].ToString(), "coldatasmall");
                        frm.cellDataNoWrap(0, dr["Description"].ToString(), "coldatasmall");
                        frm.cellDataNoWrap(0, CF.CurrencyString(dr["Qty"]), "colcurrency");
                        frm.cellDataNoWrap(0, CF.CurrencyString(dr["Rate"]), "colcurrency");
                        frm.cellDataNoWrap(0, CF.CurrencyString(dr["Amount"]), "colcurrency");
                        frm.cellDataNoWrap(0, CF.CurrencyString(dr["Tax"]), "colcurrency");
                        frm.cellDataNoWrap(0, CF.CurrencyString(dr["TaxAmount"]), "colcurrency");
                        // As in the purchase report, the running total is of tax amounts only.
                        amount = amount + CF.CurrencyValue(dr["TaxAmount"]);
                        frm.endRow();


                        RowCount = RowCount + 1;
                        ProgressCount = ProgressCount + 1;
                        if (RowCount > AppValues.A4MaxRow && ProgressCount < ds.Tables[0].Rows.Count)
                        {
                            frm.endTable();
                            frm.PageBreak();
                        }
                        progressIncrement();
                    }
                    // The blank cell spans 8 columns, placing the ruler and total under Tax
                    // Amount.
                    frm.beginRow();
                    frm.cellData(8, "&nbsp;", "coldatabold");
                    frm.cellRuler(1);
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(8, "Total", "rowheadcenter");
                    frm.cellDataNoWrap(0, CF.CurrencyString(amount), "colcurrencybold");
                    frm.endRow();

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

        /// <summary>
        /// Inventory used report: material lines on type 2 invoices whose job has technician
        /// feedback, with quantities summed per group. Rate, amount and the total appear only when
        /// the InventoryRateAmt function is allowed. With chkSaveAsCSV checked the query is
        /// exported as CSV instead.
        /// </summary>
        private void reportInventoryUsed()
        {
            string sDateFrom = CF.sqlDateOf(dateFrom.Value);
            string sDateTo = CF.sqlDateOf(dateTo.Value);
            int RowCount = 0;
            string sSql = "";
            string sFilters = "";
            string sMaterials = "";
            // fnGetTechnicians is evaluated per group from ja.AllocationId. Because AllocationId
            // is in the GROUP BY, a job with two allocations yields separate rows.
            sSql =
@" SELECT I.InvoiceDate,c.CustomerName, dbo.fnGetTechnicians(ja.AllocationId) as [Technician Name],mat.description,sum(id.Qty) as qty";
            // The same permission check decides the extra SELECT columns here and, later, the
            // printed columns and total, so both parts agree.
            if (BusinessLayer.isFunctionAllowed("InventoryRateAmt"))
            {
sSql = sSql + 
@" ,id.rate ,sum((isnull(id.qty,0)*isnull(id.rate,0))) as Amount ";
            }
            // The DISTINCT subquery keeps only invoices whose job has feedback, without
            // multiplying rows by the number of feedback entries. The Zone and Area inner joins
            // drop customers whose codes have no match.
            sSql = sSql + 
@" FROM INVOICE I (NOLOCK)
INNER JOIN InvoiceDetail id(nolock) on id.InvoiceId=i.InvoiceId and id.InvoiceType=i.InvoiceType
INNER JOIN Materials mat(nolock) ON mat.MatCode=id.ItemCode
INNER JOIN Customer C(NOLOCK) on C.CustCode=I.CustomerId
INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode
INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode
INNER JOIN (SELECT DISTINCT JobId FROM TechFeedBack (NOLOCK)) Tc on Tc.JobId = I.JobId
INNER JOIN JobAllocation ja (nolock) on ja.JobId = I.JobId
";
            sFilters =
                " WHERE i.InvoiceType=2 ";
            filterCustomer();
            // "ALL" means no material filter; otherwise the code read from the list box is
            // embedded with single quotes doubled.
            if (CF.stringOf(lstMaterials.SelectedItem) != "ALL")
            {
                sMaterials = CF.getCodeFromListBox(lstMaterials);
            }
            if (sMaterials != "")
            {
                sFilters = sFilters + " AND  mat.Matcode='" + sMaterials.ToString().Replace("'", "''") +"'";
            }

            // The date range is appended to the form field ReportFilter itself rather than to
            // sFilters, so it stays in that field after this method returns. The clause starts
            // with "And" and relies on the text before it.
            this.ReportFilter += "And I.InvoiceDate between '"+sDateFrom+"' And '"+sDateTo+"'";
            
            sSql = sSql + sFilters + ReportFilter;
            // id.rate is always grouped, even when it is not selected. As a result, the same
            // material at two rates for one customer on one date shows as two rows.
            sSql = sSql + " group by I.InvoiceDate,c.CustomerName,ja.AllocationId,mat.description,id.rate "; 

            // The CSV path passes the SQL text straight to SaveAsCSV without first checking that
            // it returns rows.
            if (chkSaveAsCSV.Checked)
            {
                using (ReportEngine rep = new ReportEngine())
                {
                    rep.SaveAsCSV("InventoryUsedReport", sSql, "Report of Inventory Used");
                }
            }
            else
            {
                frmRepoViewer frm = new frmRepoViewer();
                frm.MdiParent = this.MdiParent;
                frm.ReportWidth = 900;
                frm.begin();
                RowCount = AppValues.A4MaxRow + 1;
                float amount = 0;
                using (BusinessLayer btemp = new BusinessLayer())
                {
                    DataSet ds = btemp.fillDataset(sSql);
                    int ProgressCount = 0;
                    if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                    {
                        reportInProgress();
                        progressReset(ds.Tables[0].Rows.Count);
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            if (RowCount > AppValues.A4MaxRow)
                            {
                                // With rate columns there are seven headings of
                                // 100+100+100+120+80+80+80 = 660, within the 800 table.
                                frm.beginTable(0, 2, 0, 800);
                                frm.beginRow();
                                frm.cellData(7, AppValues.CompanyName, "title2");
                                frm.endRow();
                                frm.beginRow();
                                frm.cellData(7, "Inventory Used Report between " + dateFrom.Value.ToShortDateString() + " and " + dateTo.Value.ToShortDateString(), "title4");
                                frm.endRow();
                                
                                frm.beginRow();
                                frm.cellRuler(7);
                                frm.endRow();
                                frm.beginRow();
                                frm.cellData(0, 0, 100, "Invoice Date", "Coldatabold");
                                frm.cellData(0, 0, 100, "Customer", "coldatabold");
                                frm.cellData(0, 0, 100, "Technician Name", "Coldatabold");
                                frm.cellData(0, 0, 120, "Material", "coldatabold");
                                frm.cellData(0, 0, 80, "Qty", "rowheadright");
                                // Without the permission the headings stop at Qty. The closing
                                // ruler then spans 6 instead of 7, and the counter restarts at 6
                                // instead of 7.
                                if (BusinessLayer.isFunctionAllowed("InventoryRateAmt"))
                                {
                                    frm.cellData(0, 0, 80, "Rate", "rowheadright");
                                    frm.cellData(0, 0, 80, "Amount", "rowheadright");
                                    frm.endRow();
                                    frm.beginRow();
                                    frm.cellRuler(7);
                                    frm.endRow();
                                    RowCount = 7;
                                }
                                else
                                {
                                    frm.endRow();
                                    frm.beginRow();
                                    frm.cellRuler(6);
                                    frm.endRow();
                                    RowCount = 6;
                                }
                            }
                            frm.beginRow();
                            // InvoiceDate is printed with ToString rather than ToShortDateString
                            // as in the other reports.
                            frm.cellDataNoWrap(0, dr["InvoiceDate"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["CustomerName"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["Technician Name"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, dr["Description"].ToString(), "coldatasmall");
                            frm.cellDataNoWrap(0, CF.CurrencyString(dr["Qty"]), "colcurrency");
                            // Rate and Amount cells, and the running total, are added only when
                            // permitted, which matches the columns chosen in the heading.
                            if (BusinessLayer.isFunctionAllowed("InventoryRateAmt"))
                            {
                                frm.cellDataNoWrap(0, CF.CurrencyString(dr["Rate"]), "colcurrency");
                                frm.cellDataNoWrap(0, CF.CurrencyString(dr["Amount"]), "colcurrency");
                                amount = amount + CF.CurrencyValue(dr["Amount"]);
                            }
                            frm.endRow();


                            RowCount = RowCount + 1;
                            ProgressCount = ProgressCount + 1;
                            // Each grouped row takes one line, and no page break follows the final
                            // row.
                            if (RowCount > AppValues.A4MaxRow && ProgressCount < ds.Tables[0].Rows.Count)
                            {
                                frm.endTable();
                                frm.PageBreak();
                            }
                            progressIncrement();
                        }
                        // A Total row appears only with the permission. Without it, only a blank
                        // cell spanning 5 columns and a one-column ruler under Qty are printed.
                        if (BusinessLayer.isFunctionAllowed("InventoryRateAmt"))
                        {
                            frm.beginRow();
                            frm.cellData(6, "&nbsp;", "coldatabold");
                            frm.cellRuler(1);
                            frm.endRow();
                            frm.beginRow();
                            frm.cellData(6, "Total", "rowheadcenter");
                            frm.cellDataNoWrap(0, CF.CurrencyString(amount), "colcurrencybold");
                            frm.endRow();
                        }
                        else
                        {
                            frm.beginRow();
                            frm.cellData(5, "&nbsp;", "coldatabold");
                            frm.cellRuler(1);
                            frm.endRow();
                        }
                        // This closes the table left open from the last page, finishes the viewer
                        // and displays it.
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
    }
}
