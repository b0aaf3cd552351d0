/*
 * Xunit tests that drive the program's screens as a user would and then read the saved rows back
 * through BusinessLayer. Each test starts on a new database from TestDb, seeds masters, shows a
 * form and pumps its Load with Application.DoEvents, then sets its private controls by name with
 * Field<T> and presses its buttons with PerformClick. Message boxes and master editors open
 * modally inside those clicks, so polling Windows Forms timers (Answer, InEditor or a counting
 * timer) must be started before the click; they tick on the UI thread inside the dialog's own
 * message loop. Excel uploads go through a .xls file that python3-xlwt writes from the rows given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ServiceCentre;
using Xunit;
using static ServiceCentre.Tests.TestDb;

namespace ServiceCentre.Tests
{
    public class JobTests
    {

        /// <summary>Answers the next message box the program asks: Yes to a question, OK to a warning.</summary>
        static void Answer()
        {
            // Polls every 100 ms; a Windows Forms timer only ticks while a message loop runs, here
            // the one of the modal box opened by the next click.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form o in Application.OpenForms)
                    if (o.GetType().Name == "MessageBoxForm")
                    {
                        // Stopped at the first box found, so each call answers just one box; a
                        // test that expects another box calls Answer again before the click that
                        // asks it.
                        t.Stop();
                        // Setting DialogResult on a modally shown form ends its dialog loop, so
                        // the click that opened the box returns.
                        o.DialogResult = DialogResult.Yes;
                        return;
                    }
            };
            t.Start();
        }

        static void Masters()
        {
            // Fixed ids tie the rows together: Area 3 lies in Zone 2, and MacType 1 is the only
            // machine type, which lstMacType's index 0 picks in the screen tests.
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                dl.Execute("INSERT INTO Zone (ZoneCode,Zone) VALUES (2,'North')");
                dl.Execute("INSERT INTO Area (AreaCode,Area,ZoneCode) VALUES (3,'Market Road',2)");
                dl.Execute("INSERT INTO MacType (MacTypeId,MacDescription,MacType) VALUES (1,'Inverter','INV')");
                dl.Execute("INSERT INTO BrandNames (Description) VALUES ('Lumo')");
            }
            // Called only after the inserts, so anything it reads from these tables includes the
            // new rows.
            using (BusinessLayer bl = new BusinessLayer())
                bl.initMasters();
        }

        /// <summary>Shows the job register, presses New and enters a customer of Market Road with a Lumo machine.</summary>
        static void NewCustomerAndMachine(frmJobRegister2 f)
        {
            // Show followed by DoEvents lets the form's Load work run before any control is
            // touched.
            f.Show();
            Application.DoEvents();
            Field<ToolStripButton>(f, "AddJob").PerformClick();
            Field<TextBox>(f, "txtName").Text = "Asha Traders";
            // The area is given by its text; the first test checks that "Market Road" is saved as
            // AreaCode 3.
            Field<ComboBox>(f, "lstArea").Text = "Market Road";
            Field<ComboBox>(f, "lstMacType").SelectedIndex = 0;
            Field<ComboBox>(f, "lstBrandName").Text = "Lumo";
        }

        [Fact]
        public void JobRegisteredThroughTheScreen_SavesCustomerMachineAndJob()
        {
            TestDb.UseNewDatabase();
            Masters();
            using (frmJobRegister2 f = new frmJobRegister2())
            {
                NewCustomerAndMachine(f);
                // With Chkbtn_addjob checked the save writes a job as well as the customer and
                // machine.
                Field<CheckBox>(f, "Chkbtn_addjob").Checked = true;
                Field<ComboBox>(f, "lstJobType").SelectedIndex = 0;
                Field<TextBox>(f, "txtDetail").Text = "No display";
                Answer();
                Field<ToolStripButton>(f, "SaveJob").PerformClick();
                // A disabled SaveJob after the click is taken as the sign that the save went
                // through.
                Assert.False(Field<ToolStripButton>(f, "SaveJob").Enabled);
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                // Joins job, customer and machine on their ids, so a null row means one of the
                // three was not saved or not linked.
                DataRow job = bl.fillDataRow("SELECT j.JobId,j.JobStatus,j.Detail,c.CustomerName,c.AreaCode,m.MachineType FROM JobRegister j, Customer c, Machines m WHERE c.CustCode=j.CustomerId AND m.MachineId=j.MachineId");
                Assert.NotNull(job);
                Assert.Equal("No display", CF.stringOf(job["Detail"]));
                Assert.Equal(1, CF.intOf(job["JobStatus"]));
                Assert.Equal("Asha Traders", CF.stringOf(job["CustomerName"]));
                Assert.Equal(3, CF.intOf(job["AreaCode"]));
                Assert.Equal(1, CF.intOf(job["MachineType"]));
            }
        }

        [Fact]
        public void JobRegisterSavedAgainAfterSavingItsMachineAlone_AddsTheJobToThatMachine()
        {
            TestDb.UseNewDatabase();
            Masters();
            using (frmJobRegister2 f = new frmJobRegister2())
            {
                NewCustomerAndMachine(f);
                // This first save has Chkbtn_addjob unchecked, so it writes the customer and
                // machine without a job.
                Answer();
                Field<ToolStripButton>(f, "SaveJob").PerformClick();
                Field<CheckBox>(f, "Chkbtn_addjob").Checked = true;
                Field<TextBox>(f, "txtDetail").Text = "No display";
                Answer();
                // The second save on the same screen must reuse the saved machine: the test
                // expects one Machines row and one job joined to it.
                Field<ToolStripButton>(f, "SaveJob").PerformClick();
                Assert.False(Field<ToolStripButton>(f, "SaveJob").Enabled);
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                Assert.Equal(1, CF.intOf(bl.fillDataRow("SELECT COUNT(*) FROM Machines")[0]));
                Assert.Equal(1, CF.intOf(bl.fillDataRow("SELECT COUNT(*) FROM JobRegister j, Machines m WHERE m.MachineId=j.MachineId")[0]));
            }
        }

        [Fact]
        public void JobSavedOnAMachineWhoseContractHasTax_KeepsTheContractsTaxAndItsInvoice()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                dl.Execute("INSERT INTO G_ContractType (ConTypeId,ConType) VALUES (1,'AMC')");
                dl.Execute("INSERT INTO G_ContractScheme (ConSchemeId,ConScheme) VALUES (1,'Gold')");
                dl.Execute("INSERT INTO MasterTax (Rate,TaxCode) VALUES (18,'GST')");
                // Turns allocation SMS to automatic, so saving a job raises the SMS messages the
                // box count below expects.
                dl.Execute("INSERT INTO neConfig (Attribute,AttValue) VALUES ('lstAllocSMSMode','Automatic')");
            }
            Masters();
            // Answers every message box and counts them: the SMS stand-in tells of each message.
            int boxes = 0;
            Timer answer = new Timer { Interval = 100 };
            // Unlike Answer this timer keeps running and counts boxes; the DialogResult None check
            // skips a box already answered but still listed in OpenForms, so it is not counted
            // twice.
            answer.Tick += (s, e) =>
            {
                foreach (Form o in Application.OpenForms)
                    if (o.GetType().Name == "MessageBoxForm" && o.DialogResult == DialogResult.None)
                    {
                        boxes++;
                        o.DialogResult = DialogResult.Yes;
                        return;
                    }
            };
            answer.Start();
            using (frmJobRegister2 f = new frmJobRegister2())
            {
                NewCustomerAndMachine(f);
                Field<CheckBox>(f, "ckbShowContractDts").Checked = true;
                Field<ComboBox>(f, "cmbConType").Text = "AMC";
                Field<ComboBox>(f, "cmbConScheme").Text = "Gold";
                // A contract of 4 services every 3 months for an amount of 500 with the first tax,
                // GST at 18.
                Field<TextBox>(f, "txtServiceCount").Text = "4";
                Field<TextBox>(f, "txtServiceInMonths").Text = "3";
                Field<TextBox>(f, "txtAmount").Text = "500";
                Field<ComboBox>(f, "lstTax").SelectedIndex = 0;
                // This save writes the customer, machine and contract with no job; its message
                // boxes are answered but not checked.
                Field<ToolStripButton>(f, "SaveJob").PerformClick();
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataRow machine = bl.fillDataRow("SELECT CustomerId,MachineId FROM Machines");
                // Opens the screen on the saved customer and machine; the middle argument is
                // passed as 0.
                using (frmJobRegister2 f = new frmJobRegister2(CF.longOf(machine["CustomerId"]), 0, CF.longOf(machine["MachineId"])))
                {
                    f.Show();
                    Application.DoEvents();
                    // The contract's tax must be reloaded into lstTax, which the first save left
                    // at index 0.
                    Assert.Equal(0, Field<ComboBox>(f, "lstTax").SelectedIndex);
                    Field<CheckBox>(f, "Chkbtn_addjob").Checked = true;
                    Field<TextBox>(f, "txtDetail").Text = "Not cooling";
                    // Reset so only the boxes of this second save are counted.
                    boxes = 0;
                    Field<ToolStripButton>(f, "SaveJob").PerformClick();
                    answer.Stop();
                    // The confirmation, then the job's two SMS messages once: none at the contract's save.
                    Assert.Equal(3, boxes);
                }
                // The new job must carry the contract's id, and the contract's invoice keeps its
                // tax.
                Assert.Equal(1, CF.intOf(bl.fillDataRow("SELECT COUNT(*) FROM JobRegister WHERE ContractId>0")[0]));
                DataRow invoice = bl.fillDataRow("SELECT Tax,NetAmount FROM Invoice WHERE ContractId>0");
                Assert.Equal(18, CF.CurrencyValue(invoice["Tax"]));
                // Tax holds the rate 18, and the net amount is 500 plus 18% of it: 500 + 90 = 590.
                Assert.Equal(590, CF.CurrencyValue(invoice["NetAmount"]));
                Assert.Equal(1, CF.intOf(bl.fillDataRow("SELECT COUNT(*) FROM InvoiceDetail")[0]));
            }
        }

        [Fact]
        public void JobAllocatedThroughTheScreen_SavesTechnicianAndHelperAndMarksTheJobAllocated()
        {
            TestDb.UseNewDatabase();
            Masters();
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                // Employee 7 is a technician and 8 a helper; job 300 on machine 12 is the job the
                // screen is opened on.
                dl.Execute("INSERT INTO EmpCategory (Empcatcode,Description) VALUES (1,'Technician')");
                dl.Execute("INSERT INTO EmpCategory (Empcatcode,Description) VALUES (2,'Helper')");
                dl.Execute("INSERT INTO Employee (EmpId,Empcatcode,EmpName,Suspended) VALUES (7,1,'Ravi',0)");
                dl.Execute("INSERT INTO Employee (EmpId,Empcatcode,EmpName,Suspended) VALUES (8,2,'Mani',0)");
                dl.Execute("INSERT INTO Machines (MachineId,CustomerId,MachineType) VALUES (12,41,1)");
                dl.Execute("INSERT INTO JobRegister (JobId,CustomerId,MachineId,JobType,JobDate,JobStatus,Detail) VALUES (300,41,12,1,'2024-03-09',1,'No display')");
            }
            using (frmJobAllocation f = new frmJobAllocation(300, "", ""))
            {
                f.Show();
                Application.DoEvents();
                ListBox techs = Field<ListBox>(f, "lstTechnician");
                // Both names are picked, and the test expects Ravi (7) saved as the technician and
                // Mani (8) as the first helper.
                techs.SetSelected(0, true);
                techs.SetSelected(1, true);
                Answer();
                Field<ToolStripButton>(f, "SaveAllocation").PerformClick();
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataRow alloc = bl.fillDataRow("SELECT TechnicianCode,Helper1Code,VisitId FROM JobAllocation WHERE JobId=300");
                Assert.NotNull(alloc);
                Assert.Equal(7, CF.intOf(alloc["TechnicianCode"]));
                Assert.Equal(8, CF.intOf(alloc["Helper1Code"]));
                Assert.Equal(1, CF.intOf(alloc["VisitId"]));
                // The assertions expect VisitId 1 for a first allocation, and the job's status
                // changed from 1 to 11.
                Assert.Equal(11, CF.intOf(bl.fillDataRow("SELECT JobStatus FROM JobRegister WHERE JobId=300")["JobStatus"]));
            }
        }

        /// <summary>
        /// The rows, under a first row of column names, as sheet Sheet1 of a new .xls file that Debian's
        /// python3-xlwt writes: a string is text, a number a number, a DateTime a date, a TimeSpan a time
        /// of day, and null an empty cell.
        /// </summary>
        static string Xls(string columns, params object[][] rows)
        {
            // A new name per call, so tests never read each other's sheets.
            string file = Path.Combine(Path.GetTempPath(), "sc-" + Guid.NewGuid().ToString("N") + ".xls");
            // Turns each cell into a Python literal. Quotes and backslashes in strings are
            // escaped; "%M", "%d", "%h" and "%m" give single numbers without leading zeros, since
            // Python 3 rejects a literal such as 09, so 9 March 2024 becomes
            // datetime.date(2024,3,9) and 10:30 becomes datetime.time(10,30); the invariant
            // culture keeps 1.5 from being written as 1,5.
            Func<object, string> py = v =>
                v == null ? "None"
                : v is string ? "'" + ((string)v).Replace("\\", "\\\\").Replace("'", "\\'") + "'"
                : v is DateTime ? string.Format("datetime.date({0:yyyy},{0:%M},{0:%d})", v)
                : v is TimeSpan ? string.Format("datetime.time({0:%h},{0:%m})", v)
                : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
            // Python reads the script from standard input ("-"), so no script file is needed.
            ProcessStartInfo start = new ProcessStartInfo("/usr/bin/python3", "-") { UseShellExecute = false, RedirectStandardInput = true };
            using (Process p = Process.Start(start))
            {
                // The header row is the column list split on commas and goes first as row 0; date
                // and time cells get number formats so they are read back as dates and times, and
                // None cells are not written at all.
                p.StandardInput.Write("import datetime, xlwt\n"
                    + "book = xlwt.Workbook()\nsheet = book.add_sheet('Sheet1')\n"
                    + "styles = {datetime.date: xlwt.easyxf(num_format_str='YYYY-MM-DD'), datetime.time: xlwt.easyxf(num_format_str='HH:MM')}\n"
                    + "for r, row in enumerate([" + string.Join(",", new[] { columns.Split(',') }.Concat(rows).Select(r => "[" + string.Join(",", r.Select(py)) + "]")) + "]):\n"
                    + "    for c, v in enumerate(row):\n"
                    + "        if v is not None: sheet.write(r, c, v, styles.get(type(v), xlwt.Style.default_style))\n"
                    + "book.save('" + file + "')\n");
                // Closing standard input ends the script, so Python runs it and exits.
                p.StandardInput.Close();
                p.WaitForExit();
            }
            // Python's errors are not captured, so a missing file is the only sign that the script
            // failed.
            Assert.True(File.Exists(file), "python3-xlwt wrote no " + file);
            return file;
        }

        /// <summary>Loads the sheet as the user does: the file that Browse picks, the sheet's name typed in, Load.</summary>
        static void Load(Form f, string file)
        {
            // Browse would store the picked path in the form's private filename field; it is set
            // by reflection because the file dialog is bypassed.
            f.GetType().GetField("filename", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, file);
            Field<TextBox>(f, "txtfilename").Text = file;
            Field<TextBox>(f, "txtsheetname").Text = "Sheet1";
            Field<Button>(f, "btnLoad").PerformClick();
            // Deleted once Load has run; the rows are then in the form's grid.
            File.Delete(file);
        }

        /// <summary>
        /// The twenty headers of a job upload sheet, in the order the row arrays below give their
        /// values.
        /// </summary>
        const string JobSheet = "CustomerId,CustomerName,Address,Landmark,Area,City,State,ZoneCode,PinCode,Mobile,Mobile2,Mobile3,TypeofCustomer,Staff,SerialNum,Duration,InstallationDate,jobtype,LastServiceDate,LastServiceTime";

        static void UploadJobs(params object[][] rows)
        {
            string file = Xls(JobSheet, rows);
            using (frmJobExcelUpload f = new frmJobExcelUpload())
            {
                f.Show();
                Application.DoEvents();
                Load(f, file);
                // Load must put one grid row per sheet row, the header row excluded.
                Assert.Equal(rows.Length, Field<DataGridView>(f, "dgv").Rows.Count);
                Answer();
                Field<Button>(f, "btnSave").PerformClick();
            }
        }

        [Fact]
        public void JobsUploadedFromTheSheet_AddCustomerMachineAndClosedJob()
        {
            TestDb.UseNewDatabase();
            Masters();
            // The second row's area is in no master, so it takes no area of the row before it.
            UploadJobs(new object[] { "C-9", "Asha", "12 Hill St", null, "Market Road", "Pune", "Maharashtra", 2, 411001, 9822012345, null, null, "Regular", null, "SN1", 12,
                new DateTime(2024, 1, 5), "Installation", new DateTime(2024, 3, 9), new TimeSpan(10, 30, 0) },
                new object[] { "C-10", "Bala", "1 Lake Rd", null, "Hill Lane", "Pune", null, 2, 411002, 9822054321, null, null, "Regular", null, "SN2", 12,
                new DateTime(2024, 1, 6), "Installation", new DateTime(2024, 3, 9), new TimeSpan(11, 0, 0) });
            using (BusinessLayer bl = new BusinessLayer())
            {
                // Hill Lane is in no Area row, so Bala must get AreaCode 0, not the 3 of Asha's
                // row before it.
                Assert.Equal(0, CF.intOf(bl.fillDataRow("SELECT AreaCode FROM Customer WHERE CustomerName='Bala'")["AreaCode"]));
                // The state is checked by joining State on the customer's StateCode, so the
                // sheet's state text must end up as a State row linked to the customer.
                DataRow job = bl.fillDataRow("SELECT j.JobType,j.JobStatus,c.CustomerName,c.CustomerNo,c.AreaCode,c.ZoneCode,s.State,m.SerialNum FROM JobRegister j, Customer c, Machines m, State s WHERE c.CustCode=j.CustomerId AND m.MachineId=j.MachineId AND s.StateCode=c.StateCode AND c.CustomerName='Asha'");
                Assert.NotNull(job);
                // A sheet job type of "Installation" is expected to be saved as JobType 9 with
                // JobStatus 99, and the sheet's CustomerId as the customer's CustomerNo.
                Assert.Equal(9, CF.intOf(job["JobType"]));
                Assert.Equal(99, CF.intOf(job["JobStatus"]));
                Assert.Equal("Asha", CF.stringOf(job["CustomerName"]));
                Assert.Equal("C-9", CF.stringOf(job["CustomerNo"]));
                Assert.Equal(3, CF.intOf(job["AreaCode"]));
                Assert.Equal(2, CF.intOf(job["ZoneCode"]));
                Assert.Equal("Maharashtra", CF.stringOf(job["State"]));
                Assert.Equal("SN1", CF.stringOf(job["SerialNum"]));
            }
        }

        [Fact]
        public void SheetRowWhoseIdIsAJobsCustomId_ReopensThatJobAndAddsNone()
        {
            TestDb.UseNewDatabase();
            Masters();
            using (DataLayer dl = TestDb.NewDataLayer())
                dl.Execute("INSERT INTO JobRegister (JobId,CustomerId,MachineId,JobType,JobDate,JobStatus,CustomJobId) VALUES (300,41,12,1,'2024-03-09',99,'C-9')");
            UploadJobs(new object[] { "C-9", "Asha", "12 Hill St", null, "Market Road", "Pune", null, 2, 411001, 9822012345, null, null, "Regular", null, "SN1", 12,
                new DateTime(2024, 1, 5), "Installation", new DateTime(2024, 3, 9), new TimeSpan(10, 30, 0) });
            using (BusinessLayer bl = new BusinessLayer())
            {
                // The upload must add no job, and must set job 300's status from 99 to 2.
                Assert.Equal(1, CF.intOf(bl.fillDataRow("SELECT COUNT(*) AS n FROM JobRegister")["n"]));
                Assert.Equal(2, CF.intOf(bl.fillDataRow("SELECT JobStatus FROM JobRegister WHERE JobId=300")["JobStatus"]));
            }
        }

        [Fact]
        public void MachinesUploadedFromTheSheet_AddMachineWithItsSerialAndDateAndItsNewMasters()
        {
            TestDb.UseNewDatabase();
            Masters();
            // The type, brand and model are in no master, so the upload must add all three; 1.5 is
            // written as a number cell.
            string file = Xls("CustomerId,BrandName,MachineType,Tonne,ModelName,SerialNo,ODUModel,Outdoorserial,IDUModel,Indoorserial,InstallationDate",
                new object[] { 41, "Coolex", "Split AC", 1.5, "CX15", "SN7", null, null, null, null, new DateTime(2024, 1, 5) });
            using (frmMachineUpload f = new frmMachineUpload())
            {
                f.Show();
                Application.DoEvents();
                Load(f, file);
                Assert.Equal(1, Field<DataGridView>(f, "dgv").Rows.Count);
                Answer();
                Field<Button>(f, "btnSave").PerformClick();
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataRow type = bl.fillDataRow("SELECT MacTypeId FROM MacType WHERE MacType='Split AC'");
                Assert.NotNull(type);
                Assert.NotNull(bl.fillDataRow("SELECT * FROM BrandNames WHERE Description='Coolex'"));
                Assert.NotNull(bl.fillDataRow("SELECT * FROM G_Models WHERE Description='CX15'"));
                DataRow mac = bl.fillDataRow("SELECT MachineType,BrandName,SerialNum,InstallationDate FROM Machines WHERE CustomerId=41");
                Assert.NotNull(mac);
                // The machine must point at the id of the new MacType row, not at its text.
                Assert.Equal(CF.intOf(type["MacTypeId"]), CF.intOf(mac["MachineType"]));
                Assert.Equal("Coolex", CF.stringOf(mac["BrandName"]));
                Assert.Equal("SN7", CF.stringOf(mac["SerialNum"]));
                Assert.Equal(new DateTime(2024, 1, 5), CF.dateTimeOf(mac["InstallationDate"]));
            }
        }

        /// <summary>Drives the next master editor the screen opens: the action, then Close.</summary>
        static void InEditor(Action<mtDynamicForm> act)
        {
            // Like Answer, this must be started before the click that opens the editor modally;
            // the click returns only after the editor is closed here.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form o in Application.OpenForms)
                    if (o is mtDynamicForm)
                    {
                        t.Stop();
                        // The action runs inside the editor's own message loop, so its clicks and
                        // any Answer it starts work on the open editor.
                        act((mtDynamicForm)o);
                        o.Close();
                        return;
                    }
            };
            t.Start();
        }

        [Fact]
        public void MachineTypeAddedInTheMasterEditor_GetsNextIdAndShowsInTheJobScreen()
        {
            TestDb.UseNewDatabase();
            Masters();
            using (frmJobRegister2 f = new frmJobRegister2())
            {
                f.Show();
                Application.DoEvents();
                InEditor(ed =>
                {
                    // The editor's inputs are found by name anywhere in its control tree, since
                    // Controls.Find searches children when its second argument is true.
                    Field<Button>(ed, "btnNew").PerformClick();
                    ed.Controls.Find("Type", true)[0].Text = "AC";
                    ed.Controls.Find("Description", true)[0].Text = "Split AC";
                    Field<Button>(ed, "btnSave").PerformClick();
                });
                // Opens the machine type editor; after it closes the screen's lstMacType is
                // expected to list the new type "AC".
                Field<Button>(f, "btn_Addmachinetype").PerformClick();
                Assert.Contains("AC", Field<ComboBox>(f, "lstMacType").Items.Cast<object>().Select(o => o.ToString()));
            }
            using (BusinessLayer bl = new BusinessLayer())
                Assert.Equal(2, CF.intOf(bl.fillDataRow("SELECT MacTypeId FROM MacType WHERE MacDescription='Split AC'")["MacTypeId"]));
        }

        [Fact]
        public void MachineTypeInUse_IsNotDeletedByTheMasterEditor()
        {
            TestDb.UseNewDatabase();
            Masters();
            // Machine 12 uses type 1, so the type is in use.
            using (DataLayer dl = TestDb.NewDataLayer())
                dl.Execute("INSERT INTO Machines (MachineId,CustomerId,MachineType) VALUES (12,41,1)");
            using (frmJobRegister2 f = new frmJobRegister2())
            {
                f.Show();
                Application.DoEvents();
                InEditor(ed =>
                {
                    // Started inside the editor so it answers the box the delete asks, then the
                    // editor is closed.
                    Answer();
                    Field<Button>(ed, "btnDelete").PerformClick();
                });
                Field<Button>(f, "btn_Addmachinetype").PerformClick();
            }
            using (BusinessLayer bl = new BusinessLayer())
                Assert.NotNull(bl.fillDataRow("SELECT * FROM MacType WHERE MacTypeId=1"));
        }
    }
}
