/*
 * Lets a user enter, find, save and delete material transactions of one of four kinds (purchase,
 * issue, receipt, production), each with a party and a grid of material lines. The editor row
 * above the grid holds one line at a time. btnUpdateRow copies it into grid row CurRow, and while
 * a new record is being added, selecting a grid row copies that row back into the editor. While
 * adding, the grid ends with a blank row at index NewRow that is filled and then replaced by a
 * fresh blank row. For purchases the per-unit rate is worked back from a tax-inclusive amount, and
 * line amounts plus round-off give the net amount. Saving hands a header object and the whole grid
 * to BusinessLayer, and ResetButtons moves the toolbar and panel between load, add, edit and
 * record states.
 */
#pragma warning disable 612,618
#pragma warning disable 0414
#pragma warning disable 168
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceCentre
{
    /// <summary>
    /// One instance serves a single FormType fixed at construction. That type picks the party list,
    /// the columns and fields shown, and which quantity column a loaded record reads.
    /// </summary>
    public class frmMaterialBeforeTax : System.Windows.Forms.Form
    {
        /// <summary>
        /// The numeric values matter: Find_Click filters non-purchase records by a TranType built
        /// from this value through CF.intOf. The type name also forms the window title and the
        /// permission keys in ResetButtons.
        /// </summary>
        public enum FormType
        {
            Purchase = 0,
            Issue = 1,
            Receipt = 2,
            Production = 3
        }

        private FormType CurrentType;

        /// <summary>
        /// Id of the loaded record, reset to 0 by clearAll. It is passed by ref to
        /// updateMaterialBeforeTax, so the save call can write it back, and Delete_Click deletes by
        /// it.
        /// </summary>
        private long RecordId;
        /// <summary>
        /// Passed to updateMaterialBeforeTax with the record; that call can answer
        /// CHANGEDBYOTHERUSER, which SaveRecord reports.
        /// </summary>
        private DateTime Updated;
        /// <summary>
        /// Grid row the editor fields belong to; btnUpdateRow writes into it and
        /// dgItems_SelectionChanged moves it.
        /// </summary>
        private int CurRow;
        /// <summary>
        /// Index of the blank trailing row used to append a line. ResetButtons("ADD") creates it,
        /// btnUpdateRow replaces it, and dgItems_KeyDown shifts it when a row above it is removed.
        /// </summary>
        private int NewRow;

        /// <summary>
        /// Set by ResetButtons("ADD") and cleared by load, edit and record states. While it is
        /// false, showRow does nothing and validateRow skips the out-of-stock check.
        /// </summary>
        private bool addNew; 


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox lstTransParty;
        internal System.Windows.Forms.Label Label1;
        private System.Windows.Forms.DateTimePicker dtpPurDate;
        internal System.Windows.Forms.Label lblParty;
        private System.Windows.Forms.TextBox txtRef;
        internal System.Windows.Forms.Label lblReference;
        private System.Windows.Forms.TextBox txtBillNum;
        internal System.Windows.Forms.Label lblBillno;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnUpdateRow;
        private System.Windows.Forms.TextBox txtNetAmount;
        private System.Windows.Forms.TextBox txtOther;
        private System.Windows.Forms.TextBox txtDisc;
        private System.Windows.Forms.TextBox txtAmount;
        internal System.Windows.Forms.Label lblNetAmount;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtQty;
        internal System.Windows.Forms.Label lblAmount;
        internal System.Windows.Forms.Label lblRate;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dgItems;
        private System.Windows.Forms.ComboBox lstMaterial;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton Edit;
        private System.Windows.Forms.ToolStripButton Save;
        private System.Windows.Forms.ToolStripButton Find;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.TextBox txtSerialCount;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtSerials;
        internal System.Windows.Forms.Label lblTax;
        private System.Windows.Forms.ComboBox lstTax;
        private System.Windows.Forms.ToolStripButton btnPrint;
        internal System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ComboBox lstUnit;
        private System.Windows.Forms.ToolStripButton Add;
        private System.Windows.Forms.ToolStripButton Delete;
        private System.Windows.Forms.TextBox txtRate;
        /// <summary>
        /// Comma-separated control names that set the Enter-key field order for
        /// CF.panelFieldsNavigator; filled in MaterialTrans_Load.
        /// </summary>
        private string allfields = "";
        /// <summary>
        /// Also handed to CF.panelFieldsNavigator; left empty here.
        /// </summary>
        private string readOnlyFields = "";

        /// <summary>
        /// Hooks handlers that InitializeComponent does not wire, then fixes the form type. Only
        /// Purchase labels the party as Supplier; every other type labels it Technician.
        /// </summary>
        public frmMaterialBeforeTax(FormType pCurrentType)
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            dgItems.KeyDown += new KeyEventHandler(dgItems_KeyDown);
            txtSerialCount.KeyUp += new KeyEventHandler(txtSerialCount_KeyUp);
            lstTax.LostFocus += new EventHandler(lstTax_LostFocus);
            this.KeyUp += new KeyEventHandler(frmMaterialBeforeTax_KeyUp);

            CurrentType = pCurrentType;
            if (CurrentType == FormType.Purchase)
                lblParty.Text = "Supplier";
            else
                lblParty.Text = "Technician";
        }


        void frmMaterialBeforeTax_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Enter pressed in any child control reaches this
            // handler and moves focus in the order given by allfields.
            if (e.KeyCode == Keys.Enter)
            {
                CF.panelFieldsNavigator(panel1, allfields, readOnlyFields);
            }
        }

        void lstTax_LostFocus(object sender, EventArgs e)
        {
            // A changed tax percentage changes the pre-tax rate worked back from the amount, so
            // leaving the tax list recomputes it.
            calcRowAmt();
        }

        void txtSerialCount_KeyUp(object sender, KeyEventArgs e)
        {
          // Space in the read-only serial count box is the only way shown to open the
          // serial-number dialog, and only when the quantity is positive.
          if (e.KeyCode == Keys.Space)
            {
                float qty = CF.CurrencyValue(txtQty.Text);
                if (qty > 0)
                {
                    frmSerialNumberEntry f;
                    // Issue and Receipt open the dialog with technician tracking. Receipt also
                    // passes true and the selected technician's id; Issue passes false and 0.
                    // Purchase and Production use the three-argument form.
                    if (CurrentType == FormType.Issue)
                        f = new frmSerialNumberEntry(CF.intOf(qty), txtSerials.Text, CF.getCodeFromListBox(lstMaterial), MaterialTrackingType.Technician, false, 0);
                    else if (CurrentType == FormType.Receipt)
                        f = new frmSerialNumberEntry(CF.intOf(qty), txtSerials.Text, CF.getCodeFromListBox(lstMaterial), MaterialTrackingType.Technician, true, CF.getIdFromListBox(lstTransParty));
                    else
                         f = new frmSerialNumberEntry(CF.intOf(qty), txtSerials.Text, CF.getCodeFromListBox(lstMaterial));
                    f.ShowDialog();
                    // On confirm, the dialog's row count becomes both the quantity and the serial
                    // count, which matches validateRow's rule that serialized materials need a
                    // serial count equal to the quantity.
                    if (!f.Cancelled)
                    {
                        txtQty.Text = f.MaxRows.ToString();
                        txtSerialCount.Text = txtQty.Text;
                        txtSerials.Text = f.Serials;
                    }
                }
            }
        }

        void dgItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // Only a filled row is removed; pressing Delete on the blank row just records its
                // index as NewRow.
                if (dgItems.CurrentRow !=null)
                    if (dgItems.CurrentRow.Cells["MatName"].Value !=null)
                    {
                        // Removing a row above the blank row moves that row up by one, so NewRow
                        // follows it. For example, with rows 0-2 filled and NewRow 3, deleting row
                        // 1 leaves NewRow at 2.
                        if (dgItems.CurrentRow.Index < NewRow)
                            NewRow--;
                        dgItems.Rows.Remove(dgItems.CurrentRow);
                        // The grid's new current row becomes the editor's row, then the net amount
                        // is recalculated without the removed line.
                        CurRow = dgItems.CurrentRow.Index;
                        doTotal();
                    }
                    else
                        NewRow = dgItems.CurrentRow.Index;
            }
        }


        /// <summary>
        /// Header checks before saving: purchases need supplier text and a bill number, and other
        /// types need a selected technician. Every check runs and moves focus on failure, so focus
        /// ends on the last failing control.
        /// </summary>
        private bool ValidateData()
        {
            bool val = true;
            if (CurrentType == FormType.Purchase)
            {
                if (lstTransParty.Text == "")
                {
                    BusinessLayer.showMessageExclamation("Select Supplier Name....");
                    lstTransParty.Focus();
                    val = false;
                }
                if (txtBillNum.Text == "")
                {
                    BusinessLayer.showMessageExclamation("Enter Supplier Bill Number....");
                    txtBillNum.Focus();
                    val = false;
                }
            }
            else
            {
                if (lstTransParty.SelectedIndex < 0)
                {
                    BusinessLayer.showMessageExclamation("Technician Name must be selected....");
                    lstTransParty.Focus();
                    val = false;
                }
            }
            return val;
        }
        /// <summary>
        /// Copies the editor into grid row CurRow after validateRow passes. Numbers are reformatted
        /// through CF.CurrencyString, and matcode keeps the material code behind the displayed
        /// name.
        /// </summary>
        private void btnUpdateRow_Click(object sender, EventArgs e)
        {

            if (!validateRow())
                return;

            dgItems["MatName", CurRow].Value = lstMaterial.SelectedItem.ToString();
            dgItems["Qty", CurRow].Value = CF.CurrencyString(txtQty.Text);
            dgItems["Rate", CurRow].Value = CF.CurrencyString(txtRate.Text);
            dgItems["Tax", CurRow].Value = CF.CurrencyString(lstTax.Text);
            dgItems["Amount", CurRow].Value = CF.CurrencyString(txtAmount.Text);
            dgItems["Serials", CurRow].Value = txtSerials.Text;
            dgItems["SerialsCount", CurRow].Value = txtSerialCount.Text;
            dgItems["matcode", CurRow].Value = CF.getCodeFromListBox(lstMaterial);

            // The unit column is created only under this same condition in setupForm, so the write
            // must carry the same guard.
            if (ClientConfiguration.ShowQuantityUnit && CurrentType == FormType.Purchase)
            {
                dgItems["unit", CurRow].Value = CF.stringOf(lstUnit.Text);

            }


            // When the edited row was the blank trailing row, a new blank row is appended and made
            // current for the next line. Editing an earlier row leaves the selection where it is.
            if (NewRow == CurRow)
            {
                NewRow = dgItems.Rows.Add();
                dgItems.Rows[NewRow].Selected = true;
                CurRow = NewRow;
                showRow(CurRow);
                lstMaterial.Focus();
            }
            doTotal();
        }
        /// <summary>
        /// Row checks in order: material chosen, no duplicate, quantity, purchase amount, serials,
        /// then stock. Each of the first five fails with an immediate return. The stock check only
        /// sets val.
        /// </summary>
        private bool validateRow()
        {
            bool val = true;
            if (lstMaterial.SelectedIndex < 0)
            {
                BusinessLayer.showMessageExclamation("Select Material....");
                lstMaterial.Focus();
                return false;
            }
            int i;
            // Looks for another filled row with the same name, skipping CurRow so re-saving a row
            // does not clash with itself. With 3 rows and a match at row 1, the break leaves i = 1
            // < 3 and the row is rejected. With no match, i reaches 3 and the check passes.
            for (i = 0; i < dgItems.RowCount; ++i)
            {
                if (dgItems["MatName", i].Value == null)
                    continue;
                if (CurRow == i)
                    continue;
                if (dgItems["MatName", i].Value.ToString() == lstMaterial.Text.Trim())
                {
                    break;
                }
            }
            if (i < dgItems.RowCount)
            {
                BusinessLayer.showMessageExclamation("Material already selected.....");
                lstMaterial.Focus();
                return false;
            }
            // Quantity must be positive for every type. Amount is checked only for purchases,
            // because the other types hide the price fields.
            if (CF.CurrencyValue(txtQty.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Quantity should not be 0....");
                txtQty.Focus();
                return false;
            }
            if (CF.CurrencyValue(txtAmount.Text) <= 0 && CurrentType == FormType.Purchase)
            {
                BusinessLayer.showMessageExclamation("Amount should not be 0....");
                txtRate.Focus();
                return false;
            }

            using (BusinessLayer bl = new BusinessLayer())
            {
                // Serialized materials need a positive whole quantity and exactly that many
                // serials; a quantity of 3 needs a serial count of 3, as set by the serial dialog.
                if (bl.checkMaterialHasSerial(CF.getCodeFromListBox(lstMaterial)))
                {
                    if (CF.intOf(txtQty.Text) <= 0
                        || CF.intOf(txtSerialCount.Text) != CF.intOf(txtQty.Text))
                    {
                        BusinessLayer.showMessageExclamation("Qty is 0 or Serial numbers not entered for required quantity");
                        txtQty.Focus();
                        return false;
                    }
                }
                // For a new issue, a quantity above store stock asks for confirmation. Answering
                // Yes lets the row through with val still true.
                if (CurrentType == FormType.Issue)
                {
                    if (addNew)
                    {
                        if (CF.intOf(txtQty.Text) > 0 && bl.getMaterialQtyInStore(CF.getCodeFromListBox(lstMaterial)) < CF.intOf(txtQty.Text))
                        {
                            if (MessageBox.Show(this, "Material Out of Stock, Are you sure to continue.", "Confirm", MessageBoxButtons.YesNo) == DialogResult.No)
                            {
                                txtQty.Focus();
                                val = false;
                            }
                        }
                    }
                }
            }

            return val;
        }
        /// <summary>
        /// Builds the grid columns in code, in editor order, and sizes each one to the editor
        /// control above it. The grid's own headers are hidden, so the editor labels serve as
        /// column headings.
        /// </summary>
        private void setupForm()
        {
            this.Text = "Material " + CurrentType.ToString();
            dgItems.Rows.Clear();

            dgItems.Columns.Add("MatName", "MatName");
            if (ClientConfiguration.ShowQuantityUnit && CurrentType == FormType.Purchase)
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
            dgItems.Columns.Add("matcode", "matcode");
            dgItems.Columns.Add("isEdited", "isEdited");


            // Without units, the MatName column is 263 - 2 = 261 wide. With units, the material
            // list shrinks to 213, and the unit list starts 211 pixels from its left edge and is
            // 50 wide. The columns then become 211 and 48.
            lstMaterial.Width = 263;
            dgItems.Columns["MatName"].Width = lstMaterial.Width - 2;
            if (ClientConfiguration.ShowQuantityUnit && CurrentType == FormType.Purchase)
            {
                lstMaterial.Width = 213;
                lstUnit.Left = lstMaterial.Left + lstMaterial.Width - 2;
                lstUnit.Width = 50;
                dgItems.Columns["MatName"].Width = lstMaterial.Width - 2;
                dgItems.Columns["unit"].Width = lstUnit.Width - 2;
                lstUnit.Visible = true;
                lblUnit.Visible = true;
            }

            dgItems.Columns["Qty"].Width = txtQty.Width - 1;
            dgItems.Columns["SerialsCount"].Width = txtSerialCount.Width - 1;
            dgItems.Columns["Rate"].Width = txtRate.Width - 1;
            dgItems.Columns["Tax"].Width = lstTax.Width - 1;
            dgItems.Columns["Amount"].Width = txtAmount.Width - 2;
            // These columns carry data for saving and serial entry but stay hidden; SerialsCount
            // stays visible.
            dgItems.Columns["isEdited"].Visible = false;
            dgItems.Columns["matcode"].Visible = false;
            dgItems.Columns["Serials"].Visible = false;
          
            dgItems.Columns["SerialsCount"].Visible = true;

            dgItems.Columns["MatName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Issue and Receipt hide every price field and shrink the form to fit. With the
            // designer sizes, the button moves to 349 + 79 + 3 = 431, and the panel becomes 431 +
            // 20 + 5 = 456 wide and 122 + 150 + 5 + 39 = 316 high. The form then becomes 5 + 456 +
            // 10 = 471 by 39 + 316 + 20 = 375.
            if (CurrentType == FormType.Issue || CurrentType == FormType.Receipt)
            {
                dgItems.Columns["Rate"].Visible = false;
                dgItems.Columns["Amount"].Visible = false;
                dgItems.Columns["Tax"].Visible = false;

                lblRate.Visible = false;
                lblAmount.Visible = false;
                lblNetAmount.Visible = false;
                lblReference.Visible = false;
                lblBillno.Visible = false;
                lblTax.Visible = false;
                txtRate.Visible = false;
                txtAmount.Visible = false;
                txtNetAmount.Visible = false;
                txtRef.Visible = false;
                txtBillNum.Visible = false;
                lstTax.Visible = false;

                btnUpdateRow.Left = txtSerialCount.Left + txtSerialCount.Width + 3;
                panel1.Width = btnUpdateRow.Left + btnUpdateRow.Width + 5;
                panel1.Height = dgItems.Top + dgItems.Height + 5 + lstTransParty.Top;
                this.Width = panel1.Left + panel1.Width + 10;
                this.Height = panel1.Top + panel1.Height + 20;
            }

        }
        /// <summary>
        /// Copies grid row i (or CurRow when i is negative) into the editor, but only while adding.
        /// For a loaded record, selection changes leave the editor untouched.
        /// </summary>
        private void showRow(int i)
        {
            if (!addNew)
                return;

            if (i < 0)
                i = CurRow;
            if (dgItems["MatName", i].Value != null)
                lstMaterial.Text = dgItems["MatName", i].Value.ToString();
            else
            {
                // A blank row resets the material list to its first entry when the list has any.
                if (lstMaterial.Items.Count > 0)
                    lstMaterial.SelectedIndex = 0;
            }
            txtQty.Text = CF.CurrencyString(dgItems["Qty", i].Value);
            txtRate.Text = CF.CurrencyString(dgItems["Rate", i].Value);
            lstTax.Text = CF.CurrencyString(dgItems["Tax", i].Value);
            txtAmount.Text = CF.CurrencyString(dgItems["Amount", i].Value);
            txtSerials.Text = CF.stringOf(dgItems["Serials", CurRow].Value);
            txtSerialCount.Text = CF.stringOf(dgItems["SerialsCount", CurRow].Value);
            if (ClientConfiguration.ShowQuantityUnit && CurrentType == FormType.Purchase)
                lstUnit.Text = CF.stringOf(dgItems["unit", i].Value);

        }
        /// <summary>
        /// Resets the header and editor fields, sets RecordId back to 0 and empties the grid, so a
        /// caller that needs a blank entry row must add one afterwards.
        /// </summary>
        private void clearAll()
        {
            dtpPurDate.Value = System.DateTime.Now;
            txtRef.Text = "";
            txtBillNum.Text = "";
            txtQty.Text = "";
            txtRate.Text = "";
            txtAmount.Text = "";
            txtDisc.Text = "";
            txtOther.Text = "";
            txtNetAmount.Text = "";
            RecordId = 0;
            lstTax.Text = "";
            dgItems.Rows.Clear();
        }
        /// <summary>
        /// The entered amount covers the whole line including tax. This divides it by the quantity
        /// and strips the tax to get the pre-tax unit rate. For example, amount 1180, quantity 10
        /// and tax 18 give 118 per unit, a divisor of 118, and a rate of 118 * 100 / 118 = 100.
        /// </summary>
        private void calcRowAmt()
        {
            float amt = CF.CurrencyValue(txtAmount.Text) / CF.CurrencyValue(txtQty.Text);
            // A zero per-unit amount leaves the previous rate text in place.
            if (amt == 0)
                return;
            // A tax of -100 or less gives no positive divisor, so the rate is left unchanged.
            float taxrate = 100 + CF.CurrencyValue(lstTax.Text);
            if (taxrate > 0)
            {
                float rate = (amt * 100) / taxrate;
                txtRate.Text = CF.CurrencyString(rate);
            }
        }

        /// <summary>
        /// The net amount is the sum of every grid row's Amount, minus the hidden discount box,
        /// plus the round-off in txtOther. Lines of 1180 and 590 with round-off 0.25 give 1770.25.
        /// </summary>
        private void doTotal()
        {
            int i = 0;
            float amt = 0;
            for (i = 0; i < dgItems.Rows.Count; i++)
            {
                amt += CF.CurrencyValue(dgItems["Amount", i].Value);
            }
            amt -= CF.CurrencyValue(txtDisc.Text);
            amt += CF.CurrencyValue(txtOther.Text);
            txtNetAmount.Text = CF.CurrencyString(amt);
        }

        /// <summary>
        /// Validates the header, sums the line amounts into Total, and sends the header and the
        /// grid to updateMaterialBeforeTax. NetAmount is read back from txtNetAmount, so it
        /// reflects the last doTotal.
        /// </summary>
        private void SaveRecord()
        {
            if (!ValidateData())
                return;
            int i = 0;
            float amt = 0;
            for (i = 0; i < dgItems.Rows.Count; i++)
            {
                amt += CF.CurrencyValue(dgItems["Amount", i].Value);
            }
            MasterData m = new MasterData();
            // Purchases store the party as SupplierId; all other types store it as ECode.
            if (CurrentType==FormType.Purchase)
                m.SupplierId = CF.getIdFromListBox(lstTransParty);
            else
                m.ECode = CF.getIdFromListBox(lstTransParty);
            m.trDate = dtpPurDate.Value;
            m.BillNum = txtBillNum.Text;
            m.Total = amt;
            m.Discount = CF.CurrencyValue(txtDisc.Text);
            m.Other = CF.CurrencyValue(txtOther.Text);
            m.NetAmount = CF.CurrencyValue(txtNetAmount.Text);
            using (BusinessLayer bl = new BusinessLayer())
            {
                RESULTS r = bl.updateMaterialBeforeTax(CurrentType, ref RecordId, m, dgItems, Updated);

                if (r == RESULTS.INSERTORUPDATEERROR)
                    BusinessLayer.showMessageExclamation("Unable to update record..");
                else if (r == RESULTS.CHANGEDBYOTHERUSER)
                    BusinessLayer.showMessageExclamation("Selected record is already changed by other user.");
                else
                {
                    // On success, "new" falls to the default case of ResetButtons, which disables
                    // the panel and leaves only Add enabled, subject to permission.
                    ResetButtons("new");
                }
            }
        }


        /// <summary>
        /// Fills the party, material, tax and unit lists first, then builds the columns in
        /// setupForm, then enters the LOAD state with only Add available.
        /// </summary>
        private void MaterialTrans_Load(object sender, System.EventArgs e)
        {
            allfields = "dtpPurDate,txtSerials,txtRef,lstTransParty,txtBillNum,lstMaterial,txtQty,txtSerialCount,txtRate,lstTax,txtAmount,btnUpdateRow";
            // With units enabled, lstunit sits between material and quantity in the Enter order.
            if (ClientConfiguration.ShowQuantityUnit)
                allfields = "dtpPurDate,txtSerials,txtRef,lstTransParty,txtBillNum,lstMaterial,lstunit,txtQty,txtSerialCount,txtRate,lstTax,txtAmount,btnUpdateRow";

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataTable dt = null;
                if (CurrentType == FormType.Purchase)
                {
                    dt = bl.getSuppliersDT();
                    if (dt != null)
                        foreach (DataRow dr in dt.Rows)
                        {
                            lstTransParty.Items.Add(new ListBoxVal(CF.stringOf(dr["SupplierName"]), CF.intOf(dr["SupplierId"])));
                        }
                }
                else
                {
                    dt = bl.getTecniciansDT();
                    if (dt != null)
                        foreach (DataRow dr in dt.Rows)
                        {
                            // Technician rows are read by position: column 1 is the shown name and
                            // column 0 is the id.
                            lstTransParty.Items.Add(new ListBoxVal(CF.stringOf(dr[1]), CF.intOf(dr[0])));
                        }
                }
                dt = bl.getMaterialsDT();
                if (dt != null)
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each material item pairs the name (column 1) with the code (column 0);
                        // getCodeFromListBox and getValueFromListBox later map between them.
                        lstMaterial.Items.Add(new ListBoxValStr(dr[1].ToString(), dr[0].ToString()));
                    }
                bl.fillComboBox("SELECT Rate From MasterTax (NOLOCK) Order by Rate", lstTax);
                bl.fillComboBox("SELECT description From g_units (NOLOCK) Order by description", lstUnit);
            }

            setupForm();
            ResetButtons("LOAD");
        }
        private void MaterialTrans_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Keeps CurRow on the selected row and, while adding, copies that row into the editor.
        /// </summary>
        private void dgItems_SelectionChanged(object sender, EventArgs e)
        {
            if (dgItems.CurrentRow != null)
            {
                CurRow = dgItems.CurrentRow.Index;
                showRow(CurRow);
            }
        }

        /// <summary>
        /// Quantity is the divisor of the per-unit amount, so any change recomputes the rate.
        /// </summary>
        private void txtQty_TextChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        private void txtExp_TextChanged(object sender, EventArgs e)
        {
            calcRowAmt();
        }

        /// <summary>
        /// Clears the form, fetches the header (dt) and lines (dt1) with getMaterialTrans, and
        /// rebuilds the grid without a blank trailing row.
        /// </summary>
        private void loadRecord(long TranId)
        {
            clearAll();
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataTable dt = new DataTable();
                DataTable dt1 = new DataTable();
                if (bl.getMaterialTrans(TranId, ref dt, ref dt1))
                {
                    if (dt.Rows.Count > 0)
                    {
                        RecordId = TranId;
                        txtRef.Text = RecordId.ToString();
                        dtpPurDate.Value = CF.dateTimeOf(dt.Rows[0]["TranDate"]);
                        txtBillNum.Text = CF.stringOf(dt.Rows[0]["Ref1"]);
                        txtOther.Text = CF.CurrencyString(dt.Rows[0]["others"]);
                        // The party is shown by looking up the stored id in the already filled
                        // list, which is why MaterialTrans_Load must run first.
                        if (CurrentType == FormType.Purchase)
                            lstTransParty.Text = CF.getValueFromListBox(lstTransParty, CF.intOf(dt.Rows[0]["SupplierId"]));
                        else
                            lstTransParty.Text = CF.getValueFromListBox(lstTransParty, CF.intOf(dt.Rows[0]["TechId"]));
                        int i = 0;
                        dgItems.Rows.Clear();

                        foreach (DataRow dr in dt1.Rows)
                        {
                            i = dgItems.Rows.Add();
                            // The displayed name is looked up from the stored code in lstMaterial,
                            // and the code is kept in the hidden matcode column.
                            dgItems["MatName", i].Value = CF.getValueFromListBox(lstMaterial, CF.stringOf(dr["MatCode"]));
                            dgItems["matcode", i].Value = CF.stringOf(dr["MatCode"]);
                            float rate = CF.CurrencyValue(dr["Rate"]);
                            dgItems["Rate", i].Value = CF.CurrencyString(rate);
                            float qty;
                            // Purchase and Receipt lines show QtyIN; Issue and Production lines
                            // show QtyOUT.
                            if (CurrentType == FormType.Purchase || CurrentType == FormType.Receipt)
                                qty = CF.CurrencyValue(dr["QtyIN"]);
                            else
                                qty = CF.CurrencyValue(dr["QtyOUT"]);                        
                            dgItems["Qty", i].Value = CF.CurrencyString(qty);
                            dgItems["Amount", i].Value = CF.CurrencyString(dr["Amount"]);
                            dgItems["Tax", i].Value = CF.CurrencyString(dr["Tax"]);
                            if (ClientConfiguration.ShowQuantityUnit && CurrentType == FormType.Purchase)
                                dgItems["unit", i].Value = CF.stringOf(dr["unit"]);
                        }

                    }
                }
            }
            // Totals are recomputed from the loaded lines, and the RECORD state enables Add, Edit
            // and Delete as permitted.
            doTotal();
            addNew = false;
            ResetButtons("Record");
        }
        /// <summary>
        /// Every command first disables Add, Edit, Delete, Save and the panel, then enables what
        /// its state allows. The command is upper-cased, so "add" and "Record" match. Permissions
        /// come from BusinessLayer.buttonControl, keyed by button name plus type name, such as Add
        /// plus Issue.
        /// </summary>
        public void ResetButtons(string cmd)
        {
            Add.Enabled = false;
            Edit.Enabled = false;
            Delete.Enabled = false;
            Save.Enabled = false;
            panel1.Enabled = false;

            if (CurrentType == FormType.Purchase)
                Edit.Visible = false;
            switch (cmd.ToUpper()) 
            {
                case "LOAD":
                    Add.Enabled = BusinessLayer.buttonControl(Add.Name + CurrentType.ToString(), true);
                    break;
                // Starts a new record: clears the form and appends the blank row that becomes both
                // NewRow and CurRow.
                case "ADD":
                    Save.Enabled = true;
                    panel1.Enabled = true;
                    clearAll();
                    addNew = true;
                    NewRow = dgItems.Rows.Add();
                    CurRow = NewRow;
                    break;
                // SAVE closes the form outright.
                case "SAVE":
                    Save.Enabled = false;
                    Close();
                    break;
                case "EDIT":
                    Edit.Enabled = false;
                    Save.Enabled = true;
                    panel1.Enabled = true;
                    addNew = false;
                    break;
                case "RECORD":
                    Add.Enabled = BusinessLayer.buttonControl(Add.Name + CurrentType.ToString(), true);
                    Edit.Enabled = BusinessLayer.buttonControl(Edit.Name + CurrentType.ToString(), true);
                    Delete.Enabled = BusinessLayer.buttonControl(Delete.Name + CurrentType.ToString(), true);
                    addNew = false;
                    break;
                // Any other command, such as "new" after a save, leaves only Add enabled, subject
                // to permission.
                default:
                    Add.Enabled = BusinessLayer.buttonControl(Add.Name + CurrentType.ToString(), true);
                    break;
            }

        }
        #region FormControl
        private void Add_Click(object sender, EventArgs e)
        {
            ResetButtons("add");
        }

        private void Save_Click(object sender, EventArgs e)
        {
            // Nothing is saved unless the user confirms.
            if (!(BusinessLayer.confirmSave()))
                return; 
            SaveRecord();
        }

        /// <summary>
        /// Builds a browse query for this type, optionally limited to the current branch, and shows
        /// it in frmItemBrowser. The chosen id is then loaded; a null or empty choice leaves the
        /// form unchanged.
        /// </summary>
        private void Find_Click(object sender, EventArgs e)
        {
            string additionalWhere = "";
            if (AppValues.RestrictBranch)
                additionalWhere = " AND dbo.fnOfThisBranch(TranID)=1 ";
            string q="";
            // Purchases join suppliers with TranType 0; other types join Employee on TechId, with
            // TranType taken from the form type.
            if (CurrentType == FormType.Purchase)
                q = @"SELECT TranId AS [ID],TranDate AS [Date],s.SupplierId,s.SupplierName,Ref1 as [Bill No]  FROM MaterialTrans mt(NOLOCK)
                           INNER JOIN suppliers s(nolock) on s.SupplierId= mt.SupplierId WHERE TranType = 0  " + additionalWhere;
            else
                 q = @"SELECT TranId AS [ID],TranDate AS [Date],E.EmpName as [Technicican] FROM MaterialTrans mt(NOLOCK) INNER JOIN Employee e(nolock) on e.empid=mt.TechId  WHERE TranType = " + CF.intOf(CurrentType).ToString() + additionalWhere;
            frmItemBrowser f = new frmItemBrowser(q);
            f.ShowDialog();
            if (f.SelectedValue1 == null ||  f.SelectedValue1.ToString() == "")
                return;
            loadRecord(CF.longOf(f.SelectedValue1));
        }
        #endregion

        private void txtSerialCount_TextChanged(object sender, EventArgs e)
        {

        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void txtOther_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtDisc_TextChanged(object sender, EventArgs e)
        {
            // The discount box changes the net amount directly.
            doTotal();
        }

        private void lstTax_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtOther_TextChanged_1(object sender, EventArgs e)
        {
            // The round-off box changes the net amount directly.
            doTotal();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Only a Yes answer deletes the record by RecordId. After a successful delete, the "add"
        /// state clears the form for a fresh entry.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                if (MessageBox.Show("Are you sure to delete the selected record.", "Confirm", MessageBoxButtons.YesNoCancel) == DialogResult.Yes)
                {
                    if (bl.deleteMaterialBeforeTax(RecordId, CurrentType))
                        ResetButtons("add");
                }
            }
        }

        private void txtAmount_TextChanged(object sender, EventArgs e)
        {
            // The amount is the numerator of the per-unit amount, so any change recomputes the
            // rate.
            calcRowAmt();
        }

        private void dgItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        #region Dispose
        /// <summary>
        /// Releases the designer component container before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Creates and lays out the controls. The grid is read-only with user row adding and
        /// deleting turned off, so rows change only through this form's code, and KeyPreview routes
        /// keys to frmMaterialBeforeTax_KeyUp.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaterialBeforeTax));
            this.lstTransParty = new System.Windows.Forms.ComboBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.dtpPurDate = new System.Windows.Forms.DateTimePicker();
            this.lblParty = new System.Windows.Forms.Label();
            this.txtRef = new System.Windows.Forms.TextBox();
            this.lblReference = new System.Windows.Forms.Label();
            this.txtBillNum = new System.Windows.Forms.TextBox();
            this.lblBillno = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lstMaterial = new System.Windows.Forms.ComboBox();
            this.btnUpdateRow = new System.Windows.Forms.Button();
            this.txtNetAmount = new System.Windows.Forms.TextBox();
            this.txtOther = new System.Windows.Forms.TextBox();
            this.txtSerials = new System.Windows.Forms.TextBox();
            this.txtDisc = new System.Windows.Forms.TextBox();
            this.txtSerialCount = new System.Windows.Forms.TextBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblNetAmount = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lstUnit = new System.Windows.Forms.ComboBox();
            this.lstTax = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRate = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dgItems = new System.Windows.Forms.DataGridView();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.Add = new System.Windows.Forms.ToolStripButton();
            this.Edit = new System.Windows.Forms.ToolStripButton();
            this.Save = new System.Windows.Forms.ToolStripButton();
            this.Delete = new System.Windows.Forms.ToolStripButton();
            this.Find = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstTransParty
            // 
            this.lstTransParty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstTransParty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTransParty.FormattingEnabled = true;
            this.lstTransParty.Location = new System.Drawing.Point(98, 39);
            this.lstTransParty.Name = "lstTransParty";
            this.lstTransParty.Size = new System.Drawing.Size(330, 22);
            this.lstTransParty.TabIndex = 1;
            this.lstTransParty.TabStop = false;
            // 
            // Label1
            // 
            this.Label1.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.Label1.AutoSize = true;
            this.Label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label1.Location = new System.Drawing.Point(11, 15);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(41, 14);
            this.Label1.TabIndex = 20;
            this.Label1.Text = "Date ";
            // 
            // dtpPurDate
            // 
            this.dtpPurDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpPurDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPurDate.Location = new System.Drawing.Point(98, 11);
            this.dtpPurDate.Name = "dtpPurDate";
            this.dtpPurDate.Size = new System.Drawing.Size(111, 22);
            this.dtpPurDate.TabIndex = 0;
            this.dtpPurDate.TabStop = false;
            // 
            // lblParty
            // 
            this.lblParty.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblParty.AutoSize = true;
            this.lblParty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParty.Location = new System.Drawing.Point(11, 41);
            this.lblParty.Name = "lblParty";
            this.lblParty.Size = new System.Drawing.Size(72, 14);
            this.lblParty.TabIndex = 20;
            this.lblParty.Text = "Technician";
            // 
            // txtRef
            // 
            this.txtRef.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRef.Location = new System.Drawing.Point(567, 13);
            this.txtRef.Name = "txtRef";
            this.txtRef.ReadOnly = true;
            this.txtRef.Size = new System.Drawing.Size(121, 22);
            this.txtRef.TabIndex = 22;
            this.txtRef.TabStop = false;
            // 
            // lblReference
            // 
            this.lblReference.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblReference.AutoSize = true;
            this.lblReference.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReference.Location = new System.Drawing.Point(491, 15);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(70, 14);
            this.lblReference.TabIndex = 20;
            this.lblReference.Text = "Reference";
            // 
            // txtBillNum
            // 
            this.txtBillNum.Location = new System.Drawing.Point(567, 39);
            this.txtBillNum.MaxLength = 20;
            this.txtBillNum.Name = "txtBillNum";
            this.txtBillNum.Size = new System.Drawing.Size(121, 20);
            this.txtBillNum.TabIndex = 2;
            this.txtBillNum.TabStop = false;
            // 
            // lblBillno
            // 
            this.lblBillno.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblBillno.AutoSize = true;
            this.lblBillno.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBillno.Location = new System.Drawing.Point(491, 42);
            this.lblBillno.Name = "lblBillno";
            this.lblBillno.Size = new System.Drawing.Size(49, 14);
            this.lblBillno.TabIndex = 20;
            this.lblBillno.Text = "Bill No.";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtRate);
            this.panel1.Controls.Add(this.lblUnit);
            this.panel1.Controls.Add(this.txtQty);
            this.panel1.Controls.Add(this.lstMaterial);
            this.panel1.Controls.Add(this.txtBillNum);
            this.panel1.Controls.Add(this.btnUpdateRow);
            this.panel1.Controls.Add(this.txtRef);
            this.panel1.Controls.Add(this.dtpPurDate);
            this.panel1.Controls.Add(this.txtNetAmount);
            this.panel1.Controls.Add(this.lblParty);
            this.panel1.Controls.Add(this.txtOther);
            this.panel1.Controls.Add(this.txtSerials);
            this.panel1.Controls.Add(this.txtDisc);
            this.panel1.Controls.Add(this.lblBillno);
            this.panel1.Controls.Add(this.txtSerialCount);
            this.panel1.Controls.Add(this.lblReference);
            this.panel1.Controls.Add(this.txtAmount);
            this.panel1.Controls.Add(this.Label1);
            this.panel1.Controls.Add(this.lblNetAmount);
            this.panel1.Controls.Add(this.lstTransParty);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.lstUnit);
            this.panel1.Controls.Add(this.lstTax);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.lblAmount);
            this.panel1.Controls.Add(this.lblTax);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblRate);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.dgItems);
            this.panel1.Location = new System.Drawing.Point(5, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(717, 335);
            this.panel1.TabIndex = 34;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblUnit.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblUnit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(183, 73);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(85, 19);
            this.lblUnit.TabIndex = 23;
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUnit.Visible = false;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(268, 93);
            this.txtQty.MaxLength = 12;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(82, 22);
            this.txtQty.TabIndex = 4;
            this.txtQty.TabStop = false;
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtQty.TextChanged += new System.EventHandler(this.txtQty_TextChanged);
            // 
            // lstMaterial
            // 
            this.lstMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.lstMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstMaterial.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstMaterial.FormattingEnabled = true;
            this.lstMaterial.Location = new System.Drawing.Point(6, 93);
            this.lstMaterial.Name = "lstMaterial";
            this.lstMaterial.Size = new System.Drawing.Size(263, 22);
            this.lstMaterial.TabIndex = 3;
            this.lstMaterial.TabStop = false;
            // 
            // btnUpdateRow
            // 
            this.btnUpdateRow.Location = new System.Drawing.Point(688, 93);
            this.btnUpdateRow.Name = "btnUpdateRow";
            this.btnUpdateRow.Size = new System.Drawing.Size(20, 23);
            this.btnUpdateRow.TabIndex = 9;
            this.btnUpdateRow.TabStop = false;
            this.btnUpdateRow.Text = ">";
            this.btnUpdateRow.UseVisualStyleBackColor = true;
            this.btnUpdateRow.Click += new System.EventHandler(this.btnUpdateRow_Click);
            // 
            // txtNetAmount
            // 
            this.txtNetAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNetAmount.Location = new System.Drawing.Point(589, 302);
            this.txtNetAmount.Name = "txtNetAmount";
            this.txtNetAmount.ReadOnly = true;
            this.txtNetAmount.Size = new System.Drawing.Size(99, 22);
            this.txtNetAmount.TabIndex = 11;
            this.txtNetAmount.TabStop = false;
            this.txtNetAmount.Text = "9999999.99";
            this.txtNetAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOther
            // 
            this.txtOther.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOther.Location = new System.Drawing.Point(589, 278);
            this.txtOther.Name = "txtOther";
            this.txtOther.Size = new System.Drawing.Size(99, 22);
            this.txtOther.TabIndex = 10;
            this.txtOther.Text = "0.00";
            this.txtOther.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtOther.TextChanged += new System.EventHandler(this.txtOther_TextChanged_1);
            // 
            // txtSerials
            // 
            this.txtSerials.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerials.Location = new System.Drawing.Point(215, 11);
            this.txtSerials.Name = "txtSerials";
            this.txtSerials.ReadOnly = true;
            this.txtSerials.Size = new System.Drawing.Size(96, 22);
            this.txtSerials.TabIndex = 7;
            this.txtSerials.TabStop = false;
            this.txtSerials.Text = "0";
            this.txtSerials.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSerials.Visible = false;
            // 
            // txtDisc
            // 
            this.txtDisc.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDisc.Location = new System.Drawing.Point(329, 354);
            this.txtDisc.Name = "txtDisc";
            this.txtDisc.Size = new System.Drawing.Size(99, 22);
            this.txtDisc.TabIndex = 9;
            this.txtDisc.Text = "0.00";
            this.txtDisc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtDisc.Visible = false;
            this.txtDisc.TextChanged += new System.EventHandler(this.txtDisc_TextChanged);
            // 
            // txtSerialCount
            // 
            this.txtSerialCount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialCount.Location = new System.Drawing.Point(349, 93);
            this.txtSerialCount.Name = "txtSerialCount";
            this.txtSerialCount.ReadOnly = true;
            this.txtSerialCount.Size = new System.Drawing.Size(79, 22);
            this.txtSerialCount.TabIndex = 5;
            this.txtSerialCount.TabStop = false;
            this.txtSerialCount.Text = "0";
            this.txtSerialCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSerialCount.TextChanged += new System.EventHandler(this.txtSerialCount_TextChanged);
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.Location = new System.Drawing.Point(589, 93);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(99, 22);
            this.txtAmount.TabIndex = 8;
            this.txtAmount.TabStop = false;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.TextChanged += new System.EventHandler(this.txtAmount_TextChanged);
            // 
            // lblNetAmount
            // 
            this.lblNetAmount.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblNetAmount.AutoSize = true;
            this.lblNetAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetAmount.Location = new System.Drawing.Point(505, 305);
            this.lblNetAmount.Name = "lblNetAmount";
            this.lblNetAmount.Size = new System.Drawing.Size(81, 14);
            this.lblNetAmount.TabIndex = 20;
            this.lblNetAmount.Text = "Net Amount";
            // 
            // label11
            // 
            this.label11.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(519, 281);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 14);
            this.label11.TabIndex = 20;
            this.label11.Text = "Round off";
            // 
            // lstUnit
            // 
            this.lstUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstUnit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstUnit.FormattingEnabled = true;
            this.lstUnit.Location = new System.Drawing.Point(229, 93);
            this.lstUnit.Name = "lstUnit";
            this.lstUnit.Size = new System.Drawing.Size(39, 22);
            this.lstUnit.TabIndex = 7;
            this.lstUnit.TabStop = false;
            this.lstUnit.Visible = false;
            this.lstUnit.SelectedIndexChanged += new System.EventHandler(this.lstTax_SelectedIndexChanged);
            // 
            // lstTax
            // 
            this.lstTax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTax.FormattingEnabled = true;
            this.lstTax.Location = new System.Drawing.Point(508, 93);
            this.lstTax.Name = "lstTax";
            this.lstTax.Size = new System.Drawing.Size(82, 22);
            this.lstTax.TabIndex = 7;
            this.lstTax.TabStop = false;
            this.lstTax.SelectedIndexChanged += new System.EventHandler(this.lstTax_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(265, 357);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 14);
            this.label10.TabIndex = 20;
            this.label10.Text = "Discount";
            this.label10.Visible = false;
            // 
            // lblAmount
            // 
            this.lblAmount.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblAmount.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblAmount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAmount.Location = new System.Drawing.Point(589, 73);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(99, 19);
            this.lblAmount.TabIndex = 21;
            this.lblAmount.Text = "Amount";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTax
            // 
            this.lblTax.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblTax.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblTax.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(507, 73);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(83, 19);
            this.lblTax.TabIndex = 21;
            this.lblTax.Text = "Tax";
            this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(347, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 19);
            this.label2.TabIndex = 21;
            this.label2.Text = "Serials";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRate
            // 
            this.lblRate.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblRate.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRate.Location = new System.Drawing.Point(426, 73);
            this.lblRate.Name = "lblRate";
            this.lblRate.Size = new System.Drawing.Size(83, 19);
            this.lblRate.TabIndex = 21;
            this.lblRate.Text = "Rate";
            this.lblRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(265, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(85, 19);
            this.label6.TabIndex = 21;
            this.label6.Text = "Quantity";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(6, 73);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(262, 19);
            this.label5.TabIndex = 21;
            this.label5.Text = "Material";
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
            this.dgItems.Location = new System.Drawing.Point(6, 122);
            this.dgItems.MultiSelect = false;
            this.dgItems.Name = "dgItems";
            this.dgItems.ReadOnly = true;
            this.dgItems.RowHeadersVisible = false;
            this.dgItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgItems.Size = new System.Drawing.Size(702, 150);
            this.dgItems.TabIndex = 1;
            this.dgItems.TabStop = false;
            this.dgItems.SelectionChanged += new System.EventHandler(this.dgItems_SelectionChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Add,
            this.Edit,
            this.Save,
            this.Delete,
            this.Find,
            this.bindingNavigatorSeparator1,
            this.btnPrint});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(729, 36);
            this.toolStrip1.TabIndex = 35;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // Add
            // 
            this.Add.AutoSize = false;
            this.Add.Image = ((System.Drawing.Image)(resources.GetObject("Add.Image")));
            this.Add.Name = "Add";
            this.Add.RightToLeftAutoMirrorImage = true;
            this.Add.Size = new System.Drawing.Size(40, 33);
            this.Add.Text = "Add";
            this.Add.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Add.Click += new System.EventHandler(this.Add_Click);
            // 
            // Edit
            // 
            this.Edit.AutoSize = false;
            this.Edit.Image = global::ServiceCentre.Properties.Resources.Comment;
            this.Edit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Edit.Name = "Edit";
            this.Edit.Size = new System.Drawing.Size(40, 33);
            this.Edit.Text = "Edit";
            this.Edit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // Save
            // 
            this.Save.AutoSize = false;
            this.Save.Image = global::ServiceCentre.Properties.Resources.Save;
            this.Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(40, 33);
            this.Save.Text = "Save";
            this.Save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // Delete
            // 
            this.Delete.AutoSize = false;
            this.Delete.Image = ((System.Drawing.Image)(resources.GetObject("Delete.Image")));
            this.Delete.Name = "Delete";
            this.Delete.RightToLeftAutoMirrorImage = true;
            this.Delete.Size = new System.Drawing.Size(40, 33);
            this.Delete.Text = "Delete";
            this.Delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Delete.Click += new System.EventHandler(this.Delete_Click);
            // 
            // Find
            // 
            this.Find.AutoSize = false;
            this.Find.Image = global::ServiceCentre.Properties.Resources.Find1;
            this.Find.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Find.Name = "Find";
            this.Find.Size = new System.Drawing.Size(40, 33);
            this.Find.Text = "Find";
            this.Find.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.Find.Click += new System.EventHandler(this.Find_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::ServiceCentre.Properties.Resources.printer;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(33, 33);
            this.btnPrint.Text = "Print";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // txtRate
            // 
            this.txtRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRate.Location = new System.Drawing.Point(429, 93);
            this.txtRate.Name = "txtRate";
            this.txtRate.ReadOnly = true;
            this.txtRate.Size = new System.Drawing.Size(80, 22);
            this.txtRate.TabIndex = 25;
            this.txtRate.TabStop = false;
            this.txtRate.Text = "999999.99";
            this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmMaterialBeforeTax
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(729, 379);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMaterialBeforeTax";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Purchase";
            this.Load += new System.EventHandler(this.MaterialTrans_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MaterialTrans_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
