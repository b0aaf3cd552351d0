using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using ServiceCentre;
using ServiceCentre.CrystalReport;
using Xunit;

namespace ServiceCentre.Tests
{
    /// <summary>
    /// Points the program at the SQL Server stand-in that test.sh starts (localhost\sqlexpress,
    /// as the program's own default Config.xml says) and at a database of its own, new for each
    /// call, which the stand-in makes from 002_ServiceCentre/db.
    /// </summary>
    static class TestDb
    {
        public static void UseNewDatabase()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sc-tests");
            Directory.CreateDirectory(dir);
            AppValues.AppPath = dir;
            // SC_DIRECT=1 (several runs on one machine) reaches the stand-in on its TCP port
            // instead of through the SQL Server Browser port, which only one stand-in can hold.
            if (Environment.GetEnvironmentVariable("SC_DIRECT") == "1")
            {
                dir = Path.Combine(dir, "direct" + Environment.GetEnvironmentVariable("SC_PORT"));
                Directory.CreateDirectory(dir);
                AppValues.AppPath = dir;
                System.Data.DataTable config = new System.Data.DataTable("Configuration");
                foreach (string c in new[] { "Server", "instance", "dbusername", "dbpassword" })
                    config.Columns.Add(c);
                config.Rows.Add("127.0.0.1," + Environment.GetEnvironmentVariable("SC_PORT"), "", "sa", "x");
                config.WriteXml(dir + "\\Config.xml");
            }
            ClientConfiguration.SelectedDB = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);
            AppValues.BranchID = 1;
            AppValues.LoginId = 1;
        }

        /// <summary>A control or field of a screen, as the screen's own code reaches it.</summary>
        public static T Field<T>(Form f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(f);
        }

        /// <summary>Answers Yes, as the user would, to the next message box the program asks.</summary>
        public static void AnswerYes()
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

        /// <summary>Runs open and returns the form of type T that it shows, closed again (as a modal one is).</summary>
        public static T ShownBy<T>(Action open) where T : Form
        {
            T shown = null;
            Timer close = new Timer { Interval = 200 };
            close.Tick += (s, e) =>
            {
                foreach (Form o in Application.OpenForms)
                    if (o is T) { shown = (T)o; o.Close(); close.Stop(); return; }
            };
            close.Start();
            open();
            for (int i = 0; i < 50 && shown == null; i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            close.Stop();
            return shown;
        }

        /// <summary>Selects the item of the list that reads text.</summary>
        public static void Select(ComboBox c, string text)
        {
            for (int i = 0; i < c.Items.Count; i++)
                if (c.Items[i].ToString() == text) { c.SelectedIndex = i; return; }
            throw new InvalidOperationException(text + " is not in " + c.Name);
        }

        /// <summary>The report that a Print button showed in the report viewer, the viewer closed again.</summary>
        public static ReportDocument Printed(ToolStripButton print)
        {
            print.PerformClick();
            CrystalReportViewerNewForm viewer = Application.OpenForms.OfType<CrystalReportViewerNewForm>().LastOrDefault();
            Assert.NotNull(viewer);
            viewer.Close();
            return (ReportDocument)viewer.crystalReportViewer.ReportSource;
        }

        /// <summary>Shows the screen, presses its Find button and picks the first row of the mtDynamicBrowser it opens.</summary>
        public static void FindFirst(Form f, string findButton)
        {
            f.Show();
            Application.DoEvents();
            Timer pick = new Timer { Interval = 200 };
            pick.Tick += (s, e) =>
            {
                foreach (Form o in Application.OpenForms)
                    if (o is mtDynamicBrowser) { pick.Stop(); ((Button)o.Controls["btnOk"]).PerformClick(); return; }
            };
            pick.Start();
            Field<ToolStripButton>(f, findButton).PerformClick();
        }

        /// <summary>A DataLayer on the connection string that BusinessLayer builds from Config.xml.</summary>
        public static DataLayer NewDataLayer()
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                string cnn = (string)typeof(BusinessLayer).GetField("DBConnStr",
                    System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(bl);
                return new DataLayer(cnn);
            }
        }
    }
}
