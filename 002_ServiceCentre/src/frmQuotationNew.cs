/*
 * Windows Forms screen for entering, finding, saving, deleting and printing quotations, each made
 * of a customer header and a grid of line items. Lines are typed into a row of editor controls:
 * calcRowAmt works out the line amount from quantity, rate and tax percentages, btnUpdateRow_Click
 * copies the editors into grid row CurRow, and doTotal sums the grid's Amount cells into the net
 * amount. New lines go into a blank entry row at the end of the grid, which setupGrid, clearAll,
 * btnUpdateRow_Click and findInvoice_Click add. Selecting a row loads it back into the editors
 * through showRow. The toolbar switches panel1 and panel2 between locked and editable, QuotationId
 * carries the saved id between save, edit and find, and printing fills an AccDataSet from two
 * report procedures for a Crystal Reports viewer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ServiceCentre.CrystalReport;
using CrystalDecisions.CrystalReports.Engine;

namespace ServiceCentre
{
    /// <summary>
    /// State lives in the controls themselves plus CurRow, NewRow and QuotationId; the grid is
    /// filled and read cell by cell, not through data binding.
    /// </summary>
    public class frmQuotationNew : Form
    {
        /// <summary>
        /// Grid row the editors belong to: btnUpdateRow_Click writes into it, and showRow falls
        /// back to it for a negative index. Selection changes, row appends, clearAll and
        /// findInvoice_Click set it.
        /// </summary>
        private int CurRow;
        /// <summary>
        /// Index returned by the latest Rows.Add that appended a blank entry row.
        /// </summary>
        private int NewRow;
        /// <summary>
        /// Id of the loaded or saved quotation, empty for a new one. updateQuotationNew receives it
        /// by ref, and whatever it holds afterwards is shown in txtQuotationId. EditQuotation_Click
        /// does nothing while it is empty.
        /// </summary>
        private string QuotationId = "";
        /// <summary>
        /// Static, so it can be read without an instance. Construction sets it false and any
        /// instance closing sets it true.
        /// </summary>
        public static bool isClosed = true;
        private IContainer components;
        internal Label label3;
        private ComboBox lstOpt1Rate;
        private TextBox txtOpt1Value;
        internal Label label10;
        internal Label Label1;
        private ToolStrip toolStrip1;
        private ToolStripButton EditQuotation;
        private ToolStripButton SaveCustomerInvoice;
        private ToolStripButton DeleteQuotation;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton printInvoice;
        internal Label label2;
        private DateTimePicker dtpSaleDate;
        private Panel panel2;
        private TextBox txtQuotationId;
        private ComboBox cboParty;
        internal Label label13;
        private TextBox txtRefId;
        private ToolStripButton AddQuotation;
        private BindingSource dtQuotationDetailBindingSource;
        private AccDataSet AccDataSet;
        private TextBox txtOpt2;
        private TextBox txtOpt1;
        private TextBox txtAdvance;
        private TextBox txtOpt2Value;
        internal Label label4;
        private DateTimePicker dtpOrderDate;
        private ComboBox lstOpt4Rate;
        private ComboBox lstOpt3Rate;
        private TextBox txtOpt4;
        private TextBox txtOpt3;
        private TextBox txtOpt4Value;
        private TextBox txtOpt3Value;
        internal Label label11;
        private TextBox txtPONumber;
        private bool addNew = true;
        private ToolStripButton findInvoice;
        internal Label label5;
        internal Label label6;
        internal Label label7;
        internal Label label9;
        private TextBox txtQty;
        private TextBox txtRate;
        internal Label label12;
        private TextBox txtAmount;
        internal Label label8;
        private TextBox txtNetAmount;
        private Button btnUpdateRow;
        private TextBox txtReference;
        private TextBox txtDescHidden;
        private TextBox txtDescription;
        private DataGridView dgItems;
        private ComboBox lstUnit;
        internal Label lblUnit;
        private TextBox txtProduct;
        internal Label label14;
        private ComboBox lstTax;
        internal Label label15;
        internal Label label18;
        internal Label lblFreight;
        internal Label label17;
        internal Label label16;
        private TextBox txtTaxes;
        private TextBox txtWarranty;
        private TextBox txtPayment;
        private TextBox txtDelivery;
        private Panel panel1;
        private TextBox txtOrder;
        internal Label label19;
        internal Label label20;
        private TextBox txtSubject;
        internal Label label21;
        private ComboBox lstServiceTax;
        private ToolStripButton WithOutPDF;
        private TextBox txtEmp;
        internal Label label22;
        private TextBox txtEmpContNo;
        internal Label label23;
        private Label label31;
        
        /// <summary>
        /// Sets isClosed before the controls exist, then hooks in code the grid handlers and the
        /// Enter navigation, on top of the handlers InitializeComponent wires.
        /// </summary>
        public frmQuotationNew()
        {
            isClosed = false;
            InitializeComponent();
            this.FormClosed += new FormClosedEventHandler(frmQuotationNew_FormClosed);
            this.dgItems.SelectionChanged += new EventHandler(this.dgItems_SelectionChanged);
            this.dgItems.KeyUp += new KeyEventHandler(dgItems_KeyUp);

            // Enter in each of these controls goes to Navigate, which picks the next control by
            // the sender's Name.
            this.txtQuotationId.KeyUp += new KeyEventHandler(Navigate);
            this.cboParty.KeyUp += new KeyEventHandler(Navigate);
            this.txtRefId.KeyUp += new KeyEventHandler(Navigate);
            this.txtDescription.KeyUp += new KeyEventHandler(Navigate);
            this.txtQty.KeyUp += new KeyEventHandler(Navigate);
            this.txtRate.KeyUp += new KeyEventHandler(Navigate);
            this.txtAmount.KeyUp += new KeyEventHandler(Navigate);
            this.dtpSaleDate.KeyUp += new KeyEventHandler(Navigate);
            this.lstOpt1Rate.KeyUp += new KeyEventHandler(Navigate);
        }

        private void frmQuotationNew_FormClosed(Object sender, FormClosedEventArgs e)
        {
            isClosed = true;
        }

        /// <summary>
        /// Ctrl+Delete is the only way to remove a line, because InitializeComponent sets
        /// AllowUserToDeleteRows false and ReadOnly true on the grid.
        /// </summary>
        private void dgItems_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Delete && e.Control))
            {
                if ((dgItems.CurrentRow != null))
                {
                    if (dgItems.CurrentRow.Index >= 0)
                    {
                        dgItems.Rows.Remove(dgItems.CurrentRow);
                    }
                }
                // Re-adds a blank row after the last one is removed, so CurRow points at a real
                // row for btnUpdateRow_Click and showRow.
                if ((dgItems.Rows.Count <= 0 && dgItems.CurrentRow == null))
                {
                    NewRow = dgItems.Rows.Add();
                    CurRow = NewRow;
                }
                // Recomputes the net amount without the removed line.
                doTotal();
            }
        }

        /// <summary>
        /// Only the Return key moves focus; every other key returns at once.
        /// </summary>
        private void Navigate(Object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Return))
            {
                return;
            }
            // Matching uses the Name property set in InitializeComponent, so renaming a control
            // changes its navigation. A sender with no case, such as txtRefId, txtDescription or
            // lstOpt1Rate, keeps focus.
            switch (((Control)sender).Name)
            {
                case "dtpSaleDate":
                    this.txtQuotationId.Focus();
                    break;
                case "cboParty":
                    this.txtQuotationId.Focus();
                    break;
                case "txtQuotationId":
                    this.txtDescription.Focus();
                    break;
                case "cboProduct":
                    this.txtQty.Focus();
                    break;
                case "txtQty":
                    this.txtRate.Focus();
                    break;
                case "txtRate":
                    this.lstOpt1Rate.Focus();
                    break;
                case "lstTax":
                    this.lstServiceTax.Focus();
                    break;
                case "txtAmount":
                    this.btnUpdateRow.Focus();
                    break;
            }
        }

        /// <summary>
        /// Loads the newly current row into the editors. With no current row, for example during
        /// Rows.Clear, CurRow is left as it was.
        /// </summary>
        private void dgItems_SelectionChanged(Object sender, EventArgs e)
        {
            if ((dgItems.CurrentRow != null))
            {
                CurRow = dgItems.CurrentRow.Index;
                showRow(CurRow);
            }
        }

        /// <summary>
        /// Creates the columns that every cell access in this form names. It must run before any
        /// Rows.Add, because a DataGridView with no columns refuses new rows.
        /// </summary>
        private void setupGrid()
        {
            dgItems.Rows.Clear();
            dgItems.Columns.Add("Product", "Product");
            dgItems.Columns.Add("Description", "Description");
            dgItems.Columns.Add("Unit", "Unit");
            dgItems.Columns.Add("Qty", "Qty");
            dgItems.Columns.Add("Rate", "Rate");
            dgItems.Columns.Add("Tax", "Tax");
            dgItems.Columns.Add("ServTax", "ServTax");
            dgItems.Columns.Add("Amount", "Amt");
            // Each width is taken from the editor above it, so the grid columns line up under the
            // editor row. The grid hides its column headers.
            dgItems.Columns["Product"].Width = txtProduct.Width -1;
            dgItems.Columns["Description"].Width = txtDescHidden.Width;
            dgItems.Columns["Unit"].Width = lstUnit.Width - 2;
            dgItems.Columns["Qty"].Width = txtQty.Width - 1;
            dgItems.Columns["Rate"].Width = txtRate.Width - 1;
            dgItems.Columns["Tax"].Width = lstTax.Width - 1;
            dgItems.Columns["ServTax"].Width = lstServiceTax.Width - 1;
            dgItems.Columns["Amount"].Width = txtAmount.Width - 2;
            dgItems.Columns["Product"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["ServTax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // The save (updateQuotationNew) reads these cells too; this screen has no fields for them.
            foreach (string name in new[] { "MatCode", "HSNCode", "Discount", "TaxableValue", "IGSTTax" })
                dgItems.Columns[dgItems.Columns.Add(name, name)].Visible = false;
            // First blank entry row; clearAll later clears the grid and adds it again.
            CurRow = dgItems.Rows.Add();
        }
        
        /// <summary>
        /// Checks the editor row before btnUpdateRow_Click copies it: a product or a description is
        /// needed, and quantity and rate must be above zero by CF.CurrencyValue. The first failing
        /// check shows a message and focuses its field. The rate check sets the result instead of
        /// returning, with the same outcome because it is the last check.
        /// </summary>
        private bool validateRow()
        {
            var functionReturnValue = true;
            if (txtProduct.Text == "" && txtDescription.Text =="")
            {
                BusinessLayer.showMessageExclamation("Product And Description should not be blank....");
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
                functionReturnValue = false;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// Copies the editors into row CurRow after validateRow, then refreshes the totals. Amount
        /// is stored from txtAmount, as calcRowAmt last left it.
        /// </summary>
        private void btnUpdateRow_Click(Object sender, EventArgs e)
        {
            if (validateRow())
            {
                dgItems["Product", CurRow].Value = txtProduct.Text;
                dgItems["Description", CurRow].Value = txtDescription.Text;
                dgItems["Unit", CurRow].Value = lstUnit.Text;
                dgItems["Qty", CurRow].Value = CF.CurrencyString(txtQty.Text);
                dgItems["Rate", CurRow].Value = CF.CurrencyString(txtRate.Text);
                dgItems["Tax", CurRow].Value = CF.CurrencyString(lstTax.Text);
                dgItems["ServTax", CurRow].Value = CF.CurrencyString(lstServiceTax.Text);
                dgItems["Amount", CurRow].Value = CF.CurrencyString(txtAmount.Text);
                // Saving into the last row appends a new blank row and makes it current; showRow
                // on that empty row clears the editors. Updating an earlier row leaves CurRow on
                // that row.
                if ((dgItems.Rows.Count - 1 == CurRow))
                {
                    NewRow = dgItems.Rows.Add();
                    dgItems.Rows[NewRow].Selected = true;
                    CurRow = NewRow;
                    showRow(CurRow);
                    txtDescription.Focus();
                }
               // Focus ends on txtProduct, after the txtDescription call above.
               doTotal();
               txtProduct.Focus();
            }
        }

        /// <summary>
        /// Fills the editors from grid row i; a negative i means CurRow. Empty cells give empty
        /// editors.
        /// </summary>
        private void showRow(int i)
        {
            if ((i < 0))
            {
                i = CurRow;
            }
            if ((!(dgItems["Product", i].Value == null)))
            {
                txtProduct.Text = dgItems["Product", i].Value.ToString();
            }
            else
            {
                txtProduct.Text = "";
            }
            if ((!(dgItems["Description", i].Value == null)))
            {
                txtDescription.Text = dgItems["Description", i].Value.ToString();
            }
            else
            {
                txtDescription.Text = "";
            }
            lstUnit.Text = CF.stringOf(dgItems["Unit", i].Value);
            txtQty.Text = CF.CurrencyString(dgItems["Qty", i].Value);
            txtRate.Text = CF.CurrencyString(dgItems["Rate", i].Value);
            lstTax.Text = CF.CurrencyString(dgItems["Tax", i].Value);
            lstServiceTax.Text = CF.CurrencyString(dgItems["ServTax", i].Value);
            // The row's Tax also goes into lstOpt1Rate, the rate doTotal uses for txtOpt1Value.
            lstOpt1Rate.Text = CF.CurrencyString(dgItems["Tax", i].Value);
            // Amount is written last. The Qty, Rate, Tax and ServTax assignments above can fire
            // TextChanged or SelectedIndexChanged handlers that run calcRowAmt on partly loaded
            // values, and this line puts the stored cell value back.
            txtAmount.Text = CF.CurrencyString(dgItems["Amount", i].Value);
        }

        /// <summary>
        /// Resets header, editors, totals and grid for a new quotation and empties QuotationId, so
        /// the next save starts a new record. frmQuotationNew_Load calls it before cboParty is
        /// filled, so the Count check skips the selection then; later calls select entry 0, the
        /// blank customer.
        /// </summary>
        private void clearAll()
        {
            if ((cboParty.Items.Count > 0))
            {
                cboParty.SelectedIndex = 0;
            }
            dtpSaleDate.Value = DateTime.Now;
            dtpOrderDate.Value = DateTime.Now;
            txtRefId.Text = "";
            txtQuotationId.Text = "";
            txtQty.Text = "";
            txtRate.Text = "";
            txtAmount.Text = "";
            // The option captions get their defaults; these controls are hidden, but the save
            // still sends their text.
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
            // The grid reset ends with one blank entry row, and its index becomes CurRow.
            dgItems.Rows.Clear();
            CurRow = dgItems.Rows.Add();
            QuotationId = "";
        }

        /// <summary>
        /// Recomputes txtAmount from the editors as quantity times rate, plus the selected tax
        /// percentages. It runs on every change to quantity, rate, line tax or service tax.
        /// </summary>
        private void calcRowAmt()
        {
            float amt = CF.CurrencyValue(txtQty.Text) * CF.CurrencyValue(txtRate.Text);
            // A zero product, such as an empty quantity, returns early and leaves txtAmount with
            // its previous text.
            if ((amt == 0))
            {
                return;
            }
            
            float ServiceTaxRate = CF.CurrencyValue(lstServiceTax.Text);
            float TaxRate = CF.CurrencyValue(lstTax.Text);
            // Example: qty 2 at rate 50 gives 100. With tax 5 and service tax 10 that is
            // 100*15/100+100 = 115. Tax 5 alone gives 105 through the next branch, and service tax
            // 10 alone gives 110 through the last one. With both at zero the middle branch leaves
            // 100.
            if ((TaxRate > 0 && ServiceTaxRate > 0))
            {
                amt = amt * (TaxRate + ServiceTaxRate) / 100 + amt;
            }
            else if ((TaxRate > 0 || ServiceTaxRate <= 0))
            {
                amt = amt * TaxRate / 100 + amt;
            }
            else if ((TaxRate <= 0 || ServiceTaxRate > 0))
            {
                amt = amt * ServiceTaxRate / 100 + amt;
            }
            
            txtAmount.Text = CF.CurrencyString(amt);
        }

        /// <summary>
        /// Sums the Amount cells into the totals. Each line already includes its own taxes, so the
        /// Opt values below are only shown and saved and are not added.
        /// </summary>
        private void doTotal()
        {
            int i = 0;
            float amtTotal = 0;
            // Covers every row, the blank entry row included.
            for (i = 0; i < dgItems.Rows.Count; i++)
            {
                amtTotal = amtTotal + CF.CurrencyValue(dgItems["Amount", i].Value);
            }
            // Each option value is a percentage of the line total; for example, a total of 220 at
            // an Opt1 rate of 5 gives 11.
            txtOpt1Value.Text = CF.CurrencyString(amtTotal * CF.CurrencyValue(lstOpt1Rate.Text) / 100);
            txtOpt3Value.Text = CF.CurrencyString(amtTotal * CF.CurrencyValue(lstOpt3Rate.Text) / 100);
            txtOpt4Value.Text = CF.CurrencyString(amtTotal * CF.CurrencyValue(lstOpt4Rate.Text) / 100);
            // Net amount is the line sum (each line holds its tax), minus txtAdvance.
            amtTotal = amtTotal - CF.CurrencyValue(txtAdvance.Text);
            txtNetAmount.Text = CF.CurrencyString(amtTotal);
        }
        
        /// <summary>
        /// Each keystroke in quantity or rate recomputes the line amount in the editors; the grid
        /// changes only through btnUpdateRow_Click.
        /// </summary>
        private void txtQty_TextChanged(Object sender, EventArgs e)
        {
            calcRowAmt();
        }

        private void txtRate_TextChanged(Object sender, EventArgs e)
        {
            calcRowAmt();
        }

        /// <summary>
        /// Despite its name, InitializeComponent wires this to lstOpt1Rate, lstOpt3Rate and
        /// lstOpt4Rate. lstTax itself uses lstTax_SelectedIndexChanged_1.
        /// </summary>
        private void lstTax_SelectedIndexChanged(Object sender, EventArgs e)
        {
            doTotal();
        }

        private void txtAmount_TextChanged(Object sender, EventArgs e)
        {

        }

        private void dgItems_CellContentClick(Object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// After confirmation, saves the header and grid through updateQuotationNew. On success it
        /// shows the id and locks the form, leaving print, PDF and edit available.
        /// </summary>
        private void SaveCustomerInvoice_Click(Object sender, EventArgs e)
        {
            if ((!BusinessLayer.confirmSave()))
            {
                return;
            }
            // The line sum is recomputed here from the grid, not read from txtNetAmount. It
            // refuses a quotation whose lines total zero or less and is passed as the fourth
            // argument.
            int i = 0;
            float amt = 0.0f;
            for (i = 0; i < dgItems.Rows.Count; i++)
            {
                amt = amt + CF.CurrencyValue(dgItems["Amount", i].Value);
            }
            if ((amt <= 0))
            {
                BusinessLayer.showMessageExclamation("No data to save.");
                return;
            }
            
            // Entry 0 of cboParty, which clearAll selects, is the blank customer added with id 0
            // in frmQuotationNew_Load.
            long acCode = CF.getBigIdFromListBox(cboParty);
            if ((acCode <= 0))
            {
                BusinessLayer.showMessageExclamation("Select Customer.");
                return;
            }
            
            using (BusinessLayer oBusinessLayer = new BusinessLayer())
            {
                // The whole grid is passed by ref, trailing blank row included. QuotationId goes
                // in empty for a new quotation, and the id the call leaves in it is shown
                // afterwards.
                if (oBusinessLayer.updateQuotationNew(ref QuotationId, acCode, dtpSaleDate.Value, amt, 0, CF.CurrencyValue(txtOpt1Value.Text), 0, 0, 0, 0, CF.CurrencyValue(txtNetAmount.Text), 0, 0, 0, txtRefId.Text, dtpOrderDate.Value, txtOpt1.Text, txtOpt2.Text, CF.CurrencyValue(txtOpt1Value.Text), CF.CurrencyValue(txtOpt2Value.Text), CF.CurrencyValue(txtAdvance.Text), ref dgItems, txtPONumber.Text, txtOpt3.Text, txtOpt4.Text, CF.CurrencyValue(lstOpt1Rate.Text), CF.CurrencyValue(lstOpt3Rate.Text), CF.CurrencyValue(lstOpt4Rate.Text), CF.CurrencyValue(txtOpt3Value.Text), CF.CurrencyValue(txtOpt4Value.Text), txtTaxes.Text, txtWarranty.Text, txtPayment.Text, txtDelivery.Text, txtOrder.Text, txtSubject.Text, txtEmp.Text, txtEmpContNo.Text, 0L))
                {
                    txtQuotationId.Text = QuotationId.ToString();
                    // A saved quotation stays locked until Edit unlocks it again.
                    panel1.Enabled = false;
                    panel2.Enabled = false;
                    SaveCustomerInvoice.Enabled = false;
                    printInvoice.Enabled = true;
                    WithOutPDF.Enabled = true;
                    EditQuotation.Enabled = true;
                }
                else
                {
                    BusinessLayer.showMessageExclamation("Unable to save record.");
                }
            }
        }

        /// <summary>
        /// Prepares the grid and fills the customer, unit and tax lists from the database, then
        /// leaves the form locked.
        /// </summary>
        private void frmQuotationNew_Load(Object sender, EventArgs e)
        {
            // setupGrid must come first, because clearAll adds a row and that needs the columns
            // setupGrid creates.
            setupGrid();
            clearAll();
            using (BusinessLayer oBusinessLayer = new BusinessLayer())
            {
                DataTable dt1 = oBusinessLayer.fillDataTable("SELECT CustCode,CustomerName FROM Customer Order By CustomerName");
                cboParty.Items.Clear();
                // Entry 0 is a blank customer with id 0, which clearAll selects and the save turns
                // away.
                cboParty.Items.Add(new ListBoxBigId("", 0));
                if ((!object.ReferenceEquals(dt1, null) && dt1.Rows.Count > 0))
                {
                    foreach (DataRow dr in dt1.Rows)
                    {
                        cboParty.Items.Add(new ListBoxBigId(CF.stringOf(dr["CustomerName"]), CF.longOf(dr["CustCode"])));
                    }
                }
                oBusinessLayer.fillComboBox("SELECT description From g_units (NOLOCK) Order by description", lstUnit);
                // Line tax and service tax offer the same MasterTax rates.
                oBusinessLayer.fillComboBox("SELECT Rate From MasterTax (NOLOCK) Order by Rate", lstTax);
                oBusinessLayer.fillComboBox("SELECT Rate From MasterTax (NOLOCK) Order by Rate", lstServiceTax);
                // Queried again, so the option rate combos get the rates formatted by
                // CF.CurrencyString.
                dt1 = oBusinessLayer.fillDataTable("SELECT Rate From MasterTax (NOLOCK) Order by Rate");
                // A leading blank entry lets each option rate be left unset. clearAll relies on it
                // for each of them.
                lstOpt1Rate.Items.Add("");
                lstOpt3Rate.Items.Add("");
                lstOpt4Rate.Items.Add("");
                foreach (DataRow dr in dt1.Rows)
                {
                    string Rate = CF.CurrencyString(dr[0]);
                    lstOpt1Rate.Items.Add(Rate);
                    lstOpt3Rate.Items.Add(Rate);
                    lstOpt4Rate.Items.Add(Rate);
                }
            }
            // Starts locked with save, print, PDF and edit disabled; New or Find opens a
            // quotation.
            panel1.Enabled = false;
            panel2.Enabled = false;
            SaveCustomerInvoice.Enabled = false;
            printInvoice.Enabled = false;
            WithOutPDF.Enabled = false;
            EditQuotation.Enabled = false;
        }


        /// <summary>
        /// clearAll runs after the load has filled cboParty, so this time it selects the blank
        /// customer.
        /// </summary>
        private void AddQuotation_Click(Object sender, EventArgs e)
        {
            panel2.Enabled = true;
            panel1.Enabled = true;
            clearAll();
            SaveCustomerInvoice.Enabled = true;
        }

        /// <summary>
        /// Unlocks only a quotation that has an id from a save or a Find. Print stays off until a
        /// save turns it back on.
        /// </summary>
        private void EditQuotation_Click(Object sender, EventArgs e)
        {
            if (QuotationId != "")
            {
                panel1.Enabled = true;
                panel2.Enabled = true;
                DeleteQuotation.Enabled = true;
                SaveCustomerInvoice.Enabled = true;
                printInvoice.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the report for the id shown in txtQuotationId. The header and detail procedures
        /// fill tables of the same names in a new AccDataSet, which becomes rptQuotation's data
        /// source.
        /// </summary>
        private void printInvoice_Click(Object sender, EventArgs e)
        {
            try
            {
                string strSQlMaster = "";
                string strSQlDetail = "";

                // The id is passed as a string literal: a bare 00001 would reach the procedure as 1.
                strSQlMaster = "P_Report_Quotation_Header '" + txtQuotationId.Text.Replace("'", "''") + "'";
                strSQlDetail = "P_Report_Quotation_Details '" + txtQuotationId.Text.Replace("'", "''") + "'";

                AccDataSet oAccDataSet = new AccDataSet();
                rptQuotation rptObj;

                using (BusinessLayer oDataUpdationLayer = new BusinessLayer())
                {
                    oDataUpdationLayer.fillDataSet_ForMultipleTables(strSQlMaster, strSQlDetail, "P_Report_Quotation_Header", "P_Report_Quotation_Details", ref oAccDataSet);
                    
                    rptObj = new rptQuotation();
                    rptObj.SetDataSource(oAccDataSet);

                }

                CrystalReportViewerNewForm CrystalReportViewerSummary = new CrystalReportViewerNewForm();
                CrystalReportViewerSummary.crystalReportViewer.DisplayGroupTree = false;
                // Employee name and contact number go in as quoted formula strings, with each '
                // doubled so a value containing an apostrophe stays inside its quotes.
                rptObj.DataDefinition.FormulaFields["Employee"].Text = "'" + this.txtEmp.Text.Replace("'", "''") + "'";
                rptObj.DataDefinition.FormulaFields["EmpMoblieNo"].Text = "'" + this.txtEmpContNo.Text.Replace("'", "''") + "'";
                CrystalReportViewerSummary.crystalReportViewer.ReportSource = rptObj;
                CrystalReportViewerSummary.Show();
            }
            catch (Exception ex)
            {
                // A failure in the query, the report or the viewer ends here as a message box.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Wired to txtAdvance and the four option value boxes, so editing any of them refreshes
        /// the totals.
        /// </summary>
        private void txtDisc_TextChanged(Object sender, EventArgs e)
        {
            doTotal();
        }

        /// <summary>
        /// clearAll runs first, so cancelling the browser leaves an empty form. Loaded lines are
        /// inserted before the blank row clearAll added, so the blank entry row stays last.
        /// </summary>
        private void findInvoice_Click(Object sender, EventArgs e)
        {
            clearAll();
            mtDynamicBrowser findInvoice = new mtDynamicBrowser("Select Invoice", "Select QuotationId,Ref1,QuotationDate From Quotation order by QuotationId Desc");
            findInvoice.ShowDialog();
            // No selection, for example when the browser is closed without choosing, stops here
            // and leaves the cleared form.
            if ((CF.stringOf(findInvoice.SelectedValue1) == ""))
            {
                return;
            }
            using (BusinessLayer oBusinessLayer = new BusinessLayer())
            {
                DataRow dr = null;
                // A null row from getQuotation also leaves the cleared form.
                dr = oBusinessLayer.getQuotation(CF.stringOf(findInvoice.SelectedValue1));
                if ((!object.ReferenceEquals(dr, null)))
                {
                    QuotationId = CF.stringOf(dr["QuotationId"]);
                    dtpSaleDate.Value = CF.dateTimeOf(dr["QuotationDate"]);
                    dtpOrderDate.Value = CF.dateTimeOf(dr["OrderDate"]);
                    txtQuotationId.Text = QuotationId.ToString();
                    txtOpt1.Text = CF.stringOf(dr["Opt1"]);
                    txtOpt2.Text = CF.stringOf(dr["Opt2"]);
                    txtOpt1Value.Text = CF.CurrencyString(dr["Opt1Value"]);
                    txtOpt2Value.Text = CF.CurrencyString(dr["Opt2Value"]);
                    txtAdvance.Text = CF.CurrencyString(dr["Advance"]);
                    txtRefId.Text = CF.stringOf(dr["Ref1"]);
                    txtPONumber.Text = CF.stringOf(dr["PONumber"]);
                    txtOpt3.Text = CF.stringOf(dr["Opt3"]);
                    txtOpt4.Text = CF.stringOf(dr["Opt4"]);
                    txtOpt3Value.Text = CF.CurrencyString(dr["Opt3Value"]);
                    txtOpt4Value.Text = CF.CurrencyString(dr["Opt4Value"]);
                    lstOpt1Rate.Text = CF.CurrencyString(dr["Opt1Rate"]);
                    lstOpt3Rate.Text = CF.CurrencyString(dr["Opt3Rate"]);
                    lstOpt4Rate.Text = CF.CurrencyString(dr["Opt4Rate"]);

                    txtPayment.Text = CF.stringOf(dr["Payment"]);
                    txtOrder.Text = CF.stringOf(dr["Validity"]);
                    txtWarranty.Text = CF.stringOf(dr["Warranty"]);
                    txtDelivery.Text = CF.stringOf(dr["Delivery"]);
                    txtTaxes.Text = CF.stringOf(dr["Taxes"]);
                    txtSubject.Text = CF.stringOf(dr["Subjects"]);
                    txtEmp.Text = CF.stringOf(dr["EmpName"]);
                    txtEmpContNo.Text = CF.stringOf(dr["EmpContNo"]);
                    
                    // cboParty is a DropDownList, so setting Text selects the entry with that
                    // customer name; the save reads the customer id from that selection.
                    cboParty.Text = CF.stringOf(oBusinessLayer.getCustomer(CF.longOf(dr["CustomerId"]))["CustomerName"]);
                    // This replaces the Opt1Value loaded above. doTotal at the end then recomputes
                    // txtOpt1Value, txtOpt3Value, txtOpt4Value and txtNetAmount from the grid and
                    // the rates.
                    txtOpt1Value.Text = CF.CurrencyString(dr["Discount"]);
                    DataTable dt1 = new DataTable();
                    // Detail lines are looked up by the id text just shown.
                    dt1 = oBusinessLayer.getQuotationDetail(txtQuotationId.Text);
                    int i = 0;
                    foreach (DataRow drDet in dt1.Rows)
                    {
                        i = dgItems.Rows.Count - 1;
                        dgItems.Rows.Insert(i, 1);
                        dgItems["Product", i].Value = CF.stringOf(drDet["Product"]);
                        dgItems["Description", i].Value = CF.stringOf(drDet["Description"]);
                        dgItems["Unit", i].Value = CF.stringOf(drDet["Unit"]);
                        dgItems["Qty", i].Value = CF.CurrencyString(drDet["Qty"].ToString());
                        dgItems["Rate", i].Value = CF.CurrencyString(drDet["Rate"].ToString());
                        dgItems["Tax", i].Value = CF.CurrencyString(drDet["Tax"].ToString());
                        dgItems["ServTax", i].Value = CF.CurrencyString(drDet["ServTax"].ToString());
                        dgItems["Amount", i].Value = CF.CurrencyString(drDet["Amount"].ToString());
                    }
                    // CurRow ends on the last row, the blank entry row.
                    CurRow = dgItems.Rows.Count - 1;
                    doTotal();
                    // The panels stay locked; Edit unlocks a loaded quotation.
                    printInvoice.Enabled = true;
                    WithOutPDF.Enabled = true;
                    EditQuotation.Enabled = true;
                }
            }
        }

        /// <summary>
        /// After confirmation, deletes the quotation named in txtQuotationId. On success the form
        /// locks, but the deleted quotation stays on screen and QuotationId keeps its value.
        /// </summary>
        private void DeleteQuotation_Click(Object sender, EventArgs e)
        {
            if ((BusinessLayer.confirmDelete()))
            {
                using (BusinessLayer oBusinessLayer = new BusinessLayer())
                {
                    if ((oBusinessLayer.deleteQuotation(txtQuotationId.Text)))
                    {
                        BusinessLayer.showMessageExclamation("Quotation deleted successfully");
                        panel1.Enabled = false;
                        panel2.Enabled = false;
                        SaveCustomerInvoice.Enabled = false;
                        printInvoice.Enabled = false;
                        EditQuotation.Enabled = false;
                        DeleteQuotation.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// Wired to lstTax; a change of line tax recomputes the line amount.
        /// </summary>
        private void lstTax_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            calcRowAmt();
           
        }

        private void lstServiceTax_SelectedIndexChanged(Object sender, EventArgs e)
        {
            calcRowAmt();
   
        }

        /// <summary>
        /// Same report path as printInvoice_Click, plus the IsPDF formula set to 'Yes' before
        /// display; the button's caption is PDF.
        /// </summary>
        private void WithOutPDF_Click(object sender, EventArgs e)
        {
            try
            {
                string strSQlMaster = "";
                string strSQlDetail = "";

                // The id is passed as a string literal: a bare 00001 would reach the procedure as 1.
                strSQlMaster = "P_Report_Quotation_Header '" + txtQuotationId.Text.Replace("'", "''") + "'";
                strSQlDetail = "P_Report_Quotation_Details '" + txtQuotationId.Text.Replace("'", "''") + "'";

                AccDataSet oAccDataSet = new AccDataSet();
                rptQuotation rptObj;

                using (BusinessLayer oDataUpdationLayer = new BusinessLayer())
                {
                    oDataUpdationLayer.fillDataSet_ForMultipleTables(strSQlMaster, strSQlDetail, "P_Report_Quotation_Header", "P_Report_Quotation_Details", ref oAccDataSet);

                    rptObj = new rptQuotation();
                    rptObj.SetDataSource(oAccDataSet);

                }

                CrystalReportViewerNewForm CrystalReportViewerSummary = new CrystalReportViewerNewForm();
                rptObj.DataDefinition.FormulaFields["IsPDF"].Text = "'Yes'";
                CrystalReportViewerSummary.crystalReportViewer.DisplayGroupTree = false;
                rptObj.DataDefinition.FormulaFields["Employee"].Text = "'" + this.txtEmp.Text.Replace("'", "''") + "'";
                rptObj.DataDefinition.FormulaFields["EmpMoblieNo"].Text = "'" + this.txtEmpContNo.Text.Replace("'", "''") + "'";
                CrystalReportViewerSummary.crystalReportViewer.ReportSource = rptObj;
                CrystalReportViewerSummary.Show();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        #region "Control Property Settings Code"
        
        protected override void Dispose(bool disposing)
        {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls and wires the handlers. The option rows and txtAdvance are hidden
        /// but still feed doTotal and the save. Their designer text 9999999.99, like that of
        /// txtAmount and txtNetAmount, is replaced when clearAll runs during load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle DataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label3 = new System.Windows.Forms.Label();
            this.lstOpt4Rate = new System.Windows.Forms.ComboBox();
            this.lstOpt3Rate = new System.Windows.Forms.ComboBox();
            this.lstOpt1Rate = new System.Windows.Forms.ComboBox();
            this.txtOpt4 = new System.Windows.Forms.TextBox();
            this.txtOpt2 = new System.Windows.Forms.TextBox();
            this.txtOpt3 = new System.Windows.Forms.TextBox();
            this.txtOpt1 = new System.Windows.Forms.TextBox();
            this.txtAdvance = new System.Windows.Forms.TextBox();
            this.txtOpt4Value = new System.Windows.Forms.TextBox();
            this.txtOpt2Value = new System.Windows.Forms.TextBox();
            this.txtOpt3Value = new System.Windows.Forms.TextBox();
            this.txtOpt1Value = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.Label1 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.AddQuotation = new System.Windows.Forms.ToolStripButton();
            this.EditQuotation = new System.Windows.Forms.ToolStripButton();
            this.SaveCustomerInvoice = new System.Windows.Forms.ToolStripButton();
            this.DeleteQuotation = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.findInvoice = new System.Windows.Forms.ToolStripButton();
            this.printInvoice = new System.Windows.Forms.ToolStripButton();
            this.WithOutPDF = new System.Windows.Forms.ToolStripButton();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpSaleDate = new System.Windows.Forms.DateTimePicker();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label20 = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.txtQuotationId = new System.Windows.Forms.TextBox();
            this.cboParty = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtPONumber = new System.Windows.Forms.TextBox();
            this.txtRefId = new System.Windows.Forms.TextBox();
            this.dtpOrderDate = new System.Windows.Forms.DateTimePicker();
            this.dtQuotationDetailBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.AccDataSet = new AccDataSet();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNetAmount = new System.Windows.Forms.TextBox();
            this.btnUpdateRow = new System.Windows.Forms.Button();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.txtDescHidden = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.dgItems = new System.Windows.Forms.DataGridView();
            this.lstUnit = new System.Windows.Forms.ComboBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtProduct = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lstTax = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblFreight = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtTaxes = new System.Windows.Forms.TextBox();
            this.txtWarranty = new System.Windows.Forms.TextBox();
            this.txtPayment = new System.Windows.Forms.TextBox();
            this.txtDelivery = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtEmpContNo = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtEmp = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lstServiceTax = new System.Windows.Forms.ComboBox();
            this.txtOrder = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtQuotationDetailBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label3.Location = new System.Drawing.Point(560, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 14);
            this.label3.TabIndex = 29;
            this.label3.Text = "Quotation No.";
            // 
            // lstOpt4Rate
            // 
            this.lstOpt4Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstOpt4Rate.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lstOpt4Rate.FormattingEnabled = true;
            this.lstOpt4Rate.Location = new System.Drawing.Point(591, 609);
            this.lstOpt4Rate.Name = "lstOpt4Rate";
            this.lstOpt4Rate.Size = new System.Drawing.Size(82, 22);
            this.lstOpt4Rate.TabIndex = 8;
            this.lstOpt4Rate.Visible = false;
            this.lstOpt4Rate.SelectedIndexChanged += new System.EventHandler(this.lstTax_SelectedIndexChanged);
            // 
            // lstOpt3Rate
            // 
            this.lstOpt3Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstOpt3Rate.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lstOpt3Rate.FormattingEnabled = true;
            this.lstOpt3Rate.Location = new System.Drawing.Point(196, 637);
            this.lstOpt3Rate.Name = "lstOpt3Rate";
            this.lstOpt3Rate.Size = new System.Drawing.Size(82, 22);
            this.lstOpt3Rate.TabIndex = 8;
            this.lstOpt3Rate.Visible = false;
            this.lstOpt3Rate.SelectedIndexChanged += new System.EventHandler(this.lstTax_SelectedIndexChanged);
            // 
            // lstOpt1Rate
            // 
            this.lstOpt1Rate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstOpt1Rate.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lstOpt1Rate.FormattingEnabled = true;
            this.lstOpt1Rate.Location = new System.Drawing.Point(196, 609);
            this.lstOpt1Rate.Name = "lstOpt1Rate";
            this.lstOpt1Rate.Size = new System.Drawing.Size(82, 22);
            this.lstOpt1Rate.TabIndex = 8;
            this.lstOpt1Rate.Visible = false;
            this.lstOpt1Rate.SelectedIndexChanged += new System.EventHandler(this.lstTax_SelectedIndexChanged);
            // 
            // txtOpt4
            // 
            this.txtOpt4.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt4.Location = new System.Drawing.Point(427, 609);
            this.txtOpt4.MaxLength = 20;
            this.txtOpt4.Name = "txtOpt4";
            this.txtOpt4.Size = new System.Drawing.Size(163, 22);
            this.txtOpt4.TabIndex = 11;
            this.txtOpt4.Visible = false;
            // 
            // txtOpt2
            // 
            this.txtOpt2.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt2.Location = new System.Drawing.Point(510, 637);
            this.txtOpt2.MaxLength = 20;
            this.txtOpt2.Name = "txtOpt2";
            this.txtOpt2.Size = new System.Drawing.Size(163, 22);
            this.txtOpt2.TabIndex = 13;
            this.txtOpt2.Visible = false;
            // 
            // txtOpt3
            // 
            this.txtOpt3.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt3.Location = new System.Drawing.Point(32, 637);
            this.txtOpt3.MaxLength = 20;
            this.txtOpt3.Name = "txtOpt3";
            this.txtOpt3.Size = new System.Drawing.Size(163, 22);
            this.txtOpt3.TabIndex = 11;
            this.txtOpt3.Visible = false;
            // 
            // txtOpt1
            // 
            this.txtOpt1.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt1.Location = new System.Drawing.Point(32, 609);
            this.txtOpt1.MaxLength = 20;
            this.txtOpt1.Name = "txtOpt1";
            this.txtOpt1.Size = new System.Drawing.Size(163, 22);
            this.txtOpt1.TabIndex = 11;
            this.txtOpt1.Visible = false;
            // 
            // txtAdvance
            // 
            this.txtAdvance.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtAdvance.Location = new System.Drawing.Point(679, 659);
            this.txtAdvance.Name = "txtAdvance";
            this.txtAdvance.Size = new System.Drawing.Size(99, 22);
            this.txtAdvance.TabIndex = 15;
            this.txtAdvance.Text = "9999999.99";
            this.txtAdvance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAdvance.Visible = false;
            this.txtAdvance.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // txtOpt4Value
            // 
            this.txtOpt4Value.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt4Value.Location = new System.Drawing.Point(679, 609);
            this.txtOpt4Value.Name = "txtOpt4Value";
            this.txtOpt4Value.ReadOnly = true;
            this.txtOpt4Value.Size = new System.Drawing.Size(99, 22);
            this.txtOpt4Value.TabIndex = 12;
            this.txtOpt4Value.Text = "9999999.99";
            this.txtOpt4Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOpt4Value.Visible = false;
            this.txtOpt4Value.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // txtOpt2Value
            // 
            this.txtOpt2Value.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt2Value.Location = new System.Drawing.Point(679, 637);
            this.txtOpt2Value.Name = "txtOpt2Value";
            this.txtOpt2Value.Size = new System.Drawing.Size(99, 22);
            this.txtOpt2Value.TabIndex = 14;
            this.txtOpt2Value.Text = "9999999.99";
            this.txtOpt2Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOpt2Value.Visible = false;
            this.txtOpt2Value.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // txtOpt3Value
            // 
            this.txtOpt3Value.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt3Value.Location = new System.Drawing.Point(284, 637);
            this.txtOpt3Value.Name = "txtOpt3Value";
            this.txtOpt3Value.ReadOnly = true;
            this.txtOpt3Value.Size = new System.Drawing.Size(99, 22);
            this.txtOpt3Value.TabIndex = 12;
            this.txtOpt3Value.Text = "9999999.99";
            this.txtOpt3Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOpt3Value.Visible = false;
            this.txtOpt3Value.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // txtOpt1Value
            // 
            this.txtOpt1Value.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOpt1Value.Location = new System.Drawing.Point(284, 609);
            this.txtOpt1Value.Name = "txtOpt1Value";
            this.txtOpt1Value.ReadOnly = true;
            this.txtOpt1Value.Size = new System.Drawing.Size(99, 22);
            this.txtOpt1Value.TabIndex = 12;
            this.txtOpt1Value.Text = "9999999.99";
            this.txtOpt1Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOpt1Value.Visible = false;
            this.txtOpt1Value.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // label10
            // 
            this.label10.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label10.Location = new System.Drawing.Point(597, 662);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 14);
            this.label10.TabIndex = 20;
            this.label10.Text = "Advance";
            this.label10.Visible = false;
            // 
            // Label1
            // 
            this.Label1.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.Label1.Location = new System.Drawing.Point(1, 12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(41, 14);
            this.Label1.TabIndex = 28;
            this.Label1.Text = "Date ";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.AddQuotation, this.EditQuotation, this.SaveCustomerInvoice, this.DeleteQuotation, this.bindingNavigatorSeparator1, this.findInvoice, this.printInvoice, this.WithOutPDF });
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(932, 38);
            this.toolStrip1.TabIndex = 14;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // AddQuotation
            // 
            this.AddQuotation.Image = global::ServiceCentre.Properties.Resources.Document;
            this.AddQuotation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.AddQuotation.Name = "AddQuotation";
            this.AddQuotation.RightToLeftAutoMirrorImage = true;
            this.AddQuotation.Size = new System.Drawing.Size(35, 35);
            this.AddQuotation.Text = "New";
            this.AddQuotation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddQuotation.ToolTipText = "New Customer";
            this.AddQuotation.Click += new System.EventHandler(this.AddQuotation_Click);
            // 
            // EditQuotation
            // 
            this.EditQuotation.AutoSize = false;
            this.EditQuotation.Image = global::ServiceCentre.Properties.Resources.Comment;
            this.EditQuotation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditQuotation.Name = "EditQuotation";
            this.EditQuotation.Size = new System.Drawing.Size(40, 33);
            this.EditQuotation.Text = "Edit";
            this.EditQuotation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.EditQuotation.Click += new System.EventHandler(this.EditQuotation_Click);
            // 
            // SaveCustomerInvoice
            // 
            this.SaveCustomerInvoice.AutoSize = false;
            this.SaveCustomerInvoice.Image = global::ServiceCentre.Properties.Resources.Save;
            this.SaveCustomerInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveCustomerInvoice.Name = "SaveCustomerInvoice";
            this.SaveCustomerInvoice.Size = new System.Drawing.Size(40, 33);
            this.SaveCustomerInvoice.Text = "Save";
            this.SaveCustomerInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SaveCustomerInvoice.ToolTipText = "Save (Ctrl+S)";
            this.SaveCustomerInvoice.Click += new System.EventHandler(this.SaveCustomerInvoice_Click);
            // 
            // DeleteQuotation
            // 
            this.DeleteQuotation.AutoSize = false;
            this.DeleteQuotation.Image = global::ServiceCentre.Properties.Resources.Delete;
            this.DeleteQuotation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DeleteQuotation.Name = "DeleteQuotation";
            this.DeleteQuotation.RightToLeftAutoMirrorImage = true;
            this.DeleteQuotation.Size = new System.Drawing.Size(40, 33);
            this.DeleteQuotation.Text = "Delete";
            this.DeleteQuotation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DeleteQuotation.Click += new System.EventHandler(this.DeleteQuotation_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // findInvoice
            // 
            this.findInvoice.Image = global::ServiceCentre.Properties.Resources.Find1;
            this.findInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.findInvoice.Name = "findInvoice";
            this.findInvoice.Size = new System.Drawing.Size(34, 35);
            this.findInvoice.Text = "Find";
            this.findInvoice.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.findInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.findInvoice.Click += new System.EventHandler(this.findInvoice_Click);
            // 
            // printInvoice
            // 
            this.printInvoice.Image = global::ServiceCentre.Properties.Resources.printer;
            this.printInvoice.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.printInvoice.Name = "printInvoice";
            this.printInvoice.Size = new System.Drawing.Size(36, 35);
            this.printInvoice.Text = "Print";
            this.printInvoice.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.printInvoice.Click += new System.EventHandler(this.printInvoice_Click);
            // 
            // WithOutPDF
            // 
            this.WithOutPDF.Image = global::ServiceCentre.Properties.Resources.printer;
            this.WithOutPDF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.WithOutPDF.Name = "WithOutPDF";
            this.WithOutPDF.Size = new System.Drawing.Size(32, 35);
            this.WithOutPDF.Text = "PDF";
            this.WithOutPDF.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.WithOutPDF.Click += new System.EventHandler(this.WithOutPDF_Click);
            // 
            // label2
            // 
            this.label2.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label2.Location = new System.Drawing.Point(2, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 14);
            this.label2.TabIndex = 26;
            this.label2.Text = "Customer";
            // 
            // dtpSaleDate
            // 
            this.dtpSaleDate.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.dtpSaleDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSaleDate.Location = new System.Drawing.Point(92, 8);
            this.dtpSaleDate.Name = "dtpSaleDate";
            this.dtpSaleDate.Size = new System.Drawing.Size(117, 22);
            this.dtpSaleDate.TabIndex = 0;
            this.dtpSaleDate.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label31);
            this.panel2.Controls.Add(this.label20);
            this.panel2.Controls.Add(this.txtSubject);
            this.panel2.Controls.Add(this.txtQuotationId);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.cboParty);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.Label1);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.txtPONumber);
            this.panel2.Controls.Add(this.txtRefId);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.dtpOrderDate);
            this.panel2.Controls.Add(this.dtpSaleDate);
            this.panel2.Location = new System.Drawing.Point(12, 39);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(908, 95);
            this.panel2.TabIndex = 38;
            // 
            // label20
            // 
            this.label20.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label20.Location = new System.Drawing.Point(8, 70);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(54, 14);
            this.label20.TabIndex = 31;
            this.label20.Text = "Subject";
            // 
            // txtSubject
            // 
            this.txtSubject.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtSubject.Location = new System.Drawing.Point(92, 67);
            this.txtSubject.MaxLength = 100;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(395, 22);
            this.txtSubject.TabIndex = 30;
            this.txtSubject.TabStop = false;
            // 
            // txtQuotationId
            // 
            this.txtQuotationId.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtQuotationId.Location = new System.Drawing.Point(661, 35);
            this.txtQuotationId.MaxLength = 10;
            this.txtQuotationId.Name = "txtQuotationId";
            this.txtQuotationId.ReadOnly = true;
            this.txtQuotationId.Size = new System.Drawing.Size(152, 22);
            this.txtQuotationId.TabIndex = 3;
            this.txtQuotationId.TabStop = false;
            // 
            // cboParty
            // 
            this.cboParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboParty.FormattingEnabled = true;
            this.cboParty.Location = new System.Drawing.Point(92, 41);
            this.cboParty.Name = "cboParty";
            this.cboParty.Size = new System.Drawing.Size(395, 21);
            this.cboParty.TabIndex = 4;
            this.cboParty.TabStop = false;
            // 
            // label4
            // 
            this.label4.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label4.Location = new System.Drawing.Point(379, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(81, 14);
            this.label4.TabIndex = 28;
            this.label4.Text = "Order Date ";
            this.label4.Visible = false;
            // 
            // label11
            // 
            this.label11.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label11.Location = new System.Drawing.Point(605, 64);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 14);
            this.label11.TabIndex = 29;
            this.label11.Text = "PO No.";
            this.label11.Visible = false;
            // 
            // label13
            // 
            this.label13.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label13.Location = new System.Drawing.Point(560, 12);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 14);
            this.label13.TabIndex = 29;
            this.label13.Text = "Reference No.";
            // 
            // txtPONumber
            // 
            this.txtPONumber.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtPONumber.Location = new System.Drawing.Point(661, 61);
            this.txtPONumber.MaxLength = 15;
            this.txtPONumber.Name = "txtPONumber";
            this.txtPONumber.Size = new System.Drawing.Size(152, 22);
            this.txtPONumber.TabIndex = 1;
            this.txtPONumber.TabStop = false;
            this.txtPONumber.Visible = false;
            // 
            // txtRefId
            // 
            this.txtRefId.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtRefId.Location = new System.Drawing.Point(661, 9);
            this.txtRefId.MaxLength = 30;
            this.txtRefId.Name = "txtRefId";
            this.txtRefId.Size = new System.Drawing.Size(152, 22);
            this.txtRefId.TabIndex = 1;
            this.txtRefId.TabStop = false;
            // 
            // dtpOrderDate
            // 
            this.dtpOrderDate.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.dtpOrderDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpOrderDate.Location = new System.Drawing.Point(470, 8);
            this.dtpOrderDate.Name = "dtpOrderDate";
            this.dtpOrderDate.Size = new System.Drawing.Size(117, 22);
            this.dtpOrderDate.TabIndex = 2;
            this.dtpOrderDate.TabStop = false;
            this.dtpOrderDate.Visible = false;
            // 
            // dtQuotationDetailBindingSource
            // 
            this.dtQuotationDetailBindingSource.DataMember = "dtQuotationDetail";
            this.dtQuotationDetailBindingSource.DataSource = this.AccDataSet;
            // 
            // AccDataSet
            // 
            this.AccDataSet.DataSetName = "AccDataSet";
            this.AccDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label5
            // 
            this.label5.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label5.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label5.Location = new System.Drawing.Point(4, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(879, 19);
            this.label5.TabIndex = 21;
            this.label5.Text = "Description";
            // 
            // label6
            // 
            this.label6.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label6.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label6.Location = new System.Drawing.Point(396, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 19);
            this.label6.TabIndex = 21;
            this.label6.Text = "Quantity";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label7.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label7.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label7.Location = new System.Drawing.Point(475, 108);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 19);
            this.label7.TabIndex = 21;
            this.label7.Text = "Rate";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label9.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label9.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label9.Location = new System.Drawing.Point(730, 108);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(148, 19);
            this.label9.TabIndex = 21;
            this.label9.Text = "Amount";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtQty.Location = new System.Drawing.Point(397, 128);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(82, 22);
            this.txtQty.TabIndex = 7;
            this.txtQty.TabStop = false;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            // 
            // txtRate
            // 
            this.txtRate.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtRate.Location = new System.Drawing.Point(481, 128);
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(101, 22);
            this.txtRate.TabIndex = 8;
            this.txtRate.TabStop = false;
            this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRate.TextChanged += new System.EventHandler(this.txtRate_TextChanged);
            // 
            // label12
            // 
            this.label12.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label12.Location = new System.Drawing.Point(586, 310);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(84, 14);
            this.label12.TabIndex = 20;
            this.label12.Text = "Net Amount";
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtAmount.Location = new System.Drawing.Point(758, 128);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new System.Drawing.Size(118, 22);
            this.txtAmount.TabIndex = 9;
            this.txtAmount.TabStop = false;
            this.txtAmount.Text = "9999999.99";
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            // 
            // label8
            // 
            this.label8.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label8.Location = new System.Drawing.Point(495, 342);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 14);
            this.label8.TabIndex = 29;
            this.label8.Text = "Remarks";
            this.label8.Visible = false;
            // 
            // txtNetAmount
            // 
            this.txtNetAmount.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtNetAmount.Location = new System.Drawing.Point(678, 307);
            this.txtNetAmount.Name = "txtNetAmount";
            this.txtNetAmount.ReadOnly = true;
            this.txtNetAmount.Size = new System.Drawing.Size(99, 22);
            this.txtNetAmount.TabIndex = 11;
            this.txtNetAmount.Text = "9999999.99";
            this.txtNetAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnUpdateRow
            // 
            this.btnUpdateRow.Location = new System.Drawing.Point(876, 128);
            this.btnUpdateRow.Name = "btnUpdateRow";
            this.btnUpdateRow.Size = new System.Drawing.Size(26, 23);
            this.btnUpdateRow.TabIndex = 10;
            this.btnUpdateRow.TabStop = false;
            this.btnUpdateRow.Text = ">";
            this.btnUpdateRow.UseVisualStyleBackColor = true;
            this.btnUpdateRow.Click += new System.EventHandler(this.btnUpdateRow_Click);
            // 
            // txtReference
            // 
            this.txtReference.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtReference.Location = new System.Drawing.Point(562, 339);
            this.txtReference.MaxLength = 10;
            this.txtReference.Multiline = true;
            this.txtReference.Name = "txtReference";
            this.txtReference.Size = new System.Drawing.Size(335, 56);
            this.txtReference.TabIndex = 12;
            this.txtReference.Visible = false;
            // 
            // txtDescHidden
            // 
            this.txtDescHidden.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtDescHidden.Location = new System.Drawing.Point(165, 128);
            this.txtDescHidden.MaxLength = 10;
            this.txtDescHidden.Name = "txtDescHidden";
            this.txtDescHidden.Size = new System.Drawing.Size(154, 22);
            this.txtDescHidden.TabIndex = 5;
            this.txtDescHidden.Visible = false;
            // 
            // txtDescription
            // 
            this.txtDescription.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtDescription.Location = new System.Drawing.Point(4, 24);
            this.txtDescription.MaxLength = 1000;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(879, 81);
            this.txtDescription.TabIndex = 5;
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
            DataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            DataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            DataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            DataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            DataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            DataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            DataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgItems.DefaultCellStyle = DataGridViewCellStyle1;
            this.dgItems.Location = new System.Drawing.Point(2, 156);
            this.dgItems.MultiSelect = false;
            this.dgItems.Name = "dgItems";
            this.dgItems.ReadOnly = true;
            this.dgItems.RowHeadersVisible = false;
            this.dgItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgItems.Size = new System.Drawing.Size(881, 138);
            this.dgItems.TabIndex = 11;
            this.dgItems.TabStop = false;
            this.dgItems.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgItems_CellContentClick);
            // 
            // lstUnit
            // 
            this.lstUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstUnit.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lstUnit.FormattingEnabled = true;
            this.lstUnit.Location = new System.Drawing.Point(318, 128);
            this.lstUnit.Name = "lstUnit";
            this.lstUnit.Size = new System.Drawing.Size(75, 22);
            this.lstUnit.TabIndex = 6;
            this.lstUnit.TabStop = false;
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblUnit.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblUnit.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblUnit.Location = new System.Drawing.Point(321, 108);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(75, 19);
            this.lblUnit.TabIndex = 41;
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtProduct
            // 
            this.txtProduct.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtProduct.Location = new System.Drawing.Point(4, 128);
            this.txtProduct.MaxLength = 70;
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.Size = new System.Drawing.Size(158, 22);
            this.txtProduct.TabIndex = 42;
            // 
            // label14
            // 
            this.label14.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label14.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label14.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label14.Location = new System.Drawing.Point(6, 108);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(316, 19);
            this.label14.TabIndex = 43;
            this.label14.Text = "Product";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lstTax
            // 
            this.lstTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstTax.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lstTax.FormattingEnabled = true;
            this.lstTax.Location = new System.Drawing.Point(585, 128);
            this.lstTax.Name = "lstTax";
            this.lstTax.Size = new System.Drawing.Size(96, 22);
            this.lstTax.TabIndex = 46;
            this.lstTax.TabStop = false;
            this.lstTax.SelectedIndexChanged += new System.EventHandler(this.lstTax_SelectedIndexChanged_1);
            // 
            // label15
            // 
            this.label15.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label15.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label15.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label15.Location = new System.Drawing.Point(576, 108);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 19);
            this.label15.TabIndex = 47;
            this.label15.Text = "Tax";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label18.Location = new System.Drawing.Point(7, 369);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(29, 14);
            this.label18.TabIndex = 53;
            this.label18.Text = "Tax";
            // 
            // lblFreight
            // 
            this.lblFreight.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblFreight.AutoSize = true;
            this.lblFreight.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lblFreight.Location = new System.Drawing.Point(7, 397);
            this.lblFreight.Name = "lblFreight";
            this.lblFreight.Size = new System.Drawing.Size(66, 14);
            this.lblFreight.TabIndex = 52;
            this.lblFreight.Text = "Warranty";
            // 
            // label17
            // 
            this.label17.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label17.Location = new System.Drawing.Point(7, 312);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(62, 14);
            this.label17.TabIndex = 55;
            this.label17.Text = "Payment";
            // 
            // label16
            // 
            this.label16.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label16.Location = new System.Drawing.Point(7, 340);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 14);
            this.label16.TabIndex = 54;
            this.label16.Text = "Delivery";
            // 
            // txtTaxes
            // 
            this.txtTaxes.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtTaxes.Location = new System.Drawing.Point(74, 366);
            this.txtTaxes.MaxLength = 50;
            this.txtTaxes.Name = "txtTaxes";
            this.txtTaxes.Size = new System.Drawing.Size(216, 22);
            this.txtTaxes.TabIndex = 49;
            // 
            // txtWarranty
            // 
            this.txtWarranty.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtWarranty.Location = new System.Drawing.Point(74, 394);
            this.txtWarranty.MaxLength = 50;
            this.txtWarranty.Name = "txtWarranty";
            this.txtWarranty.Size = new System.Drawing.Size(216, 22);
            this.txtWarranty.TabIndex = 48;
            // 
            // txtPayment
            // 
            this.txtPayment.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtPayment.Location = new System.Drawing.Point(74, 309);
            this.txtPayment.MaxLength = 50;
            this.txtPayment.Name = "txtPayment";
            this.txtPayment.Size = new System.Drawing.Size(216, 22);
            this.txtPayment.TabIndex = 51;
            // 
            // txtDelivery
            // 
            this.txtDelivery.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtDelivery.Location = new System.Drawing.Point(74, 337);
            this.txtDelivery.MaxLength = 50;
            this.txtDelivery.Name = "txtDelivery";
            this.txtDelivery.Size = new System.Drawing.Size(216, 22);
            this.txtDelivery.TabIndex = 50;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtEmpContNo);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.txtEmp);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.lstServiceTax);
            this.panel1.Controls.Add(this.txtOrder);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.txtDelivery);
            this.panel1.Controls.Add(this.txtPayment);
            this.panel1.Controls.Add(this.txtWarranty);
            this.panel1.Controls.Add(this.txtTaxes);
            this.panel1.Controls.Add(this.label16);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.lblFreight);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.lstTax);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.txtProduct);
            this.panel1.Controls.Add(this.lblUnit);
            this.panel1.Controls.Add(this.lstUnit);
            this.panel1.Controls.Add(this.dgItems);
            this.panel1.Controls.Add(this.txtDescription);
            this.panel1.Controls.Add(this.txtDescHidden);
            this.panel1.Controls.Add(this.txtReference);
            this.panel1.Controls.Add(this.btnUpdateRow);
            this.panel1.Controls.Add(this.txtNetAmount);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtAmount);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.txtRate);
            this.panel1.Controls.Add(this.txtQty);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Location = new System.Drawing.Point(12, 137);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(908, 451);
            this.panel1.TabIndex = 36;
            // 
            // txtEmpContNo
            // 
            this.txtEmpContNo.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtEmpContNo.Location = new System.Drawing.Point(564, 427);
            this.txtEmpContNo.MaxLength = 50;
            this.txtEmpContNo.Name = "txtEmpContNo";
            this.txtEmpContNo.Size = new System.Drawing.Size(216, 22);
            this.txtEmpContNo.TabIndex = 63;
            // 
            // label23
            // 
            this.label23.AccessibleDescription = " ";
            this.label23.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label23.Location = new System.Drawing.Point(484, 431);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(77, 14);
            this.label23.TabIndex = 64;
            this.label23.Text = "Contact No";
            // 
            // txtEmp
            // 
            this.txtEmp.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtEmp.Location = new System.Drawing.Point(563, 403);
            this.txtEmp.MaxLength = 50;
            this.txtEmp.Name = "txtEmp";
            this.txtEmp.Size = new System.Drawing.Size(216, 22);
            this.txtEmp.TabIndex = 61;
            // 
            // label22
            // 
            this.label22.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label22.Location = new System.Drawing.Point(454, 407);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(108, 14);
            this.label22.TabIndex = 62;
            this.label22.Text = "Employee Name";
            // 
            // label21
            // 
            this.label21.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label21.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label21.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label21.Location = new System.Drawing.Point(676, 108);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(99, 19);
            this.label21.TabIndex = 59;
            this.label21.Text = "Service Tax";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lstServiceTax
            // 
            this.lstServiceTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstServiceTax.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.lstServiceTax.FormattingEnabled = true;
            this.lstServiceTax.Location = new System.Drawing.Point(678, 128);
            this.lstServiceTax.Name = "lstServiceTax";
            this.lstServiceTax.Size = new System.Drawing.Size(96, 22);
            this.lstServiceTax.TabIndex = 58;
            this.lstServiceTax.TabStop = false;
            this.lstServiceTax.SelectedIndexChanged += new System.EventHandler(this.lstServiceTax_SelectedIndexChanged);
            // 
            // txtOrder
            // 
            this.txtOrder.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.txtOrder.Location = new System.Drawing.Point(74, 424);
            this.txtOrder.MaxLength = 50;
            this.txtOrder.Name = "txtOrder";
            this.txtOrder.Size = new System.Drawing.Size(216, 22);
            this.txtOrder.TabIndex = 56;
            // 
            // label19
            // 
            this.label19.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label19.Location = new System.Drawing.Point(7, 427);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(43, 14);
            this.label19.TabIndex = 57;
            this.label19.Text = "Order";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            this.label31.ForeColor = System.Drawing.Color.Red;
            this.label31.Location = new System.Drawing.Point(66, 44);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(15, 14);
            this.label31.TabIndex = 98;
            this.label31.Text = "*";
            // 
            // frmQuotationNew
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(949, 593);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.lstOpt4Rate);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lstOpt3Rate);
            this.Controls.Add(this.txtOpt1);
            this.Controls.Add(this.lstOpt1Rate);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtOpt1Value);
            this.Controls.Add(this.txtOpt3Value);
            this.Controls.Add(this.txtOpt2Value);
            this.Controls.Add(this.txtOpt4);
            this.Controls.Add(this.txtOpt4Value);
            this.Controls.Add(this.txtOpt2);
            this.Controls.Add(this.txtAdvance);
            this.Controls.Add(this.txtOpt3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQuotationNew";
            this.Text = "Quotation";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmQuotationNew_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtQuotationDetailBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AccDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
