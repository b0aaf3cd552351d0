/*
 * Checks what the print paths hand to the report, starting from data saved the way the screens
 * save it. The job slip test inserts a job with its customer, area, zone and machine rows and
 * captures the frmReportViewer that ReportEngine.JobSlip shows. The second test creates two
 * materials, a customer and two machine groupings. It then saves and prints a material issue, a
 * spares invoice, a product quotation and a machine sale. For each one it reads the DataSet the
 * print button passes on and checks the header and detail rows against the entered values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ServiceCentre;
using Xunit;
using static ServiceCentre.Tests.TestDb;

namespace ServiceCentre.Tests
{
    public class PrintTests
    {
        [Fact]
        public void JobSlipOpensTheReportViewerWithTheJobAndItsCustomer()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                // Customer 41 links to area 3 in zone 2, and machine 12 links to type 1, so every
                // looked-up name in the slip row comes from one of these inserts.
                dl.Execute("INSERT INTO neConfig (Attribute,AttValue) VALUES ('JobSlipType','3')");
                dl.Execute("INSERT INTO Area (AreaCode,Area,ZoneCode) VALUES (3,'Market Road',2)");
                dl.Execute("INSERT INTO Zone (ZoneCode,Zone) VALUES (2,'North')");
                dl.Execute("INSERT INTO Customer (CustCode,CustomerName,Address,City,AreaCode,ZoneCode,Mobile1) VALUES (41,'Asha Traders','12 Hill St','Pune',3,2,'98220')");
                dl.Execute("INSERT INTO MacType (MacTypeId,MacDescription) VALUES (1,'Inverter')");
                dl.Execute("INSERT INTO Machines (MachineId,CustomerId,MachineType,ModelName,SerialNum) VALUES (12,41,1,'X200','SN9')");
                dl.Execute("INSERT INTO JobRegister (JobId,CustomerId,MachineId,JobType,JobDate,JobStatus) VALUES (300,41,12,1,'2024-03-09',1)");
            }

            // initMasters is called only after all the inserts, so whatever it loads includes
            // these rows.
            using (BusinessLayer bl = new BusinessLayer())
                bl.initMasters();

            // The viewer brought up by the job slip is captured so that its data source name and
            // table can be checked.
            frmReportViewer shown = ShownBy<frmReportViewer>(() =>
            {
                using (ReportEngine re = new ReportEngine())
                    re.JobSlip(new List<long> { 300 });
            });
            Assert.NotNull(shown);
            Assert.Equal("AccDataSet_dtJobReport", shown.DataSourceName);
            DataRow row = shown.Data.Rows[0];
            Assert.Equal("300", row[0].ToString());
            Assert.Equal("Asha Traders", row[2].ToString());
            // Column 4 contains the area name followed by the zone name, Market Road then North,
            // separated by a space.
            Assert.Contains("Market Road North", row[4].ToString());
            // Machine 12 has type 1, whose description is Inverter, and column 15 is its serial
            // number.
            Assert.Equal("Inverter", row[14].ToString());
            Assert.Equal("SN9", row[15].ToString());
        }

        /// <summary>
        /// What the print buttons hand the report, from what the screens saved: a material issue's
        /// delivery challan, a spares invoice, a product quotation and a machine sale of two machines.
        /// </summary>
        [Fact]
        public void PrintedDocumentsShowTheirPartiesDatesAndTheAmountsOfEachLine()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                dl.Execute("INSERT INTO Area (AreaCode,Area) VALUES (3,'Market Road')");
                dl.Execute("INSERT INTO Customer (CustCode,CustomerName,Address,City,AreaCode) VALUES (41,'Asha Traders','12 Hill St','Pune',3)");
                dl.Execute("INSERT INTO MasterTax (Rate,TaxCode) VALUES (18,'GST18')");
                dl.Execute("INSERT INTO GroupingMachines (Id,Brand,HasSerial,Model,OutDoorModel,Star,Tonne,Type) VALUES (3,'Cool',0,'AC-15','OD-15','3','1.5','Split')");
                dl.Execute("INSERT INTO GroupingMachines (Id,Brand,HasSerial,Model,OutDoorModel,Star,Tonne,Type) VALUES (4,'Cool',0,'AC-20','OD-20','5','2','Split')");
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                // PUMP at 250 and BELT at 90 become the materials that the invoice lines pick by
                // description.
                Assert.Equal(RESULTS.NOERRORS, bl.UpdateMaterial(0, "PUMP", "Pump", "", 250m, "0", DateTime.Now, false));
                Assert.Equal(RESULTS.NOERRORS, bl.UpdateMaterial(0, "BELT", "Belt", "", 90m, "0", DateTime.Now, false));
                bl.initMasters();
            }
            DateTime day = new DateTime(2024, 3, 9);
            // Flags for reaching the non-public RecordId field of frmMaterialIssue below.
            BindingFlags field = BindingFlags.NonPublic | BindingFlags.Instance;

            // Delivery challan: the issue saved as frmMaterialIssue saves it, printed from that screen.
            DataGridView lines = new DataGridView();
            // The single grid line issues 2 pumps with a remark that must reach the challan's
            // detail table.
            foreach (string c in new[] { "MatCode", "Qty", "Remarks", "Serials" })
                lines.Columns.Add(c, c);
            lines.Rows.Add("PUMP", "2", "For the site", "");
            // tranId starts at 0 and is passed by ref, so after the save it holds the id that the
            // screen is then pointed at.
            long tranId = 0;
            using (BusinessLayer bl = new BusinessLayer())
                Assert.Equal(RESULTS.NOERRORS, bl.updateMaterialTransIssue(ref tranId, new MasterData { CusCode = 41, trDate = day },
                    lines, DateTime.Now, 0, "Issue", "REF-3", "Repair", "", ""));
            using (frmMaterialIssue f = new frmMaterialIssue())
            {
                f.Show();
                // RecordId is set by reflection so that btnPrint works on the issue just saved.
                typeof(frmMaterialIssue).GetField("RecordId", field).SetValue(f, tranId);
                DataSet dc = (DataSet)Printed(Field<ToolStripButton>(f, "btnPrint")).DataSource;
                DataRow h = dc.Tables["P_Materials_Header"].Rows[0];
                Assert.Equal("Asha Traders", h["CustomerName"]);
                Assert.Equal("Market Road", h["Area"]);
                // The first issue gets challan number 1, padded to five digits.
                Assert.Equal("00001", h["DCNumber"]);
                Assert.Equal("REF-3", h["Reference"]);
                Assert.Equal("For the site", dc.Tables["P_Materials_Detail"].Rows[0]["Remarks"]);
            }

            // Spares invoice of two lines with a PO number, saved and printed from frmInvoiceSparesNew.
            using (frmInvoiceSparesNew f = new frmInvoiceSparesNew())
            {
                f.Show();
                Application.DoEvents();
                // InvoiceTests.SaveNew is given the customer name and an action that sets the
                // date, the PO reference and two lines.
                InvoiceTests.SaveNew(f, "Asha Traders", () =>
                {
                    Field<DateTimePicker>(f, "dtpSaleDate").Value = day;
                    Field<TextBox>(f, "txtReference").Text = "PO-9";
                    InvoiceTests.AddLine(f, "Pump", "2", "", "", "txtRate", "250");
                    InvoiceTests.AddLine(f, "Belt", "1", "", "", "txtRate", "90");
                });
                DataSet inv = (DataSet)Printed(Field<ToolStripButton>(f, "printInvoice")).DataSource;
                DataRow h = inv.Tables["P_Invoices_Header"].Rows[0];
                Assert.Equal(day, h["InvoiceDate"]);
                Assert.Equal("PO-9", h["ponumber"]);
                Assert.Equal("Asha Traders", h["CustomerName"]);
                DataTable d = inv.Tables["P_InvoicesDetail"];
                // Each amount is quantity times rate: 2 × 250 = 500 for Pump and 1 × 90 = 90 for
                // Belt, in line order.
                Assert.Equal(new[] { "Pump 500", "Belt 90" }, new[] { d.Rows[0], d.Rows[1] }.Select(r =>
                    r["Description"] + " " + CF.CurrencyValue(r["Amount"])));
            }

            // Quotation of two lines at 18%, saved and printed from frmQuotationNew.
            using (frmQuotationNew f = new frmQuotationNew())
            {
                // Two lines at 18%: 2 × 330 = 660 with 118.8 tax, and 3 × 200 = 600 with 108 tax.
                QuotationTests.AddTwoTaxedLines(f, () =>
                {
                    Field<DateTimePicker>(f, "dtpSaleDate").Value = day;
                    Field<DateTimePicker>(f, "dtpOrderDate").Value = day.AddDays(-2);
                });
                AnswerYes();
                Field<ToolStripButton>(f, "SaveCustomerInvoice").PerformClick();
                DataSet q = (DataSet)Printed(Field<ToolStripButton>(f, "printInvoice")).DataSource;
                DataRow h = q.Tables["P_Report_Quotation_Header"].Rows[0];
                Assert.Equal("Asha Traders", h["CustomerName"]);
                Assert.Equal(day, h["QuotationDate"]);
                Assert.Equal(day.AddDays(-2), h["OrderDate"]);
                // The header tax is the sum of the line taxes, 118.8 + 108 = 226.8.
                Assert.Equal(226.8f, CF.CurrencyValue(h["VatTaxAmount"]));
                DataTable d = q.Tables["P_Report_Quotation_Details"];
                // Each line gives amount, tax and net, where net is amount plus tax, for example
                // 660 + 118.8 = 778.8.
                Assert.Equal(new[] { "660 118.8 778.8", "600 108 708" }, new[] { d.Rows[0], d.Rows[1] }.Select(r =>
                    CF.CurrencyValue(r["ProAmount"]) + " " + CF.CurrencyValue(r["TaxAmount"]) + " " + CF.CurrencyValue(r["NetAmount"])));
            }

            // Machine sale of two machines with their serials, saved and printed from frmInvoiceRental.
            using (frmInvoiceRental f = new frmInvoiceRental())
            {
                f.Show();
                Application.DoEvents();
                Field<ToolStripButton>(f, "btnNewInvoiceRental").PerformClick();
                Select(Field<ComboBox>(f, "cboCustomer"), "Asha Traders");
                Field<ComboBox>(f, "cboParty").SelectedIndex = 0;
                Field<DateTimePicker>(f, "dtpSaleDate").Value = day;
                Field<DateTimePicker>(f, "dtChallan").Value = day;
                Field<DateTimePicker>(f, "dtOrder").Value = day.AddDays(-5);
                Field<TextBox>(f, "txtRefId").Text = "CH-7";
                Field<TextBox>(f, "txtPO").Text = "ORD-55";
                // Each array holds the indoor model, outdoor model, quantity, rate, indoor serials
                // and outdoor serials, and the models match the two GroupingMachines rows inserted
                // above.
                foreach (string[] m in new[] { new[] { "AC-15", "OD-15", "2", "38500", "IN-1,IN-2", "OUT-1,OUT-2" },
                    new[] { "AC-20", "OD-20", "1", "52000", "IN-9", "OUT-9" } })
                {
                    Select(Field<ComboBox>(f, "lstModelNo"), m[0]);
                    Select(Field<ComboBox>(f, "lstOutdoorModel"), m[1]);
                    Field<TextBox>(f, "txtQty").Text = m[2];
                    Field<TextBox>(f, "txtRate").Text = m[3];
                    Field<TextBox>(f, "txtSerials").Text = m[4];
                    Field<TextBox>(f, "txtOutdoorSerial").Text = m[5];
                    Field<Button>(f, "btnUpdateRow").PerformClick();
                }
                AnswerYes();
                Field<ToolStripButton>(f, "SaveCustomerInvoice").PerformClick();
                DataSet sale = (DataSet)Printed(Field<ToolStripButton>(f, "printInvoice")).DataSource;
                DataRow h = sale.Tables["P_Invoices_Header"].Rows[0];
                Assert.Equal(day, h["InvoiceDate"]);
                Assert.Equal("CH-7", h["DCNumber"]);
                Assert.Equal("ORD-55", h["ponumber"]);
                // The order date, five days before the sale, is printed as podate, and the challan
                // reference CH-7 is printed as DCNumber.
                Assert.Equal(day.AddDays(-5), h["podate"]);
                DataTable d = sale.Tables["P_InvoicesDetail"];
                Assert.Equal(2, d.Rows.Count);
                Assert.Equal("AC-15", d.Rows[0]["ItemCode"]);
                // The description joins the grouping's brand and type, its star rating and
                // tonnage, and each model with its typed serials in brackets, all taken from
                // grouping 3.
                Assert.Equal("Cool Split, Star 3, Tonne 1.5, Indoor AC-15 (IN-1,IN-2), Outdoor OD-15 (OUT-1,OUT-2)", d.Rows[0]["Description"]);
                // 2 × 38500 = 77000.
                Assert.Equal(77000f, CF.CurrencyValue(d.Rows[0]["Amount"]));
                Assert.Equal("Cool Split, Star 5, Tonne 2, Indoor AC-20 (IN-9), Outdoor OD-20 (OUT-9)", d.Rows[1]["Description"]);
            }
        }
    }
}
