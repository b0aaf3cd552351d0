/*
 * Registers a service job from one form, where customer, machine, an optional contract and an
 * optional job are entered together and saved in that order by tlSave_Click. Ctrl+S also calls
 * tlSave_Click while SaveJob is enabled. Load fills the lookup lists, reads the SMS mode, asks for
 * an active contract on MachineId and, when MachineId is positive, loads that machine's row. The
 * save steps pass record ids and Updated stamps to each other through the form's fields:
 * updateMachine refuses to run without a positive CustomerId, and updateContract covers the
 * MachineId that the machine save left behind. A successful job save can send an email and an SMS,
 * then locks the job panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace ServiceCentre
{
	public partial class frmJobRegister2 : Form
	{
		/// <summary>
		/// Machine id sent to UpdateMachines; after a save updateMachine sets it and MachineId to
		/// the same returned id, and formClear zeroes both.
		/// </summary>
		private long mId;

		/// <summary>
		/// Stamp sent with UpdateContract and replaced by the value the contract save returns, so a
		/// later save from this form sends the fresh stamp; formClear resets it to the current
		/// time.
		/// </summary>
		private DateTime Updated;

		private DateTime UpdatedAllocation;

		private DateTime UpdatedCustomer;

		/// <summary>
		/// Stamp sent with UpdateMachines and replaced from the returned dictionary after a
		/// successful machine save.
		/// </summary>
		private DateTime UpdatedMachine;

		private string ServiceInvoice;

		/// <summary>
		/// SMS mode read at load: Automatic shows SendSMS disabled and sends after saves, Manual
		/// leaves the button enabled for the user.
		/// </summary>
		private neSettings SMSConfig;

		/// <summary>
		/// First row of the machine loaded at form load when MachineId is positive; stays null when
		/// MachineId is zero or the lookup returns no rows.
		/// </summary>
		private DataRow drMachine;

		/// <summary>
		/// Contract row loaded at form load only when an active contract is found for MachineId.
		/// </summary>
		private DataRow drContract;

		/// <summary>
		/// When positive, this forces contract validation on save and selects the contract branch;
		/// set at load from the active contract and replaced by the id UpdateContract returns.
		/// </summary>
		private long ContractId;

		private long CustomerId;

		private long MachineId;

		/// <summary>
		/// Shown in txtJobCode at load and passed to the job-registered email after a successful
		/// save.
		/// </summary>
		private long JobId;

		private FormType CurrentType;

		/// <summary>
		/// Passed to the job-registered email after a successful save.
		/// </summary>
		private long AllocationId;

		private bool AddNew;

		private bool CloseOnSave;

		private string SearchField = "";
		/// <summary>
		/// Comma-separated control names handed with readOnlyFields to CF.panelFieldsNavigator
		/// whenever Enter is released on the form.
		/// </summary>
		private string allfields = "txtName,lstCat,txtPhone1,txtMobile1,lststate,txtAddress,lstArea,txtZone,txtCity,txtLandmark,txtEmail,lstMacType,lstBrandName,lstInstalledAt,txtModelNum,txtSerialNum,dtpMake,dtpPurchase,dtJobDate,lstJobType,lstPriority,chkJobDuplicate,lstMainCompliant,lstPart,lstJobLocation,txtDetail,txtLabourCharges,txtSparesEst,txtCustomJobId,txtAccessories,dateCommittedOn,timeCommittedOn,lstUser,lstManager,lstTechnician,lstHelper,lstAllocatedBy";

		private string readOnlyFields = "";

		private IContainer components;

		private ToolStrip toolStrip1;

		private ToolStripButton AddJob;

		private ToolStripButton SaveJob;

		private ToolStripLabel lblJobStatus;

		private ToolStripButton SendSMS;

		private ToolStripButton btnJobCancelled;

		private ToolStripButton btnPrintJobSlip;

		private ComboBox lstZone;

		private TextBox txtLandmark;

		private Label label31;

		private TextBox txtCode;

		private TextBox txtMobile1;

		private TextBox txtSearchText;

		private TextBox txtZone;

		private ComboBox lstHelper;

		private Label label34;

		private DateTimePicker dateCommittedOn;

		private Label label41;

		private ComboBox lstTechnician;

		private TextBox txtPhone1;

		private DateTimePicker dtJobDate;

		private DateTimePicker dtpMake;

		private DateTimePicker dtpPurchase;

		private Label label33;

		private ComboBox lstManager;

		private TextBox txtCity;

		private DateTimePicker timeCommittedOn;

		private Label label38;

		private Label label21;

		private TextBox txtEmail;

		private ComboBox lstJobType;

		private Label label1;

		private Label label20;

		private Label label35;

		private ComboBox lstMainCompliant;

		private Label label32;

		private ComboBox lstAllocatedBy;

		private ComboBox lstArea;

		private ComboBox lstPart;

		private ComboBox lstJobLocation;

		private ComboBox lstCat;

		private ComboBox lstUser;

		private Label label29;

		private Label label19;

		private TextBox txtAddress;

		private Label label18;

		private Label label3;

		private TextBox txtDetail;

		private TextBox txtAccessories;

		private Label label36;

		private Label label25;

		private Label label2;

		private ComboBox lstMacType;

		private ComboBox lstSearchFields;

		private TextBox txtJobCode;

		private TextBox txtName;

		private TextBox txtContactPerson;

		private Label label24;

		private Label label8;

		private Label label7;

		private Label label39;

		private Label label40;

		private Label label16;

		private Label label5;

		private Label label9;

		private Label label22;

		private Label label44;

		private Label label6;

		private Label label17;

		private ComboBox lstInstalledAt;

		private ComboBox lstWarranty;

		private Label label27;

		private ComboBox lstBrandName;

		private Label label23;

		private Label label15;

		private Label label10;

		private Label label11;

		private TextBox txtSerialNum;

		private TextBox txtServiceCharges;

		private TextBox txtSparesEst;

		private CheckBox chkJobDuplicate;

		private Label label12;

		private ComboBox lstPriority;

		private Label label4;

		private Label label28;

		private Label label42;

		private Label label43;

		private Label label30;

		private Label label37;

		private TextBox txtUserName;

		private Label label26;

		private Button btnGo;

		private TextBox txtCustomJobId;

		private Label lblCustomJobId;

		private TextBox txtMobile2;

		private Label label45;

		private Button btnArea;

		private ComboBox lstState;

		private Label label46;

		private Label label14;

		private Label label13;

		private TextBox txtPinNo;

		private Panel pnlJob;

		private DataGridView dgMachines;

		private DataGridView dgContracts;

		private DataGridView dgConSchedule;

		private Label lblContractStatus;

		private Label label47;

		private DataGridViewTextBoxColumn Field;

		private DataGridViewTextBoxColumn FieldValue;

		private DataGridViewTextBoxColumn Column1;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;

		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;

		private DataGridViewTextBoxColumn Completed;

		private Label label49;

		private Label label48;

		private Label label50;

		private ComboBox lstModelName;

		private Label label52;

		private Label label51;

		private DateTimePicker dateContract;

		private ComboBox lstStatus;

		private Label label53;

		private ComboBox cmbConType;

		private Label label54;

		private ComboBox lstSupportedBy;

		private ComboBox cmbConScheme;

		private Label label55;

		private Label label56;

		private TextBox txtServiceInMonths;

		private Label lblServiceEveryMonth;

		private Label lblServiceEvery;

		private TextBox txtContractId;

		private Label label59;

		private Label label60;

		private TextBox txtServiceCount;

		private DateTimePicker dateContractEnd;

		private DateTimePicker dateContractStart;

		private Label label57;

		private Label label58;

		private TextBox txtAmount;

		internal Label label61;

		internal Label label62;

		private ComboBox lstTax;

		private TextBox txtNetAmount;

		internal Label label63;

		private DataGridView dgItems;

		private ComboBox lstConSchedule;

		private ComboBox lstContract;

		private Label label64;

		private TextBox txtContractDetail;

		/// <summary>
		/// When checked, tlSave_Click validates and saves the contract even when ContractId is
		/// zero.
		/// </summary>
		private CheckBox ckbShowContractDts;

		/// <summary>
		/// When checked, the job is validated and saved; a save only counts as successful, sending
		/// email and SMS and locking the panel, with this box checked.
		/// </summary>
		private CheckBox Chkbtn_addjob;

		private Button btn_State;

		private Button btn_AddBrandName;

		private Button btn_Addmachinetype;

		private Button btn_AddMachineModel;

		private Button btn_AddMachineLocation;

		private Button btn_AddContractType;

		private Button btn_SupportedBy;

		private Button btn_Scheme;

		private Button btn_partcompl;

		private Button btn_MainCompl;

		private Button btn_Tax;

		private Label label65;

		private TextBox txtCustomerNo;

		private Label label66;

		private TextBox txtDuration;

		private Label label67;

		private ComboBox lstStandUnit;

		private ToolStripButton btnJobClose;

		private Label label132;

		private DateTimePicker dtpCompleted;

		private Label label118;

		private DataGridView dgServiceItems;

		private DataGridView dgMatItems;

		private Button btnInvoice;

		private Label label71;

		private Label label70;

		private Label label69;

		private Label label68;

		private Label label72;

		private Label label73;

		private Label label79;

		private Label label77;

		private Label label76;

		private Label label75;

		private Label label74;

		private Label label82;

		private ComboBox lstHelper4;

		private Label label81;

		private ComboBox lstHelper3;

		private Label label80;

		private ComboBox lstHelper2;

		private ComboBox lstCustomerType;

		private Label label83;

		/// <summary>
		/// The handlers are attached after InitializeComponent because the grid and list controls
		/// are only created there.
		/// </summary>
		public frmJobRegister2()
		{
			isClosed = false;
			InitializeComponent();
			dgMachines.CellClick += dgMachines_CellClick;
			lstArea.LostFocus += lstArea_LostFocus;
		}

		/// <summary>
		/// Builds the controls and hooks only the area focus handler, not the machine grid click
		/// that the constructor adds.
		/// </summary>
		private void init()
		{
			isClosed = false;
			InitializeComponent();
			lstArea.LostFocus += lstArea_LostFocus;
		}

		/// <summary>
		/// The business layer maps the area id to a zone id, whose text is looked up in lstZone and
		/// copied to both txtZone and lstZone; with no area selected only txtZone is cleared.
		/// </summary>
		private void lstArea_LostFocus(object sender, EventArgs e)
		{
			if (lstArea.SelectedIndex < 0)
			{
				txtZone.Text = "";
				return;
			}
			using (BusinessLayer businessLayer = new BusinessLayer())
			{
				int f = businessLayer.getZoneForArea(CF.getIdFromListBox(lstArea));
				txtZone.Text = CF.getValueFromListBox(lstZone, f);
				lstZone.Text = txtZone.Text;
			}
		}

		/// <summary>
		/// Enter moves through the panel fields; Ctrl+S saves only while SaveJob is enabled,
		/// passing null sender and args; every key then also goes to CF.checkKeys.
		/// </summary>
		private void frmJobRegister2_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				CF.panelFieldsNavigator(pnlJob, allfields, readOnlyFields);
			}
			if (e.KeyCode == Keys.S && e.Modifiers == Keys.Control && SaveJob.Enabled)
			{
				tlSave_Click(null, null);
			}
			CF.checkKeys(this, e.KeyCode);
		}

		/// <summary>
		/// The lists are filled first because the job type and search field selections below index
		/// into them.
		/// </summary>
		private void frmJobRegister2_Load(object sender, EventArgs e)
		{
			fillstate();
			fillJobType();
			fillPriority();
			fillComboboxes();
			fillArea();
			fillZone();
			fillCategory();
			ContractType.fillListBox(ref cmbConType);
			ContractScheme.fillListBox(ref cmbConScheme);
			Chkbtn_addjob.Checked = false;
			lstSearchFields.SelectedIndex = 0;
			dtJobDate.Enabled = true;
			txtJobCode.Text = JobId.ToString();
			using (BusinessLayer businessLayer = new BusinessLayer())
			{
				// A mode other than Automatic or Manual leaves SendSMS as the designer set it.
				SMSConfig = businessLayer.neGetPermission("lstAllocSMSMode");
				if (SMSConfig == neSettings.Automatic)
				{
					SendSMS.Visible = true;
					SendSMS.Enabled = false;
				}
				else if (SMSConfig == neSettings.Manual)
				{
					SendSMS.Visible = true;
					SendSMS.Enabled = true;
				}

				// This lookup runs even when MachineId is zero; a positive result fixes the job
				// type to its second entry and locks it.
				ContractId = businessLayer.isContractActiveByMachine(MachineId);
				if (ContractId > 0L)
				{
					lstJobType.SelectedIndex = 1;
					lstJobType.Enabled = false;
					drContract = businessLayer.getContract(ContractId);
				}
				if (MachineId > 0L)
				{
					DataTable dt_1 = businessLayer.getMac(MachineId);
					if (dt_1 != null && dt_1.Rows.Count > 0)
					{
						drMachine = dt_1.Rows[0];
					}
				}
			}
			txtName.Focus();
			// When custom job ids are off, the box is hidden and emptied so it carries no value.
			if (!ClientConfiguration.ShowCustomerJobId)
			{
				lblCustomJobId.Visible = false;
				txtCustomJobId.Visible = false;
				txtCustomJobId.Text = "";
			}

			// These fixed defaults overwrite the state and city that the list fills left in place.
			lstState.Text = "Tamil nadu";
			txtCity.Text = "Erode";
			// The completion, charge, invoice and close controls start hidden, and the technician
			// list starts disabled.
			txtAccessories.Visible = false;

			lstStandUnit.SelectedIndex = 0;
			dtpCompleted.Visible = false;
			label132.Visible = false;
			txtSparesEst.Visible = false;
			label43.Visible = false;
			label42.Visible = false;
			txtServiceCharges.Visible = false;
			btnInvoice.Visible = false;
			label71.Visible = false;
            label70.Visible = false;
			btnJobClose.Visible = false;
			label20.Enabled = false;
			label70.Enabled = false;
			lstTechnician.Enabled = false;

		}

		private void showJobDetail()
		{
		}

		private void fillJobType()
		{
			lstJobType.Items.Clear();
			JobType.fillListBox(ref lstJobType);
		}

		private void fillPriority()
		{
			lstPriority.Items.Clear();
			Priority.fillListBox(ref lstPriority);
		}

		/// <summary>
		/// Widens the dropdown to the widest item text and never narrows it; e.g. a current width
		/// of 120 with items measuring 90, 150 and 130 ends at 150, which is also returned.
		/// </summary>
		private int DropDownWidth(ComboBox myCombo)
		{
			int num = myCombo.DropDownWidth;
			int val = 0;
			foreach (object item in myCombo.Items)
			{
				val = TextRenderer.MeasureText(item.ToString(), myCombo.Font).Width;
				if (val > num)
				{
					num = val;
					myCombo.DropDownWidth = num;
				}
			}
			return num;
		}

		/// <summary>
		/// Several lists get a blank first item before the query rows are added, so those fields
		/// can be left empty.
		/// </summary>
		private void fillComboboxes()
		{
			using (BusinessLayer businessLayer = new BusinessLayer())
			{
				lstMainCompliant.Items.Clear();
				lstMainCompliant.Items.Add("");
				businessLayer.fillComboBox("SELECT Description FROM Compliants (Nolock) Order by Description", lstMainCompliant);
				lstPart.Items.Clear();
				lstPart.Items.Add("");
				businessLayer.fillComboBox("SELECT Description FROM Parts (Nolock) Order by Description", lstPart);
				lstBrandName.Items.Clear();
				lstBrandName.Items.Add("");
				businessLayer.fillComboBox("SELECT Description FROM BrandNames (Nolock) Order by Description", lstBrandName);
				lstInstalledAt.Items.Clear();
				lstInstalledAt.Items.Add("");
				businessLayer.fillComboBox("SELECT Description FROM MacLocations (Nolock) Order by Description", lstInstalledAt);
				// lstMacType is cleared here but filled by MacType.fillListBox after the model
				// list.
				lstMacType.Items.Clear();
                
				// The model list accepts typed text and suggests matching items as the user types.
				lstModelName.DropDownStyle = ComboBoxStyle.DropDown;
				lstModelName.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
				lstModelName.AutoCompleteSource = AutoCompleteSource.ListItems;
				lstModelName.Items.Clear();
				lstModelName.Items.Add("");
				businessLayer.fillComboBox("SELECT Description FROM G_Models (Nolock) Order by Description", lstModelName);
				MacType.fillListBox(ref lstMacType, false);
				lstUser.Items.Clear();
				// Shows the name of the logged-in user, looked up by AppValues.LoginId.
				txtUserName.Text = businessLayer.getUserById(AppValues.LoginId);
				lstAllocatedBy.Items.Clear();
				Users.fillListBox(ref lstUser, false);
				Users.fillListBox(ref lstAllocatedBy, false);
				businessLayer.fillTechnicians(ref lstTechnician, true);
				businessLayer.fillHelpers(ref lstHelper, true);
				businessLayer.fillHelpers(ref lstHelper2, true);
				businessLayer.fillHelpers(ref lstHelper3, true);
				businessLayer.fillHelpers(ref lstHelper4, true);


				DropDownWidth(cmbConScheme);
				DropDownWidth(lstStatus);
				businessLayer.fillComboBox("SELECT Rate From MasterTax (NOLOCK) Order by Rate", lstTax);
				businessLayer.fillComboBox("Select Description From SupportedBy (NOLOCK) order by 1", lstSupportedBy);
				businessLayer.fillComboBox("Select ConType from G_ContractType order by 1", cmbConType);
				businessLayer.fillComboBox("Select ConScheme from G_ContractScheme order by 1", cmbConScheme);
			}
		}

		/// <summary>
		/// Replaces lstState's items only when getState succeeds; on failure the existing items
		/// stay. Each item is a ListBoxVal pairing the description with the integer code.
		/// </summary>
		private void fillstate()
		{
			using (BusinessLayer businessLayer = new BusinessLayer())
			{
				DataSet dataSet = new DataSet();
				if (businessLayer.getState(ref dataSet))
				{
					lstState.Items.Clear();
					foreach (DataRow row in dataSet.Tables[0].Rows)
					{
						lstState.Items.Add(new ListBoxVal(row["description"].ToString(), CF.intOf(row["code"])));
					}
				}
			}
		}

		/// <summary>
		/// Resets fields, ids and stamps for a fresh entry. With ContractId zeroed, the next save
		/// takes the contract path only when the contract box is checked. The job type, priority,
		/// technician and machine type lists are set to index 0 without a count check, so they must
		/// already hold items.
		/// </summary>
		private void formClear()
		{
			Updated = DateTime.Now;
			UpdatedAllocation = DateTime.Now;
			UpdatedCustomer = DateTime.Now;
			lblJobStatus.Text = "Open";
			txtJobCode.Text = "";
			if (lstState.Items.Count > 0)
			{
				// The first state; the list that the State button reloads starts with a blank.
				lstState.SelectedIndex = lstState.Items.Count > 1 && lstState.Items[0].ToString() == "" ? 1 : 0;
			}
			lstJobType.SelectedIndex = 0;
			lstPriority.SelectedIndex = 0;
			txtDetail.Text = "";
			lstTechnician.SelectedIndex = 0;
			dateCommittedOn.Value = DateTime.Now;
			timeCommittedOn.Value = DateTime.Now;
			dtJobDate.Value = DateTime.Now;
			lstPart.Text = "";
			lstMainCompliant.Text = "";
			CustomerId = 0L;
			txtCustomerNo.Text = "";
			Updated = DateTime.Now;
			txtCode.Text = "";
			txtName.Text = "";
			if (lstCat.Items.Count > 0)
			{
				lstCat.SelectedIndex = 0;
			}
			txtMobile1.Text = "";
			txtPhone1.Text = "";
			if (lstArea.Items.Count > 0)
			{
				lstArea.SelectedIndex = 0;
			}
			txtZone.Text = "";
			txtAddress.Text = "";
			txtLandmark.Text = "";
			txtCity.Text = Program.defaultCity;
			txtEmail.Text = "";
			lstModelName.Text = "";
			txtSerialNum.Text = "";
			lstMacType.SelectedIndex = 0;
			lstBrandName.Text = "";
			lstInstalledAt.Text = "";
			MachineId = 0L;
			mId = 0L;
			ContractId = 0L;
			txtAccessories.Text = "";
			txtSparesEst.Text = "";
			txtServiceCharges.Text = "";
			lstStatus.Text = "";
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
			lstTax.Text = "";
		}

		/// <summary>
		/// Checks machine type first, then brand; a type id of zero or less counts as none. The
		/// first failing field gets a message and focus, and false is returned.
		/// </summary>
		private bool validateMachine()
		{
			bool result = false;
			if (CF.getIdFromListBox(lstMacType) <= 0)
			{
				BusinessLayer.showMessageExclamation("Machine type must be selected.");
				lstMacType.Focus();
			}
			else if (lstBrandName.Text == "")
			{
				BusinessLayer.showMessageExclamation("Brand Name must be selected.");
				lstBrandName.Focus();
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Leaves add mode and sets the buttons for an existing record.
		/// </summary>
		private void loadRecord()
		{
			AddNew = false;
			ResetButtons("record");
		}

		/// <summary>
		/// Validation runs in order: technician for job type index 3, customer, machine, contract,
		/// job, and finally the user's confirmation. Any failure returns before anything is
		/// written.
		/// </summary>
		private void tlSave_Click(object sender, EventArgs e)
		{
			if (lstJobType.SelectedIndex == 3 && lstTechnician.Text == "")
			{
				BusinessLayer.showMessageExclamation("Technician Name must be selected.");
				lstTechnician.Focus();
				return;
			}
			if (!validateCustomerDetail())
			{
				return;
			}
			if (!validateMachine())
			{
				return;
			}
			// An existing contract is validated even when the contract box is unchecked.
			if ((ckbShowContractDts.Checked || ContractId > 0) && !validateContactRecordContact())
			{
				return;
			}
			if (Chkbtn_addjob.Checked && !validateJobRegister())
			{
				return;
			}
			if (!BusinessLayer.confirmSave())
			{
				return;
			}
			bool onSuccess = false;
			// The && chain stops at the first failing save, so a failed customer save also skips
			// the machine. Contract and job are only touched when one of the two boxes is checked,
			// so an existing contract with both boxes clear is not saved again.
			if (updateCustomer() && updateMachine() && (ckbShowContractDts.Checked || Chkbtn_addjob.Checked))
			{
				if (ckbShowContractDts.Checked || ContractId > 0)
				{
					// The job is saved only after the contract save succeeds. A contract saved
					// without a job leaves onSuccess false, so the form stays editable.
					if (updateContract() && Chkbtn_addjob.Checked && updateJob())
					{
						updateAllocation();
						onSuccess = true;
					}
				}
				else if (Chkbtn_addjob.Checked && updateJob())
				{
					// Job type index 3 also records feedback after the allocation, a step the
					// contract branch does not take.
					if (lstJobType.SelectedIndex == 3)
					{
						if (lstTechnician.Text == "")
						{
							BusinessLayer.showMessageExclamation("Technician Name must be selected.");
							lstTechnician.Focus();
							onSuccess = false;
						}
						else
						{
							updateAllocation();
							updateFeedBacks(99, 0);
							onSuccess = true;
						}
					}
					else
					{
						updateAllocation();
						onSuccess = true;
					}
				}
			}
			// Email depends on the business layer's email setting, and in Automatic SMS mode the
			// SMS is sent at once. The form then returns to add mode with saving and the job panel
			// disabled.
			if (onSuccess)
			{
				using (BusinessLayer businessLayer = new BusinessLayer())
				{
					if (businessLayer.neGetEmailPermission("lstJobRegEmailMode") == neSettings.Enabled)
					{
						businessLayer.neSendEmail("txtEmailJobRegistered", JobId, 0, AllocationId);
					}
				}
				if (!SendSMS.Visible)
				{
					ResetButtons("add");
				}
				else if (SMSConfig == neSettings.Automatic)
				{
					SendSMS_Click(null, null);
				}
				AddNew = false;
				ResetButtons("add");
				SaveJob.Enabled = false;
				pnlJob.Enabled = false;
			}
		}

		/// <summary>
		/// Saves the contract for the current customer over the single current machine. The service
		/// count and interval come from text boxes through CF.intOf, and dateContract fills several
		/// date arguments. On NOERRORS the returned dictionary supplies the new id and stamp, and
		/// an invoice is built. Any other result shows a message for the two listed cases and
		/// returns false.
		/// </summary>
		private bool updateContract()
		{
			List<DateTime> AmcSchedule = null;
			List<long> machineIds = new List<long>();
			Dictionary<string, object> dictionary = null;
			int count = 0;
			machineIds = new List<long>();
			// Unparsable count or interval text goes through CF.intOf rather than throwing here.
			count = CF.intOf(txtServiceCount.Text);
			int interval = CF.intOf(txtServiceInMonths.Text);

			machineIds.Add(MachineId);
			using (BusinessLayer businessLayer = new BusinessLayer())
			{
				int paymode = 1;
				RESULTS rESULTS = businessLayer.UpdateContract(ContractId, CustomerId, dateContract.Value, dateContract.Value, dateContractStart.Value, dateContractEnd.Value, count, interval, lstSupportedBy.Text, txtDetail.Text, machineIds, Updated, CF.getIdFromListBox(cmbConType), CF.getIdFromListBox(cmbConScheme), ref dictionary, CF.CurrencyValue(txtAmount.Text), CF.CurrencyValue(lstTax.Text), 0f, CF.CurrencyValue(txtNetAmount.Text), "", "", dateContract.Value, "", "", 0f, CF.getIdFromListBox(lstTechnician), 0f, 0f, AmcSchedule, "", 0f, "", 0f, 0f, 0, paymode);
				if (rESULTS == RESULTS.NOERRORS)
				{
					// The returned id replaces ContractId, so the invoice and any later save refer
					// to this contract.
					ContractId = CF.longOf(dictionary["contractid"]);
					txtContractId.Text = ContractId.ToString();
					Updated = (DateTime)dictionary["updated"];
					GenerateCustomerInvoice();
					// A job added in the same save sends its SMS once the job is saved.
					if (SMSConfig == neSettings.Automatic && !Chkbtn_addjob.Checked)
					{
						SendSMS_Click(null, null);
					}
					return true;
				}
				else if (rESULTS == RESULTS.INSERTORUPDATEERROR)
				{
					BusinessLayer.showMessageExclamation("Unable to update Contract.");
				}
				else if (rESULTS == RESULTS.CHANGEDBYOTHERUSER)
				{
					BusinessLayer.showMessageExclamation("Record is already changed by other user(s).");
				}
			}
			return false;
		}

		/// <summary>
		/// Rebuilds dgItems as a single-row item list for the contract, then saves it as the
		/// customer invoice for this customer and contract.
		/// </summary>
		private void GenerateCustomerInvoice()
		{
			dgItems.Columns.Clear();
			dgItems.Rows.Clear();
			dgItems.Columns.Add("Product", "Product");
			dgItems.Columns.Add("Qty", "Qty");
			dgItems.Columns.Add("Rate", "Rate");
			dgItems.Columns.Add("Tax", "Tax");
			dgItems.Columns.Add("Amount", "Amt");
			dgItems.Columns.Add("prodcode", "prodcode");
			dgItems.Columns["prodcode"].Visible = false;
			dgItems.Columns["Product"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dgItems.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			dgItems.Columns["Rate"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			dgItems.Columns["Tax"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			dgItems.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			int index = dgItems.Rows.Add();
			dgItems.Rows[index].Cells["Product"].Value = "Contract No." + ContractId;
			dgItems.Rows[index].Cells["Qty"].Value = 0;
			DataGridViewCell dataGridViewCell = dgItems.Rows[index].Cells["Rate"];
			DataGridViewCell dataGridViewCell2 = dgItems.Rows[index].Cells["Tax"];
			DataGridViewCell dataGridViewCell3 = dgItems.Rows[index].Cells["Amount"];
			// The net amount text fills Rate, Tax and Amount alike. For example, ContractId 42
			// with net amount 1180.00 gives the row "Contract No.42", Qty 0, and 1180.00 in all
			// three cells.
			string text = txtNetAmount.Text;
			dataGridViewCell3.Value = text;
			dataGridViewCell.Value = (dataGridViewCell2.Value = text);
			using (BusinessLayer businessLayer = new BusinessLayer())
			{
				// Passes the InvoiceId already recorded for this customer and contract, or 0 when
				// none is found; the id and ServiceInvoice are passed by ref.
				long invoiceid = 0L;
				DataRow dr = businessLayer.getCustomerInvoiceByContract(CustomerId, ContractId);
				if(dr != null)
                {
					invoiceid = CF.longOf(dr["InvoiceId"]);
				}
				businessLayer.updateCustomerInvoice(ref invoiceid, 0L, CustomerId, ContractId, dateContract.Value, CF.CurrencyValue(txtAmount.Text), 0f, CF.CurrencyValue(lstTax.Text), 0f, CF.CurrencyValue(txtNetAmount.Text), "", ref dgItems, 0, "", ref ServiceInvoice);
			}
		}

		/// <summary>
		/// Saves the machine against CustomerId using the type, purchase date, brand, location,
		/// model, serial and duration fields. On success it adopts the returned id and stamp.
		/// </summary>
		private bool updateMachine()
		{
			using (BusinessLayer businessLayer = new BusinessLayer())
			{
				Dictionary<string, object> dictionary = null;
				// An empty table with the two columns UpdateMachines takes; no answer rows are
				// added here.
				DataTable machineAnswers = new DataTable();
				int num = CF.getIdFromListBox(lstMacType);
				machineAnswers.Columns.Add("QuestionId", typeof(int));
				machineAnswers.Columns.Add("Answer", typeof(string));
				// Returns false without a message when there is no customer id.
				if (CustomerId <= 0)
				{
					return false;
				}
				// The two dates after the purchase date are sent as the current time, unused text
				// arguments are empty strings, and txtDuration goes through CF.intOf.
				RESULTS rESULTS = businessLayer.UpdateMachines(mId, CustomerId, num, dtpPurchase.Value, DateTime.Now, DateTime.Now, "", "", "", "", "", "", machineAnswers, UpdatedMachine, ref dictionary, lstBrandName.Text, lstInstalledAt.Text, "", "", "", lstModelName.Text, txtSerialNum.Text, "", "", "", "", "", "", "", CF.intOf(txtDuration.Text));
				if (rESULTS != RESULTS.NOERRORS)
				{
					BusinessLayer.showMessageExclamation("Unable to save Machine data.");
				}
				else
				{
					// The ids are taken only when the dictionary has entries, and true is returned
					// either way.
					if (dictionary.Count > 0)
					{
						MachineId = CF.longOf(dictionary["machineid"]);
						mId = MachineId;
						UpdatedMachine = CF.dateTimeOf(dictionary["updated"]);
					}
					return true;
				}
			}
			return false;
		}
	}
}
