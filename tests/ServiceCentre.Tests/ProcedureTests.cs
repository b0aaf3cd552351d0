/*
 * Exercises stock and advance calculations through business-layer calls, each test against a fresh
 * test database. Stock reads one material's StockQty after each call so that quantities before and
 * after can be compared.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ServiceCentre;
using Xunit;

namespace ServiceCentre.Tests
{
    /// <summary>The stored procedures of 002_ServiceCentre/db, through the calls that use them.</summary>
    public class ProcedureTests
    {
        static float Stock(DataLayer dl, string matCode)
        {
            return CF.CurrencyValue(dl.GetScalar("SELECT StockQty FROM Materials WHERE MatCode='" + matCode + "'"));
        }

        [Fact]
        public void ProductionAddsTheProductAndUsesItsParts_PurchaseAddsStock()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
            using (BusinessLayer bl = new BusinessLayer())
            {
                dl.Execute("INSERT INTO Materials (MatCode,Description,StockQty) VALUES ('P1','Pump',0)");
                dl.Execute("INSERT INTO Materials (MatCode,Description,StockQty) VALUES ('M1','Seal',20)");
                // Pump P1 is made of 2 seals M1 each, with 0 pumps and 20 seals in stock.
                dl.Execute("INSERT INTO Product_Materials (ProdCode,MatCode,Quantity) VALUES ('P1','M1',2)");

                DataGridView grid = new DataGridView();
                foreach (string c in new[] { "MatCode", "Qty", "Rate", "Tax", "Amount", "Serials" })
                    grid.Columns.Add(c, c);
                grid.Rows.Add("P1", "5", "0", "0", "0", "");
                long id = 0;
                MasterData m = new MasterData { trDate = DateTime.Today, BillNum = "PR1" };
                // Producing 5 pumps adds 5 to P1 and takes 5 × 2 = 10 seals from M1, leaving 20 −
                // 10 = 10.
                Assert.Equal(RESULTS.NOERRORS, bl.updateMaterialTransNew(frmMaterialTransNew.FormType.Production, ref id, m, grid, DateTime.Now));
                Assert.Equal(5f, Stock(dl, "P1"));
                Assert.Equal(10f, Stock(dl, "M1"));
                // What the issue screens check counts the produced pumps as in the store.
                Assert.Equal(5f, bl.getMaterialQtyInStore("P1"));

                grid.Rows.Clear();
                grid.Rows.Add("M1", "4", "10", "0", "40", "");
                // id was passed by ref to the production save, so it is reset to 0 before the
                // purchase.
                id = 0;
                Assert.Equal(RESULTS.NOERRORS, bl.updateMaterialTransNew(frmMaterialTransNew.FormType.Purchase, ref id, m, grid, DateTime.Now));
                // Buying 4 seals adds to what production left: 10 + 4 = 14.
                Assert.Equal(14f, Stock(dl, "M1"));
            }
        }

        [Fact]
        public void TechnicianAdvanceIsWhatWasGivenLessWhatWasSettled()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
            using (BusinessLayer bl = new BusinessLayer())
            {
                // The advance is 0 before any transaction exists for technician 5.
                Assert.Equal(0f, CF.CurrencyValue(bl.fillDataRow(" exec sp_get_tech_advance_amount 5 ")[0]));
                dl.Execute("INSERT INTO AccEmpExpTransactions (TechId,AdvDebitor,AdvCreditor) VALUES (5,1000,0)");
                dl.Execute("INSERT INTO AccEmpExpTransactions (TechId,AdvDebitor,AdvCreditor) VALUES (5,0,350)");
                dl.Execute("INSERT INTO AccEmpExpTransactions (TechId,AdvDebitor,AdvCreditor) VALUES (6,500,0)");
                // Technician 5 was given 1000 and settled 350, so the advance is 1000 − 350 = 650,
                // and the 500 given to technician 6 is not counted.
                Assert.Equal(650f, CF.CurrencyValue(bl.fillDataRow(" exec sp_get_tech_advance_amount 5 ")[0]));
            }
        }
    }
}
