/*
 * Shows the invoices of one customer contract in a grid, one row per invoice, padded with blank
 * rows up to a requested count, and lets the user edit, save and delete them. Loading fills the
 * grid from getCustomerContractInvoices, and each finished cell edit recomputes that row's Total
 * and NetAmount. Save first checks the Month of every row with a positive Amount and asks for
 * confirmation. It then writes each such row through GenerateCustomerInvoice, which also records a
 * receipt when an amount received is entered, and reloads the grid. Delete removes the current
 * row's invoice and reloads.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ServiceCentre
{
    public partial class frmContractInvoices : Form
    {
        /// <summary>
        /// CustomerId and ContractId are set once by the constructor and select both the invoices
        /// loaded and the invoice that each saved row is written to.
        /// </summary>
        long CustomerId;
        long ContractId;
        DateTime ContractDate;
        /// <summary>
        /// The minimum number of grid rows; rows beyond the loaded invoices are left blank for new
        /// entries.
        /// </summary>
        int InvoiceRows;

        public frmContractInvoices(long PCustomerId, long pContractId, DateTime pContractDate,int pInvoiceRows)
        {
            InitializeComponent();

            CustomerId = PCustomerId;
            ContractId = pContractId;
            InvoiceRows = pInvoiceRows;
            ContractDate = pContractDate;
            // Wired here, after InitializeComponent, so the totals are recomputed each time the
            // user finishes editing any cell of a row.
            dgInvoices.CellEndEdit += new DataGridViewCellEventHandler(dgInvoices_CellEndEdit);
        }

        /// <summary>
        /// Recomputes the edited row's read-only columns as Total = Amount − Deductions + Tax and
        /// NetAmount = Total − TDS. For example, Amount 1000, Deductions 100, Tax 90 and TDS 20
        /// give Total 990 and NetAmount 970. It runs for an edit in any column, not only these
        /// four.
        /// </summary>
        void dgInvoices_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int row = e.RowIndex;
            float fAmount = CF.CurrencyValue(dgInvoices.Rows[row].Cells["Amount"].Value);
            float fDeduction = CF.CurrencyValue(dgInvoices.Rows[row].Cells["Deductions"].Value);
            float fTax = CF.CurrencyValue(dgInvoices.Rows[row].Cells["Tax"].Value);
            float fTDS = CF.CurrencyValue(dgInvoices.Rows[row].Cells["TDS"].Value); ;
            float Total = fAmount - fDeduction;
            Total += fTax; // Invoice Total
            float NetAmount = Total - fTDS;
            dgInvoices.Rows[row].Cells["Total"].Value = CF.CurrencyString(Total);
            dgInvoices.Rows[row].Cells["NetAmount"].Value = CF.CurrencyString(NetAmount);
        }

        private void frmContractInvoices_Load(object sender, EventArgs e)
        {
            LoadInvoices();
        }
        private void LoadInvoices()
        {
            // Clearing first keeps a reload after save or delete from appending duplicate rows.
            dgInvoices.Rows.Clear();
            using (BusinessLayer dl = new BusinessLayer())
            {
                DataTable dtbl = dl.getCustomerContractInvoices(CustomerId, ContractId);
                if (dtbl != null && dtbl.Rows.Count > 0)
                {
                    int rowCnt = 0;
                    foreach (DataRow dr in dtbl.Rows)
                    {
                        // Because the grid was just cleared and AllowUserToAddRows is false, each
                        // added row's index equals rowCnt.
                        dgInvoices.Rows.Add();
                        dgInvoices.Rows[rowCnt].Cells["InvoiceId"].Value = CF.longOf(dr["InvoiceId"]);
                        dgInvoices.Rows[rowCnt].Cells["Description"].Value = CF.stringOf(dr["Ref1"]);
                        dgInvoices.Rows[rowCnt].Cells["Month"].Value = CF.dateTimeOf(dr["Ref2"]).ToShortDateString();
                        dgInvoices.Rows[rowCnt].Cells["Amount"].Value = CF.CurrencyString(dr["Amount"]);
                        dgInvoices.Rows[rowCnt].Cells["Deductions"].Value = CF.CurrencyString(dr["Discount"]);
                        dgInvoices.Rows[rowCnt].Cells["Tax"].Value = CF.CurrencyString(dr["Tax"]);
                        dgInvoices.Rows[rowCnt].Cells["TDS"].Value = CF.CurrencyString(dr["Others"]);
                        dgInvoices.Rows[rowCnt].Cells["NetAmount"].Value = CF.CurrencyString(dr["NetAmount"]);                        
                        dgInvoices.Rows[rowCnt].Cells["ReceiptId"].Value = CF.longOf(dr["ReceiptId"]);
                        // Both the Deductions and Discount columns are filled from the same
                        // Discount field of the record.
                        dgInvoices.Rows[rowCnt].Cells["Discount"].Value = CF.CurrencyString(dr["Discount"]);
                        dgInvoices.Rows[rowCnt].Cells["AmountReceived"].Value = CF.CurrencyString(dr["AmountReceived"]);
                        dgInvoices.Rows[rowCnt].Cells["ChequeNum"].Value = CF.stringOf(dr["Cheque"]);
                        dgInvoices.Rows[rowCnt].Cells["Bank"].Value = CF.stringOf(dr["Description"]);
                        dgInvoices.Rows[rowCnt].Cells["CreditNote"].Value = CF.stringOf(dr["Ref3"]);
                        dgInvoices.Rows[rowCnt].Cells["CreditNoteDate"].Value = CF.stringOf(dr["Ref4"]);
                        dgInvoices.Rows[rowCnt].Cells["ChequeDate"].Value = CF.stringOfDateTime(dr["ChequeDate"]);


                        // Total is rebuilt from the stored Amount, Discount and Tax, while
                        // NetAmount above is shown as stored, so it is only recalculated from TDS
                        // once the row is edited.
                        float Total = 0;
                        Total += CF.CurrencyValue(dr["Amount"]);
                        Total -= CF.CurrencyValue(dr["Discount"]);
                        Total += CF.CurrencyValue(dr["Tax"]);
                        dgInvoices.Rows[rowCnt].Cells["Total"].Value = CF.CurrencyString(Total);
                        rowCnt++;
                    }
                 // Pads the grid with blank rows up to InvoiceRows: 3 invoices with InvoiceRows 12
                 // add 9 blank rows, and none are added once the invoice count reaches
                 // InvoiceRows.
                 for(int i = rowCnt;i<InvoiceRows;i++)
                 {
                     dgInvoices.Rows.Add();
                 }
                }
                else
                {           
                    // With a null or empty table the grid gets exactly InvoiceRows blank rows;
                    // zero or a negative count leaves it empty.
                    for(int i = 1;i<=InvoiceRows;i++)
                    {
                        dgInvoices.Rows.Add();
                    }
                }
            }
        }

        private void dgInvoices_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void SaveInvoices_Click(object sender, EventArgs e)
        {
            // Every row that the save loop below saves must have a Month that DateTime.Parse
            // accepts. The first bad row is selected and nothing is saved.
            for (int i = 0; i < this.dgInvoices.Rows.Count; i++)
            {
                // A row whose Amount is zero or less counts as blank and is not checked, the same
                // test the save loop uses to skip it.
                if (CF.CurrencyValue(dgInvoices.Rows[i].Cells["Amount"].Value) <= 0) continue;
                try
                {
                    DateTime Dt = DateTime.Parse(CF.stringOf(dgInvoices.Rows[i].Cells["Month"].Value));
                }
                catch (Exception)
                {
                    BusinessLayer.showMessageExclamation("Incorrect date format in Column Month.");
                    // The first row with an unparseable Month is selected and the method returns
                    // before anything is saved.
                    dgInvoices.Rows[i].Selected = true;
                    return;
                }

            }
                // Confirmation is asked only after every row to be saved has passed the date
                // check.
                if (!BusinessLayer.confirmSave()) return;
          

            // Rows are saved one at a time; if one fails, the rows before it stay saved and the
            // grid is not reloaded.
            for (int i = 0; i < this.dgInvoices.Rows.Count; i++)
            {                
                //skip blank rows
                if (CF.CurrencyValue(dgInvoices.Rows[i].Cells["Amount"].Value) > 0)
                    if(!GenerateCustomerInvoice(i))
                {
                        BusinessLayer.showMessageExclamation("Unable to save contract invoices.");
                        return;

                }
            }
            // Reloading is how newly stored invoice and receipt numbers reach the grid, since the
            // InvoiceId returned by reference in GenerateCustomerInvoice is not written back to
            // the row.
            frmContractInvoices_Load(null, null);           
        }

        /// <summary>
        /// Reads one grid row, wraps it as a single item line, and passes it to
        /// updateCustomerContractInvoice. Only when that succeeds does it post a receipt, and it
        /// returns the invoice update's result without checking the receipt update.
        /// </summary>
        private bool GenerateCustomerInvoice(int RowId)
        {
  
                long InvoiceId= CF.longOf(dgInvoices.Rows[RowId].Cells["InvoiceId"].Value);
                float fAmount = CF.CurrencyValue(dgInvoices.Rows[RowId].Cells["Amount"].Value);               
                float fItemDiscount = CF.CurrencyValue(dgInvoices.Rows[RowId].Cells["Deductions"].Value);
                float fTax = CF.CurrencyValue(dgInvoices.Rows[RowId].Cells["Tax"].Value);
                float fOthers = CF.CurrencyValue(dgInvoices.Rows[RowId].Cells["TDS"].Value);
                float fNetPayable = CF.CurrencyValue(dgInvoices.Rows[RowId].Cells["NetAmount"].Value);
                string strDescription = CF.stringOf(dgInvoices.Rows[RowId].Cells["Description"].Value);
                // SaveInvoices_Click has already checked this Month with DateTime.Parse before
                // this method is called.
                DateTime dtMonth = CF.dateTimeOf(dgInvoices.Rows[RowId].Cells["Month"].Value);
                string strCreditNote = CF.stringOf(dgInvoices.Rows[RowId].Cells["CreditNote"].Value);
                string strCreditNoteDate = CF.stringOf(dgInvoices.Rows[RowId].Cells["CreditNoteDate"].Value);
                string strChequeNum = CF.stringOf(dgInvoices.Rows[RowId].Cells["ChequeNum"].Value);
                DateTime dt2ChequeDate = CF.dateTimeOf(dgInvoices.Rows[RowId].Cells["ChequeDate"].Value);
                string strBank = CF.stringOf(dgInvoices.Rows[RowId].Cells["Bank"].Value);
                float fDiscount = CF.CurrencyValue(dgInvoices.Rows[RowId].Cells["Discount"].Value);
                float fReceived = CF.CurrencyValue(dgInvoices.Rows[RowId].Cells["AmountReceived"].Value);
                long ReceiptId = CF.longOf(dgInvoices.Rows[RowId].Cells["Receiptid"].Value);


                // A one-row grid serves as the item list: ContractId 15 with Amount 500 yields
                // Product "Contract No.15", Qty 0, and Rate, Tax and Amount all 500. The prodcode
                // cell is left empty.
                DataGridView dtItems = new DataGridView();
                dtItems.Columns.Clear();
                dtItems.Rows.Clear();
                dtItems.Columns.Add("Product", "Product");
                dtItems.Columns.Add("Qty", "Qty");
                dtItems.Columns.Add("Rate", "Rate");
                dtItems.Columns.Add("Tax", "Tax");
                dtItems.Columns.Add("Amount", "Amt");
                dtItems.Columns.Add("prodcode", "prodcode");
                int row = dtItems.Rows.Add();
                dtItems.Rows[row].Cells["Product"].Value = "Contract No." + ContractId.ToString();
                dtItems.Rows[row].Cells["Qty"].Value = 0;
                dtItems.Rows[row].Cells["Rate"].Value = dtItems.Rows[row].Cells["Tax"].Value = dtItems.Rows[row].Cells["Amount"].Value = fAmount;
                using (BusinessLayer l_clsProducts = new BusinessLayer())
                {
                    if (l_clsProducts.updateCustomerContractInvoice(ref InvoiceId, 0, CustomerId,ContractId,dtMonth, fAmount, fItemDiscount, fTax, fOthers, fNetPayable, strDescription,ref dtItems, CF.strdbSmallDateTime(dtMonth), strCreditNote,strCreditNoteDate))
                    {
                        // A receipt is posted only for a positive Amount Received, and its pay
                        // mode is Cheque when the cheque number is non-blank after trimming,
                        // otherwise Cash.
                        if (fReceived > 0)
                        {
                            string paymode = "Cash";
                            if (strChequeNum.Trim() != "") paymode = "Cheque";
                            l_clsProducts.updateReceipts(ReceiptId, InvoiceId, "", DateTime.Now, fReceived, paymode, strBank, null, fDiscount, strChequeNum, dt2ChequeDate);
                        }
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }           
                
        }

        /// <summary>
        /// Uses the current row's invoice number. Blank rows give no positive number, so nothing is
        /// asked or deleted, and a failed delete shows no message and leaves the grid as it was.
        /// </summary>
        private void DeleteInvoices_Click(object sender, EventArgs e)
        {
            long InvoiceId = 0;
            if (dgInvoices.CurrentRow != null) InvoiceId = CF.longOf(dgInvoices.Rows[dgInvoices.CurrentRow.Index].Cells["InvoiceId"].Value);
            if (InvoiceId > 0 &&  BusinessLayer.confirmDelete())
            {
                using (BusinessLayer l_clsProducts = new BusinessLayer())
                {
                    if (l_clsProducts.deleteCustomerInvoice(InvoiceId, eInvoiceType.Customer))
                    {
                        BusinessLayer.showMessageExclamation("Invoice deleted successfully.");
                        LoadInvoices();
                    }
                }
            }
           
        
        }
    }
}
