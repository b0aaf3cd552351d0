/*
 * Runs the reports of the two date-wise report screens against one seeded database and looks for
 * known text in their output. OpenScreen loads a new database with Rows, sets the allowed
 * functions for 1, initialises the masters and shows the screen. Generate picks a report, sets the
 * dates to all of 2024 and clicks Generate while a timer handles the dialogs. The timer closes
 * message boxes and keeps their text, and fills save dialogs with temporary csv paths.
 * AppValues.AllowedFunctions and the ClientConfiguration values are static, so each test saves
 * them first and restores them in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ServiceCentre;
using Xunit;
using static ServiceCentre.Tests.TestDb;

namespace ServiceCentre.Tests
{
    public class ReportDatewiseTests
    {
        /// <summary>A customer with a machine under contract, a job done by a technician, material bought, issued and
        /// sold, a supplier paid, a vehicle log, a text message and a quotation: a row or two for each report family.</summary>
        static readonly string[] Rows =
        {
            "INSERT INTO Zone (ZoneCode,Zone) VALUES (2,'North')",
            "INSERT INTO Area (AreaCode,Area,ZoneCode) VALUES (3,'Market Road',2)",
            "INSERT INTO Customer (CustCode,CustomerName,Address,City,AreaCode,ZoneCode,Mobile1) VALUES (41,'Asha Traders','12 Hill St','Pune',3,2,'98220')",
            "INSERT INTO MacType (MacTypeId,MacDescription,MacType) VALUES (1,'Inverter','Split')",
            "INSERT INTO Machines (MachineId,CustomerId,MachineType,ModelName,SerialNum,Duration) VALUES (12,41,1,'X200','SN9','90')",
            "INSERT INTO EmpCategory (Empcatcode,Description) VALUES (1,'TECHNICIAN')",
            "INSERT INTO Employee (EmpId,Empcatcode,EmpName,Suspended) VALUES (7,1,'Ravi',0)",
            "INSERT INTO JobRegister (JobId,CustomerId,MachineId,JobType,Jobdate,JobStatus,Priority,UpdatedBy,MainComplaint,Part,Updated) VALUES (300,41,12,1,'2024-03-09',31,1,1,'No cooling','Fan','2024-03-10')",
            "INSERT INTO JobAllocation (AllocationId,JobId,VisitId,TechnicianCode,Allocdate) VALUES (1,300,1,7,'2024-03-09')",
            "INSERT INTO TCRReceipts (JobId,TCRAmount) VALUES (300,150)",
            "INSERT INTO G_ContractType (ConTypeId,ConType) VALUES (1,'AMC')",
            "INSERT INTO G_ContractScheme (ConSchemeId,ConScheme) VALUES (1,'Gold')",
            "INSERT INTO Contracts (ContractId,CustomerId,ContractTypeId,SchemeTypeId,ContStartDate,ContEndDate,Active,ServiceCounts) VALUES (20,41,1,1,'2024-03-01','2024-12-01',1,4)",
            "INSERT INTO ContractMachines (ContractId,MachineId) VALUES (20,12)",
            "INSERT INTO Suppliers (SupplierId,SupplierName) VALUES (5,'Acme')",
            "INSERT INTO Materials (MatId,MatCode,Description,SaleRate,StockQty) VALUES (1,'BOLT','Bolt',10,3)",
            "INSERT INTO MaterialTrans (TranId,TranType,TranDate,SupplierId,Ref1,Amount,NetAmount) VALUES (1,0,'2024-03-05',5,'B-17',350,350)",
            "INSERT INTO MaterialTransDetail (TranId,MatCode,Qty,QtyIn,QtyOut,Rate,Amount,TranType) VALUES (1,'BOLT',14,14,0,25,350,0)",
            "INSERT INTO Invoice (InvoiceId,InvoiceType,InvoiceDate,CustomerId,Amount,NetAmount) VALUES (72,2,'2024-03-11',41,40,40)",
            "INSERT INTO InvoiceDetail (InvoiceId,InvoiceType,ItemCode,Description,Qty,Rate,Amount) VALUES (72,2,'BOLT','Bolt',2,20,40)",
            "INSERT INTO SupplierPayments (PaymentId,SupplierId,InvoiceId,PaymentDate,Amount,PaymentMode) VALUES (4,5,1,'2024-03-08',60,'CASH')",
            "INSERT INTO EmpVehicleTrack (EmployeeId,TrackDate,Readingstart,Readingend,Rate,Amount) VALUES (7,'2024-03-09',100,120,3,60)",
            "INSERT INTO neMessages (MobileNumber,Message,Sent,Inserted) VALUES ('98220','Job 300 done','1','2024-03-10')",
            "INSERT INTO Quotation (QuotationId,QuotationDate,CustomerId,NetAmount) VALUES ('Q-5','2024-03-04',41,944)",
        };


        /// <summary>
        /// Walks the control tree depth first and lazily, yielding each control before its
        /// children.
        /// </summary>
        static IEnumerable<Control> All(Control c)
        {
            foreach (Control x in c.Controls)
            {
                yield return x;
                foreach (Control y in All(x)) yield return y;
            }
        }

        /// <summary>Chooses the report on the screen, dates 2024, Generate, as the user does; gives the text the report viewer
        /// was given, or with csv the files saved through the save dialogs, one after another. A message box fails the run with its text.</summary>
        static string Generate(Form f, string report, bool csv = false, bool serials = false)
        {
            // Paths are added in the order the save dialogs appear, which is the order their texts
            // are joined.
            List<string> files = new List<string>();
            string message = null;
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form o in Application.OpenForms.Cast<Form>().ToList())
                    if (o.GetType().Name == "MessageBoxForm")
                    {
                        // The message text is gathered from every string field of the message form
                        // by reflection. The form is then closed so Generate can return.
                        message = string.Join(" ", o.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                            .Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(o)));
                        o.Close();
                    }
                    else if (o.GetType().Name == "DialogForm")
                    {
                        // Each dialog gets its own unique temporary name, so several saves from
                        // one Generate do not overwrite each other.
                        string file = Path.Combine(Path.GetTempPath(), "sc-report-" + Guid.NewGuid().ToString("N") + ".csv");
                        files.Add(file);
                        // The last control whose type is exactly ComboBox, not a subclass, takes
                        // the file name. The button whose text is Save confirms it.
                        All(o).OfType<ComboBox>().Last(c => c.GetType() == typeof(ComboBox)).Text = file;
                        All(o).OfType<Button>().First(b => b.Text == "Save").PerformClick();
                    }
            };
            ListBox list = Field<ListBox>(f, "lstReports");
            list.SelectedItem = report;
            // Confirms that the report name was found in the list and selected.
            Assert.Equal(report, list.SelectedItem);
            Field<DateTimePicker>(f, "dateFrom").Value = new DateTime(2024, 1, 1);
            Field<DateTimePicker>(f, "dateTo").Value = new DateTime(2024, 12, 31);
            Field<CheckBox>(f, "chkSaveAsCSV").Checked = csv;
            Field<CheckBox>(f, "chkShowSerials").Checked = serials;
            // Started only after the screen is set up, so it ticks only while the Generate click
            // runs.
            t.Start();
            try
            {
                Field<Button>(f, "btnGenerate").PerformClick();
            }
            finally
            {
                t.Stop();
            }
            Assert.Null(message);
            if (csv)
            {
                // Paths whose file was never written are skipped. The rest are read in dialog
                // order and then deleted.
                string text = string.Concat(files.Where(File.Exists).Select(File.ReadAllText));
                files.ForEach(File.Delete);
                return text;
            }
            // Exactly one viewer is expected. Its sHtml is read after Close.
            frmRepoViewer viewer = Application.OpenForms.OfType<frmRepoViewer>().Single();
            viewer.Close();
            return viewer.sHtml;
        }

        static T OpenScreen<T>() where T : Form, new()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
                foreach (string sql in Rows)
                    dl.Execute(sql);
            using (BusinessLayer bl = new BusinessLayer())
            {
                // Loads the allowed functions for 1, which replaces the static dictionary the
                // tests save and restore.
                AppValues.AllowedFunctions = bl.getAllowedFunctions(1);
                bl.initMasters();
            }
            T f = new T();
            f.Show();
            Application.DoEvents();
            return f;
        }

        [Theory]
        [InlineData("Customer Info", "Asha Traders")]
        [InlineData("Job", "No cooling")]
        [InlineData("Contract", "Gold")]
        [InlineData("TCRReceipts", "Ravi")]
        [InlineData("Material Purchase", "Acme")]
        [InlineData("Inventory Sales", "Bolt")]
        [InlineData("Pending Payments", "Acme")]
        [InlineData("Vehicle Track", "Ravi")]
        [InlineData("SMS", "Job 300 done")]
        public void ReportGeneratedOnTheScreen_ShowsTheRowsOfItsDates(string report, string expected)
        {
            // Saved before OpenScreen replaces it, so the change does not carry into other tests.
            Dictionary<int, string> allowed = AppValues.AllowedFunctions;
            try
            {
                using (frmReportDatewise f = OpenScreen<frmReportDatewise>())
                    Assert.Contains(expected, Generate(f, report));
            }
            finally
            {
                AppValues.AllowedFunctions = allowed;
            }
        }

        /// <summary>Then Ravi takes a bolt twice and gives two back, one serial each time, and Mohan is a second technician.</summary>
        [Fact]
        public void InventorySavedAsCSV_HoldsWhatWasBoughtUsedAndSold()
        {
            Dictionary<int, string> allowed = AppValues.AllowedFunctions;
            try
            {
                using (frmReportDatewise f = OpenScreen<frmReportDatewise>())
                {
                    // Bought 14, none used on jobs, 2 sold.
                    Assert.Contains("\"BOLT\",\"Bolt\",\"10.00\",\"14\",\"0\",\"2\"", Generate(f, "Inventory", true));
                    using (DataLayer dl = TestDb.NewDataLayer())
                    {
                        // Category 1 is TECHNICIAN in Rows, so Mohan is a second technician with
                        // nothing held.
                        dl.Execute("INSERT INTO Employee (EmpId,Empcatcode,EmpName,Suspended) VALUES (8,1,'Mohan',0)");
                        for (int i = 0; i < 4; i++)
                        {
                            // i=0 gives transaction 2 of type 1 on 2024-03-06: QtyIn 0, QtyOut 1,
                            // Issue 1, Receipt 0, serial S2. i=2 gives transaction 4 of type 2 on
                            // 2024-03-08: QtyIn 1, QtyOut 0, Receipt 1. Because tran + 4 never
                            // exceeds 9, the single-digit day stays a valid date.
                            int tran = 2 + i, type = i < 2 ? 1 : 2;
                            dl.Execute("INSERT INTO MaterialTrans (TranId,TranType,TranDate,TechId) VALUES (" + tran + "," + type + ",'2024-03-0" + (tran + 4) + "',7)");
                            dl.Execute("INSERT INTO MaterialTransDetail (TranId,MatCode,QtyIn,QtyOut,TranType) VALUES (" + tran + ",'BOLT'," + (type - 1) + "," + (2 - type) + "," + type + ")");
                            dl.Execute("INSERT INTO MaterialTrack (MatCode,MatSerial,TrackType,Issue,Receipt,TechnicianId,TransId) VALUES ('BOLT','S" + tran + "',3," + (2 - type) + "," + (type - 1) + ",7," + tran + ")");
                        }
                    }
                    // Each line has the serial of its own transaction only.
                    foreach (string serials in new[] { Generate(f, "Material Issue", true, true), Generate(f, "Material Receipt", true, true) })
                        Assert.Equal(2, serials.Split('\n').Count(l => l.Contains("\"BOLT\"")));
                    // ALL technicians: a file for Ravi, who holds the 2 issued, and one for Mohan.
                    string held = Generate(f, "Inventory Technician", true);
                    // The report title appears once per saved file, so two titles mean two files.
                    Assert.Equal(2, held.Split('\n').Count(l => l.Contains("Report of Inventory Technician")));
                    Assert.Contains("\"BOLT\",\"Bolt\",\"2\"", held);
                }
            }
            finally
            {
                AppValues.AllowedFunctions = allowed;
            }
        }

        /// <summary>Total is Amount + Amount*Tax/100 on decimal columns: 555 at 18% gives 654.90, as SQL Server gives it.
        /// The screen's switch runs the report by its name, which neither its list nor the starting functions hold.</summary>
        [Fact]
        public void MachineSalesReport_TotalKeepsTheFractionOfItsTax()
        {
            Dictionary<int, string> allowed = AppValues.AllowedFunctions;
            try
            {
                using (frmReportDatewise f = OpenScreen<frmReportDatewise>())
                {
                    using (DataLayer dl = TestDb.NewDataLayer())
                    {
                        dl.Execute("INSERT INTO GroupingMachines (Id,Brand,Model,Type) VALUES (3,'Cool','AC-15','Split')");
                        dl.Execute("INSERT INTO Invoice (InvoiceId,InvoiceType,InvoiceNumber,InvoiceDate,CustomerId,Amount,NetAmount) VALUES (73,3,'M-1','2024-03-12',41,555,654.9)");
                        dl.Execute("INSERT INTO InvoiceDetail (InvoiceId,ModelNo,Qty,Rate,Amount,Tax) VALUES (73,'AC-15',1,555,555,18)");
                    }
                    // Added after OpenScreen, so the screen's own load does not drop it. The
                    // allowed-function entry at 999 is likewise undone in finally.
                    Field<ListBox>(f, "lstReports").Items.Add("Inventory Sales In Machines");
                    AppValues.AllowedFunctions[999] = "INVENTORY SALES IN MACHINES";
                    Assert.Contains("654.90", Generate(f, "Inventory Sales In Machines"));
                }
            }
            finally
            {
                AppValues.AllowedFunctions = allowed;
            }
        }

        /// <summary>The custom reports are listed as "CD_..." and run under the names "CD ...".</summary>
        [Fact]
        public void CustomReportsOfTheSecondScreen_RunUnderTheirListedNames()
        {
            Dictionary<int, string> allowed = AppValues.AllowedFunctions;
            // Both values are static configuration, saved here and restored in finally along with
            // the allowed functions.
            List<string> custom = ClientConfiguration.CustomReports;
            int quotation = ClientConfiguration.Show_Quotation;
            // With "CD" listed, the second screen adds its CD_ entries to the report list.
            ClientConfiguration.CustomReports = new List<string> { "CD" };
            ClientConfiguration.Show_Quotation = 1;
            try
            {
                using (frmReportDatewise1 f = OpenScreen<frmReportDatewise1>())
                {
                    // Show_Quotation set to 1 puts Quotations in the list; the report must show
                    // the seeded quotation Q-5.
                    Assert.Contains("Q-5", Generate(f, "Quotations"));
                    // The contract ended on 1 Dec 2024.
                    Assert.Contains("Expired", Generate(f, "CD_Machine"));
                }
            }
            finally
            {
                AppValues.AllowedFunctions = allowed;
                ClientConfiguration.CustomReports = custom;
                ClientConfiguration.Show_Quotation = quotation;
            }
        }
    }
}
