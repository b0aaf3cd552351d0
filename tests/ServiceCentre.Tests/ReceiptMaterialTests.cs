/*
 * Drives the receipt, material issue and technician advance screens through their controls, as a
 * user would, and then checks the database rows and report data those screens leave behind. Each
 * test starts on a new database from TestDb and seeds it through a DataLayer. Where a click opens
 * a modal dialog, the test starts a Drive timer before the click, so the dialog is handled from
 * inside the modal loop. The timer is stopped in a finally block so it cannot tick into the next
 * test. Controls are reached with Field, which takes the control's field name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using ServiceCentre;
using ServiceCentre.CrystalReport;
using Xunit;
using static ServiceCentre.Tests.TestDb;

namespace ServiceCentre.Tests
{
    public class ReceiptMaterialTests
    {

        /// <summary>
        /// Drives the dialogs the screen opens while it waits in ShowDialog: each tick hands every
        /// open form to act once (those it acted on are kept in done, to be disposed while their
        /// owner still stands), and answers Yes to a message box.
        /// </summary>
        static Timer Drive(Func<Form, bool> act, List<Form> done)
        {
            // A Windows Forms timer ticks on the UI thread's message loop, which a modal
            // ShowDialog keeps pumping. The handler therefore runs while the test is still blocked
            // inside PerformClick.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Copied to a list first, because closing a form or setting its result changes
                // Application.OpenForms while it is being walked.
                foreach (Form o in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
                {
                    // Matched by type name rather than by type. Setting DialogResult on a modal
                    // form ends its ShowDialog with that result. Message boxes are answered on
                    // every tick and never added to done.
                    if (o.GetType().Name == "MessageBoxForm")
                        o.DialogResult = DialogResult.Yes;
                    else if (!done.Contains(o) && act(o))
                        done.Add(o);
                }
            };
            t.Start();
            // The caller owns the timer and must Stop it; it is not disposed here.
            return t;
        }

        /// <summary>
        /// Category 2 is named TECHNICIAN and employee 7 is not suspended. The tests later expect 7
        /// as the TechId or TechnicianCode.
        /// </summary>
        static void Technician(DataLayer dl)
        {
            dl.Execute("INSERT INTO EmpCategory (Empcatcode,Description) VALUES (2,'TECHNICIAN')");
            dl.Execute("INSERT INTO Employee (EmpId,Empcatcode,EmpName,Suspended) VALUES (7,2,'Ravi',0)");
        }

        [Fact]
        public void ReceiptAgainstAnInvoice_IsSavedForThatInvoice()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                dl.Execute("INSERT INTO Customer (CustCode,CustomerName) VALUES (41,'Asha Traders')");
                dl.Execute("INSERT INTO Invoice (InvoiceId,InvoiceType,CustomerId,InvoiceDate,NetAmount) VALUES (101,3,41,'2024-03-09',1000)");
                // Paid in full by two receipts, so it is not listed.
                dl.Execute("INSERT INTO Invoice (InvoiceId,InvoiceType,CustomerId,InvoiceDate,NetAmount) VALUES (102,3,41,'2024-03-02',1000)");
                // Two receipts of 600 and 400 make 1000, the invoice's full NetAmount.
                dl.Execute("INSERT INTO CustomerReceipts (ReceiptId,InvoiceId,Amount,Discount) VALUES (91,102,600,0),(92,102,400,0)");
            }
            List<Form> dialogs = new List<Form>();
            // Fills the receipt form that the picker opens with 600 and saves it, once per form.
            Timer t = Drive(o =>
            {
                // Any other open form, including the picker itself, is left alone and offered
                // again on the next tick.
                if (!(o is frmReceipts)) return false;
                Field<TextBox>(o, "txtAmount").Text = "600";
                // Clicked after the tick, so that the message box it asks is answered by the next one.
                o.BeginInvoke((Action)(() => Field<Button>(o, "btnSave").PerformClick()));
                // Returning true records the form in dialogs, so the test can dispose it below
                // while the picker is still open.
                return true;
            }, dialogs);
            try
            {
                using (frmSelectInvReceipt f = new frmSelectInvReceipt(41, 0))
                {
                    f.Show();
                    // Lets the pending Load work run, so the invoice grid is filled before it is
                    // read.
                    Application.DoEvents();
                    DataGridView dg = Field<DataGridView>(f, "dgInvoices");
                    // Only invoice 101 is listed, because 102 owes nothing.
                    Assert.Equal(1, dg.RowCount);
                    dg.Rows[0].Cells[0].Value = true;
                    dg.Rows[0].Selected = true;
                    // The click opens the receipt form modally. By the time it returns, the timer
                    // has handed that form to act exactly once.
                    Field<Button>(f, "button1").PerformClick();
                    Assert.Single(dialogs);
                    dialogs[0].Dispose();
                }
            }
            finally
            {
                // Stopped even when an assert fails, so a stray tick cannot answer another test's
                // dialogs.
                t.Stop();
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                // The test chose no receipt mode, so CASH is the mode the screen saved on its own.
                DataTable r = bl.getReceiptByInvoiceId(101);
                Assert.NotNull(r);
                Assert.Single(r.Rows);
                Assert.Equal(600f, CF.CurrencyValue(r.Rows[0]["Amount"]));
                Assert.Equal("CASH", CF.stringOf(r.Rows[0]["ReceiptMode"]));
            }
        }

        [Fact]
        public void ServiceAmountsSearched_OpenReceiptEntryForAJobRowButNotForTheTotalsRow()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                // The allocation below names technician 7, so the job has a technician row to
                // report.
                Technician(dl);
                dl.Execute("INSERT INTO Customer (CustCode,CustomerNo,CustomerName) VALUES (41,'C-41','Asha Traders')");
                dl.Execute("INSERT INTO JobRegister (JobId,CustomerId,JobDate,ServiceCharge) VALUES (300,41,'2024-03-09',800)");
                dl.Execute("INSERT INTO JobAllocation (AllocationId,JobId,VisitId,TechnicianCode) VALUES (1,300,1,7)");
            }
            using (frmBookIssueReports f = new frmBookIssueReports())
            {
                f.Show();
                Application.DoEvents();
                Field<DateTimePicker>(f, "dtFromDate").Value = new DateTime(2024, 3, 1);
                Field<DateTimePicker>(f, "dtTOdate").Value = new DateTime(2024, 3, 31);
                Field<Button>(f, "btnSearch").PerformClick();
                DataGridView dg = Field<DataGridView>(f, "dgHelperEfficiency");
                // The handler is not public, so it is fetched by reflection. It is invoked with a
                // made-up DataGridViewCellEventArgs(column, row), just as a click on that cell
                // would raise it.
                MethodInfo click = typeof(frmBookIssueReports).GetMethod("dgHelperEfficiency_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // Row 0 is the totals row, row 1 a spacer and row 2 the job.
                Assert.Null(ShownBy<frmTCRReceips>(() => click.Invoke(f, new object[] { dg, new DataGridViewCellEventArgs(0, 0) })));
                // Column 0 of row 2 is job 300, so its click should open receipt entry.
                frmTCRReceips shown = ShownBy<frmTCRReceips>(() => click.Invoke(f, new object[] { dg, new DataGridViewCellEventArgs(0, 2) }));
                Assert.NotNull(shown);
                // The receipt form opens already holding the JobId of the clicked row.
                Assert.Equal("300", Field<TextBox>(shown, "txtJobId").Text);
            }
        }

        [Fact]
        public void CompanyReceiptFoundAgain_IsEditedAndSaved()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                dl.Execute("INSERT INTO Client (ClientId,ClientName) VALUES (5,'Metro Mills')");
                dl.Execute("INSERT INTO Invoice (InvoiceId,InvoiceType,ClientId,InvoiceDate,Amount) VALUES (201,1,5,'2024-03-09',5000)");
            }
            // The invoice picker and Find each list one row: OK picks it.
            List<Form> dialogs = new List<Form>();
            Timer t = Drive(o =>
            {
                // Each picker and each Find list is a new frmItemBrowser instance, so it is not in
                // done and gets its OK press.
                if (!(o is frmItemBrowser)) return false;
                Field<Button>(o, "btnOk").PerformClick();
                return true;
            }, dialogs);
            try
            {
                using (frmClientReceipts f = new frmClientReceipts())
                {
                    f.Show();
                    Application.DoEvents();
                    // Add starts a blank receipt. Select invoice opens the picker, which the timer
                    // confirms, filling txtInvoiceId.
                    Field<ToolStripButton>(f, "AddReceipt").PerformClick();
                    Field<Button>(f, "btnSelectInvoice").PerformClick();
                    Assert.Equal("201", Field<TextBox>(f, "txtInvoiceId").Text);
                    Field<ComboBox>(f, "lstMode").SelectedIndex = 0;
                    Field<TextBox>(f, "txtAmount").Text = "2000";
                    Field<ToolStripButton>(f, "SaveReceipt").PerformClick();
                    Field<ToolStripButton>(f, "findClientReceipt").PerformClick();
                    // Find loads the saved receipt back, with the amount shown to two decimals.
                    Assert.Equal("2000.00", Field<TextBox>(f, "txtAmount").Text);
                    // Edit followed by Save must update the 2000 receipt in place, not add another
                    // row.
                    Field<ToolStripButton>(f, "EditReceipt").PerformClick();
                    Field<TextBox>(f, "txtAmount").Text = "2500";
                    Field<ToolStripButton>(f, "SaveReceipt").PerformClick();
                    // A second receipt of 500 against the same invoice 201.
                    Field<ToolStripButton>(f, "AddReceipt").PerformClick();
                    Field<Button>(f, "btnSelectInvoice").PerformClick();
                    Field<ComboBox>(f, "lstMode").SelectedIndex = 0;
                    Field<TextBox>(f, "txtAmount").Text = "500";
                    Field<ToolStripButton>(f, "SaveReceipt").PerformClick();
                }
            }
            finally
            {
                t.Stop();
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataRow r = bl.fillDataRow("SELECT InvoiceId,Amount FROM ClientReceipts");
                Assert.Equal(201, CF.longOf(r["InvoiceId"]));
                Assert.Equal(2500f, CF.CurrencyValue(r["Amount"]));
                // 2500 + 500 = 3000. Had the edit inserted a new row, the sum would be 2000 + 2500
                // + 500 = 5000.
                Assert.Equal(3000f, CF.CurrencyValue(bl.fillDataRow("SELECT SUM(Amount) FROM ClientReceipts WHERE InvoiceId=201")[0]));
            }
        }

        [Fact]
        public void MaterialIssueToATechnician_LowersStockAndPrintsItsChallan()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                Technician(dl);
                dl.Execute("INSERT INTO Customer (CustCode,CustomerName,BranchId) VALUES (41,'Asha Traders',1)");
                dl.Execute("INSERT INTO Materials (MatCode,Description,IsProduct,StockQty) VALUES ('BOLT','Bolt',0,10)");
                // A seeded inward line of 10 matches StockQty 10. After issuing 4, both the column
                // and getMaterialQtyInStore must give 6.
                dl.Execute("INSERT INTO MaterialTransDetail (TranId,TranType,MatCode,QtyIn) VALUES (90,0,'BOLT',10)");
                // This unit is the one that index 1 of lstUnit picks; the challan line later shows
                // 'Nos'.
                dl.Execute("INSERT INTO G_Units (Description) VALUES ('Nos')");
            }
            List<Form> dialogs = new List<Form>();
            Timer t = Drive(o =>
            {
                if (!(o is frmItemBrowser)) return false;
                Field<Button>(o, "btnOk").PerformClick();
                return true;
            }, dialogs);
            CrystalReportViewerNewForm viewer = null;
            try
            {
                using (frmMaterialIssue f = new frmMaterialIssue())
                {
                    f.Show();
                    Application.DoEvents();
                    Field<ToolStripTextBox>(f, "txtSearchText").Text = "Asha";
                    // The search for "Asha" opens a frmItemBrowser, and the timer presses its OK
                    // to choose the customer.
                    Field<ToolStripButton>(f, "CustomerSearch").PerformClick();
                    Assert.Equal("Asha Traders", Field<Label>(f, "lblName").Text);
                    // The browser has already closed by this point. It is disposed here, before
                    // the rest of the form is filled.
                    dialogs[0].Dispose();
                    // Index 0 of lstTech turns out to be employee 7; the saved transaction is
                    // checked for TechId 7.
                    Field<ComboBox>(f, "lstTech").SelectedIndex = 0;
                    Field<ComboBox>(f, "lstMaterial").SelectedIndex = 1;
                    Field<TextBox>(f, "txtQty").Text = "4";
                    Field<ComboBox>(f, "lstUnit").SelectedIndex = 1;
                    // The line has to be added to the grid before Save, which writes what the grid
                    // holds.
                    Field<Button>(f, "btnUpdateRow").PerformClick();
                    Field<ToolStripButton>(f, "Save").PerformClick();
                    // Save fills in the new transaction's id.
                    Assert.NotEqual("", Field<TextBox>(f, "txtTransId").Text);
                    Field<ToolStripButton>(f, "btnPrint").PerformClick();
                    // The viewer opens without blocking. It is captured while the form is open so
                    // it can be checked after the using block, and it is closed at the end.
                    foreach (Form o in Application.OpenForms)
                        if (o is CrystalReportViewerNewForm) viewer = (CrystalReportViewerNewForm)o;
                }
            }
            finally
            {
                t.Stop();
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                // 10 in stock minus 4 issued gives 6.
                Assert.Equal(6f, CF.CurrencyValue(bl.fillDataRow("SELECT StockQty FROM Materials WHERE MatCode='BOLT'")["StockQty"]));
                Assert.Equal(6f, bl.getMaterialQtyInStore("BOLT"));
                DataRow tran = bl.fillDataRow("SELECT TranType,TechId,CustomerId,DCNumber FROM MaterialTrans");
                // The issue is stored as TranType 1, unlike the seeded TranType 0 inward line.
                Assert.Equal(1, CF.intOf(tran["TranType"]));
                Assert.Equal(7, CF.longOf(tran["TechId"]));
                Assert.Equal(41, CF.longOf(tran["CustomerId"]));
            }
            Assert.NotNull(viewer);
            // The viewer's report source holds the rptDataSet it was filled from, so the challan's
            // header and lines can be read as plain tables.
            rptDataSet ds = (rptDataSet)((ReportDocument)viewer.crystalReportViewer.ReportSource).DataSource;
            Assert.Equal("Ravi", CF.stringOf(ds.Tables["P_Materials_Header"].Rows[0]["EmpName"]));
            DataRow line = ds.Tables["P_Materials_Detail"].Rows[0];
            Assert.Equal("BOLT", CF.stringOf(line["MatCode"]));
            Assert.Equal(4f, CF.CurrencyValue(line["QtyOUT"]));
            Assert.Equal("Nos", CF.stringOf(line["unit"]));
            viewer.Close();
        }

        [Fact]
        public void AdvanceGivenToATechnician_ShowsInHisAdvanceAmount()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                Technician(dl);
                dl.Execute("INSERT INTO AccLedger (LedgerId,LedgerName) VALUES (1,'Cash')");
                dl.Execute("INSERT INTO AccUnderLedger (UnderLedgerId,UnderLedger) VALUES (1,'Advances')");
                dl.Execute("INSERT INTO AccAdvanceExpenses (AdvExpId,AdvanceExpenses) VALUES (1,'Travel')");
            }
            // act never claims a form, so this timer only answers message boxes with Yes.
            Timer t = Drive(o => false, new List<Form>());
            try
            {
                using (frmEmpAdvanceTransaction f = new frmEmpAdvanceTransaction())
                {
                    f.Show();
                    Application.DoEvents();
                    Field<ToolStripButton>(f, "AddTransaction").PerformClick();
                    Field<ComboBox>(f, "lstEmployee").SelectedIndex = 1;
                    Field<ComboBox>(f, "cboBy").SelectedIndex = 1;
                    Field<ComboBox>(f, "cboUnderLedger").SelectedIndex = 1;
                    Field<ComboBox>(f, "lstTransType").SelectedIndex = 2;
                    Field<ComboBox>(f, "lstAdvanceExpenses").SelectedIndex = 1;
                    Field<TextBox>(f, "txtAdvDebtorAmt").Text = "500";
                    Field<ToolStripButton>(f, "tlSave").PerformClick();
                    // Save disables itself once the transaction is stored.
                    Assert.False(Field<ToolStripButton>(f, "tlSave").Enabled);
                    // The report of days before the advance has no row; one up to today shows it.
                    Field<DateTimePicker>(f, "dtp").Value = DateTime.Today.AddDays(-9);
                    // The range ends yesterday, so today's advance falls outside it and no viewer
                    // opens.
                    Field<DateTimePicker>(f, "dtpTo").Value = DateTime.Today.AddDays(-1);
                    Field<ToolStripButton>(f, "btnReport").PerformClick();
                    Assert.Empty(Application.OpenForms.OfType<frmRepoViewer>());
                    Field<DateTimePicker>(f, "dtpTo").Value = DateTime.Today;
                    Field<ToolStripButton>(f, "btnReport").PerformClick();
                    // Exactly one viewer is expected; using disposes it once its HTML has been
                    // checked.
                    using (frmRepoViewer viewer = Application.OpenForms.OfType<frmRepoViewer>().Single())
                        Assert.Contains("500.00", viewer.sHtml);
                }
            }
            finally
            {
                t.Stop();
            }
            // The procedure is asked for employee 7 and must return the 500 just saved.
            using (BusinessLayer bl = new BusinessLayer())
                Assert.Equal(500f, CF.CurrencyValue(bl.fillDataRow("exec sp_get_tech_advance_amount 7")[0]));
        }
    }
}
