/*
 * Saves quotations through the three quotation screens and reads them back through BusinessLayer.
 * Each test starts from a fresh database holding customer 41. SaveOneLine opens a screen, starts a
 * quotation, sets the given fields, writes one line of 2 at 150 and saves; AssertSaved then checks
 * the stored header and that single line. AddTwoTaxedLines is shared with the print tests, and the
 * last test saves with one form and finds the quotation again with a second form.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ServiceCentre;
using Xunit;
using static ServiceCentre.Tests.TestDb;

namespace ServiceCentre.Tests
{
    public class QuotationTests
    {


        static void NewDatabaseWithCustomer()
        {
            TestDb.UseNewDatabase();
            using (DataLayer dl = TestDb.NewDataLayer())
                dl.Execute("INSERT INTO Customer (CustCode,CustomerName,Address,City) VALUES (41,'Asha Traders','12 Hill St','Pune')");
        }

        /// <summary>Fills the line fields, writes the line into the grid and saves with Yes to the question.</summary>
        static string SaveOneLine(Form f, params string[] fieldsAndTexts)
        {
            f.Show();
            Application.DoEvents();
            Field<ToolStripButton>(f, "AddQuotation").PerformClick();
            Field<ComboBox>(f, "cboParty").SelectedIndex = 1;
            // Arguments come in pairs, control name then text, and are set in the order given.
            for (int i = 0; i < fieldsAndTexts.Length; i += 2)
                Field<Control>(f, fieldsAndTexts[i]).Text = fieldsAndTexts[i + 1];
            Field<TextBox>(f, "txtQty").Text = "2";
            // 2 × 150 gives the 300 that AssertSaved expects as the line amount.
            Field<TextBox>(f, "txtRate").Text = "150";
            Field<Button>(f, "btnUpdateRow").PerformClick();
            AnswerYes();
            Field<ToolStripButton>(f, "SaveCustomerInvoice").PerformClick();
            // The id text box is read after the save, so an empty result means no number was
            // given, which AssertSaved rejects.
            return Field<TextBox>(f, "txtQuotationId").Text;
        }

        static void AssertSaved(string id, string column, string text)
        {
            Assert.NotEqual("", id);
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataRow q = bl.getQuotation(id);
                Assert.NotNull(q);
                Assert.Equal(41, CF.longOf(q["CustomerId"]));
                DataTable lines = bl.getQuotationDetail(id);
                // Exactly one line must be stored, whichever column is compared next.
                Assert.Single(lines.Rows);
                Assert.Equal(text, CF.stringOf(lines.Rows[0][column]));
                Assert.Equal(2f, CF.CurrencyValue(lines.Rows[0]["Qty"]));
                Assert.Equal(300f, CF.CurrencyValue(lines.Rows[0]["Amount"]));
            }
        }

        [Fact]
        public void QuotationSavedThroughTheScreen_HasItsNumberAndLine()
        {
            NewDatabaseWithCustomer();
            using (frmQuotation f = new frmQuotation())
            {
                string id = SaveOneLine(f, "txtDescription", "Pump service", "txtValidity", "30 days");
                AssertSaved(id, "Description", "Pump service");
                using (BusinessLayer bl = new BusinessLayer())
                    Assert.Equal("30 days", CF.stringOf(bl.getQuotation(id)["Validity"]));
            }
        }

        [Fact]
        public void QuotationNewSavedThroughTheScreen_HasItsNumberAndLine()
        {
            NewDatabaseWithCustomer();
            using (frmQuotationNew f = new frmQuotationNew())
            {
                string id = SaveOneLine(f, "txtProduct", "Pump", "txtDescription", "1 HP mono-block");
                AssertSaved(id, "Product", "Pump");
                // AssertSaved reloads the quotation on each call, so the same line is checked for
                // both its Product and its Description column.
                AssertSaved(id, "Description", "1 HP mono-block");
            }
        }

        /// <summary>
        /// On a new product quotation for the customer: 2 x 330 and 3 x 200 at 18% (778.80 and
        /// 708.00), with the dates that setDates gives the screen.
        /// </summary>
        internal static void AddTwoTaxedLines(frmQuotationNew f, Action setDates)
        {
            f.Show();
            Application.DoEvents();
            Field<ToolStripButton>(f, "AddQuotation").PerformClick();
            Field<ComboBox>(f, "cboParty").SelectedIndex = 1;
            setDates();
            foreach (string[] qtyRate in new[] { new[] { "2", "330" }, new[] { "3", "200" } })
            {
                Field<TextBox>(f, "txtProduct").Text = "Pump";
                // The tax list is set through its text, 18.00, which matches the 18% tax row that
                // both callers insert.
                Field<Control>(f, "lstTax").Text = "18.00";
                Field<TextBox>(f, "txtQty").Text = qtyRate[0];
                Field<TextBox>(f, "txtRate").Text = qtyRate[1];
                // Each click writes one line: 660 plus 118.80 tax, then 600 plus 108 tax.
                Field<Button>(f, "btnUpdateRow").PerformClick();
            }
        }

        [Fact]
        public void QuotationNewNetIsTheSumOfItsLinesWithTheirTax()
        {
            NewDatabaseWithCustomer();
            using (DataLayer dl = TestDb.NewDataLayer())
                dl.Execute("INSERT INTO MasterTax (Rate,TaxCode) VALUES (18,'GST18')");
            using (frmQuotationNew f = new frmQuotationNew())
            {
                AddTwoTaxedLines(f, () => { });
                // 778.80 + 708.00 = 1486.80, shown with two decimals before saving.
                Assert.Equal("1486.80", Field<TextBox>(f, "txtNetAmount").Text);
                AnswerYes();
                Field<ToolStripButton>(f, "SaveCustomerInvoice").PerformClick();
                using (BusinessLayer bl = new BusinessLayer())
                    Assert.Equal(1486.8f, CF.CurrencyValue(bl.getQuotation(Field<TextBox>(f, "txtQuotationId").Text)["NetAmount"]));
            }
        }

        [Fact]
        public void QuotationServiceSavedThroughTheScreen_HasItsNumberAndLine()
        {
            NewDatabaseWithCustomer();
            using (frmQuotationService f = new frmQuotationService())
                AssertSaved(SaveOneLine(f, "cboProduct", "Pump"), "Description", "Pump");
        }

        [Fact]
        public void SavedQuotationFoundAgain_ShowsItsNumberTermsAndLine()
        {
            NewDatabaseWithCustomer();
            // The first form saves one line with payment, warranty and order terms and is disposed
            // before a new form looks the quotation up.
            using (frmQuotationNew f = new frmQuotationNew())
                SaveOneLine(f, "txtProduct", "Pump", "txtDescription", "1 HP mono-block", "txtPayment", "30 days", "txtWarranty", "1 year", "txtOrder", "By phone");
            using (frmQuotationNew f = new frmQuotationNew())
            {
                // A fresh form finds the first saved quotation, number 00001, and must fill the
                // terms and the grid from the database.
                FindFirst(f, "findInvoice");
                Assert.Equal("00001", Field<TextBox>(f, "txtQuotationId").Text);
                Assert.Equal("30 days", Field<TextBox>(f, "txtPayment").Text);
                Assert.Equal("1 year", Field<TextBox>(f, "txtWarranty").Text);
                Assert.Equal("By phone", Field<TextBox>(f, "txtOrder").Text);
                DataGridView dg = Field<DataGridView>(f, "dgItems");
                Assert.Equal("Pump", dg["Product", 0].Value);
                Assert.Equal("1 HP mono-block", dg["Description", 0].Value);
            }
        }
    }
}
