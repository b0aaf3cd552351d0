using System;
using System.Windows.Forms;

namespace ServiceCentre
{
    /// <summary>
    /// The main window: the MDI parent of the screens, with a menu item for each top-level screen.
    /// </summary>
    public class frmMain : Form
    {
        private MenuStrip menuMain;
        private ToolStripMenuItem mnuScreens;

        public frmMain()
        {
            menuMain = new MenuStrip();
            mnuScreens = new ToolStripMenuItem("&Screens");
            menuMain.Items.Add(mnuScreens);
            MainMenuStrip = menuMain;
            Controls.Add(menuMain);
            IsMdiContainer = true;
            Size = new System.Drawing.Size(1024, 740);
            WindowState = FormWindowState.Maximized;
            Text = Program.AppTitleName != "" ? Program.AppTitleName : AppValues.msgCaption;
            // The material screens take their kind from the opener and have no way to change it.
            foreach (frmMaterialTransNew.FormType t in Enum.GetValues(typeof(frmMaterialTransNew.FormType)))
                addScreen("Material " + t, () => new frmMaterialTransNew(t));
            foreach (frmMaterialBeforeTax.FormType t in Enum.GetValues(typeof(frmMaterialBeforeTax.FormType)))
                addScreen("Material " + t + " (before tax)", () => new frmMaterialBeforeTax(t));
            addScreen("Job register", () => new frmJobRegister2());
            addScreen("Job allocation", () => new frmJobAllocation(CF.longOf(renlaTra.InputBoxDialog.InputBox("Job number", "Job allocation", "")), "", ""));
            addScreen("Job upload (Excel)", () => new frmJobExcelUpload());
            addScreen("Machine upload (Excel)", () => new frmMachineUpload());
            addScreen("Job view", () => new frmJobView());
            foreach (frmContractView.FormType t in Enum.GetValues(typeof(frmContractView.FormType)))
                addScreen("Contract view (" + t + ")", () => new frmContractView(t));
            addScreen("Service amounts and TCR receipts", () => new frmBookIssueReports());
            // The contract invoices and the machine pickers take the customer and contract they are for.
            addScreen("Contract invoices", () => new frmContractInvoices(CF.longOf(renlaTra.InputBoxDialog.InputBox("Customer Id", "Contract invoices", "")), CF.longOf(renlaTra.InputBoxDialog.InputBox("Contract Id", "Contract invoices", "")), DateTime.Today, 12));
            addScreen("Select machines", () => new frmMachineSelect(CF.longOf(renlaTra.InputBoxDialog.InputBox("Contract Id", "Machines", "")), CF.longOf(renlaTra.InputBoxDialog.InputBox("Customer Id", "Machines", ""))));
            addScreen("Select machines for contract", () => new frmMachineSelectForContract(CF.longOf(renlaTra.InputBoxDialog.InputBox("Contract Id", "Machines", "")), CF.longOf(renlaTra.InputBoxDialog.InputBox("Customer Id", "Machines", ""))));
            addScreen("Spares invoice", () => new frmInvoiceSparesNew());
            addScreen("Spares invoice (before tax)", () => new frmInvoiceSparesBeforeTax());
            addScreen("Spares invoice (company)", () => new frmInvoiceSparesCompany());
            addScreen("Machine sales invoice", () => new frmInvoiceRental());
            addScreen("Custom invoice", () => new frmCustomInvoice());
            addScreen("Quotation", () => new frmQuotation());
            addScreen("Quotation (product and description)", () => new frmQuotationNew());
            addScreen("Quotation (materials, GST)", () => new frmQuotationService());
            // The appointment quotation and the services list take the appointment or job they are for.
            addScreen("Quotation for an appointment", () => new frmQuotationService(CF.longOf(renlaTra.InputBoxDialog.InputBox("Appointment Id", "Quotation", "")), renlaTra.InputBoxDialog.InputBox("Customer name", "Quotation", "")));
            addScreen("Services rendered on a job", () => new frmServicesEditor(CF.longOf(renlaTra.InputBoxDialog.InputBox("Job Id", "Services", ""))));
            addScreen("Company receipts", () => new frmClientReceipts());
            // The invoice pickers take the customer and machine (and contract) they list invoices for.
            addScreen("Receipt against invoices", () => new frmSelectInvReceipt(CF.longOf(renlaTra.InputBoxDialog.InputBox("Customer Id", "Receipt", "")), CF.longOf(renlaTra.InputBoxDialog.InputBox("Machine Id", "Receipt", ""))));
            addScreen("Invoices and receipts", () => new frmSelectReceipt(CF.longOf(renlaTra.InputBoxDialog.InputBox("Customer Id", "Receipts", "")), CF.longOf(renlaTra.InputBoxDialog.InputBox("Machine Id", "Receipts", ""))));
            addScreen("Select invoices for receipt", () => new frmInvoiceSelectForReceipt(CF.longOf(renlaTra.InputBoxDialog.InputBox("Contract Id", "Invoices", "")), CF.longOf(renlaTra.InputBoxDialog.InputBox("Customer Id", "Invoices", "")), CF.longOf(renlaTra.InputBoxDialog.InputBox("Machine Id", "Invoices", ""))));
            addScreen("Material issue to technician", () => new frmMaterialIssue());
            addScreen("Material receipt from technician", () => new frmMaterialRecepit());
            addScreen("Material grouping", () => new frmMatreialGrouping());
            addScreen("Employee advances", () => new frmEmpAdvanceTransaction());
            addScreen("Date-wise reports", () => new frmReportDatewise());
            addScreen("Date-wise reports (custom)", () => new frmReportDatewise1());
            addScreen("Access levels", () => new frmAccessLevels());
            addScreen("E-mail settings", () => new frmEmailConfig());
            // The masters that no other screen opens (areas and states are opened from the job register).
            addScreen("Customer categories", () => new frmCategory(frmCategory.CustomerCategory, "Customer Category"));
            addScreen("Employee categories", () => new frmCategory(frmCategory.EmployeeCategory, "Employee Category"));
            addScreen("Dealer categories", () => new frmCategory(frmCategory.DealerCategory, "Dealer Category"));
            addScreen("Zones", () => new frmCategory(frmCategory.Zone, "Zone"));
            addScreen("Services", () => new frmMatAndService(frmMatAndService.formType.Service));
        }

        /// <summary>Adds a menu item that opens a new screen as an MDI child.</summary>
        private void addScreen(string caption, Func<Form> create)
        {
            mnuScreens.DropDownItems.Add(caption, null, (s, e) =>
            {
                Form f = create();
                f.MdiParent = this;
                f.Show();
            });
        }
    }
}
