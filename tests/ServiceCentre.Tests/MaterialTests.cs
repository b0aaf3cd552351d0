/*
 * Drives the purchase screen from start to finish: a supplier is uploaded, a purchase of a
 * material that does not yet exist is entered, the material is created from inside the same window
 * through the Materials button, and the saved transaction and the stock are then read back. A
 * WinForms timer answers the dialogs that the Materials button opens, so no user is needed. The
 * permitted functions are swapped for the three this flow uses.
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
    public class MaterialTests
    {


        [Fact]
        public void MaterialAddedThroughTheMaterialsButton_IsBoughtInTheSameWindowAndRaisesStock()
        {
            TestDb.UseNewDatabase();
            // Kept so that the finally block can restore it, even when an assertion fails.
            Dictionary<int, string> allowed = AppValues.AllowedFunctions;
            AppValues.AllowedFunctions = new Dictionary<int, string> { { 1, "ADDPURCHASE" }, { 2, "EDITMATERIAL" }, { 3, "ADDMATERIAL" } };
            try
            {
                using (BusinessLayer bl = new BusinessLayer())
                {
                    DataTable sup = new DataTable("Suppliers");
                    sup.Columns.Add("SupplierId", typeof(long));
                    sup.Columns.Add("SupplierName", typeof(string));
                    sup.Rows.Add(5L, "Acme");
                    // One row is uploaded, and supplier 5 is what the saved transaction's
                    // SupplierId must equal later.
                    Assert.Equal(1, bl.uploadDataTable(sup, "SupplierId", "SupplierName"));
                }
                using (frmMaterialTransNew f = new frmMaterialTransNew(frmMaterialTransNew.FormType.Purchase))
                {
                    f.Show();
                    Application.DoEvents();
                    Field<ToolStripButton>(f, "Add").PerformClick();
                    Field<ComboBox>(f, "lstTransParty").SelectedIndex = 0;
                    Field<TextBox>(f, "txtBillNum").Text = "B-17";
                    // The Materials dialog: Edit, Add (code BOLT), its name and rate, Save.
                    Timer add = new Timer { Interval = 100 };
                    // Each 100 ms tick checks which dialog is open and does the next step. The
                    // three branches handle, in turn, the code prompt, the empty Materials grid,
                    // and an added row that still has no description.
                    add.Tick += (s, e) =>
                    {
                        frmGeneralInput code = Application.OpenForms.OfType<frmGeneralInput>().FirstOrDefault();
                        frmMatAndService m = Application.OpenForms.OfType<frmMatAndService>().FirstOrDefault();
                        if (code != null)
                        {
                            code.textBox1.Text = "BOLT";
                            Field<Button>(code, "btnOk").PerformClick();
                        }
                        else if (m != null && Field<DataGridView>(m, "dgView").Rows.Count == 0)
                        {
                            Field<ToolStripButton>(m, "Edit").PerformClick();
                            // Add is queued rather than clicked inline, so this tick returns
                            // before the code prompt that follows Add is answered by a later tick.
                            m.BeginInvoke((Action)Field<ToolStripButton>(m, "Add").PerformClick);
                        }
                        else if (m != null && CF.stringOf(Field<DataGridView>(m, "dgView")["Description", 0].Value) == "")
                        {
                            Field<DataGridView>(m, "dgView")["Description", 0].Value = "Bolt";
                            Field<DataGridView>(m, "dgView")["Rate", 0].Value = "10";
                            // Stopped before Save so that no further tick acts on the dialog while
                            // it closes.
                            add.Stop();
                            AnswerYes();
                            m.BeginInvoke((Action)Field<ToolStripButton>(m, "Save").PerformClick);
                        }
                    };
                    add.Start();
                    // This click returns only after the Materials dialog has saved, which is why
                    // the timer was started first.
                    Field<Button>(f, "btnMaterials").PerformClick();
                    Select(Field<ComboBox>(f, "lstMaterial"), "Bolt");
                    Field<TextBox>(f, "txtQty").Text = "4";
                    Field<TextBox>(f, "txtRate").Text = "25";
                    Field<Button>(f, "btnUpdateRow").PerformClick();
                    Assert.Equal(2, Field<DataGridView>(f, "dgItems").RowCount);
                    AnswerYes();
                    Field<ToolStripButton>(f, "Save").PerformClick();
                }
                using (BusinessLayer bl = new BusinessLayer())
                {
                    DataRow tran = bl.fillDataRow("SELECT TranType,SupplierId,Ref1,Amount FROM MaterialTrans");
                    Assert.NotNull(tran);
                    Assert.Equal(0, CF.intOf(tran["TranType"]));
                    Assert.Equal(5, CF.longOf(tran["SupplierId"]));
                    Assert.Equal("B-17", CF.stringOf(tran["Ref1"]));
                    // The amount is 4 × 25 = 100, so it uses the rate typed on the purchase line
                    // and not the rate of 10 saved with the material.
                    Assert.Equal(100f, CF.CurrencyValue(tran["Amount"]));
                    // Stock equals the purchased quantity of 4.
                    Assert.Equal(4f, CF.CurrencyValue(bl.fillDataRow("SELECT StockQty FROM Materials WHERE MatCode='BOLT'")["StockQty"]));
                }
            }
            finally
            {
                AppValues.AllowedFunctions = allowed;
            }
        }
    }
}
