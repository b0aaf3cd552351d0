/*
 * Builds this form's stock and money reports: stock held by each technician with serials, stock in
 * house, pending and made supplier payments, customer material replacements, and service and spare
 * sale invoices. Each method builds a SQL string from the form's date pickers, technician list and
 * customer filter. It then either hands that SQL to ReportEngine, for a CSV file or a generic A4
 * report, or runs it through BusinessLayer.fillDataset and writes the rows into a new
 * frmRepoViewer MDI child. The hand-built reports share one way of paging: a row budget starts
 * above AppValues.A4MaxRow so the first row prints a header, the header resets the budget to 5,
 * and going past the limit closes the table and inserts a page break. On the viewer, ReportWidth
 * and begin come before any table, and end comes before Show.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ServiceCentre
{
public partial class frmReportDatewise1 : Form
{
    //Report of Inventory with Technician
    //No need to sort
    private void reportInventoryTechnicianWithSerials()
    {
        // For each technician, lists every material whose issued quantity is not matched by
        // receipts plus use, with that technician's serials below it. The quantity SQL has no date
        // condition, so the figures cover all transactions, which fits the "as on" title.
        string sqlFiledate = "";
        string dateFrom = CF.sqlDateOf(this.dateFrom.Value);
        string dateTo = CF.sqlDateOf(this.dateTo.Value);
        int rowCount = 0;
        int TechId = 0;
        int techFilter = 0;
        // A selection of "ALL" leaves techFilter at 0, which the loop below treats as every
        // technician; any other selection gives that technician's id.
        if(CF.stringOf(this.lstTechnician.SelectedItem) != "ALL")
        {
            techFilter = CF.getIdFromListBox(this.lstTechnician);
        }
        using (BusinessLayer bl = new BusinessLayer())
        {
            string sql = "";
            string sqlFilter = "";
            // The loop walks the whole technician table and applies the filter row by row, instead
            // of querying only the chosen technician.
            DataTable dtTechnicians = bl.getTecniciansDT();
            frmRepoViewer frmPrint = new frmRepoViewer();
            frmPrint.MdiParent = this.MdiParent;
            frmPrint.ReportWidth = 900;
            frmPrint.begin();
            // Only a null technician table reaches the "No data" message; an empty or fully
            // filtered list still opens an empty viewer.
            if (dtTechnicians != null)
            {
                reportInProgress();
                // The progress bar is sized by the number of technicians and moves once per
                // technician at the end of each pass, whether or not that technician passed the
                // filter.
                progressReset(dtTechnicians.Rows.Count);

                    foreach (DataRow row in dtTechnicians.Rows)
                    {
                        TechId = CF.intOf(row["empid"]);
                        // With techFilter 0 every technician passes; with, say, 7, only the row
                        // whose empid is 7 is reported.
                        if((techFilter > 0 && techFilter == TechId) || techFilter == 0)
                        {
                    // The LEFT JOINs from Materials list every material. Issued sums QtyOut over
                    // this technician's TranType 1 transactions, Receipt sums QtyIn over TranType
                    // 2 ones, and UsedQty is a correlated sum of JobSpares rows for the same
                    // material and technician. TechId is an int, so the text put into the SQL is a
                    // plain number.
                    sql = @"SELECT mat.matcode,mat.Description,sum(isnull(Issued.QtyOut,0)) as IssuedQty,sum(isnull(Receipt.QtyIn,0)) as ReceiptQty " +
                          @" ,(select sum(used.qty) from JobSpares Used(nolock) where Used.MatCode=mat.MatCode  AND Used.TechnicianCode=" + TechId + ") " +
                          @" as UsedQty " +
                          @"  FROM Materials mat(nolock) " +
                          @" LEFT JOIN (SELECT MatCode,sum(QtyOut) as QtyOut FROM MaterialTransDetail(NOLOCK) WHERE " +
                          @"  TranId in (Select TranId From MaterialTrans Where TranType=1 AND TechId=" + TechId + ") GROUP BY MatCode) Issued ON Issued.MatCode=mat.MatCode " +
                          @" LEFT JOIN (SELECT MatCode,sum(QtyIn) as QtyIn FROM MaterialTransDetail(NOLOCK) WHERE " +
                          @"  TranId in (Select TranId From MaterialTrans Where TranType=2 AND TechId=" + TechId + ") GROUP BY MatCode) Receipt ON Receipt.MatCode=mat.MatCode";
                            // WHERE 1=1 is a neutral base condition that restricts nothing.
                            sqlFilter = " WHERE 1=1 ";
                    sql += sqlFilter;
                    sql += " GROUP BY mat.matcode,mat.Description ORDER BY mat.matcode,mat.Description ";
                            // Reset for each technician, so the first material printed for that
                            // technician opens a fresh table whose header names that technician.
                            rowCount = AppValues.A4MaxRow + 1;
                            float puramout = 0;
                            ;

                            // Each technician costs one quantity query here, plus one serial query
                            // for each material with a nonzero balance.
                            DataSet dsLine = bl.fillDataset(sql);
                            int counter = 0;
                    if (dsLine.Tables.Count > 0 && dsLine.Tables[0].Rows.Count > 0)
                    {

                                foreach (DataRow rowLine in dsLine.Tables[0].Rows)
                                {
                                    // The header takes five rows (company, title, ruler, column
                                    // captions, ruler), which is why rowCount restarts at 5 after
                                    // it.
                                    if (rowCount > AppValues.A4MaxRow)
                                    {
                                        // Seven columns: 80+100+150+80×4 = 570 of a 650-wide
                                        // table.
                                        frmPrint.beginTable(0, 1, 0, 650);
                                        frmPrint.beginRow();
                                        frmPrint.cellData(7, AppValues.CompanyName, "title2");
                                        frmPrint.endRow();
                                        frmPrint.beginRow();
                                        // The name comes from the technician row, not the material
                                        // row, so it stays the same on every page for that
                                        // technician.
                                        frmPrint.cellData(7, "Inventory Report as on " + DateTime.Now.ToShortDateString() + " with Mr." + row["empname"].ToString(), "title4");
                                        frmPrint.endRow();

                                        frmPrint.beginRow();
                                        frmPrint.cellRuler(7);
                                        frmPrint.endRow();
                                        frmPrint.beginRow();
                                        frmPrint.cellData(0, 0, 80, "S.No.", "coldatabold");
                                        frmPrint.cellData(0, 0, 100, "Code", "coldatabold");
                                        frmPrint.cellData(0, 0, 150, "Material", "coldatabold");
                                        frmPrint.cellData(0, 0, 80, "Issued", "rowheadright");
                                        frmPrint.cellData(0, 0, 80, "Received", "rowheadright");
                                        frmPrint.cellData(0, 0, 80, "Used", "rowheadright");
                                        frmPrint.cellData(0, 0, 80, "Balance", "rowheadright");

                                        frmPrint.endRow();
                                        frmPrint.beginRow();
                                        frmPrint.cellRuler(7);
                                        frmPrint.endRow();
                                        rowCount = 5;
                                    }

                                    // Balance = Issued − (Received + Used). For example, 10
                                    // issued, 2 received and 3 used gives 5 and prints; 10, 4 and
                                    // 6 gives 0, and that material is skipped along with its
                                    // serials.
                                    puramout = CF.CurrencyValue(rowLine["IssuedQty"]) - (CF.CurrencyValue(rowLine["ReceiptQty"]) + CF.CurrencyValue(rowLine["UsedQty"]));
                                    if (puramout != 0)
                                    {

                                        frmPrint.beginRow();
                                        // counter only advances for printed materials in this
                                        // report, so S.No. runs 1, 2, 3 without gaps.
                                        frmPrint.cellData(0, CF.stringOf(counter + 1), "coldatasmall");
                                        frmPrint.cellDataNoWrap(0, rowLine["MatCode"].ToString(), "coldatasmall");
                                        frmPrint.cellDataNoWrap(0, rowLine["Description"].ToString(), "coldatasmall");
                                        frmPrint.cellDataNoWrap(0, CF.CurrencyString(rowLine["IssuedQty"]), "colcurrency");
                                        frmPrint.cellDataNoWrap(0, CF.CurrencyString(rowLine["ReceiptQty"]), "colcurrency");
                                        frmPrint.cellDataNoWrap(0, CF.CurrencyString(rowLine["UsedQty"]), "colcurrency");
                                        frmPrint.cellDataNoWrap(0, CF.CurrencyString(puramout), "colcurrency");
                                        frmPrint.endRow();

                                        // Serials are looked up for this material and technician
                                        // only; a null or empty table prints no grid.
                                        DataTable dtSerials = bl.getMaterialSerialsWithTechnician(CF.stringOf(rowLine["MatCode"]), TechId);
                                        int serialCounter = 0;
                                        if (dtSerials != null && dtSerials.Rows.Count > 0)
                                        {
                                            // The serial grid is a nested table inside one cell
                                            // that spans all seven columns of the material row.
                                            frmPrint.beginRow();
                                            frmPrint.beginCol(7);
                                            frmPrint.beginTable(1, 0, 0, 650);
                                            foreach (DataRow rowSerial in dtSerials.Rows)
                                            {
                                                // A grid row is opened before the first serial of
                                                // each group of six.
                                                if(serialCounter ==0)
                                                {
                                                    frmPrint.beginRow();
                                                }
                                                // Six cells of 108 make 648, which fits the 650-wide
                                                // nested table.
                                                frmPrint.cellData(0, 0, 108, CF.stringOf(rowSerial["MatSerial"]), "coldatasmall");
                                                serialCounter++;
                                                if (serialCounter >= 6)
                                                {
                                                    serialCounter = 0;
                                                    frmPrint.endRow();
                                                }
                                            }
                                            // Pads the last grid row to six cells. For example, 8
                                            // serials give one full row of 6, then a row with 2
                                            // serials and 4 &nbsp; cells. With an exact multiple
                                            // of six, serialCounter is back at 0 and no padding is
                                            // added.
                                            if(serialCounter > 0 && serialCounter < 6)
                                            {
                                                for (int s = serialCounter; s < 6; s++)
                                                {
                                                    frmPrint.cellData(0, "&nbsp;", "coldatasmall");
                                                }
                                                frmPrint.endRow();
                                            }
                                            frmPrint.endTable();
                                            frmPrint.endCol();
                                        }
                                        // Each printed material uses two rows of the page budget,
                                        // its line plus the serial grid row, even when no serials
                                        // were printed.
                                        rowCount += 2;
                                        counter += 1;
                                        // The counter test stops a page break after the last row;
                                        // the table is instead closed after the loop.
                                        if (rowCount > AppValues.A4MaxRow && counter < dsLine.Tables[0].Rows.Count)
                                        {
                                            frmPrint.endTable();
                                            frmPrint.PageBreak();
                                        }


                                    }
                                }
                            // After each technician that returned rows, the table is closed and a
                            // page break added, so the next technician starts on a new page.
                            frmPrint.endTable();
                            frmPrint.PageBreak();
                            }
                        }
                        progressIncrement();
                    }
                    // end finishes the viewer document once, after every technician; Show then
                    // displays it inside the MDI parent.
                    frmPrint.end();
                    frmPrint.Show();
                
            }
            else
            {
                BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
            }
        }
    }
    //report of inventory in house
    //no need of sorting
    private void reportInventoryInHouse()
    {
        // Values in-house stock at sale rate. The CSV export writes the raw query, while the
        // on-screen report adjusts quantities, skips zero rows and totals the amounts. The date
        // pickers are read, but the SQL has no date condition.
        string sqlFilter = "";
        string sqlFiledate = "";
        string dateFrom = CF.sqlDateOf(this.dateFrom.Value);
        string dateTo = CF.sqlDateOf(this.dateTo.Value);
        int rowCount = 0;

        string sql1 = "";
        // PurQty is fnPurchasedqty minus the sum of fnsoldqty and fnMaterialUsedForProductionQty.
        // Issued and received quantities come back as separate columns, and every row of Materials
        // is returned, ordered by code.
        sql1 = @" 
SELECT matcode,Description,SaleRate
,(dbo.fnPurchasedqty(matcode) - (dbo.fnsoldqty(matcode)+dbo.fnMaterialUsedForProductionQty(matcode))) as PurQty
,dbo.fnIssuedQty(matcode) as IssuedQty 
,dbo.fnReceivedQty(matcode)  as ReceiptQty
from Materials ORDER BY matcode ";
        // The CSV gets this same SQL, so its PurQty column lacks the issued/received adjustment
        // made below, and materials with zero stock are kept.
        if (this.chkSaveAsCSV.Checked)
        {
            using (ReportEngine rp = new ReportEngine())
            {
                rp.SaveAsCSV("InventoryInHouseReport", sql1, "Report of Inventory In House");
            }
        }
        else
        {
            frmRepoViewer frmPrint = new frmRepoViewer();
            frmPrint.MdiParent = this.MdiParent;
            frmPrint.ReportWidth = 900;
            frmPrint.begin();
            // Starting the budget above A4MaxRow makes the first row print the header.
            rowCount = AppValues.A4MaxRow + 1;
            float amout = 0, purrate = 0, purqty = 0;
            ;
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet dsLine = bl.fillDataset(sql1);
                int counter = 0;
                // On an empty result the message is shown instead, and the viewer created above is
                // never shown.
                if (dsLine.Tables.Count > 0 && dsLine.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(dsLine.Tables[0].Rows.Count);
                    foreach (DataRow rowLine in dsLine.Tables[0].Rows)
                    {
                        if (rowCount > AppValues.A4MaxRow)
                        {
                            // Six columns: 40+100+150+80+80+100 = 550, matching the table width.
                            frmPrint.beginTable(0, 1, 0, 550);
                            frmPrint.beginRow();
                            frmPrint.cellData(6, AppValues.CompanyName, "title2");
                            frmPrint.endRow();
                            frmPrint.beginRow();
                            frmPrint.cellData(6, "Inventory In-house Report as on " + DateTime.Now.ToShortDateString(), "title4");
                            frmPrint.endRow();

                            frmPrint.beginRow();
                            frmPrint.cellRuler(6);
                            frmPrint.endRow();
                            frmPrint.beginRow();
                            frmPrint.cellData(0, 0, 40, "S.No.", "coldatabold");
                            frmPrint.cellData(0, 0, 100, "Code", "coldatabold");
                            frmPrint.cellData(0, 0, 150, "Material", "coldatabold");
                            frmPrint.cellData(0, 0, 80, "Qty", "rowheadright");
                            frmPrint.cellData(0, 0, 80, "Rate", "rowheadright");
                            frmPrint.cellData(0, 0, 100, "Amount", "rowheadright");

                            frmPrint.endRow();
                            frmPrint.beginRow();
                            frmPrint.cellRuler(6);
                            frmPrint.endRow();
                            rowCount = 5;
                        }

                        // In-house quantity = PurQty − (Issued − Received). For example, PurQty
                        // 20, issued 8 and received 3 gives 20 − 5 = 15. A result of 0 leaves the
                        // material out.
                        purqty = CF.CurrencyValue(rowLine["PurQty"]) - (CF.CurrencyValue(rowLine["IssuedQty"]) - CF.CurrencyValue(rowLine["ReceiptQty"]));
                        if (purqty != 0)
                        {

                            frmPrint.beginRow();
                            frmPrint.cellData(0, CF.stringOf(counter + 1), "coldatasmall");
                            frmPrint.cellDataNoWrap(0, rowLine["MatCode"].ToString(), "coldatasmall");
                            frmPrint.cellDataNoWrap(0, rowLine["Description"].ToString(), "coldatasmall");
                            // purrate holds the line amount, not a rate: a SaleRate of 12.5 ×
                            // quantity 15 gives 187.5.
                            purrate = CF.CurrencyValue(rowLine["SaleRate"]) * purqty;
                            frmPrint.cellDataNoWrap(0, CF.CurrencyString(purqty), "colcurrency");
                            frmPrint.cellDataNoWrap(0, CF.CurrencyString(rowLine["SaleRate"]), "colcurrency");
                            frmPrint.cellDataNoWrap(0, CF.CurrencyString(purrate), "colcurrency");
                            // Only the amounts of printed lines reach the total, because
                            // zero-quantity materials never enter this block.
                            amout += CF.CurrencyValue(purrate);
                            frmPrint.endRow();
                        }
                        // rowCount and counter advance for every fetched material, printed or not,
                        // so the page budget counts skipped materials too.
                        rowCount++;
                        counter += 1;
                        if (rowCount > AppValues.A4MaxRow && counter < dsLine.Tables[0].Rows.Count)
                        {
                            frmPrint.endTable();
                            frmPrint.PageBreak();
                        }
                        progressIncrement();
                    }
                    // The total block puts a blank cell across the first five columns with a ruler
                    // under Amount, then "Total" across five columns beside the summed amount.
                    frmPrint.beginRow();
                    frmPrint.cellData(5, "&nbsp;", "coldatabold");
                    frmPrint.cellRuler(1);
                    frmPrint.endRow();
                    frmPrint.beginRow();
                    frmPrint.cellData(5, "Total", "rowheadcenter");
                    frmPrint.cellDataNoWrap(0, CF.CurrencyString(amout), "colcurrencybold");
                    frmPrint.endRow();
                    frmPrint.endTable();
                    frmPrint.end();
                    frmPrint.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }
    }
    //report of pending payments
    //no need of sorting
    private void reportPendingPayments()
    {
        // Lists supplier invoices that still have a balance, with no date range, either as CSV or
        // as a generic A4 report.
        string sql = "";
        string sqlFilter = "";

        // The LEFT JOIN keeps invoices with no payments, and isnull turns their Paid into 0. Style
        // 103 formats the invoice date as dd/mm/yyyy. Credit Period is the number of days from the
        // invoice date to today.
        sql = @"
SELECT s.SupplierName as [SupplierName],convert(varchar,mt.TranDate,103) as [Invoice Date]
,mt.TranId as [Invoice], mt.Ref1 as [Bill No.], mt.NetAmount
,isnull(sum(sp.Amount),0) as Paid,(mt.NetAmount-isnull(sum(sp.Amount),0)) as [Pending]
,datediff(d,mt.TranDate,getdate()) as [Credit Period]
FROM MaterialTrans mt(nolock)
INNER JOIN Suppliers s(NOLOCK) on s.SupplierId=mt.SupplierId
LEFT JOIN SupplierPayments sp(NOLOCK) ON sp.InvoiceId=mt.TranId";
        sql += sqlFilter;
        // HAVING drops settled invoices. For example, NetAmount 5000 with payments of 3000 and
        // 2000 gives 0 and is left out, while 5000 with 1000 paid shows Pending 4000. It must
        // follow GROUP BY because it tests an aggregate.
        sql += @" 
Group By s.SupplierName,mt.TranDate,mt.TranId, mt.Ref1, mt.NetAmount
Having (mt.NetAmount-isnull(sum(sp.Amount),0)) <> 0";
        // The same SQL feeds either the CSV export or the on-screen A4 report, so both hold the
        // same columns.
        if (this.chkSaveAsCSV.Checked)
        {
            using (ReportEngine re = new ReportEngine())
            {
                re.SaveAsCSV("PendingPaymentReport", sql, "Report of Pending Payments");
            }
        }
        else
        {
            ReportEngine rpe = new ReportEngine(this.MdiParent);
            rpe.ReportBySql(sql, "Report of Pending Payments", ReportEngine.ReportSize.A4);
        }
    }
    //report of payments
    //Paymnets as per InvoiceId
    private void reportPayments()
    {
        // Lists supplier payments made between the two picked dates, ordered by payment date.
        string dateFrom = CF.sqlDateOf(this.dateFrom.Value);
        string dateTo = CF.sqlDateOf(this.dateTo.Value);
        string sql = "";
        string sqlFilter = "";

        // Style 105 formats the payment date as dd-mm-yyyy. Credit Period counts days from invoice
        // to payment, so a payment made 30 days after its invoice shows 30. The inner joins keep
        // only payments whose invoice and supplier both resolve.
        sql = @"
select convert(varchar,sp.PaymentDate,105) as [Payment Date],s.SupplierName as [SupplierName]
,sp.InvoiceId as [Invoice], sp.PaymentMode as [Mode], sp.Amount, datediff(d,mt.Trandate,sp.PaymentDate) as [Credit Period]
 from supplierPayments sp
INNER JOIN MaterialTrans mt(nolock) on sp.InvoiceId=mt.TranId
INNER JOIN Suppliers S on S.SupplierId=sp.SupplierId

";
        // BETWEEN includes both end dates; the date strings are placed inside quotes in the SQL.
        sqlFilter = " WHERE  1=1 AND sp.PaymentDate between '" + dateFrom + "' AND '" + dateTo + "' ";
        sql += sqlFilter;
        sql += " Order by sp.PaymentDate ";
        if (this.chkSaveAsCSV.Checked)
        {
            using (ReportEngine re = new ReportEngine())
            {
                // The CSV title carries today's date, while the on-screen title does not.
                re.SaveAsCSV("PaymentReport", sql, "Report of Payments as on " + DateTime.Now.ToShortDateString());
            }
        }
        else
        {
            ReportEngine rpe = new ReportEngine(this.MdiParent);
            rpe.ReportBySql(sql, "Report of Payments", ReportEngine.ReportSize.A4);
        }
    }

    //Report of Customer Material Replacements
    //no need of sorting
    private void reportCustomerReplacements()
    {
        // On-screen report only; the date pickers are read, but the SQL adds no date condition.
        string datefrom = CF.sqlDateOf(this.dateFrom.Value);
        string dateTo = CF.sqlDateOf(this.dateTo.Value);
        string sql = "";
        string sqlFilter = "";
        // The inner joins through job, machine and machine type keep only tracked materials linked
        // to a job with a known machine and type; the Area and Zone joins also require the
        // customer's codes to resolve.
        sql = @"
select c.CustomerName as [Customer Name]
,mtype.MacDescription as [Machine Type]
,mac.MachineId as [Number]
,mat.Description as [Material Name]
,mt.OldSerial as [Old Serial]
,mt.MatSerial as [New Serial]
 from Customer c
INNER JOIN Area a(NOLOCK) on a.AreaCode=c.AreaCode 
INNER JOIN Zone z(NOLOCK) on z.ZoneCode = c.ZoneCode
Inner Join MaterialTrack mt on mt.CustomerId=c.CustCode
Inner Join Materials mat on mat.MatCode=mt.MatCode
Inner Join JobRegister jr on jr.JobId=mt.JobId
Inner Join Machines Mac on Mac.MachineId=jr.MachineId
INNER JOIN MacType mType on mType.MacTypeId=mac.MachineType
";
        // Fixed conditions on MaterialTrack: TrackType 4 and Issue 1.
        sqlFilter = " WHERE mt.TrackType=4 and mt.Issue=1 ";
        sql += sqlFilter;
        // filterCustomer runs right before ReportFilter is read, so the clause it leaves there is
        // what lands between the fixed WHERE conditions and the ORDER BY.
        this.filterCustomer();
        sql += ReportFilter;
        sql += " Order by c.CustomerName ";
        ReportEngine re = new ReportEngine(this.MdiParent);
        re.ReportBySql(sql, "Report of Customer Material Replacements", ReportEngine.ReportSize.A4);
    }

    //report of services
    //no need of sorting
    private void reportTotalServices()
    {
        // Lists service invoices dated within the picked range, optionally for one technician, as
        // CSV or as a paged viewer with a total.
        string sqlFiledate = "";
        string dateFrom = CF.sqlDateOf(this.dateFrom.Value);
        string dateTo = CF.sqlDateOf(this.dateTo.Value);
        int rowCount = 0;
        int techFilter = 0;
        // "ALL" keeps techFilter at 0, which adds no technician clause below.
        if (CF.stringOf(this.lstTechnician.SelectedItem) != "ALL")
        {
            techFilter = CF.getIdFromListBox(this.lstTechnician);
        }
        string sql = "";
        string sqlFilter = "";

        // JobAllocation is joined on the highest VisitId for each job, so each invoice gets one
        // technician row; being an INNER join, it drops invoices with no allocation. Paid sums
        // CustomerReceipts and Pending is Amount − Paid; an amount of 1000 with receipts of 300
        // and 200 gives Paid 500 and Pending 500.
        sql = @"SELECT inv.InvoiceDate,inv.ServicesInvoiceId,inv.ref1,emptech.empname as [technician],c.CustomerName,inv.JobId,inv.Amount,isnull(sum(cr.Amount),0) as Paid,(inv.Amount-isnull(sum(cr.Amount),0)) as [Pending] FROM invoice inv(nolock) INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode INNER JOIN JobAllocation ja ON ja.JobId=inv.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=inv.JobId)   LEFT JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID LEFT JOIN Employee empTech(nolock) on emptech.EmpId=ja.TechnicianCode LEFT JOIN Employee empHelp(nolock) on empHelp.EmpId=ja.Helper1Code";
        // InvoiceType 0 selects this report's invoices; BETWEEN includes both end dates.
        sqlFilter = " WHERE  inv.InvoiceType=0 AND inv.InvoiceDate between '" + dateFrom + "' AND '" + dateTo + "' ";
        if (techFilter > 0)
        {
            sqlFilter += " AND  ja.TechnicianCode=" + techFilter.ToString();
        }
        sql += sqlFilter;
        // InvoiceId is in the grouping, so two invoices that match on every other column stay as
        // separate rows. Output is ordered by service invoice number.
        sql += " Group By inv.InvoiceDate,inv.InvoiceId,inv.ServicesInvoiceId,emptech.empname,c.CustomerName,inv.JobId,inv.ref1,inv.Amount ORDER BY inv.ServicesInvoiceId ";
        if (this.chkSaveAsCSV.Checked)
        {
            using (ReportEngine rp = new ReportEngine())
            {
                rp.SaveAsCSV("Service Invoice", sql, "Report of Service invoice");
            }
        }
        else
        {
            frmRepoViewer frmPrint = new frmRepoViewer();
            frmPrint.MdiParent = this.MdiParent;
            frmPrint.ReportWidth = 900;
            frmPrint.begin();
            // Starting the budget above A4MaxRow makes the first row print the header.
            rowCount = AppValues.A4MaxRow + 1;
            float amout = 0;
            float totalPaidAmt = 0;
            float balanceAmt = 0;
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet dsLine = bl.fillDataset(sql);
                int counter = 0;
                if (dsLine.Tables.Count > 0 && dsLine.Tables[0].Rows.Count > 0)
                {
                    reportInProgress();
                    progressReset(dsLine.Tables[0].Rows.Count);
                    foreach (DataRow rowLine in dsLine.Tables[0].Rows)
                    {
                        if (rowCount > AppValues.A4MaxRow)
                        {
                            // Six columns of 100 make 600 of a 700-wide table.
                            frmPrint.beginTable(0, 1, 0, 700);
                            frmPrint.beginRow();
                            frmPrint.cellData(6, AppValues.CompanyName, "title2");
                            frmPrint.endRow();
                            frmPrint.beginRow();
                            frmPrint.cellData(6, "Report of Service Invoice between " + this.dateFrom.Value.ToShortDateString() + " and " + this.dateTo.Value.ToShortDateString(), "title4");
                            frmPrint.endRow();

                            frmPrint.beginRow();
                            frmPrint.cellRuler(6);
                            frmPrint.endRow();
                            frmPrint.beginRow();
                            frmPrint.cellData(0, 0, 100, "Date", "coldatabold");
                            frmPrint.cellData(0, 0, 100, "Service Invoice", "coldatabold");
                            frmPrint.cellData(0, 0, 100, "Technician", "coldatabold");
                            frmPrint.cellData(0, 0, 100, "Customer", "coldatabold");
                            frmPrint.cellData(0, 0, 100, "Job Id", "coldatabold");
                            frmPrint.cellData(0, 0, 100, "Amount", "rowheadright");
                            frmPrint.endRow();
                            frmPrint.beginRow();
                            frmPrint.cellRuler(6);
                            frmPrint.endRow();
                            rowCount = 5;
                        }

                        frmPrint.beginRow();
                        frmPrint.cellData(0, CF.dateTimeOf(rowLine["InvoiceDate"]).ToShortDateString(), "coldatasmall");
                        frmPrint.cellData(0, CF.stringOf(rowLine["ServicesInvoiceId"]), "coldatasmall");
                        frmPrint.cellDataNoWrap(0, rowLine["technician"].ToString(), "coldatasmall");
                        frmPrint.cellDataNoWrap(0, rowLine["CustomerName"].ToString(), "coldatasmall");
                        // The job id is shown with AppValues.JobIdPrefix in front of the stored
                        // number.
                        frmPrint.cellDataNoWrap(0, AppValues.JobIdPrefix + rowLine["JobId"].ToString(), "coldatasmall");
                        frmPrint.cellDataNoWrap(0, CF.CurrencyString(rowLine["Amount"]), "colcurrency");
                        // Of the running sums, only amout is printed in the total row.
                        amout += CF.CurrencyValue(rowLine["Amount"]);
                        totalPaidAmt += CF.CurrencyValue(rowLine["Paid"]);
                        balanceAmt += CF.CurrencyValue(rowLine["Pending"]);

                        frmPrint.endRow();

                        rowCount++;
                        counter += 1;
                        // A page break is added only when more rows remain; after the last row the
                        // total follows on the same page.
                        if (rowCount > AppValues.A4MaxRow && counter < dsLine.Tables[0].Rows.Count)
                        {
                            frmPrint.endTable();
                            frmPrint.PageBreak();
                        }
                        progressIncrement();
                    }
                    // The total block puts a blank cell across the first five columns with a ruler
                    // under Amount, then "Total" beside the summed amount.
                    frmPrint.beginRow();
                    frmPrint.cellData(5, "&nbsp;", "coldatabold");
                    frmPrint.cellRuler(1);
                    frmPrint.endRow();
                    frmPrint.beginRow();
                    frmPrint.cellData(5, "Total", "rowheadcenter");
                    frmPrint.cellDataNoWrap(0, CF.CurrencyString(amout), "colcurrencybold");
                    frmPrint.endRow();
                    frmPrint.endTable();
                    frmPrint.end();
                    frmPrint.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }
    }

    //report of spare sales
    //no need of sorting
    private void reportTotalSpares()
    {
        // Lists spare sale invoices dated within the picked range, filtered by technician and by
        // the customer filter, on screen only.
        string sqlFiledate = "";
        string dateFrom = CF.sqlDateOf(this.dateFrom.Value);
        string dateTo = CF.sqlDateOf(this.dateTo.Value);
        int rowCount = 0;
        int techFilter = 0;
        // The id is read straight from the list box; the technician clause below is added only
        // when it is positive.
        techFilter = CF.getIdFromListBox(this.lstTechnician);

        string sql = "";
        string sqlFilter = "";

        // Unlike the service report, JobAllocation is LEFT joined here, so invoices with no
        // allocation stay in, with an empty technician.
        sql = @"SELECT inv.InvoiceDate,inv.SpareInvoiceID,inv.ref1,emptech.empname as [technician],c.CustomerName,inv.JobId,inv.Amount,isnull(sum(cr.Amount),0) as Paid,(inv.Amount-isnull(sum(cr.Amount),0)) as [Pending] FROM invoice inv(nolock) INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode LEFT JOIN JobAllocation ja ON ja.JobId=inv.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=inv.JobId)   LEFT JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID LEFT JOIN Employee empTech(nolock) on emptech.EmpId=ja.TechnicianCode LEFT JOIN Employee empHelp(nolock) on empHelp.EmpId=ja.Helper1Code";
        // InvoiceType 2 selects this report's invoices; BETWEEN includes both end dates.
        sqlFilter = " WHERE  inv.InvoiceType=2 AND inv.InvoiceDate between '" + dateFrom + "' AND '" + dateTo + "' ";
        if (techFilter > 0)
        {
            sqlFilter += " AND  ja.TechnicianCode=" + techFilter.ToString();
        }
        // filterCustomer runs before ReportFilter is appended after the technician clause, so its
        // clause lands before the GROUP BY.
        this.filterCustomer();
        sql += sqlFilter;
        sql += ReportFilter;
        // Output is ordered by invoice date, not by invoice number.
        sql += " Group By inv.InvoiceDate,inv.SpareInvoiceID,inv.InvoiceId,emptech.empname,c.CustomerName,inv.JobId,inv.ref1,inv.Amount ORDER BY inv.InvoiceDate ";
        frmRepoViewer frmPrint = new frmRepoViewer();
        frmPrint.MdiParent = this.MdiParent;
        frmPrint.ReportWidth = 900;
        frmPrint.begin();
        // Starting the budget above A4MaxRow makes the first row print the header.
        rowCount = AppValues.A4MaxRow + 1;
        float amout = 0;
        float totalPaidAmt = 0;
        float balanceAmt = 0;
        using (BusinessLayer bl = new BusinessLayer())
        {
            DataSet dsLine = bl.fillDataset(sql);
            int counter = 0;
            if (dsLine.Tables.Count > 0 && dsLine.Tables[0].Rows.Count > 0)
            {
                reportInProgress();
                progressReset(dsLine.Tables[0].Rows.Count);
                foreach (DataRow rowLine in dsLine.Tables[0].Rows)
                {
                    if (rowCount > AppValues.A4MaxRow)
                    {
                        // Column widths 100+100+150+150+100+100 = 700 fill the table width.
                        frmPrint.beginTable(0, 1, 0, 700);
                        frmPrint.beginRow();
                        frmPrint.cellData(6, AppValues.CompanyName, "title2");
                        frmPrint.endRow();
                        frmPrint.beginRow();
                        frmPrint.cellData(6, "Report of Spare Sale Invoices between " + this.dateFrom.Value.ToShortDateString() + " and " + this.dateTo.Value.ToShortDateString(), "title4");
                        frmPrint.endRow();

                        frmPrint.beginRow();
                        frmPrint.cellRuler(6);
                        frmPrint.endRow();
                        frmPrint.beginRow();
                        // The invoice number comes first here and the date second, the reverse of
                        // the service report.
                        frmPrint.cellData(0, 0, 100, "Invoice", "coldatabold");
                        frmPrint.cellData(0, 0, 100, "Date", "coldatabold");
                        frmPrint.cellData(0, 0, 150, "Technician", "coldatabold");
                        frmPrint.cellData(0, 0, 150, "Customer", "coldatabold");
                        frmPrint.cellData(0, 0, 100, "Job Id", "coldatabold");
                        frmPrint.cellData(0, 0, 100, "Amount", "rowheadright");
                        frmPrint.endRow();
                        frmPrint.beginRow();
                        frmPrint.cellRuler(6);
                        frmPrint.endRow();
                        rowCount = 5;
                    }

                    frmPrint.beginRow();
                    frmPrint.cellData(0, CF.stringOf(rowLine["SpareInvoiceId"]), "coldatasmall");
                    frmPrint.cellData(0, CF.dateTimeOf(rowLine["InvoiceDate"]).ToShortDateString(), "coldatasmall");
                    frmPrint.cellDataNoWrap(0, rowLine["technician"].ToString(), "coldatasmall");
                    frmPrint.cellDataNoWrap(0, rowLine["CustomerName"].ToString(), "coldatasmall");
                    frmPrint.cellDataNoWrap(0, AppValues.JobIdPrefix + rowLine["JobId"].ToString(), "coldatasmall");
                    frmPrint.cellDataNoWrap(0, CF.CurrencyString(rowLine["Amount"]), "colcurrency");
                    amout += CF.CurrencyValue(rowLine["Amount"]);
                    totalPaidAmt += CF.CurrencyValue(rowLine["Paid"]);
                    balanceAmt += CF.CurrencyValue(rowLine["Pending"]);

                    frmPrint.endRow();

                    rowCount++;
                    counter += 1;
                    // A page break is added only when more rows remain, so the total stays with
                    // the last page of rows.
                    if (rowCount > AppValues.A4MaxRow && counter < dsLine.Tables[0].Rows.Count)
                    {
                        frmPrint.endTable();
                        frmPrint.PageBreak();
                    }
                    progressIncrement();
                }
                // The total block mirrors the service report: a ruler under Amount, then "Total"
                // across five columns beside the summed amount.
                frmPrint.beginRow();
                frmPrint.cellData(5, "&nbsp;", "coldatabold");
                frmPrint.cellRuler(1);
                frmPrint.endRow();
                frmPrint.beginRow();
                frmPrint.cellData(5, "Total", "rowheadcenter");
                frmPrint.cellDataNoWrap(0, CF.CurrencyString(amout), "colcurrencybold");
                frmPrint.endRow();
                frmPrint.endTable();
                frmPrint.end();
                frmPrint.Show();
            }
            else
            {
                BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
            }
        }
    }

}
}
