/*
 * Records material issued to a customer against a technician. On load the form fills its lookup
 * lists and builds the item grid. The customer toolbar runs a search through frmItemBrowser, and
 * fillCustomer loads the chosen customer into the labels and the agreement templates. The entry
 * fields above the grid edit one grid row at a time, the row whose index is in CurRow.
 * btnUpdateRow writes the fields into that row, and selecting a row copies it back into the
 * fields. Save hands the header values and the grid itself to updateMaterialTransIssue, and Find
 * reopens an issue through loadRecord.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;
using ServiceCentre.CrystalReport;

namespace ServiceCentre
{
    public partial class frmMaterialIssue : Form
    {
        /// <summary>
        /// Set to the raw search text when a customer search is by Asset ID or Dealer Name, and
        /// reset to empty at the start of every customer search.
        /// </summary>
        private string SearchBySerial = "";
        /// <summary>
        /// Holds the serial selection between openings of the serial picker. btnSerials_Click
        /// passes it in and reads it back, so it carries over between rows until the picker changes
        /// it.
        /// </summary>
        private string SelectedSerial = "";
        DateTime Updated;
        /// <summary>
        /// Index of the grid row that the entry fields edit. btnUpdateRow writes into it, showRow
        /// falls back to it for a negative index, and selection changes, row adds, Delete and
        /// clearAll reassign it.
        /// </summary>
        int CurRow;
        /// <summary>
        /// Branch of the loaded customer, compared with AppValues.BranchID to decide whether
        /// editCustomer is enabled.
        /// </summary>
        int CustomerBranch;
        /// <summary>
        /// Index of the most recent blank row added to the grid.
        /// </summary>
        int NewRow;
        /// <summary>
        /// Id of the issue transaction on screen, with 0 until saved or loaded. SaveRecord passes
        /// it by reference so a new id comes back, and Delete and Print read it.
        /// </summary>
        long RecordId;
        /// <summary>
        /// Set from each item's quantity in loadRecord, and exchanged with the serial picker's i
        /// field in btnSerials_Click.
        /// </summary>
        int m;//for edit 
        /// <summary>
        /// Technician id, taken from lstTech when the selection changes and read again from it on
        /// save.
        /// </summary>
        long TechId;
        bool addNew = false;
        /// <summary>
        /// Customer on the form, with 0 meaning none chosen; ValidateData refuses to save while it
        /// is 0.
        /// </summary>
        long CustomerId;
        string currentProdCode;
        /// <summary>
        /// Last customer row read by fillCustomer; showCustomerAdress reads its address, city,
        /// area, zone, landmark, email and CustCat columns.
        /// </summary>
        DataRow drCustomerDetail;
        /// <summary>
        /// Layout template with %%token%% placeholders and x/y/width/height positions. fillCustomer
        /// assigns a fresh copy before each substitution, because once a token is replaced a later
        /// Replace would find nothing to replace.
        /// </summary>
        string AgreementSnippet = @"
<root>
<text font='' size='' bold='' x='55' y='44' width='45' height='0'>%%contractno%%</text>
<text font='' size='' bold='' x='165' y='44' width='45' height='0'>%%Agreementdate%%</text>

<text font='' size='' bold='' x='55' y='54' width='150' height='18'>%%customername%%</text>
<text font='' size='' bold='' x='55' y='61' width='150' height='18'>%%customeraddress%% %%customercity%%</text>
<text font='' size='' bold='' x='50' y='71' width='45' height='0'>%%customerphone1%%</text>
<text font='' size='' bold='' x='115' y='71' width='45' height='0'>%%customermobile2%%</text>
<text font='' size='' bold='' x='168' y='71' width='45' height='0'>%%customerphone2%%</text>

<text font='' size='' bold='' x='115' y='81' width='45' height='0'>%%contractstart%%</text>
<text font='' size='' bold='' x='155' y='81' width='45' height='0'>%%contractend%%</text>

<text font='' size='' bold='' x='55' y='105' width='45' height='0'>%%macname%%</text>
<text font='' size='' bold='' x='110' y='105' width='45' height='0'>%%macmodel%%</text>
<text font='' size='' bold='' x='160' y='105' width='20' height='0'  align='right'>%%amount%%</text>

<text font='' size='' bold='' x='50' y='120' width='90' height='30'>SERVICE TAX @10% </text>
<text font='' size='' bold='' x='55' y='130' width='90' height='30'>CESS @3% ON SERVICE TAX</text>
<text font='' size='' bold='' x='160' y='120' width='20' height='0' align='right'>%%tax%%</text>
<text font='' size='' bold='' x='160' y='143' width='20' height='0' align='right'>%%netamount%%</text>

</root>
";
        /// <summary>
        /// Further agreement templates from CommonSnippets; fillCustomer reloads both from
        /// CommonSnippets before filling customer tokens.
        /// </summary>
        string AgreementSnippet2 = CommonSnippets.Agreement2;
        string AgreementSnippet3 = CommonSnippets.Agreement4;
        public frmMaterialIssue()
        {
            // Handlers are attached after InitializeComponent because the controls exist only once
            // it has run.
            InitializeComponent();
            lstSearchFields.SelectedIndexChanged += new EventHandler(lstSearchFields_SelectedIndexChanged);
            // Pressing Space in the serial count box opens serial number entry for the current
            // quantity.
            txtSerialCount.KeyUp += new KeyEventHandler(txtSerialCount_KeyUp);
            lstSearchFields.SelectedIndexChanged += new EventHandler(lstSearchFields_SelectedIndexChanged);
            // Lets the Delete key remove grid rows, since the grid itself has
            // AllowUserToDeleteRows off.
            dgItems.KeyDown += new KeyEventHandler(dgItems_KeyDown);         
        }

        /// <summary>
        /// Delete removes the current row only when it has a material name, so a blank entry row is
        /// never removed and its index is stored in NewRow instead. After a removal CurRow follows
        /// the new current row; if no row is left, CurRow keeps its old value.
        /// </summary>
        private void dgItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && dgItems.CurrentRow != null)
            {
                if (dgItems.CurrentRow.Cells["MatName"].Value != null)
                {
                    
                        dgItems.Rows.Remove(dgItems.CurrentRow);
                        if (dgItems.CurrentRow != null)
                            CurRow  = dgItems.CurrentRow.Index;
                    
                }
                else
                    NewRow = dgItems.CurrentRow.Index;
            }
        }

        /// <summary>
        /// Quantity must be above 0 before the dialog opens. If the dialog is not cancelled,
        /// quantity and serial count both become its MaxRows, and the serial text is stored in the
        /// hidden txtSerials box for btnUpdateRow to copy into the row.
        /// </summary>
        private void txtSerialCount_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                float qty = CF.CurrencyValue(txtQty.Text);
                if (qty > 0)
                {
                    frmSerialNumberEntry SerialForm = new frmSerialNumberEntry(CF.intOf(qty), txtSerials.Text, CF.getCodeFromListBox(lstMaterial), MaterialTrackingType.Technician, false, CustomerId);

                    SerialForm.ShowDialog();
                    if (!SerialForm.Cancelled)
                    {
                        txtQty.Text = SerialForm.MaxRows.ToString();
                        txtSerialCount.Text = txtQty.Text;
                        txtSerials.Text = SerialForm.Serials;

                    }
                }
            }
        }
        /// <summary>
        /// The rate lookup runs before the empty-text check, so txtRate is refreshed even when no
        /// material is chosen; currentProdCode is set only for a non-empty material.
        /// </summary>
        private void cboProduct_LostFocus(object sender, EventArgs e)
        {
            using (BusinessLayer BL = new BusinessLayer())
            {
                txtRate.Text = CF.CurrencyString(BL.getMaterialCost(CF.getCodeFromListBox(lstMaterial)));
            }
            if (lstMaterial.Text == "")
                return;
            currentProdCode = CF.getCodeFromListBox(lstMaterial);

        }
        private void frmMaterialIssue_Load(object sender, EventArgs e)
        {
            // Index 1 is Name. The constructor has already wired SelectedIndexChanged, so this
            // shows the free-text search box and hides the list filters.
            lstSearchFields.SelectedIndex = 1;   // Name
            // Must run before any customer is shown, because showCustomerAdress looks up the
            // profession text in lstProfession.
            loadFilterLists();
            // Edit stays off until loadRecord brings up an existing issue.
            Edit.Enabled = false;

            using (BusinessLayer BL = new BusinessLayer())
            {
                // Makes the material list editable with suggest-append over its own items, so a
                // material can be typed as well as picked.
                lstMaterial.DropDownStyle = ComboBoxStyle.DropDown;
                lstMaterial.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                lstMaterial.AutoCompleteSource = AutoCompleteSource.ListItems;
                DataTable dt = BL.getMaterialsDT();
                if (dt != null)
                {
                    // A leading blank item lets the material be cleared. Each material row's first
                    // two columns become a ListBoxValStr.
                    lstMaterial.Items.Add("");
                    foreach (DataRow R in dt.Rows)
                    {
                        lstMaterial.Items.Add(new ListBoxValStr(R[1].ToString(), R[0].ToString()));
                    }
                }

                // Technicians are added as ListBoxVal items, which is what lstTech yields for the
                // id lookups on save and in the serial picker.
                dt = BL.getTecniciansDT();
                if (dt != null)
                {
                    foreach (DataRow R in dt.Rows)
                    {
                        lstTech.Items.Add(new ListBoxVal(CF.stringOf(R[1]), CF.intOf(R[0])));
                    }
                }
                // The blank first unit is what clearAll selects through SelectedIndex 0 to show no
                // unit.
                lstUnit.Items.Add("");
                BL.fillComboBox("SELECT description From g_units (NOLOCK) Order by description", lstUnit);
            }
            setupGrid();
            DataTable dtGrid = new DataTable();

        }
        /// <summary>
        /// Builds the seven item columns once and adds one empty row as CurRow, so a row is always
        /// there for btnUpdateRow to fill. The Serials column is hidden but still holds the serial
        /// string that is saved with the grid.
        /// </summary>
        private void setupGrid()
        {
            dgItems.Rows.Clear();

            dgItems.Columns.Add("MatName", "MatName");
            dgItems.Columns.Add("MatCode", "MatCode");
            dgItems.Columns.Add("Unit", "Unit");
            dgItems.Columns.Add("Qty", "Qty");
            dgItems.Columns.Add("Serials", "Serials");
            dgItems.Columns.Add("SerialsCount", "SerialsCount");
            dgItems.Columns.Add("Remarks", "Remarks");
            
            // Column widths follow the widths of the entry controls in the header strip, so each
            // cell sits under the field that edits it.
            dgItems.Columns["MatName"].Width = lstMaterial.Width - 2;
            dgItems.Columns["MatCode"].Width = txtMatCode.Width - 1;
            dgItems.Columns["Unit"].Width = lstUnit.Width - 1;
            dgItems.Columns["Qty"].Width = txtQty.Width -1;
            dgItems.Columns["SerialsCount"].Width = txtSerialCount.Width-1;
            dgItems.Columns["Remarks"].Width = txtRemarks.Width + 10;
            dgItems.Columns["Serials"].Visible = false;
 
            dgItems.Columns["MatName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["MatCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["SerialsCount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Remarks"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            CurRow = dgItems.Rows.Add();
        }
        /// <summary>
        /// Copies one grid row into the entry fields; a negative index means CurRow. The material
        /// text is set before the code, so if it fires lstMaterial_SelectedIndexChanged, the
        /// MatCode written next from the grid still wins.
        /// </summary>
        private void showRow(int i)
        {
            if (i < 0)
                i = CurRow;
            if (dgItems["MatName", i].Value != null)
                lstMaterial.Text = dgItems["MatName", i].Value.ToString();
            else
                lstMaterial.Text = "";
            txtMatCode.Text = CF.stringOf(dgItems["MatCode", i].Value);
            txtQty.Text = CF.CurrencyString(dgItems["Qty", i].Value);
            txtSerials.Text = CF.stringOf(dgItems["Serials", i].Value);
            txtSerialCount.Text = CF.stringOf(dgItems["SerialsCount", i].Value);
            txtRemarks.Text = CF.stringOf(dgItems["Remarks", i].Value);
            lstUnit.Text = CF.stringOf(dgItems["Unit", i].Value);
        }
        /// <summary>
        /// Hides every search input, then shows only the one for the chosen field. Free-text fields
        /// use txtSearchText, and Area, Zone and Profession use their drop-downs, whose ids
        /// CustomerSearch_Click_1 reads.
        /// </summary>
        private void lstSearchFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            lstArea.Visible = false;
            lstZone.Visible = false;
            lstProfession.Visible = false;
            txtSearchText.Visible = false;
            switch (lstSearchFields.SelectedItem.ToString().ToUpper())
            {
                case "NAME":
                case "PHONES":
                case "ADDRESS":
                case "CITY":
                case "CUSTOMERID":
                case "JOBID":
                case "DEALER NAME":
                case "ASSET ID":
               
                    txtSearchText.Visible = true;
                    break;
                    
                    
                case "AREA":
                    lstArea.Visible = true;
                    break;
                case "ZONE":
                    lstZone.Visible = true;
                    break;
                case "PROFESSION":
                    lstProfession.Visible = true;
                    break;

            }
        }
        /// <summary>
        /// Fills the Profession, Area and Zone filter lists from the business layer. Area and Zone
        /// are cleared before filling and only when their getter returns true; Profession is filled
        /// whenever a table comes back.
        /// </summary>
        private void loadFilterLists()
        {
            using (BusinessLayer BL = new BusinessLayer())
            {
                DataSet ds = new DataSet();
                BL.getCustCategory(ref ds);
                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        lstProfession.Items.Add(new ListBoxVal(dr["Description"].ToString(), CF.intOf(dr["code"])));
                    }
                }
                ds = new DataSet();
                if (BL.getArea(ref ds))
                {
                    lstArea.Items.Clear();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        lstArea.Items.Add(new ListBoxVal(dr["Description"].ToString(), CF.intOf(dr["COde"])));
                    }
                }
                ds = new DataSet();
                if (BL.getZone(ref ds))
                {
                    lstZone.Items.Clear();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        lstZone.Items.Add(new ListBoxVal(dr["Description"].ToString(), CF.intOf(dr["code"])));
                    }
                }
            }
        }
        /// <summary>
        /// Add and Edit are enabled first, then the matching case adjusts the rest. The command is
        /// upper-cased, so callers passing "new" or "Record" still match; a command with no case
        /// leaves only those two enables.
        /// </summary>
        public void ResetButtons(string cmd)
        {

            Add.Enabled = true;
            Edit.Enabled = true;

            switch (cmd.ToUpper())
            {
                case "LOAD":
                    // Whether Add stays enabled comes from BusinessLayer.buttonControl for this
                    // button's name.
                    Add.Enabled = BusinessLayer.buttonControl(Add.Name, true);


                    break;
                case "NEW":
                    // After a save, both panels are locked until Add or Edit opens them again.
                    panel1.Enabled = false;
                    panel2.Enabled = false;
                    Find.Enabled = true;
                    break;
                case "ADD":
                    Save.Enabled = true;
                    panel1.Enabled = true;
                    // clearAll already leaves one empty row, so after ADD the grid has two rows
                    // and CurRow points to the second.
                    clearAll();
                    addNew = true;
                    NewRow = dgItems.Rows.Add();
                    CurRow = NewRow;
                    break;
                case "SAVE":
                    Save.Enabled = false;
                    // A SAVE command closes the form.
                    this.Close();
                    break;
                case "EDIT":
                    Edit.Enabled = false;
                    Save.Enabled = true;
                    panel1.Enabled = true;
                    addNew = false;
                    break;
                case "RECORD":
                    addNew = false;
                    Edit.Enabled = true;
                    Add.Enabled = true;
                    Save.Enabled = false;
                    break;
            }
        }
        /// <summary>
        /// Resets the header, customer and transaction fields and leaves the grid with a single
        /// empty row at index 0. The material, code, remarks and serial entry fields, the
        /// technician and the reason keep their values.
        /// </summary>
        private void clearAll()
        {
            txtRef.Text = "";
            dtpPurDate.Value = DateTime.Now;
            txtTransId.Text = "";
            txtTotal.Text = "0.00";
            lstUnit.SelectedIndex = 0;
            txtQty.Text = "";
            txtSerialCount.Text = "";
            lblAddress.Text = "";
            lblContact.Text = "";
            lblContacts.Text = "";
            lblCustId.Text = "";
            lblName.Text = "";
            txtSearchText.Text = "";
            CustomerId = 0;
            txtIndentNo.Text = "";
            txtDCNumber.Text = "";
            RecordId = 0;
            NewRow = 0;
            CurRow = 0;
            dgItems.Rows.Clear();
            dgItems.Rows.Add();
        }
        /// <summary>
        /// Splits on commas and passes each trimmed part through CF.longOf. The results are
        /// rejoined as long values, so the IN list that CustomerSearch_Click_1 builds holds numbers
        /// only.
        /// </summary>
        private string toIdList(string text)
        {
            List<string> ids = new List<string>();
            foreach (string part in text.Split(','))
                ids.Add(CF.longOf(part.Trim()).ToString());
            return string.Join(",", ids.ToArray());
        }
        /// <summary>
        /// Runs from the Search button and, by the designer wiring, whenever the form is entered.
        /// It builds a WHERE clause from the chosen field, lists matching customers in
        /// frmItemBrowser and loads the one picked. The method returns early, with no browser, when
        /// no clause is built.
        /// </summary>
        private void CustomerSearch_Click_1(object sender, EventArgs e)
        {
            string WhereStr = "";
            string strSQL = "";
            string srchstr = txtSearchText.Text.Trim();
            string option = lstSearchFields.Text.ToUpper();
            SearchBySerial = "";
            // Asset ID and Dealer Name searches first map machines to customer ids. For example,
            // machines owned by customers 15 and 27 give "0,15,27" and switch the option to
            // CUSTOMERID. If no machine matches, the option is left unchanged, no case below
            // handles it, and the search ends.
            if ((option == "ASSET ID" && srchstr != "") || (option == "DEALER NAME" && srchstr != ""))
            {
                SearchBySerial = srchstr;
                using (BusinessLayer BL = new BusinessLayer())
                {
                    if (option == "ASSET ID")
                    {
                        DataTable dt = BL.fillDataTable("SELECT CustomerID from Machines (nolock) where SerialNum='" + srchstr.Replace("'", "''") + "'");
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            srchstr = "0";
                            foreach (DataRow dmatch in dt.Rows)
                            {
                                srchstr = srchstr + "," + CF.longOf(dmatch[0]);
                            }
                            option = "CUSTOMERID";
                        }
                    }
                    else if (option == "DEALER NAME")
                    {
                        DataTable dt = BL.fillDataTable("SELECT CustomerID from Machines (nolock) where DealerName='" + srchstr.Replace("'", "''") + "'");
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            srchstr = "0";
                            foreach (DataRow dmatch in dt.Rows)
                            {
                                srchstr = srchstr + "," + CF.longOf(dmatch[0]);
                            }
                            option = "CUSTOMERID";
                        }
                    }
                }
            }

            // Single quotes are doubled for the text cases that embed the search string in a
            // literal. Area, Zone and Profession take ids from their drop-downs instead.
            string safeText = srchstr.Replace("'", "''");
            strSQL = "SELECT custcode as CustomerId,CustomerName,Address,area,mobile1,mobile2,phone1,phone2,city, zone ";
            switch (option)
            {
                case "PHONES":
                    WhereStr = "mobile1 like '%" + safeText + "%' or mobile2 like '%" + safeText + "%' or phone1 like '%" + safeText + "%' or phone2 like '%" + safeText + "%'";
                    break;
                case "NAME":
                    WhereStr = " CustomerName like '" + safeText + "%' or contactperson like '" + safeText + "%'";
                    break;
                case "AREA":
                    WhereStr = "c.areacode =" + CF.getIdFromListBox(lstArea);
                    break;
                case "ZONE":
                    WhereStr = "c.zOnecode =" + CF.getIdFromListBox(lstZone);
                    break;
                case "ADDRESS":
                    WhereStr = " address like '%" + safeText + "%'";
                    break;
                case "CITY":
                    WhereStr = "city like '%" + safeText + "%'";
                    break;
                case "CUSTOMERID":
                    WhereStr = "custcode IN (" + toIdList(srchstr) + ") ";
                    break;
                case "PROFESSION":
                    WhereStr = "c.CustCat =" + CF.getIdFromListBox(lstProfession);
                    break;
                // A job with no customer yields "1=2", which matches no row, so the browser opens
                // empty rather than the search being dropped.
                case "JOBID":
                    DataRow dr;
                    BusinessLayer BL = new BusinessLayer();
                    dr = BL.getCustomerByJob(CF.longOf(srchstr));
                    if (dr != null)
                    {
                        WhereStr = "c.custCode= " + CF.stringOf(dr["CustCode"]);
                    }
                    else
                    {
                        WhereStr = "1=2";
                    }
                    BL = null;
                    break;
            }
            // Empty here means the option matched no case, for example a blank selection or an
            // asset search that found nothing.
            if (WhereStr == "")
                return;

            // Area and Zone are left-joined so customers with no area or zone are still listed.
            strSQL = strSQL + " FROM Customer c(nolock)  LEFT JOIN Area a(nolock) on a.areacode=c.areaCode  " +
                                "LEFT JOIN Zone z(nolock) on z.ZoneCode=c.ZoneCode  WHERE " + WhereStr;
            frmItemBrowser itemBrowser = new frmItemBrowser(strSQL);
            itemBrowser.Text = "Customer Browser";
            itemBrowser.ShowDialog();

            // An empty selection from the browser means it was closed without a choice.
            if (itemBrowser.SelectedValue1 == null || itemBrowser.SelectedValue1.ToString() == "")
                return;   // cancel in form
            CustomerId = CF.longOf(itemBrowser.SelectedValue1.ToString());
            fillCustomer();
        }
        /// <summary>
        /// Loads the customer in CustomerId. If none is found, nothing on the form changes. Each
        /// time, it restores the templates, fills phone tokens, stores the row and then lets
        /// showCustomerAdress add the name and address tokens; it ends by calling ResetButtons.
        /// </summary>
        private void fillCustomer()
        {
            DataRow dr=null;
            using (BusinessLayer BL = new BusinessLayer())
            {
                dr = BL.getCustomer(CustomerId);
            }
            if (dr != null)
            {
                CustomerBranch = CF.intOf(dr["BranchId"]);
                // Editing a customer is allowed only when the customer belongs to the current
                // branch.
                if (CustomerBranch == AppValues.BranchID)
                    editCustomer.Enabled = true;
                else
                    editCustomer.Enabled = false;

                // A fresh template, so tokens filled for an earlier customer do not stop this
                // customer's values from being substituted.
                AgreementSnippet = @"
<root>
<text font='' size='' bold='' x='55' y='44' width='45' height='0'>%%contractno%%</text>
<text font='' size='' bold='' x='165' y='44' width='45' height='0'>%%Agreementdate%%</text>

<text font='' size='' bold='' x='55' y='54' width='150' height='18'>%%customername%%</text>
<text font='' size='' bold='' x='55' y='61' width='150' height='18'>%%customeraddress%% %%customercity%%</text>
<text font='' size='' bold='' x='50' y='71' width='45' height='0'>%%customerphone1%%</text>
<text font='' size='' bold='' x='115' y='71' width='45' height='0'>%%customermobile2%%</text>
<text font='' size='' bold='' x='168' y='71' width='45' height='0'>%%customerphone2%%</text>

<text font='' size='' bold='' x='115' y='81' width='45' height='0'>%%contractstart%%</text>
<text font='' size='' bold='' x='155' y='81' width='45' height='0'>%%contractend%%</text>

<text font='' size='' bold='' x='55' y='105' width='45' height='0'>%%macname%%</text>
<text font='' size='' bold='' x='110' y='105' width='45' height='0'>%%macmodel%%</text>
<text font='' size='' bold='' x='160' y='105' width='20' height='0'  align='right'>%%amount%%</text>

<text font='' size='' bold='' x='50' y='120' width='90' height='30'>SERVICE TAX @10% </text>
<text font='' size='' bold='' x='55' y='130' width='90' height='30'>CESS @3% ON SERVICE TAX</text>
<text font='' size='' bold='' x='160' y='120' width='20' height='0' align='right'>%%tax%%</text>
<text font='' size='' bold='' x='160' y='143' width='20' height='0' align='right'>%%netamount%%</text>

</root>
";
                AgreementSnippet3 = CommonSnippets.Agreement4;
                AgreementSnippet2 = CommonSnippets.Agreement2;
                lblCustId.Text = CF.stringOf(dr["CustCode"]);
                lblName.Text = CF.stringOf(dr["CustomerName"]);
                lblContact.Text = CF.stringOf(dr["ContactPerson"]);
                // phone1 is shown as PHONES and phone2 as FAX; the mobiles follow on a second
                // line.
                lblContacts.Text = "PHONES : " + CF.stringOf(dr["phone1"]) + " , FAX : " +
                                        CF.stringOf(dr["phone2"]) + "\n";
                lblContacts.Text = lblContacts.Text + "MOBILES : " + CF.stringOf(dr["mobile1"]) +
                                        " , Mobile 2 : " + CF.stringOf(dr["mobile2"]) + "\n";

                AgreementSnippet = AgreementSnippet.Replace("%%customerphone1%%", CF.stringOf(dr["phone1"]));
                AgreementSnippet = AgreementSnippet.Replace("%%customerphone2%%", CF.stringOf(dr["phone2"]));
                AgreementSnippet = AgreementSnippet.Replace("%%customermobile2%%", CF.stringOf(dr["mobile2"]));
                AgreementSnippet2 = AgreementSnippet2.Replace("%%customerphone1%%", CF.stringOf(dr["phone1"]));
                AgreementSnippet3 = CommonSnippets.Agreement4;
                AgreementSnippet3 = AgreementSnippet3.Replace("%%customerphone1%%", CF.stringOf(dr["phone1"]));
                // Has to be stored before showCustomerAdress, which reads it.
                drCustomerDetail = dr;
                CustomerId = CF.longOf(lblCustId.Text);
                showCustomerAdress();
                // LOADCUSTOMER matches no case in ResetButtons, so only Add and Edit are
                // re-enabled.
                ResetButtons("LOADCUSTOMER");
            }
        }
        /// <summary>
        /// Fills the name, address, city and company tokens in all three templates and builds the
        /// address label. The profession line looks up CustCat in lstProfession, so it relies on
        /// loadFilterLists having filled that list.
        /// </summary>
        private void showCustomerAdress()
        {
            DataRow dr = drCustomerDetail;
            if (dr == null)
                return;
            AgreementSnippet = AgreementSnippet.Replace("%%customername%%", lblName.Text);
            AgreementSnippet = AgreementSnippet.Replace("%%customeraddress%%", CF.stringOf(dr["address"]));
            AgreementSnippet = AgreementSnippet.Replace("%%customercity%%", CF.stringOf(dr["city"]));

            AgreementSnippet3 = AgreementSnippet3.Replace("%%customername%%", lblName.Text);
            AgreementSnippet3 = AgreementSnippet3.Replace("%%customeraddress%%", CF.stringOf(dr["address"]));
            AgreementSnippet3 = AgreementSnippet3.Replace("%%customercity%%", CF.stringOf(dr["city"]));

            AgreementSnippet2 = AgreementSnippet2.Replace("%%customername%%", lblName.Text);
            AgreementSnippet2 = AgreementSnippet2.Replace("%%customeraddress%%", CF.stringOf(dr["address"]));
            AgreementSnippet2 = AgreementSnippet2.Replace("%%customercity%%", CF.stringOf(dr["city"]));

            AgreementSnippet2 = AgreementSnippet2.Replace("%%companyname%%", AppValues.CompanyName);
            AgreementSnippet3 = AgreementSnippet3.Replace("%%companyname%%", AppValues.CompanyName);

            lblAddress.Text = "ADDRESS : " + CF.stringOf(dr["address"]) + "\n";
            lblAddress.Text = lblAddress.Text + "CITY : " + CF.stringOf(dr["city"]) + "\n";
            lblAddress.Text = lblAddress.Text + "AREA : " + CF.stringOf(dr["area"]) + "   ZONE : "
                            + CF.stringOf(dr["zone"]) + "\n";
            lblAddress.Text = lblAddress.Text + "Landmark : " + CF.stringOf(dr["landmark"]);
            lblAddress.Text = lblAddress.Text + "\nEMAIL : " + CF.stringOf(dr["email"]);
            lblAddress.Text = lblAddress.Text + "\nRelegion : " + CF.getValueFromListBox(lstProfession, CF.intOf(dr["CustCat"]));
        }
        /// <summary>
        /// Opens the customer form modally; a customer added there is not selected here
        /// automatically.
        /// </summary>
        private void AddCustomer_Click(object sender, EventArgs e)
        {
            frmCustomer CF = new frmCustomer();
            CF.ShowDialog();
        }

        /// <summary>
        /// After the customer form closes, the refresh reloads the same CustomerId so edits show at
        /// once.
        /// </summary>
        private void editCustomer_Click(object sender, EventArgs e)
        {
            frmCustomer CF = new frmCustomer(CustomerId);
            CF.ShowDialog();
            toolStripRefresh_Click(sender, e);
        }

        private void toolStripRefresh_Click(object sender, EventArgs e)
        {
            fillCustomer();
        }
        /// <summary>
        /// Writes the entry fields into row CurRow once validateRow passes. If that row is the last
        /// one, a new blank row is added, selected and shown, so the grid always ends with an entry
        /// row. Editing row 0 of rows 0 to 2 adds nothing, while updating row 2 adds row 3.
        /// </summary>
        private void btnUpdateRow_Click(object sender, EventArgs e)
        {
            if (!validateRow())
                return;
            dgItems["MatName", CurRow].Value = lstMaterial.SelectedItem.ToString();
            dgItems["MatCode", CurRow].Value = CF.stringOf(txtMatCode.Text);
            dgItems["Qty", CurRow].Value = CF.CurrencyString(txtQty.Text);
            // Replaces the MatCode taken from txtMatCode with the code from the material list, so
            // the list selection decides the stored code.
            dgItems["MatCode", CurRow].Value = CF.getCodeFromListBox(lstMaterial); ;
            dgItems["Unit", CurRow].Value = CF.stringOf(lstUnit.Text);
            dgItems["Serials", CurRow].Value = txtSerials.Text;
            dgItems["SerialsCount", CurRow].Value = txtSerialCount.Text;
            dgItems["Remarks", CurRow].Value = txtRemarks.Text;
            if ((dgItems.Rows.Count - 1) == CurRow)
            {
                NewRow = dgItems.Rows.Add();
                dgItems.Rows[NewRow].Selected = true;
                CurRow = NewRow;
                showRow(CurRow);
                lstMaterial.Focus();
            }
            dototal();
            lstMaterial.Focus();
        }
        /// <summary>
        /// Checks in order: a material is chosen, no other row holds the same material name, the
        /// quantity is above 0, and enough stock exists. A stock shortfall only asks for
        /// confirmation; answering No rejects the row.
        /// </summary>
        private bool validateRow()
        {
            bool ret = true;
            if (lstMaterial.SelectedIndex < 0)
            {
                BusinessLayer.showMessageExclamation("Select Material....");
                lstMaterial.Focus();
                return false;
            }
            int i = 0;
            // The loop stops at the first other row with the same name, so i below RowCount means
            // a duplicate was found. The row being edited is skipped, so resaving it with its own
            // material passes.
            for (; i < dgItems.RowCount; i++)
            {
                if (dgItems["MatName", i].Value != null)
                    if (CurRow != i)
                        if (dgItems["MatName", i].Value.ToString() == lstMaterial.Text.Trim())
                            break;
            }
            if (i < dgItems.RowCount)
            {
                BusinessLayer.showMessageExclamation("Material already selected.....");
                lstMaterial.Focus();
                return false;
            }
            if (CF.CurrencyValue(txtQty.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Quantity should not be 0....");
                txtQty.Focus();
                return false;
            }

            using (BusinessLayer BL = new BusinessLayer())
            {
                if (BL.getMaterialQtyInStore(CF.getCodeFromListBox(lstMaterial)) < CF.intOf(txtQty.Text))
                {

                    // Yes keeps ret true, so an issue larger than the stock can still be entered.
                    if (DialogResult.No == MessageBox.Show(this, "Material Out of Stock, Are you sure to continue.", "Confirm", MessageBoxButtons.YesNo))
                    {
                        txtQty.Focus();
                        ret = false;

                    }
                }
            }
            return ret;
        }
        private void Add_Click(object sender, EventArgs e)
        {

            // Clears the form and unlocks both panels; the Save button's state is left as it is.
            clearAll();
            panel1.Enabled = true;
            panel2.Enabled = true;
        }
        private void Edit_Click(object sender, EventArgs e)
        {
            panel1.Enabled = true;
            panel2.Enabled = true;
            Save.Enabled = true;
            Edit.Enabled = false;
            // A loaded record has no blank entry row, so one is added and made current for new
            // lines.
            CurRow = dgItems.Rows.Add();
        }
        private void Save_Click(object sender, EventArgs e)
        {
            // Order: validation, then the user's confirmation, then the write.
            if (!ValidateData())
                return;
            if (!BusinessLayer.confirmSave())
                return;
            SaveRecord();
        }
        private void Delete_Click(object sender, EventArgs e)
        {
            using (BusinessLayer BL = new BusinessLayer())
            {
                // Only Yes deletes; No and Cancel both do nothing.
                if (DialogResult.Yes == MessageBox.Show("Are you sure to delete This Details\n "
                    , "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                {
                    // The form is cleared only when the delete reports success.
                    if (BL.deleteMatIssue(CustomerId, RecordId))
                        clearAll();
                }
            }
        }
        /// <summary>
        /// Checks only that a customer is chosen; items and technician are not checked here.
        /// </summary>
        private bool ValidateData()
        {
            bool ret = true;
            if (CustomerId == 0)
            {
                BusinessLayer.showMessageExclamation("Customer Name must be selected....");
                txtSearchText.Focus();
                return false;
            }

            return ret;
        }
        /// <summary>
        /// Packs the customer, date and total into MasterData and passes the grid itself as the
        /// item list. RecordId comes back by reference, so a new issue gets its id. An update error
        /// or a change by another user shows a message and leaves the form as it was.
        /// </summary>
        private void SaveRecord()
        {
            MasterData MData = new MasterData();
            using (BusinessLayer BL = new BusinessLayer())
            {
                MData.CusCode = CustomerId;

                MData.trDate = dtpPurDate.Value;
                // Read from the list again at save time, whatever the last selection event stored.
                TechId = CF.getIdFromListBox(lstTech);
                MData.Total = CF.CurrencyValue(txtTotal.Text);
                RESULTS result = BL.updateMaterialTransIssue(ref RecordId,  MData, dgItems, Updated, TechId,"Issue",txtRef.Text,txtReason.Text, txtDCNumber.Text,
                    txtIndentNo.Text);
                if (result == RESULTS.INSERTORUPDATEERROR)
                {
                   BusinessLayer.showMessageExclamation("Unable to update record..");
                }
                else if (result == RESULTS.CHANGEDBYOTHERUSER)
                {
                   BusinessLayer.showMessageExclamation("Selected record is already changed by other user.");
                }
                else
                {
                    if(RecordId>0)
                        txtTransId.Text = RecordId.ToString();
                    // Locks both panels once the save succeeds.
                    ResetButtons("new");
                }
            }
        }
        /// <summary>
        /// Recomputes txtTotal from the grid after each row update. The box is hidden, but its text
        /// is what SaveRecord sends as MData.Total.
        /// </summary>
        private void dototal()
        {
            int r = 0;
            float sum = 0.0f;
            float qty=0.0f;
            float rate = 0.0f;
            for (r = 0; r < dgItems.Rows.Count; r++)
            {
                qty = CF.CurrencyValue(dgItems["Qty", r].Value);
                sum += qty * rate;
            }
            txtTotal.Text = CF.CurrencyString(sum);
        }
        private void Find_Click(object sender, EventArgs e)
        {
            string strSQL = "";
            // Lists issue transactions only (TranType 1), oldest first. The inner join hides
            // transactions with no matching customer.
            strSQL = "SELECT TranId AS [Issue Id],TranDate AS [Date],Cus.CustomerName as CustomerName FROM MaterialTrans mt(NOLOCK)" +
                       " INNER JOIN Customer Cus(nolock) on mt.CustomerId=Cus.CustCode" +
                         " WHERE TranType = 1 order by TranDate ";
            frmItemBrowser itemBrowser = new frmItemBrowser(strSQL);
            itemBrowser.ShowDialog();

            if (itemBrowser.SelectedValue1 == null || itemBrowser.SelectedValue1.ToString() == "")
                return;   // cancel in form
            loadRecord(CF.longOf(itemBrowser.SelectedValue1));

        }
        /// <summary>
        /// Reloads one issue. The header comes from the first row of dt and the items from dtTrans,
        /// one grid row each. The grid is rebuilt without a trailing blank row, which Edit_Click
        /// adds later. The form ends locked, with Save off until Edit is pressed.
        /// </summary>
        private void loadRecord(long TranId)
        {
            clearAll();
            using (BusinessLayer BL = new BusinessLayer())
            {
                DataTable dt = new DataTable();
                DataTable dtTrans = new DataTable();

                if (BL.getMaterialTrans(TranId, ref dt, ref dtTrans))
                {
                    if (dt.Rows.Count > 0)
                    {
                        RecordId = TranId;
                        txtTransId.Text = RecordId.ToString();
                        // Dates and amounts are restored before fillCustomer, which uses the
                        // CustomerId set here.
                        dtpPurDate.Value = CF.dateTimeOf(dt.Rows[0]["TranDate"]);
                        CustomerId = CF.longOf(dt.Rows[0]["CustomerId"]);
                        txtTotal.Text = CF.CurrencyString(dt.Rows[0]["Amount"]);
                        txtRef.Text = CF.sqlStringOf(dt.Rows[0]["Reference"]);
                        txtReason.Text = CF.sqlStringOf(dt.Rows[0]["Reason"]);
                        txtDCNumber.Text = CF.sqlStringOf(dt.Rows[0]["DCNumber"]);
                        long i = CF.longOf(dt.Rows[0]["TechId"]);
                        // The technician is restored by name: the employee's name is set as the
                        // list text rather than by id.
                        string Techquery = "select EmpName from Employee where EmpId="+i;
                        DataRow dr = BL.fillDataRow(Techquery);
                        if (dr != null)
                        {
                            lstTech.Text = CF.stringOf(dr["EmpName"]);
                        }
                       
                        fillCustomer();
                        dgItems.Rows.Clear();
                        foreach (DataRow drItem in dtTrans.Rows)
                        {
                            CurRow = dgItems.Rows.Add();
                            dgItems["MatName", CurRow].Value = BL.getMaterialName(CF.stringOf(drItem["MatCode"]));
                            dgItems["MatCode", CurRow].Value = CF.stringOf(drItem["MatCode"]);
                            dgItems["Unit", CurRow].Value = CF.stringOf(drItem["Unit"]);
                            dgItems["Qty", CurRow].Value = CF.CurrencyString(drItem["QtyOut"]);
                            float qty = CF.CurrencyValue(drItem["QtyOut"]);
                            dgItems["Remarks", CurRow].Value = CF.stringOf(drItem["Remarks"]);
                            // Joins the item's distinct serials with FOR XML PATH, each prefixed
                            // with '|'. SUBSTRING from position 2 drops the leading bar and keeps
                            // at most 1000 characters. For example, serials A1 and B2 give
                            // "|A1|B2" and then "A1|B2".
                            string query = "select  substring((select DISTINCT '|'+MatSerial AS [text()] from MaterialTrack where MatCode='" + CF.stringOf(drItem["matcode"]).Replace("'", "''") + "'  and  TransId=" + RecordId + "For XML PATH ('')), 2, 1000) as Serials";
                            DataRow drs = BL.fillDataRow(query);
                            if (drItem != null)
                            {
                                dgItems["Serials", CurRow].Value = CF.stringOf(drs["Serials"]);
                                dgItems["SerialsCount", CurRow].Value = CF.sqlStringOf(qty);                                
                                // Holds each item's quantity in turn, so after the loop it holds
                                // the last item's.
                                m = CF.intOf(qty);
                            }
                        }
                    }
                }
            }
            addNew = false;
            panel1.Enabled = false;
            panel2.Enabled = false;
            Edit.Enabled = true;
            ResetButtons("Record");
        }

        private void toolStripRefresh_Click_1(object sender, EventArgs e)
        {
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void toolStrip2_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        private void SupplierSearch_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Keeps TechId in step with the technician list.
        /// </summary>
        private void lstTech_SelectedIndexChanged(object sender, EventArgs e)
        {
            TechId = CF.getIdFromListBox(lstTech);
        }

        /// <summary>
        /// Runs the header and detail procedures for RecordId into rptDataSet, binds it to rptDC
        /// and shows the report in a non-modal viewer. Any exception in these steps is reported in
        /// a message box.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string HeaderQuery = "";
                string DetailQuery = "";

                HeaderQuery = "P_Materials_Header  " + RecordId;
                DetailQuery = "P_Materials_Detail " + RecordId;

                rptDataSet rDS = new rptDataSet();
                rptDC rpt;
                using (BusinessLayer BL = new BusinessLayer())
                {
                    BL.fillDataSet_ForMultipleTablesNew(HeaderQuery, DetailQuery, "P_Materials_Header", "P_Materials_Detail", ref rDS);
                    rpt = new rptDC();
                    rpt.SetDataSource(rDS);                 
                }
                CrystalReportViewerNewForm frm = new CrystalReportViewerNewForm();
                frm.crystalReportViewer.DisplayGroupTree = false;
                frm.crystalReportViewer.ReportSource = rpt;
                frm.Show();
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); }
        }

        /// <summary>
        /// Refreshes the hidden rate from the material's cost when the list loses focus.
        /// </summary>
        private void lstMaterial_LostFocus(object sender, EventArgs e)
        {
            using (BusinessLayer BL = new BusinessLayer())
            {
                txtRate.Text = CF.CurrencyString(BL.getMaterialCost(CF.getCodeFromListBox(lstMaterial)));
            }
        }

        /// <summary>
        /// Looks up the chosen material's sale rate and code. The blank item is skipped, and a code
        /// with no match leaves both fields unchanged.
        /// </summary>
        private void lstMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstMaterial.Text != "")
            {
                using (BusinessLayer BL = new BusinessLayer())
                {
                    string qry = "";
                    // Quotes in the code are doubled because it is embedded in a string literal.
                    qry = " select MatCode,SaleRate from Materials where MatCode= '" + CF.getCodeFromListBox(lstMaterial).Replace("'", "''") + "'";
                    DataRow dr = BL.fillDataRow(qry);
                    if (dr != null)
                    {
                        txtRate.Text = CF.CurrencyString(dr["SaleRate"]);
                        txtMatCode.Text = CF.stringOf(dr["MatCode"]);
                    }
                }
            }
        }
 
        /// <summary>
        /// Keeps CurRow on the selected row and shows it in the entry fields. It also runs when
        /// btnUpdateRow selects the new blank row, which is why the fields clear after an update.
        /// </summary>
        private void dgItems_SelectionChanged(object sender, EventArgs e)
        {
            if (dgItems.CurrentRow == null)
                return;
            CurRow = dgItems.CurrentRow.Index;
            showRow(CurRow);
        }
        /// <summary>
        /// A technician must be chosen first, because the picker lists serials for that technician.
        /// The previous selection and m go in and are read back after the dialog. The serial text
        /// and count are then updated even if the picker was closed without changes.
        /// </summary>
        private void btnSerials_Click(object sender, EventArgs e)
        {
            if (lstTech.Text != "")
            {
                frmSerialSelectForInvoice SerialForm = new frmSerialSelectForInvoice(CF.getCodeFromListBox(lstMaterial) , "issue",CF.getIdFromListBox(lstTech),false);
           
                SerialForm.SelectedSerial = SelectedSerial;
                SerialForm.i = m;
                SerialForm.ShowDialog();
                m = SerialForm.i;
                SelectedSerial=SerialForm.SelectedSerial;
                txtSerials.Text = SelectedSerial;
                txtSerialCount.Text=CF.CurrencyValue(m).ToString();
            }
            else
            {
                BusinessLayer.showMessageExclamation("Pleace Select the Techniciant");
            }
        }
        }
    }
