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
    public class JobTests
    {

        /// <summary>Answers the next message box the program asks: Yes to a question, OK to a warning.</summary>
        static void Answer()
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form o in Application.OpenForms)
                    if (o.GetType().Name == "MessageBoxForm")
                    {
                        t.Stop();
                        o.DialogResult = DialogResult.Yes;
                        return;
                    }
            };
            t.Start();
        }

        static void Masters()
        {
            using (DataLayer dl = TestDb.NewDataLayer())
            {
                dl.Execute("INSERT INTO Zone (ZoneCode,Zone) VALUES (2,'North')");
                dl.Execute("INSERT INTO Area (AreaCode,Area,ZoneCode) VALUES (3,'Market Road',2)");
                dl.Execute("INSERT INTO MacType (MacTypeId,MacDescription,MacType) VALUES (1,'Inverter','INV')");
                dl.Execute("INSERT INTO BrandNames (Description) VALUES ('Lumo')");
            }
            using (BusinessLayer bl = new BusinessLayer())
                bl.initMasters();
        }

        [Fact]
        public void JobRegisteredThroughTheScreen_SavesCustomerMachineAndJob()
        {
            TestDb.UseNewDatabase();
            Masters();
            using (frmJobRegister2 f = new frmJobRegister2())
            {
                f.Show();
                Application.DoEvents();
                Field<ToolStripButton>(f, "AddJob").PerformClick();
                Field<TextBox>(f, "txtName").Text = "Asha Traders";
                Field<ComboBox>(f, "lstArea").Text = "Market Road";
                Field<ComboBox>(f, "lstMacType").SelectedIndex = 0;
                Field<ComboBox>(f, "lstBrandName").Text = "Lumo";
                Field<CheckBox>(f, "Chkbtn_addjob").Checked = true;
                Field<ComboBox>(f, "lstJobType").SelectedIndex = 0;
                Field<TextBox>(f, "txtDetail").Text = "No display";
                Answer();
                Field<ToolStripButton>(f, "SaveJob").PerformClick();
                Assert.False(Field<ToolStripButton>(f, "SaveJob").Enabled);
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataRow job = bl.fillDataRow("SELECT j.JobId,j.JobStatus,j.Detail,c.CustomerName,c.AreaCode,m.MachineType FROM JobRegister j, Customer c, Machines m WHERE c.CustCode=j.CustomerId AND m.MachineId=j.MachineId");
                Assert.NotNull(job);
                Assert.Equal("No display", CF.stringOf(job["Detail"]));
                Assert.Equal(1, CF.intOf(job["JobStatus"]));
                Assert.Equal("Asha Traders", CF.stringOf(job["CustomerName"]));
                Assert.Equal(3, CF.intOf(job["AreaCode"]));
                Assert.Equal(1, CF.intOf(job["MachineType"]));
            }
        }

        static void Sheet(Form f, string name, string columns, params object[][] rows)
        {
            DataTable dt = Field<DataTable>(f, name);
            foreach (string c in columns.Split(',')) dt.Columns.Add(c);
            foreach (object[] r in rows) dt.Rows.Add(r);
        }

        [Fact]
        public void JobAllocatedThroughTheScreen_SavesTechnicianAndHelperAndMarksTheJobAllocated()
        {
            TestDb.UseNewDatabase();
            Masters();
            using (DataLayer dl = TestDb.NewDataLayer())
            {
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
                Assert.Equal(11, CF.intOf(bl.fillDataRow("SELECT JobStatus FROM JobRegister WHERE JobId=300")["JobStatus"]));
            }
        }

        const string JobSheet = "CustomerId,CustomerName,Address,Landmark,Area,City,State,ZoneCode,PinCode,Mobile,Mobile2,Mobile3,TypeofCustomer,Staff,SerialNum,Duration,InstallationDate,jobtype,LastServiceDate,LastServiceTime";

        static void UploadJobs(params object[][] rows)
        {
            using (frmJobExcelUpload f = new frmJobExcelUpload())
            {
                f.Show();
                Application.DoEvents();
                // The sheet as Load reads it (the Excel driver is not had here).
                Sheet(f, "dt", JobSheet, rows);
                Sheet(f, "dtArea", "Area,ZoneCode");
                Sheet(f, "dtState", "State");
                Sheet(f, "dtZone", "ZoneCode");
                Answer();
                Field<Button>(f, "btnSave").PerformClick();
            }
        }

        [Fact]
        public void JobsUploadedFromTheSheet_AddCustomerMachineAndClosedJob()
        {
            TestDb.UseNewDatabase();
            Masters();
            UploadJobs(new object[] { "C-9", "Asha", "12 Hill St", "", "Market Road", "Pune", "", "2", "411001", "9822012345", "", "", "Regular", "", "SN1", "12",
                "2024-01-05", "Installation", "2024-03-09", "10:30" });
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataRow job = bl.fillDataRow("SELECT j.JobType,j.JobStatus,c.CustomerName,c.CustomerNo,c.AreaCode,m.SerialNum FROM JobRegister j, Customer c, Machines m WHERE c.CustCode=j.CustomerId AND m.MachineId=j.MachineId");
                Assert.NotNull(job);
                Assert.Equal(9, CF.intOf(job["JobType"]));
                Assert.Equal(99, CF.intOf(job["JobStatus"]));
                Assert.Equal("Asha", CF.stringOf(job["CustomerName"]));
                Assert.Equal("C-9", CF.stringOf(job["CustomerNo"]));
                Assert.Equal(3, CF.intOf(job["AreaCode"]));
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
            UploadJobs(new object[] { "C-9", "Asha", "12 Hill St", "", "Market Road", "Pune", "", "2", "411001", "9822012345", "", "", "Regular", "", "SN1", "12",
                "2024-01-05", "Installation", "2024-03-09", "10:30" });
            using (BusinessLayer bl = new BusinessLayer())
            {
                Assert.Equal(1, CF.intOf(bl.fillDataRow("SELECT COUNT(*) AS n FROM JobRegister")["n"]));
                Assert.Equal(2, CF.intOf(bl.fillDataRow("SELECT JobStatus FROM JobRegister WHERE JobId=300")["JobStatus"]));
            }
        }

        [Fact]
        public void MachinesUploadedFromTheSheet_AddMachineAndItsNewMasters()
        {
            TestDb.UseNewDatabase();
            Masters();
            using (frmMachineUpload f = new frmMachineUpload())
            {
                f.Show();
                Application.DoEvents();
                Sheet(f, "dt", "CustomerId,BrandName,MachineType,Tonne,ModelName,SerialNo,ODUModel,Outdoorserial,IDUModel,Indoorserial,InstallationDate",
                    new object[] { "41", "Coolex", "Split AC", "1.5", "CX15", "SN7", "", "", "", "", "2024-01-05" });
                Sheet(f, "dtMacType", "MachineType", new object[] { "Split AC" });
                Sheet(f, "dtBrandName", "BrandName", new object[] { "Coolex" });
                Sheet(f, "dtModelName", "ModelName", new object[] { "CX15" });
                Answer();
                Field<Button>(f, "btnSave").PerformClick();
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataRow type = bl.fillDataRow("SELECT MacTypeId FROM MacType WHERE MacType='Split AC'");
                Assert.NotNull(type);
                Assert.NotNull(bl.fillDataRow("SELECT * FROM BrandNames WHERE Description='Coolex'"));
                Assert.NotNull(bl.fillDataRow("SELECT * FROM G_Models WHERE Description='CX15'"));
                DataRow mac = bl.fillDataRow("SELECT MachineType,BrandName FROM Machines WHERE CustomerId=41");
                Assert.NotNull(mac);
                Assert.Equal(CF.intOf(type["MacTypeId"]), CF.intOf(mac["MachineType"]));
                Assert.Equal("Coolex", CF.stringOf(mac["BrandName"]));
            }
        }

        /// <summary>Drives the next master editor the screen opens: the action, then Close.</summary>
        static void InEditor(Action<mtDynamicForm> act)
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form o in Application.OpenForms)
                    if (o is mtDynamicForm)
                    {
                        t.Stop();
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
                    Field<Button>(ed, "btnNew").PerformClick();
                    ed.Controls.Find("Type", true)[0].Text = "AC";
                    ed.Controls.Find("Description", true)[0].Text = "Split AC";
                    Field<Button>(ed, "btnSave").PerformClick();
                });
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
            using (DataLayer dl = TestDb.NewDataLayer())
                dl.Execute("INSERT INTO Machines (MachineId,CustomerId,MachineType) VALUES (12,41,1)");
            using (frmJobRegister2 f = new frmJobRegister2())
            {
                f.Show();
                Application.DoEvents();
                InEditor(ed =>
                {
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
