/*
 * Runs a single-invoice editor in which the text boxes above the grid hold one line item at a
 * time, and the line-item grid shows every item. Choosing a grid row copies its cells into those
 * boxes through showRow, and the update button writes them back through btnUpdateRow_Click. The
 * grid always ends in a blank entry row, and CurRow is the row being edited. Quantity and rate
 * edits recompute the line amount. Grid amounts, tax rates, transport and advance feed doTotal,
 * which fills the net amount. The toolbar moves the form through new, find, edit, save, print and
 * delete by turning panels and buttons on and off, and InvoiceId holds the invoice those actions
 * act on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace ServiceCentre
{
    public partial class frmCustomInvoice : Form
    {
        /// <summary>
        /// Index of the grid row whose values sit in the entry boxes; btnUpdateRow_Click writes
        /// into this row.
        /// </summary>
        private int CurRow;
        /// <summary>
        /// Index of the last blank row appended to the grid, copied into CurRow right after it is
        /// added.
        /// </summary>
        private int NewRow;
        /// <summary>
        /// Id of the loaded or saved invoice; blank means none, and EditCustomInvoice_Click then
        /// does nothing. Save passes it by ref and print queries with it.
        /// </summary>
        private string InvoiceId = "";
        private bool addNew = true;

        /// <summary>
        /// The designer wires only some events, so the grid selection, Ctrl+Delete and Return-key
        /// handlers are attached here, after InitializeComponent has created the controls.
        /// </summary>
        public frmCustomInvoice()
        {
            InitializeComponent();
            dgItems.SelectionChanged += new EventHandler(dgItems_SelectionChanged);
            dgItems.KeyUp += new System.Windows.Forms.KeyEventHandler(dgItems_KeyUp);
            txtInvoiceId.KeyUp += new KeyEventHandler(Navigate);
            cboParty.KeyUp += new KeyEventHandler(Navigate);
            txtRefId.KeyUp += new KeyEventHandler(Navigate);
            txtDescription.KeyUp += new KeyEventHandler(Navigate);

            txtQty.KeyUp += new KeyEventHandler(Navigate);
            txtRate.KeyUp += new KeyEventHandler(Navigate);
            txtAmount.KeyUp += new KeyEventHandler(Navigate);
            dtpSaleDate.KeyUp += new KeyEventHandler(Navigate);
            lstOpt1Rate.KeyUp += new KeyEventHandler(Navigate);
        }
        private void dgItems_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Ctrl+Delete removes a row; Delete alone does nothing here.
            if (e.KeyCode == Keys.Delete && e.Control)
            {
                if (dgItems.CurrentRow != null && dgItems.CurrentRow.Index >= 0)
                {
                    dgItems.Rows.Remove(dgItems.CurrentRow);
                }
                //check if data in grid is empty
                if (dgItems.Rows.Count <= 0 && dgItems.CurrentRow == null)
                {
                    NewRow = dgItems.Rows.Add();
                    CurRow = NewRow;
                }
            }
        }

        /// <summary>
        /// Moves focus on Return by matching the sender's Name against the switch cases; a control
        /// whose name has no case falls to default and keeps focus.
        /// </summary>
        private void Navigate(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            // Routing uses Control.Name, so renaming a control in the designer silently drops it
            // out of this switch.
            switch (((Control)sender).Name)
            {
                case "dtpSaleDate":
                    txtInvoiceId.Focus();
                    break;
                case "cboParty":
                    txtInvoiceId.Focus();
                    break;
                case "txtInvoiceId":
                    txtDescription.Focus();
                    break;
                case "cboProduct":
                    txtQty.Focus();
                    break;
                case "txtQty":
                    txtRate.Focus();
                    break;
                case "txtRate":
                    lstOpt1Rate.Focus();
                    break;
                case "lstTax":
                    txtAmount.Focus();
                    break;
                case "txtAmount":
                    btnUpdateRow.Focus();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Each change of grid selection loads that row into the entry boxes. Any unsaved typing in
        /// the boxes is overwritten.
        /// </summary>
        void dgItems_SelectionChanged(object sender, EventArgs e)
        {
            if (dgItems.CurrentRow != null)
            {
                CurRow = dgItems.CurrentRow.Index;
                showRow(CurRow);
            }
        }
        /// <summary>
        /// Column widths are taken from the matching entry boxes so each grid column lines up under
        /// the box that edits it. For example, Qty is txtQty.Width - 1 = 78.
        /// </summary>
        private void setupGrid()
        {
            // Only the rows are cleared, not the columns, so this is meant to run once; Load calls
            // it before clearAll.
            dgItems.Rows.Clear();
            dgItems.Columns.Add("Product", "Product");
            dgItems.Columns.Add("Unit", "Unit");
            dgItems.Columns.Add("Qty", "Qty");
            dgItems.Columns.Add("Rate", "Rate");
            dgItems.Columns.Add("Tax", "Tax");
            dgItems.Columns.Add("Amount", "Amt");
            dgItems.Columns["Product"].Width = (txtDescHidden.Width - 2);
            dgItems.Columns["Unit"].Width = (lstUnit.Width - 2);
            dgItems.Columns["Qty"].Width = (txtQty.Width - 1);
            dgItems.Columns["Rate"].Width = (txtRate.Width - 1);
            // Kept but not shown (a width of 0 is below the column's minimum and throws).
            dgItems.Columns["Tax"].Visible = false;
            dgItems.Columns["Amount"].Width = (txtAmount.Width - 2);
            dgItems.Columns["Product"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Starts the grid with one blank entry row and makes it current.
            CurRow = dgItems.Rows.Add();
        }

        /// <summary>
        /// Checks the entry boxes before a row is written. A blank description or a quantity of 0
        /// or less stops at the first failure and focuses that box. A rate of 0 or less also fails,
        /// but through ret, after its message.
        /// </summary>
        private bool validateRow()
        {
            bool ret = true;
            if (txtDescription.Text == "")
            {
                BusinessLayer.showMessageExclamation("Description should not be blank....");
                txtDescription.Focus();
                return false;
            }
            if (CF.CurrencyValue(txtQty.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Quantity should not be 0....");
                txtQty.Focus();
                return false;
            }
            if (CF.CurrencyValue(txtRate.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Rate should not be 0....");
                txtRate.Focus();
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Commits the entry boxes into row CurRow, so the same button both edits an existing row
        /// and fills the blank last row.
        /// </summary>
        private void btnUpdateRow_Click(object sender, EventArgs e)
        {
            if (!validateRow())
                return;
            dgItems["Product", CurRow].Value = txtDescription.Text;
            dgItems["Unit", CurRow].Value = lstUnit.Text;
            dgItems["Qty", CurRow].Value = CF.CurrencyString(txtQty.Text);
            dgItems["Rate", CurRow].Value = CF.CurrencyString(txtRate.Text);
            // The Tax cell stores the Opt1 rate text chosen when the row was committed, not a
            // computed tax amount.
            dgItems["Tax", CurRow].Value = CF.CurrencyString(lstOpt1Rate.Text);
            dgItems["Amount", CurRow].Value = CF.CurrencyString(txtAmount.Text);
            // Only when the committed row was the last one does a new blank row get appended and
            // selected. Selecting it fires dgItems_SelectionChanged and showRow, which clear the
            // description. Editing an earlier row adds nothing.
            if ((dgItems.Rows.Count - 1) == CurRow)
            {
                NewRow = dgItems.Rows.Add();
                dgItems.Rows[NewRow].Selected = true;
                CurRow = NewRow;
                showRow(CurRow);
                txtDescription.Focus();
            }
            // Totals are recomputed after every commit, so the net amount always reflects the grid
            // as it now stands.
            doTotal();

            txtDescription.Focus();
        }

        /// <summary>
        /// Copies row i of the grid back into the entry boxes, the reverse of btnUpdateRow_Click. A
        /// negative index means the current row.
        /// </summary>
        private void showRow(int i)
        {
            if (i < 0)
                i = CurRow;
            // A blank row has a null Product cell, and calling ToString on it would throw. Null
            // therefore maps to an empty description.
            if (dgItems["Product", i].Value != null)
            {
                txtDescription.Text = dgItems["Product", i].Value.ToString();
            }
            else
            {
                txtDescription.Text = "";
            }
            lstUnit.Text = CF.stringOf(dgItems["Unit", i].Value);
            txtQty.Text = CF.CurrencyString(dgItems["Qty", i].Value);
            txtRate.Text = CF.CurrencyString(dgItems["Rate", i].Value);
            lstOpt1Rate.Text = CF.CurrencyString(dgItems["Tax", i].Value);
            txtAmount.Text = CF.CurrencyString(dgItems["Amount", i].Value);
        }
        /// <summary>
        /// Resets the header, the option labels, the tax rates and the grid for a new or freshly
        /// found invoice. It leaves the panel and button Enabled states to the caller.
        /// </summary>
        private void clearAll()
        {
            // Index 0 is the blank placeholder customer added in Load, with id 0, so this means no
            // customer is selected.
            if (cboParty.Items.Count > 0)
                cboParty.SelectedIndex = 0;
            dtpSaleDate.Value = DateTime.Now;
            dtpOrderDate.Value = DateTime.Now;
            txtRefId.Text = "";
            txtInvoiceId.Text = "";
            txtQty.Text = "";
            txtRate.Text = "";
            txtAmount.Text = "";
            // The four option labels are editable text boxes. These are only their defaults, and
            // whatever is typed in them is saved and printed.
            txtOpt1.Text = "VAT";
            txtOpt1Value.Text = "";
            txtOpt2.Text = "Transport";
            txtOpt2Value.Text = "";
            txtAdvance.Text = "";
            txtNetAmount.Text = "";
            txtOpt3.Text = "CST";
            txtOpt4.Text = "Service Tax";
            txtOpt3Value.Text = "";
            txtOpt4Value.Text = "";
            lstOpt1Rate.Text = "";
            lstOpt3Rate.Text = "";
            lstOpt4Rate.Text = "";
            txtPONumber.Text = "";
            txtDescription.Text = "";
            // Leaves exactly one blank row as the current row, the same state setupGrid produces.
            dgItems.Rows.Clear();
            CurRow = dgItems.Rows.Add();
            // Blanking InvoiceId makes the form a new invoice: Edit does nothing until a save or
            // find sets it again.
            InvoiceId = "";
        }
        /// <summary>
        /// Line amount is quantity times rate plus the Opt1 tax percent. For example, qty 2, rate
        /// 50 and tax 5 give 100 + 100*5/100 = 105.
        /// </summary>
        private void calcRowAmt()
        {
            float Rate = CF.CurrencyValue(txtQty.Text) * CF.CurrencyValue(txtRate.Text);
            // If quantity or rate is still 0 or blank, the amount box is left as it was rather
            // than set to 0.
            if (Rate == 0)
                return;
            float taxRate = CF.CurrencyValue(lstOpt1Rate.Text);
            if (taxRate > 0)
            {
                Rate = ((Rate * taxRate / 100) + Rate);
            }
            txtAmount.Text = CF.CurrencyString(Rate);
        }
        /// <summary>
        /// Net amount is the sum of the grid Amount cells, plus Opt1, Opt3 and Opt4 as percentages
        /// of that sum, plus Opt2 as typed, minus advance. For example, rows of 100 and 200 give
        /// 300; Opt1 at 5% adds 15, Opt4 at 10% adds 30, transport adds 20 and an advance of 50 is
        /// subtracted, giving 315.
        /// </summary>
        private void doTotal()
        {
            int i = 0;
            float subTotal = 0;
            for (; i < dgItems.Rows.Count; i++)
            {
                subTotal += CF.CurrencyValue(dgItems["Amount", i].Value);
            }
            // Writing these boxes raises their TextChanged events, which call doTotal again. The
            // nested call produces the same strings, and setting a Text to its current value
            // raises no further event, so the chain ends there.
            txtOpt1Value.Text = CF.CurrencyString(subTotal * CF.CurrencyValue(lstOpt1Rate.Text) / 100);
            txtOpt3Value.Text = CF.CurrencyString(subTotal * CF.CurrencyValue(lstOpt3Rate.Text) / 100);
            txtOpt4Value.Text = CF.CurrencyString(subTotal * CF.CurrencyValue(lstOpt4Rate.Text) / 100);
            // Each percentage is taken on the line sum alone, before any other option is added, so
            // the options never compound on each other.
            subTotal += CF.CurrencyValue(txtOpt1Value.Text);
            subTotal += CF.CurrencyValue(txtOpt2Value.Text);
            subTotal += CF.CurrencyValue(txtOpt3Value.Text);
            subTotal += CF.CurrencyValue(txtOpt4Value.Text);
            subTotal -= CF.CurrencyValue(txtAdvance.Text);
            txtNetAmount.Text = CF.CurrencyString(subTotal);
        }
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }
        private void txtRate_TextChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }
        /// <summary>
        /// Shared by the Opt1, Opt3 and Opt4 rate lists. A new rate only changes the totals; row
        /// amounts already in the grid keep the Opt1 rate they were computed with.
        /// </summary>
        private void lstTax_SelectedIndexChanged(object sender, EventArgs e)
        {
            doTotal();
        }
        private void txtAmount_TextChanged(object sender, EventArgs e)
        {

        }
        private void dgItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
        /// <summary>
        /// Saves the whole invoice after confirmation. The line sum is recomputed from the grid
        /// rather than read from a box.
        /// </summary>
        private void SaveCustomerInvoice_Click(object sender, EventArgs e)
        {
            if (!BusinessLayer.confirmSave())
                return;
            int i = 0;
            float subTotal = 0;
            for (; i < dgItems.Rows.Count; i++)
            {
                subTotal += CF.CurrencyValue(dgItems["Amount", i].Value);
            }
            // A grid with no amounts, such as just the blank row, sums to 0 and is refused before
            // the database is touched.
            if (subTotal <= 0)
            {
                BusinessLayer.showMessageExclamation("No data to save.");
                return;
            }
            long CustomerId = CF.getBigIdFromListBox(cboParty);
            // The placeholder customer carries id 0, so leaving the combo on it fails here.
            if (CustomerId <= 0)
            {
                BusinessLayer.showMessageExclamation("Select Customer.");
                return ;
            }
            using (BusinessLayer bl = new BusinessLayer())
            {
                // InvoiceId is passed by ref, and the value the call leaves in it is shown next
                // and kept for later edit, print and delete actions. Passing the grid by ref lets
                // the call read the line items straight from its cells.
                if (bl.updateCustomInvoice(ref InvoiceId,
                    CustomerId,
                    dtpSaleDate.Value, subTotal, CF.CurrencyValue(txtOpt1Value.Text), 0, 0,
                    CF.CurrencyValue(txtNetAmount.Text), txtRefId.Text, dtpOrderDate.Value, txtOpt1.Text,
                    txtOpt2.Text, CF.CurrencyValue(txtOpt1Value.Text), CF.CurrencyValue(txtOpt2Value.Text), CF.CurrencyValue(txtAdvance.Text), ref dgItems, txtPONumber.Text,
                    txtOpt3.Text, txtOpt4.Text, CF.CurrencyValue(lstOpt1Rate.Text), CF.CurrencyValue(lstOpt3Rate.Text), CF.CurrencyValue(lstOpt4Rate.Text),
                    CF.CurrencyValue(txtOpt3Value.Text), CF.CurrencyValue(txtOpt4Value.Text)
                    )
                    )
                {
                    txtInvoiceId.Text = InvoiceId.ToString();
                    // After a successful save the form locks and Print and Edit become available,
                    // so further changes need Edit first.
                    panel1.Enabled = false;
                    panel2.Enabled = false;
                    SaveCustomerInvoice.Enabled = false;
                    printInvoice.Enabled = true;
                    EditCustomInvoice.Enabled = true;
                }
                else
                {
                    BusinessLayer.showMessageExclamation("Unable to save record.");
                }
            }
        }


        /// <summary>
        /// Builds the grid, clears the form and fills the lists from the database, then disables
        /// everything until New or Find is used.
        /// </summary>
        private void frmCustomInvoice_Load(object sender, EventArgs e)
        {
            setupGrid();
            clearAll();
            string st;
            using (BusinessLayer bl = new BusinessLayer())
            {


                DataTable dt = bl.fillDataTable("SELECT CustCode,CustomerName FROM Customer Order By CustomerName");
                cboParty.Items.Clear();
                // The blank entry with id 0 goes first so that index 0 means no customer. clearAll
                // and the customer check in save both rely on this.
                cboParty.Items.Add(new ListBoxBigId("", 0));
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        cboParty.Items.Add(new ListBoxBigId(CF.stringOf(dr["CustomerName"]),
                            CF.longOf(dr["CustCode"])));
                    }
                }

                bl.fillComboBox("SELECT description From g_units (NOLOCK) Order by description", lstUnit);

                dt = bl.fillDataTable("SELECT Rate From MasterTax (NOLOCK) Order by Rate");
                // Each rate list starts with a blank entry so that no rate can be chosen; it reads
                // as 0 in calcRowAmt and doTotal.
                lstOpt1Rate.Items.Add("");
                lstOpt3Rate.Items.Add("");
                lstOpt4Rate.Items.Add("");
                foreach (DataRow dr in dt.Rows)
                {
                    // The same formatted string goes into all three lists, so a rate loaded back
                    // as text by findInvoice_Click matches an entry only in this format.
                    st = CF.CurrencyString(dr[0]);
                    lstOpt1Rate.Items.Add(st);
                    lstOpt3Rate.Items.Add(st);
                    lstOpt4Rate.Items.Add(st);
                }
            }
            panel1.Enabled = false;
            panel2.Enabled = false;
            SaveCustomerInvoice.Enabled = false;
            printInvoice.Enabled = false;
            EditCustomInvoice.Enabled = false;
        }

        /// <summary>
        /// Starts a new invoice: it unlocks both panels, clears all fields and the InvoiceId, and
        /// enables Save. Print and Edit keep whatever state they had.
        /// </summary>
        private void AddCustomInvoice_Click(object sender, EventArgs e)
        {
            panel2.Enabled = true;
            panel1.Enabled = true;
            clearAll();
            SaveCustomerInvoice.Enabled = true;
        }

        private void EditCustomInvoice_Click(object sender, EventArgs e)
        {
            // Works only for an invoice that has been saved or found, since only those paths set
            // InvoiceId.
            if (InvoiceId != "")
            {
                panel1.Enabled = true;
                panel2.Enabled = true;
                DeleteCustomInvoice.Enabled = true;
                SaveCustomerInvoice.Enabled = true;
                printInvoice.Enabled = false;
            }
        }

        /// <summary>
        /// Prints the invoice whose id is in InvoiceId. The detail rows come from the database, not
        /// the grid, so unsaved grid edits do not appear.
        /// </summary>
        private void printInvoice_Click(object sender, EventArgs e)
        {
            // Single quotes in the id are doubled so the value stays inside the quoted literal.
            String cmdString = "Select * from CustomInvoiceDetail WHERE InvoiceId='" + InvoiceId.ToString().Replace("'", "''") + "'";
            DataTable ds;
            using (BusinessLayer bl = new BusinessLayer())
            {
                ds = bl.fillDataTable(cmdString);
            }
            // With no stored detail rows, for example before the first save, the method returns
            // without showing anything.
            if (ds == null || ds.Rows.Count <= 0)
                return;
            DataRow drSale;
            DataRow drCompany = null;
            using (BusinessLayer bl = new BusinessLayer())
            {
                // The customer is taken from the current combo selection, not from the stored
                // invoice.
                drSale = bl.getCustomer(CF.getBigIdFromListBox(cboParty));
                drCompany = bl.getCompany();
            }
            string custInfo = CF.stringOf(drSale["address"]) + "\n";
            custInfo += CF.stringOf(drSale["area"]) + "  ";
            custInfo += CF.stringOf(drSale["landmark"]) + "\n";
            custInfo += CF.stringOf(drSale["city"]) + "\n";
            custInfo += "TEL No: " + CF.stringOf(drSale["Phone1"]) + "  ";
            custInfo += "Email : " + CF.stringOf(drSale["email"]) + " \n";
            string serviceTax = CF.stringOf(drSale["ServiceTax"]).Trim();
            string vat = CF.stringOf(drSale["vat"]).Trim();
            // Each tax registration line is added only when the customer has a non-blank value for
            // it.
            if (serviceTax != "")
                custInfo += "Service Tax:" + serviceTax + " ";
            if (vat != "")
                custInfo += "VAT/CST No.:" + vat;

            List<KeyValue> Parameters = new List<KeyValue>();
            Parameters.Add(new KeyValue("Company", AppValues.CompanyName));
            Parameters.Add(new KeyValue("CompanyAddress", AppValues.htmlCompanyAddress.Replace("<br>", "\n")));
            Parameters.Add(new KeyValue("Customer", cboParty.Text + "\n" + custInfo));
            Parameters.Add(new KeyValue("Bill", txtInvoiceId.Text));
            Parameters.Add(new KeyValue("Date", dtpSaleDate.Value.ToShortDateString()));
            Parameters.Add(new KeyValue("OrderDate", dtpOrderDate.Value.ToShortDateString()));
            Parameters.Add(new KeyValue("PONumber", txtPONumber.Text));
            Parameters.Add(new KeyValue("Discount", CF.CurrencyValue(txtOpt1Value.Text).ToString()));
            Parameters.Add(new KeyValue("Opt1", txtOpt1.Text));
            Parameters.Add(new KeyValue("Opt2", txtOpt2.Text));
            Parameters.Add(new KeyValue("Opt1Value", CF.CurrencyString(txtOpt1Value.Text).ToString()));
            Parameters.Add(new KeyValue("Opt2Value", CF.CurrencyString(txtOpt2Value.Text).ToString()));
            Parameters.Add(new KeyValue("Advance", CF.CurrencyString(txtAdvance.Text).ToString()));
            // Gross is rebuilt as net plus advance because doTotal subtracted the advance to get
            // the net.
            Parameters.Add(new KeyValue("GrossAmount", CF.CurrencyString(CF.CurrencyValue(txtNetAmount.Text) + CF.CurrencyValue(txtAdvance.Text))));
            Parameters.Add(new KeyValue("NetAmount", CF.CurrencyString(txtNetAmount.Text).ToString()));
            Parameters.Add(new KeyValue("Opt3", txtOpt3.Text));
            Parameters.Add(new KeyValue("Opt4", txtOpt4.Text));
            Parameters.Add(new KeyValue("Opt3Value", CF.CurrencyString(txtOpt3Value.Text)));
            Parameters.Add(new KeyValue("Opt4Value", CF.CurrencyString(txtOpt4Value.Text)));
            Parameters.Add(new KeyValue("Opt1Rate", CF.CurrencyString(lstOpt1Rate.Text) + "%"));
            Parameters.Add(new KeyValue("Opt3Rate", CF.CurrencyString(lstOpt3Rate.Text) + "%"));
            Parameters.Add(new KeyValue("Opt4Rate", CF.CurrencyString(lstOpt4Rate.Text) + "%"));
            // The net amount is converted to a whole number before CF.rupees turns it into words.
            Parameters.Add(new KeyValue("AmountWords", "Rupees " + CF.rupees(CF.longOf(CF.CurrencyValue(txtNetAmount.Text)))));
            Parameters.Add(new KeyValue("TaxInfo", CF.stringOf(drCompany["TaxInfo1"]) + "\n" + CF.stringOf(drCompany["TaxInfo2"]) + "\n" + CF.stringOf(drCompany["TaxInfo3"])));
            // The logo parameter is added only when the file exists in the application folder, so
            // the report gets no image path otherwise.
            string logo = AppValues.AppPath + "\\customlogo.jpg";
            if (File.Exists(logo))
                Parameters.Add(new KeyValue("imgPath", "file:///" + logo));

            // The detail table is handed to the report under the dataset name that
            // rptCustomInvoice.rdlc expects, together with the header parameters built above.
            frmReportViewer f1 = new frmReportViewer("ServiceCentre.rptCustomInvoice.rdlc", "AccDataSet_dtCustomInvoiceDetail", ds, Parameters, true);
            f1.Show();
        }

        /// <summary>
        /// Shared by the advance box and the four option value boxes, so typing in any of them
        /// refreshes the net amount.
        /// </summary>
        private void txtDisc_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        /// <summary>
        /// Clears the form first, so cancelling the browser or choosing nothing leaves an empty
        /// form with InvoiceId blank.
        /// </summary>
        private void findInvoice_Click(object sender, EventArgs e)
        {
            clearAll();
            mtDynamicBrowser b = new mtDynamicBrowser("Select Invoice", "Select InvoiceId,Ref1,InvoiceDate From CustomInvoice order by InvoiceId Desc");
            b.ShowDialog();
            if (CF.stringOf(b.SelectedValue1) == "")
                return;
            //fill data
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataRow drInvoice = null;
                drInvoice = bl.getCustomInvoice(CF.stringOf(b.SelectedValue1));
                if (drInvoice != null)
                {
                    InvoiceId = CF.stringOf(drInvoice["InvoiceId"]);
                    // Header fields are copied straight from the stored invoice row. Panel Enabled
                    // states are left as they were, so a locked form stays locked until Edit.
                    dtpSaleDate.Value = CF.dateTimeOf(drInvoice["InvoiceDate"]);
                    dtpOrderDate.Value = CF.dateTimeOf(drInvoice["OrderDate"]);
                    txtInvoiceId.Text = InvoiceId.ToString();
                    txtOpt1.Text = CF.stringOf(drInvoice["Opt1"]);
                    txtOpt2.Text = CF.stringOf(drInvoice["Opt2"]);
                    txtOpt1Value.Text = CF.CurrencyString(drInvoice["Opt1Value"]);
                    txtOpt2Value.Text = CF.CurrencyString(drInvoice["Opt2Value"]);
                    txtAdvance.Text = CF.CurrencyString(drInvoice["Advance"]);
                    txtRefId.Text = CF.stringOf(drInvoice["Ref1"]);
                    txtPONumber.Text = CF.stringOf(drInvoice["PONumber"]);
                    txtOpt3.Text = CF.stringOf(drInvoice["Opt3"]);
                    txtOpt4.Text = CF.stringOf(drInvoice["Opt4"]);
                    txtOpt3Value.Text = CF.CurrencyString(drInvoice["Opt3Value"]);
                    txtOpt4Value.Text = CF.CurrencyString(drInvoice["Opt4Value"]);
                    // Setting Text on these drop-down lists selects the entry with matching text;
                    // a stored rate with no matching entry leaves no rate selected.
                    lstOpt1Rate.Text = CF.CurrencyString(drInvoice["Opt1Rate"]);
                    lstOpt3Rate.Text = CF.CurrencyString(drInvoice["Opt3Rate"]);
                    lstOpt4Rate.Text = CF.CurrencyString(drInvoice["Opt4Rate"]);
                    // The customer is selected by matching its name in the combo, after looking it
                    // up by the stored id.
                    cboParty.Text = CF.stringOf(bl.getCustomer(CF.longOf(drInvoice["CustomerId"]))["CustomerName"]);
                    // This second assignment replaces the Opt1Value set a few lines above with the
                    // stored Discount value.
                    txtOpt1Value.Text = CF.CurrencyString(drInvoice["Discount"]);
                    //for rows
                    DataTable dt = bl.getCustomInvoiceDetail(txtInvoiceId.Text);
                    int i;
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Detail rows are inserted before the blank row that clearAll left in the
                        // grid, so the blank entry row stays last.
                        i = dgItems.Rows.Count - 1;
                        dgItems.Rows.Insert(i, 1);
                        dgItems["Product", i].Value = CF.stringOf(dr["Description"]);
                        dgItems["Unit", i].Value = CF.stringOf(dr["Unit"]);
                        dgItems["Qty", i].Value = CF.CurrencyString(dr["Qty"].ToString());
                        dgItems["Rate", i].Value = CF.CurrencyString(dr["Rate"].ToString());
                        dgItems["Tax", i].Value = CF.CurrencyString(dr["Tax"].ToString());
                        dgItems["Amount", i].Value = CF.CurrencyString(dr["Amount"].ToString());
                    }
                    // The blank row left at the end becomes the current row, so the next commit
                    // appends a new line.
                    CurRow = dgItems.Rows.Count - 1;
                    // doTotal recomputes Opt1, Opt3 and Opt4 values from the loaded rates and grid
                    // amounts, so the values read from the invoice row are replaced by freshly
                    // computed ones.
                    doTotal();
                    printInvoice.Enabled = true;
                    EditCustomInvoice.Enabled = true;
                }
            }
        }


        /// <summary>
        /// Deletes the invoice whose id is shown in txtInvoiceId after confirmation. On success it
        /// only locks the form and disables every action, leaving the deleted invoice's data
        /// visible. A failed delete shows nothing and changes nothing.
        /// </summary>
        private void DeleteCustomInvoice_Click(object sender, EventArgs e)
        {
            if (BusinessLayer.confirmDelete())
            {
                using (BusinessLayer cf = new BusinessLayer())
                {
                    if (cf.deleteCustomInvoice(txtInvoiceId.Text))
                    {
                        BusinessLayer.showMessageExclamation("Invoice deleted successfully");
                        panel1.Enabled = false;
                        panel2.Enabled = false;
                        SaveCustomerInvoice.Enabled = false;
                        printInvoice.Enabled = false;
                        EditCustomInvoice.Enabled = false;
                        DeleteCustomInvoice.Enabled = false;
                    }
                }
            }
            return;
        }
    }
}
