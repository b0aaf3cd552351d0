/*
 * Feeds the invoice report hand-built rows in the typed AccDataSet and sets the amount-in-words
 * formula. It checks that the report hands back the same data and formula text, then exports it to
 * a PDF whose text must contain the customer, the line and the words.
 */
using System.Data;
using System.IO;
using CrystalDecisions.Shared;
using ServiceCentre;
using ServiceCentre.CrystalReport;
using Xunit;

namespace ServiceCentre.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// An invoice print (frmInvoiceRental.printInvoice_Click): the tables are filled by name,
        /// column by column as the data adapter does, the data set goes to the report, the amount in
        /// words to its formula field; the report keeps both and exports them.
        /// </summary>
        [Fact]
        public void InvoicePrint_ReportReceivesInvoiceRowsAndAmountInWords()
        {
            AccDataSet ds = new AccDataSet();
            DataTable header = ds.Tables["P_Invoices_Header"];
            DataRow h = header.NewRow();
            h["InvoiceId"] = 7;
            h["InvoiceNumber"] = "INV-7";
            h["CustomerName"] = "Acme Traders";
            // 1180.50 has paise, which the words below leave out.
            h["NetAmount"] = 1180.50m;
            header.Rows.Add(h);
            DataTable detail = ds.Tables["P_InvoicesDetail"];
            DataRow d = detail.NewRow();
            d["Description"] = "UPS battery";
            d["Qty"] = 2;
            d["Rate"] = 500m;
            d["Amount"] = 1000m;
            detail.Rows.Add(d);

            rptInvoicesDradarex rpt = new rptInvoicesDradarex();
            rpt.SetDataSource(ds);
            // CF.longOf turns 1180.50 into 1180 here, as the expected words show, and the text is
            // wrapped in single quotes because the formula field takes a string literal.
            rpt.DataDefinition.FormulaFields["Rupeesinword"].Text = "'" + CF.rupees(CF.longOf(h["NetAmount"])) + "'";

            AccDataSet got = (AccDataSet)rpt.DataSource;
            AccDataSet.P_Invoices_HeaderRow hr = (AccDataSet.P_Invoices_HeaderRow)got.P_Invoices_Header.Rows[0];
            AccDataSet.P_InvoicesDetailRow dr = (AccDataSet.P_InvoicesDetailRow)got.P_InvoicesDetail.Rows[0];
            Assert.Equal("INV-7", hr.InvoiceNumber);
            // The typed rows read NetAmount and Amount back as doubles.
            Assert.Equal(1180.5, hr.NetAmount);
            Assert.Equal(1000.0, dr.Amount);
            // A formula field that was not set keeps a null text.
            Assert.Null(rpt.DataDefinition.FormulaFields["Tax1"].Text);
            Assert.Equal("'One Thousand One Hundred Eighty Only'", rpt.DataDefinition.FormulaFields["Rupeesinword"].Text);

            string file = Path.Combine(Path.GetTempPath(), "sc-report-test.pdf");
            DiskFileDestinationOptions disk = new DiskFileDestinationOptions();
            disk.DiskFileName = file;
            rpt.ExportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
            rpt.ExportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
            rpt.ExportOptions.DestinationOptions = disk;
            rpt.Export();
            // The PDF is read as plain text, so these checks need the strings to appear
            // uncompressed in the file.
            string text = File.ReadAllText(file);
            Assert.Contains("Acme Traders", text);
            Assert.Contains("UPS battery", text);
            Assert.Contains("One Thousand One Hundred Eighty Only", text);
        }
    }
}
