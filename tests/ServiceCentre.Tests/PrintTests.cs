using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ServiceCentre;
using Xunit;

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
                dl.Execute("INSERT INTO neConfig (Attribute,AttValue) VALUES ('JobSlipType','3')");
                dl.Execute("INSERT INTO Area (AreaCode,Area,ZoneCode) VALUES (3,'Market Road',2)");
                dl.Execute("INSERT INTO Zone (ZoneCode,Zone) VALUES (2,'North')");
                dl.Execute("INSERT INTO Customer (CustCode,CustomerName,Address,City,AreaCode,ZoneCode,Mobile1) VALUES (41,'Asha Traders','12 Hill St','Pune',3,2,'98220')");
                dl.Execute("INSERT INTO MacType (MacTypeId,MacDescription) VALUES (1,'Inverter')");
                dl.Execute("INSERT INTO Machines (MachineId,CustomerId,MachineType,ModelName,SerialNum) VALUES (12,41,1,'X200','SN9')");
                dl.Execute("INSERT INTO JobRegister (JobId,CustomerId,MachineId,JobType,JobDate,JobStatus) VALUES (300,41,12,1,'2024-03-09',1)");
            }

            using (BusinessLayer bl = new BusinessLayer())
                bl.initMasters();

            frmReportViewer shown = null;
            Timer close = new Timer { Interval = 200 };
            close.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f is frmReportViewer) { shown = (frmReportViewer)f; f.Close(); close.Stop(); return; }
            };
            close.Start();
            using (ReportEngine re = new ReportEngine())
                re.JobSlip(new List<long> { 300 });

            Assert.NotNull(shown);
            Assert.Equal("AccDataSet_dtJobReport", shown.DataSourceName);
            DataRow row = shown.Data.Rows[0];
            Assert.Equal("300", row[0].ToString());
            Assert.Equal("Asha Traders", row[2].ToString());
            Assert.Contains("Market Road North", row[4].ToString());
            Assert.Equal("Inverter", row[14].ToString());
            Assert.Equal("SN9", row[15].ToString());
        }
    }
}
