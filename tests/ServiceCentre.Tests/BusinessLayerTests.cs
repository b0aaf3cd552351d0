/*
 * Tests BusinessLayer and DataLayer directly against fresh databases. They cover spare sale
 * invoices and the serials they track, id numbering, access levels, configuration storage, and
 * customer and contract lookup by job. Rows that no BusinessLayer member writes are inserted with
 * raw SQL through Exec. The access level test swaps the static AppValues.AllowedFunctions and
 * restores it in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ServiceCentre;
using Xunit;

namespace ServiceCentre.Tests
{
    public class BusinessLayerTests
    {
        /// <summary>Runs SQL on the test database, to set up rows no BusinessLayer member writes.</summary>
        static void Exec(BusinessLayer bl, string sql)
        {
            // A separate DataLayer from TestDb runs each statement and is disposed afterwards. The
            // assert needs at least one affected row and reports dl.dbError when it fails.
            using (DataLayer dl = TestDb.NewDataLayer())
                Assert.True(dl.Execute(sql) > 0, dl.dbError);
        }

        static DataTable Track(BusinessLayer bl, long invoiceId)
        {
            // TransId holds the invoice id, and ordering by MatSerial puts S1 before S2.
            return bl.fillDataTable("SELECT * FROM MaterialTrack WHERE TransId=" + invoiceId + " ORDER BY MatSerial");
        }

        [Fact]
        public void SpareSale_NumbersInvoiceAndChallan_TracksSerialsOnce_DeleteTakesThemBack()
        {
            TestDb.UseNewDatabase();
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataGridView grid = new DataGridView();
                foreach (string c in new[] { "prodcode", "product", "qty", "rate", "amount", "tax", "unit", "Serials" })
                    grid.Columns.Add(c, c);
                // The Serials cell lists the serials separated by pipes, with a trailing pipe;
                // "S1|S2|" gives the two tracked rows checked below.
                grid.Rows.Add("F01", "Filter", "2", "50", "100", "0", "", "S1|S2|");

                clsInvoicePayload first = new clsInvoicePayload { CustomerId = 7, CompanyId = 1, InvDate = DateTime.Today, Amount = 100, NetAmount = 100 };
                // The payload is passed by ref and comes back with InvoiceId, InvoiceNumber and
                // DCNumber filled in; both numbers are five-digit and zero-padded.
                Assert.True(bl.updateCustomerInvoiceSpares(ref first, ref grid));
                clsInvoicePayload second = new clsInvoicePayload { CustomerId = 8, CompanyId = 1, InvDate = DateTime.Today, Amount = 100, NetAmount = 100 };
                // The same grid is reused for a second customer, which must get the next invoice
                // and challan numbers.
                Assert.True(bl.updateCustomerInvoiceSpares(ref second, ref grid));

                Assert.True(second.InvoiceId > first.InvoiceId);
                Assert.Equal(new[] { "00001", "00002" }, new[] { first.InvoiceNumber, second.InvoiceNumber });
                Assert.Equal(new[] { "00001", "00002" }, new[] { first.DCNumber, second.DCNumber });

                // Saving the same invoice again keeps its id and numbers and tracks each serial once.
                long id = first.InvoiceId;
                Assert.True(bl.updateCustomerInvoiceSpares(ref first, ref grid));
                Assert.Equal(id, first.InvoiceId);
                Assert.Equal("00001", first.InvoiceNumber);
                DataTable rows = Track(bl, id);
                // Two rows rather than four show that saving again replaces the invoice's serials
                // instead of adding to them.
                Assert.Equal(2, rows.Rows.Count);
                Assert.Equal("S1", rows.Rows[0]["MatSerial"].ToString());
                Assert.Equal((int)MaterialTrackingType.ProductSale, CF.intOf(rows.Rows[0]["TrackType"]));
                Assert.True(CF.boolOf(rows.Rows[0]["Issue"]));
                Assert.False(CF.boolOf(rows.Rows[0]["Receipt"]));
                // CustomerId 7 comes from the first payload.
                Assert.Equal(7L, CF.longOf(rows.Rows[0]["CustomerId"]));

                // Deleting the invoice takes its serials off; the other invoice keeps its own.
                Assert.True(bl.deleteCustomerInvoice(id, eInvoiceType.SalesDirectInvoice));
                Assert.Equal(0, Track(bl, id).Rows.Count);
                Assert.Equal(2, Track(bl, second.InvoiceId).Rows.Count);
                // fillDataRow returns null when the query finds no row.
                Assert.Null(bl.fillDataRow("SELECT * FROM Invoice WHERE InvoiceId=" + id));
            }
        }

        [Fact]
        public void Numbering_IdsAdvanceAndNeverRepeat_CustomInvoiceStartsAtConfiguredFloor()
        {
            TestDb.UseNewDatabase();
            using (BusinessLayer bl = new BusinessLayer())
            {
                // The private DBConnStr is read by reflection so the DataLayer works on the same
                // test database as bl.
                string cnn = (string)typeof(BusinessLayer).GetField("DBConnStr", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(bl);
                using (DataLayer dl = new DataLayer(cnn))
                {
                    long job1 = dl.getUniqueID("Job");
                    // getJobUniqueID draws from the same Job counter whatever the date: a date 30
                    // days back still gives job1 + 1.
                    long job2 = dl.getJobUniqueID(DateTime.Today.AddDays(-30));
                    long job3 = dl.getJobUniqueID(DateTime.Today);
                    Assert.Equal(new[] { job1 + 1, job1 + 2 }, new[] { job2, job3 });

                    long inv1 = dl.getUniqueID("Invoice");
                    Assert.Equal(inv1 + 1, dl.getUniqueID("Invoice"));
                    long cust = dl.getUniqueID("Customer");
                    Assert.Equal(cust + 1, dl.getUniqueID("Customer"));

                    // Custom invoice ids never start below the configured CustomInvoiceStart.
                    DataTable cfg = bl.fillDataTable("SELECT Attribute,AttValue FROM neConfig");
                    // uploadDataTable picks its target table from TableName.
                    cfg.TableName = "neConfig";
                    cfg.Rows.Add("CustomInvoiceStart", "500");
                    // The count returned covers every row in the table, including the rows that
                    // were already stored.
                    Assert.Equal(cfg.Rows.Count, bl.uploadDataTable(cfg, "Attribute", "AttValue"));
                    // The first CustomInvoice id equals the configured floor of 500.
                    Assert.Equal(500, dl.getUniqueID("CustomInvoice"));
                }
            }
        }

        [Fact]
        public void AccessLevels_CreateTakesNextIds_DeleteRemovesOnce_FunctionsFollowTheLogin()
        {
            TestDb.UseNewDatabase();
            using (BusinessLayer bl = new BusinessLayer())
            {
                // Names are stored in upper case, and the new levels take ids 2 and 3 after
                // ADMINISTRATOR at 1.
                Assert.True(bl.createAccessLevel("store"));
                Assert.True(bl.createAccessLevel("Accounts"));
                Dictionary<int, string> levels = new Dictionary<int, string>();
                Assert.True(bl.getAccessLevels(ref levels));
                Assert.Equal("ADMINISTRATOR", levels[1]);
                Assert.Equal("STORE", levels[2]);
                Assert.Equal("ACCOUNTS", levels[3]);

                Assert.True(bl.deleteAccessLevel(2));
                // A second delete of the same id returns false because there is nothing left to
                // remove.
                Assert.False(bl.deleteAccessLevel(2));
                bl.getAccessLevels(ref levels);
                Assert.False(levels.ContainsKey(2));
                // Count 2, down from 3, shows that getAccessLevels rebuilds the dictionary it is
                // given rather than adding to it.
                Assert.Equal(2, levels.Count);

                Dictionary<int, string> saved = AppValues.AllowedFunctions;
                try
                {
                    AppValues.AllowedFunctions = bl.getAllowedFunctions(1);
                    // The functions that narrow a screen are left to Access levels.
                    Assert.False(BusinessLayer.isFunctionAllowed("Job Feedback Only"));
                    Assert.False(BusinessLayer.isFunctionAllowed("ContractBy Day"));
                    Assert.True(BusinessLayer.isFunctionAllowed("scan"));
                    // A function name that is not known is not allowed.
                    Assert.False(BusinessLayer.isFunctionAllowed("Delete Everything"));
                    // Level 99 does not exist, so even SCAN, which level 1 has, is refused.
                    AppValues.AllowedFunctions = bl.getAllowedFunctions(99);
                    Assert.False(BusinessLayer.isFunctionAllowed("SCAN"));
                }
                finally
                {
                    AppValues.AllowedFunctions = saved;
                }
            }
        }

        [Fact]
        public void ConfigurationAndCustomerLookup()
        {
            TestDb.UseNewDatabase();
            using (BusinessLayer bl = new BusinessLayer())
            {
                // A key with no stored value reads as an empty string.
                Assert.Equal("", bl.getConfiguration("SMTPHost"));
                DataTable cfg = new DataTable("neConfig");
                cfg.Columns.Add("Attribute");
                cfg.Columns.Add("AttValue");
                cfg.Rows.Add("SMTPHost", "mail.local");
                cfg.Rows.Add("SMTPPort", "25");
                Assert.Equal(2, bl.uploadDataTable(cfg, "Attribute", "AttValue"));
                cfg.Rows[1]["AttValue"] = "587";
                // The second upload updates the existing rows and still reports 2; the query below
                // confirms SMTPPort has only one row.
                Assert.Equal(2, bl.uploadDataTable(cfg, "Attribute", "AttValue"));
                Assert.Equal("mail.local", bl.getConfiguration("SMTPHost"));
                // Keys are matched regardless of case.
                Assert.Equal("587", bl.getConfiguration("smtpport"));
                Assert.Equal(1, bl.fillDataTable("SELECT * FROM neConfig WHERE Attribute='SMTPPort'").Rows.Count);

                Exec(bl, "INSERT INTO Customer (CustCode,CustomerName) VALUES (41,'Asha Traders')");
                Exec(bl, "INSERT INTO Contracts (ContractId,CustomerId) VALUES (9,41)");
                Exec(bl, "INSERT INTO JobRegister (JobId,CustomerId,MachineId,ContractId,JobStatus) VALUES (300,41,12,9,1)");
                // Job 301 has ContractId 0, meaning no contract.
                Exec(bl, "INSERT INTO JobRegister (JobId,CustomerId,MachineId,ContractId,JobStatus) VALUES (301,41,13,0,1)");
                DataRow cust = bl.getCustomerByJob(300);
                Assert.Equal("Asha Traders", cust["CustomerName"].ToString());
                Assert.Equal(12L, CF.longOf(cust["MachineId"]));
                Assert.Equal(13L, CF.longOf(bl.getCustomerByJob(301)["MachineId"]));
                // An unknown job gives null.
                Assert.Null(bl.getCustomerByJob(302));
                Assert.Equal(9L, CF.longOf(bl.getContractbyJobId(300)["ContractId"]));
                // A job whose ContractId is 0 gives no contract row.
                Assert.Null(bl.getContractbyJobId(301));
            }
        }

        [Fact]
        public void ContractRunsForItsMachineFromItsFirstDay()
        {
            TestDb.UseNewDatabase();
            using (BusinessLayer bl = new BusinessLayer())
            {
                // The start as the contract screen saves it: with the time it was entered.
                Exec(bl, "INSERT INTO Contracts (ContractId,CustomerId,Active,ContStartDate,ContEndDate) VALUES (9,41,1,'"
                    + CF.strdbSmallDateTime(DateTime.Now) + "','" + CF.strdbSmallDateTime(DateTime.Today.AddYears(1)) + "')");
                Exec(bl, "INSERT INTO ContractMachines (ContractId,MachineId) VALUES (9,12)");
                // The start carries the current time, yet the contract already counts as active
                // today, so the check covers the whole first day and returns the contract id.
                Assert.Equal(9L, bl.isContractActiveByMachine(12));
                // The UPDATE has no WHERE, but only contract 9 exists; moving its start to
                // tomorrow makes the lookup return 0.
                Exec(bl, "UPDATE Contracts SET ContStartDate='" + CF.strdbSmallDateTime(DateTime.Today.AddDays(1)) + "'");
                Assert.Equal(0L, bl.isContractActiveByMachine(12));
            }
        }
    }
}
