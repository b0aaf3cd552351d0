/*
 * Drives the administration screens for access levels, area masters and email settings the way a
 * user would, then reads back through BusinessLayer what was stored. Each test starts on a fresh
 * database from TestDb.UseNewDatabase. A test that swaps the static AppValues.AllowedFunctions
 * keeps the old set and restores it in finally, so the next test sees the original. Dialogs raised
 * by a click are answered by Answer or AnswerYes, which are set up before the click that opens
 * them.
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
    public class AdminTests
    {

        /// <summary>Answers the next dialog of the given kind, as the user would, with the given action.</summary>
        static void Answer(string formType, Action<Form> act)
        {
            // This is the Windows Forms timer, so it ticks on the UI thread through whatever
            // message loop is running, including a modal dialog's. That lets it act on a dialog
            // while the click that opened it is still blocked. It polls every 100 ms, and if no
            // form of that type ever opens it keeps polling.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // Forms are matched by type name, so the first open form of that kind is taken.
                foreach (Form o in Application.OpenForms)
                    if (o.GetType().Name == formType)
                    {
                        // The timer is stopped before act runs, so a tick raised while act is
                        // clicking cannot answer the same dialog a second time.
                        t.Stop();
                        act(o);
                        // Returning at once matters because act may close the form, which changes
                        // Application.OpenForms while the foreach is still going over it.
                        return;
                    }
            };
            t.Start();
        }

        [Fact]
        public void AccessLevelSavedThroughTheScreen_GivesItsUsersTheTickedFunctions()
        {
            TestDb.UseNewDatabase();
            Dictionary<int, string> allowed = AppValues.AllowedFunctions;
            try
            {
                // Level 1 is ADMINISTRATOR, as BusinessLayerTests asserts, so the test user has
                // the functions the screen's buttons need.
                using (BusinessLayer bl = new BusinessLayer())
                    AppValues.AllowedFunctions = bl.getAllowedFunctions(1);
                using (frmAccessLevels f = new frmAccessLevels())
                {
                    f.Show();
                    Application.DoEvents();
                    // This is set up before AddAccessLevel is clicked because that click opens the
                    // input box and blocks until it closes. The name is typed in mixed case and is
                    // expected back in upper case.
                    Answer("InputBoxDialog", o =>
                    {
                        o.Controls["tbInput"].Text = "Technician";
                        ((Button)o.Controls["bOk"]).PerformClick();
                    });
                    Field<ToolStripButton>(f, "AddAccessLevel").PerformClick();
                    ListBox levels = Field<ListBox>(f, "lstAccessLevels");
                    Assert.Contains("TECHNICIAN", levels.Items.Cast<object>());
                    levels.SelectedItem = "TECHNICIAN";
                    Field<ToolStripButton>(f, "EditAccessLevel").PerformClick();
                    CheckedListBox funcs = Field<CheckedListBox>(f, "lstFunctions");
                    // A newly created level starts with no functions ticked.
                    Assert.Equal(0, funcs.CheckedItems.Count);
                    // Only "Masters: Add" is ticked. The checks after login show that this label
                    // grants addMaster but not deleteMaster.
                    funcs.SetItemChecked(funcs.Items.IndexOf("Masters: Add"), true);
                    AnswerYes();
                    Field<ToolStripButton>(f, "tlSave").PerformClick();
                }
                using (BusinessLayer bl = new BusinessLayer())
                {
                    Dictionary<int, string> levels = new Dictionary<int, string>();
                    Assert.True(bl.getAccessLevels(ref levels));
                    // The level's id is found by its name, because the database assigns the id.
                    int level = CF.getKeyforValue("TECHNICIAN", levels);
                    Assert.True(bl.updateUserDetail(true, new Dictionary<string, object> {
                        { "userid", "tech" }, { "password", "pw" }, { "suspend", 0 }, { "accesslevel", level } }));
                    // The value CheckLogin returns for tech/pw is passed where an access level id
                    // is expected.
                    AppValues.AllowedFunctions = bl.getAllowedFunctions(bl.CheckLogin("tech", "pw"));
                }
                Assert.True(BusinessLayer.isFunctionAllowed("addMaster"));
                Assert.False(BusinessLayer.isFunctionAllowed("deleteMaster"));
            }
            finally
            {
                AppValues.AllowedFunctions = allowed;
            }
        }

        [Fact]
        public void AreaAddedThroughTheScreen_IsStoredInItsZone()
        {
            TestDb.UseNewDatabase();
            Dictionary<int, string> allowed = AppValues.AllowedFunctions;
            // Only function 9, ADDMASTER, is granted, which is enough for both the add button and
            // the save.
            AppValues.AllowedFunctions = new Dictionary<int, string> { { 9, "ADDMASTER" } };
            try
            {
                int zone = 0;
                using (BusinessLayer bl = new BusinessLayer())
                    Assert.Equal(1, bl.UpdateZone(0, "North", "", ref zone));
                using (frmCategory f = new frmCategory(frmCategory.Area, "Area"))
                {
                    f.Show();
                    Application.DoEvents();
                    Field<ToolStripButton>(f, "addMaster").PerformClick();
                    // Index 0 is North, the only zone in the fresh database.
                    Field<ComboBox>(f, "lstZone").SelectedIndex = 0;
                    Field<TextBox>(f, "txtDesc").Text = "Market Road";
                    AnswerYes();
                    Field<ToolStripButton>(f, "tlSave").PerformClick();
                    // After the save, the form still shows the values that were entered.
                    Assert.Equal("Market Road", Field<TextBox>(f, "txtDesc").Text);
                    Assert.Equal("North", Field<ComboBox>(f, "lstZone").Text);
                }
                using (BusinessLayer bl = new BusinessLayer())
                {
                    DataRow area = bl.getAreaZoneCodeForExel("Market Road").Rows[0];
                    Assert.True(CF.intOf(area["AreaCode"]) > 0);
                    Assert.Equal(zone, CF.intOf(area["ZoneCode"]));
                }
            }
            finally
            {
                AppValues.AllowedFunctions = allowed;
            }
        }

        [Fact]
        public void MasterNameTakenByAnotherRecord_IsRefused_ANewOneOfItIsThatRecord()
        {
            TestDb.UseNewDatabase();
            using (BusinessLayer bl = new BusinessLayer())
            {
                int north = 0, south = 0, code = 0;
                Assert.Equal(1, bl.UpdateZone(0, "North", "", ref north));
                Assert.Equal(1, bl.UpdateZone(0, "South", "", ref south));
                // Renaming South to " North " is refused with -2000000, so the clash check ignores
                // surrounding spaces.
                Assert.Equal(-2000000, bl.UpdateZone(south, " North ", "", ref code));
                // Adding North again with id 0 returns 1 and hands back the existing North code in
                // place of creating a second row.
                Assert.Equal(1, bl.UpdateZone(0, "North", "", ref code));
                Assert.Equal(north, code);
                // Saving a record under its own name is accepted.
                Assert.Equal(1, bl.UpdateZone(north, "North", "", ref code));
                DataSet ds = new DataSet();
                Assert.True(bl.getZone(ref ds));
                Assert.Equal(new[] { "North", "South" }, ds.Tables[0].Rows.Cast<DataRow>().Select(r => r["description"].ToString()));
            }
        }

        [Fact]
        public void EmailSettingsSavedThroughTheScreen_AreReadBackByGetConfiguration()
        {
            TestDb.UseNewDatabase();
            using (frmEmailConfig f = new frmEmailConfig())
            {
                f.Show();
                Application.DoEvents();
                // A fresh database shows job registration email as Disabled.
                Assert.Equal("Disabled", Field<ComboBox>(f, "lstJobRegEmailMode").Text);
                Field<CheckBox>(f, "chkEnableEmail").Checked = true;
                Field<ComboBox>(f, "lstJobRegEmailMode").SelectedItem = "Enabled";
                Field<TextBox>(f, "txtEmailJobRegistered").Text = "Your job is registered.";
                AnswerYes();
                Field<ToolStripButton>(f, "SaveSMSConfig").PerformClick();
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                // The ticked checkbox is stored as "1".
                Assert.Equal("1", bl.getConfiguration("chkEnableEmail"));
                Assert.Equal("Enabled", bl.getConfiguration("lstJobRegEmailMode"));
                Assert.Equal("Your job is registered.", bl.getConfiguration("txtEmailJobRegistered"));
                // neGetEmailPermission turns the stored text "Enabled" into neSettings.Enabled.
                Assert.Equal(neSettings.Enabled, bl.neGetEmailPermission("lstJobRegEmailMode"));
            }
        }
    }
}
