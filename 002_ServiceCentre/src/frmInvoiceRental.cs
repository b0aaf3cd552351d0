/*
 * Runs a Windows Forms screen for entering, loading, saving, deleting and printing a machine sale
 * invoice with separate indoor and outdoor models and their serial numbers. The user builds each
 * line in the row of entry controls at the top of panel1. validateRow checks it, the update button
 * copies it into the read-only grid dgItems, and selecting a grid row copies it back through
 * showRow. doTotal rebuilds the gross, tax and net boxes and the per-rate tax map dicTaxSplitUp
 * whenever lines, discount or round-off change. SaveRecord hands the whole grid to BusinessLayer,
 * and both print handlers read dicTaxSplitUp, so a total must have been computed before printing.
 * The constructor chosen decides whether Load starts a blank invoice or loads an existing one for
 * a job or contract.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ServiceCentre.CrystalReport;
using CrystalDecisions.CrystalReports.Engine;
using System.Collections.Generic;
using System.Data.SqlClient;


namespace ServiceCentre
{
    public class frmInvoiceRental : Form
    {
        /// <summary>
        /// Serial text returned by the serial picker dialog and fed back into the next one; indoor
        /// and outdoor pickers share it.
        /// </summary>
        private string SelectedSerial = "";
        private mtDynamicBrowser PriceListForm;
        public List<long> lstSelectMachine = new List<long>();
        /// <summary>
        /// Maps a tax rate in percent to the tax amount at that rate across all grid rows. doTotal
        /// rebuilds it and pads it with keys -1, -2 and -3 until it holds at least three entries;
        /// the print handlers skip keys that are not positive.
        /// </summary>
        private Dictionary<float, float> dicTaxSplitUp;
        /// <summary>
        /// Serial count returned by the last serial picker and passed into the next one as its
        /// starting count; indoor and outdoor pickers share it.
        /// </summary>
        private int m = 0;
        /// <summary>
        /// Index of the last grid row added by loadRecord; btnUpdateRow_Click_1 also treats that
        /// row as the trailing entry row.
        /// </summary>
        private int r = 0;
        /// <summary>
        /// Zero in standalone mode until a customer is picked; a value above zero makes loadRecord
        /// fetch by job or contract instead of by InvoiceId.
        /// </summary>
        private long CustomerId = 0;
        private long JobId = 0;
        private long ContractId = 0;
        private long SpareInvoiceId = 0;
        private long ServicesInvoiceId = 0;
        /// <summary>
        /// Passed by ref to the save call and read back, and used as the key for printing, deleting
        /// and serial lookups; 0 means no invoice is loaded.
        /// </summary>
        private long InvoiceId = 0;
        /// <summary>
        /// "JOB" makes loadRecord fetch the invoice by JobId; any other value makes it fetch the
        /// contract invoice by CustomerId and ContractId.
        /// </summary>
        private string InvoiceDetailType = "JOB";

        /// <summary>
        /// Standalone mode: with the customer combo visible, Load clears the form for a new invoice
        /// instead of loading one, and New/Find stay usable.
        /// </summary>
        public frmInvoiceRental()
        {
            init();
            lblCustomer.Visible = true;
            cboCustomer.Visible = true;
            btnNewInvoiceRental.Visible = true;
            btnFindInvoiceRental.Visible = true;
        }

        /// <summary>
        /// Job mode: hiding the customer combo makes Load call loadRecord, which fetches the
        /// invoice for pJobId because InvoiceDetailType stays "JOB".
        /// </summary>
        public frmInvoiceRental(long pCustomerId, long pJobId)
        {
            init();
            CustomerId = pCustomerId;
            JobId = pJobId;
            lblCustomer.Visible = false;
            cboCustomer.Visible = false;
        }

        /// <summary>
        /// Contract mode: an empty pInvoiceDetailType keeps the "JOB" default, so only a non-empty
        /// value other than "JOB" makes loadRecord use the contract lookup.
        /// </summary>
        public frmInvoiceRental(long pCustomerId, long pContractId, string pInvoiceDetailType)
        {
            init();
            CustomerId = pCustomerId;
            ContractId = pContractId;
            lblCustomer.Visible = false;
            cboCustomer.Visible = false;
            if (pInvoiceDetailType != "")
            {
                InvoiceDetailType = pInvoiceDetailType;
            }
        }

        /// <summary>
        /// InitializeComponent must run first because it creates every control that the handlers
        /// below are attached to.
        /// </summary>
        private void init()
        {
            InitializeComponent();
            // Enter on these controls moves focus along the entry row through Navigate.
            txtRefId.KeyUp += new System.Windows.Forms.KeyEventHandler(Navigate);
            txtQty.KeyUp += new System.Windows.Forms.KeyEventHandler(Navigate);
            txtRate.KeyUp += new System.Windows.Forms.KeyEventHandler(Navigate);
            txtAmount.KeyUp += new System.Windows.Forms.KeyEventHandler(Navigate);
            dtpSaleDate.KeyUp += new System.Windows.Forms.KeyEventHandler(Navigate);
            lstTax.LostFocus += new System.EventHandler(lstTax_LostFocus);
            lstTax.KeyUp += new System.Windows.Forms.KeyEventHandler(Navigate);

            // The serial count boxes get their own KeyUp handlers, where Space opens the serial
            // picker instead of moving focus.
            txtSerialCount.KeyUp += new System.Windows.Forms.KeyEventHandler(txtSerialCount_KeyUp);
            txtOutdoorSerialCount.KeyUp += new System.Windows.Forms.KeyEventHandler(txtOutdoorSerialCount_KeyUp);

        }

        /// <summary>
        /// Leaving the tax combo recomputes the row amount so txtAmount is current before the row
        /// is stored.
        /// </summary>
        void lstTax_LostFocus(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        /// <summary>
        /// Only Enter moves focus, along date, qty, indoor serial count, outdoor serial count,
        /// rate, tax, amount and then the update button; a sender with no matching case, such as
        /// txtRefId, keeps focus.
        /// </summary>
        private void Navigate(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return) { return; }
            switch ((sender as Control).Name)
            {
                case "dtpSaleDate":
                    txtQty.Focus();
                    break;
                case "cboProduct":
                    txtQty.Focus();
                    break;
                case "txtQty":
                    txtSerialCount.Focus();
                    break;
                case "txtSerialCount":
                    txtOutdoorSerialCount.Focus();
                    break;
                case "txtOutdoorSerialCount":
                    txtRate.Focus();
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
        /// Copies the entry controls into grid row CurRow, appends a fresh row when the last row
        /// was edited, then recomputes totals. The event wiring uses btnUpdateRow_Click_1 instead.
        /// </summary>
        private void btnUpdateRow_Click(object sender, EventArgs e)
        {
            if (!validateRow())
            {
                return;
            }
            dgItems["ModelNo", CurRow].Value = lstModelNo.SelectedItem.ToString();
            dgItems["OutDoorModel", CurRow].Value = lstOutdoorModel.SelectedItem.ToString();
            dgItems["Make", CurRow].Value = lstMake.Text;
            dgItems["Type", CurRow].Value = lstType.Text;
            dgItems["Tonne", CurRow].Value = lstTon.Text;
            dgItems["Star", CurRow].Value = lstStar.Text;
            dgItems["Qty", CurRow].Value = CF.CurrencyString(txtQty.Text);
            dgItems["Rate", CurRow].Value = CF.CurrencyString(txtRate.Text);
            dgItems["Tax", CurRow].Value = CF.CurrencyString(lstTax.Text);
            dgItems["Amount", CurRow].Value = CF.CurrencyString(txtAmount.Text);
            dgItems["Serials", CurRow].Value = txtSerials.Text;
            dgItems["OutdoorSerials", CurRow].Value = txtOutdoorSerial.Text;
            dgItems["SerialsCount", CurRow].Value = txtSerialCount.Text;
            dgItems["OutDoorSerialsCount", CurRow].Value = txtOutdoorSerialCount.Text;
            dgItems["unit", CurRow].Value = CF.stringOf(lstUnit.Text);

            // Editing the last (blank) row appends a new blank row and makes it current, so the
            // entry controls are cleared by showRow for the next line.
            if (dgItems.Rows.Count - 1 == CurRow)
            {
                NewRow = dgItems.Rows.Add();
                dgItems.Rows[NewRow].Selected = true;
                CurRow = NewRow;
                showRow(CurRow);
                lstModelNo.Focus();
                lstOutdoorModel.Focus();

            }
            doTotal();
            lstModelNo.Focus();
            lstOutdoorModel.Focus();
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, showing a message and moving
        /// focus to the control at fault. At least one model is required, the quantity must be
        /// above 0, the indoor/outdoor model pair must not repeat on another row, and a model that
        /// has serials needs exactly qty serials.
        /// </summary>
        private bool validateRow()
        {
            bool result = true;
            if ((lstModelNo.Text == "") && (lstOutdoorModel.Text == ""))
            {
                BusinessLayer.showMessageExclamation("Select Indoor ModelNo OR OutDoor ModelNo first....");
                lstModelNo.Focus();
                return false;
            }
            if (CF.CurrencyValue(txtQty.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Quantity should not be 0....");
                txtQty.Focus();
                return false;
            }


            int i = 0;
            // CurRow != i skips the row being edited, so storing an unchanged row again passes.
            // Example: row 0 holds indoor X with outdoor Y, and the entry row 2 picks X and Y; the
            // loop stops at i = 0, and 0 < RowCount rejects the line.
            for (i = 0; i < dgItems.RowCount; i++)
            {
                if ((dgItems["ModelNo", i].Value) != null && CurRow != i && (dgItems["ModelNo", i].Value).ToString() == lstModelNo.Text.Trim() &&
                    (dgItems["OutDoorModel", i].Value) != null && CurRow != i && (dgItems["OutDoorModel", i].Value).ToString() == lstOutdoorModel.Text.Trim())
                {
                    break;
                }
            }
            // i below RowCount means the loop broke on a duplicate; the entry fields are then
            // cleared so the user starts the line again.
            if (i < dgItems.RowCount)
            {
                BusinessLayer.showMessageExclamation("ModelName already selected.....");
                lstModelNo.Text = "";
                lstOutdoorModel.Text = "";
                txtSerials.Text = "";
                txtOutdoorSerial.Text = "";
                txtRate.Text = "";
                txtQty.Text = "";
                lstModelNo.Focus();
                lstOutdoorModel.Focus();
                return false;
            }

            using (BusinessLayer objBussLayer = new BusinessLayer())
            {
                if (lstModelNo.Text != "")
                {
                    if (objBussLayer.checkMachineHasSerial(CF.getIdFromListBox(lstModelNo)))
                    {
                        // Example: qty 3 with 2 indoor serials picked fails, and so does qty 0
                        // even when no serials are picked.
                        if (CF.intOf(txtQty.Text) <= 0 || CF.intOf(txtSerialCount.Text) != CF.intOf(txtQty.Text))
                        {
                            BusinessLayer.showMessageExclamation("Qty is 0 or InDoor Serial numbers not entered for required quantity");
                            txtSerialCount.Focus();
                            return false;
                        }
                    }
                }
                if (lstOutdoorModel.Text != "")
                {
                    if (objBussLayer.checkMachineHasSerial(CF.getIdFromListBox(lstOutdoorModel)))
                    {
                        if (CF.intOf(txtQty.Text) <= 0 || CF.intOf(txtOutdoorSerialCount.Text) != CF.intOf(txtQty.Text))
                        {
                            BusinessLayer.showMessageExclamation("Qty is 0 or OutDoor Serial numbers not entered for required quantity");
                            txtOutdoorSerialCount.Focus();
                            return false;
                        }
                    }
                }
                // The quantity is compared with the outdoor serial count shown in the entry row.
                if ((objBussLayer.checkMachineHasSerial(CF.getIdFromListBox(lstOutdoorModel))) && (CF.CurrencyValue(txtQty.Text) != CF.CurrencyValue(txtOutdoorSerialCount.Text)))
                {
                    BusinessLayer.showMessageExclamation("Select Serials number For Mension Qty....");
                    txtOutdoorSerialCount.Focus();
                    return false;
                }
            }
            using (BusinessLayer objBussLayer = new BusinessLayer())
            {
            }
            return result;
        }

        /// <summary>
        /// Builds the 16 grid columns in a fixed order; btnFillJobDetail adds rows by position and
        /// so depends on this order. Headers are hidden (ColumnHeadersVisible is false), so each
        /// width copies the matching entry control plus 1 to keep the grid under the labels of the
        /// entry row. The final Rows.Add leaves one blank row as the current entry row.
        /// </summary>
        private void setupGrid()
        {
            dgItems.Rows.Clear();

            this.Text = "Machine Sales";
            dgItems.Columns.Add("Make", "Make");
            dgItems.Columns.Add("Type", "Type");
            dgItems.Columns.Add("Star", "Star");
            dgItems.Columns.Add("Tonne", "Tonne");
            dgItems.Columns.Add("ModelNo", "ModelNo");
            dgItems.Columns.Add("OutDoorModel", "OutDoorModel");
            dgItems.Columns.Add("unit", "unit");
            dgItems.Columns.Add("Qty", "Qty");
            dgItems.Columns.Add("Serials", "Serials");
            dgItems.Columns.Add("OutdoorSerials", "OutdoorSerials");
            dgItems.Columns.Add("SerialsCount", "SerialsCount");
            dgItems.Columns.Add("OutDoorSerialsCount", "OutDoorSerialsCount");
            dgItems.Columns.Add("Rate", "Rate");
            dgItems.Columns.Add("Tax", "Tax");
            dgItems.Columns.Add("Amount", "Amount");
            dgItems.Columns.Add("isEdited", "isEdited");
            dgItems.Columns["Make"].Width = lstMake.Width;
            dgItems.Columns["Type"].Width = lstType.Width + 1;
            dgItems.Columns["Star"].Width = lstStar.Width + 1;
            dgItems.Columns["Tonne"].Width = lstTon.Width + 1;
            dgItems.Columns["ModelNo"].Width = lstModelNo.Width + 1;
            dgItems.Columns["OutDoorModel"].Width = lstOutdoorModel.Width + 1;
            dgItems.Columns["unit"].Width = lstUnit.Width + 1;
            dgItems.Columns["Qty"].Width = txtQty.Width + 1;
            dgItems.Columns["SerialsCount"].Width = txtSerialCount.Width + 1;
            dgItems.Columns["OutDoorSerialsCount"].Width = txtOutdoorSerialCount.Width + 1;
            dgItems.Columns["Rate"].Width = txtRate.Width + 1;
            dgItems.Columns["Amount"].Width = txtAmount.Width + 1;
            dgItems.Columns["Tax"].Width = lstTax.Width + 1;
            // isEdited, Serials and OutdoorSerials are kept in the grid for saving but not shown;
            // the serial lists can be long comma-separated strings.
            dgItems.Columns["isEdited"].Visible = false;
            dgItems.Columns["Serials"].Visible = false;
            dgItems.Columns["OutdoorSerials"].Visible = false;
            dgItems.Columns["SerialsCount"].Visible = true;
           
            dgItems.Columns["Make"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Type"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Star"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Tonne"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["ModelNo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["OutDoorModel"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Serials"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["OutdoorSerials"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The entry row must exist before showRow or btnUpdateRow_Click_1 index into dgItems
            // with CurRow.
            CurRow = dgItems.Rows.Add();
        }
        /// <summary>
        /// Copies grid row i back into the entry controls, and a negative i means CurRow. A model
        /// cell with no value selects the first list item, which Load makes the blank entry. The
        /// four serial fields are read from CurRow instead of i, and every call shown passes
        /// CurRow.
        /// </summary>
        private void showRow(int i)
        {
            if (i < 0) { i = CurRow; }
            if (dgItems["ModelNo", i].Value != null)
            {
                lstModelNo.Text = dgItems["ModelNo", i].Value.ToString();
            }
            else if (lstModelNo.Items.Count > 0)
            {
                lstModelNo.SelectedIndex = 0;
            }
            if (dgItems["OutDoorModel", i].Value != null)
            {
                lstOutdoorModel.Text = dgItems["OutDoorModel", i].Value.ToString();
            }
            else if (lstOutdoorModel.Items.Count > 0)
            {
                lstOutdoorModel.SelectedIndex = 0;
            }
            lstMake.Text = CF.CurrencyString(dgItems["Make", i].Value);
            lstType.Text = CF.CurrencyString(dgItems["Type", i].Value);
            lstStar.Text = CF.CurrencyString(dgItems["Star", i].Value);
            lstTon.Text = CF.CurrencyString(dgItems["Tonne", i].Value);
            txtQty.Text = CF.intOf(dgItems["Qty", i].Value).ToString();
            txtRate.Text = CF.CurrencyString(dgItems["Rate", i].Value);
            lstTax.Text = CF.CurrencyString(dgItems["Tax", i].Value);
            txtAmount.Text = CF.CurrencyString(dgItems["Amount", i].Value);
            txtSerials.Text = CF.stringOf(dgItems["Serials", CurRow].Value);
            txtOutdoorSerial.Text = CF.stringOf(dgItems["OutdoorSerials", CurRow].Value);
            txtSerialCount.Text = CF.stringOf(dgItems["SerialsCount", CurRow].Value);
            txtOutdoorSerialCount.Text = CF.stringOf(dgItems["OutDoorSerialsCount", CurRow].Value);
            lstUnit.Text = CF.stringOf(dgItems["unit", i].Value);
           
            
        }

        /// <summary>
        /// Reset in clearAll and cboProduct_GotFocus; no other code shown reads it.
        /// </summary>
        private string currentProdCode = "";
        private float CurrentQty = 0;

        /// <summary>
        /// Resets the form to a blank new invoice. The ids go back to 0, so the next save passes
        /// InvoiceId 0 and the next loadRecord takes the InvoiceId path. The grid is left with one
        /// blank row so CurRow stays valid. dicTaxSplitUp, m and SelectedSerial are not reset here.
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
            lstMake.Text = "";
            lstModelNo.Text = "";
            lstOutdoorModel.Text = "";
            lstStar.Text = "";
            lstTon.Text = "";
            lstType.Text = "";
            lstUnit.Text = "";
            lstTax.Text = "";

            // Clearing the rows and adding one can fire SelectionChanged, which calls showRow on
            // the new blank row.
            dgItems.Rows.Clear();
            CurRow = dgItems.Rows.Add();
            txtDCNumber.Text = "";
            cboParty.Text = "";
            cboCustomer.Text = "";
            CustomerId = 0;
            InvoiceId = 0;
            ContractId = 0;

            JobId = 0;
        }

        /// <summary>
        /// The row amount is qty × rate without tax; tax is applied per rate in doTotal. Example:
        /// qty 2 at 1500.00 gives 3000.00. When the product is zero the amount box is set to zero
        /// and the method returns early.
        /// </summary>
        private void calcRowAmt()
        {
            float unitRate = CF.CurrencyValue(txtQty.Text) * CF.CurrencyValue(txtRate.Text);
            if (unitRate == 0)
            {
                txtAmount.Text = CF.CurrencyString(unitRate);
                return;
            }
            float rowTax = CF.CurrencyValue(lstTax.Text);
            txtAmount.Text = CF.CurrencyString(unitRate);
        }

        /// <summary>
        /// Recomputes every total from the grid. Example: rows of 3000 at 18%, 1000 at 18% and 500
        /// at 5% give gross 4500, tax 540 + 180 + 25 = 745 and a map {18: 720, 5: 25}. One pad key,
        /// -1, is added, and with discount 45 and round-off 0 the net is 4500 + 745 - 45 = 5200.
        /// Rows with no tax count toward gross only.
        /// </summary>
        private void doTotal()
        {
            // A new map on every call, so removed or changed rows leave no stale rates; the float
            // rate is the key, so only identical rates are merged.
            dicTaxSplitUp = new Dictionary<float, float>();
            int i;
            float lineTotal = 0.0f;
            float lineTaxTotal = 0.0f;

            for (i = 0; i < dgItems.Rows.Count; i++)
            {
                lineTotal = lineTotal + CF.CurrencyValue(dgItems["Amount", i].Value);

                float rowTaxPer = CF.CurrencyValue(dgItems["Tax", i].Value);
                float rowTotAmount = CF.CurrencyValue(dgItems["Amount", i].Value);
                if (rowTaxPer > 0)
                {
                    lineTaxTotal = lineTaxTotal + ((rowTotAmount * rowTaxPer) / 100);
                    if (dicTaxSplitUp.ContainsKey(rowTaxPer))
                    {
                        dicTaxSplitUp[rowTaxPer] = dicTaxSplitUp[rowTaxPer] + ((rowTotAmount * rowTaxPer) / 100);
                    }
                    else
                    {
                        dicTaxSplitUp.Add(rowTaxPer, ((rowTotAmount * rowTaxPer) / 100));
                    }
                }
            }

            // Pads the map to at least three entries with negative keys: with no taxed rows it
            // gets -1, -2 and -3, and with two rates only -1. Printing ignores these because their
            // keys are not positive.
            if (dicTaxSplitUp.Count < 3)
            {
                dicTaxSplitUp.Add(-1f, 0.0f);
            }
            if (dicTaxSplitUp.Count < 3)
            {
                dicTaxSplitUp.Add(-2f, 0.0f);
            }
            if (dicTaxSplitUp.Count < 3)
            {
                dicTaxSplitUp.Add(-3f, 0.0f);
            }
            // Writing txtTaxTotalAmount, txtTax and txtGrossAmt raises their TextChanged handlers,
            // which call doTotal again; the nested call writes the same text, which raises no
            // further event, so the recursion stops.
            txtTaxTotalAmount.Text = CF.CurrencyString(lineTaxTotal);
            txtTax.Text = txtTaxTotalAmount.Text;
            txtGrossAmt.Text = CF.CurrencyString(lineTotal);
            // Tax is added back from the formatted text, so net uses the displayed tax value
            // rather than the raw float sum.
            lineTotal = lineTotal + CF.CurrencyValue(txtTaxTotalAmount.Text);
            lineTotal = lineTotal - CF.CurrencyValue(txtDisc.Text);
            lineTotal = lineTotal + CF.CurrencyValue(txtOther.Text);
            txtNetAmount.Text = CF.CurrencyString(lineTotal);
        }

        /// <summary>
        /// Saves only after ValidateData and the user's confirmation. lineTotal is the sum of row
        /// amounts before tax, with tax, discount, round-off and net passed separately from their
        /// boxes. InvoiceId and the DC numbers are passed by ref and read back. On success the
        /// panels are locked and printing is enabled until New or Edit unlocks them.
        /// </summary>
        private void SaveRecord()
        {
            if (!ValidateData()) { return; }
            if (!BusinessLayer.confirmSave()) { return; }

            int i;
            float lineTotal = 0.0f;
            for (i = 0; i < dgItems.Rows.Count; i++)
            {
                lineTotal = lineTotal + CF.CurrencyValue(dgItems["Amount", i].Value);
            }
            // Only standalone mode takes the customer from the combo; job and contract modes keep
            // the id given to the constructor.
            if (cboCustomer.Visible)
            {
                CustomerId = CF.getBigIdFromListBox(cboCustomer);
            }
            using (BusinessLayer objBussLayer = new BusinessLayer())
            {
                string pDCNumber = txtDCNumber.Text;
                string pNewDCNumber = "";
                if (objBussLayer.updateCustomerInvoiceSparesOldRental(ref InvoiceId, JobId,  CustomerId, ContractId, dtpSaleDate.Value, lineTotal,
                   CF.CurrencyValue(txtDisc.Text), CF.CurrencyValue(txtTax.Text), CF.CurrencyValue(txtOther.Text), CF.CurrencyValue(txtNetAmount.Text), txtRefId.Text, ref dgItems, CF.getIdFromListBox(cboParty), "",
                    ref pDCNumber, ref  pNewDCNumber, dtChallan.Value, dtOrder.Value, txtPO.Text))
                {

                    // A returned new number is shown as the invoice number; otherwise the DC box
                    // takes the DC number passed back.
                    if (pNewDCNumber != "") { txtInvoiceId.Text = pNewDCNumber; }
                    else { txtDCNumber.Text = pDCNumber; }
                    SaveCustomerInvoice.Enabled = false;
                    printInvoice.Enabled = true;
                    panel1.Enabled = false;
                    panel2.Enabled = false;
                    addNew = true;
                    btnNewInvoiceRental.Enabled = true;
                }
                else
                {
                    BusinessLayer.showMessageExclamation("Unable to save record.");
                }
              txtDCNumber.Text=  pDCNumber;
            }
        }

        /// <summary>
        /// Requires a company and then a customer name, focusing the first empty one; anything else
        /// is accepted here.
        /// </summary>
        private bool ValidateData()
        {
            bool result = true;
            if (cboParty.Text == "")
            {
                BusinessLayer.showMessageExclamation("Select Company Name....");
                cboParty.Focus();
                return false;
            }
            if (cboCustomer.Text == "")
            {
                BusinessLayer.showMessageExclamation("Select Customer Name....");
                cboCustomer.Focus();
                return false;
            }
           
           
            return result;
        }

        /// <summary>
        /// Keeps CurRow equal to the grid's current row and loads that row into the entry controls;
        /// it also fires when code adds or clears rows, and returns early when no row is current.
        /// </summary>
        private void dgItems_SelectionChanged(object sender, EventArgs e)
        {
            if (dgItems.CurrentRow == null) { return; }
            CurRow = dgItems.CurrentRow.Index;
            showRow(CurRow);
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
        /// Also attached to txtTax, so typing a tax total recomputes the net as well.
        /// </summary>
        private void txtOther_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }




        private void cboProduct_LostFocus(object sender, EventArgs e)
        {
            using (BusinessLayer bussLayer = new BusinessLayer())
            {
            }
        }
        /// <summary>
        /// Resets the product code and quantity whenever the product control gets focus.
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
        /// Order matters. setupGrid must create the columns before any row is added, and every list
        /// must be filled before loadRecord or clearAll assign Text, because a DropDownList combo
        /// only shows text that matches an item. Each list starts with a blank item so index 0
        /// means nothing chosen.
        /// </summary>
        private void frmInvoiceRental_Load(object sender, EventArgs e)
        {
            addNew = true;
            setupGrid();
            printInvoice.Visible = true;
            label2.Text = "Company";
            using (BusinessLayer objBussLayer = new BusinessLayer())
            {
                // Company ids are fixed at 1 to 3; each item keeps its id so cboParty's id reaches
                // the save call through CF.getIdFromListBox.
                for (int i = 1; i <= 3; i++)
                {
                    DataRow partyRow = objBussLayer.getCompanyData(i);
                    cboParty.Items.Add(new ListBoxVal(CF.stringOf(partyRow["Company"]), i));
                }
                if (cboCustomer.Visible)
                {
                    DataSet ds = new DataSet();
                    objBussLayer.getCustomerDS(ref ds);
                    // The blank customer item carries id 0, which SaveRecord would pass as
                    // CustomerId if left selected.
                    cboCustomer.Items.Add(new ListBoxBigId("", 0));
                    if (ds != null && ds.Tables.Count > 0)
                    {
                        foreach (DataRow row in ds.Tables[0].Rows)
                        {
                            cboCustomer.Items.Add(new ListBoxBigId(CF.stringOf(row["CustomerName"]),
                                CF.longOf(row["CustCode"])));
                        }
                    }
                }

                //Model no drop list

                string sql = "";


                // Indoor items carry the GroupingMachines Id; the outdoor list below uses the same
                // table and Ids, so either list's selection finds the same machine row.
                sql = "Select Id,Model from GroupingMachines order By Model";
                lstModelNo.Items.Clear();
                lstModelNo.Items.Add(new ListBoxVal("", 0));
                DataTable dtModel = objBussLayer.fillDataTable(sql);
                if (dtModel != null)
                {
                    foreach (DataRow row in dtModel.Rows)
                    {
                        lstModelNo.Items.Add(new ListBoxVal(CF.stringOf(row[1]), CF.intOf(row[0])));
                    }
                }

                string sqlOut = "";
                // Sorted by Model, not OutDoorModel, so the outdoor list follows the indoor model
                // order.
                sqlOut = "Select Id,OutDoorModel from GroupingMachines order By Model";
                lstOutdoorModel.Items.Clear();
                lstOutdoorModel.Items.Add(new ListBoxVal("", 0));
                DataTable dtOutModel = objBussLayer.fillDataTable1(sqlOut);
                if (dtOutModel != null)
                {
                    foreach (DataRow row in dtOutModel.Rows)
                    {
                        lstOutdoorModel.Items.Add(new ListBoxVal(CF.stringOf(row[1]), CF.intOf(row[0])));
                    }
                }
                
                lstTax.Items.Add("");
                objBussLayer.fillComboBox("SELECT Rate From MasterTax (NOLOCK) Order by Rate", lstTax);

                lstUnit.Items.Add("");
                objBussLayer.fillComboBox("SELECT description From g_units (NOLOCK) Order by description", lstUnit);


                // Make, type, star and tonne lists hold every value from GroupingMachines; the
                // model handlers set their text from the chosen machine.
                lstType.Items.Add("");
                objBussLayer.fillComboBox("Select Type from GroupingMachines order By Type", lstType);

                lstMake.Items.Add("");
                objBussLayer.fillComboBox("Select Brand from GroupingMachines order By Brand", lstMake);
                lstStar.Items.Add("");
                objBussLayer.fillComboBox("Select Star from GroupingMachines order By Star", lstStar);

                lstTon.Items.Add("");
                objBussLayer.fillComboBox("Select tonne from GroupingMachines order By tonne", lstTon);
                objBussLayer.getMaterialsAndProductsDT();
            }
            // The customer combo's visibility marks the mode: hidden means job or contract mode,
            // which loads an existing invoice.
            if (!cboCustomer.Visible)
            {
                loadRecord();
            }
            else
            {
                clearAll();
            }
        }

        private void frmInvoiceRental_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void cboEmployee_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboParty.Text = "";
        }

        /// <summary>
        /// Loads one invoice header and its lines. With CustomerId above 0 it fetches by job or
        /// contract according to InvoiceDetailType; otherwise it fetches by InvoiceId, which Find
        /// sets after clearAll has zeroed CustomerId. Detail rows are appended after whatever rows
        /// the grid already holds. A blank entry row and doTotal always run at the end, even when
        /// no header is found.
        /// </summary>
        private void loadRecord()
        {
            using (BusinessLayer bussLayer = new BusinessLayer())
            {
                DataRow row=null;
                if (CustomerId>0)
                {
                   
                        if (InvoiceDetailType == "JOB")
                        {
                            row = bussLayer.getInvoice(JobId, eInvoiceType.CustomerSpares);
                        }
                        else
                        {
                            row = bussLayer.getCustomerContractInvoice(CustomerId, ContractId);
                        }
                   
                }
                else
                {
                    row = bussLayer.getInvoiceById(InvoiceId);
                }
                if (row != null)
                {
                    InvoiceId = CF.longOf(row["InvoiceId"]);
                    string pInvoiceNumber = CF.stringOf(row["InvoiceNumber"]);
                    // The stored invoice number is shown when present; otherwise the numeric id
                    // stands in as the number.
                    if (pInvoiceNumber != "")
                    {
                        txtInvoiceId.Text = pInvoiceNumber;
                    }
                    else
                    {
                        txtInvoiceId.Text = InvoiceId.ToString();
                    }
                    txtDCNumber.Text = CF.stringOf(row["DCNumber"]);
                   
                   
                    if (cboCustomer.Visible)
                    {
                        CustomerId = CF.longOf(row["CustomerId"]);
                        DataRow rowCustomer = bussLayer.getCustomer(CustomerId);
                        cboCustomer.Text = CF.stringOf(rowCustomer["CustomerName"]);

                    }
                    dtpSaleDate.Value = CF.dateTimeOf(row["InvoiceDate"]);
                    dtChallan.Value = CF.dateTimeOf(row["ChallanDate"]);
                    dtOrder.Value = CF.dateTimeOf(row["OrderDate"]);
                    txtGrossAmt.Text = CF.CurrencyString(row["Amount"]);
                    txtDisc.Text = CF.CurrencyString(row["Discount"]);
                    txtOther.Text = CF.CurrencyString(row["Others"]);
                    if (txtTax.Visible)
                    {
                        txtTax.Text = CF.CurrencyString(row["Tax"]);
                    }
                    txtPO.Text = CF.stringOf(row["Ref3"]);
                    txtRefId.Text = CF.stringOf(row["Ref1"]);
                    // Ref2 holds the company id; a value below 1 falls back to company 1.
                    int pCompId = CF.intOf(row["Ref2"]);
                    if (pCompId < 1) { pCompId = 1; }

                    cboParty.Text = CF.stringOf(bussLayer.getCompanyData(pCompId)["Company"]);
                   
                    // Each detail row is added and filled, and its index is kept in the field r.
                    DataTable dt = bussLayer.getInvoiceDetail(InvoiceId, eInvoiceType.CustomerSpares);
                    r = 0;
                    foreach (DataRow row1 in dt.Rows)
                    {
                        r = dgItems.Rows.Add();
                        dgItems["Make", r].Value = CF.stringOf(row1["Make"]);
                        dgItems["Type", r].Value = CF.stringOf(row1["Type"]);
                        dgItems["Tonne", r].Value = CF.stringOf(row1["Tonne"]);
                        dgItems["Star", r].Value = CF.stringOf(row1["Star"]);
                        dgItems["ModelNo", r].Value = CF.stringOf(row1["ModelNo"]);
                        dgItems["OutDoorModel", r].Value = CF.stringOf(row1["OutDoorModel"]);
                        dgItems["Qty", r].Value = CF.CurrencyString(row1["Qty"].ToString());
                        dgItems["Rate", r].Value = CF.CurrencyString(row1["Rate"].ToString());
                        dgItems["Amount", r].Value = CF.CurrencyString(row1["Amount"].ToString());
                        dgItems["Tax", r].Value = CF.CurrencyString(row1["Tax"].ToString());
                        dgItems["unit", r].Value = CF.stringOf(row1["unit"]);
                        //*********Indoor Serial Number***
                       

                        string sql = "Select MacInDoorSerial as Serials from MachineSaleInDoorSerial WHERE InDoorModelNo='"
                           + CF.stringOf(row1["ModelNo"]).Replace("'", "''") + "' AND CustomerId=" + CustomerId + " AND InvoiceId=" + InvoiceId;
                        DataTable dtSerial = bussLayer.fillDataTable(sql);
                        //***********Outdoor Serial No. *********
                        string sqlOut = "Select MacOutDoorSerial as Serials from MachineSaleOutDoorSerial WHERE OutDoorModelNo='" + CF.stringOf(row1["OutDoorModel"]).Replace("'", "''")+"' AND CustomerId="+CustomerId+" AND InvoiceId="+InvoiceId;
                        DataTable dtOutDoorSerial = bussLayer.fillDataTable(sqlOut);
                        string Serial="";
                        if (dtSerial.Rows.Count>0 && dtSerial!=null)
                        {

                            
                            foreach (DataRow rowS in dtSerial.Rows)
                            {
                               
                                // Serials are joined with a trailing comma, e.g. two rows A1 and
                                // A2 give "A1,A2," with a count of 2.
                                Serial += rowS["Serials"] + ",";
                            }

                        }
                        string SerialOutDoor = "";
                        if (dtOutDoorSerial.Rows.Count > 0 && dtOutDoorSerial != null)
                        {


                            foreach (DataRow rowOutDoor in dtOutDoorSerial.Rows)
                            {

                               SerialOutDoor += rowOutDoor["Serials"] + ",";
                            }

                        }

                        dgItems["Serials", r].Value = CF.stringOf(Serial);
                        dgItems["OutdoorSerials", r].Value = CF.stringOf(SerialOutDoor);
                        // The count cells are set only when serials exist, so a line with no
                        // serials keeps a null count cell.
                        if (dtSerial.Rows.Count > 0)
                        {
                            dgItems["SerialsCount", r].Value = CF.stringOf(dtSerial.Rows.Count);
                        }
                        if (dtOutDoorSerial.Rows.Count > 0)
                        {
                            dgItems["OutDoorSerialsCount", r].Value = CF.stringOf(dtOutDoorSerial.Rows.Count);
                        }
                        
                    }
                }
            }
            // Appends the blank entry row and records its index in r; doTotal then rebuilds
            // dicTaxSplitUp, which printing reads.
            r = dgItems.Rows.Add();
            doTotal();
        }

        private void dtpSaleDate_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Rebuilds the grid from the Materials grid. For each row whose third cell is "YES" it
        /// adds five values in setupGrid column order: cells 0 and 1, the cost looked up by cell 3,
        /// cell 1 times that cost, and cell 3. Example: quantity 2 and cost 150 give 300. Totals
        /// are recomputed afterwards.
        /// </summary>
        private void btnFillJobDetail_Click(object sender, EventArgs e)
        {
            using (BusinessLayer bussLayer = new BusinessLayer())
            {
                dgItems.Rows.Clear();
                foreach (DataGridViewRow row in Materials.Rows)
                {
                    if (CF.stringOf(row.Cells[2].Value) == "YES")
                    {
                        object[] obj = new object[5];
                        obj[0] = row.Cells[0].Value.ToString();
                        obj[1] = row.Cells[1].Value.ToString();
                        obj[2] = bussLayer.getMaterialCost(row.Cells[3].Value.ToString());
                        obj[3] = CF.CurrencyValue(obj[1]) * CF.CurrencyValue(obj[2]);
                        obj[4] = row.Cells[3].Value.ToString();
                        dgItems.Rows.Add(obj);
                    }
                }
                doTotal();
            }
        }

        /// <summary>
        /// Also attached to txtTaxTotalAmount and txtGrossAmt, which doTotal itself writes.
        /// </summary>
        private void txtDisc_TextChanged(object sender, EventArgs e)
        {
            doTotal();
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {

        }

        private Panel panel1;
        private TextBox txtInvoiceId;

        /// <summary>
        /// Works only when an invoice is loaded. It unlocks both panels and clears addNew, so the
        /// serial pickers then receive this InvoiceId. New, Edit and Delete are disabled while
        /// editing.
        /// </summary>
        private void EditCustomerInvoice_Click(object sender, EventArgs e)
        {
            if (InvoiceId > 0)
            {
                panel1.Enabled = true;
                panel2.Enabled = true;
                addNew = false;
                btnNewInvoiceRental.Enabled = false;
                EditInvoiceRental.Enabled = false;
                btnDeleteInvoiceRental.Enabled = false;
            }
        }

        private void SaveCustomerInvoice_Click(object sender, EventArgs e)
        {
            SaveRecord();
        }

        /// <summary>
        /// Only Yes deletes; No and Cancel leave everything as it is. A successful delete clears
        /// the form and zeroes all ids.
        /// </summary>
        private void DeleteInvoice_Click(object sender, EventArgs e)
        {
            DialogResult result =
MessageBox.Show("Are you sure to delete the selected record.", "Confirmation",
MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Yes)
            {
                using (BusinessLayer bussLayer = new BusinessLayer())
                {
                    if (bussLayer.deleteMachineInvoice(InvoiceId,eInvoiceType.CustomerSpares))
                    {
                        clearAll();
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
        private DateTimePicker dtpSaleDate;
        internal Label Label1;

        /// <summary>
        /// Fills the header and detail tables from two stored procedures keyed by InvoiceId and
        /// binds them to the invoice report. Tax lines come from dicTaxSplitUp and the net amount
        /// is added in words. Any exception, including a dicTaxSplitUp that is still null, is shown
        /// as a message instead of the report.
        /// </summary>
        private void printInvoice_Click(object sender, EventArgs e)
        {
            long pInvoice = 0;
            try
            {
                ReportDocument doc = new ReportDocument();
                AccDataSet MyStockReportDataSet = new AccDataSet();
                rptInvoicesDradarex rCrystalMRNVoucher;
                CrystalReportViewerNewForm MyReportViewerObject;
                string cmdTextTable1 = "";
                string cmdTextTable2 = "";
                cmdTextTable1 = "P_Invoices_Header  " + InvoiceId;
                cmdTextTable2 = "P_InvoicesDetail " + InvoiceId;
                using (BusinessLayer objBussLayer = new BusinessLayer())
                {
                    objBussLayer.fillDataSet_ForMultipleTables(cmdTextTable1, cmdTextTable2, "P_Invoices_Header", "P_InvoicesDetail", ref MyStockReportDataSet);
                    rCrystalMRNVoucher = new rptInvoicesDradarex();
                    rCrystalMRNVoucher.SetDataSource(MyStockReportDataSet);
                    DataRow rw = objBussLayer.fillDataRow(cmdTextTable1);
                    // NetAmount is turned into a whole number with CF.longOf before it is
                    // converted to words.
                    pInvoice = CF.longOf(rw["NetAmount"]);
                }
                MyReportViewerObject = new CrystalReportViewerNewForm();
               
                string rupess=CF.rupees(pInvoice);
                // This local r hides the field r; it counts map entries so that at most three are
                // examined.
                int r = 1;
                foreach (KeyValuePair<float, float> item in dicTaxSplitUp)
                {
                    string s1="";string s2="";
                    if (item.Key > 0)
                    {
                        s1 ="Tax @ " + CF.CurrencyString(item.Key) + "%:";
                        s2 = CF.CurrencyString(item.Value);
                        // The first positive rate fills Tax1/Tax2 and any later one fills
                        // Tax3/Tax4. Example: {18: 720, 5: 25, -1: 0} puts 18% into Tax1/Tax2 and
                        // 5% into Tax3/Tax4, and -1 is skipped. This relies on the Tax1 formula
                        // text being null until set.
                        if (rCrystalMRNVoucher.DataDefinition.FormulaFields["Tax1"].Text == null)
                        {
                            // Values are wrapped in single quotes so the report formula receives
                            // them as string literals.
                            rCrystalMRNVoucher.DataDefinition.FormulaFields["Tax1"].Text = "'" + s1 + "'";
                            rCrystalMRNVoucher.DataDefinition.FormulaFields["Tax2"].Text = "'" + s2 + "'";
                        }
                        else
                        {
                            rCrystalMRNVoucher.DataDefinition.FormulaFields["Tax3"].Text = "'" + s1 + "'";
                            rCrystalMRNVoucher.DataDefinition.FormulaFields["Tax4"].Text = "'" + s2 + "'";
                        }

                    }
                    r++;
                    if (r > 3)
                        break;
                }
                rCrystalMRNVoucher.DataDefinition.FormulaFields["Rupeesinword"].Text = "'" + rupess + "'";

                MyReportViewerObject.crystalReportViewer.ReportSource = rCrystalMRNVoucher;
                MyReportViewerObject.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Opens the price list browser without blocking, owned by this form so it stays in front
        /// of it.
        /// </summary>
        private void PriceListView_Click(object sender, EventArgs e)
        {
            string pQuery = "SELECT Brand,Type,Ton,Model,Material,Rate FROM PriceList ORDER BY 1";
            PriceListForm = new mtDynamicBrowser("Price List", pQuery);
            PriceListForm.Owner = this;
            PriceListForm.Show();
        }

        /// <summary>
        /// Prints the delivery challan for the loaded invoice through ReportEngine, passing a
        /// one-item id list.
        /// </summary>
        private void btnPrintDC_Click(object sender, EventArgs e)
        {
            using (ReportEngine rptEng = new ReportEngine(this.MdiParent))
            {
                List<Int64> invoicelist = new List<Int64>();
                invoicelist.Add(InvoiceId);
                if (ClientConfiguration.ShowQuantityUnit)
                {
                    rptEng.CustomerDCWithUnit(invoicelist);
                }
                else
                {
                    rptEng.CustomerDCWithUnit(invoicelist);
                }

            }
        }

        /// <summary>
        /// Starts a blank invoice and unlocks both panels for entry; Delete stays disabled because
        /// nothing is loaded.
        /// </summary>
        private void btnNewInvoice_Click(object sender, EventArgs e)
        {
            clearAll();
            btnNewInvoiceRental.Enabled = true;
            SaveCustomerInvoice.Enabled = true;
            btnDeleteInvoiceRental.Enabled = false;
            panel1.Enabled = true;
            panel2.Enabled = true;
            addNew = true;
            
        }

        /// <summary>
        /// clearAll runs first, and its reset of CustomerId to 0 is what makes loadRecord fetch by
        /// InvoiceId. The browser lists invoices of type 5 with no job or contract, newest first.
        /// Closing it without a positive first column leaves the form blank.
        /// </summary>
        private void btnFindInvoice_Click(object sender, EventArgs e)
        {
            clearAll();
            mtDynamicBrowser BrowseCustomerSaleInvoice = new mtDynamicBrowser("Select Machine Sales",
                "Select InvoiceId,Ref1,InvoiceDate,CustomerName  From Invoice i(nolock)\r\n                                Inner Join Customer c(nolock) on c.CustCode=i.CustomerId \r\n                                WHERE isnull(jobid,0)=0 and isnull(contractid,0)=0 AND INVOICEType=5 order by InvoiceId Desc");
            BrowseCustomerSaleInvoice.ShowDialog();

            if (CF.longOf(BrowseCustomerSaleInvoice.SelectedValue1) <= 0)
            {
                return;
            }
            using (BusinessLayer bussLayer = new BusinessLayer())
            {

                InvoiceId = CF.longOf(BrowseCustomerSaleInvoice.SelectedValue1);
                if (InvoiceId > 0)
                {
                    // The grid is cleared again so loadRecord's rows start at index 0, before its
                    // trailing blank row.
                    dgItems.Rows.Clear();
                    txtInvoiceId.Text = InvoiceId.ToString();
                    loadRecord();
                    printInvoice.Enabled = true;
                    EditInvoiceRental.Enabled = true;
                    btnNewInvoiceRental.Enabled = true;
                    SaveCustomerInvoice.Enabled = true;
                    btnDeleteInvoiceRental.Enabled = true;
                }

            }
        }
        private Button btnPayment;
        private DataGridView dgItems;
        internal Label label2;
        private ComboBox cboParty;
        private TextBox txtNetAmount;
        private TextBox txtOther;
        private TextBox txtDisc;
        internal Label label12;
        internal Label label11;
        internal Label label10;

        private Panel panel2;
        internal Label label8;
        private TextBox txtPO;
        internal Label label3;
        private ToolStrip toolStrip1;
        private ToolStripButton btnNewInvoiceRental;
        private ToolStripButton EditInvoiceRental;
        private ToolStripButton SaveCustomerInvoice;
        private ToolStripButton btnDeleteInvoiceRental;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton btnFindInvoiceRental;
        private ToolStripButton printInvoice;
        private TextBox txtTax;
        internal Label label14;
        private TextBox txtGrossAmt;
        private TextBox txtTaxTotalAmount;
        internal Label label4;
        internal Label lblRefNum;
        private TextBox txtRefId;
        internal Label lblDCNumber;
        private TextBox txtDCNumber;
        private ComboBox cboCustomer;
        internal Label lblCustomer;
        internal Label label9;
        private ComboBox lstModelNo;
        private TextBox txtRate;
        internal Label lblRate;
        internal Label label16;

        internal Label lblUnit;
        private TextBox txtQty;
        internal Label label13;
        private Button btnUpdateRow;
        private TextBox txtAmount;
        private ComboBox lstUnit;
        internal Label lblAmount;
        private ComboBox lstType;
        private ComboBox lstStar;
        private ComboBox lstTon;
        internal Label label5;
        private ComboBox lstMake;
        internal Label label15;
        private TextBox txtSerials;
        private Button btnSerial;
        internal Label label6;
        internal Label label7;
        internal Label lblTax;
        private ComboBox lstTax;
        private ToolStripButton tpPrintDC;

        private DateTimePicker dtChallan;
        private DateTimePicker dtOrder;
        internal Label label17;
        internal Label label18;
        private TextBox txtSerialCount;
        /// <summary>
        /// Set to 1 by the model selection handlers when the chosen machine has serials; the Space
        /// key opens the serial picker only when the flag is 1.
        /// </summary>
        private int IsInDoorSerial = 0;
        private int IsOutDoorSerial = 0;
        internal Label label19;
        private ComboBox lstOutdoorModel;
        private TextBox txtOutdoorSerialCount;
        internal Label label20;
        /// <summary>
        /// Index of the grid row that the entry controls are editing, and the target of every row
        /// update.
        /// </summary>
        private int CurRow = 0;
        private int NewRow = 0;
        /// <summary>
        /// True for a new invoice and false after Edit; in edit mode the serial pickers get the
        /// real InvoiceId, otherwise 0.
        /// </summary>
        private bool addNew;
        /// <summary>
        /// Public grid that code outside this form is expected to assign; btnFillJobDetail reads
        /// its cells 0 to 3.
        /// </summary>
        public DataGridView Materials;
        private System.ComponentModel.IContainer components = null;

        

        /// <summary>
        /// The handler wired to the update button. Unlike btnUpdateRow_Click it stores Qty as an
        /// integer from CF.intOf, and it also treats row r (the blank row appended by loadRecord)
        /// as the last row. Example: two loaded lines give rows 0 and 1, blank row 2 and r = 2, so
        /// updating row 2 appends row 3.
        /// </summary>
        private void btnUpdateRow_Click_1(object sender, EventArgs e)
        {
            if (!validateRow())
            {
                return;
            }
            dgItems["ModelNo", CurRow].Value = lstModelNo.SelectedItem.ToString();
            dgItems["OutDoorModel", CurRow].Value = lstOutdoorModel.SelectedItem.ToString();
            dgItems["Make", CurRow].Value = lstMake.Text;
            dgItems["Type", CurRow].Value = lstType.Text;
            dgItems["Tonne", CurRow].Value = lstTon.Text;
            dgItems["Star", CurRow].Value = lstStar.Text;
            dgItems["Qty", CurRow].Value = CF.intOf(txtQty.Text);
            dgItems["Rate", CurRow].Value = CF.CurrencyString(txtRate.Text);
            dgItems["Tax", CurRow].Value = CF.CurrencyString(lstTax.Text);
            dgItems["Amount", CurRow].Value = CF.CurrencyString(txtAmount.Text);
            dgItems["Serials", CurRow].Value = txtSerials.Text;
            dgItems["OutdoorSerials", CurRow].Value = txtOutdoorSerial.Text;
            dgItems["SerialsCount", CurRow].Value = txtSerialCount.Text;
            dgItems["OutDoorSerialsCount", CurRow].Value = txtOutdoorSerialCount.Text;
            dgItems["unit", CurRow].Value = CF.stringOf(lstUnit.Text);

            if (dgItems.Rows.Count - 1 == CurRow || r == CurRow)
            {
                NewRow = dgItems.Rows.Add();
                dgItems.Rows[NewRow].Selected = true;
                CurRow = NewRow;
                showRow(CurRow);
                lstModelNo.Focus();

            }
            doTotal();
            lstModelNo.Focus();
        }

        /// <summary>
        /// Picking an indoor model with id above 0 copies Brand, Type, Star and Tonne into the
        /// disabled combos and sets IsInDoorSerial. Picking the blank item (id 0) leaves these
        /// fields and the flag unchanged.
        /// </summary>
        private void lstModelNo_SelectedIndexChanged(object sender, EventArgs e)
        {
            long pMachineId = CF.getIdFromListBox(lstModelNo);
            if (pMachineId > 0)
            {
                string sql = "";
                sql = "Select * from GroupingMachines where Id=" + pMachineId;
                using (BusinessLayer objBussLayer = new BusinessLayer())
                {
                    DataRow row = objBussLayer.fillDataRow(sql);
                    if (row != null)
                    {
                        lstMake.Text = CF.stringOf(row["Brand"]);
                        lstType.Text = CF.stringOf(row["Type"]);
                        lstStar.Text = CF.stringOf(row["Star"]);
                        lstTon.Text = CF.stringOf(row["Tonne"]);
                    }
                }
                using (BusinessLayer objBussLayer = new BusinessLayer())
                {
                    if (objBussLayer.checkMachineHasSerial(CF.getIdFromListBox(lstModelNo)))
                    {
                        IsInDoorSerial = 1;
                    }
                    else
                    {
                        IsInDoorSerial = 0;
                    }
                }
            }


        }

        private void txtRate_TextChanged_1(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        private void txtQty_TextChanged_1(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        private void lstTax_SelectedIndexChanged(object sender, EventArgs e)
        {

            calcRowAmt();
        }

        /// <summary>
        /// calcRowAmt writes txtAmount, which re-enters this handler; it stops once the written
        /// text no longer changes.
        /// </summary>
        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        private void label13_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same steps as printInvoice_Click but with the DC report class: the tax split goes into
        /// Tax1/Tax2 then Tax3/Tax4 from at most three map entries, plus the net amount in words.
        /// </summary>
        private void tpPrintDC_Click(object sender, EventArgs e)
        {
            long pInvoice = 0;
            try
            {
                AccDataSet MyStockReportDataSet = new AccDataSet();
                rptInvoicesDradarexDC rCrystalMRNVoucher;
                CrystalReportViewerNewForm MyReportViewerObject;
                string cmdTextTable1 = "";
                string cmdTextTable2 = "";
                cmdTextTable1 = "P_Invoices_Header  " + InvoiceId;
                cmdTextTable2 = "P_InvoicesDetail " + InvoiceId;
                using (BusinessLayer objBussLayer = new BusinessLayer())
                {
                    objBussLayer.fillDataSet_ForMultipleTables(cmdTextTable1, cmdTextTable2, "P_Invoices_Header", "P_InvoicesDetail", ref MyStockReportDataSet);
                    rCrystalMRNVoucher = new rptInvoicesDradarexDC();
                    rCrystalMRNVoucher.SetDataSource(MyStockReportDataSet);

                    DataRow rw = objBussLayer.fillDataRow(cmdTextTable1);
                    pInvoice = CF.longOf(rw["NetAmount"]);
                }
                MyReportViewerObject = new CrystalReportViewerNewForm();

                string rupess = CF.rupees(pInvoice);
                int r = 1;
                foreach (KeyValuePair<float, float> item in dicTaxSplitUp)
                {
                    string s1 = ""; string s2 = "";
                    if (item.Key > 0)
                    {
                        s1 = "Tax @ " + CF.CurrencyString(item.Key) + "%:";
                        s2 = CF.CurrencyString(item.Value);
                        if (rCrystalMRNVoucher.DataDefinition.FormulaFields["Tax1"].Text == null)
                        {
                            rCrystalMRNVoucher.DataDefinition.FormulaFields["Tax1"].Text = "'" + s1 + "'";
                            rCrystalMRNVoucher.DataDefinition.FormulaFields["Tax2"].Text = "'" + s2 + "'";
                        }
                        else
                        {
                            rCrystalMRNVoucher.DataDefinition.FormulaFields["Tax3"].Text = "'" + s1 + "'";
                            rCrystalMRNVoucher.DataDefinition.FormulaFields["Tax4"].Text = "'" + s2 + "'";
                        }

                    }
                    r++;
                    if (r > 3)
                        break;
                }
                rCrystalMRNVoucher.DataDefinition.FormulaFields["Rupeesinword"].Text = "'" + rupess + "'";

                MyReportViewerObject.crystalReportViewer.ReportSource = rCrystalMRNVoucher;
                MyReportViewerObject.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dgItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Mirrors the indoor handler for the outdoor list; whichever model was picked last decides
        /// the make, type, star and tonne shown.
        /// </summary>
        private void lstOutdoorModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            long pMachineId = CF.getIdFromListBox(lstOutdoorModel);
            if (pMachineId > 0)
            {
                string sql = "";
                sql = "Select * from GroupingMachines where Id=" + pMachineId;
                using (BusinessLayer objBussLayer = new BusinessLayer())
                {
                    DataRow row = objBussLayer.fillDataRow(sql);
                    if (row != null)
                    {
                        lstMake.Text = CF.stringOf(row["Brand"]);
                        lstType.Text = CF.stringOf(row["Type"]);
                        lstStar.Text = CF.stringOf(row["Star"]);
                        lstTon.Text = CF.stringOf(row["Tonne"]);
                    }
                }
                using (BusinessLayer objBussLayer = new BusinessLayer())
                {
                    if (objBussLayer.checkMachineHasSerial(CF.getIdFromListBox(lstOutdoorModel)))
                    {
                        IsOutDoorSerial = 1;
                    }
                    else
                    {
                        IsOutDoorSerial = 0;
                    }
                }
            }
        }
        private TextBox txtOutdoorSerial;

        private void txtSerialCount_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Space opens the indoor serial picker only when qty is above 0 and the indoor model has
        /// serials. The dialog is seeded with SelectedSerial and m and is modal, so both are read
        /// back after it closes and fill the count and serial boxes. Example: m = 2 sets the count
        /// box to "2". Edit mode passes InvoiceId and new mode passes 0.
        /// </summary>
        private void txtSerialCount_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                float qty = CF.CurrencyValue(txtQty.Text);
                if (qty > 0)
                {

                    int isEdit = 0;
                    if (!addNew)
                    {
                        isEdit = 1;
                    }


                    if (IsInDoorSerial == 1)
                    {


                        if (isEdit == 1)
                        {
                            frmMacSerialSelectForSales obj = new frmMacSerialSelectForSales(lstModelNo.Text, this.InvoiceId, "InDoorModel");
                            obj.SelectedSerial = this.SelectedSerial;
                            obj.i = m;
                            obj.ShowDialog();
                            m = obj.i;
                            SelectedSerial = obj.SelectedSerial;
                            txtSerialCount.Text = CF.CurrencyValue(m).ToString();
                            txtSerials.Text = CF.stringOf(SelectedSerial);


                        }
                        else
                        {


                            frmMacSerialSelectForSales obj = new frmMacSerialSelectForSales(lstModelNo.Text, 0, "InDoorModel");
                            obj.SelectedSerial = this.SelectedSerial;
                            obj.i = m;
                            obj.ShowDialog();

                            m = obj.i;
                            SelectedSerial = obj.SelectedSerial;
                            txtSerialCount.Text = CF.CurrencyValue(m).ToString();
                            txtSerials.Text = CF.stringOf(SelectedSerial);
                        }

                    }



                }
            }
        }

        private void btnSerial_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Outdoor counterpart of txtSerialCount_KeyUp, gated by IsOutDoorSerial and filling the
        /// outdoor count and serial boxes; it shares m and SelectedSerial with the indoor picker.
        /// </summary>
        private void txtOutdoorSerialCount_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {

                float qty = CF.CurrencyValue(txtQty.Text);
                if (qty > 0)
                {

                    int isEdit = 0;
                    if (!addNew)
                    {
                        isEdit = 1;
                    }


                    if (IsOutDoorSerial == 1)
                    {


                        if (isEdit == 1)
                        {

                            frmMacSerialSelectForSales obj = new frmMacSerialSelectForSales(lstOutdoorModel.Text, this.InvoiceId, "OutDoorModel");
                            obj.SelectedSerial = this.SelectedSerial;
                            obj.i = m;
                            obj.ShowDialog();

                            m = obj.i;
                            SelectedSerial = obj.SelectedSerial;
                            txtOutdoorSerialCount.Text = CF.CurrencyValue(m).ToString();
                            txtOutdoorSerial.Text = CF.stringOf(SelectedSerial);
                        }
                        else
                        {
                            frmMacSerialSelectForSales obj = new frmMacSerialSelectForSales(lstOutdoorModel.Text, 0, "OutDoorModel");
                            obj.SelectedSerial = this.SelectedSerial;
                            obj.i = m;
                            obj.ShowDialog();
                            m = obj.i;
                            SelectedSerial = obj.SelectedSerial;
                            txtOutdoorSerialCount.Text = CF.CurrencyValue(m).ToString();
                            txtOutdoorSerial.Text = CF.stringOf(SelectedSerial);
                        }

                    }




                }
            }
        }

        private void txtOutdoorSerialCount_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void lstMake_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void lstType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void lstStar_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Disposes the components container when it exists, then lets the base form release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control. Some wiring here matters to the logic: txtTax's
        /// TextChanged goes to txtOther_TextChanged, txtGrossAmt's and txtTaxTotalAmount's go to
        /// txtDisc_TextChanged, and the update button uses btnUpdateRow_Click_1. The grid is
        /// read-only with user row adding disabled, so rows enter only through code.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInvoiceRental));
            this.cboParty = new System.Windows.Forms.ComboBox();
            this.txtNetAmount = new System.Windows.Forms.TextBox();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtOutdoorSerialCount = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lstOutdoorModel = new System.Windows.Forms.ComboBox();
            this.txtSerialCount = new System.Windows.Forms.TextBox();
            this.btnSerial = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.lstTon = new System.Windows.Forms.ComboBox();
            this.lstMake = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lstType = new System.Windows.Forms.ComboBox();
            this.lstStar = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lstModelNo = new System.Windows.Forms.ComboBox();
            this.lblTax = new System.Windows.Forms.Label();
            this.lstTax = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.btnUpdateRow = new System.Windows.Forms.Button();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lstUnit = new System.Windows.Forms.ComboBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.dgItems = new System.Windows.Forms.DataGridView();
            this.btnPayment = new System.Windows.Forms.Button();
            this.txtTax = new System.Windows.Forms.TextBox();
            this.txtTaxTotalAmount = new System.Windows.Forms.TextBox();
            this.txtGrossAmt = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtPO = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtInvoiceId = new System.Windows.Forms.TextBox();
            this.dtpSaleDate = new System.Windows.Forms.DateTimePicker();
            this.Label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnNewInvoiceRental = new System.Windows.Forms.ToolStripButton();
            this.EditInvoiceRental = new System.Windows.Forms.ToolStripButton();
            this.SaveCustomerInvoice = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteInvoiceRental = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnFindInvoiceRental = new System.Windows.Forms.ToolStripButton();
            this.printInvoice = new System.Windows.Forms.ToolStripButton();
            this.tpPrintDC = new System.Windows.Forms.ToolStripButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtOutdoorSerial = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.dtOrder = new System.Windows.Forms.DateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.dtChallan = new System.Windows.Forms.DateTimePicker();
            this.txtSerials = new System.Windows.Forms.TextBox();
            this.txtDCNumber = new System.Windows.Forms.TextBox();
            this.lblDCNumber = new System.Windows.Forms.Label();
            this.cboCustomer = new System.Windows.Forms.ComboBox();
            this.lblRefNum = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.txtRefId = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboParty
            // 
            this.cboParty.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboParty.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParty.FormattingEnabled = true;
            this.cboParty.Location = new System.Drawing.Point(68, 31);
            this.cboParty.Name = "cboParty";
            this.cboParty.Size = new System.Drawing.Size(383, 21);
            this.cboParty.TabIndex = 3;
            this.cboParty.TabStop = false;
            // 
            // txtNetAmount
            // 
            this.txtNetAmount.BackColor = System.Drawing.Color.LavenderBlush;
            this.txtNetAmount.Font = new System.Drawing.Font("Book Antiqua", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNetAmount.Location = new System.Drawing.Point(1069, 288);
            this.txtNetAmount.Name = "txtNetAmount";
            this.txtNetAmount.ReadOnly = true;
            this.txtNetAmount.Size = new System.Drawing.Size(119, 27);
            this.txtNetAmount.TabIndex = 11;
            this.txtNetAmount.Text = "0.00";
            this.txtNetAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOther
            // 
            this.txtOther.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOther.Location = new System.Drawing.Point(1069, 262);
            this.txtOther.Name = "txtOther";
            this.txtOther.Size = new System.Drawing.Size(119, 22);
            this.txtOther.TabIndex = 10;
            this.txtOther.Text = "0.00";
            this.txtOther.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOther.TextChanged += new System.EventHandler(this.txtOther_TextChanged);
            // 
            // txtDisc
            // 
            this.txtDisc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisc.Location = new System.Drawing.Point(1069, 237);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new System.Drawing.Size(119, 22);
            this.txtDisc.TabIndex = 9;
            this.txtDisc.Text = "0.00";
            this.txtDisc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisc.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // label12
            // 
            this.label12.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Book Antiqua", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(963, 291);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 21);
            this.label12.TabIndex = 20;
            this.label12.Text = "Net Amount";
            // 
            // label11
            // 
            this.label11.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(991, 265);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 14);
            this.label11.TabIndex = 20;
            this.label11.Text = "Round off";
            // 
            // label10
            // 
            this.label10.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(997, 240);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 14);
            this.label10.TabIndex = 20;
            this.label10.Text = "Discount";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtOutdoorSerialCount);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.lstOutdoorModel);
            this.panel1.Controls.Add(this.txtSerialCount);
            this.panel1.Controls.Add(this.btnSerial);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lstTon);
            this.panel1.Controls.Add(this.lstMake);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.lstType);
            this.panel1.Controls.Add(this.lstStar);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lstModelNo);
            this.panel1.Controls.Add(this.lblTax);
            this.panel1.Controls.Add(this.lstTax);
            this.panel1.Controls.Add(this.lblUnit);
            this.panel1.Controls.Add(this.txtQty);
            this.panel1.Controls.Add(this.btnUpdateRow);
            this.panel1.Controls.Add(this.txtAmount);
            this.panel1.Controls.Add(this.lstUnit);
            this.panel1.Controls.Add(this.txtRate);
            this.panel1.Controls.Add(this.lblAmount);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.lblRate);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.dgItems);
            this.panel1.Controls.Add(this.btnPayment);
            this.panel1.Controls.Add(this.txtNetAmount);
            this.panel1.Controls.Add(this.txtTax);
            this.panel1.Controls.Add(this.txtOther);
            this.panel1.Controls.Add(this.txtTaxTotalAmount);
            this.panel1.Controls.Add(this.txtGrossAmt);
            this.panel1.Controls.Add(this.txtDisc);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Location = new System.Drawing.Point(11, 137);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1220, 321);
            this.panel1.TabIndex = 33;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // txtOutdoorSerialCount
            // 
            this.txtOutdoorSerialCount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutdoorSerialCount.Location = new System.Drawing.Point(872, 24);
            this.txtOutdoorSerialCount.Name = "txtOutdoorSerialCount";
            this.txtOutdoorSerialCount.ReadOnly = true;
            this.txtOutdoorSerialCount.Size = new System.Drawing.Size(82, 22);
            this.txtOutdoorSerialCount.TabIndex = 136;
            this.txtOutdoorSerialCount.TabStop = false;
            this.txtOutdoorSerialCount.Text = "0";
            this.txtOutdoorSerialCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutdoorSerialCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutdoorSerialCount_KeyPress);
            // 
            // label20
            // 
            this.label20.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label20.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label20.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(872, 2);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(111, 19);
            this.label20.TabIndex = 135;
            this.label20.Text = "Outdoor Serials";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label19
            // 
            this.label19.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label19.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label19.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(506, 2);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(139, 19);
            this.label19.TabIndex = 134;
            this.label19.Text = "Indoor Model No.";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lstOutdoorModel
            // 
            this.lstOutdoorModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstOutdoorModel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstOutdoorModel.FormattingEnabled = true;
            this.lstOutdoorModel.Location = new System.Drawing.Point(505, 24);
            this.lstOutdoorModel.Name = "lstOutdoorModel";
            this.lstOutdoorModel.Size = new System.Drawing.Size(140, 22);
            this.lstOutdoorModel.TabIndex = 133;
            this.lstOutdoorModel.TabStop = false;
            this.lstOutdoorModel.SelectedIndexChanged += new System.EventHandler(this.lstOutdoorModel_SelectedIndexChanged);
            // 
            // txtSerialCount
            // 
            this.txtSerialCount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialCount.Location = new System.Drawing.Point(775, 24);
            this.txtSerialCount.Name = "txtSerialCount";
            this.txtSerialCount.ReadOnly = true;
            this.txtSerialCount.Size = new System.Drawing.Size(96, 22);
            this.txtSerialCount.TabIndex = 132;
            this.txtSerialCount.TabStop = false;
            this.txtSerialCount.Text = "0";
            this.txtSerialCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSerialCount.TextChanged += new System.EventHandler(this.txtSerialCount_TextChanged);
            // 
            // btnSerial
            // 
            this.btnSerial.Location = new System.Drawing.Point(501, 258);
            this.btnSerial.Name = "btnSerial";
            this.btnSerial.Size = new System.Drawing.Size(49, 23);
            this.btnSerial.TabIndex = 131;
            this.btnSerial.TabStop = false;
            this.btnSerial.Text = "Select";
            this.btnSerial.UseVisualStyleBackColor = true;
            this.btnSerial.Visible = false;
            this.btnSerial.Click += new System.EventHandler(this.btnSerial_Click);
            // 
            // label5
            // 
            this.label5.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(296, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 19);
            this.label5.TabIndex = 130;
            this.label5.Text = "Tonne";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstTon
            // 
            this.lstTon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstTon.Enabled = false;
            this.lstTon.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTon.FormattingEnabled = true;
            this.lstTon.Location = new System.Drawing.Point(299, 23);
            this.lstTon.Name = "lstTon";
            this.lstTon.Size = new System.Drawing.Size(63, 22);
            this.lstTon.TabIndex = 129;
            this.lstTon.TabStop = false;
            // 
            // lstMake
            // 
            this.lstMake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstMake.Enabled = false;
            this.lstMake.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstMake.FormattingEnabled = true;
            this.lstMake.Location = new System.Drawing.Point(3, 23);
            this.lstMake.Name = "lstMake";
            this.lstMake.Size = new System.Drawing.Size(114, 22);
            this.lstMake.TabIndex = 128;
            this.lstMake.TabStop = false;
            this.lstMake.SelectedIndexChanged += new System.EventHandler(this.lstMake_SelectedIndexChanged);
            // 
            // label15
            // 
            this.label15.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label15.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label15.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(3, 2);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(114, 19);
            this.label15.TabIndex = 127;
            this.label15.Text = "Make";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstType
            // 
            this.lstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstType.Enabled = false;
            this.lstType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstType.FormattingEnabled = true;
            this.lstType.Location = new System.Drawing.Point(119, 23);
            this.lstType.Name = "lstType";
            this.lstType.Size = new System.Drawing.Size(105, 22);
            this.lstType.TabIndex = 126;
            this.lstType.TabStop = false;
            this.lstType.SelectedIndexChanged += new System.EventHandler(this.lstType_SelectedIndexChanged);
            // 
            // lstStar
            // 
            this.lstStar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstStar.Enabled = false;
            this.lstStar.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstStar.FormattingEnabled = true;
            this.lstStar.Location = new System.Drawing.Point(226, 23);
            this.lstStar.Name = "lstStar";
            this.lstStar.Size = new System.Drawing.Size(70, 22);
            this.lstStar.TabIndex = 125;
            this.lstStar.TabStop = false;
            this.lstStar.SelectedIndexChanged += new System.EventHandler(this.lstStar_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(117, 2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 19);
            this.label6.TabIndex = 124;
            this.label6.Text = "Type";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label7.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(223, 2);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 19);
            this.label7.TabIndex = 123;
            this.label7.Text = "Star";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label9.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(365, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(139, 19);
            this.label9.TabIndex = 122;
            this.label9.Text = "Indoor Model No.";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lstModelNo
            // 
            this.lstModelNo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstModelNo.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstModelNo.FormattingEnabled = true;
            this.lstModelNo.Location = new System.Drawing.Point(364, 24);
            this.lstModelNo.Name = "lstModelNo";
            this.lstModelNo.Size = new System.Drawing.Size(140, 22);
            this.lstModelNo.TabIndex = 121;
            this.lstModelNo.TabStop = false;
            this.lstModelNo.SelectedIndexChanged += new System.EventHandler(this.lstModelNo_SelectedIndexChanged);
            // 
            // lblTax
            // 
            this.lblTax.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblTax.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(1031, 2);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(69, 19);
            this.lblTax.TabIndex = 120;
            this.lblTax.Text = "Tax";
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lstTax
            // 
            this.lstTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTax.FormattingEnabled = true;
            this.lstTax.Location = new System.Drawing.Point(1037, 24);
            this.lstTax.Name = "lstTax";
            this.lstTax.Size = new System.Drawing.Size(66, 22);
            this.lstTax.TabIndex = 119;
            this.lstTax.TabStop = false;
            this.lstTax.SelectedIndexChanged += new System.EventHandler(this.lstTax_SelectedIndexChanged);
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblUnit.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblUnit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(646, 2);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(71, 19);
            this.lblUnit.TabIndex = 118;
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(711, 24);
            this.txtQty.MaxLength = 12;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(63, 22);
            this.txtQty.TabIndex = 108;
            this.txtQty.TabStop = false;
            this.txtQty.Text = "0.00";
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged_1);
            // 
            // btnUpdateRow
            // 
            this.btnUpdateRow.Location = new System.Drawing.Point(1195, 19);
            this.btnUpdateRow.Name = "btnUpdateRow";
            this.btnUpdateRow.Size = new System.Drawing.Size(20, 23);
            this.btnUpdateRow.TabIndex = 113;
            this.btnUpdateRow.TabStop = false;
            this.btnUpdateRow.Text = ">";
            this.btnUpdateRow.UseVisualStyleBackColor = true;
            this.btnUpdateRow.Click += new System.EventHandler(this.btnUpdateRow_Click_1);
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.Location = new System.Drawing.Point(1106, 22);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new System.Drawing.Size(87, 22);
            this.txtAmount.TabIndex = 112;
            this.txtAmount.TabStop = false;
            this.txtAmount.Text = "9999999.99";
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            // 
            // lstUnit
            // 
            this.lstUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstUnit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstUnit.FormattingEnabled = true;
            this.lstUnit.Location = new System.Drawing.Point(648, 24);
            this.lstUnit.Name = "lstUnit";
            this.lstUnit.Size = new System.Drawing.Size(61, 22);
            this.lstUnit.TabIndex = 111;
            this.lstUnit.TabStop = false;
            // 
            // txtRate
            // 
            this.txtRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRate.Location = new System.Drawing.Point(954, 24);
            this.txtRate.MaxLength = 12;
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(79, 22);
            this.txtRate.TabIndex = 110;
            this.txtRate.TabStop = false;
            this.txtRate.Text = "0.00";
            this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRate.TextChanged += new System.EventHandler(this.txtRate_TextChanged_1);
            // 
            // lblAmount
            // 
            this.lblAmount.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblAmount.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.Location = new System.Drawing.Point(1100, 2);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(93, 19);
            this.lblAmount.TabIndex = 117;
            this.lblAmount.Text = "Amount";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label13.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label13.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(770, 2);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(104, 19);
            this.label13.TabIndex = 114;
            this.label13.Text = "Indoor Serials";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label13.Click += new System.EventHandler(this.label13_Click);
            // 
            // lblRate
            // 
            this.lblRate.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblRate.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRate.Location = new System.Drawing.Point(948, 2);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(83, 19);
            this.lblRate.TabIndex = 115;
            this.lblRate.Text = "Rate";
            this.lblRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label16.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label16.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(717, 2);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 19);
            this.label16.TabIndex = 116;
            this.label16.Text = "Qty";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dgItems
            // 
            this.dgItems.AllowUserToAddRows = false;
            this.dgItems.AllowUserToDeleteRows = false;
            this.dgItems.AllowUserToOrderColumns = true;
            this.dgItems.AllowUserToResizeColumns = false;
            this.dgItems.AllowUserToResizeRows = false;
            this.dgItems.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgItems.ColumnHeadersVisible = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgItems.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgItems.Location = new System.Drawing.Point(3, 52);
            this.dgItems.MultiSelect = false;
            this.dgItems.Name = "dgItems";
            this.dgItems.ReadOnly = true;
            this.dgItems.RowHeadersVisible = false;
            this.dgItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgItems.Size = new System.Drawing.Size(1190, 150);
            this.dgItems.TabIndex = 29;
            this.dgItems.TabStop = false;
            this.dgItems.SelectionChanged += new System.EventHandler(this.dgItems_SelectionChanged);
            this.dgItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgItems_CellContentClick);
            // 
            // btnPayment
            // 
            this.btnPayment.Location = new System.Drawing.Point(3, 207);
            this.btnPayment.Name = "btnPayment";
            this.btnPayment.Size = new System.Drawing.Size(99, 23);
            this.btnPayment.TabIndex = 13;
            this.btnPayment.TabStop = false;
            this.btnPayment.Text = "&Payment Details";
            this.btnPayment.UseVisualStyleBackColor = true;
            this.btnPayment.Visible = false;
            // 
            // txtTax
            // 
            this.txtTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTax.Location = new System.Drawing.Point(1069, 211);
            this.txtTax.Name = "txtTax";
            this.txtTax.Size = new System.Drawing.Size(119, 22);
            this.txtTax.TabIndex = 10;
            this.txtTax.Text = "0.00";
            this.txtTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTax.TextChanged += new System.EventHandler(this.txtOther_TextChanged);
            // 
            // txtTaxTotalAmount
            // 
            this.txtTaxTotalAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTaxTotalAmount.Location = new System.Drawing.Point(286, 219);
            this.txtTaxTotalAmount.Name = "txtTaxTotalAmount";
            this.txtTaxTotalAmount.Size = new System.Drawing.Size(99, 22);
            this.txtTaxTotalAmount.TabIndex = 9;
            this.txtTaxTotalAmount.Text = "0.00";
            this.txtTaxTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxTotalAmount.Visible = false;
            this.txtTaxTotalAmount.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // txtGrossAmt
            // 
            this.txtGrossAmt.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGrossAmt.Location = new System.Drawing.Point(181, 219);
            this.txtGrossAmt.Name = "txtGrossAmt";
            this.txtGrossAmt.Size = new System.Drawing.Size(99, 22);
            this.txtGrossAmt.TabIndex = 9;
            this.txtGrossAmt.Text = "0.00";
            this.txtGrossAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtGrossAmt.Visible = false;
            this.txtGrossAmt.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // label4
            // 
            this.label4.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(4, 317);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(265, 14);
            this.label4.TabIndex = 20;
            this.label4.Text = "* Tax split-up will be available in Printout";
            this.label4.Visible = false;
            // 
            // label14
            // 
            this.label14.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(1029, 214);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(37, 14);
            this.label14.TabIndex = 20;
            this.label14.Text = "Tax*";
            // 
            // txtPO
            // 
            this.txtPO.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPO.Location = new System.Drawing.Point(1004, 62);
            this.txtPO.MaxLength = 10;
            this.txtPO.Name = "txtPO";
            this.txtPO.Size = new System.Drawing.Size(163, 22);
            this.txtPO.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(930, 65);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 14);
            this.label8.TabIndex = 29;
            this.label8.Text = "Order No.";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtInvoiceId
            // 
            this.txtInvoiceId.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtInvoiceId.Enabled = false;
            this.txtInvoiceId.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvoiceId.Location = new System.Drawing.Point(1004, 9);
            this.txtInvoiceId.MaxLength = 10;
            this.txtInvoiceId.Name = "txtInvoiceId";
            this.txtInvoiceId.Size = new System.Drawing.Size(163, 22);
            this.txtInvoiceId.TabIndex = 1;
            this.txtInvoiceId.TabStop = false;
            // 
            // dtpSaleDate
            // 
            this.dtpSaleDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpSaleDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSaleDate.Location = new System.Drawing.Point(68, 2);
            this.dtpSaleDate.Name = "dtpSaleDate";
            this.dtpSaleDate.Size = new System.Drawing.Size(109, 22);
            this.dtpSaleDate.TabIndex = 0;
            this.dtpSaleDate.TabStop = false;
            this.dtpSaleDate.ValueChanged += new System.EventHandler(this.dtpSaleDate_ValueChanged);
            // 
            // Label1
            // 
            this.Label1.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(21, 8);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(41, 14);
            this.Label1.TabIndex = 28;
            this.Label1.Text = "Date ";
            // 
            // label3
            // 
            this.label3.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(921, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 14);
            this.label3.TabIndex = 29;
            this.label3.Text = "Invoice No.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(44, 14);
            this.label2.TabIndex = 26;
            this.label2.Text = "Party ";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewInvoiceRental,
            this.EditInvoiceRental,
            this.SaveCustomerInvoice,
            this.btnDeleteInvoiceRental,
            this.bindingNavigatorSeparator1,
            this.btnFindInvoiceRental,
            this.printInvoice,
            this.tpPrintDC});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1236, 38);
            this.toolStrip1.TabIndex = 34;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnNewInvoiceRental
            // 
            this.btnNewInvoiceRental.AutoSize = false;
            this.btnNewInvoiceRental.Image = global::ServiceCentre.Properties.Resources.Document;
            this.btnNewInvoiceRental.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewInvoiceRental.Name = "btnNewInvoiceRental";
            this.btnNewInvoiceRental.Size = new System.Drawing.Size(40, 33);
            this.btnNewInvoiceRental.Text = "&New";
            this.btnNewInvoiceRental.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnNewInvoiceRental.ToolTipText = "New";
            this.btnNewInvoiceRental.Click += new System.EventHandler(this.btnNewInvoice_Click);
            // 
            // EditInvoiceRental
            // 
            this.EditInvoiceRental.AutoSize = false;
            this.EditInvoiceRental.Image = global::ServiceCentre.Properties.Resources.Comment;
            this.EditInvoiceRental.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditInvoiceRental.Name = "EditInvoiceRental";
            this.EditInvoiceRental.Size = new System.Drawing.Size(40, 33);
            this.EditInvoiceRental.Text = "&Edit";
            this.EditInvoiceRental.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.EditInvoiceRental.Click += new System.EventHandler(this.EditCustomerInvoice_Click);
            // 
            // SaveCustomerInvoice
            // 
            this.SaveCustomerInvoice.AutoSize = false;
            this.SaveCustomerInvoice.Image = global::ServiceCentre.Properties.Resources.Save;
            this.SaveCustomerInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveCustomerInvoice.Name = "SaveCustomerInvoice";
            this.SaveCustomerInvoice.Size = new System.Drawing.Size(40, 33);
            this.SaveCustomerInvoice.Text = "&Save";
            this.SaveCustomerInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SaveCustomerInvoice.ToolTipText = "Save (Ctrl+S)";
            this.SaveCustomerInvoice.Click += new System.EventHandler(this.SaveCustomerInvoice_Click);
            // 
            // btnDeleteInvoiceRental
            // 
            this.btnDeleteInvoiceRental.AutoSize = false;
            this.btnDeleteInvoiceRental.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteInvoiceRental.Image")));
            this.btnDeleteInvoiceRental.Name = "btnDeleteInvoiceRental";
            this.btnDeleteInvoiceRental.RightToLeftAutoMirrorImage = true;
            this.btnDeleteInvoiceRental.Size = new System.Drawing.Size(40, 33);
            this.btnDeleteInvoiceRental.Text = "&Delete";
            this.btnDeleteInvoiceRental.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnDeleteInvoiceRental.Click += new System.EventHandler(this.DeleteInvoice_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // btnFindInvoiceRental
            // 
            this.btnFindInvoiceRental.AutoSize = false;
            this.btnFindInvoiceRental.Image = global::ServiceCentre.Properties.Resources.Find;
            this.btnFindInvoiceRental.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFindInvoiceRental.Name = "btnFindInvoiceRental";
            this.btnFindInvoiceRental.Size = new System.Drawing.Size(40, 33);
            this.btnFindInvoiceRental.Text = "&Find";
            this.btnFindInvoiceRental.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnFindInvoiceRental.Click += new System.EventHandler(this.btnFindInvoice_Click);
            // 
            // printInvoice
            // 
            this.printInvoice.Image = global::ServiceCentre.Properties.Resources.printer;
            this.printInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printInvoice.Name = "printInvoice";
            this.printInvoice.Size = new System.Drawing.Size(36, 35);
            this.printInvoice.Text = "&Print";
            this.printInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.printInvoice.Click += new System.EventHandler(this.printInvoice_Click);
            // 
            // tpPrintDC
            // 
            this.tpPrintDC.Image = global::ServiceCentre.Properties.Resources.printer;
            this.tpPrintDC.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tpPrintDC.Name = "tpPrintDC";
            this.tpPrintDC.Size = new System.Drawing.Size(52, 35);
            this.tpPrintDC.Text = "PrintDC";
            this.tpPrintDC.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.tpPrintDC.Click += new System.EventHandler(this.tpPrintDC_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.txtOutdoorSerial);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.dtOrder);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.dtChallan);
            this.panel2.Controls.Add(this.txtSerials);
            this.panel2.Controls.Add(this.txtDCNumber);
            this.panel2.Controls.Add(this.lblDCNumber);
            this.panel2.Controls.Add(this.txtInvoiceId);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cboCustomer);
            this.panel2.Controls.Add(this.cboParty);
            this.panel2.Controls.Add(this.Label1);
            this.panel2.Controls.Add(this.lblRefNum);
            this.panel2.Controls.Add(this.lblCustomer);
            this.panel2.Controls.Add(this.txtRefId);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.txtPO);
            this.panel2.Controls.Add(this.dtpSaleDate);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Location = new System.Drawing.Point(11, 39);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1220, 92);
            this.panel2.TabIndex = 35;
            // 
            // txtOutdoorSerial
            // 
            this.txtOutdoorSerial.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOutdoorSerial.Location = new System.Drawing.Point(545, 65);
            this.txtOutdoorSerial.Name = "txtOutdoorSerial";
            this.txtOutdoorSerial.ReadOnly = true;
            this.txtOutdoorSerial.Size = new System.Drawing.Size(49, 22);
            this.txtOutdoorSerial.TabIndex = 36;
            this.txtOutdoorSerial.TabStop = false;
            this.txtOutdoorSerial.Text = "0";
            this.txtOutdoorSerial.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOutdoorSerial.Visible = false;
            // 
            // label18
            // 
            this.label18.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(633, 65);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(76, 14);
            this.label18.TabIndex = 35;
            this.label18.Text = "Oder Date ";
            // 
            // dtOrder
            // 
            this.dtOrder.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtOrder.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtOrder.Location = new System.Drawing.Point(714, 60);
            this.dtOrder.Name = "dtOrder";
            this.dtOrder.Size = new System.Drawing.Size(110, 22);
            this.dtOrder.TabIndex = 34;
            this.dtOrder.TabStop = false;
            // 
            // label17
            // 
            this.label17.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(616, 34);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(92, 14);
            this.label17.TabIndex = 33;
            this.label17.Text = "Chellan Date ";
            // 
            // dtChallan
            // 
            this.dtChallan.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtChallan.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtChallan.Location = new System.Drawing.Point(714, 31);
            this.dtChallan.Name = "dtChallan";
            this.dtChallan.Size = new System.Drawing.Size(110, 22);
            this.dtChallan.TabIndex = 32;
            this.dtChallan.TabStop = false;
            // 
            // txtSerials
            // 
            this.txtSerials.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerials.Location = new System.Drawing.Point(545, 41);
            this.txtSerials.Name = "txtSerials";
            this.txtSerials.ReadOnly = true;
            this.txtSerials.Size = new System.Drawing.Size(49, 22);
            this.txtSerials.TabIndex = 31;
            this.txtSerials.TabStop = false;
            this.txtSerials.Text = "0";
            this.txtSerials.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSerials.Visible = false;
            // 
            // txtDCNumber
            // 
            this.txtDCNumber.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDCNumber.Location = new System.Drawing.Point(457, 12);
            this.txtDCNumber.MaxLength = 10;
            this.txtDCNumber.Name = "txtDCNumber";
            this.txtDCNumber.ReadOnly = true;
            this.txtDCNumber.Size = new System.Drawing.Size(117, 22);
            this.txtDCNumber.TabIndex = 1;
            this.txtDCNumber.TabStop = false;
            this.txtDCNumber.Visible = false;
            // 
            // lblDCNumber
            // 
            this.lblDCNumber.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblDCNumber.AutoSize = true;
            this.lblDCNumber.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDCNumber.Location = new System.Drawing.Point(401, 15);
            this.lblDCNumber.Name = "lblDCNumber";
            this.lblDCNumber.Size = new System.Drawing.Size(50, 14);
            this.lblDCNumber.TabIndex = 29;
            this.lblDCNumber.Text = "DC No.";
            this.lblDCNumber.Visible = false;
            // 
            // cboCustomer
            // 
            this.cboCustomer.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboCustomer.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboCustomer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCustomer.FormattingEnabled = true;
            this.cboCustomer.Location = new System.Drawing.Point(68, 58);
            this.cboCustomer.Name = "cboCustomer";
            this.cboCustomer.Size = new System.Drawing.Size(383, 21);
            this.cboCustomer.TabIndex = 3;
            this.cboCustomer.TabStop = false;
            // 
            // lblRefNum
            // 
            this.lblRefNum.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblRefNum.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefNum.Location = new System.Drawing.Point(904, 38);
            this.lblRefNum.Name = "lblRefNum";
            this.lblRefNum.Size = new System.Drawing.Size(95, 14);
            this.lblRefNum.TabIndex = 29;
            this.lblRefNum.Text = "Chellan No.";
            this.lblRefNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCustomer
            // 
            this.lblCustomer.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustomer.Location = new System.Drawing.Point(0, 60);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Size = new System.Drawing.Size(68, 14);
            this.lblCustomer.TabIndex = 26;
            this.lblCustomer.Text = "Customer";
            // 
            // txtRefId
            // 
            this.txtRefId.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRefId.Location = new System.Drawing.Point(1004, 35);
            this.txtRefId.MaxLength = 10;
            this.txtRefId.Name = "txtRefId";
            this.txtRefId.Size = new System.Drawing.Size(163, 22);
            this.txtRefId.TabIndex = 1;
            this.txtRefId.TabStop = false;
            this.txtRefId.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            // 
            // frmInvoiceRental
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(1236, 463);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmInvoiceRental";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Rental Invoice";
            this.Load += new System.EventHandler(this.frmInvoiceRental_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInvoiceRental_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
