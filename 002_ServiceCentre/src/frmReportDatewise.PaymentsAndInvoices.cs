/*
 * Builds six supplier, inventory and invoice reports for the date-wise report form from SQL text
 * assembled here, using the form's date pickers, list boxes and the chkSaveAsCSV box. Depending on
 * the method and the CSV box, the SQL goes either to ReportEngine, for a CSV export or a generic
 * A4 report, or through BusinessLayer.fillDataset, with the rows then written into a frmRepoViewer
 * by hand. The hand-built reports share one paging scheme. A line counter starts above
 * AppValues.A4MaxRow so that the first row opens a table with a title and column headings. Each
 * data row advances the counter, and once it passes the limit with rows still to come, the table
 * is closed and a page break is added. Viewer calls stay nested as begin, beginTable, beginRow,
 * endRow, endTable and end before Show.
 */
namespace ServiceCentre
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public partial class frmReportDatewise : Form
    {
        /// <summary>
        /// Lists materials with a non-zero on-hand balance, with their sale value when rates may be
        /// shown, and prints a grid of each material's in-house serials under it. The query returns
        /// every material, and the zero-balance rows are dropped only inside the loop.
        /// </summary>
        private void reportInventoryInHouseWithSerial()
        {
            CF.sqlDateOf(this.dateFrom.Value);
            CF.sqlDateOf(this.dateTo.Value);
            int num = 0;
            string sql = "";
            // The database functions are evaluated per material. PurQty is purchased minus sold
            // minus used for production, so purchased 20, sold 8 and used 2 gives 10. Rows are
            // ordered by matcode.
            sql = "\r\nSELECT matcode,Description,SaleRate\r\n,(dbo.fnPurchasedqty(matcode) - (dbo.fnsoldqty(matcode)+dbo.fnMaterialUsedForProductionQty(matcode))) as PurQty\r\n,dbo.fnIssuedQty(matcode) as IssuedQty \r\n,dbo.fnReceivedQty(matcode)  as ReceiptQty\r\nfrom Materials ORDER BY matcode ";
            frmRepoViewer viewer = new frmRepoViewer();
            viewer.MdiParent = base.MdiParent;
            viewer.ReportWidth = 900;
            viewer.begin();
            // Starting the counter one past AppValues.A4MaxRow makes the first pass of the loop
            // print the title block and the headings.
            num = AppValues.A4MaxRow + 1;
            // num2 is the running amount total, num3 the current row's amount and num4 the current
            // row's balance.
            float num2 = 0f;
            float num3 = 0f;
            float num4 = 0f;
            using (BusinessLayer layer = new BusinessLayer())
            {
                DataTable dataTypeForIMEI;
                DataSet set = layer.fillDataset(sql);
                // num5 counts processed result rows. It drives the S.No. column and the check for
                // whether rows remain after a page break.
                int num5 = 0;
                if ((set.Tables.Count > 0) && (set.Tables[0].Rows.Count > 0))
                {
                    // The CSV export runs the same raw SQL, so it carries every material and the
                    // separate PurQty, IssuedQty and ReceiptQty columns rather than the combined
                    // balance. The method then returns without showing the viewer.
                    if (this.chkSaveAsCSV.Checked)
                    {
                        using (ReportEngine engine = new ReportEngine())
                        {
                            engine.SaveAsCSV("InventoryInHouseReport", sql, "Report of Inventory In House");
                        }
                        return;
                    }
                    // The progress display is sized to the full row count and advanced once per
                    // row, including rows skipped for a zero balance.
                    this.reportInProgress();
                    this.progressReset(set.Tables[0].Rows.Count);
                    bool flag;
                    foreach (DataRow dr in set.Tables[0].Rows)
                    {
                        int num6;
                        // Opens a page table with the company name, a title dated today, a ruler
                        // and the headings. There are six columns when rates are allowed and four
                        // otherwise, and the counter is reset to match.
                        if (num > AppValues.A4MaxRow)
                        {
                            viewer.beginTable(0, 1, 0, 550);
                            viewer.beginRow();
                            viewer.cellData(6, AppValues.CompanyName, "title2");
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellData(6, "Inventory In-house Report as on " + DateTime.Now.ToShortDateString(), "title4");
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellRuler(6);
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellData(0, 0, 40, "S.No.", "coldatabold");
                            viewer.cellData(0, 0, 100, "Code", "coldatabold");
                            viewer.cellData(0, 0, 150, "Material", "coldatabold");
                            viewer.cellData(0, 0, 80, "Qty", "rowheadright");
                            // The InventoryRateAmt permission is checked for the headings, for
                            // each data row and for the totals, and all three must give the same
                            // column set for the table to line up.
                            flag = BusinessLayer.isFunctionAllowed("InventoryRateAmt");
                            if (flag)
                            {
                                viewer.cellData(0, 0, 80, "Rate", "rowheadright");
                                viewer.cellData(0, 0, 100, "Amount", "rowheadright");
                                viewer.endRow();
                                viewer.beginRow();
                                viewer.cellRuler(6);
                                viewer.endRow();
                                // The counter restarts at the number of lines the header takes, so
                                // data rows fill the rest of the page up to AppValues.A4MaxRow.
                                num = 5;
                            }
                            else
                            {
                                viewer.endRow();
                                viewer.beginRow();
                                viewer.cellRuler(5);
                                viewer.endRow();
                                num = 4;
                            }
                        }
                        // Issued stock lowers the balance and received stock adds it back. For
                        // example, PurQty 10, IssuedQty 4 and ReceiptQty 1 give 10 - (4 - 1) = 7.
                        num4 = (CF.CurrencyValue(dr["PurQty"]) - (CF.CurrencyValue(dr["IssuedQty"]) - CF.CurrencyValue(dr["ReceiptQty"])));
                        // A zero-balance material prints nothing but still advances the counters
                        // below. S.No. therefore follows the position in the full result and
                        // leaves gaps for skipped materials.
                        if (num4 != 0f)
                        {
                            viewer.beginRow();
                            viewer.cellData(0, CF.stringOf((int) (num5 + 1)), "coldatasmall");
                            viewer.cellDataNoWrap(0, dr["MatCode"].ToString(), "coldatasmall");
                            viewer.cellDataNoWrap(0, dr["Description"].ToString(), "coldatasmall");
                            // Amount is sale rate times balance, so rate 50 and balance 7 give
                            // 350. It joins the total only when the Rate and Amount columns are
                            // shown.
                            num3 = CF.CurrencyValue(dr["SaleRate"]) * num4;
                            viewer.cellDataNoWrap(0, CF.CurrencyString(num4), "colcurrency");
                            flag = BusinessLayer.isFunctionAllowed("InventoryRateAmt");
                            if (flag)
                            {
                                viewer.cellDataNoWrap(0, CF.CurrencyString(dr["SaleRate"]), "colcurrency");
                                viewer.cellDataNoWrap(0, CF.CurrencyString(num3), "colcurrency");
                                num2 += CF.CurrencyValue(num3);
                            }
                            viewer.endRow();
                            // Serials are fetched separately for each printed material, and column
                            // 0 of each returned row is printed.
                            dataTypeForIMEI = layer.getMaterialSerialsInHouse(CF.stringOf(dr["MatCode"]));
                            num6 = 0;
                            if ((dataTypeForIMEI != null) && (dataTypeForIMEI.Rows.Count > 0))
                            {
                                // The serial grid is a nested table placed in a cell spanning four
                                // columns of a new row.
                                viewer.beginRow();
                                viewer.beginCol(4);
                                viewer.beginTable(1, 0, 0, 550);
                                foreach (DataRow dr2 in dataTypeForIMEI.Rows)
                                {
                                    // Serials are laid out six per row in cells 0x5c wide. num6
                                    // counts the cells in the row being filled, and a new row
                                    // opens whenever it is zero.
                                    if (num6 == 0)
                                    {
                                        viewer.beginRow();
                                    }
                                    viewer.cellData(0, 0, 0x5c, CF.stringOf(dr2[0]), "coldatasmall");
                                    num6++;
                                    if (num6 >= 6)
                                    {
                                        num6 = 0;
                                        viewer.endRow();
                                    }
                                }
                                // A partial last row is padded with blank cells up to six. For
                                // example, eight serials give one full row and then a row of two
                                // serials and four blanks.
                                if (num6 > 0)
                                {
                                    for (int i = num6; i < 6; i++)
                                    {
                                        viewer.cellData(0, "&nbsp;", "coldatasmall");
                                    }
                                    viewer.endRow();
                                }
                                viewer.endTable();
                                viewer.endCol();
                                viewer.endRow();
                            }
                            // A printed material counts three lines toward the page budget, two
                            // here and one below, whatever its number of serials. A skipped
                            // material counts one.
                            num += 2;
                        }
                        num++;
                        num5++;
                        // The break happens only while rows remain, so the last page keeps its
                        // table open for the totals. After a break, the next pass sees the counter
                        // over the limit and opens a new header.
                        if ((num > AppValues.A4MaxRow) && (num5 < set.Tables[0].Rows.Count))
                        {
                            viewer.endTable();
                            viewer.PageBreak();
                        }
                        this.progressIncrement();
                    }
                    // With rates allowed, the totals row spans five columns and puts the amount
                    // total last. Otherwise a blank spanning row comes before the table is closed.
                    flag = BusinessLayer.isFunctionAllowed("InventoryRateAmt");
                    if (flag)
                    {
                        viewer.beginRow();
                        viewer.cellData(5, "&nbsp;", "coldatabold");
                        viewer.cellRuler(1);
                        viewer.endRow();
                        viewer.beginRow();
                        viewer.cellData(5, "Total", "rowheadcenter");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(num2), "colcurrencybold");
                        viewer.endRow();
                        viewer.endTable();
                    }
                    else
                    {
                        viewer.beginRow();
                        viewer.cellData(4, "&nbsp;", "coldatabold");
                        viewer.endRow();
                        viewer.endTable();
                    }
                    viewer.end();
                    viewer.Show();
                }
                else
                {
                    // Reached when the query returns no rows; the viewer begun above is not shown.
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }

        /// <summary>
        /// Lists supplier invoices whose net amount differs from the payments recorded against
        /// them, showing paid and pending amounts with column totals.
        /// </summary>
        private void reportPendingPayments()
        {
            int num = 0;
            string sql = "";
            // The LEFT JOIN with isnull keeps invoices that have no payment, giving Paid 0 and
            // Pending equal to NetAmount. Credit Period is the number of days from the invoice
            // date to today.
            sql = "\r\nSELECT s.SupplierName as [SupplierName],convert(varchar,mt.TranDate,103) as [Invoice Date]\r\n,mt.TranId as [Invoice], mt.Ref1 as [Bill No.], mt.NetAmount\r\n,isnull(sum(sp.Amount),0) as Paid,(mt.NetAmount-isnull(sum(sp.Amount),0)) as [Pending]\r\n,datediff(d,mt.TranDate,getdate()) as [Credit Period]\r\nFROM MaterialTrans mt(nolock)\r\nINNER JOIN Suppliers s(NOLOCK) on s.SupplierId=mt.SupplierId\r\nLEFT JOIN SupplierPayments sp(NOLOCK) ON sp.InvoiceId=mt.TranId";
            // filterSupplier runs before ReportFilter is read. WHERE 1=1 is always true, so that
            // text follows a WHERE clause that is already complete.
            this.filterSupplier();
            sql = sql + " WHERE 1=1 " + this.ReportFilter;
            // Grouping per invoice sums all of its payments, and HAVING keeps any non-zero
            // remainder, negative ones included. NetAmount 1000 with payments of 300 and 200 gives
            // Paid 500 and Pending 500, while payments totalling 1000 drop the invoice.
            sql = sql + " \r\nGroup By s.SupplierName,mt.TranDate,mt.TranId, mt.Ref1, mt.NetAmount\r\nHaving (mt.NetAmount-isnull(sum(sp.Amount),0)) <> 0";
            if (this.chkSaveAsCSV.Checked)
            {
                using (ReportEngine engine = new ReportEngine())
                {
                    engine.SaveAsCSV("PendingPaymentReport", sql, "Report of Pending Payments");
                }
            }
            else
            {
                frmRepoViewer viewer = new frmRepoViewer();
                viewer.MdiParent = base.MdiParent;
                viewer.ReportWidth = 900;
                viewer.begin();
                // Same paging scheme as the inventory report: starting over the limit forces the
                // first header.
                num = AppValues.A4MaxRow + 1;
                // num2, num3 and num8 accumulate the NetAmount, Paid and Pending totals, while
                // num5, num6 and num4 hold the current row's values.
                float num2 = 0f;
                float num3 = 0f;
                float num4 = 0f;
                float num5 = 0f;
                float num6 = 0f;
                float num8 = 0f;
                using (BusinessLayer layer = new BusinessLayer())
                {
                    DataSet set = layer.fillDataset(sql);
                    int num7 = 0;
                    // When no rows come back, this method shows neither a viewer nor a message.
                    if ((set.Tables.Count > 0) && (set.Tables[0].Rows.Count > 0))
                    {
                        this.reportInProgress();
                        this.progressReset(set.Tables[0].Rows.Count);
                        foreach (DataRow dr in set.Tables[0].Rows)
                        {
                            if (num > AppValues.A4MaxRow)
                            {
                                viewer.beginTable(0, 1, 0, 650);
                                viewer.beginRow();
                                viewer.cellData(9, AppValues.CompanyName, "title2");
                                viewer.endRow();
                                viewer.beginRow();
                                viewer.cellData(9, "Inventory In-house Report as on " + DateTime.Now.ToShortDateString(), "title4");
                                viewer.endRow();
                                viewer.beginRow();
                                viewer.cellRuler(9);
                                viewer.endRow();
                                viewer.beginRow();
                                viewer.cellData(0, 0, 150, "SupplierName", "coldatabold");
                                viewer.cellData(0, 0, 90, "Invoice Date", "coldatabold");
                                viewer.cellData(0, 0, 90, "Invoice", "coldatabold");
                                viewer.cellData(0, 0, 100, "Bill No.", "rowheadright");
                                viewer.cellData(0, 0, 100, "NetAmount", "rowheadright");
                                viewer.cellData(0, 0, 100, "Paid", "rowheadright");
                                viewer.cellData(0, 0, 100, "Pending", "rowheadright");
                                viewer.cellData(0, 0, 100, "Credit Period", "rowheadright");
                                viewer.endRow();
                                viewer.beginRow();
                                viewer.cellRuler(9);
                                viewer.endRow();
                                // The header counts as eight lines against the page limit.
                                num = 8;
                            }
                            // Each row writes seven cells: four text columns, then NetAmount, Paid
                            // and Pending.
                            viewer.beginRow();
                            viewer.cellDataNoWrap(0, CF.stringOf(dr["SupplierName"]), "coldatasmall");
                            viewer.cellDataNoWrap(0, CF.stringOf(dr["Invoice Date"]), "coldatasmall");
                            viewer.cellDataNoWrap(0, CF.stringOf(dr["Invoice"]), "coldatasmall");
                            viewer.cellDataNoWrap(0, CF.stringOf(dr["Bill No."]), "coldatasmall");
                            num5 = CF.CurrencyValue(dr["NetAmount"]);
                            num2 += CF.CurrencyValue(num5);
                            viewer.cellDataNoWrap(0, CF.CurrencyString(num5), "colcurrency");
                            num6 = CF.CurrencyValue(dr["Paid"]);
                            num3 += CF.CurrencyValue(num6);
                            viewer.cellDataNoWrap(0, CF.CurrencyString(num6), "colcurrency");
                            num4 = CF.CurrencyValue(dr["Pending"]);
                            num8 += CF.CurrencyValue(num4);
                            viewer.cellDataNoWrap(0, CF.CurrencyString(num4), "colcurrency");
                            viewer.endRow();
                            num++;
                            num7++;
                            if ((num > AppValues.A4MaxRow) && (num7 < set.Tables[0].Rows.Count))
                            {
                                viewer.endTable();
                                viewer.PageBreak();
                            }
                            this.progressIncrement();
                        }
                        // The totals row spans the four text columns, placing the three totals
                        // under NetAmount, Paid and Pending.
                        viewer.beginRow();
                        viewer.cellData(4, "&nbsp;", "coldatabold");
                        viewer.cellRuler(3);
                        viewer.endRow();
                        viewer.beginRow();
                        viewer.cellData(4, "Total", "rowheadcenter");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(num2), "colcurrencybold");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(num3), "colcurrencybold");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(num8), "colcurrencybold");
                        viewer.endRow();
                        viewer.endTable();
                        viewer.end();
                        viewer.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Lists supplier payments dated within the chosen range, ordered by payment date. Both
        /// ends are included by between. Credit Period is the number of days from the invoice date
        /// to the payment date.
        /// </summary>
        private void reportPayments()
        {
            string str = CF.sqlDateOf(this.dateFrom.Value);
            string str2 = CF.sqlDateOf(this.dateTo.Value);
            string str3 = "";
            string str4 = "";
            // Style 105 formats the payment date as dd-mm-yyyy. Both joins are inner, so a payment
            // appears only when its invoice and supplier rows exist.
            str3 = "\r\nselect convert(varchar,sp.PaymentDate,105) as [Payment Date],s.SupplierName as [SupplierName]\r\n,sp.InvoiceId as [Invoice], sp.PaymentMode as [Mode], sp.Amount, datediff(d,mt.Trandate,sp.PaymentDate) as [Credit Period]\r\n from supplierPayments sp\r\nINNER JOIN MaterialTrans mt(nolock) on sp.InvoiceId=mt.TranId\r\nINNER JOIN Suppliers S on S.SupplierId=sp.SupplierId\r\n\r\n";
            string[] textArray1 = new string[] { " WHERE  1=1 AND sp.PaymentDate between '", str, "' AND '", str2, "' " };
            str4 = string.Concat(textArray1);
            str3 = str3 + str4;
            // filterSupplier runs before ReportFilter is appended after the date condition, so the
            // current supplier selection is included.
            this.filterSupplier();
            str3 = str3 + this.ReportFilter;
            str3 = str3 + " Order by sp.PaymentDate ";
            if (this.chkSaveAsCSV.Checked)
            {
                using (ReportEngine engine = new ReportEngine())
                {
                    engine.SaveAsCSV("PaymentReport", str3, "Report of Payments as on " + DateTime.Now.ToShortDateString());
                }
            }
            else
            {
                // Without CSV, the SQL goes to ReportEngine, which lays out the result itself as
                // an A4 report.
                new ReportEngine(base.MdiParent).ReportBySql(str3, "Report of Payments", ReportEngine.ReportSize.A4);
            }
        }

        /// <summary>
        /// Lists materials issued to customers on jobs, meaning MaterialTrack rows with TrackType 4
        /// and Issue 1, with old and new serials and the job's technicians. The list can be
        /// narrowed to one technician or one material.
        /// </summary>
        private void reportCustomerReplacements()
        {
            CF.sqlDateOf(this.dateFrom.Value);
            CF.sqlDateOf(this.dateTo.Value);
            string str = "";
            string str2 = "";
            string str3 = "";
            int employeeСode = 0;
            // Choosing ALL in a list box means no filter. Employee code 0 and an empty material
            // code then leave their conditions out of the WHERE clause.
            if (CF.stringOf(this.lstTechnician.SelectedItem) != "ALL")
            {
                employeeСode = CF.getIdFromListBox(this.lstTechnician);
            }
            if (CF.stringOf(this.lstMaterials.SelectedItem) != "ALL")
            {
                str3 = CF.getCodeFromListBox(this.lstMaterials);
            }
            // filterCustomer runs here so that ReportFilter, appended after the technician and
            // material conditions, reflects the current customer selection.
            this.filterCustomer();
            // A job with more than one allocation can repeat a replacement line, because the
            // allocation join is not grouped.
            str = "\r\nselect jr.JobDate [Call Received Date],\r\njr.CommittedOn,\r\nc.CustCode as[CustomerID],\r\nc.CustomerName as [Customer Name]\r\n,mtype.MacDescription as [Machine Type]\r\n,mac.MachineId as [Number]\r\n,mat.Description as [Material Name]\r\n,js.Qty as [Quantity]\r\n,dbo.fnGetTechnicians(ja.AllocationId) as [Technician Name]\r\n,mt.OldSerial as [Old Serial]\r\n,mt.MatSerial as [New Serial]\r\n from Customer c\r\nINNER JOIN Area a(NOLOCK) on a.AreaCode=c.AreaCode \r\nINNER JOIN Zone z(NOLOCK) on z.ZoneCode = c.ZoneCode\r\nInner Join MaterialTrack mt on mt.CustomerId=c.CustCode\r\nInner Join Materials mat on mat.MatCode=mt.MatCode\r\nInner Join JobRegister jr on jr.JobId=mt.JobId\r\nInner Join Jobspares js on js.JobId = jr.jobid and js.MatCode = mt.MatCode\r\nInner Join JobAllocation ja on ja.jobid = jr.jobid\r\nINNER JOIN (SELECT DISTINCT JobId FROM TechFeedBack (NOLOCK)) Tc on Tc.JobId = ja.JobId";
            // Machines and MacType are inner joins, so a job without a machine record drops out.
            // The earlier inner joins likewise keep only customers with matching Area and Zone
            // codes and jobs with at least one TechFeedBack row; the DISTINCT stops that feedback
            // join from multiplying lines.
            str = str + " Inner Join Machines Mac on Mac.MachineId=jr.MachineId INNER JOIN MacType mType on mType.MacTypeId=mac.MachineType";
            str2 = " WHERE mt.TrackType=4 and mt.Issue=1 ";
            if (str3 != "")
            {
                // Single quotes in the material code are doubled so the code stays inside its SQL
                // string literal.
                str2 = str2 + " AND  mat.Matcode='" + str3.ToString().Replace("'", "''") + "'";
            }
            if (employeeСode != 0)
            {
                str2 = str2 + " AND ja.TechnicianCode = '" + employeeСode.ToString() + "'";
            }
            str = str + str2;
            str = str + this.ReportFilter;
            str = str + " Order by jr.jobdate";
            if (this.chkSaveAsCSV.Checked)
            {
                using (ReportEngine engine = new ReportEngine())
                {
                    engine.SaveAsCSV("Customer Replacement", str, "Report of Customer Replacement");
                }
            }
            else
            {
                new ReportEngine(base.MdiParent).ReportBySql(str, "Report of Customer Material Replacements", ReportEngine.ReportSize.A4);
            }
        }

        /// <summary>
        /// Lists service invoices (InvoiceType 0) dated within the range with technician, amount,
        /// amount received and amount pending, optionally for one technician. The "Show WithOut
        /// Tax" permission picks between two queries.
        /// </summary>
        private void reportTotalServices()
        {
            string str = CF.sqlDateOf(this.dateFrom.Value);
            string str2 = CF.sqlDateOf(this.dateTo.Value);
            int num = 0;
            int employeeСode = 0;
            if (CF.stringOf(this.lstTechnician.SelectedItem) != "ALL")
            {
                employeeСode = CF.getIdFromListBox(this.lstTechnician);
            }
            string cmdText = "";
            // The two queries differ only in the second one's inner join to Jobregister, which
            // drops invoices whose JobId has no JobRegister row. Filters, grouping and columns are
            // the same.
            if (BusinessLayer.isFunctionAllowed("Show WithOut Tax"))
            {
                // JobAllocation is joined only on the job's highest VisitId, so each invoice gets
                // the latest visit's technician. Being an inner join, it excludes invoices with no
                // allocation. Grouping by InvoiceId sums receipts, so Amount 500 with receipts of
                // 200 and 100 gives Paid 300 and Pending 200.
                cmdText = "SELECT inv.InvoiceDate,inv.ServicesInvoiceId,inv.ref1,emptech.empname as [technician],c.CustomerName,inv.JobId,inv.Amount,isnull(sum(cr.Amount),0) as Paid,(inv.Amount-isnull(sum(cr.Amount),0)) as [Pending] FROM invoice inv(nolock) INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode INNER JOIN JobAllocation ja ON ja.JobId=inv.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=inv.JobId)   LEFT JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID LEFT JOIN Employee empTech(nolock) on emptech.EmpId=ja.TechnicianCode LEFT JOIN Employee empHelp(nolock) on empHelp.EmpId=ja.Helper1Code" + " WHERE  inv.InvoiceType=0 AND inv.InvoiceDate between '" + str + "' AND '" + str2 + "' ";
                // The technician condition is added only for a positive id, so ALL leaves it out.
                if (employeeСode > 0)
                {
                    cmdText = cmdText + " AND  ja.TechnicianCode=" + employeeСode.ToString();
                }
                cmdText = cmdText + " Group By inv.InvoiceDate,inv.InvoiceId,inv.ServicesInvoiceId,emptech.empname,c.CustomerName,inv.JobId,inv.ref1,inv.Amount ORDER BY inv.ServicesInvoiceId ";
            }
            else
            {
                cmdText = "SELECT inv.InvoiceDate,inv.ServicesInvoiceId,inv.ref1,emptech.empname as [technician],c.CustomerName,inv.JobId,inv.Amount,isnull(sum(cr.Amount),0) as Paid,(inv.Amount-isnull(sum(cr.Amount),0)) as [Pending] FROM invoice inv(nolock) INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode Inner Join Jobregister jr on jr.Jobid=inv.jobid INNER JOIN JobAllocation ja ON ja.JobId=inv.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=inv.JobId)   LEFT JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID LEFT JOIN Employee empTech(nolock) on emptech.EmpId=ja.TechnicianCode LEFT JOIN Employee empHelp(nolock) on empHelp.EmpId=ja.Helper1Code" + " WHERE  inv.InvoiceType=0 AND inv.InvoiceDate between '" + str + "' AND '" + str2 + "' ";
                if (employeeСode > 0)
                {
                    cmdText = cmdText + " AND  ja.TechnicianCode=" + employeeСode.ToString();
                }
                cmdText = cmdText + " Group By inv.InvoiceDate,inv.InvoiceId,inv.ServicesInvoiceId,emptech.empname,c.CustomerName,inv.JobId,inv.ref1,inv.Amount ORDER BY inv.ServicesInvoiceId ";
            }
            if (this.chkSaveAsCSV.Checked)
            {
                using (ReportEngine engine = new ReportEngine())
                {
                    engine.SaveAsCSV("Service Invoice", cmdText, "Report of Service invoice");
                }
            }
            else
            {
                frmRepoViewer viewer = new frmRepoViewer();
                viewer.MdiParent = base.MdiParent;
                // 0x44c is 1100, the viewer width for this wider eight-column layout.
                viewer.ReportWidth = 0x44c;
                viewer.begin();
                // Same paging scheme: starting over the limit forces the first header.
                num = AppValues.A4MaxRow + 1;
                float num3 = 0f;
                float num4 = 0f;
                float num5 = 0f;
                using (BusinessLayer layer = new BusinessLayer())
                {
                    DataSet set = layer.fillDataset(cmdText);
                    int num6 = 0;
                    if ((set.Tables.Count > 0) && (set.Tables[0].Rows.Count > 0))
                    {
                        this.reportInProgress();
                        this.progressReset(set.Tables[0].Rows.Count);
                        foreach (DataRow dr in set.Tables[0].Rows)
                        {
                            if (num > AppValues.A4MaxRow)
                            {
                                viewer.beginTable(0, 1, 0, 900);
                                viewer.beginRow();
                                viewer.cellData(8, AppValues.CompanyName, "title2");
                                viewer.endRow();
                                viewer.beginRow();
                                viewer.cellData(8, "Report of Service Invoice between " + this.dateFrom.Value.ToShortDateString() + " and " + this.dateTo.Value.ToShortDateString(), "title4");
                                viewer.endRow();
                                viewer.beginRow();
                                viewer.cellRuler(9);
                                viewer.endRow();
                                viewer.beginRow();
                                viewer.cellData(0, 0, 100, "Date", "coldatabold");
                                viewer.cellData(0, 0, 100, "Service Invoice", "coldatabold");
                                viewer.cellData(0, 0, 100, "Technician", "coldatabold");
                                viewer.cellData(0, 0, 100, "Customer", "coldatabold");
                                viewer.cellData(0, 0, 100, "Job Id", "coldatabold");
                                viewer.cellData(0, 0, 100, "Amount", "rowheadright");
                                viewer.cellData(0, 0, 100, "Recieved", "rowheadright");
                                viewer.cellData(0, 0, 100, "Pending", "rowheadright");
                                viewer.endRow();
                                viewer.beginRow();
                                viewer.cellRuler(8);
                                viewer.endRow();
                                // The header counts as seven lines against the page limit.
                                num = 7;
                            }
                            viewer.beginRow();
                            viewer.cellData(0, CF.dateTimeOf(dr["InvoiceDate"]).ToShortDateString(), "coldatasmall");
                            viewer.cellData(0, CF.stringOf(dr["ServicesInvoiceId"]), "coldatasmall");
                            viewer.cellDataNoWrap(0, dr["Technician"].ToString(), "coldatasmall");
                            viewer.cellDataNoWrap(0, dr["CustomerName"].ToString(), "coldatasmall");
                            // Job ids are shown with AppValues.JobIdPrefix in front.
                            viewer.cellDataNoWrap(0, AppValues.JobIdPrefix + dr["JobId"].ToString(), "coldatasmall");
                            viewer.cellDataNoWrap(0, CF.CurrencyString(dr["Amount"]), "colcurrency");
                            viewer.cellDataNoWrap(0, CF.CurrencyString(dr["Paid"]), "colcurrency");
                            viewer.cellDataNoWrap(0, CF.CurrencyString(dr["Pending"]), "colcurrency");
                            num3 += CF.CurrencyValue(dr["Amount"]);
                            num4 += CF.CurrencyValue(dr["Paid"]);
                            num5 += CF.CurrencyValue(dr["Pending"]);
                            viewer.endRow();
                            num++;
                            num6++;
                            if ((num > AppValues.A4MaxRow) && (num6 < set.Tables[0].Rows.Count))
                            {
                                viewer.endTable();
                                viewer.PageBreak();
                            }
                            this.progressIncrement();
                        }
                        // The totals row spans the first five columns and puts the amount,
                        // received and pending totals under their columns.
                        viewer.beginRow();
                        viewer.cellData(5, "&nbsp;", "coldatabold");
                        viewer.cellRuler(3);
                        viewer.endRow();
                        viewer.beginRow();
                        viewer.cellData(5, "Total", "rowheadcenter");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(num3), "colcurrencybold");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(num4), "colcurrencybold");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(num5), "colcurrencybold");
                        viewer.endRow();
                        viewer.endTable();
                        viewer.end();
                        viewer.Show();
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                    }
                }
            }
        }

        /// <summary>
        /// Lists spare sale invoices (InvoiceType 2) by NetAmount within the date range, ordered by
        /// invoice date. This report always goes to the viewer because it has no CSV branch.
        /// </summary>
        private void reportTotalSpares()
        {
            string str = CF.sqlDateOf(this.dateFrom.Value);
            string str2 = CF.sqlDateOf(this.dateTo.Value);
            int num = 0;
            int employeeСode = 0;
            // The list box is read without the ALL check used in the other reports. The technician
            // condition is added only when the returned id is positive.
            employeeСode = CF.getIdFromListBox(this.lstTechnician);
            string cmdText = "";
            string str5 = "";
            // Unlike the service report, JobAllocation is LEFT joined, so invoices without an
            // allocation still appear with a blank technician. When a technician is selected, the
            // WHERE condition on ja.TechnicianCode removes those rows again.
            cmdText = "SELECT inv.InvoiceDate,inv.SpareInvoiceID,inv.ref1,emptech.empname as [technician],c.CustomerName,inv.JobId,inv.NetAmount,isnull(sum(cr.Amount),0) as Paid,(inv.NetAmount-isnull(sum(cr.Amount),0)) as [Pending] FROM invoice inv(nolock) INNER JOIN Customer c(NOLOCK) on c.CustCode=Inv.CustomerID INNER JOIN Zone z(nolock) ON c.ZoneCode=z.ZoneCode INNER JOIN Area a(nolock) ON a.AreaCode=c.AreaCode LEFT JOIN JobAllocation ja ON ja.JobId=inv.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=inv.JobId)   LEFT JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=inv.InvoiceID LEFT JOIN Employee empTech(nolock) on emptech.EmpId=ja.TechnicianCode LEFT JOIN Employee empHelp(nolock) on empHelp.EmpId=ja.Helper1Code";
            string[] textArray1 = new string[] { " WHERE  inv.InvoiceType=2 AND inv.InvoiceDate between '", str, "' AND '", str2, "' " };
            str5 = string.Concat(textArray1);
            if (employeeСode > 0)
            {
                str5 = str5 + " AND  ja.TechnicianCode=" + employeeСode.ToString();
            }
            // filterCustomer runs before ReportFilter is appended after the date and technician
            // conditions and ahead of Group By.
            this.filterCustomer();
            cmdText = cmdText + str5;
            cmdText = cmdText + this.ReportFilter;
            cmdText = cmdText + " Group By inv.InvoiceDate,inv.SpareInvoiceID,inv.InvoiceId,emptech.empname,c.CustomerName,inv.JobId,inv.ref1,inv.NetAmount ORDER BY inv.InvoiceDate ";
            frmRepoViewer viewer = new frmRepoViewer();
            viewer.MdiParent = base.MdiParent;
            viewer.ReportWidth = 0x44c;
            viewer.begin();
            // Same paging scheme: starting over the limit forces the first header.
            num = AppValues.A4MaxRow + 1;
            float num3 = 0f;
            float num4 = 0f;
            float num5 = 0f;
            using (BusinessLayer layer = new BusinessLayer())
            {
                DataSet set = layer.fillDataset(cmdText);
                int num6 = 0;
                if ((set.Tables.Count > 0) && (set.Tables[0].Rows.Count > 0))
                {
                    this.reportInProgress();
                    this.progressReset(set.Tables[0].Rows.Count);
                    foreach (DataRow dr in set.Tables[0].Rows)
                    {
                        if (num > AppValues.A4MaxRow)
                        {
                            viewer.beginTable(0, 1, 0, 900);
                            viewer.beginRow();
                            viewer.cellData(8, AppValues.CompanyName, "title2");
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellData(8, "Report of Spare Sale Invoices between " + this.dateFrom.Value.ToShortDateString() + " and " + this.dateTo.Value.ToShortDateString(), "title4");
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellRuler(9);
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellData(0, 0, 100, "Invoice", "coldatabold");
                            viewer.cellData(0, 0, 100, "Date", "coldatabold");
                            viewer.cellData(0, 0, 150, "Technician", "coldatabold");
                            viewer.cellData(0, 0, 150, "Customer", "coldatabold");
                            viewer.cellData(0, 0, 100, "Job Id", "coldatabold");
                            viewer.cellData(0, 0, 100, "Amount", "rowheadright");
                            viewer.cellData(0, 0, 100, "Recieved", "rowheadright");
                            viewer.cellData(0, 0, 100, "Pending", "rowheadright");
                            viewer.endRow();
                            viewer.beginRow();
                            viewer.cellRuler(8);
                            viewer.endRow();
                            // The header counts as seven lines against the page limit.
                            num = 7;
                        }
                        viewer.beginRow();
                        // The invoice number comes first and the date second, matching this
                        // report's headings, which are in the opposite order to the service
                        // report.
                        viewer.cellData(0, CF.stringOf(dr["SpareInvoiceId"]), "coldatasmall");
                        viewer.cellData(0, CF.dateTimeOf(dr["InvoiceDate"]).ToShortDateString(), "coldatasmall");
                        viewer.cellDataNoWrap(0, dr["Technician"].ToString(), "coldatasmall");
                        viewer.cellDataNoWrap(0, dr["CustomerName"].ToString(), "coldatasmall");
                        viewer.cellDataNoWrap(0, AppValues.JobIdPrefix + dr["JobId"].ToString(), "coldatasmall");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(dr["NetAmount"]), "colcurrency");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(dr["Paid"]), "colcurrency");
                        viewer.cellDataNoWrap(0, CF.CurrencyString(dr["Pending"]), "colcurrency");
                        num3 += CF.CurrencyValue(dr["NetAmount"]);
                        num4 += CF.CurrencyValue(dr["Paid"]);
                        num5 += CF.CurrencyValue(dr["Pending"]);
                        viewer.endRow();
                        num++;
                        num6++;
                        if ((num > AppValues.A4MaxRow) && (num6 < set.Tables[0].Rows.Count))
                        {
                            viewer.endTable();
                            viewer.PageBreak();
                        }
                        this.progressIncrement();
                    }
                    // The totals row spans the first five columns and puts the NetAmount, received
                    // and pending totals under their columns.
                    viewer.beginRow();
                    viewer.cellData(5, "&nbsp;", "coldatabold");
                    viewer.cellRuler(3);
                    viewer.endRow();
                    viewer.beginRow();
                    viewer.cellData(5, "Total", "rowheadcenter");
                    viewer.cellDataNoWrap(0, CF.CurrencyString(num3), "colcurrencybold");
                    viewer.cellDataNoWrap(0, CF.CurrencyString(num4), "colcurrencybold");
                    viewer.cellDataNoWrap(0, CF.CurrencyString(num5), "colcurrencybold");
                    viewer.endRow();
                    viewer.endTable();
                    viewer.end();
                    viewer.Show();
                }
                else
                {
                    // Reached when the query returns no rows; the viewer begun above is not shown.
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }
        }
    }
}
