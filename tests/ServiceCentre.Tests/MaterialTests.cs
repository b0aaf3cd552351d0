using System;
using System.Collections.Generic;
using System.Data;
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
        public void PurchaseSavedThroughTheScreen_RaisesStock()
        {
            TestDb.UseNewDatabase();
            Dictionary<int, string> allowed = AppValues.AllowedFunctions;
            AppValues.AllowedFunctions = new Dictionary<int, string> { { 1, "ADDPURCHASE" } };
            try
            {
                using (BusinessLayer bl = new BusinessLayer())
                {
                    Assert.Equal(RESULTS.NOERRORS, bl.UpdateMaterial(0, "BOLT", "Bolt", "", 10m, "0", DateTime.Now, false));
                    DataTable sup = new DataTable("Suppliers");
                    sup.Columns.Add("SupplierId", typeof(long));
                    sup.Columns.Add("SupplierName", typeof(string));
                    sup.Rows.Add(5L, "Acme");
                    Assert.Equal(1, bl.uploadDataTable(sup, "SupplierId", "SupplierName"));
                }
                using (frmMaterialTransNew f = new frmMaterialTransNew(frmMaterialTransNew.FormType.Purchase))
                {
                    f.Show();
                    Application.DoEvents();
                    Field<ToolStripButton>(f, "Add").PerformClick();
                    Field<ComboBox>(f, "lstTransParty").SelectedIndex = 0;
                    Field<TextBox>(f, "txtBillNum").Text = "B-17";
                    Field<ComboBox>(f, "lstMaterial").SelectedIndex = 0;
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
                    Assert.Equal(100f, CF.CurrencyValue(tran["Amount"]));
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
