/*
 * Covers start-up. Choosing a database on frmDBSelect sets ClientConfiguration.SelectedDB and the
 * application title, Escape clears that choice, and CheckLogin accepts the first admin login and
 * refuses a wrong password.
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
    public class StartTests
    {
        [Fact]
        public void DatabaseChoiceSetsSelectedDbAndTitle_EscapeClearsIt()
        {
            TestDb.UseNewDatabase();
            using (frmDBSelect f = new frmDBSelect())
            {
                f.Show();
                Application.DoEvents();
                Assert.Equal("", ClientConfiguration.SelectedDB);

                Button b = (Button)f.Controls.Find("btnDB2", true)[0];
                b.PerformClick();
                Assert.Equal("TheWeldeVex_TNV", ClientConfiguration.SelectedDB);
                Assert.Equal(b.Text, Program.AppTitleName);
            }
            using (frmDBSelect f = new frmDBSelect())
            {
                f.Show();
                Application.DoEvents();
                // Set to a non-empty value first so that the clearing by Escape can be seen.
                ClientConfiguration.SelectedDB = "x";
                // OnKeyUp is protected, so it is invoked by reflection to deliver the Escape key.
                typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { new KeyEventArgs(Keys.Escape) });
                Assert.Equal("", ClientConfiguration.SelectedDB);
            }
        }

        [Fact]
        public void SignInWithTheFirstLogin_WrongPasswordRefused()
        {
            TestDb.UseNewDatabase();
            using (BusinessLayer bl = new BusinessLayer())
            {
                Assert.True(bl.CheckLogin("admin", "admin") >= 0);
                Assert.Equal(-1, bl.CheckLogin("admin", "wrong"));
                // A user name containing quotes and an always-true condition is also refused with
                // -1.
                Assert.Equal(-1, bl.CheckLogin("admin' or '1'='1", "x"));
            }
        }
    }
}
