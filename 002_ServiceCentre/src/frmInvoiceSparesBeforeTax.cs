/*
 * Runs a spare-parts invoice entry screen: line items are keyed into one entry strip above a
 * read-only grid, written into the grid row being edited, and totalled into gross, tax, discount,
 * round-off and net amounts. The constructor chosen decides the mode. A job or contract opens the
 * form for that customer and loads its invoice when the form loads, while the parameterless
 * constructor shows a customer picker plus New and Find buttons and starts from a cleared form.
 * The grid holds the line items that are passed by reference to the save call. doTotal rebuilds
 * the per-rate tax split that printing reads, so the totals must be computed before an invoice is
 * printed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using ServiceCentre.CrystalReport;
namespace ServiceCentre
{
    public partial class frmInvoiceSparesBeforeTax : Form
    {
        #region Declaration
        /// <summary>
        /// The customer the invoice belongs to. Job and contract callers set it in the constructor,
        /// and SaveRecord replaces it from the picker when the picker is shown.
        /// </summary>
        private long CustomerId = 0;
        private long CompanyId = 0;
        private long JobId = 0;
        private long ContractId = 0;
        /// <summary>
        /// Id of the loaded or saved invoice. It is 0 until loadRecord or a save fills it, and the
        /// save call can change it because it is passed by reference.
        /// </summary>
        private long InvoiceId = 0;
        /// <summary>
        /// Set by ValidateData from the spare invoice id box once that id has been checked.
        /// </summary>
        private long spareinvoice = 0;
        private DataTable drSpareInvoice;
        /// <summary>
        /// Selects how loadRecord finds the invoice: "JOB" reads it by JobId, and any other value
        /// reads it by customer and contract. It also decides whether the job id label and box stay
        /// visible.
        /// </summary>
        private String InvoiceDetailType = "JOB";
        /// <summary>
        /// Only gates the out-of-stock prompt in validateRow.
        /// </summary>
        private Boolean addNew = true;
        /// <summary>
        /// Material code of the product in the entry strip. It is set when the product box loses
        /// focus and cleared when it gains focus, and validateRow rejects a row while it is empty.
        /// </summary>
        private String currentProdCode = "";
        /// <summary>
        /// Source grid for btnFillJobDetail_Click. Cell 0 is read as the description, cell 1 as the
        /// quantity, cell 2 as the "YES" flag and cell 3 as the material code.
        /// </summary>
        public DataGridView Materials;
        /// <summary>
        /// Index of the grid row the entry strip edits. btnUpdateRow_Click writes into this row and
        /// showRow reads from it.
        /// </summary>
        private int CurRow = 0;
        private int NewRow = 0;
        private float CurrentQty = 0;
        /// <summary>
        /// Maps a tax percentage to the total tax at that rate. doTotal rebuilds it and
        /// printInvoice_Click reads it, so it is null until doTotal has run once.
        /// </summary>
        private Dictionary<float,float> dicTaxSplitUp;
        #endregion
        /// <summary>
        /// Standalone mode: shows the customer picker and the New and Find buttons, and hides the
        /// job reference. Because the picker's visibility is set here, Load later clears the form
        /// instead of loading a record, and SaveRecord takes the customer from the picker.
        /// </summary>
        public frmInvoiceSparesBeforeTax()
        {
            init();
            txtSpareID.Visible = false;
            lblSpareID.Visible = false;
            lblCustomer.Visible = true;
            cboCustomer.Visible = true;

            btnNewInvoice.Visible = true;
            btnFindInvoice.Visible = true;
            lblRefNum.Visible = false;
            txtRefId.Visible = false;
        }
        /// <summary>
        /// Job mode: Load later finds the invoice by this job id, because InvoiceDetailType keeps
        /// its default of "JOB".
        /// </summary>
        public frmInvoiceSparesBeforeTax(long pCustomerId, long pJobId)
        {
            init();
            CustomerId = pCustomerId;
            JobId = pJobId;
        }
        /// <summary>
        /// Contract mode: an empty type string keeps the "JOB" default, so loadRecord would then
        /// search by JobId, which this constructor leaves at 0.
        /// </summary>
        public frmInvoiceSparesBeforeTax(long pCustomerId, long pContractId, String pInvoiceDetailType)
        {
            init();
            CustomerId = pCustomerId;
            ContractId = pContractId;
            if (pInvoiceDetailType != "")
            {
                InvoiceDetailType = pInvoiceDetailType;
            }
        }

        /// <summary>
        /// Shared setup for all three constructors. It builds the designer controls, then hooks the
        /// Enter-key focus chain and the tax and serial-count handlers that the designer does not
        /// wire.
        /// </summary>
        private void init()
        {
            InitializeComponent();
            txtRefId.KeyUp += new KeyEventHandler(Navigate);
            cboProduct.KeyUp += new KeyEventHandler(Navigate);
            txtQty.KeyUp += new KeyEventHandler(Navigate);
            txtRate.KeyUp += new KeyEventHandler(Navigate);
            txtAmount.KeyUp += new KeyEventHandler(Navigate);
            dtpSaleDate.KeyUp += new KeyEventHandler(Navigate);
            lstTax.LostFocus += new EventHandler(lstTax_LostFocus);
            lstTax.KeyUp += new KeyEventHandler(Navigate);
            txtSerialCount.KeyUp += new KeyEventHandler(txtSerialCount_KeyUp);
        }
        /// <summary>
        /// Recomputes the pre-tax rate when the user leaves the tax list, because a different tax
        /// percentage changes the rate for the same inclusive amount.
        /// </summary>
        void lstTax_LostFocus(object sender, EventArgs e)
        {
            calcRowAmt();
        }
        /// <summary>
        /// Moves focus forward on Enter only, using the sender's control name. The keyed path runs
        /// date, product, quantity, serial count, amount and then the update button. Rate leads to
        /// the tax list, and the tax list leads to amount.
        /// </summary>
        private void Navigate(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            switch (((Control)sender).Name)
            {
                case "dtpSaleDate":
                    cboProduct.Focus();
                    break;
                case "cboProduct":
                    txtQty.Focus();
                    break;
                case "txtQty":
                    txtSerialCount.Focus();
                    break;
                case "txtSerialCount":
                    txtAmount.Focus();
                    break;
                case "txtRate":
                    lstTax.Focus();
                    break;
                case "lstTax":
                    txtAmount.Focus();
                    break;
                case "txtAmount":
                    btnUpdateRow.Focus();
                    break;
            }
        }
        /// <summary>
        /// Copies the entry strip into grid row CurRow after validateRow passes. When CurRow is the
        /// last row, a blank row is added and made current, so the grid always ends with an empty
        /// row ready for the next item. For example, with only the blank row 0, Rows.Count - 1
        /// equals 0 equals CurRow, so row 1 is added and becomes CurRow.
        /// </summary>
        private void btnUpdateRow_Click(object sender, EventArgs e)
        {
            if (!validateRow())
                return;
            
            dgItems["Product", CurRow].Value = cboProduct.Text;
            dgItems["Qty", CurRow].Value = CF.CurrencyString( txtQty.Text);
            dgItems["Serials", CurRow].Value = txtSerials.Text;
            dgItems["SerialsCount", CurRow].Value = txtSerialCount.Text;
            dgItems["Rate", CurRow].Value =  CF.CurrencyString(txtRate.Text);
            dgItems["Tax", CurRow].Value = CF.CurrencyString(lstTax.Text);
            dgItems["Amount", CurRow].Value =  CF.CurrencyString(txtAmount.Text);
            // The hidden prodcode column carries the material code into the save and is what
            // identifies the item there.
            dgItems["prodcode", CurRow].Value = currentProdCode;
            // The unit column exists only when setupGrid added it under the same setting, so
            // writing it without this check would fail on a missing column.
            if (ClientConfiguration.ShowQuantityUnit)
            {
                dgItems["unit", CurRow].Value= CF.stringOf(lstUnit.Text);
            }
            if (dgItems.Rows.Count - 1 == CurRow)
            {
                NewRow = dgItems.Rows.Add();
                dgItems.Rows[NewRow].Selected = true;
                CurRow = NewRow;
                showRow(CurRow);
                cboProduct.Focus();
            }
            // Totals are refreshed after every row update so the net amount and the tax split
            // match the grid.
            doTotal();
            cboProduct.Focus();
        }
        /// <summary>
        /// Checks the entry strip before it is written to the grid. The product, product code and
        /// quantity checks return false at once. The amount, serial and stock checks only clear the
        /// flag, so later checks still run and can each show their own message.
        /// </summary>
        private bool validateRow()
        {
            var Validated = true;
            if (cboProduct.Text == "")
            {
                BusinessLayer.showMessageExclamation("Select Product or Description....");
                cboProduct.Focus();
                return false;
            }
            if (currentProdCode == "")
            {
                BusinessLayer.showMessageExclamation("Invalid Product....");
                cboProduct.Focus();
                return false;
            }
            if (CF.CurrencyValue(txtQty.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Quantity should not be 0....");
                txtQty.Focus();
                return false;
            }
            if (CF.CurrencyValue(txtAmount.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Amount should not be 0....");
                txtAmount.Focus();
                Validated = false;
            }
            using (BusinessLayer objBL = new BusinessLayer())
            {
                // A serial-tracked material needs a whole quantity above 0 and a serial count
                // equal to it. For example, quantity 3 with 2 serials entered fails.
                if (objBL.checkMaterialHasSerial(CF.getCodeFromListBox(cboProduct)))
                {
                    if (CF.intOf(txtQty.Text) <= 0 || CF.intOf(txtSerialCount.Text) != CF.intOf(txtQty.Text))
                    {
                        BusinessLayer.showMessageExclamation("Qty is 0 or Serial numbers not entered for required quantity");
                        txtQty.Focus();
                        Validated = false;
                    }
                }
                // Stock is checked only while addNew is set and the quantity is positive. A
                // shortfall asks Yes/No, and only No blocks the row.
                if (addNew && CF.intOf(txtQty.Text) > 0)
                {
                    if (objBL.getMaterialQtyInStore(CF.getCodeFromListBox(cboProduct)) < CF.intOf(txtQty.Text))
                    {
                        if (MessageBox.Show(this, "Material Out of Stock, Are you sure to continue.", "Confirm", MessageBoxButtons.YesNo) == DialogResult.No)
                        {
                            txtQty.Focus();
                            Validated = false;
                        }
                    }
                }
            }
            return Validated;
        }
        /// <summary>
        /// Builds the item columns in code and sizes each one to the entry control above it, so
        /// grid columns line up under the inputs. It must run before any method that addresses
        /// columns by name, which is why Load calls it first.
        /// </summary>
        private void setupGrid()
        {
            dgItems.Rows.Clear();

            dgItems.Columns.Add("Product", "Product");
            if (ClientConfiguration.ShowQuantityUnit)
            {
                dgItems.Columns.Add("unit", "unit");
                lblUnit.Visible = true;
                lstUnit.Visible = true;
            }
            dgItems.Columns.Add("Qty", "Qty");
            dgItems.Columns.Add("Serials", "Serials");
            dgItems.Columns.Add("SerialsCount", "SerialsCount");
            dgItems.Columns.Add("Rate", "Rate");
            dgItems.Columns.Add("Tax", "Tax");
            dgItems.Columns.Add("Amount", "Amt");
            dgItems.Columns.Add("prodcode", "prodcode");
            // Without units, the product box is 287 wide and its column is 285. With units, the
            // product box narrows to 237, the unit list is placed right after it at 50 wide, and
            // their columns become 235 and 48.
            cboProduct.Width = 287;
            dgItems.Columns["Product"].Width = cboProduct.Width - 2;
            if (ClientConfiguration.ShowQuantityUnit)
            {
                cboProduct.Width = 237;
                lstUnit.Left = cboProduct.Left+ cboProduct.Width-2;
                lstUnit.Width = 50;
                dgItems.Columns["Product"].Width = cboProduct.Width - 2;
                dgItems.Columns["unit"].Width =  lstUnit.Width - 2;
                lstUnit.Visible = true;
                lblUnit.Visible = true;
            }
            dgItems.Columns["Qty"].Width = txtQty.Width - 1;
            dgItems.Columns["SerialsCount"].Width = txtSerialCount.Width - 1;
            dgItems.Columns["Rate"].Width = txtRate.Width - 1;
            dgItems.Columns["Tax"].Width = lstTax.Width - 1;
            dgItems.Columns["Amount"].Width = txtAmount.Width - 2;
            // prodcode and the full serial text stay hidden, and only the serial count is shown.
            dgItems.Columns["prodcode"].Visible = false;
            dgItems.Columns["Serials"].Visible = false;
            dgItems.Columns["SerialsCount"].Visible = true;
            
            dgItems.Columns["Product"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The grid starts with one blank row, which becomes the first row edited.
            CurRow = dgItems.Rows.Add();
        }
        /// <summary>
        /// Loads a grid row back into the entry strip. A negative index means the current row.
        /// Numeric cells pass through CF.CurrencyString for display.
        /// </summary>
        private void showRow(int i)
        {
            if (i < 0) i = CurRow;
            if (dgItems["Product", i].Value != null)
                cboProduct.Text = dgItems["Product", i].Value.ToString();
            else
                cboProduct.Text = "";
            txtQty.Text = CF.CurrencyString(dgItems["Qty", i].Value);
            txtRate.Text = CF.CurrencyString(dgItems["Rate", i].Value);
            lstTax.Text = CF.CurrencyString(dgItems["Tax", i].Value);
            txtAmount.Text = CF.CurrencyString(dgItems["Amount", i].Value);
            txtSerials.Text = CF.stringOf(dgItems["Serials", CurRow].Value);
            txtSerialCount.Text = CF.stringOf(dgItems["SerialsCount", CurRow].Value);
            
            if (ClientConfiguration.ShowQuantityUnit)
            {
                lstUnit.Text = CF.stringOf(dgItems["unit",i].Value);

            }
        }
        /// <summary>
        /// Resets the header, the entry strip, the totals and the ids. The grid is left with a
        /// single blank row as CurRow, and CustomerId, InvoiceId, ContractId and JobId go back to
        /// 0, so the next save call receives zero ids.
        /// </summary>
        private void clearAll()
        {
            dtpSaleDate.Value = DateTime.Now;
            txtRefId.Text = "";
            txtInvoiceId.Text = "";
            txtQty.Text = "";
            txtRate.Text = "";
            txtAmount.Text = "";
            txtDisc.Text = "";
            txtOther.Text = "";
            txtNetAmount.Text = "";

            currentProdCode = "";
            CurrentQty = 0;
            txtGrossAmt.Text = "";
            txtTax.Text = "";
            dgItems.Rows.Clear();
            CurRow = dgItems.Rows.Add();
            txtDeliveryAddress.Text = "";
            txtDCNumber.Text = "";
            CustomerId = 0;
            InvoiceId = 0;
            ContractId = 0;
            JobId = 0;
        }
        /// <summary>
        /// Derives the pre-tax unit rate from the tax-inclusive line amount. For example, amount
        /// 590, quantity 5 and tax 18 give rowAmt 118 and taxPer 118, so the rate is 118 * 100 /
        /// 118 = 100. When the per-unit amount comes out 0, the rate is left as it was.
        /// </summary>
        private void calcRowAmt()
        {
            float rowAmt = CF.CurrencyValue(txtAmount.Text) / CF.CurrencyValue(txtQty.Text);
            if (rowAmt == 0) return;
            float taxPer = 100 + CF.CurrencyValue(lstTax.Text);
            if (taxPer > 0)
            {
                float rate = (((rowAmt * 100) / taxPer));
                txtRate.Text = CF.CurrencyString(rate);
            }
        }
        /// <summary>
        /// Recomputes every total from the grid. The gross is the sum of Rate times Qty over all
        /// rows, including the trailing blank row, which adds 0. The net is gross plus tax minus
        /// discount plus round-off, read back from the text boxes. For example, gross 700, tax 126,
        /// discount 10 and round-off 0.5 give a net of 816.5.
        /// </summary>
        private void doTotal()
        {
            dicTaxSplitUp = new Dictionary<float, float>();
            int i;
            float rate = 0;
            float tax = 0;
            for (i = 0; i < dgItems.Rows.Count; i++)
            {
                float taxRate = CF.CurrencyValue(dgItems["Tax", i].Value);
                float rowRate = CF.CurrencyValue(dgItems["Rate", i].Value) * CF.CurrencyValue(dgItems["Qty", i].Value);
                rate += rowRate;

                if (taxRate > 0)
                {
                    // Row tax is Rate times Qty times the tax percentage over 100. Rows of 500
                    // and 200 (rate times quantity), both at 18%, add 90 and 36, so key 18 holds 126.
                    tax += ((rowRate * taxRate) / 100);
                    if (dicTaxSplitUp.ContainsKey(taxRate))
                        dicTaxSplitUp[taxRate] = dicTaxSplitUp[taxRate] + ((rowRate * taxRate) / 100);
                    else
                        dicTaxSplitUp.Add(taxRate, ((rowRate * taxRate) / 100));
                }
            }
            // Pads the split with zero entries under keys -1, -2 and -3 until it holds at least
            // three entries. One real rate gets -1 and -2 added, and none gets all three.
            // printInvoice_Click skips keys that are not positive.
            if (dicTaxSplitUp.Count < 3) dicTaxSplitUp.Add(-1, 0);
            if (dicTaxSplitUp.Count < 3) dicTaxSplitUp.Add(-2, 0);
            if (dicTaxSplitUp.Count < 3) dicTaxSplitUp.Add(-3, 0);

            // These text boxes have TextChanged wired back to doTotal, so this call re-enters
            // once. The nested pass writes the same text, so no further change event follows.
            txtTaxTotalAmount.Text = CF.CurrencyString(tax);
            txtTax.Text = txtTaxTotalAmount.Text;
            txtGrossAmt.Text = CF.CurrencyString(rate);
            // The tax is added back from its formatted text, so the net uses the displayed rounded
            // tax, not the raw float.
            rate += CF.CurrencyValue(txtTaxTotalAmount.Text);
            rate -= CF.CurrencyValue(txtDisc.Text);
            rate += CF.CurrencyValue(txtOther.Text);
            txtNetAmount.Text = CF.CurrencyString(rate);
        }
        /// <summary>
        /// Saves after ValidateData and the user's confirmation. The stored amount is the sum of
        /// the grid's Amount column, which is tax-inclusive, while the tax, discount, round-off and
        /// net are taken from the total boxes.
        /// </summary>
        private void SaveRecord()
        {
            if (!ValidateData())
                return;
            if (!BusinessLayer.confirmSave())
            {
                return;
            }
            int i;
            float rate = 0;
            for (i = 0; i < dgItems.Rows.Count; i++)
            {
                rate += CF.CurrencyValue(dgItems["Amount", i].Value);
            }
            // The customer comes from the customer picker when it is shown; otherwise it is the
            // one the job or contract opened the form with.
            if (cboCustomer.Visible)
            {
                CustomerId = CF.getBigIdFromListBox(cboCustomer);
            }
            using (BusinessLayer objBL = new BusinessLayer())
            {

                // The DC and invoice numbers go in by reference, and the save call can return the
                // numbers it assigned.
                string dcNumber = txtDCNumber.Text;
                string invoiceNumber = "";
                if (txtInvoiceId.Text != "")
                {
                    invoiceNumber = txtInvoiceId.Text;
                }
                    if (objBL.updateCustomerInvoiceSparesOld(ref InvoiceId, JobId, CustomerId, CompanyId, ContractId, dtpSaleDate.Value, rate, CF.CurrencyValue(txtDisc.Text), CF.CurrencyValue(txtTax.Text), CF.CurrencyValue(txtOther.Text), CF.CurrencyValue(txtNetAmount.Text), txtReference.Text, ref dgItems, CF.getIdFromListBox(cboParty), txtDeliveryAddress.Text, ref dcNumber, ref invoiceNumber))
                    {
                        // A returned invoice number is shown in preference to the numeric id.
                        if (invoiceNumber != "")
                            txtInvoiceId.Text = invoiceNumber;
                        else
                            txtInvoiceId.Text = InvoiceId.ToString();
                        txtDCNumber.Text = dcNumber;
                        // After a successful save, both panels are locked and Save is disabled
                        // until Edit or New unlocks them, while Print becomes available.
                        SaveCustomerInvoice.Enabled = false;
                        printInvoice.Enabled = true;
                        panel1.Enabled = false;
                        panel2.Enabled = false;

                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("Unable to save record.");
                    }
                    // The DC number returned by the save call is shown whether the save succeeded
                    // or not.
                    txtDCNumber.Text = dcNumber;
            }
        }
        /// <summary>
        /// Validation runs only while the spare invoice id box is visible and no spare invoice row
        /// is held. In that case the entered id must not already exist, and it is then stored in
        /// spareinvoice. In every other case the data passes.
        /// </summary>
        private bool ValidateData()
        {
            bool Validated = true;
            if (txtSpareID.Visible == true)
            {
            using (BusinessLayer objBL = new BusinessLayer())
            {
                if (drSpareInvoice == null)
                {

                        if (!objBL.CheckSpareId(txtSpareID.Text))
                    {
                        spareinvoice = CF.longOf(txtSpareID.Text);
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("SpareInvoiceId Already Exist...!");
                        txtSpareID.Focus();
                        return false;
                    }
                    return true;
                }
                    }
            }
            return Validated;
        }
        /// <summary>
        /// Following the grid's current row keeps CurRow and the entry strip in step with what the
        /// user clicks.
        /// </summary>
        private void dgItems_SelectionChanged(object sender, EventArgs e)
        {
            if (dgItems.CurrentRow == null) return;
            CurRow = dgItems.CurrentRow.Index;
            showRow(CurRow);
        }
        /// <summary>
        /// A new quantity changes the per-unit amount, so the rate is recomputed.
        /// </summary>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        private void txtRate_TextChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Also wired to the tax box in the designer, so changing round-off or tax refreshes the
        /// net amount.
        /// </summary>
        private void txtOther_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }
        /// <summary>
        /// Defaults the line amount to the material cost of the chosen code. That assignment fires
        /// txtAmount_TextChanged and so recomputes the rate. The product code is recorded only when
        /// a product is selected.
        /// </summary>
        private void cboProduct_LostFocus(object sender, EventArgs e)
        {
            using (BusinessLayer objBL = new BusinessLayer())
            {
                txtAmount.Text = CF.CurrencyString(objBL.getMaterialCost(CF.getCodeFromListBox(cboProduct)));
            }
            if (cboProduct.Text != "")
            {
                currentProdCode = CF.getCodeFromListBox(cboProduct);
            }
        }

        /// <summary>
        /// Clearing the code on entry means leaving the box with no product keeps it empty, so
        /// validateRow rejects the row.
        /// </summary>
        private void cboProduct_GotFocus(object sender, EventArgs e)
        {
            currentProdCode = "";
            CurrentQty = 0;
        }
        private void tlNew_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Builds the grid, fills the lookups and then chooses the starting state. In job or
        /// contract mode, where the picker is hidden, the invoice is loaded; in standalone mode the
        /// form is cleared for a new entry.
        /// </summary>
        private void frmInvoiceSparesBeforeTax_Load(object sender, EventArgs e)
        {
            setupGrid();
            txtDeliveryAddress.Visible = true;
            lblDeliveryAt.Visible = true;
            printInvoice.Visible = true;
            btnPrintDC.Visible = true;
            PriceListView.Visible = true;
            lblRefNum.Text = "Job Id : ";
            txtRefId.Text = JobId.ToString();
            if (InvoiceDetailType != "JOB")
            {
                lblRefNum.Visible = false;
                txtRefId.Visible = false;
            }
            label2.Text = "Company";
            using (BusinessLayer objBL = new BusinessLayer())
            {
                // Companies are fixed at indexes 1 to 3. Each index is the list value, and
                // loadRecord reads it back from Ref2.
                for (int i = 1; i <= 3; i++)
                {
                    DataRow dr = objBL.getCompanyData(i);
                    cboParty.Items.Add(new ListBoxVal(CF.stringOf(dr["Company"]), i));
                }
                objBL.fillComboBox("SELECT Rate From MasterTax (NOLOCK) Order by Rate", lstTax);
                objBL.fillComboBox("SELECT description From g_units (NOLOCK) Order by description", lstUnit);
                btnCustomer.Visible = false;
                if (cboCustomer.Visible)
                {
                    btnCustomer.Visible = true;
                    DataSet drCustomer = new DataSet();
                    objBL.getCustomerDS(ref drCustomer);
                    // A blank entry with id 0 comes first so that no customer can be chosen.
                    cboCustomer.Items.Add(new ListBoxBigId("",0));
                    if (drCustomer != null)
                    {
                        if (drCustomer.Tables.Count > 0)
                        {
                            foreach (DataRow dr in drCustomer.Tables[0].Rows)
                            {
                                cboCustomer.Items.Add(new ListBoxBigId(CF.stringOf(dr["CustomerName"]), CF.longOf(dr["CustCode"])));
                            }
                        }
                    }
                }
                DataTable dt = objBL.getMaterialsAndProductsDT();
                // A blank product entry comes first. The list is sorted after filling, so the
                // blank entry sorts to the top.
                cboProduct.Items.Add(new ListBoxValStr("", ""));
                foreach (DataRow dr in dt.Rows)
                {
                    cboProduct.Items.Add(new ListBoxValStr(dr["Description"].ToString(), dr["MatCode"].ToString()));
                }
                cboProduct.Sorted = true;
                cboProduct.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            // The job reference and invoice number are display-only here, because the save call
            // returns them.
            txtRefId.ReadOnly = true;
            txtInvoiceId.ReadOnly = true;
            if (cboCustomer.Visible == false)
                loadRecord();
            else
                clearAll();
        }

        private void frmInvoiceSparesBeforeTax_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void cboEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboParty.Text = "";
        }
        /// <summary>
        /// Finds the invoice by job or by contract when a customer is known, and otherwise by
        /// InvoiceId, which Find sets. It fills the header and appends the saved lines to the grid
        /// after whatever rows it already holds, then calls doTotal to rebuild the totals and the
        /// tax split that printing needs.
        /// </summary>
        private void loadRecord()
        {
            using (BusinessLayer objBL = new BusinessLayer())
            {
                DataRow drInvoice = null;
                if (CustomerId > 0)
                {
                    if (InvoiceDetailType == "JOB")
                    {
                        drInvoice = objBL.getInvoice(JobId, eInvoiceType.CustomerSpares);
                    }
                    else
                    {
                        drInvoice = objBL.getCustomerContractInvoice(CustomerId, ContractId);
                    }
                }
                else
                {
                    drInvoice = objBL.getInvoiceById(InvoiceId);
                }
                if (drInvoice != null)
                {
                    InvoiceId = CF.longOf(drInvoice["InvoiceId"]);
                    string InvoiceNumber = CF.stringOf(drInvoice["InvoiceNumber"]);
                    if (InvoiceNumber != "")
                        txtInvoiceId.Text = InvoiceNumber;
                    else 
                        txtInvoiceId.Text = InvoiceId.ToString();
                    txtDCNumber.Text = CF.stringOf(drInvoice["DCNumber"]);
                    if (cboCustomer.Visible)
                    {
                        CustomerId = CF.longOf(drInvoice["CustomerId"]);
                        DataRow cust = objBL.getCustomer(CustomerId);
                        cboCustomer.Text = CF.stringOf(cust["CustomerName"]);
                    }
                    if (txtSpareID.Visible)
                    {
                        txtSpareID.Text = CF.stringOf(drInvoice["SpareInvoiceId"]);
                    }

                    txtGrossAmt.Text = CF.CurrencyString(drInvoice["Amount"]);
                    dtpSaleDate.Value = CF.dateTimeOf(drInvoice["InvoiceDate"]);
                    txtDisc.Text = CF.CurrencyString(drInvoice["Discount"]);
                    txtOther.Text = CF.CurrencyString(drInvoice["Others"]);
                    if (txtTax.Visible)
                        txtTax.Text = CF.CurrencyString(drInvoice["Tax"]);
                    txtReference.Text = CF.stringOf(drInvoice["Ref1"]);
                    txtDeliveryAddress.Text = CF.stringOf(drInvoice["DeliveryAddress"]);
                    // Ref2 holds the company index. A value below 1 falls back to company 1, so
                    // the lookup always asks for 1 or higher.
                    int CompanyId = CF.intOf(drInvoice["Ref2"]);
                    if (CompanyId < 1)
                        CompanyId = 1;
                    DataRow drCompany = objBL.getCompanyData(CompanyId);
                    cboParty.Text = CF.stringOf(drCompany["Company"]);
                    DataTable drTab = objBL.getInvoiceDetail(InvoiceId, eInvoiceType.CustomerSpares);
                    int row;
                    foreach (DataRow dr in drTab.Rows)
                    {
                        row = dgItems.Rows.Add();
                        dgItems["Product", row].Value = CF.stringOf(dr["Description"]);
                        dgItems["prodcode", row].Value = CF.stringOf(dr["ItemCode"]);
                        dgItems["Qty", row].Value = CF.CurrencyString(dr["Qty"].ToString());
                        dgItems["Rate", row].Value = CF.CurrencyString(dr["Rate"].ToString());
                        dgItems["Amount", row].Value = CF.CurrencyString(dr["Amount"].ToString());
                        dgItems["Tax", row].Value = CF.CurrencyString(dr["Tax"].ToString());
                        if (ClientConfiguration.ShowQuantityUnit)
                        {
                            dgItems["unit", row].Value=CF.stringOf(dr["unit"]);
                        }
                    }
                }
            }
            doTotal();
        }

        private void dtpSaleDate_ValueChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Rebuilds the grid from Materials rows whose flag cell is "YES". Each rate is looked up
        /// as material cost and the amount is quantity times cost, so quantity 2 at cost 150 gives
        /// 300.
        /// </summary>
        private void btnFillJobDetail_Click(object sender, EventArgs e)
        {
            using (BusinessLayer objBL = new BusinessLayer())
            {
                dgItems.Rows.Clear();
                Object[] row;
                foreach (DataGridViewRow dr in Materials.Rows)
                {
                    if (CF.stringOf(dr.Cells[2].Value) == "YES")
                    {
                        row = new Object[5];
                        row[0] = dr.Cells[0].Value.ToString();
                        row[1] = dr.Cells[1].Value.ToString();
                        row[2] = objBL.getMaterialCost(dr.Cells[3].Value.ToString());
                        row[3] = CF.CurrencyValue(row[1]) * CF.CurrencyValue(row[2]);
                        row[4] = dr.Cells[3].Value.ToString();
                        int n = dgItems.Rows.Add();
                        dgItems["Product", n].Value = row[0];
                        dgItems["Qty", n].Value = row[1];
                        dgItems["Rate", n].Value = row[2];
                        dgItems["Amount", n].Value = row[3];
                        dgItems["prodcode", n].Value = row[4];
                    }
                }
                doTotal();
            }
        }
        /// <summary>
        /// Also wired in the designer to the hidden gross and tax-total boxes, which doTotal itself
        /// writes.
        /// </summary>
        private void txtDisc_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }
        private void textBox3_TextChanged(object sender, EventArgs e)
        {

        }

        private void SaveCustomerInvoice_Click(object sender, EventArgs e)
        {
            SaveRecord();
        }
        /// <summary>
        /// Only a Yes answer deletes. No and Cancel both leave the invoice. The form closes after a
        /// successful delete and stays open on failure.
        /// </summary>
        private void DeleteInvoice_Click(object sender, EventArgs e)
        {
            DialogResult response = MessageBox.Show("Are you sure to delete the selected record.", "Confirmation", MessageBoxButtons.YesNoCancel);
            if (response == DialogResult.Yes)
            {
                using (BusinessLayer objBL = new BusinessLayer())
                {
                    if (objBL.deleteCustomerInvoice(InvoiceId, eInvoiceType.CustomerSparesNoJob))
                    {
                        this.Close();
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("Unable to delete selected record.");
                    }
                }
            }
        }

        private void cboProduct_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Builds the invoice report from the header and detail procedures for InvoiceId and fills
        /// its formula fields from other sources. The amount in words comes from the header's net
        /// amount, the notes come from configuration, and the tax lines come from dicTaxSplitUp, so
        /// doTotal must have run before this. Any failure is shown as a message box.
        /// </summary>
        private void printInvoice_Click(object sender, EventArgs e)
        {
            long RupeesInWord = 0;
            var Notes = "";
            try
            {
                AccDataSet ds = new AccDataSet();
                rptInvoices Rptrpt;
                CrystalReportViewerNewForm crystalReportNew;
                string QryStr1 = "";
                string QryStr2 = "";
                QryStr1 = "P_Invoices_Header  " + InvoiceId;
                QryStr2 = "P_InvoicesDetail " + InvoiceId;
                DataRow row;
                using (BusinessLayer objBL = new BusinessLayer())
                {
                    objBL.fillDataSet_ForMultipleTables(QryStr1, QryStr2, "P_Invoices_Header", "P_InvoicesDetail", ref ds);
                    Rptrpt = new rptInvoices();
                    Rptrpt.SetDataSource(ds);
                    DataRow drCustomer = objBL.fillDataRow(QryStr1);
                    RupeesInWord = CF.longOf(drCustomer["NetAmount"]);


                    QryStr2 = "select AttValue from neConfig where Attribute='InvoiceNotes' ";
                    row = objBL.fillDataRow(QryStr2);
                }

                crystalReportNew = new CrystalReportViewerNewForm();
                var Rupees = CF.rupees(RupeesInWord);
                var i = 1;
                var Tax = "";
                var TaxValue = "";
                // At most three split entries are examined, and keys of 0 or below are skipped. A
                // positive rate fills Tax1 and Tax2 while Tax1 has no text, and otherwise fills
                // Tax3 and Tax4.
                foreach (KeyValuePair<float, float> kv in dicTaxSplitUp)
                {
                    Tax = "";
                    TaxValue="";
                    if (kv.Key > 0)
                    {
                        Tax = "Tax @ " + CF.CurrencyString(kv.Key) + "%:";
                        TaxValue = CF.CurrencyString(kv.Value);
                        if (Rptrpt.DataDefinition.FormulaFields["Tax1"].Text == null)
                        {
                            Rptrpt.DataDefinition.FormulaFields["Tax1"].Text = "'" + Tax + "'";
                            Rptrpt.DataDefinition.FormulaFields["Tax2"].Text = "'" + TaxValue + "'";
                        }
                            else
                        {
                            Rptrpt.DataDefinition.FormulaFields["Tax3"].Text = "'" + Tax + "'";
                            Rptrpt.DataDefinition.FormulaFields["Tax4"].Text = "'" + TaxValue + "'";
                        }
                    }
                    i++;
                    if (i > 3)
                    {
                        break;
                    }
                }
                Notes = CF.sqlStringOf(row["AttValue"]);
                Rptrpt.DataDefinition.FormulaFields["InvoicesNotes"].Text = "'" + Notes + "'";
                Rptrpt.DataDefinition.FormulaFields["Rupeesinword"].Text = "'" + Rupees + "'";
                crystalReportNew.crystalReportViewer.ReportSource = Rptrpt;
                crystalReportNew.Show();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the price list browser without waiting, owned by this form.
        /// </summary>
        private void PriceListView_Click(object sender, EventArgs e)
        {
            string SQL = "SELECT Brand,Type,Ton,Model,Material,Rate FROM PriceList ORDER BY 1";
            PriceListForm = new mtDynamicBrowser("Price List", SQL);
            PriceListForm.Owner = this;
            PriceListForm.Show();
            var Code = PriceListForm.SelectedValue1;
        }
        /// <summary>
        /// The report engine receives a one-item list holding the current invoice id.
        /// </summary>
        private void btnPrintDC_Click(object sender, EventArgs e)
        {
            using (ReportEngine objRptSrv = new ReportEngine(MdiParent))
            {
                List<long> ids = new List<long>();
                ids.Add(InvoiceId);
                if (ClientConfiguration.ShowQuantityUnit)
                {
                    objRptSrv.CustomerDCWithUnit(ids);
                }
                else
                {
                    objRptSrv.CustomerDCWithUnit(ids);
                }
            }
        }
        /// <summary>
        /// Starts a fresh invoice: clears the form, unlocks both panels and disables Delete because
        /// no saved invoice is loaded.
        /// </summary>
        private void btnNewInvoice_Click(object sender, EventArgs e)
        {
            clearAll();
            btnNewInvoice.Enabled = true;
            SaveCustomerInvoice.Enabled = true;
            DeleteInvoice.Enabled = false;
            panel1.Enabled = true;
            panel2.Enabled = true;
        }
        /// <summary>
        /// Lets the user pick an invoice with no job and no contract and InvoiceType 3, newest
        /// first. A selection of 0 or less leaves the cleared form; otherwise the invoice is loaded
        /// and the toolbar actions are enabled.
        /// </summary>
        private void btnFindInvoice_Click(object sender, EventArgs e)
        {
            clearAll();
            mtDynamicBrowser fd = new mtDynamicBrowser("Select Invoice", "Select InvoiceId,InvoiceNumber,Ref1,InvoiceDate,CustomerName  From Invoice i(nolock)\r\n                    Inner Join Customer c(nolock) on c.CustCode=i.CustomerId \r\n                    WHERE isnull(jobid,0)=0 and isnull(contractid,0)=0 AND INVOICEType=3 order by InvoiceId Desc");
            fd.ShowDialog();
            if (CF.longOf(fd.SelectedValue1) <= 0)
                return;
            using (BusinessLayer bl = new BusinessLayer())
            {
                InvoiceId = CF.longOf(fd.SelectedValue1);
                if (InvoiceId > 0)
                {
                    txtInvoiceId.Text = InvoiceId.ToString();
                    loadRecord();
                    printInvoice.Enabled = true;
                    EditCustomerInvoice.Enabled = true;
                    btnNewInvoice.Enabled = true;
                    SaveCustomerInvoice.Enabled = true;
                    DeleteInvoice.Enabled = true;

                }
            }
        }
        /// <summary>
        /// Unlocks the panels that a save or a load left disabled.
        /// </summary>
        private void EditCustomerInvoice_Click(object sender, EventArgs e)
        {
            panel1.Enabled = true;
            panel2.Enabled = true;
            EditCustomerInvoice.Enabled = false;
        }
            
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
        }
        /// <summary>
        /// Space opens the serial entry dialog for the current quantity and product. On accept, the
        /// quantity and the serial count are both set to the dialog's row count, which satisfies
        /// the serial check in validateRow.
        /// </summary>
        private void txtSerialCount_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                float Qty = CF.CurrencyValue(txtQty.Text);
                if (Qty > 0)
                {
                    frmSerialNumberEntry frmBox = new frmSerialNumberEntry(CF.intOf(Qty), txtSerials.Text, CF.getCodeFromListBox(cboProduct), MaterialTrackingType.ProductSale,false,0);
                    frmBox.ShowDialog();
                    if (!frmBox.Cancelled)
                    {
                        txtQty.Text = frmBox.MaxRows.ToString();
                        txtSerialCount.Text = txtQty.Text;
                        txtSerials.Text = frmBox.Serials;
                    }
                }
            }
        }
        /// <summary>
        /// After the customer dialog closes, the picker is reloaded from the database so a newly
        /// added customer appears, with the blank id-0 entry first again.
        /// </summary>
        private void btnCustomer_Click(object sender, EventArgs e)
        {
            frmCustomer frm = new frmCustomer();
            frm.ShowDialog(this);
            if (cboCustomer.Visible)
            {
                DataSet drCustomer = new DataSet();
                using (BusinessLayer objBL = new BusinessLayer())
                {
                    objBL.getCustomerDS(ref drCustomer);
                }
                cboCustomer.Items.Clear();
                cboCustomer.Items.Add(new ListBoxBigId("", 0));
                if (drCustomer != null)
                {
                    if (drCustomer.Tables.Count > 0)
                    {
                        foreach (DataRow dr in drCustomer.Tables[0].Rows)
                        {
                            cboCustomer.Items.Add(new ListBoxBigId(CF.stringOf(dr["CustomerName"]), CF.longOf(dr["CustCode"])));
                        }
                    }
                }
            }
        }
        /// <summary>
        /// The amount box holds the tax-inclusive line amount, so every change re-derives the
        /// pre-tax rate through calcRowAmt.
        /// </summary>
        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }
    }
}
