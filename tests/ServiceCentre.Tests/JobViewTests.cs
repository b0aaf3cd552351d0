/*
 * Opens the job, contract, feedback and receipt screens on rows inserted with plain SQL, and
 * checks what each screen lists or writes back. Run executes setup statements and fails on any
 * statement that changes no rows, and Row reads one row back for the assertions. Masters inserts
 * the type rows with id 1 that Contract and the job rows point at, then reloads the masters.
 * Message boxes raised by a save are closed by Answer, which must be started before the click that
 * shows them.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ServiceCentre;
using Xunit;
using static ServiceCentre.Tests.TestDb;

namespace ServiceCentre.Tests
{
    public class JobViewTests
    {

        /// <summary>Answers the next count message boxes the program shows: Yes to a question, OK to a warning.</summary>
        static void Answer(int count = 1)
        {
            // Polls every 100 ms on the UI thread, so it can reach a box shown while the save
            // click has not returned.
            Timer t = new Timer { Interval = 100 };
            Form last = null;
            t.Tick += (s, e) =>
            {
                foreach (Form o in Application.OpenForms)
                    if (o.GetType().Name == "MessageBoxForm" && o != last)
                    {
                        last = o;
                        // The timer stops once count reaches zero: Answer(2) closes two boxes.
                        if (--count == 0) t.Stop();
                        // Setting DialogResult on a modal form closes it with that result.
                        o.DialogResult = DialogResult.Yes;
                        return;
                    }
            };
            t.Start();
        }

        static void Run(params string[] sql)
        {
            // Each statement must change at least one row, and the SQL text is the assertion
            // message when one does not.
            using (DataLayer dl = TestDb.NewDataLayer())
                foreach (string q in sql)
                    Assert.True(dl.Execute(q) > 0, q);
        }

        static DataRow Row(string sql)
        {
            // The BusinessLayer is disposed once the row has been returned.
            using (BusinessLayer bl = new BusinessLayer())
                return bl.fillDataRow(sql);
        }

        /// <summary>A customer with a machine, and a contract on it ending next week.</summary>
        static void Contract(long contractId, long customerId, long machineId, string name)
        {
            // The end date of today plus 7 keeps the contract near its end on any run day, and the
            // start date is a year back. The mobile number 98400 is checked later on the job
            // register screen.
            string end = CF.sqlDateOf(DateTime.Today.AddDays(7));
            Run("INSERT INTO Customer (CustCode,CustomerName,Address,Mobile1) VALUES (" + customerId + ",'" + name + "','Main Road','98400')",
                "INSERT INTO Machines (MachineId,CustomerId,MachineType,BrandName) VALUES (" + machineId + "," + customerId + ",1,'Lumo')",
                "INSERT INTO Contracts (ContractId,CustomerId,ContractTypeId,SchemeTypeId,Active,ContStartDate,ContEndDate,OnceInMonths,ServiceCounts) VALUES ("
                    + contractId + "," + customerId + ",1,1,1,'" + CF.sqlDateOf(DateTime.Today.AddYears(-1)) + "','" + end + "',3,4)",
                "INSERT INTO ContractMachines (ContractId,MachineId) VALUES (" + contractId + "," + machineId + ")");
        }

        static void Masters()
        {
            // The id 1 rows match the MachineType, ContractTypeId and SchemeTypeId of 1 used
            // elsewhere, so the screens can show AMC and Gold.
            Run("INSERT INTO MacType (MacTypeId,MacDescription,MacType) VALUES (1,'Inverter','INV')",
                "INSERT INTO G_ContractType (ConTypeId,ConType) VALUES (1,'AMC')",
                "INSERT INTO G_ContractScheme (ConSchemeId,ConScheme) VALUES (1,'Gold')");
            using (BusinessLayer bl = new BusinessLayer())
                bl.initMasters();
        }

        [Fact]
        public void JobView_ListsAnOpenJobOnTheOpenTabAndAnAllocatedOneOnTheAllocatedTab()
        {
            TestDb.UseNewDatabase();
            Masters();
            // Job 300 has no allocation and job 301 has one, and each is expected on a different
            // tab.
            Run("INSERT INTO Customer (CustCode,CustomerName,Address) VALUES (41,'Asha Traders','Main Road')",
                "INSERT INTO JobRegister (JobId,CustomerId,JobType,Priority,JobDate,JobStatus,Detail) VALUES (300,41,1,1,'2024-03-09',1,'No display')",
                "INSERT INTO JobRegister (JobId,CustomerId,JobType,Priority,JobDate,JobStatus,Detail) VALUES (301,41,1,1,'2024-03-10',11,'No power')",
                "INSERT INTO JobAllocation (AllocationId,JobId,VisitId,TechnicianCode,Targetdate) VALUES (1,301,1,7,'2024-03-11')");
            using (frmJobView f = new frmJobView())
            {
                f.Show();
                Application.DoEvents();
                DataGridView open = Field<DataGridView>(f, "dgOpenJobs");
                // Only job 300 is listed on the first tab.
                Assert.Equal(1, open.Rows.Count);
                Assert.Equal(300, CF.longOf(open.Rows[0].Cells[0].Value));
                // The tab is switched and messages are pumped before the allocated grid is read.
                Field<TabControl>(f, "tabControl1").SelectedIndex = 1;
                Application.DoEvents();
                DataGridView allocated = Field<DataGridView>(f, "dgAllocated");
                Assert.Equal(1, allocated.Rows.Count);
                Assert.Equal(301, CF.longOf(allocated.Rows[0].Cells["colJobId"].Value));
            }
        }

        [Fact]
        public void ContractView_ListsAContractEndingInThePeriod()
        {
            TestDb.UseNewDatabase();
            Masters();
            Contract(50, 41, 12, "Asha Traders");
            using (frmContractView f = new frmContractView(frmContractView.FormType.Contracts))
            {
                f.Show();
                Application.DoEvents();
                DataGridView dg = Field<DataGridView>(f, "dgContracts");
                // The machine id comes from the ContractMachines row that Contract inserts.
                Assert.Equal(50, CF.longOf(dg.Rows[0].Cells["colContractId"].Value));
                Assert.Equal(12, CF.longOf(dg.Rows[0].Cells["colMachineId"].Value));
            }
        }

        [Fact]
        public void JobsRegisteredForSeveralContracts_OneOpenJobEachAndNoneWhereAJobIsInProgress()
        {
            TestDb.UseNewDatabase();
            Masters();
            Contract(50, 41, 12, "Asha Traders");
            Contract(51, 42, 13, "Bala Stores");
            Contract(52, 43, 14, "Chitra Mills");
            // Contract 52 already has a job before the screen runs.
            Run("INSERT INTO JobRegister (JobId,CustomerId,MachineId,ContractId,JobType,Priority,JobDate,JobStatus) VALUES (300,43,14,52,1,1,'2024-03-09',12)");
            // The table handed to the screen lists each contract with its customer and machine.
            DataTable contracts = new DataTable("Contracts");
            contracts.Columns.Add("ContractId", typeof(long));
            contracts.Columns.Add("CustomerId", typeof(long));
            contracts.Columns.Add("MachineId", typeof(long));
            contracts.Rows.Add(50L, 41L, 12L);
            contracts.Rows.Add(51L, 42L, 13L);
            contracts.Rows.Add(52L, 43L, 14L);
            using (frmJobRegisterMultiple f = new frmJobRegisterMultiple(contracts))
            {
                f.Show();
                Application.DoEvents();
                Field<TextBox>(f, "txtDetail").Text = "Quarterly service";
                // The save shows two message boxes, and both are answered.
                Answer(2);
                Field<Button>(f, "btnSave").PerformClick();
            }
            // Only contracts 50 and 51 get a new job with this detail, and contract 52 still has
            // just its earlier job.
            Assert.Equal(2, CF.intOf(Row("SELECT COUNT(*) FROM JobRegister WHERE JobStatus=1 AND Detail='Quarterly service'")[0]));
            DataRow job = Row("SELECT CustomerId,MachineId FROM JobRegister WHERE ContractId=51");
            Assert.Equal(42, CF.longOf(job["CustomerId"]));
            Assert.Equal(13, CF.longOf(job["MachineId"]));
            Assert.Equal(1, CF.intOf(Row("SELECT COUNT(*) FROM JobRegister WHERE ContractId=52")[0]));
        }

        [Fact]
        public void JobRegisterOpenedOnAJobOfAMachineUnderContract_ShowsItsCustomerJobCodeTheContractJobTypeAndTheContract()
        {
            TestDb.UseNewDatabase();
            Masters();
            Contract(50, 41, 12, "Asha Traders");
            Run("INSERT INTO JobRegister (JobId,CustomerId,MachineId,JobType,Priority,JobDate,JobStatus) VALUES (300,41,12,1,1,'2024-03-09',1)");
            using (frmJobRegister2 f = new frmJobRegister2(0, 300))
            {
                f.Show();
                Application.DoEvents();
                Assert.Equal("Asha Traders", Field<TextBox>(f, "txtName").Text);
                Assert.Equal("98400", Field<TextBox>(f, "txtMobile1").Text);
                Assert.Equal("300", Field<TextBox>(f, "txtJobCode").Text);
                // Machine 12 is under contract 50, so the job type shows Contract and is locked,
                // and the contract's type and scheme are filled from the id 1 master rows.
                Assert.Equal("Contract", Field<ComboBox>(f, "lstJobType").Text);
                Assert.False(Field<ComboBox>(f, "lstJobType").Enabled);
                Assert.Equal("AMC", Field<ComboBox>(f, "cmbConType").Text);
                Assert.Equal("Gold", Field<ComboBox>(f, "cmbConScheme").Text);
            }
        }

        [Fact]
        public void FeedbackSaved_KeepsTheServicesAndCompletesTheJob()
        {
            TestDb.UseNewDatabase();
            Masters();
            // Before feedback, job 300 already has an allocation and one service row.
            Run("INSERT INTO Customer (CustCode,CustomerName,Address) VALUES (41,'Asha Traders','Main Road')",
                "INSERT INTO Machines (MachineId,CustomerId,MachineType) VALUES (12,41,1)",
                "INSERT INTO JobRegister (JobId,CustomerId,MachineId,JobType,Priority,JobDate,JobStatus) VALUES (300,41,12,1,1,'2024-03-09',12)",
                "INSERT INTO JobAllocation (AllocationId,JobId,VisitId,TechnicianCode) VALUES (1,300,1,7)",
                "INSERT INTO JobServices (JobId,ServiceCode,Qty,Rate,Amount,Billable) VALUES (300,'GAS',1,0,0,1)");
            using (frmJobFeedback f = new frmJobFeedback(300))
            {
                f.Show();
                Application.DoEvents();
                Field<TextBox>(f, "txtCustFeedback").Text = "Cools well";
                Field<NumericUpDown>(f, "numRating").Value = 8;
                // With the third status entry chosen, the saved job's status is read back as 31.
                Field<ComboBox>(f, "lstStatus").SelectedIndex = 2;
                Answer();
                Field<Button>(f, "btnSave").PerformClick();
            }
            Assert.Equal("Cools well", CF.stringOf(Row("SELECT Feedback FROM CustomerFeedback WHERE JobId=300")["Feedback"]));
            Assert.Equal(8, CF.intOf(Row("SELECT TechRating FROM TechFeedback WHERE JobId=300")["TechRating"]));
            // The service row entered before the feedback is still there after the save.
            Assert.Equal("GAS", CF.stringOf(Row("SELECT ServiceCode FROM JobServices WHERE JobId=300")["ServiceCode"]));
            Assert.Equal(31, CF.intOf(Row("SELECT JobStatus FROM JobRegister WHERE JobId=300")["JobStatus"]));
        }

        [Fact]
        public void ContractInvoiceEnteredInTheGrid_IsSavedAndShownAgain()
        {
            TestDb.UseNewDatabase();
            Masters();
            Contract(50, 41, 12, "Asha Traders");
            // The screen is opened for customer 41, contract 50 and today, with 12 as the last
            // argument, and its grid shows 12 rows.
            using (frmContractInvoices f = new frmContractInvoices(41, 50, DateTime.Today, 12))
            {
                f.Show();
                Application.DoEvents();
                DataGridView dg = Field<DataGridView>(f, "dgInvoices");
                Assert.Equal(12, dg.Rows.Count);
                // Only the first row is filled, and one Invoice row is then expected.
                dg.Rows[0].Cells["Month"].Value = "2024-04-01";
                dg.Rows[0].Cells["Description"].Value = "April";
                dg.Rows[0].Cells["Amount"].Value = "1000";
                dg.Rows[0].Cells["NetAmount"].Value = "1000";
                Answer();
                Field<ToolStripButton>(f, "SaveInvoices").PerformClick();
                // After the save, the grid row carries the id of the new invoice.
                Assert.True(CF.longOf(dg.Rows[0].Cells["InvoiceId"].Value) > 0);
                Assert.Equal("April", CF.stringOf(dg.Rows[0].Cells["Description"].Value));
            }
            DataRow inv = Row("SELECT CustomerId,ContractId,Amount FROM Invoice");
            Assert.Equal(41, CF.longOf(inv["CustomerId"]));
            Assert.Equal(50, CF.longOf(inv["ContractId"]));
            Assert.Equal(1000f, CF.CurrencyValue(inv["Amount"]));
        }

        [Fact]
        public void TCRReceiptForATypedJob_IsRecordedAgainstTheJob()
        {
            TestDb.UseNewDatabase();
            // A service charge of 500, with 200 already received.
            Run("INSERT INTO Customer (CustCode,CustomerName) VALUES (41,'Asha Traders')",
                "INSERT INTO JobRegister (JobId,CustomerId,JobType,Priority,JobDate,JobStatus,ServiceCharge) VALUES (300,41,1,1,'2024-03-09',31,500)",
                "INSERT INTO TCRReceipts (JobId,TCRAmount) VALUES (300,200)");
            using (frmTCRReceips f = new frmTCRReceips(0, "", "", 0, 0, 0))
            {
                f.Show();
                Application.DoEvents();
                Field<TextBox>(f, "txtJobId").Text = "300";
                // Focus moves off the job box and messages are pumped before the balance is read;
                // 500 - 200 = 300.
                Field<Button>(f, "btnSave").Focus();
                Application.DoEvents();
                Assert.Equal(300f, CF.CurrencyValue(Field<TextBox>(f, "txtBalance").Text));
                Field<TextBox>(f, "txtAmount").Text = "120";
                Answer();
                Field<Button>(f, "btnSave").PerformClick();
            }
            // 200 + 120 = 320 across both receipts.
            Assert.Equal(320f, CF.CurrencyValue(Row("SELECT SUM(TCRAmount) FROM TCRReceipts WHERE JobId=300")[0]));
        }
    }
}
