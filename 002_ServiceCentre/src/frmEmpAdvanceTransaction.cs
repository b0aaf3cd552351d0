/*
 * Records, edits, deletes and reports advance-expense transactions for technicians. On load it
 * fills the ledger, under-ledger, advance-expense and employee lists, each with a blank first
 * entry, and keeps the entry group disabled until Add, Edit or a picked transaction enables it.
 * Choosing an employee fetches that technician's advance amount and prefills the ledgers, and
 * typing an amount recomputes the available balance through CalcAdvAmount, whose sign depends on
 * the Edit flag. tlSave validates the inputs and hands them all to UpdateEmpExpTransaction, while
 * reportDayBook runs a filtered query and lays the rows out page by page in a frmRepoViewer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ServiceCentre
{
	public partial class frmEmpAdvanceTransaction : Form
	{
		/// <summary>
		/// Static, so it is shared by every instance: the constructor sets it to false and the
		/// FormClosed handler sets it back to true.
		/// </summary>
		public static bool isClosed = true;

		/// <summary>
		/// progressReset sets this to the report's row count and progressIncrement adds one per row
		/// written; no other shown code reads these two values.
		/// </summary>
		private float maxProgress;
		private float currentProgress;

		private string ReportFilter = "";

		/// <summary>
		/// Chooses the direction of CalcAdvAmount: true (set by Edit) adds the typed amount back to
		/// the fetched balance, and false (set by Add) subtracts it.
		/// </summary>
		private bool Edit;

		/// <summary>
		/// Holds the id read from txtTranId just before a delete.
		/// </summary>
		private long TransactId;

		/// <summary>
		/// Set only when a non-blank employee is selected, so choosing the blank entry keeps the
		/// previous technician's id (0 before any selection).
		/// </summary>
		private long TechId;

		public frmEmpAdvanceTransaction()
		{
			InitializeComponent();
			// Hooks FormClosed so that isClosed is reset whichever way the form is closed.
			base.FormClosed += frmTransaction_FormClosed;
			isClosed = false;
		}
		private void frmTransaction_FormClosed(object sender, FormClosedEventArgs e)
		{
			isClosed = true;
		}
		private void LoadAdvanceExpenses()
		{
			// Rebuilds lstAdvanceExpenses from AccAdvanceExpenses, sorted by name, with a blank
			// entry of id 0 at index 0; other code resets this list by setting SelectedIndex 0.
			using (BusinessLayer businessLayer = new BusinessLayer())
			{
				DataTable dataTable = businessLayer.fillDataTable("SELECT AdvExpId,AdvanceExpenses FROM AccAdvanceExpenses Order by AdvanceExpenses");
				lstAdvanceExpenses.Items.Clear();
				lstAdvanceExpenses.Items.Add(new ListBoxVal("", 0));
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					foreach (DataRow dataRow in dataTable.Rows)
					{
						lstAdvanceExpenses.Items.Add(new ListBoxVal(dataRow["AdvanceExpenses"].ToString(), CF.intOf(dataRow["AdvExpId"])));
					}
				}
			}
		}

		private void frmEmpAdvanceTransaction_Load(object sender, EventArgs e)
		{
			// Add and Edit are passed through buttonControl, while Save and Delete stay disabled
			// until an entry is started or a transaction is picked.
			BusinessLayer.buttonControl(AddTransaction.Name, true);
			BusinessLayer.buttonControl(editTransaction.Name, true);
			tlSave.Enabled = false;
			deleteTransaction.Enabled = false;
			LoadLedgers();
			LoadAdvanceExpenses();
			// The entry group and both ledger combos start locked, so nothing can be typed before
			// Add, Edit or a pick.
			GroupBox1.Enabled = false;
			cboBy.Enabled = false;
			cboUnderLedger.Enabled = false;
			using (BusinessLayer businessLayer = new BusinessLayer())
			{
				DataTable technicians = businessLayer.getTecniciansDT();
				// The employee list's blank first entry is a plain string, not a ListBoxVal, so
				// its id is read only after SelectedIndex > 0 has been checked.
				lstEmployee.Items.Add("");
				if (technicians != null)
				{
					foreach (DataRow dataRow in technicians.Rows)
					{
						lstEmployee.Items.Add(new ListBoxVal(CF.stringOf(dataRow[1]), CF.intOf(dataRow[0])));
					}
				}
			}
		}

		private void AddTransaction_Click(object sender, EventArgs e)
		{
			GroupBox1.Enabled = true;
			tlSave.Enabled = true;
			deleteTransaction.Enabled = false;
			// Resets every combo to its blank first entry and clears the amounts for a new entry.
			// The Edit flag is cleared so the balance is computed as for a new entry.
			Edit = false;
			cboBy.SelectedIndex = 0;
			cboUnderLedger.SelectedIndex = 0;
			lstTransType.SelectedIndex = 0;
			lstEmployee.SelectedIndex = 0;
			txtAdvCreditorAmt.Text = "";
			txtAdvDebtorAmt.Text = "";
			txtAvlBal.Text = "";
			txtNar.Text = "";
			txtEmpAdvanceAmt.Text = "";
			lstAdvanceExpenses.SelectedIndex = 0;
			txtTranId.Text = "";
		}

		/// <summary>
		/// Only unlocks the fields and sets Edit; the values already shown (usually from a picked
		/// transaction) are kept for changing.
		/// </summary>
		private void editTransaction_Click(object sender, EventArgs e)
		{
			GroupBox1.Enabled = true;
			tlSave.Enabled = true;
			deleteTransaction.Enabled = false;
			Edit = true;
		}

		private void tlSave_Click(object sender, EventArgs e)
		{

			// The three ids come from combos whose index 0 is the blank entry with id 0, so an
			// unselected ledger or expense arrives here as 0 and is not checked.
			int idFromListBox = CF.getIdFromListBox(cboBy);
			int idFromListBox2 = CF.getIdFromListBox(cboUnderLedger);
			int idFromListBox3 = CF.getIdFromListBox(lstAdvanceExpenses);
			string TransactionType = CF.stringOf(lstTransType.Text);
			float num = 0f;
			float num2 = 0f;
			// TechId is updated only for a real employee; index 0 is the blank entry, which is
			// refused below.
			if (lstEmployee.SelectedIndex > 0)
			{
				TechId = CF.getIdFromListBox(lstEmployee);
			}
			if (lstEmployee.SelectedIndex <= 0 || TechId <= 0L)
			{
				BusinessLayer.showMessageExclamation("Select the Technician");
				return;
			}

			if (TransactionType == "")
			{
				BusinessLayer.showMessageExclamation("Select the Transaction Type");
				return;
			}
			// The balance saved is the one CalcAdvAmount or a loaded transaction left in
			// txtAdvAvlBalance, not a value recomputed here.
			float AvlBalance = CF.CurrencyValue(txtAdvAvlBalance.Text);
			float AdvOpenBal = CF.CurrencyValue(txtEmpAdvanceAmt.Text);
			// Only the amount that matches the transaction type is read; the other one stays 0, so
			// at most one of debit or credit is saved non-zero.
			if (txtAdvCreditorAmt.Visible && lstTransType.Text == "Creditor")
			{
				num = CF.CurrencyValue(txtAdvCreditorAmt.Text);
			}
			if (txtAdvDebtorAmt.Visible && lstTransType.Text == "Debtor")
			{
				num2 = CF.CurrencyValue(txtAdvDebtorAmt.Text);
			}
			// Only the visible amount box is checked, and lstTransType_SelectedIndexChanged keeps
			// exactly one of the two visible, so a zero, negative or blank amount in that box is
			// refused.
			if (txtAdvCreditorAmt.Visible && (double)num <= 0.0)
			{
				BusinessLayer.showMessageExclamation("Creditor Amount should not be 0.");
				return;
			}
			if (txtAdvDebtorAmt.Visible && (double)num2 <= 0.0)
			{
				BusinessLayer.showMessageExclamation("Debtor Amount should not be 0.");
				return;
			}
			if (BusinessLayer.confirmSave())
			{
				using (BusinessLayer businessLayer = new BusinessLayer())
				{
					// The debit amount (num2) is passed before the credit amount (num). An empty
					// txtTranId gives the id passed for a new entry.
					RESULTS rESULTS = businessLayer.UpdateEmpExpTransaction(CF.longOf(txtTranId.Text), CF.longOf(txtAdvanceId.Text), CF.longOf(txtReturnId.Text), dtp.Value, idFromListBox, idFromListBox2, idFromListBox3, TransactionType, txtNar.Text, num2, num, AvlBalance, AdvOpenBal, TechId, DateTime.Now);
					// On success the group and Save are locked again; on failure they stay enabled
					// so the user can correct the entry and retry.
					if (rESULTS == RESULTS.NOERRORS)
					{
						GroupBox1.Enabled = false;
						tlSave.Enabled = false;
					}
					else
					{
						BusinessLayer.showMessageExclamation("Unable to save transaction.");
					}
				}
			}
		}

		private void deleteTransaction_Click(object sender, EventArgs e)
		{
			TransactId = CF.intOf(txtTranId.Text);
			// Only Yes deletes; No and Cancel leave both the record and the form unchanged.
			if (DialogResult.Yes == MessageBox.Show("Are you sure to delete the selected Transation details.", "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
			{
				using (BusinessLayer businessLayer = new BusinessLayer())
				{
					businessLayer.deleteAdvAmtExpTransaction(TransactId);
				}

				// After Yes the fields are cleared and every list returns to its blank entry; the
				// result of the delete call is not inspected here.
				txtTranId.Text = "";
				cboBy.SelectedIndex = 0;
				cboUnderLedger.SelectedIndex = 0;
				lstTransType.SelectedIndex = 0;
				lstEmployee.SelectedIndex = 0;
				txtAdvCreditorAmt.Text = "";
				txtAdvDebtorAmt.Text = "";
				txtAdvAvlBalance.Text = "";
				txtNar.Text = "";
				lstAdvanceExpenses.SelectedIndex = 0;
				txtEmpAdvanceAmt.Text = "";
			}
		}

		private void btnLedgers_Click(object sender, EventArgs e)
		{
			// ShowDialog is modal, so LoadLedgers runs only after the ledger dialog closes and
			// picks up any ledgers added there; both ledger combos lose their current selection.
			new frmLedger().ShowDialog();
			LoadLedgers();
		}
		private void LoadLedgers()
		{
			// Fills both ledger combos the same way: blank entry with id 0 first, then rows sorted
			// by name.
			using (BusinessLayer businessLayer = new BusinessLayer())
			{
				DataTable dataTable = businessLayer.fillDataTable("SELECT LedgerId,LedgerName FROM AccLedger Order by LedgerName");
				cboBy.Items.Clear();
				cboBy.Items.Add(new ListBoxVal("", 0));
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					foreach (DataRow dataRow in dataTable.Rows)
					{
						cboBy.Items.Add(new ListBoxVal(dataRow["LedgerName"].ToString(), CF.intOf(dataRow["LedgerId"])));
					}
				}
				DataTable dataTable2 = businessLayer.fillDataTable("SELECT UnderLedgerId,UnderLedger FROM AccUnderLedger Order by UnderLedger");
				cboUnderLedger.Items.Clear();
				cboUnderLedger.Items.Add(new ListBoxVal("", 0));
				if (dataTable2 != null && dataTable2.Rows.Count > 0)
				{
					foreach (DataRow dataRow2 in dataTable2.Rows)
					{
						cboUnderLedger.Items.Add(new ListBoxVal(dataRow2["UnderLedger"].ToString(), CF.intOf(dataRow2["UnderLedgerId"])));
					}
				}
			}
		}
		private void lstTransType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Any text other than "Creditor", including the blank entry, shows the debit box, so
			// tlSave then requires a debit amount.
			if (lstTransType.Text == "Creditor")
			{
				txtAdvDebtorAmt.Visible = false;
				txtAdvCreditorAmt.Visible = true;
			}
			else
			{
				txtAdvDebtorAmt.Visible = true;
				txtAdvCreditorAmt.Visible = false;
			}
		}
		/// <summary>
		/// Recomputes the available balance from the technician's stored advance amount and the
		/// amount being typed. The box is cleared first and stays empty when no employee is chosen,
		/// no row comes back, or the fetched amount is 0 or less. Example: a fetched amount of 1000
		/// with 200 typed gives 800 for a new entry and 1200 when Edit is true.
		/// </summary>
		private void CalcAdvAmount()
		{
			using (BusinessLayer businessLayer = new BusinessLayer())
			{
				txtAdvAvlBalance.Text = "";
				string SQL = "";
				long id = 0L;
				if (lstEmployee.Text != "")
				{
					id = CF.getIdFromListBox(lstEmployee);
					// The stored procedure's first column is the advance amount; the same call in
					// lstEmployee_SelectedIndexChanged fills txtEmpAdvanceAmt.
					SQL = $" exec sp_get_tech_advance_amount {id} ";
					DataRow dataRow = businessLayer.fillDataRow(SQL);
					if (dataRow != null && lstTransType.Text == "Creditor")
					{
						float num = 0f;
						float num2 = 0f;
						float num3 = CF.CurrencyValue(dataRow[0]);
						num2 = CF.CurrencyValue(txtAdvCreditorAmt.Text);
						if (num3 > 0f)
						{
							if (Edit)
							{
								num = num3 + num2;
								txtAdvAvlBalance.Text = CF.CurrencyString(num);
							}
							else
							{
								num = num3 - num2;
								txtAdvAvlBalance.Text = CF.CurrencyString(num);
							}
						}
					}
					if (dataRow != null && lstTransType.Text == "Debtor")
					{
						float num4 = 0f;
						float num5 = 0f;
						float num6 = CF.CurrencyValue(dataRow[0]);
						num5 = CF.CurrencyValue(txtAdvDebtorAmt.Text);
						if (num6 > 0f)
						{
							if (Edit)
							{
								num4 = num6 + num5;
								txtAdvAvlBalance.Text = CF.CurrencyString(num4);
							}
							else
							{
								num4 = num6 - num5;
								txtAdvAvlBalance.Text = CF.CurrencyString(num4);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Runs on every text change, so the balance follows each keystroke in the amount box.
		/// </summary>
		private void txtDebtorAmt_TextChanged(object sender, EventArgs e)
		{
			CalcAdvAmount();
		}
		private void cboBy_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		private void txtAmount_TextChanged(object sender, EventArgs e)
		{
			CalcAdvAmount();
		}
		private void btnUnderLedger_Click(object sender, EventArgs e)
		{
			mtFieldList mtFieldList = new mtFieldList();
			mtFieldList.Name = "AdvExpId";
			mtFieldList.fieldName = "AdvExpId";
			mtFieldList.Caption = "AdvExp ID";
			mtFieldList.fieldType = typeof(long);
			mtFieldList.isKey = true;
			mtFieldList.isIdentity = true;
			mtFieldList.isReadOnly = true;
			mtFieldList.IDMethod = mtFieldList.IDGenerateMethod.Auto;
			mtFieldList.size = 10;
			mtFieldList mtFieldList2 = new mtFieldList();
			mtFieldList2.Name = "AdvanceExpenses";
			mtFieldList2.fieldName = "AdvanceExpenses";
			mtFieldList2.Caption = "AdvanceExpenses";
			mtFieldList2.fieldType = typeof(string);
			mtFieldList2.size = 50;
			List<mtFieldList> list = new List<mtFieldList>();
			list.Add(mtFieldList);
			list.Add(mtFieldList2);
			// Show is not modal, so this method returns at once and lstAdvanceExpenses is not
			// reloaded here after edits in that form.
			new mtDynamicForm(this, "AdvanceExpenses", "Advance Expenses", "AccAdvanceExpenses", list).Show();
		}
		private void btnReport_Click(object sender, EventArgs e)
		{
			reportDayBook();
		}
		private void progressIncrement()
		{
			currentProgress += 1f;
		}
		private void reportInProgress()
		{
			Refresh();
		}
		private void progressReset(int max)
		{
			currentProgress = 0f;
			maxProgress = (float)max;
		}
		/// <summary>
		/// Builds the report query from the date range and the optional employee and ledger
		/// filters, then writes one table per page. Employee name and opening balance appear in
		/// each page header only when an employee is selected. The closing line shows the available
		/// balance of the last row in date order.
		/// </summary>
		private void reportDayBook()
		{
			int num = 0;
			int idFromListBox = 0;
			int num2 = 0;
			int idFromListBox2 = 0;
			string text4 = CF.sqlDateOf(dtp.Value);
			string text5 = CF.sqlDateOf(dtpTo.Value);
			// An id is read only when an employee is selected; otherwise it stays 0 and no
			// technician filter is added.
			if (CF.stringOf(lstEmployee.SelectedItem) != "")
			{
				idFromListBox = CF.getIdFromListBox(lstEmployee);
			}
			// The ledger combos hold a blank entry rather than "ALL", so a blank selection reaches
			// getIdFromListBox, returns id 0 and adds no filter.
			if (CF.stringOf(cboBy.SelectedItem) != "ALL")
			{
				num2 = CF.getIdFromListBox(cboBy);
			}
			if (CF.stringOf(cboUnderLedger.SelectedItem) != "ALL")
			{
				idFromListBox2 = CF.getIdFromListBox(cboUnderLedger);
			}
			string text = "";
			string text2 = "";
			text = "select Tr.AdvExpId,convert(varchar,AdvTransactionDate,103) as Date,byLedger.LedgerName as [Under Ledger]\r\n,Au.UnderLedger,Ad.AdvanceExpenses as [Advance Expenses],Tr.Narration as Particulars,Tr.AdvOpeningBal\r\n,AdvDebitor as [Debit Amount],AdvCreditor as [Credit Amount],Tr.AdvAvlBalance,\r\nEMP.EmpName,Tr.AdvTransactionType                     \r\nfrom AccEmpExpTransactions Tr(NOlock)\r\nINNER JOIN AccLedger ByLedger (nolock) on ByLedger.LedgerId = Tr.ByLedger\r\nINNER JOIN AccUnderLedger Au (nolock) on Au.UnderLedgerId = Tr.ToLedger\r\nINNER JOIN AccAdvanceExpenses Ad (nolock) on Ad.AdvExpId = Tr.AdvExpenses\r\nLeft Join Employee EMP on EMP.EmpId=Tr.TechId  ";
			// The date range always applies, so every optional filter is appended with " AND ".
			text2 = " WHERE convert(date,Tr.AdvTransactionDate) between '" + text4 + "' AND '" + text5 + "' ";
			// Each id filter is added only when positive. Example: an employee id of 7 appends "
			// AND  tr.TechId=7" after the date clause.
			if (idFromListBox > 0)
			{
				text2 = text2 + " AND  tr.TechId=" + idFromListBox.ToString();
			}
			if (num2 > 0)
			{
				text2 = text2 + " AND  ByLedger.LedgerId=" + num2.ToString();
			}
			if (idFromListBox2 > 0)
			{
				text2 = text2 + " AND  tr.ToLedger=" + idFromListBox2.ToString();
			}
			text = text + text2 + " Order by AdvTransactionDate ";
			
			frmRepoViewer frmRepoViewer = new frmRepoViewer();
			frmRepoViewer.MdiParent = base.MdiParent;
			frmRepoViewer.ReportWidth = 1120;
			// The viewer is started before the query runs; when the query returns no rows it is
			// never shown.
			frmRepoViewer.begin();
			// Starting one past the page limit makes the first row write a page header before its
			// own data.
			num = AppValues.A4MaxRow + 1;
			float setPreviousBalance = 0f;
			float AdvOpenBal = 0f;
			string text3 = "";
			using (BusinessLayer businessLayer = new BusinessLayer())
			{
				DataSet dataset = businessLayer.fillDataset(text);
				int num4 = 0;
				if (dataset.Tables.Count > 0 && dataset.Tables[0].Rows.Count > 0)
				{
					reportInProgress();
					progressReset(dataset.Tables[0].Rows.Count);
					foreach (DataRow dataRow in dataset.Tables[0].Rows)
					{
						if (num > AppValues.A4MaxRow)
						{
							// The header's name and opening balance come from the first row of
							// each page, and only when an employee is selected.
							if (CF.stringOf(lstEmployee.SelectedItem) != "")
							{
								if (dataRow != null)
								{
									text3 = CF.stringOf(dataRow["EmpName"]);
									AdvOpenBal = CF.CurrencyValue(dataRow["AdvOpeningBal"]);
								}
							}
							else
							{
								text3 = "";
								AdvOpenBal = 0f;
							}

							frmRepoViewer.beginTable(3, 3, 3, 1040);
							frmRepoViewer.beginRow();
							frmRepoViewer.cellData(8, AppValues.CompanyName, "title2");
							frmRepoViewer.endRow();
							frmRepoViewer.beginRow();
							frmRepoViewer.cellData(8, "Employee Name : " + CF.stringOf(text3) + " &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp &nbsp Advance Amount : Rs." + CF.CurrencyString(AdvOpenBal), "title2");
							frmRepoViewer.endRow();
							frmRepoViewer.beginRow();
							frmRepoViewer.cellRuler(8);
							frmRepoViewer.endRow();
							frmRepoViewer.beginRow();
							frmRepoViewer.cellData(0, 0, 100, "Date", "coldatabold");
							frmRepoViewer.cellData(0, 0, 100, "Under Ledger", "coldatabold");
							frmRepoViewer.cellData(0, 0, 100, "Advance Expenses", "coldatabold");
							frmRepoViewer.cellData(0, 0, 100, "EmpName", "coldatabold");
							frmRepoViewer.cellData(0, 0, 100, "Particulars", "coldatabold");
							frmRepoViewer.cellData(0, 0, 100, "AdvDebit Amount", "rowheadright");
							frmRepoViewer.cellData(0, 0, 100, "AdvCredit Amount", "rowheadright");
							frmRepoViewer.cellData(0, 0, 100, "Balance", "rowheadright");
							frmRepoViewer.endRow();
							frmRepoViewer.beginRow();
							frmRepoViewer.cellRuler(6);
							frmRepoViewer.endRow();
							// Counts the header as five lines of the page. With A4MaxRow = 40, for
							// example, a page then holds the rows written while the counter runs
							// from 5 to 40, which is 36 rows.
							num = 5;
						}
						frmRepoViewer.beginRow();
						frmRepoViewer.cellData(0, CF.dateTimeOf(dataRow["Date"]).ToShortDateString(), "coldatasmall");
						frmRepoViewer.cellData(0, CF.stringOf(dataRow["Under Ledger"]), "coldatasmall");
						frmRepoViewer.cellData(0, CF.stringOf(dataRow["Advance Expenses"]), "coldatasmall");
						frmRepoViewer.cellData(0, CF.stringOf(dataRow["EmpName"]), "coldatasmall");
						frmRepoViewer.cellDataNoWrap(0, dataRow["Particulars"].ToString(), "coldatasmall");
						frmRepoViewer.cellDataNoWrap(0, CF.CurrencyString(dataRow["Debit Amount"]), "colcurrency");
						frmRepoViewer.cellDataNoWrap(0, CF.CurrencyString(dataRow["Credit Amount"]), "colcurrency");
						frmRepoViewer.cellDataNoWrap(0, CF.CurrencyString(dataRow["AdvAvlBalance"]), "colcurrency");
						// Overwritten on every row, so after the loop it holds the last row's
						// balance, shown as the effective available balance.
						setPreviousBalance = CF.CurrencyValue(dataRow["AdvAvlBalance"]);
						frmRepoViewer.endRow();
						num++;
						num4++;
						// The page is closed only when rows remain, so the final table stays open
						// for the totals rows below; the next row then starts with a new header.
						if (num > AppValues.A4MaxRow && num4 < dataset.Tables[0].Rows.Count)
						{
							frmRepoViewer.endTable();
							frmRepoViewer.PageBreak();
						}
						progressIncrement();
					}
					frmRepoViewer.beginRow();
					frmRepoViewer.cellData(7, "&nbsp;", "coldatabold");
					frmRepoViewer.cellRuler(1);
					frmRepoViewer.endRow();
					frmRepoViewer.beginRow();
					frmRepoViewer.cellData(7, " *** Effective Available Balance", "rowheadcenter");
					frmRepoViewer.cellDataNoWrap(0, CF.CurrencyString(setPreviousBalance), "colcurrencybold");
					frmRepoViewer.endRow();
					frmRepoViewer.endTable();
					frmRepoViewer.end();
					frmRepoViewer.Show();
				}
				else
				{
					BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
				}
			}
		}
		private void lstEmployee_SelectedIndexChanged(object sender, EventArgs e)
		{
			using (BusinessLayer businessLayer = new BusinessLayer())
			{
				float num = 0f;
				// With the blank entry selected, TechId keeps its earlier value, so the advance
				// amount shown is the previous technician's.
				if (lstEmployee.SelectedIndex > 0)
				{
					TechId = CF.getIdFromListBox(lstEmployee);
				}
				string SQL = "";
				SQL = $" exec sp_get_tech_advance_amount {TechId} ";
				DataRow dataRow2 = businessLayer.fillDataRow(SQL);
				if (dataRow2 != null)
				{
					num = CF.CurrencyValue(dataRow2[0]);
					txtEmpAdvanceAmt.Text = CF.CurrencyString(num);
				}
				// Sets the ledger combos by display text from a row of AccTransactions for this
				// technician, ordered newest first by Updated.
				if (TechId > 0L)
				{
					string SQL2 = $" Select AL.LedgerName,AU.UnderLedger,AU.UnderLedgerId from dbo.AccTransactions AT\r\nInner Join AccLedger AL ON AL.LedgerId=AT.ByLedger\r\nInner Join AccUnderLedger AU ON AU.UnderLedgerId=AT.ToLedger\r\nWhere AT.TechId={TechId} order by AT.Updated desc";
					DataRow dataRow3 = businessLayer.fillDataRow(SQL2);
					if (dataRow3 != null)
					{
						cboBy.Text = CF.stringOf(dataRow3["LedgerName"]);
						cboUnderLedger.Text = CF.stringOf(dataRow3["UnderLedger"]);
					}
				}
			}
		}
		private void cboUnderLedger_SelectedIndexChanged(object sender, EventArgs e)
		{
			using (new BusinessLayer())
			{
			}
		}

		/// <summary>
		/// Opens a transaction browser, limited to the selected employee's transactions when one is
		/// chosen, and loads the picked record into the form. SelectedValue1 is read as the
		/// transaction id (AdvExpId, the first query column); a value of 0 or less means nothing
		/// was picked and the form is left as it was.
		/// </summary>
		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			long selectedValue = 0L;
			if (lstEmployee.Text != "")
			{
				selectedValue = CF.getIdFromListBox(lstEmployee);
			}
			if (selectedValue <= 0L)
			{
				mtDynamicBrowser mtDynamicBrowser = new mtDynamicBrowser("Select Transaction", "\r\nselect Tr.AdvExpId,convert(varchar,AdvTransactionDate,103) as Date,byLedger.LedgerName\r\n,Au.UnderLedger,Ad.AdvanceExpenses as AdvAmtExpenses,Tr.AdvOpeningBal\r\n,AdvDebitor as [Debit Amount],AdvCreditor as [Credit Amount],Tr.AdvAvlBalance,EMP.EmpName,Tr.AdvTransactionType\r\nfrom AccEmpExpTransactions Tr(NOlock)\r\nINNER JOIN AccLedger ByLedger (nolock) on ByLedger.LedgerId = Tr.ByLedger\r\nINNER JOIN AccUnderLedger Au (nolock) on Au.UnderLedgerId = Tr.ToLedger\r\nINNER JOIN AccAdvanceExpenses Ad (nolock) on Ad.AdvExpId = Tr.AdvExpenses\r\nLeft Join Employee EMP on EMP.EmpId=Tr.TechId\r\nOrder by Tr.AdvExpId Desc");
				mtDynamicBrowser.ShowDialog();
				if (CF.longOf(mtDynamicBrowser.SelectedValue1) > 0L)
				{
					txtTranId.Text = CF.longOf(mtDynamicBrowser.SelectedValue1).ToString();
					using (BusinessLayer businessLayer = new BusinessLayer())
					{
						GroupBox1.Enabled = true;
						DataRow adTransactionById = businessLayer.getAdvAmtExpTransactionById(CF.longOf(txtTranId.Text));
						dtp.Value = CF.dateTimeOf(adTransactionById["AdvTransactionDate"]);
						long num = CF.longOf(adTransactionById["TechId"]);
						string SQL = $"select EmpName from Employee where EmpId={num}";
						DataRow dataRow = businessLayer.fillDataRow(SQL);
						if (dataRow != null)
						{
							// Setting the employee text raises lstEmployee_SelectedIndexChanged,
							// which overwrites the ledger combos and txtEmpAdvanceAmt; the steps
							// below run afterwards and restore the stored values, so this order
							// matters.
							lstEmployee.Text = CF.stringOf(dataRow["EmpName"]);
						}
						// Ledgers are matched by ListBoxVal.ID rather than by text; if no id
						// matches, the combo keeps whatever the employee handler chose.
						for (int i = 0; i < cboBy.Items.Count; i++)
						{
							if (((ListBoxVal)cboBy.Items[i]).ID == CF.intOf(adTransactionById["ByLedger"]))
							{
								cboBy.SelectedIndex = i;
								break;
							}
						}

						for (int j = 0; j < cboUnderLedger.Items.Count; j++)
						{
							if (((ListBoxVal)cboUnderLedger.Items[j]).ID == CF.intOf(adTransactionById["ToLedger"]))
							{
								cboUnderLedger.SelectedIndex = j;
								break;
							}
						}

						// Setting the type raises lstTransType_SelectedIndexChanged, which shows
						// the matching amount box for the record.
						lstTransType.Text = CF.stringOf(adTransactionById["AdvTransactionType"]);
						lstAdvanceExpenses.Text = CF.stringOf(adTransactionById["AdvanceExpenses"]);
						txtNar.Text = CF.sqlStringOf(adTransactionById["Narration"]);
						txtEmpAdvanceAmt.Text = CF.CurrencyString(adTransactionById["AdvOpeningBal"]);
						txtAdvCreditorAmt.Text = CF.CurrencyString(adTransactionById["AdvCreditor"]);
						txtAdvDebtorAmt.Text = CF.CurrencyString(adTransactionById["AdvDebitor"]);
						// The stored balance is written last, after both amount boxes, so it
						// replaces any value recomputed while those boxes changed.
						txtAdvAvlBalance.Text = CF.CurrencyString(adTransactionById["AdvAvlBalance"]);
					}
					tlSave.Enabled = true;
					deleteTransaction.Enabled = true;
					// Delete becomes available only once a transaction has been loaded, since it
					// acts on the id in txtTranId.
					BusinessLayer.buttonControl(deleteTransaction.Name, true);
				}
			}
			else
			{
				// Same steps as the branch above, with the browser query limited to the selected
				// technician's transactions.
				mtDynamicBrowser mtDynamicBrowser2 = new mtDynamicBrowser("Select Transaction", $"\r\nselect Tr.AdvExpId,convert(varchar,AdvTransactionDate,103) as Date,byLedger.LedgerName\r\n,Au.UnderLedger,Ad.AdvanceExpenses as AdvAmtExpenses,Tr.AdvOpeningBal\r\n,AdvDebitor as [Debit Amount],AdvCreditor as [Credit Amount],Tr.AdvAvlBalance,EMP.EmpName,Tr.AdvTransactionType\r\nfrom AccEmpExpTransactions Tr(NOlock)\r\nINNER JOIN AccLedger ByLedger (nolock) on ByLedger.LedgerId = Tr.ByLedger\r\nINNER JOIN AccUnderLedger Au (nolock) on Au.UnderLedgerId = Tr.ToLedger\r\nINNER JOIN AccAdvanceExpenses Ad (nolock) on Ad.AdvExpId = Tr.AdvExpenses\r\nLeft Join Employee EMP on EMP.EmpId=Tr.TechId\r\nwhere Tr.TechId={ selectedValue } order by Tr.AdvExpId desc ");
				mtDynamicBrowser2.ShowDialog();
				if (CF.longOf(mtDynamicBrowser2.SelectedValue1) > 0L)
				{
					txtTranId.Text = CF.longOf(mtDynamicBrowser2.SelectedValue1).ToString();
					using (BusinessLayer businessLayer2 = new BusinessLayer())
					{
						GroupBox1.Enabled = true;
						DataRow adTransactionById2 = businessLayer2.getAdvAmtExpTransactionById(CF.longOf(txtTranId.Text));
						dtp.Value = CF.dateTimeOf(adTransactionById2["AdvTransactionDate"]);
						long num = CF.longOf(adTransactionById2["TechId"]);
						string SQL = $"select EmpName from Employee where EmpId={num}";
						DataRow dataRow = businessLayer2.fillDataRow(SQL);
						if (dataRow != null)
						{
							lstEmployee.Text = CF.stringOf(dataRow["EmpName"]);
						}
						for (int i = 0; i < cboBy.Items.Count; i++)
						{
							if (((ListBoxVal)cboBy.Items[i]).ID == CF.intOf(adTransactionById2["ByLedger"]))
							{
								cboBy.SelectedIndex = i;
								break;
							}
						}

						for (int j = 0; j < cboUnderLedger.Items.Count; j++)
						{
							if (((ListBoxVal)cboUnderLedger.Items[j]).ID == CF.intOf(adTransactionById2["ToLedger"]))
							{
								cboUnderLedger.SelectedIndex = j;
								break;
							}
						}

						lstTransType.Text = CF.stringOf(adTransactionById2["AdvTransactionType"]);
						lstAdvanceExpenses.Text = CF.stringOf(adTransactionById2["AdvanceExpenses"]);
						txtNar.Text = CF.sqlStringOf(adTransactionById2["Narration"]);
						txtEmpAdvanceAmt.Text = CF.CurrencyString(adTransactionById2["AdvOpeningBal"]);
						txtAdvCreditorAmt.Text = CF.CurrencyString(adTransactionById2["AdvCreditor"]);
						txtAdvDebtorAmt.Text = CF.CurrencyString(adTransactionById2["AdvDebitor"]);
						txtAdvAvlBalance.Text = CF.CurrencyString(adTransactionById2["AdvAvlBalance"]);
					}
					tlSave.Enabled = true;
					deleteTransaction.Enabled = true;
					BusinessLayer.buttonControl(deleteTransaction.Name, true);
				}
			}
			// Runs after either branch, so a loaded record is shown locked until Edit or Add is
			// clicked, even though Save is already enabled.
			GroupBox1.Enabled = false;
		}
	}
}
