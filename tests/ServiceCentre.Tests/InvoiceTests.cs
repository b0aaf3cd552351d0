/*
 * Drives the invoice screens as a user would: each test opens a form, fills its controls, clicks
 * its buttons, and then checks what reached the database and the printed output. The helpers build
 * on one another. AddLine writes one grid line, SaveNew wraps lines in a new invoice and saves it,
 * and SaveOneLine joins the two for a single product. The serial picker and the customer form are
 * answered from Windows Forms timers started before the click that opens them. Several tests then
 * open a fresh form and find the invoice again, to show that it was stored.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using ServiceCentre;
using Xunit;
using static ServiceCentre.Tests.TestDb;

namespace ServiceCentre.Tests
{
    public class InvoiceTests
    {


        /// <summary>Ticks every serial in the next serial picker the program opens and presses OK.</summary>
        static void PickAllSerials()
        {
            // A Windows Forms timer ticks on the UI thread, even while the call that opened the
            // picker has not yet returned. That lets it find the picker every 100 ms.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form o in Application.OpenForms)
                    if (o is frmMacSerialSelectForSales)
                    {
                        // The timer stops at the first picker it handles, so a second picker needs
                        // its own call to PickAllSerials.
                        t.Stop();
                        CheckedListBox list = Field<CheckedListBox>(o, "lstSerials");
                        for (int i = 0; i < list.Items.Count; i++)
                            list.SetItemChecked(i, true);
                        // OK hands the checked serials back to the screen; the machine sale test
                        // then reads the outdoor count box as 2, one per serial.
                        Field<Button>(o, "btnOK").PerformClick();
                        return;
                    }
            };
            // Must start before the action that opens the picker, because the picker is found only
            // by these ticks.
            t.Start();
        }

        /// <summary>
        /// On a spares invoice screen: a line of the product with its quantity, the other entry
        /// boxes given (box name, text), and its serials, written into the grid.
        /// </summary>
        internal static void AddLine(Form f, string productName, string qty, string serials, string serialCount, params string[] boxesAndTexts)
        {
            ComboBox product = Field<ComboBox>(f, "cboProduct");
            // Focus moves to the product box and queued messages run before a product is chosen;
            // the same is done for the quantity box, so that any focus handling has run first.
            product.Focus();
            Application.DoEvents();
            Select(product, productName);
            Field<TextBox>(f, "txtQty").Focus();
            Application.DoEvents();
            Field<TextBox>(f, "txtQty").Text = qty;
            // boxesAndTexts holds pairs of control name and text. For example, ("txtRate", "50")
            // sets txtRate to 50. The array must hold an even count, because i + 1 is read on each
            // step.
            for (int i = 0; i < boxesAndTexts.Length; i += 2)
                Field<Control>(f, boxesAndTexts[i]).Text = boxesAndTexts[i + 1];
            // Serials are written joined by '|' and their number goes in a separate box, for
            // example "P-1|P-2" with "2".
            Field<TextBox>(f, "txtSerials").Text = serials;
            Field<TextBox>(f, "txtSerialCount").Text = serialCount;
            AnswerYes(); // nothing in stock yet
            // btnUpdateRow moves the entered values into dgItems as one line.
            Field<Button>(f, "btnUpdateRow").PerformClick();
        }

        /// <summary>A new spares invoice for the customer, of the lines that addLines writes, saved as the user saves it.</summary>
        internal static void SaveNew(Form f, string customer, Action addLines)
        {
            // The steps follow the screen's order: a new invoice, then the customer and the first
            // party entry, then the lines, and the save last.
            Field<ToolStripButton>(f, "btnNewInvoice").PerformClick();
            Select(Field<ComboBox>(f, "cboCustomer"), customer);
            Field<ComboBox>(f, "cboParty").SelectedIndex = 0;
            addLines();
            // AnswerYes is armed just before Save, so the save does not stop on a message box.
            AnswerYes();
            Field<ToolStripButton>(f, "SaveCustomerInvoice").PerformClick();
        }

        /// <summary>A new spares invoice for the customer with one line of the product and its serials.</summary>
        static void SaveOneLine(Form f, string customer, string productName, string qty, string rate, string serials, string serialCount)
        {
            SaveNew(f, customer, () =>
            {
                AddLine(f, productName, qty, serials, serialCount, "txtRate", rate);
                // The spares screens show the saved line at grid row 1 when it is found again, so
                // one line gives a row count of 2.
                Assert.Equal(2, Field<DataGridView>(f, "dgItems").RowCount);
            });
        }

        /// <summary>
        /// The last argument of UpdateMaterial is true here and for FILTER, whose lines carry
        /// serials, and false for BELT, which is added without any. The rate of 50 gives the 2 x 50
        /// = 100 net amount checked later.
        /// </summary>
        static void NewDatabaseWithPump()
        {
            TestDb.UseNewDatabase();
            using (BusinessLayer bl = new BusinessLayer())
            {
                Assert.Equal(RESULTS.NOERRORS, bl.UpdateMaterial(0, "PUMP", "Pump", "", 50m, "0", DateTime.Now, true));
                // initMasters runs after the material is written.
                bl.initMasters();
            }
        }

        [Fact]
        public void SparesInvoiceSavedThroughTheScreen_GetsANumberSellsItsSerialsPrintsWithItsChallanAndIsFoundAgain()
        {
            NewDatabaseWithPump();
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                // Customer code 7 is the value the saved invoice's CustomerId is checked against.
                dl.Execute("INSERT INTO Customer (CustCode,CustomerName) VALUES (7,'Ravi Stores')");
                // This note text comes back quoted in the printed invoice's InvoicesNotes formula.
                dl.Execute("UPDATE neConfig SET AttValue='Goods once sold' WHERE Attribute='InvoiceNotes'");
                // The two rows enter P-1 and P-2 with Receipt 1, so the sale has two serials in
                // the store to take.
                foreach (string serial in new[] { "P-1", "P-2" })
                    dl.Execute("INSERT INTO MaterialTrack (MatCode,MatSerial,TrackType,Issue,Receipt,InvoiceId,Updated) VALUES ('PUMP','" + serial + "',1,0,1,3,'2024-01-05 10:00:00')");
            }

            // A child of the main window, as the Screens menu opens it.
            using (Form main = new Form { IsMdiContainer = true })
            using (frmInvoiceSparesNew f = new frmInvoiceSparesNew { MdiParent = main })
            {
                main.Show();
                f.Show();
                // DoEvents lets both shown forms finish loading before their controls are used.
                Application.DoEvents();
                SaveOneLine(f, "Ravi Stores", "Pump", "2", "50", "P-1|P-2", "2");

                // The first invoice in a new database is numbered 00001.
                Assert.Equal("00001", Field<TextBox>(f, "txtInvoiceId").Text);
                using (BusinessLayer bl = new BusinessLayer())
                {
                    DataRow inv = bl.fillDataRow("SELECT InvoiceId,CustomerId,InvoiceNumber,NetAmount FROM Invoice");
                    Assert.Equal(7, CF.longOf(inv["CustomerId"]));
                    // The one line of 2 at 50 gives 100.
                    Assert.Equal(100f, CF.CurrencyValue(inv["NetAmount"]));
                    // Sold: no longer in the store, and listed among the sold serials.
                    Assert.Empty(bl.getMaterialSerialsInHouse("PUMP").Rows);
                    Assert.Equal(2, bl.getMaterialSales("PUMP").Rows.Count);
                }

                // Printed returns the report that the print button produced, and its data set
                // holds the header and detail tables checked below.
                ReportDocument rpt = Printed(Field<ToolStripButton>(f, "printInvoice"));
                DataSet ds = (DataSet)rpt.DataSource;
                Assert.Equal("00001", CF.stringOf(ds.Tables["P_Invoices_Header"].Rows[0]["InvoiceNumber"]));
                // One grid line gives exactly one detail row.
                Assert.Equal(1, ds.Tables["P_InvoicesDetail"].Rows.Count);
                Assert.Equal("'Goods once sold'", rpt.DataDefinition.FormulaFields["InvoicesNotes"].Text);

                Field<ToolStripButton>(f, "btnPrintDC").PerformClick();
                // Single fails unless exactly one viewer is open. The viewer is closed first, and
                // its sHtml is still read afterwards.
                frmRepoViewer challan = Application.OpenForms.OfType<frmRepoViewer>().Single();
                challan.Close();
                Assert.Contains("Ravi Stores", challan.sHtml);
                Assert.Contains("Pump", challan.sHtml);
            }
            // This form has no MDI parent and starts empty, so whatever it shows after the search
            // came back from the database.
            using (frmInvoiceSparesNew f = new frmInvoiceSparesNew())
            {
                FindFirst(f, "btnFindInvoice");
                Assert.Equal("00001", Field<TextBox>(f, "txtInvoiceId").Text);
                DataGridView dg = Field<DataGridView>(f, "dgItems");
                Assert.Equal("Pump", CF.stringOf(dg["Product", 1].Value));
                // The quantity comes back formatted with two decimals.
                Assert.Equal("2.00", CF.stringOf(dg["Qty", 1].Value));
            }
        }

        [Fact]
        public void CompanySparesInvoicePrintsTheInvoiceItSaved()
        {
            NewDatabaseWithPump();
            using (DataLayer dl = TestDb.NewDataLayer())
                dl.Execute("INSERT INTO Customer (CustCode,CustomerName) VALUES (7,'Ravi Stores')");
            using (frmInvoiceSparesCompany f = new frmInvoiceSparesCompany())
            {
                f.Show();
                Application.DoEvents();
                // No stock rows are added in this test. The line of 3 at 50 must appear in the
                // viewer's HTML as 150.00.
                SaveOneLine(f, "Ravi Stores", "Pump", "3", "50", "P-1|P-2|P-3", "3");
                // ShownBy gives the viewer form opened during the click, which is checked for null
                // before its HTML is read.
                frmRepoViewer shown = ShownBy<frmRepoViewer>(() => Field<ToolStripButton>(f, "printInvoice").PerformClick());
                Assert.NotNull(shown);
                Assert.Contains("Ravi Stores", shown.sHtml);
                Assert.Contains("150.00", shown.sHtml);
            }
        }

        [Fact]
        public void CustomInvoiceSavedThroughTheScreen_GetsAnIdAndPrintsItsLines()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
                dl.Execute("INSERT INTO Customer (CustCode,CustomerName,City) VALUES (9,'Meena Hotels','Kochi')");

            using (frmCustomInvoice f = new frmCustomInvoice())
            {
                f.Show();
                Application.DoEvents();
                Field<ToolStripButton>(f, "AddCustomInvoice").PerformClick();
                Select(Field<ComboBox>(f, "cboParty"), "Meena Hotels");
                Field<TextBox>(f, "txtDescription").Text = "Annual upkeep";
                Field<TextBox>(f, "txtQty").Text = "3";
                Field<TextBox>(f, "txtRate").Text = "200";
                // On this screen the line is entered before AnswerYes is armed, and the answer
                // then serves the save.
                Field<Button>(f, "btnUpdateRow").PerformClick();
                AnswerYes();
                Field<ToolStripButton>(f, "SaveCustomerInvoice").PerformClick();
                // The id in the box after saving must equal the report's Bill parameter, which is
                // checked below.
                string id = Field<TextBox>(f, "txtInvoiceId").Text;
                Assert.NotEqual("", id);
                Assert.True(Field<ToolStripButton>(f, "printInvoice").Enabled);

                frmReportViewer shown = ShownBy<frmReportViewer>(() => Field<ToolStripButton>(f, "printInvoice").PerformClick());
                Assert.NotNull(shown);
                Assert.Equal("AccDataSet_dtCustomInvoiceDetail", shown.DataSourceName);
                Assert.Equal("Annual upkeep", CF.stringOf(shown.Data.Rows[0]["Description"]));
                // 3 x 200 = 600 for the single line.
                Assert.Equal(600f, CF.CurrencyValue(shown.Data.Rows[0]["Amount"]));
                Assert.Contains(shown.Parameters, p => p.Key == "Bill" && CF.stringOf(p.Value) == id);
                // The Customer parameter carries the customer's city, Kochi, from the Customer
                // row.
                Assert.Contains(shown.Parameters, p => p.Key == "Customer" && CF.stringOf(p.Value).Contains("Kochi"));
            }
        }

        [Fact]
        public void SparesInvoiceBeforeTaxSavedThroughTheScreen_TotalsItsLinesTracksItsSerialsAndIsFoundWithItsDate()
        {
            TestDb.UseNewDatabase();
            using (BusinessLayer bl = new BusinessLayer())
            {
                // FILTER is added with true and BELT with false, and only the FILTER line gets
                // serials.
                Assert.Equal(RESULTS.NOERRORS, bl.UpdateMaterial(0, "FILTER", "Air filter", "", 250m, "0", DateTime.Now, true));
                Assert.Equal(RESULTS.NOERRORS, bl.UpdateMaterial(0, "BELT", "Fan belt", "", 120m, "0", DateTime.Now, false));
                bl.initMasters();
            }
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                dl.Execute("INSERT INTO Customer (CustCode,CustomerName) VALUES (8,'Lakshmi Mills')");
                // These rates are offered in lstTax as "5.00" and "18.00".
                dl.Execute("INSERT INTO MasterTax (Rate,TaxCode) VALUES (5,'GST5')");
                dl.Execute("INSERT INTO MasterTax (Rate,TaxCode) VALUES (18,'GST18')");
            }

            using (frmInvoiceSparesBeforeTax f = new frmInvoiceSparesBeforeTax())
            {
                f.Show();
                Application.DoEvents();
                // The amount of each line holds its tax: 2 x 250 at 18% and 3 x 120 at 5%.
                SaveNew(f, "Lakshmi Mills", () =>
                {
                    // 2 x 250 = 500 plus 18% (90) gives 590, and 3 x 120 = 360 plus 5% (18) gives
                    // 378.
                    AddLine(f, "Air filter", "2", "F-1|F-2", "2", "lstTax", "18.00", "txtAmount", "590");
                    AddLine(f, "Fan belt", "3", "", "", "lstTax", "5.00", "txtAmount", "378");
                    // The discount of 5 comes off the sum of the amounts: 590 + 378 = 968, less 5,
                    // is 963. The tax is 90 + 18 = 108.
                    Field<TextBox>(f, "txtDisc").Text = "5";
                    // The sale date is checked again after the invoice is found.
                    Field<DateTimePicker>(f, "dtpSaleDate").Value = new DateTime(2024, 3, 5);
                    Assert.Equal("108.00", Field<TextBox>(f, "txtTax").Text);
                    Assert.Equal("963.00", Field<TextBox>(f, "txtNetAmount").Text);
                });

                Assert.Equal("00001", Field<TextBox>(f, "txtInvoiceId").Text);
                using (BusinessLayer bl = new BusinessLayer())
                {
                    DataRow inv = bl.fillDataRow("SELECT InvoiceId,CustomerId,Tax,NetAmount FROM Invoice");
                    Assert.Equal(8, CF.longOf(inv["CustomerId"]));
                    Assert.Equal(108f, CF.CurrencyValue(inv["Tax"]));
                    Assert.Equal(963f, CF.CurrencyValue(inv["NetAmount"]));
                    // Serial rows point at the invoice through TransId, and ORDER BY MatSerial
                    // makes F-1 the first row.
                    Assert.Equal("F-1", CF.stringOf(bl.fillDataRow("SELECT MatSerial FROM MaterialTrack WHERE MatCode='FILTER' AND TransId="
                        + CF.longOf(inv["InvoiceId"]) + " ORDER BY MatSerial")["MatSerial"]));
                }
            }
            using (frmInvoiceSparesBeforeTax f = new frmInvoiceSparesBeforeTax())
            {
                FindFirst(f, "btnFindInvoice");
                Assert.Equal("00001", Field<TextBox>(f, "txtInvoiceId").Text);
                // Only .Date is compared, so the time part of the picker value is ignored.
                Assert.Equal(new DateTime(2024, 3, 5), Field<DateTimePicker>(f, "dtpSaleDate").Value.Date);
            }
        }

        [Fact]
        public void MachineSaleInvoiceSavedThroughTheScreen_GetsANumberAndTracksIndoorAndOutdoorSerials()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                dl.Execute("INSERT INTO Customer (CustCode,CustomerName) VALUES (5,'Sunil Traders')");
                foreach (string n in new[] { "1", "2" })
                {
                    // Each model gets two serial rows with TransId 1. These are the serials the
                    // pickers list for the sale.
                    dl.Execute("INSERT INTO MachineInDoorModeSerial (InDoorModelNo,MacSerialInDoor,TransId) VALUES ('AC-15','IN-" + n + "',1)");
                    dl.Execute("INSERT INTO MachineOutDoorModeSerial (OutDoorModelNo,MacSerialOutDoor,TransId) VALUES ('OD-15','OUT-" + n + "',1)");
                }
                // This row pairs indoor model AC-15 with outdoor model OD-15, with HasSerial set
                // to 1.
                dl.Execute("INSERT INTO GroupingMachines (Id,Brand,HasSerial,Model,OutDoorModel,Star,Tonne,Type) VALUES (3,'Cool',1,'AC-15','OD-15','3','1.5','Split')");
            }

            using (frmInvoiceRental f = new frmInvoiceRental())
            {
                f.Show();
                Application.DoEvents();
                Field<ToolStripButton>(f, "btnNewInvoiceRental").PerformClick();
                Select(Field<ComboBox>(f, "cboCustomer"), "Sunil Traders");
                Field<ComboBox>(f, "cboParty").SelectedIndex = 0;
                Select(Field<ComboBox>(f, "lstModelNo"), "AC-15");
                Select(Field<ComboBox>(f, "lstOutdoorModel"), "OD-15");
                Field<TextBox>(f, "txtQty").Text = "2";
                Field<TextBox>(f, "txtRate").Text = "25000";
                // Space in a serial count box opens the picker of the model's unsold serials.
                MethodInfo keyUp = typeof(frmInvoiceRental).GetMethod("txtSerialCount_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance);
                // The picker opens inside the key handler, so the timer must already be running
                // before Invoke.
                PickAllSerials();
                // The handlers are private, so they are called by reflection with a Space key
                // event.
                keyUp.Invoke(f, new object[] { Field<TextBox>(f, "txtSerialCount"), new KeyEventArgs(Keys.Space) });
                keyUp = typeof(frmInvoiceRental).GetMethod("txtOutdoorSerialCount_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance);
                PickAllSerials();
                keyUp.Invoke(f, new object[] { Field<TextBox>(f, "txtOutdoorSerialCount"), new KeyEventArgs(Keys.Space) });
                Assert.Equal("2", Field<TextBox>(f, "txtOutdoorSerialCount").Text);
                Field<Button>(f, "btnUpdateRow").PerformClick();
                // Here the added line sits at row 0, as the check after the search reads it.
                Assert.Equal(2, Field<DataGridView>(f, "dgItems").RowCount);
                AnswerYes();
                Field<ToolStripButton>(f, "SaveCustomerInvoice").PerformClick();

                Assert.Equal("00001", Field<TextBox>(f, "txtInvoiceId").Text);
                using (BusinessLayer bl = new BusinessLayer())
                {
                    DataRow inv = bl.fillDataRow("SELECT InvoiceId,CustomerId,Amount FROM Invoice");
                    Assert.Equal(5, CF.longOf(inv["CustomerId"]));
                    // 2 x 25000 = 50000.
                    Assert.Equal(50000f, CF.CurrencyValue(inv["Amount"]));
                    string id = CF.stringOf(inv["InvoiceId"]);
                    DataTable sold = bl.fillDataTable("SELECT MacInDoorSerial FROM MachineSaleInDoorSerial WHERE CustomerId=5 AND InDoorModelNo='AC-15' AND InvoiceId=" + id + " ORDER BY 1");
                    // ORDER BY 1 sorts on the only selected column, so IN-1 comes before IN-2.
                    Assert.Equal(new[] { "IN-1", "IN-2" }, new[] { CF.stringOf(sold.Rows[0][0]), CF.stringOf(sold.Rows[1][0]) });
                    Assert.Equal(2, bl.fillDataTable("SELECT * FROM MachineSaleOutDoorSerial WHERE CustomerId=5 AND InvoiceId=" + id).Rows.Count);
                }
            }
            using (frmInvoiceRental f = new frmInvoiceRental())
            {
                FindFirst(f, "btnFindInvoiceRental");
                DataGridView dg = Field<DataGridView>(f, "dgItems");
                Assert.Equal("AC-15", CF.stringOf(dg["ModelNo", 0].Value));
                Assert.Equal("2.00", CF.stringOf(dg["Qty", 0].Value));
                Assert.Equal("50000.00", Field<TextBox>(f, "txtNetAmount").Text);
            }
        }

        [Fact]
        public void CustomerAddedFromTheInvoice_IsSavedAndOfferedInTheCustomerList()
        {
            TestDb.UseNewDatabase();
            using (BusinessLayer bl = new BusinessLayer())
                bl.initMasters();
            using (frmInvoiceSparesNew f = new frmInvoiceSparesNew())
            {
                f.Show();
                Application.DoEvents();
                // The timer waits for a visible customer form, fills in its name, city and pin,
                // and saves it.
                Timer t = new Timer { Interval = 100 };
                t.Tick += (s, e) =>
                {
                    foreach (Form o in Application.OpenForms)
                        if (o is frmCustomer && o.Visible)
                        {
                            t.Stop();
                            Field<TextBox>(o, "txtName").Text = "Anand Agencies";
                            Field<TextBox>(o, "txtCity").Text = "Madurai";
                            Field<TextBox>(o, "txtPinNo").Text = "625001";
                            Field<Button>(o, "btnSave").PerformClick();
                            return;
                        }
                };
                t.Start();
                // This click opens the customer form. The timer was started first, so it completes
                // that form.
                Field<Button>(f, "btnCustomer").PerformClick();

                // The new customer has to be offered in the combo for Select to find it.
                Select(Field<ComboBox>(f, "cboCustomer"), "Anand Agencies");
                long code = CF.getBigIdFromListBox(Field<ComboBox>(f, "cboCustomer"));
                Assert.True(code > 0);
                using (BusinessLayer bl = new BusinessLayer())
                {
                    DataRow c = bl.getCustomer(code);
                    Assert.Equal("Madurai", CF.stringOf(c["City"]));
                    // The pin was typed as text and is read back as a number.
                    Assert.Equal(625001, CF.longOf(c["Pinno"]));
                }
            }
        }
    }
}
