/*
 * Runs the contract and master-data side of the job register form. fillContracts loads the first
 * contract found for the current MachineId. It fills both the editable contract fields and a
 * read-only caption/value grid, then lists that contract's service schedule; it also sets the
 * shared ContractId that ckb later reads to decide whether the contract editors are enabled. Edits
 * to service count, interval, start date, amount or tax recompute the end date and net amount
 * through calculateEndDate and doTaxCalc. The master buttons each describe a table's columns to a
 * generic mtDynamicForm editor, show it modally, and then reload the matching dropdown, so the
 * form sees the rows just edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ServiceCentre.CrystalReport;
using System.Xml.Serialization;


namespace ServiceCentre
{
    public partial class frmJobRegister2 : Form
    {

		/// <summary>
		/// Rebuilds the contract area for the current MachineId: edit controls, the summary grid
		/// dgContracts and the schedule grid dgConSchedule. Only the first row returned by
		/// getContractByMachine is used, so a machine with several contracts shows just one.
		/// </summary>
		private void fillContracts() {
			// Cleared first so a status from the previously shown machine does not stay visible
			// when this machine has no contract.
			lblContractStatus.Text = "";
			using (BusinessLayer bl = new BusinessLayer()){
				string strSql = "select c.ContractId  " +
				",(COALESCE(mct2.Mactype, '') + ' ' + coalesce('-'+macs.MacLocation,'')) as Machine  " +
				",c.OnceInMonths as [Service],(datename(month,ContEndDate)+'-'+datename(year,ContEndDate)) as [Contract End Date],c.ServiceCounts as [No. Services],isnull(count(CompletionDate),0) as [Services Done] " +
				" from contracts c(nolock) "+
				" LEFT JOIN ContractServices cs(nolock) ON cs.contractid=c.contractid AND jobid is not null " +
				" LEFT JOIN ContractMachines cm(nolock) ON cm.Contractid=c.Contractid " +
				" LEFT JOIN Machines macs(nolock) ON cm.MachineId = macs.MachineId " +
				" LEFT JOIN MacType mct2(nolock) ON mct2.MacTypeId=macs.MachineType " +
				" WHERE c.CustomerId="+CustomerId+" GROUP BY c.ContractId,c.OnceInMonths,ContEndDate,c.ServiceCounts,mct2.Mactype,macs.MacLocation "+
				" ORDER BY ContEndDate ";
				bl.fillDataset(strSql);

				System.Data.DataTable dt = bl.getContractByMachine(MachineId);
				// Both grids are emptied and ContractId reset to 0 before the lookup. When no
				// contract is found they stay empty and ContractId stays 0, which ckb then treats
				// as "no contract loaded".
				dgContracts.Rows.Clear();
				dgConSchedule.Rows.Clear();
				ContractId = 0;
				if(dt.Rows.Count > 0){
					long cId = CF.longOf(dt.Rows[0]["ContractId"]);
					ContractId = cId;
					bl.getContract(CF.longOf(dt.Rows[0]["PrimaryContractId"]));
                    
					if (ContractId>0) {
						
						// The full contract row is read separately from the by-machine row; a null
						// result leaves the edit controls untouched but the summary grid is still
						// built below.
						System.Data.DataRow row = bl.getContract(ContractId);
						if(row != null){
							// Marks the form as editing an existing contract rather than adding
							// one.
							AddNew = false;
							txtContractId.Text = ContractId.ToString();
							lstSupportedBy.Text = CF.stringOf(row["CallReferredBy"]);
							txtServiceCount.Text = CF.stringOf(row["ServiceCounts"]);
							txtServiceInMonths.Text = CF.stringOf(row["OnceInMonths"]);
							txtDetail.Text = CF.stringOf(row["Detail"]);
							dateContract.Value = CF.dateTimeOf(row["ContractDate"]);
							dateContractStart.Value = CF.dateTimeOf(row["ContStartDate"]);
							// Assigned after service count, interval and start date, because the
							// handlers below recompute the end date from those three; setting the
							// stored end date last keeps the saved value instead of the computed
							// one.
							dateContractEnd.Value = CF.dateTimeOf(row["ContEndDate"]);
							// Type and scheme are stored as ids; the combo text is set from the
							// item matching that id. This only works when the combos hold
							// id-carrying items, as btn_AddContractType_Click and btn_Scheme_Click
							// reload them.
							cmbConType.Text = CF.getValueFromListBox(cmbConType,CF.intOf(row["ContractTypeId"]));
							cmbConScheme.Text = CF.getValueFromListBox(cmbConScheme,CF.intOf(row["SchemeTypeId"]));
							Updated = CF.dateTimeOf(row["Updated"]);
							txtAmount.Text = CF.CurrencyString(row["Amount"]);
							// Set after txtAmount, whose change handler runs doTaxCalc and
							// overwrites the net amount, so the stored net amount is what remains
							// shown.
							txtNetAmount.Text = CF.CurrencyString(row["NetAmount"]);
							lstTax.Text = CF.stringOf(row["Tax"]);
							
							dateContract.Focus();
						    
						}
					}
					// Uses cId, which holds the same value as ContractId here.
					lblContractStatus.Text = bl.getContractStatus(cId);

					DateTime conStartDate = CF.dateTimeOf(dt.Rows[0]["ContStartDate"]);
					DateTime conEndDate = CF.dateTimeOf(dt.Rows[0]["ContEndDate"]);
					TimeSpan conPeriod = conEndDate - conStartDate;
					string period = "";
					int conPeriod_days = conPeriod.Days;
					int conPeriod_years = 0, conPeriod_months=0;
					// Periods over 365 days are shown in whole years of 364 days, others in whole
					// months of 30 days, both truncated. Example: 730 days gives 730/364 = 2
					// years; exactly 365 days is not over 365, so it gives 365/30 = 12 months; 45
					// days gives 1 month.
					if (conPeriod_days>365) {
						conPeriod_years = conPeriod_days/364;
						period = conPeriod_years.ToString()+" years";
					} else {
						conPeriod_months = conPeriod_days/30;
						period = conPeriod_months.ToString()+" months";
					}


					// Each grid row is a two-element caption/value pair, so dgContracts is
					// expected to have exactly two columns; their widths are fixed after all rows
					// are added.
					object[] dataRow;
					dataRow = new object[] {
						"SupportedBy",
						CF.stringOf(dt.Rows[0]["CallReferredBy"])
					};
					dgContracts.Rows.Add(dataRow);
              
					dataRow = new object[] {
					"Contract ID",
					CF.stringOf(dt.Rows[0]["ContractId"])
					};
					dgContracts.Rows.Add(dataRow);
					dataRow = new object[] {
					"Type",
					CF.stringOf(dt.Rows[0]["ConType"])
					};
					dgContracts.Rows.Add(dataRow);
					dataRow = new object[] {
					"Scheme",
					CF.stringOf(dt.Rows[0]["ConScheme"])
					};
					dgContracts.Rows.Add(dataRow);
					dataRow = new object[] {
					"Period",
					period
					};
					dgContracts.Rows.Add(dataRow);
					dataRow = new object[] {
					"Starts",
					conStartDate.ToShortDateString()
					};
					dgContracts.Rows.Add(dataRow);
					dataRow = new object[] {
					"Ends",
					conEndDate.ToShortDateString()
					};
					dgContracts.Rows.Add(dataRow);
					dataRow = new object[] {
					"Service Count",
					CF.stringOf(dt.Rows[0]["ServiceCounts"])
					};
					dgContracts.Rows.Add(dataRow);
					dataRow = new object[] {
					"Schedule",
					CF.stringOf(dt.Rows[0]["OnceInMonths"])
					};
					dgContracts.Rows.Add(dataRow);
					dataRow = new object[] {
					"Detail",
					CF.stringOf(dt.Rows[0]["Detail"])
					};
					dgContracts.Rows.Add(dataRow);
					dataRow = new object[] {
					"Amount",
					CF.stringOf(dt.Rows[0]["Amount"])
					};
					dgContracts.Rows.Add(dataRow);
					dataRow = new object[] {
					"Deductions",
					CF.stringOf(dt.Rows[0]["deductions"])
					};
					dgContracts.Rows.Add(dataRow);
					
					dataRow = new object[] {
					"Tax",
					CF.stringOf(dt.Rows[0]["Tax"])
					};
					dgContracts.Rows.Add(dataRow);
					
					dataRow = new object[] {
					"TDS",
					CF.stringOf(dt.Rows[0]["TDS"])
					};
					dgContracts.Rows.Add(dataRow);
					dataRow = new object[] {
					"Net Amount",
					CF.stringOf(dt.Rows[0]["NetAmount"])
					};
					dgContracts.Rows.Add(dataRow);
					dataRow = new object[] {
					"Payment Type",
					CF.stringOf(dt.Rows[0]["PaymentType"])
					};
					dgContracts.Rows.Add(dataRow);
					dataRow = new object[] {
					"Cheque No.",
					CF.stringOf(dt.Rows[0]["Cheque"])
					};
					dgContracts.Rows.Add(dataRow);
					// Unlike the other values, the cheque date goes through dateTimeOf and is
					// shown as a short date string.
					dataRow = new object[] {
					"Cheque Date",
					CF.dateTimeOf(dt.Rows[0]["ChequeDate"]).ToShortDateString()
					};
					dgContracts.Rows.Add(dataRow);
					dataRow = new object[] {
					"Bank & Branch",
					CF.stringOf(dt.Rows[0]["Bankname"])
					};
					dgContracts.Rows.Add(dataRow);
					
					dgContracts.Columns[0].Width = 150;
					dgContracts.Columns[1].Width = 150;
					DateTime agrReminderDt=CF.dateTimeOf(dt.Rows[0]["ContStartDate"]);
					DateTime agreementdt=(agrReminderDt.Date).AddDays(-1);
					CF.dateTimeOf(dt.Rows[0]["Agreementdate"]);
				}else{
					// No contract for this machine: the edit controls are reset to today's date
					// and blanks for a new entry. txtDetail and lstTax keep whatever they held
					// before.
					dateContract.Value = DateTime.Now;
					lstSupportedBy.Text = "";
					txtServiceCount.Text = "";
					txtServiceInMonths.Text = "";
					dateContractStart.Value = DateTime.Now;
					dateContractEnd.Value = DateTime.Now;
					txtAmount.Text = "";
					txtNetAmount.Text = "";
	                cmbConScheme.Text = "";
					cmbConType.Text = "";
					txtContractId.Text = "";
				}

				// Runs whether or not a contract was found, using ContractId, which is 0 in the
				// no-contract case.
				dt = bl.getConScheduleByContract(ContractId);
				if(dt.Rows.Count > 0){
					foreach(System.Data.DataRow r in dt.Rows){
						object[] rw = new object[]{
							CF.stringOf(r["ContractCount"]),
							CF.dateTimeOf(r["ConScheduleDate"]).ToShortDateString(),
							null
						};
						// A schedule entry with no completion date gets an empty cell, so pending
						// services show blank rather than a formatted default date.
						if (r["CompletionDate"] == DBNull.Value) {
							rw[2]="";
						} else {
							rw[2]=CF.dateTimeOf(r["CompletionDate"]).ToShortDateString();
						}
						dgConSchedule.Rows.Add(rw);
					}

					// Column widths are only set when at least one schedule row was added.
					dgConSchedule.Columns[0].Width = 20;
					dgConSchedule.Columns[1].Width = 90;
				}
			}
		}
       
        /// <summary>
        /// Prints the outdoor job slip for the current JobId through the SPforOutDoorJobSheet
        /// procedure into a Cont_Argeement report in a non-modal viewer. The question is asked
        /// once, and only for a saved job (JobId &gt; 0).
        /// </summary>
        private void btnPrintJobSlip_Click(object sender, EventArgs e)
        {
            // For an unsaved job (JobId 0 or less) no prompt appears and answer is None, so
            // nothing happens. No and Cancel both skip printing.
            DialogResult answer = JobId > 0 ? MessageBox.Show("Do you want to print Job Slip.","Confirmation",MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) : DialogResult.None;
            if (DialogResult.Yes == answer)
            {
                try
                {
                    AccDataSet accDataSet = new AccDataSet();

					Cont_Argeement crystalRptDocument;
					CrystalReport.CrystalReportViewerNewForm viewer;

					string strWhere = "";

					// The query text is the procedure name followed by the numeric JobId as its
					// argument.
					strWhere = "SPforOutDoorJobSheet " + JobId.ToString();

					using (BusinessLayer bl = new BusinessLayer())
					{
						// The dataset is filled and handed to the report before the using block
						// disposes the BusinessLayer.
						bl.fillDataset_contractArgeementm(strWhere, "SPforOutDoorJobSheet", ref accDataSet);

						crystalRptDocument = new CrystalReport.Cont_Argeement();

						crystalRptDocument.SetDataSource(accDataSet);
					}

					viewer = new CrystalReport.CrystalReportViewerNewForm();

					viewer.crystalReportViewer.DisplayGroupTree = false;
					viewer.crystalReportViewer.ReportSource = crystalRptDocument;
					// Show returns at once, so the user can keep working on this form while the
					// report is open.
					viewer.Show();
				}
				catch (Exception ex)
				{
					// Any failure while filling or showing the report is reported only by its
					// message, and no viewer opens.
					MessageBox.Show(ex.Message);
				}
			}
		}

		private void label17_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Changing the service count, the interval or the start date each recompute the end date
		/// from the other two.
		/// </summary>
		private void txtServiceCount_TextChanged(object sender, EventArgs e)
		{
			calculateEndDate();
		}

		private void txtServiceInMonths_TextChanged_1(object sender, EventArgs e)
		{
			calculateEndDate();
		}

		private void dateContractStart_ValueChanged_1(object sender, EventArgs e)
		{
			calculateEndDate();
		}

		

		/// <summary>
		/// Derives the contract end date as start plus count times interval, minus one day, so the
		/// last day is inclusive. The "ContractBy Day" setting picks days as the unit; otherwise
		/// the unit is months. A count or interval of 0 or less leaves the end date as it is.
		/// </summary>
		private void calculateEndDate()
		{
			if (BusinessLayer.buttonControl("ContractBy Day",true))
			{
				int c_cnt = CF.intOf(txtServiceCount.Text);
				int c_serc = CF.intOf(txtServiceInMonths.Text);
				if (c_cnt <= 0)
				{
					return;
				}
				if (c_serc <= 0)
				{
					return;
				}
				// Day mode example: start 1 Jan, count 4, every 90 gives 1 Jan plus 360 days, then
				// one day back, so the end is the 359th day after the start.
				dateContractEnd.Value = dateContractStart.Value.AddDays(c_cnt * c_serc);
				dateContractEnd.Value = dateContractEnd.Value.AddDays(-1);
			}
			else //contract by months
			{
				int c_cnt = CF.intOf(txtServiceCount.Text);
				int c_serc = CF.intOf(txtServiceInMonths.Text);
				if (c_cnt <= 0)
				{
					return;
				}
				if (c_serc <= 0)
				{
					return;
				}
				// Month mode example: start 1 Jan, count 4, every 3 gives 12 months later on 1 Jan
				// of the next year, then one day back to 31 Dec.
				dateContractEnd.Value = dateContractStart.Value.AddMonths(c_cnt * c_serc);
				dateContractEnd.Value = dateContractEnd.Value.AddDays(-1);
			}
		}

		private void lstTax_SelectedIndexChanged(object sender, EventArgs e)
		{
			doTaxCalc();
		}

		/// <summary>
		/// Net amount is the amount plus the tax rate taken as a percentage of it. Example: amount
		/// 1000 with tax 18 gives 1000 * 18 / 100 = 180, so the net is 1180. lstTax holds bare
		/// rates, as btn_Tax_Click reloads it from MasterTax.Rate. The arithmetic is done in float.
		/// </summary>
		private void doTaxCalc() {
			float amt		= CF.CurrencyValue(txtAmount.Text);
						
			float taxAmt	= CF.CurrencyValue(lstTax.Text);

			float cst_totaltaxper = amt * taxAmt / 100 ;

			txtNetAmount.Text =  CF.CurrencyString(amt + cst_totaltaxper );

		}

		private void txtAmount_TextChanged(object sender, EventArgs e)
		{
			doTaxCalc();
		}

		private void ckbShowContractDts_CheckedChanged(object sender, EventArgs e)
		{
			ckb();
		}

		/// <summary>
		/// Contract editors are enabled when the checkbox is ticked or a contract is loaded
		/// (ContractId above 0), so a loaded contract stays editable even with the box unticked.
		/// ContractId is set by fillContracts; the enabled state only changes when this method runs
		/// again.
		/// </summary>
		private void ckb()
		{
			if (ckbShowContractDts.Checked || ContractId > 0)
			{
				dateContract.Enabled = true;
				lstSupportedBy.Enabled = true;
				txtServiceCount.Enabled = true;
				txtServiceInMonths.Enabled = true;
				dateContractStart.Enabled = true;
				dateContractEnd.Enabled = true;
				txtAmount.Enabled = true;
				txtNetAmount.Enabled = true;
				cmbConScheme.Enabled = true;
				cmbConType.Enabled = true;

				label55.Enabled = true;
				label53.Enabled = true;
				label54.Enabled = true;
				label56.Enabled = true;
				label57.Enabled = true;
				label58.Enabled = true;
				label59.Enabled = true;
				label60.Enabled = true;
				label61.Enabled = true;
				label62.Enabled = true;
				label63.Enabled = true;
				lstStatus.Enabled=true;

				lblServiceEvery.Enabled=true;
				lblServiceEveryMonth.Enabled=true;
				lstTax.Enabled=true;

				btn_AddContractType.Enabled=true;
				btn_SupportedBy.Enabled=true;
				btn_Scheme.Enabled=true;
				btn_Tax.Enabled=true;


			}
			else
			{
				lstStatus.Enabled=false;
				dateContract.Enabled = false;
				lstSupportedBy.Enabled = false;
				txtServiceCount.Enabled = false;
				txtServiceInMonths.Enabled = false;
				dateContractStart.Enabled = false;
				dateContractEnd.Enabled = false;
				txtAmount.Enabled = false;
				txtNetAmount.Enabled = false;
				cmbConScheme.Enabled = false;
				cmbConType.Enabled = false;

				label55.Enabled = false;
				label56.Enabled = false;
				label54.Enabled = false;
				label53.Enabled = false;
				label57.Enabled = false;
				label58.Enabled = false;
				label59.Enabled = false;
				label60.Enabled = false;
				label61.Enabled = false;
				label62.Enabled = false;
				label63.Enabled = false;
				lstStatus.Enabled=false;

				lblServiceEvery.Enabled=false;
				lblServiceEveryMonth.Enabled=false;
				lstTax.Enabled=false;

				btn_AddContractType.Enabled=false;
				btn_SupportedBy.Enabled=false;
				btn_Scheme.Enabled=false;
				btn_Tax.Enabled=false;
			}
		}
		
		private void Chkbtn_addjob_CheckedChanged(object sender, EventArgs e)
		{
			checkbtn();
		}

		/// <summary>
		/// Enables or disables the job-entry controls and their labels purely from the
		/// Chkbtn_addjob checkbox. Both branches touch the same set of controls.
		/// </summary>
		private void checkbtn()
		{

			if (Chkbtn_addjob.Checked){				
				dtJobDate.Enabled=true;
				lstMainCompliant.Enabled=true;
				lstPart.Enabled	 =true;
				lstJobLocation.Enabled=true;
				txtServiceCharges.Enabled=true;
				txtSparesEst.Enabled=true;
				txtCustomJobId.Enabled=true;
				lstJobType.Enabled=true;
				lstContract.Enabled=true;
				lstConSchedule.Enabled=true;
				lstPriority.Enabled=true;
				txtDetail.Enabled=true;
				txtAccessories.Enabled=true;
				dateCommittedOn.Enabled=true;
				timeCommittedOn.Enabled=true;
				lstUser.Enabled=true;

				label2.Enabled=true;
				label17.Enabled=true;
				label23.Enabled=true;
				label15.Enabled=true;
				label42.Enabled=true;
				label43.Enabled=true;
				lblCustomJobId.Enabled=true;
				label18.Enabled=true;
				label64.Enabled=true;
				label11.Enabled=true;
				label7.Enabled=true;
				label39.Enabled=true;
				label22.Enabled=true;
				label25.Enabled=true;
				label5.Enabled=true;
				btn_MainCompl.Enabled=true;
				btn_partcompl.Enabled=true;
				label67.Enabled = true;
				lstStandUnit.Enabled = true;
				label69.Enabled = true;
				label68.Enabled = true;
				label72.Enabled = true;
				label20.Enabled = true;
				label70.Enabled = true;
				lstTechnician.Enabled = true;


			}
			else {
				dtJobDate.Enabled=false;
				lstMainCompliant.Enabled=false;
				lstPart.Enabled	 =false;
				lstJobLocation.Enabled=false;
				txtServiceCharges.Enabled=false;
				txtSparesEst.Enabled=false;
				txtCustomJobId.Enabled=false;
				lstJobType.Enabled=false;
				lstContract.Enabled=false;
				lstConSchedule.Enabled=false;
				lstPriority.Enabled=false;
				txtDetail.Enabled=false;
				txtAccessories.Enabled=false;
				dateCommittedOn.Enabled=false;
				timeCommittedOn.Enabled=false;
				lstUser.Enabled=false;

				label2.Enabled=false;
				label17.Enabled=false;
				label23.Enabled=false;
				label15.Enabled=false;
				label42.Enabled=false;
				label43.Enabled=false;
				lblCustomJobId.Enabled=false;
				label18.Enabled=false;
				label64.Enabled=false;
				label11.Enabled=false;
				label7.Enabled=false;
				label39.Enabled=false;
				label22.Enabled=false;
				label25.Enabled=false;
				label5.Enabled=false;
				btn_MainCompl.Enabled=false;
				btn_partcompl.Enabled=false;
                label67.Enabled = false;
				lstStandUnit.Enabled = false;
				label69.Enabled = false;
				label68.Enabled = false;
				label72.Enabled = false;
				label20.Enabled = false;
				label70.Enabled = false;
				lstTechnician.Enabled = false;


				
			}


		}

        private void btn_State_Click(object sender, EventArgs e)
        {
            // The state master editor opens modally, so the reload below runs only after it is
            // closed.
            frmCategory f = new frmCategory("STATE", "State");
            f.ShowDialog(this);

            // The list is reloaded only while lstState is visible; otherwise it keeps its old
            // items.
            if (lstState.Visible)
            {


                DataSet ds = new DataSet();

                using (BusinessLayer bl = new BusinessLayer())
                {
                    bl.getState(ref ds);


                    lstState.Items.Clear();
                    // A blank first entry with id 0 lets the user leave the state unset; the
                    // loaded states follow with their numeric codes as ids.
                    lstState.Items.Add(new ListBoxBigId("",0));

                    if (ds != null && ds.Tables.Count > 0)
                    {
                        foreach (DataRow r in ds.Tables[0].Rows)
                        {
                            lstState.Items.Add(new ListBoxVal(r["description"].ToString(), CF.intOf(r["code"])));

                        }
                    }	


                }
            }
        }

	

		/// <summary>
		/// Describes the MacType table to the generic editor: a numeric id generated as the current
		/// maximum plus one and shown read-only, plus required type and description text.
		/// </summary>
		private void btn_Addmachinetype_Click(object sender, EventArgs e)
		{
			#region Machine Type

			List<mtFieldList> fieldList= new List<mtFieldList>();

			mtFieldList fieldOb = new mtFieldList();
			fieldOb.Name = "MacTypeId";
			fieldOb.fieldName = "MacTypeId";
			fieldOb.Caption = "Type Id";
			fieldOb.fieldType = typeof(int);
			fieldOb.isKey = true;
			fieldOb.isIdentity = true;
			fieldOb.isReadOnly = true;
			fieldOb.IDMethod = mtFieldList.IDGenerateMethod.MaxPlusOne;
			fieldOb.size = 10;

			// lstMacType is emptied before the editor opens and refilled after it closes.
			lstMacType.Items.Clear();
			List<mtReferences> referenceList = new List<mtReferences>();
			// Records that Machines.MachineType refers to this key.
			referenceList.Add(new mtReferences("Machines","MachineType", typeof(int)));
			fieldOb.ReferencedBy = referenceList;
			fieldList.Add(fieldOb);

			fieldOb = new mtFieldList();
			fieldOb.Name = "Type";
			fieldOb.fieldName = "MacType";
			fieldOb.Caption = "Type";
			fieldOb.fieldType = typeof(string);
			fieldOb.size = 10;
			fieldOb.AllowBlank = false;
			fieldList.Add(fieldOb);

			fieldOb = new mtFieldList();
			fieldOb.Name = "Description";
			fieldOb.fieldName = "MacDescription";
			fieldOb.Caption = "Description";
			fieldOb.fieldType = typeof(string);
			fieldOb.size = 25;
			fieldOb.AllowBlank = false;
			fieldList.Add(fieldOb);

			mtDynamicForm f = new mtDynamicForm(this, "MacType",
			 "Master Machine Types", "MacType", fieldList);

			f.ShowDialog();

			// MacType.fillListBox reads the list loaded at sign-in, so it is loaded again first.
			using (BusinessLayer bl = new BusinessLayer()) bl.initMasters();
			lstMacType.Items.Clear();
			MacType.fillListBox(ref lstMacType, false);

			#endregion Machine Type
		}

		/// <summary>
		/// Brand names have a single column, Description, which is also the key and may not be
		/// blank. After the editor closes, the list is refilled with a blank first entry followed
		/// by all descriptions in order.
		/// </summary>
		private void btn_AddBrandName_Click(object sender, EventArgs e)
		{
			List<mtFieldList> fieldList= new List<mtFieldList>();

			mtFieldList fieldOb = new mtFieldList();
			fieldOb.Name = "Description";
			fieldOb.fieldName = "Description";
			fieldOb.Caption = "Description";
			fieldOb.fieldType = typeof(string);
			fieldOb.isKey = true;
			fieldOb.size = 50;

			fieldOb.AllowBlank = false;

			fieldList.Add(fieldOb);

			mtDynamicForm f = new mtDynamicForm(this, "BrandNames",
			 "Brand Names", "BrandNames", fieldList);

			f.ShowDialog();
			using(BusinessLayer bl = new BusinessLayer())
			{
				lstBrandName.Items.Clear();
				lstBrandName.Items.Add("");
				bl.fillComboBox(
					"SELECT Description FROM BrandNames (Nolock) Order by Description", 
					lstBrandName);
			}
		}

		private void btn_AddMachineModel_Click(object sender, EventArgs e)
		{
			using(BusinessLayer bl = new BusinessLayer())
			{
				// The Contract_Mode setting decides the model layout. With 1, models also carry a
				// service count and a service interval, and all three columns are marked as key;
				// otherwise a model is only a description. Both paths edit G_Models and refill
				// lstModelName the same way.
				if(CF.intOf(bl.getConfiguration("Contract_Mode"))==1)
				{
					List<mtFieldList> fieldList= new List<mtFieldList>();

					mtFieldList fieldOb = new mtFieldList();
					fieldOb.Name = "Description";
					fieldOb.fieldName = "Description";
					fieldOb.Caption = "Description";
					fieldOb.fieldType = typeof(string);
					fieldOb.isKey = true;
					fieldOb.size = 40;
					fieldList.Add(fieldOb);

					fieldOb = new mtFieldList();
					fieldOb.Name = "ServiceCount";
					fieldOb.fieldName = "ServiceCount";
					fieldOb.Caption = "ServiceCount";
					fieldOb.fieldType = typeof(string);
					fieldOb.isKey = true;
					fieldOb.size = 10;
					fieldList.Add(fieldOb);

                    fieldOb = new mtFieldList();
					fieldOb.Name = "ServiceEveryMonth";
					fieldOb.fieldName = "ServiceEvery";
					fieldOb.Caption = "ServiceEvery";
					fieldOb.fieldType = typeof(string);
					fieldOb.isKey = true;
					fieldOb.size = 10;
					fieldList.Add(fieldOb);

					mtDynamicForm f = new mtDynamicForm(this, "Models",

					 "Master Machine Models", "G_Models", fieldList);

					f.ShowDialog();

					lstModelName.Items.Clear();
					lstModelName.Items.Add("");
					bl.fillComboBox(
						"SELECT Description FROM G_Models (Nolock) Order by Description", 
						lstModelName);
				}else
				{
					List<mtFieldList> fieldList= new List<mtFieldList>();

					mtFieldList fieldOb = new mtFieldList();
					fieldOb.Name = "Description";
					fieldOb.fieldName = "Description";
					fieldOb.Caption = "Description";
					fieldOb.fieldType = typeof(string);
					fieldOb.isKey = true;
					fieldOb.size = 50;
					fieldList.Add(fieldOb);

					mtDynamicForm f = new mtDynamicForm(this, "Models",

						"Master Machine Models", "G_Models", fieldList);

					f.ShowDialog();

					lstModelName.Items.Clear();
					lstModelName.Items.Add("");
					bl.fillComboBox(
						"SELECT Description FROM G_Models (Nolock) Order by Description", 
						lstModelName);
				}
			}
		}

		/// <summary>
		/// Locations have a single description key. The list is refilled from MacLocations with a
		/// blank first entry once the editor closes.
		/// </summary>
		private void btn_AddMachineLocation_Click(object sender, EventArgs e)
		{
			List<mtFieldList> fieldList= new List<mtFieldList>();

			mtFieldList fieldOb = new mtFieldList();
			fieldOb.Name = "Description";
			fieldOb.fieldName = "Description";
			fieldOb.Caption = "Description";
			fieldOb.fieldType = typeof(string);
			fieldOb.isKey = true;
			fieldOb.size = 50;
			fieldList.Add(fieldOb);

			mtDynamicForm f = new mtDynamicForm(this, "maclocations",
			 "Locations", "maclocations", fieldList);

			f.ShowDialog();

			using(BusinessLayer bl = new BusinessLayer())
			{
				lstInstalledAt.Items.Clear();
				lstInstalledAt.Items.Add("");
				bl.fillComboBox(
					"SELECT Description FROM MacLocations (Nolock) Order by Description", 
					lstInstalledAt);
			}
		}

		private void btn_AddContractType_Click(object sender, EventArgs e)
		{
			#region Contract Type
			
			// Contract types use a long id generated as maximum plus one; Contracts.ContractTypeId
			// is recorded as referring to it. Unlike the scheme id, this id is not flagged
			// read-only.
			List<mtFieldList> fieldList= new List<mtFieldList>();

			mtFieldList fieldOb = new mtFieldList();
			fieldOb.Name = "ConTypeId";
			fieldOb.fieldName = "ConTypeId";
			fieldOb.Caption = "Type ID";
			fieldOb.fieldType = typeof(long);
			fieldOb.isKey = true;
			fieldOb.isIdentity = true;
			fieldOb.IDMethod = mtFieldList.IDGenerateMethod.MaxPlusOne;
			fieldOb.size = 10;

			List<mtReferences> referenceList = new List<mtReferences>();
			referenceList.Add(new mtReferences("Contracts","ContractTypeId", typeof(long)));
			fieldOb.ReferencedBy = referenceList;

			fieldList.Add(fieldOb);

			fieldOb = new mtFieldList();
			fieldOb.Name = "ConType";
			fieldOb.fieldName = "ConType";
			fieldOb.Caption = "Type";
			fieldOb.fieldType = typeof(string);
			fieldOb.size = 50;
			fieldList.Add(fieldOb);

			mtDynamicForm f = new mtDynamicForm(this, "ContractType",
			 "Master Contract Types", "G_ContractType", fieldList);
			f.ShowDialog();
			
			using(BusinessLayer bl = new BusinessLayer())
			{
				cmbConType.Items.Clear();
				// Reloads the types with their ids, which fillContracts matches against through
				// getValueFromListBox.
				bl.initMasters();
				ContractType.fillListBox(ref cmbConType);
			}
			#endregion Contract Type 

		}

		private void btn_Scheme_Click(object sender, EventArgs e)
		{
			#region Scheme

			// Contract schemes mirror contract types: a read-only long id generated as maximum
			// plus one, referred to by Contracts.SchemeTypeId, and a scheme name of up to 50
			// characters.
			List<mtFieldList> fieldList= new List<mtFieldList>();

			mtFieldList fieldOb = new mtFieldList();
		    fieldOb.Name = "ConSchemeId";
			fieldOb.fieldName = "ConSchemeId";
			fieldOb.Caption = "Scheme ID";
			fieldOb.fieldType = typeof(long);
			fieldOb.isKey = true;
			fieldOb.isIdentity = true;
			fieldOb.isReadOnly = true;
			fieldOb.IDMethod = mtFieldList.IDGenerateMethod.MaxPlusOne;
			fieldOb.size = 10;

			List<mtReferences> referenceList = new List<mtReferences>();
			referenceList.Add(new mtReferences("Contracts","SchemeTypeId", typeof(long)));
			fieldOb.ReferencedBy = referenceList;

			fieldList.Add(fieldOb);

			fieldOb = new mtFieldList();
			fieldOb.Name = "ConScheme";
			fieldOb.fieldName = "ConScheme";
			fieldOb.Caption = "Scheme";
			fieldOb.fieldType = typeof(string);
			fieldOb.size = 50;
			fieldList.Add(fieldOb);

			mtDynamicForm f = new mtDynamicForm(this, "ContractScheme",
			 "Master Contract Schemes", "G_ContractScheme", fieldList);
			f.ShowDialog();
			
			// Masters are reloaded before the combo is refilled, so fillContracts can match stored
			// scheme ids against current items.
			using(BusinessLayer bl = new BusinessLayer())
			{
				cmbConScheme.Items.Clear();
				bl.initMasters();
				ContractScheme.fillListBox(ref cmbConScheme);
			}
			#endregion Scheme 
		}

		/// <summary>
		/// Supported-by entries are a single description key. The list is refilled without a blank
		/// first entry, unlike most other lists here.
		/// </summary>
		private void btn_SupportedBy_Click(object sender, EventArgs e)
		{
			#region Supported By

			List<mtFieldList> fieldList= new List<mtFieldList>();
			
			mtFieldList fieldOb = new mtFieldList();
			fieldOb.Name = "Description";
			fieldOb.fieldName = "Description";
			fieldOb.Caption = "Description";
			fieldOb.fieldType = typeof(string);
			fieldOb.isKey = true;
			fieldOb.size = 50;

			fieldList.Add(fieldOb);

			mtDynamicForm f = new mtDynamicForm(this, "SupportedBy",
			 "Master Supported By", "SupportedBy", fieldList);

			f.ShowDialog();

			using(BusinessLayer bl = new BusinessLayer())
			{
				lstSupportedBy.Items.Clear();
				bl.fillComboBox(
					"Select Description From SupportedBy (NOLOCK) order by 1", lstSupportedBy);
			}
			#endregion Supported By

		}

		private void label11_Click(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Edits the Parts master: a description key plus a float technician-points value. lstPart
		/// is refilled with a blank first entry.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
					#region Part

			List<mtFieldList> fieldList= new List<mtFieldList>();

			mtFieldList fieldOb = new mtFieldList();
			fieldOb.Name = "Description";
			fieldOb.fieldName = "Description";
			fieldOb.Caption = "Description";
			fieldOb.fieldType = typeof(string);
			fieldOb.isKey = true;
			fieldOb.size = 50;

			fieldList.Add(fieldOb);
			fieldOb = new mtFieldList();
			fieldOb.Name = "techpoints";
			fieldOb.fieldName = "techpoints";
			fieldOb.Caption = "Technician Points";
			fieldOb.fieldType = typeof(float);
			fieldOb.size = 50;

			fieldList.Add(fieldOb);

			mtDynamicForm f = new mtDynamicForm(this, "Parts",
				"Master Parts", "Parts", fieldList);

			f.ShowDialog();
			using(BusinessLayer bl = new BusinessLayer())
			{
				lstPart.Items.Clear();
				lstPart.Items.Add("");
				bl.fillComboBox(
					"SELECT Description FROM Parts (Nolock) Order by Description", 
					lstPart);
			}



			#endregion Part

		}

		/// <summary>
		/// Edits the complaints master stored in the Compliants table: a description key plus a
		/// float points/hours value. lstMainCompliant is refilled with a blank first entry.
		/// </summary>
		private void button1_Click(object sender, EventArgs e)
		{
			#region Compliant

			List<mtFieldList> fieldList= new List<mtFieldList>();

			mtFieldList fieldOb = new mtFieldList();
			fieldOb.Name = "Description";
			fieldOb.fieldName = "Description";
			fieldOb.Caption = "Description";
			fieldOb.fieldType = typeof(string);
			fieldOb.isKey = true;
			fieldOb.size = 50;

			fieldList.Add(fieldOb);
			fieldOb = new mtFieldList();
			fieldOb.Name = "techpoints";
			fieldOb.fieldName = "techpoints";
			fieldOb.Caption = "Points/Hours";
			fieldOb.fieldType = typeof(float);
			fieldOb.size = 50;

			fieldList.Add(fieldOb);
			
			mtDynamicForm f = new mtDynamicForm(this, "Complaints",
			 "Master Complaints", "Compliants", fieldList);

			f.ShowDialog();
			using(BusinessLayer bl = new BusinessLayer())
			{
				lstMainCompliant.Items.Clear();
				lstMainCompliant.Items.Add("");
				bl.fillComboBox(
					"SELECT Description FROM Compliants (Nolock) Order by Description", 
					lstMainCompliant);
			}

		
				#endregion Compliant
			
		}

		private void lstMacType_SelectedIndexChanged(object sender, EventArgs e)
		{

		}

		private void lstModelName_SelectedIndexChanged(object sender, EventArgs e)
		{
	
		}

		/// <summary>
		/// Tax codes are typed by the user (not generated) and each carries a decimal rate.
		/// </summary>
		private void btn_Tax_Click(object sender, EventArgs e)
		{
			#region Tax  
			List<mtFieldList> fieldList = new List<mtFieldList>();

			mtFieldList fieldOb = new mtFieldList();
			fieldOb.Name = "TaxCode";
			fieldOb.fieldName = "TaxCode";
			fieldOb.Caption = "Tax Code";
			fieldOb.fieldType = typeof(string);
			fieldOb.isKey = true;
			fieldOb.isIdentity = false;
			fieldOb.isReadOnly = false;
			fieldOb.size = 10;
			fieldList.Add(fieldOb);

			fieldOb = new mtFieldList();
			fieldOb.Name = "Rate";
			fieldOb.fieldName = "Rate";
			fieldOb.Caption = "Rate";
			fieldOb.fieldType = typeof(decimal);
			fieldOb.size = 50;
			fieldList.Add(fieldOb);


			mtDynamicForm f = new mtDynamicForm(this, "MasterTax",
			  "Master Tax", "MasterTax", fieldList);
			f.ShowDialog();

			using (BusinessLayer bl = new BusinessLayer())
			{
				lstTax.Items.Clear();

				// Only the rates are loaded, with no blank entry, because doTaxCalc reads the
				// selected text directly as a percentage.
				bl.fillComboBox(
					"SELECT Rate From MasterTax (NOLOCK) Order by Rate",
					lstTax);
			}
			#endregion Tax
		}

		private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{

		}

		/// <summary>
		/// The accessories box is shown only when the stand-unit choice is exactly "Yes"; "No",
		/// blank or any other text hides it.
		/// </summary>
		private void lstStandUnit_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lstStandUnit.Text == "Yes")
			{
				txtAccessories.Visible = true;
			}
			else if (lstStandUnit.Text == "No")
			{
				txtAccessories.Visible = false;
			}
			else
			{
				txtAccessories.Visible = false;
			}
		}

		//end of class
	}
}
