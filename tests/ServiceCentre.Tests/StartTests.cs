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
                ClientConfiguration.SelectedDB = "x";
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
                Assert.Equal(-1, bl.CheckLogin("admin' or '1'='1", "x"));
            }
        }
    }

    public class CFTests
    {
        [Fact]
        public void MoneyConversions()
        {
            Assert.Equal("1234.50", CF.CurrencyString("1234.5"));
            Assert.Equal("0.00", CF.CurrencyString(DBNull.Value));
            Assert.Equal("0.00", CF.CurrencyString("abc"));
            Assert.Equal(12.25f, CF.CurrencyValue(12.25m));
            Assert.Equal("One Lakh Twenty Three Thousand Four Hundred Fifty Six Only", CF.rupees(123456));
            Assert.Equal("Two Crore Only", CF.rupees(20000000));
        }

        [Fact]
        public void DatesAndSqlText()
        {
            DateTime d = new DateTime(2024, 3, 9, 14, 5, 7, 123);
            Assert.Equal("2024-03-09", CF.sqlDateOf(d));
            Assert.Equal("2024-03-09 14:05:07", CF.strdbSmallDateTime(d));
            Assert.Equal("2024-03-09 14:05:07.123", CF.stringOfDateTime(d));
            Assert.Equal(d, CF.dateTimeOf(CF.stringOfDateTime(d)));
            Assert.Equal("", CF.stringOfDateTime(null));
            Assert.Equal(new DateTime(1900, 1, 1), CF.dateTimeOf(DBNull.Value));
            Assert.Equal("O''Brien", CF.sqlStringOf("O'Brien"));
            Assert.Equal(0, CF.intOf(DBNull.Value));
            Assert.Equal(12L, CF.longOf("12.9"));
            Assert.Equal(3, CF.intOf(MaterialTrackingType.Technician));
            Assert.Equal(1, CF.getBoolValue("True"));
        }

        [Fact]
        public void ListBoxIdsAndCodes()
        {
            ComboBox ids = new ComboBox();
            ids.Items.Add(new ListBoxVal("North", 4));
            ids.Items.Add(new ListBoxVal("South", 7));
            Assert.Equal(0, CF.getIdFromListBox(ids));
            ids.SelectedIndex = 1;
            Assert.Equal(7, CF.getIdFromListBox(ids));
            Assert.Equal("North", CF.getValueFromListBox(ids, 4));

            ComboBox codes = new ComboBox();
            codes.Items.Add(new ListBoxValStr("Filter", "F01"));
            codes.SelectedIndex = 0;
            Assert.Equal("F01", CF.getCodeFromListBox(codes));
            Assert.Equal("Filter", CF.getValueFromListBox(codes, "F01"));

            ComboBox big = new ComboBox();
            big.Items.Add(new ListBoxBigId("Invoice", 5000000000L));
            big.SelectedIndex = 0;
            Assert.Equal(5000000000L, CF.getBigIdFromListBox(big));

            Dictionary<int, string> levels = new Dictionary<int, string> { { 1, "ADMIN" }, { 2, "STAFF" } };
            Assert.Equal(2, CF.getKeyforValue("STAFF", levels));
        }
    }
}
