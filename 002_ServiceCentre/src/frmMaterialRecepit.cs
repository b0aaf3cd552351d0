/*
 * A Windows Forms screen for recording a material receipt against a customer and a technician. The
 * user first finds a customer through the search toolbar, which fills the customer labels and
 * fills placeholders in three agreement layout strings. Material lines are entered in the editor
 * row above the grid and pushed into the read-only grid with the update button. Save hands the
 * customer, date, technician and grid to the business layer. Find reloads a stored transaction
 * into the same fields and grid. The grid rows are tracked through two shared indexes, CurRow for
 * the row being edited and NewRow for the blank entry row, which most grid handlers read or
 * adjust.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.IO.Ports;
using ServiceCentre.Properties;
using System.Data;
using System.Drawing.Printing;
using Microsoft.Win32;

namespace ServiceCentre
{
    /// <summary>
    /// The form keeps one receipt in memory at a time: a header held in CustomerId, RecordId and
    /// TechId, and lines held in dgItems, whose cells are the only store of line data that
    /// SaveRecord passes on.
    /// </summary>
    public class frmMaterialRecepit : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set true when a new receipt is started and false when editing or after a record is
        /// loaded.
        /// </summary>
        bool addNew = true;
        /// <summary>
        /// Zero means no customer is chosen, and ValidateData refuses to save in that state.
        /// </summary>
        private long CustomerId = 0;
        /// <summary>
        /// Passed unchanged to updateMaterialTransIssue together with the record, which can answer
        /// CHANGEDBYOTHERUSER.
        /// </summary>
        private DateTime Updated;
        /// <summary>
        /// The customer row last read by fillCustomer, which showCustomerAdress reads for address,
        /// city, area, zone, landmark, email and category.
        /// </summary>
        private DataRow drCustomerDetail;
        /// <summary>
        /// CurRow is the grid index that the editor fields write into, and CustomerBranch is the
        /// customer's branch, compared with AppValues.BranchID to enable customer editing.
        /// </summary>
        private int CurRow, CustomerBranch;
        /// <summary>
        /// SearchBySerial keeps the asset or dealer text of the last such search, and
        /// SelectedSerial carries the serial selection into and out of the serial picker.
        /// </summary>
        private string SearchBySerial = "", SelectedSerial = "";

        /// <summary>
        /// Layout of positioned text elements with %%name%% placeholders; fillCustomer rebuilds it
        /// from this same text before each customer, because Replace consumes the placeholders and
        /// a second customer would find none left.
        /// </summary>
        string AgreementSnippet = "\r\n<root>\r\n<text font='' size='' bold='' x='55' y='44' width='45' height='0'>%%contractno%%</text>\r\n<text font='' size='' bold='' x='165' y='44' width='45' height='0'>%%Agreementdate%%</text>\r\n\r\n<text font='' size='' bold='' x='55' y='54' width='150' height='18'>%%customername%%</text>\r\n<text font='' size='' bold='' x='55' y='61' width='150' height='18'>%%customeraddress%% %%customercity%%</text>\r\n<text font='' size='' bold='' x='50' y='71' width='45' height='0'>%%customerphone1%%</text>\r\n<text font='' size='' bold='' x='115' y='71' width='45' height='0'>%%customermobile2%%</text>\r\n<text font='' size='' bold='' x='168' y='71' width='45' height='0'>%%customerphone2%%</text>\r\n\r\n<text font='' size='' bold='' x='115' y='81' width='45' height='0'>%%contractstart%%</text>\r\n<text font='' size='' bold='' x='155' y='81' width='45' height='0'>%%contractend%%</text>\r\n\r\n<text font='' size='' bold='' x='55' y='105' width='45' height='0'>%%macname%%</text>\r\n<text font='' size='' bold='' x='110' y='105' width='45' height='0'>%%macmodel%%</text>\r\n<text font='' size='' bold='' x='160' y='105' width='20' height='0'  align='right'>%%amount%%</text>\r\n\r\n<text font='' size='' bold='' x='50' y='120' width='90' height='30'>SERVICE TAX @10% </text>\r\n<text font='' size='' bold='' x='55' y='130' width='90' height='30'>CESS @3% ON SERVICE TAX</text>\r\n<text font='' size='' bold='' x='160' y='120' width='20' height='0' align='right'>%%tax%%</text>\r\n<text font='' size='' bold='' x='160' y='143' width='20' height='0' align='right'>%%netamount%%</text>\r\n\r\n</root>\r\n";
        /// <summary>
        /// Second and third layout templates come from CommonSnippets and are reset and filled in
        /// fillCustomer and showCustomerAdress in the same way.
        /// </summary>
        string AgreementSnippet2 = CommonSnippets.Agreement2;
        string AgreementSnippet3 = CommonSnippets.Agreement4;

        /// <summary>
        /// Index of the blank entry row at the grid's end; btnUpdateRow_Click appends a fresh blank
        /// row when the row just saved is this one.
        /// </summary>
        private int NewRow;
        /// <summary>
        /// Zero for a receipt not yet saved; SaveRecord passes it by ref so the stored id can come
        /// back into it.
        /// </summary>
        private long RecordId;
        /// <summary>
        /// Kept in step with lstTech by its SelectedIndexChanged handler and refreshed again in
        /// SaveRecord; zero blocks saving.
        /// </summary>
        private long TechId;
        /// <summary>
        /// Serial count handed to and read back from the serial picker in btnSerials_Click, and set
        /// from the last loaded line in loadRecord.
        /// </summary>
        private int m = 0;
        /// <summary>
        /// Besides the designer wiring, three handlers are attached here; the search field handler
        /// must exist before Load sets the search index so the matching search control is shown at
        /// start.
        /// </summary>
        public frmMaterialRecepit()
        {
            InitializeComponent();
            lstSearchFields.SelectedIndexChanged += new EventHandler(lstSearchFields_SelectedIndexChanged);
            txtSerialCount.KeyUp += new KeyEventHandler(txtSerialCount_KeyUp);
            dgItems.KeyDown += new KeyEventHandler(dgItems_KeyDown);
        }

        /// <summary>
        /// Doubles each single quote so the text can sit inside a quoted SQL literal, for example
        /// it's becomes it''s; null gives an empty string.
        /// </summary>
        private static string sqlEscape(string value)
        {
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Splits a comma list, trims each part and runs it through CF.longOf before rejoining with
        /// commas, so the IN clause built from it holds only what that conversion returns; an empty
        /// or null list still yields one element, CF.longOf of the empty string.
        /// </summary>
        private static string sqlIdList(string list)
        {
            string result = "";
            foreach (string part in (list ?? "").Split(','))
            {
                if (result != "")
                    result += ",";
                result += CF.longOf(part.Trim());
            }
            return result;
        }

        /// <summary>
        /// Delete removes the current grid row when it holds a material; rows before the blank
        /// entry row shift it up, so NewRow is decremented, for example NewRow 3 becomes 2 when row
        /// 1 is removed.
        /// </summary>
        private void dgItems_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (dgItems.CurrentRow != null)
                {
                    if (dgItems.CurrentRow.Cells["MatName"].Value != null)
                    {
                        // Only rows above the blank row move down one index when this row is
                        // removed; rows after it are unaffected.
                        if (dgItems.CurrentRow.Index < NewRow)
                            NewRow--;
                        dgItems.Rows.Remove(dgItems.CurrentRow);
                        CurRow = dgItems.CurrentRow.Index;
                    }
                    else
                    {
                        // Deleting on an empty row leaves the grid as is and marks that row as the
                        // blank entry row.
                        NewRow = dgItems.CurrentRow.Index;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the cost of the material chosen in lstMaterial through the business layer and
        /// shows it, currency formatted, in the hidden rate box.
        /// </summary>
        private void cboProduct_LostFocus(object sender, EventArgs e)
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                txtRate.Text = CF.CurrencyString(bl.getMaterialCost(CF.getCodeFromListBox(lstMaterial)));
            }
        }

        /// <summary>
        /// Space opens the serial entry dialog sized by the typed quantity, for example quantity
        /// 3.00 gives CF.intOf(3) rows; a zero or negative quantity opens nothing.
        /// </summary>
        private void txtSerialCount_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                float cnt = CF.CurrencyValue(txtQty.Text);
                if (cnt > 0)
                {
                    frmSerialNumberEntry freg;
                    long custid = CustomerId;
                    {
                        // The current serial text and material code are handed in so earlier
                        // entries for this line are shown again, along with the chosen customer
                        // id.
                        freg = new frmSerialNumberEntry(CF.intOf(cnt), txtSerials.Text, CF.getCodeFromListBox(lstMaterial),
                            MaterialTrackingType.Technician, false, custid);
                    }
                    freg.ShowDialog();
                    // A cancelled dialog leaves quantity and serials as they were; otherwise the
                    // row count the dialog ends with replaces both the quantity and the serial
                    // count.
                    if (!freg.Cancelled)
                    {
                        txtQty.Text = freg.MaxRows.ToString();
                        txtSerialCount.Text = txtQty.Text;
                        txtSerials.Text = freg.Serials;
                    }
                }
            }
        }

        /// <summary>
        /// Prepares the form: selects the Name search field, fills the filter, material, technician
        /// and unit lists, and only then builds the grid, whose column widths are taken from the
        /// editor controls.
        /// </summary>
        private void frmMaterialRecepit_Load(object sender, EventArgs e)
        {
            // Index 1 is Name in the designer item list, and setting it fires the handler that
            // shows the search text box.
            lstSearchFields.SelectedIndex = 1;
            loadFilterLists();

            Edit.Enabled = false;

            using (BusinessLayer bl = new BusinessLayer())
            {
                // The material box accepts typing with suggestions taken from its own items, so a
                // name can be typed instead of picked.
                lstMaterial.DropDownStyle = ComboBoxStyle.DropDown;
                lstMaterial.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                lstMaterial.AutoCompleteSource = AutoCompleteSource.ListItems;
                DataTable dt = bl.getMaterialsDT();
                if (dt != null)
                {
                    // A leading empty entry lets the material box show no choice.
                    lstMaterial.Items.Add("");
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each entry carries the display name from column 1 and the code from
                        // column 0, which CF.getCodeFromListBox later reads back.
                        lstMaterial.Items.Add(new ListBoxValStr(dr[1].ToString(), dr[0].ToString()));
                    }
                }
                dt = bl.getTecniciansDT();
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        lstTech.Items.Add(new ListBoxVal(CF.stringOf(dr[1]), CF.intOf(dr[0])));
                    }
                }
                // The empty first unit entry is what clearAll selects through SelectedIndex 0, so
                // it must stay first.
                lstUnit.Items.Add("");
                bl.fillComboBox("SELECT description From g_units (NOLOCK) Order by description", lstUnit);
            }
            setupGrid();
        }

        /// <summary>
        /// Adds the six line columns and one blank row, which becomes row 0 and CurRow; Serials is
        /// kept hidden but still travels with the grid to the save.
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

            // Each width follows the editor control above it so the grid columns line up with the
            // entry fields.
            dgItems.Columns["MatName"].Width = lstMaterial.Width - 2;
            dgItems.Columns["MatCode"].Width = txtMatCode.Width - 1;
            dgItems.Columns["Unit"].Width = lstUnit.Width - 1;
            dgItems.Columns["Qty"].Width = txtQty.Width - 1;
            dgItems.Columns["SerialsCount"].Width = txtSerialCount.Width - 1;
            dgItems.Columns["Serials"].Visible = false;

            dgItems.Columns["MatName"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["MatCode"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dgItems.Columns["Unit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgItems.Columns["SerialsCount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Because AllowUserToAddRows is false, blank rows exist only when code adds them, like
            // this first entry row.
            CurRow = dgItems.Rows.Add();
        }

        /// <summary>
        /// Copies one grid row into the editor fields; a negative index means the current row
        /// CurRow, and a row with no material clears the material text.
        /// </summary>
        private void showRow(int i)
        {
            if (i < 0)
            {
                i = CurRow;
            }

            if (dgItems["MatName", i].Value != null)
            {
                lstMaterial.Text = dgItems["MatName", i].Value.ToString();
            }
            else
            {
                lstMaterial.Text = "";
            }
            txtMatCode.Text = CF.stringOf(dgItems["MatCode", i].Value);
            txtQty.Text = CF.CurrencyString(dgItems["Qty", i].Value);
            txtSerials.Text = CF.stringOf(dgItems["Serials", i].Value);
            txtSerialCount.Text = CF.stringOf(dgItems["SerialsCount", i].Value);
            lstUnit.Text = CF.stringOf(dgItems["Unit", i].Value);
        }



        /// <summary>
        /// Hides every search input and then shows only the one the chosen field needs: free text
        /// for name, phone, address, city, id, job, dealer and asset searches, or one of the three
        /// lists.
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
        /// Fills the profession, area and zone lists with description and numeric code pairs that
        /// the search conditions read back as ids.
        /// </summary>
        private void loadFilterLists()
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = new DataSet();
                bl.getCustCategory(ref ds);
                // Profession rows are read only when a table came back; area and zone rely on the
                // business call's return value instead and are cleared first, so a repeat call
                // does not duplicate entries.
                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        lstProfession.Items.Add(new ListBoxVal(dr["Description"].ToString(), CF.intOf(dr["code"])));
                    }
                }

                ds = new DataSet();
                if (bl.getArea(ref ds))
                {
                    lstArea.Items.Clear();
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        lstArea.Items.Add(new ListBoxVal(dr["Description"].ToString(), CF.intOf(dr["COde"])));
                    }
                }
                ds = new DataSet();
                if (bl.getZone(ref ds))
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
        /// Sets buttons and panels for a named state, matched without regard to case; Add and Edit
        /// are enabled first for every command, and a name with no case, such as LOADCUSTOMER,
        /// stops there.
        /// </summary>
        public void ResetButtons(string cmd)
        {
            Add.Enabled = true;
            Edit.Enabled = true;
            switch (cmd.ToUpper())
            {
                case "LOAD":
                    // On LOAD the Add button state comes from BusinessLayer.buttonControl for this
                    // button's name.
                    Add.Enabled = BusinessLayer.buttonControl(Add.Name, true);
                    break;
                case "NEW":
                    // Used after a successful save: both panels are locked so the saved receipt
                    // cannot be changed until Edit or Add is used.
                    panel1.Enabled = false;
                    panel2.Enabled = false;
                    Find.Enabled = true;
                    break;
                case "ADD":
                    Save.Enabled = true;
                    panel1.Enabled = true;
                    clearAll();
                    addNew = true;
                    // Starting a new receipt appends a blank entry row after clearAll's row and
                    // makes it both the blank row and the edited row.
                    NewRow = dgItems.Rows.Add();
                    CurRow = NewRow;
                    break;
                case "SAVE":
                    Save.Enabled = false;
                    // Saving through this command also closes the form.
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
        /// Returns the form to an empty receipt with one blank grid row, with all ids and row
        /// indexes back to zero; it does not touch txtReason, lstTech or TechId, so those carry
        /// over to the next receipt.
        /// </summary>
        private void clearAll()
        {
            txtRef.Text = "";

            dtpPurDate.Value = DateTime.Now;
            txtTransId.Text = "";
            txtTotal.Text = "0.00";


            lstUnit.SelectedIndex = 0;
            txtQty.Text = "0.00";
            txtSerialCount.Text = "";
            lblAddress.Text = "";
            lblContact.Text = "";
            lblContacts.Text = "";
            lblCustId.Text = "";
            lblName.Text = "";
            txtSearchText.Text = "";
            CustomerId = 0;
            RecordId = 0;
            NewRow = 0;
            CurRow = 0;
            dgItems.Rows.Clear();
            dgItems.Rows.Add();
        }

        /// <summary>
        /// Builds a customer query from the chosen search field and text, shows it in a browser
        /// dialog and loads the picked customer; an empty condition or no pick ends without
        /// changes.
        /// </summary>
        private void CustomerSearch_Click_1(object sender, EventArgs e)
        {
            string cond = "", sqlcmd = "";
            string searchText = txtSearchText.Text.Trim();
            string searchType = lstSearchFields.Text.ToUpper();
            SearchBySerial = "";

            // Asset and dealer searches are first turned into a customer id search through the
            // Machines table.
            if ((searchType == "ASSET ID" && searchText != "") || (searchType == "DEALER NAME" && searchText != ""))
            {
                SearchBySerial = searchText;
                using (BusinessLayer bl = new BusinessLayer())
                {
                    DataTable dtMach;

                    if (searchType == "ASSET ID")
                    {
                        dtMach = bl.fillDataTable("SELECT CustomerID from Machines (nolock) where SerialNum='" + sqlEscape(searchText) + "'");
                        if (dtMach != null && dtMach.Rows.Count > 0)
                        {
                            // The list is seeded with 0 so it is never empty, for example two
                            // machines owned by customers 12 and 7 give 0,12,7; when nothing
                            // matches, the search type stays unchanged, has no case below and the
                            // search stops.
                            searchText = "0";
                            foreach (DataRow dr1 in dtMach.Rows)
                            {
                                searchText = searchText + "," + CF.longOf(dr1[0]);
                            }
                            searchType = "CUSTOMERID";
                        }
                    }
                    else if (searchType == "DEALER NAME")
                    {
                        dtMach = bl.fillDataTable("SELECT CustomerID from Machines (nolock) where DealerName='" + sqlEscape(searchText) + "'");
                        if (dtMach != null && dtMach.Rows.Count > 0)
                        {
                            searchText = "0";
                            foreach (DataRow dr1 in dtMach.Rows)
                            {
                                searchText = searchText + "," + CF.longOf(dr1[0]);
                            }
                            searchType = "CUSTOMERID";
                        }
                    }
                }
            }


            sqlcmd = "SELECT custcode as CustomerId,CustomerName,Address,area,mobile1,mobile2,phone1,phone2,city, zone ";

            // The escaped text is used for every quoted LIKE pattern, while the id list goes
            // through sqlIdList.
            string sqlText = sqlEscape(searchText);

            switch (searchType)
            {
                case "PHONES":
                    cond = "mobile1 like '%" + sqlText + "%' or mobile2 like '%" + sqlText + "%' or phone1 like '%" + sqlText
                        + "%' or phone2 like '%" + sqlText + "%'";
                    break;
                case "NAME":
                    // Name matches by prefix on the customer or contact name, while phones,
                    // address and city match anywhere in the value.
                    cond = " CustomerName like '" + sqlText + "%' or contactperson like '" + sqlText + "%'";
                    break;
                case "AREA":
                    cond = "c.areacode =" + CF.getIdFromListBox(lstArea);
                    break;
                case "ZONE":
                    cond = "c.zOnecode =" + CF.getIdFromListBox(lstZone);
                    break;
                case "ADDRESS":
                    cond = " address like '%" + sqlText + "%'";
                    break;
                case "CITY":
                    cond = "city like '%" + sqlText + "%'";
                    break;
                case "CUSTOMERID":
                    cond = "custcode IN (" + sqlIdList(searchText) + ") ";
                    break;
                case "PROFESSION":
                    cond = "c.CustCat =" + CF.getIdFromListBox(lstProfession);
                    break;
                case "JOBID":
                    // A job id is resolved to its customer; when none is found the condition 1=2
                    // makes the browser list no rows.
                    DataRow drj = new BusinessLayer().getCustomerByJob(CF.longOf(searchText));
                    if (drj != null)
                    {
                        cond = "c.custCode= " + CF.stringOf(drj["CustCode"]);
                    }
                    else
                    {
                        cond = "1=2";
                    }
                    break;
            }
            // Reached when a list based search has no case match or an asset or dealer search
            // found no machine.
            if (cond == "")
                return;

            sqlcmd = sqlcmd + " FROM Customer c(nolock)  LEFT JOIN Area a(nolock) on a.areacode=c.areaCode "
                + " LEFT JOIN Zone z(nolock) on z.ZoneCode=c.ZoneCode  WHERE " + cond;


            frmItemBrowser fb = new frmItemBrowser(sqlcmd);
            fb.Text = "Customer Browser";
            fb.ShowDialog();
            // An empty selection means the dialog was closed without a pick.
            if (fb.SelectedValue1 == null || fb.SelectedValue1.ToString() == "")
                return;
            CustomerId = CF.longOf(fb.SelectedValue1.ToString());

            fillCustomer();

        }

        /// <summary>
        /// Reads the customer for CustomerId and, when found, fills the labels, resets the three
        /// layout templates and replaces their customer placeholders; when not found nothing
        /// changes.
        /// </summary>
        private void fillCustomer()
        {
            DataRow drCust = null;
            using (BusinessLayer bl = new BusinessLayer())
            {
                drCust = bl.getCustomer(CustomerId);
            }
            if (drCust != null)
            {
                CustomerBranch = CF.intOf(drCust["BranchId"]);
                // Customer editing is allowed only for customers of the current branch.
                if (CustomerBranch == AppValues.BranchID)
                    editCustomer.Enabled = true;
                else
                    editCustomer.Enabled = false;

                // Reset to a fresh template before filling, so placeholders consumed for an
                // earlier customer are present again.
                AgreementSnippet = "\r\n<root>\r\n<text font='' size='' bold='' x='55' y='44' width='45' height='0'>%%contractno%%</text>\r\n<text font='' size='' bold='' x='165' y='44' width='45' height='0'>%%Agreementdate%%</text>\r\n\r\n<text font='' size='' bold='' x='55' y='54' width='150' height='18'>%%customername%%</text>\r\n<text font='' size='' bold='' x='55' y='61' width='150' height='18'>%%customeraddress%% %%customercity%%</text>\r\n<text font='' size='' bold='' x='50' y='71' width='45' height='0'>%%customerphone1%%</text>\r\n<text font='' size='' bold='' x='115' y='71' width='45' height='0'>%%customermobile2%%</text>\r\n<text font='' size='' bold='' x='168' y='71' width='45' height='0'>%%customerphone2%%</text>\r\n\r\n<text font='' size='' bold='' x='115' y='81' width='45' height='0'>%%contractstart%%</text>\r\n<text font='' size='' bold='' x='155' y='81' width='45' height='0'>%%contractend%%</text>\r\n\r\n<text font='' size='' bold='' x='55' y='105' width='45' height='0'>%%macname%%</text>\r\n<text font='' size='' bold='' x='110' y='105' width='45' height='0'>%%macmodel%%</text>\r\n<text font='' size='' bold='' x='160' y='105' width='20' height='0'  align='right'>%%amount%%</text>\r\n\r\n<text font='' size='' bold='' x='50' y='120' width='90' height='30'>SERVICE TAX @10% </text>\r\n<text font='' size='' bold='' x='55' y='130' width='90' height='30'>CESS @3% ON SERVICE TAX</text>\r\n<text font='' size='' bold='' x='160' y='120' width='20' height='0' align='right'>%%tax%%</text>\r\n<text font='' size='' bold='' x='160' y='143' width='20' height='0' align='right'>%%netamount%%</text>\r\n\r\n</root>\r\n";
                AgreementSnippet3 = CommonSnippets.Agreement4;
                AgreementSnippet2 = CommonSnippets.Agreement2;
                lblCustId.Text = CF.stringOf(drCust["CustCode"]);
                lblName.Text = CF.stringOf(drCust["CustomerName"]);
                lblContact.Text = CF.stringOf(drCust["ContactPerson"]);
                // The first label line shows phone1 and phone2 and the second the two mobiles,
                // with a newline after each.
                lblContacts.Text = "PHONES : " + CF.stringOf(drCust["phone1"]) + " , FAX : " + CF.stringOf(drCust["phone2"]) + "\n";
                lblContacts.Text = lblContacts.Text + "MOBILES : " + CF.stringOf(drCust["mobile1"]) + " , Mobile 2 : " + CF.stringOf(drCust["mobile2"]) + "\n";
                AgreementSnippet = AgreementSnippet.Replace("%%customerphone1%%", CF.stringOf(drCust["phone1"]));
                AgreementSnippet = AgreementSnippet.Replace("%%customerphone2%%", CF.stringOf(drCust["phone2"]));
                AgreementSnippet = AgreementSnippet.Replace("%%customermobile2%%", CF.stringOf(drCust["mobile2"]));
                AgreementSnippet2 = AgreementSnippet2.Replace("%%customerphone1%%", CF.stringOf(drCust["phone1"]));
                AgreementSnippet3 = CommonSnippets.Agreement4;
                AgreementSnippet3 = AgreementSnippet3.Replace("%%customerphone1%%", CF.stringOf(drCust["phone1"]));
                drCustomerDetail = drCust;
                // CustomerId is taken back from the displayed customer code, so the id in use
                // matches what the label shows.
                CustomerId = CF.longOf(lblCustId.Text);
                // The address placeholders and labels are filled from drCustomerDetail, which must
                // be assigned just before this call.
                showCustomerAdress();
                // No case matches this command, so only Add and Edit are enabled.
                ResetButtons("LOADCUSTOMER");
            }
        }

        /// <summary>
        /// Fills the name, address, city and company placeholders in all three templates and builds
        /// the multi-line address label; it does nothing when no customer row is held.
        /// </summary>
        private void showCustomerAdress()
        {
            DataRow dr = drCustomerDetail; // customer info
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
            lblAddress.Text = lblAddress.Text + "AREA : " + CF.stringOf(dr["area"]) + "   ZONE : " + CF.stringOf(dr["zone"]) + "\n";
            lblAddress.Text = lblAddress.Text + "Landmark : " + CF.stringOf(dr["landmark"]);
            lblAddress.Text = lblAddress.Text + "\nEMAIL : " + CF.stringOf(dr["email"]);


            // The category code is turned into its description through the profession list filled
            // by loadFilterLists, so that list must be loaded first.
            lblAddress.Text = lblAddress.Text + "\nRelegion : " + CF.getValueFromListBox(lstProfession, CF.intOf(dr["CustCat"]));
        }

        private void lstSearchFields_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a blank customer form; the new customer is not loaded here and must be found with
        /// the search.
        /// </summary>
        private void AddCustomer_Click(object sender, EventArgs e)
        {
            frmCustomer freg = new frmCustomer();
            freg.ShowDialog();
        }

        private void editCustomer_Click(object sender, EventArgs e)
        {
            // After the customer form closes, the refresh reloads the customer so edits show at
            // once.
            frmCustomer freg = new frmCustomer(CustomerId);
            freg.ShowDialog();
            toolStripRefresh_Click(sender, e);
        }

        private void toolStripRefresh_Click(object sender, EventArgs e)
        {
            fillCustomer();
        }

        /// <summary>
        /// Writes the editor fields into row CurRow after validation and moves on to a new blank
        /// row; if the saved row was the entry row the new row is selected and shown for the next
        /// material.
        /// </summary>
        private void btnUpdateRow_Click(object sender, EventArgs e)
        {
            if (!validateRow())
                return;
            dgItems["MatName", CurRow].Value = lstMaterial.SelectedItem.ToString();
            dgItems["MatCode", CurRow].Value = CF.stringOf(txtMatCode.Text);
            dgItems["Qty", CurRow].Value = CF.CurrencyString(txtQty.Text);
            // This assignment replaces the code written two lines above with the code held by the
            // selected list entry.
            dgItems["MatCode", CurRow].Value = CF.getCodeFromListBox(lstMaterial);
            dgItems["Unit", CurRow].Value = CF.stringOf(lstUnit.Text);
            dgItems["Serials", CurRow].Value = txtSerials.Text;
            dgItems["SerialsCount", CurRow].Value = txtSerialCount.Text;

            // Editing the blank entry row moves the entry row to a fresh row at the end, for
            // example NewRow 2 becomes 3 once row 2 is filled.
            if (NewRow == CurRow)
            {
                NewRow = dgItems.Rows.Add();
                dgItems.Rows[NewRow].Selected = true;
                CurRow = NewRow;
                showRow(CurRow);
                lstMaterial.Focus();
            }
            else
            {
                // After changing an earlier row, a new row is appended and editing moves to it.
                CurRow = dgItems.Rows.Add();
            }

            dototal();
        }

        /// <summary>
        /// Checks the editor row: a material is chosen, it is not already on another row, the
        /// quantity is positive, and either stock covers it or the user agrees to go on.
        /// </summary>
        private bool validateRow()
        {
            bool retVal = true;
            if (lstMaterial.SelectedIndex < 0)
            {
                BusinessLayer.showMessageExclamation("Select Material....");
                lstMaterial.Focus();
                return false;
            }

            int x;
            // Loop ends early at the first other row with the same material name, so x below
            // RowCount means a duplicate was found; the row being edited is skipped so it can be
            // saved again.
            for (x = 0; x < dgItems.RowCount; x++)
            {
                if (dgItems["MatName", x].Value != null)
                {
                    if (CurRow != x)
                    {
                        if (dgItems["MatName", x].Value.ToString() == lstMaterial.Text.Trim())
                            break;
                    }
                }
            }
            if (x < dgItems.RowCount)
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
            using (BusinessLayer bl = new BusinessLayer())
            {
                // Stock is compared with the quantity as an integer, for example stock 3 and
                // quantity 5 asks for confirmation, and No keeps the row out.
                if (bl.getMaterialQtyInStore(CF.getCodeFromListBox(lstMaterial)) < CF.intOf(txtQty.Text))
                {
                    if (DialogResult.No == MessageBox.Show(this, "Material Out of Stock, Are you sure to continue.", "Confirm", MessageBoxButtons.YesNo))
                    {
                        txtQty.Focus();
                        retVal = false;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Starts a blank receipt and unlocks both panels without changing the toolbar buttons.
        /// </summary>
        private void Add_Click(object sender, EventArgs e)
        {
            clearAll();
            panel1.Enabled = true;
            panel2.Enabled = true;
        }

        /// <summary>
        /// Unlocks the loaded receipt for changes and appends a blank row that becomes the edited
        /// row.
        /// </summary>
        private void Edit_Click(object sender, EventArgs e)
        {
            panel1.Enabled = true;
            panel2.Enabled = true;
            Save.Enabled = true;
            Edit.Enabled = false;
            CurRow = dgItems.Rows.Add();
        }


        /// <summary>
        /// Saving needs valid header data and the user's confirmation, in that order.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            if (!ValidateData())
                return;
            if (!BusinessLayer.confirmSave())
                return;
            SaveRecord();
        }

        /// <summary>
        /// Only Yes deletes; when the business layer reports success for this customer and record
        /// id, the form is cleared.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            using (BusinessLayer blDel = new BusinessLayer())
            {
                if (DialogResult.Yes == MessageBox.Show("Are you sure to delete This Details\n ", "Confirmation", MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question))
                {
                    if (blDel.deleteMatReceipt(CustomerId, RecordId) == true)
                    {
                        clearAll();
                    }
                }
            }
        }

        /// <summary>
        /// Checks every rule before returning, so a missing customer and a missing technician both
        /// show their message.
        /// </summary>
        private bool ValidateData()
        {
            bool retVal = true;
            if (CustomerId == 0)
            {
                BusinessLayer.showMessageExclamation("Customer Name must be selected....");
                txtSearchText.Focus();
                retVal = false;
            }

            if (TechId == 0)
            {
                BusinessLayer.showMessageExclamation("Technician Name must be selected....");
                lstTech.Focus();
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Passes the header and the grid to updateMaterialTransIssue with the type text Recepit;
        /// on success the returned record id is shown and the panels are locked.
        /// </summary>
        private void SaveRecord()
        {
            MasterData RecepitRecord = new MasterData();
            using (BusinessLayer trans = new BusinessLayer())
            {
                RecepitRecord.CusCode = CustomerId;
                RecepitRecord.trDate = dtpPurDate.Value;
                // Read again from the list here so the saved technician is the one now shown.
                TechId = CF.getIdFromListBox(lstTech);
                RecepitRecord.Total = CF.CurrencyValue(txtTotal.Text);
                RESULTS Result = trans.updateMaterialTransIssue(ref RecordId, RecepitRecord, dgItems, Updated, TechId, "Recepit", txtRef.Text, txtReason.Text, "", "");
                if (Result == RESULTS.INSERTORUPDATEERROR)
                {
                    BusinessLayer.showMessageExclamation("Unable to update record..");
                }
                else if (Result == RESULTS.CHANGEDBYOTHERUSER)
                {
                    BusinessLayer.showMessageExclamation("Selected record is already changed by other user.");
                }
                else
                {
                    if (RecordId > 0)
                    {

                        txtTransId.Text = RecordId.ToString();
                    }
                    ResetButtons("new");
                }
            }
        }

        /// <summary>
        /// Sums each row's quantity times the local m into the total box; this local m hides the
        /// field m, so the serial count field is neither read nor changed here.
        /// </summary>
        private void dototal()
        {
            int x;
            float amt = 0;
            float m = 0;
            float q;
            for (x = 0; x < dgItems.Rows.Count; x++)
            {
                q = CF.CurrencyValue(dgItems["Qty", x].Value);
                amt += q * m;
            }
            txtTotal.Text = CF.CurrencyString(amt);
        }


        /// <summary>
        /// Lists stored transactions of type 2 with their customer names; the selected value is
        /// passed to loadRecord as the transaction id.
        /// </summary>
        private void Find_Click(object sender, EventArgs e)
        {
            string sqlcmd = "";

            sqlcmd = "SELECT TranId AS [Issue Id],TranDate AS [Date],Cus.CustomerName as CustomerName FROM MaterialTrans mt(NOLOCK)\r\n" +
                      "                       INNER JOIN Customer Cus(nolock) on mt.CustomerId=Cus.CustCode\r\n" +
                      "                         WHERE TranType = 2";

            frmItemBrowser fb = new frmItemBrowser(sqlcmd);
            fb.ShowDialog();
            if (fb.SelectedValue1 == null || fb.SelectedValue1.ToString() == "")
                return;
            loadRecord(CF.longOf(fb.SelectedValue1));
        }

        /// <summary>
        /// Loads one transaction: header fields, technician name, customer details and one grid row
        /// per item with its serials, then locks the panels in the record state.
        /// </summary>
        private void loadRecord(long TranId)
        {
            // Clearing first means a failed or empty lookup leaves a blank form rather than the
            // previous receipt.
            clearAll();
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataTable dtTran = new DataTable();
                DataTable dtItems = new DataTable();
                if (bl.getMaterialTrans(TranId, ref dtTran, ref dtItems) && dtTran.Rows.Count > 0)
                {
                    RecordId = TranId;
                    txtTransId.Text = RecordId.ToString();
                    dtpPurDate.Value = CF.dateTimeOf(dtTran.Rows[0]["TranDate"]);
                    CustomerId = CF.longOf(dtTran.Rows[0]["CustomerId"]);

                    txtReason.Text = CF.sqlStringOf(dtTran.Rows[0]["Reason"]);

                    txtRef.Text = CF.sqlStringOf(dtTran.Rows[0]["Reference"]);
                    txtTotal.Text = CF.CurrencyString(dtTran.Rows[0]["Amount"]);
                    long TechID = CF.longOf(dtTran.Rows[0]["TechId"]);
                    string sqlk = "select EmpName from Employee where EmpId=" + TechID;
                    DataRow dr = bl.fillDataRow(sqlk);
                    if (dr != null)
                    {
                        // Setting the text of this drop-down list selects the matching technician,
                        // which fires the handler that updates TechId.
                        lstTech.Text = CF.stringOf(dr["EmpName"]);
                    }
                    // CustomerId is set above, so fillCustomer reads the transaction's customer.
                    fillCustomer();
                    // Removes the blank row clearAll added so the grid holds only stored lines.
                    dgItems.Rows.Clear();
                    foreach (DataRow drs in dtItems.Rows)
                    {
                        CurRow = dgItems.Rows.Add();
                        dgItems["MatName", CurRow].Value = bl.getMaterialName(CF.stringOf(drs["MatCode"]));
                        dgItems["MatCode", CurRow].Value = CF.stringOf(drs["MatCode"]);
                        dgItems["Unit", CurRow].Value = CF.stringOf(drs["Unit"]);

                        dgItems["Qty", CurRow].Value = CF.CurrencyString(drs["QtyIn"]);
                        float cnt = CF.CurrencyValue(drs["QtyIn"]);
                        // Joins the distinct serials stored for this material and transaction,
                        // each prefixed with a bar, then drops the first character; serials A and
                        // B give |A|B and then A|B, cut at 1000 characters.
                        string sql = "select  substring((select DISTINCT '|'+MatSerial AS [text()] from MaterialTrack where MatCode='" + sqlEscape(CF.stringOf(drs["matcode"])) + "'" +
                                             " and  TransId=" + RecordId.ToString() + " For XML PATH ('')), 2, 1000) as Serials";
                        DataRow drw = bl.fillDataRow(sql);
                        if (drs != null)
                        {
                            dgItems["Serials", CurRow].Value = CF.stringOf(drw["Serials"]);
                            dgItems["SerialsCount", CurRow].Value = CF.sqlStringOf(cnt);
                            // m keeps the count of the line loaded last, which the serial picker
                            // later receives.
                            m = CF.intOf(cnt);   //to load serialform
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

        /// <summary>
        /// Keeps TechId equal to the id of the technician now chosen.
        /// </summary>
        private void lstTech_SelectedIndexChanged(object sender, EventArgs e)
        {
            TechId = CF.getIdFromListBox(lstTech);
        }

        /// <summary>
        /// Looks up the chosen material's sale rate and code and shows them; an empty material text
        /// or a missing row leaves both boxes unchanged.
        /// </summary>
        private void lstMaterial_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstMaterial.Text != "")
            {
                using (BusinessLayer bl = new BusinessLayer())
                {
                    string sql = "";

                    sql = " select MatCode,SaleRate from Materials where MatCode= '" + sqlEscape(CF.getCodeFromListBox(lstMaterial)) + "'";
                    DataRow dr1 = bl.fillDataRow(sql);
                    if (dr1 != null)
                    {
                        txtRate.Text = CF.CurrencyString(dr1["SaleRate"]);
                        txtMatCode.Text = CF.stringOf(dr1["MatCode"]);
                    }
                }
            }

        }

        /// <summary>
        /// Keeps the editor fields showing the row the user moves to and makes it the row that the
        /// update button writes.
        /// </summary>
        private void dgItems_SelectionChanged(object sender, EventArgs e)
        {
            if (dgItems.CurrentRow == null)
                return;
            CurRow = dgItems.CurrentRow.Index;
            showRow(CurRow);
        }

        /// <summary>
        /// Opens the serial picker for the chosen material and technician in receipt mode, passing
        /// the previous selection and count and reading both back; without a technician only a
        /// message is shown.
        /// </summary>
        private void btnSerials_Click(object sender, EventArgs e)
        {
            if (lstTech.Text != "")
            {
                frmSerialSelectForInvoice f = new frmSerialSelectForInvoice(CF.getCodeFromListBox(lstMaterial), "receipt", CF.getIdFromListBox(lstTech), false);
                f.SelectedSerial = SelectedSerial;
                f.i = m;

                f.ShowDialog();
                m = f.i;
                SelectedSerial = f.SelectedSerial;
                txtSerials.Text = SelectedSerial;
                // The count returned by the picker is shown as the serial count.
                txtSerialCount.Text = CF.CurrencyValue(m).ToString();
            }
            else
            {
                BusinessLayer.showMessageExclamation("Pleace Select the Techniciant");
            }
        }

        /// <summary>
        /// Holds designer components so Dispose can release them with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components only on an explicit dispose, then lets the base form
        /// release its controls.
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
        /// Builds the controls: the top toolbar with record actions, panel1 with customer search
        /// and details, and panel2 with the material editor row, the line grid, the technician list
        /// and the total.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMaterialRecepit));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblCustId = new System.Windows.Forms.TextBox();
            this.lblAddress = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lblContacts = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblContact = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.lstSearchFields = new System.Windows.Forms.ToolStripComboBox();
            this.txtSearchText = new System.Windows.Forms.ToolStripTextBox();
            this.CustomerSearch = new System.Windows.Forms.ToolStripButton();
            this.lstArea = new System.Windows.Forms.ToolStripComboBox();
            this.lstProfession = new System.Windows.Forms.ToolStripComboBox();
            this.lstZone = new System.Windows.Forms.ToolStripComboBox();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripRefresh = new System.Windows.Forms.ToolStripButton();
            this.AddCustomer = new System.Windows.Forms.ToolStripButton();
            this.editCustomer = new System.Windows.Forms.ToolStripButton();
            this.txtRate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.Add = new System.Windows.Forms.ToolStripButton();
            this.Edit = new System.Windows.Forms.ToolStripButton();
            this.Save = new System.Windows.Forms.ToolStripButton();
            this.Delete = new System.Windows.Forms.ToolStripButton();
            this.Find = new System.Windows.Forms.ToolStripButton();
            this.lstSupplier = new System.Windows.Forms.ToolStripComboBox();
            this.SupplierSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.txtTransId = new System.Windows.Forms.TextBox();
            this.dtpPurDate = new System.Windows.Forms.DateTimePicker();
            this.lblReference = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtReason = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtRef = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSerials = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.btnSerials = new System.Windows.Forms.Button();
            this.txtMatCode = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dgItems = new System.Windows.Forms.DataGridView();
            this.label7 = new System.Windows.Forms.Label();
            this.txtTotal = new System.Windows.Forms.TextBox();
            this.lstTech = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnUpdateRow = new System.Windows.Forms.Button();
            this.txtSerialCount = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lstMaterial = new System.Windows.Forms.ComboBox();
            this.lstUnit = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCustId
            // 
            this.lblCustId.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.lblCustId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblCustId.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCustId.Location = new System.Drawing.Point(108, 44);
            this.lblCustId.Name = "lblCustId";
            this.lblCustId.ReadOnly = true;
            this.lblCustId.Size = new System.Drawing.Size(152, 15);
            this.lblCustId.TabIndex = 29;
            this.lblCustId.Text = "CustID";
            // 
            // lblAddress
            // 
            this.lblAddress.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAddress.Location = new System.Drawing.Point(293, 49);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(255, 105);
            this.lblAddress.TabIndex = 28;
            this.lblAddress.Text = "Address && Contacts";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(5, 44);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(103, 14);
            this.label12.TabIndex = 25;
            this.label12.Text = "Customer ID* :";
            // 
            // lblContacts
            // 
            this.lblContacts.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContacts.Location = new System.Drawing.Point(5, 100);
            this.lblContacts.Name = "lblContacts";
            this.lblContacts.Size = new System.Drawing.Size(289, 55);
            this.lblContacts.TabIndex = 26;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblContact);
            this.panel1.Controls.Add(this.lblName);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.label19);
            this.panel1.Controls.Add(this.toolStrip1);
            this.panel1.Controls.Add(this.txtRate);
            this.panel1.Controls.Add(this.lblCustId);
            this.panel1.Controls.Add(this.lblAddress);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.lblContacts);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Location = new System.Drawing.Point(10, 91);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(828, 165);
            this.panel1.TabIndex = 30;
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblContact.Location = new System.Drawing.Point(79, 82);
            this.lblContact.Name = "lblContact";
            this.lblContact.Size = new System.Drawing.Size(0, 14);
            this.lblContact.TabIndex = 34;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(79, 64);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(0, 14);
            this.lblName.TabIndex = 33;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(5, 82);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 14);
            this.label20.TabIndex = 32;
            this.label20.Text = "Contact :";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(5, 64);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(52, 14);
            this.label19.TabIndex = 31;
            this.label19.Text = "Name :";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lstSearchFields,
            this.txtSearchText,
            this.CustomerSearch,
            this.lstArea,
            this.lstProfession,
            this.lstZone,
            this.bindingNavigatorSeparator1,
            this.toolStripRefresh,
            this.AddCustomer,
            this.editCustomer});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(826, 38);
            this.toolStrip1.TabIndex = 30;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // lstSearchFields
            // 
            this.lstSearchFields.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstSearchFields.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstSearchFields.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSearchFields.Items.AddRange(new object[] {
            "Phones",
            "Name",
            "Area",
            "Zone",
            "Address",
            "City",
            "CustomerID",
            "Profession",
            "JobId",
            "Asset ID",
            "Dealer Name"});
            this.lstSearchFields.Name = "lstSearchFields";
            this.lstSearchFields.Size = new System.Drawing.Size(100, 38);
            this.lstSearchFields.Click += new System.EventHandler(this.lstSearchFields_Click);
            // 
            // txtSearchText
            // 
            this.txtSearchText.Name = "txtSearchText";
            this.txtSearchText.Size = new System.Drawing.Size(125, 38);
            // 
            // CustomerSearch
            // 
            this.CustomerSearch.Image = global::ServiceCentre.Properties.Resources.Find;
            this.CustomerSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CustomerSearch.Name = "CustomerSearch";
            this.CustomerSearch.Size = new System.Drawing.Size(46, 35);
            this.CustomerSearch.Text = "Search";
            this.CustomerSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.CustomerSearch.Click += new System.EventHandler(this.CustomerSearch_Click_1);
            // 
            // lstArea
            // 
            this.lstArea.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.lstArea.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstArea.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstArea.Name = "lstArea";
            this.lstArea.Size = new System.Drawing.Size(100, 38);
            this.lstArea.Visible = false;
            // 
            // lstProfession
            // 
            this.lstProfession.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstProfession.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstProfession.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstProfession.Name = "lstProfession";
            this.lstProfession.Size = new System.Drawing.Size(100, 38);
            this.lstProfession.Visible = false;
            // 
            // lstZone
            // 
            this.lstZone.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstZone.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstZone.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstZone.Name = "lstZone";
            this.lstZone.Size = new System.Drawing.Size(100, 38);
            this.lstZone.Visible = false;
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 38);
            // 
            // toolStripRefresh
            // 
            this.toolStripRefresh.AutoSize = false;
            this.toolStripRefresh.Image = global::ServiceCentre.Properties.Resources.refresh_16x161;
            this.toolStripRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripRefresh.Name = "toolStripRefresh";
            this.toolStripRefresh.Size = new System.Drawing.Size(80, 33);
            this.toolStripRefresh.Text = "Refresh";
            this.toolStripRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripRefresh.ToolTipText = "Refresh";
            // 
            // AddCustomer
            // 
            this.AddCustomer.AutoSize = false;
            this.AddCustomer.Image = ((System.Drawing.Image)(resources.GetObject("AddCustomer.Image")));
            this.AddCustomer.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.AddCustomer.Name = "AddCustomer";
            this.AddCustomer.RightToLeftAutoMirrorImage = true;
            this.AddCustomer.Size = new System.Drawing.Size(80, 33);
            this.AddCustomer.Text = "Add Customer";
            this.AddCustomer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.AddCustomer.Click += new System.EventHandler(this.AddCustomer_Click);
            // 
            // editCustomer
            // 
            this.editCustomer.AutoSize = false;
            this.editCustomer.Image = global::ServiceCentre.Properties.Resources.Comment;
            this.editCustomer.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editCustomer.Name = "editCustomer";
            this.editCustomer.Size = new System.Drawing.Size(80, 33);
            this.editCustomer.Text = "Edit Customer";
            this.editCustomer.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.editCustomer.Click += new System.EventHandler(this.editCustomer_Click);
            // 
            // txtRate
            // 
            this.txtRate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRate.Location = new System.Drawing.Point(875, 133);
            this.txtRate.MaxLength = 12;
            this.txtRate.Name = "txtRate";
            this.txtRate.Size = new System.Drawing.Size(17, 22);
            this.txtRate.TabIndex = 40;
            this.txtRate.Text = "0.0";
            this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtRate.Visible = false;
            // 
            // label2
            // 
            this.label2.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(874, 111);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 19);
            this.label2.TabIndex = 29;
            this.label2.Text = "Rate";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label2.Visible = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Add,
            this.Edit,
            this.Save,
            this.Delete,
            this.Find,
            this.lstSupplier,
            this.SupplierSearch,
            this.toolStripSeparator1,
            this.btnPrint});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(861, 36);
            this.toolStrip2.TabIndex = 36;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // Add
            // 
            this.Add.AutoSize = false;
            this.Add.Image = ((System.Drawing.Image)(resources.GetObject("Add.Image")));
            this.Add.Name = "Add";
            this.Add.RightToLeftAutoMirrorImage = true;
            this.Add.Size = new System.Drawing.Size(40, 33);
            this.Add.Text = "New";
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
            this.Edit.Click += new System.EventHandler(this.Edit_Click);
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
            // lstSupplier
            // 
            this.lstSupplier.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.lstSupplier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstSupplier.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSupplier.Name = "lstSupplier";
            this.lstSupplier.Size = new System.Drawing.Size(160, 38);
            this.lstSupplier.Visible = false;
            // 
            // SupplierSearch
            // 
            this.SupplierSearch.AutoSize = false;
            this.SupplierSearch.Image = global::ServiceCentre.Properties.Resources.search;
            this.SupplierSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SupplierSearch.Name = "SupplierSearch";
            this.SupplierSearch.Size = new System.Drawing.Size(40, 33);
            this.SupplierSearch.Text = "Search";
            this.SupplierSearch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SupplierSearch.Visible = false;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // btnPrint
            // 
            this.btnPrint.Image = global::ServiceCentre.Properties.Resources.printer;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(36, 35);
            this.btnPrint.Text = "Print";
            this.btnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.btnPrint.Visible = false;
            // 
            // txtTransId
            // 
            this.txtTransId.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTransId.Location = new System.Drawing.Point(685, 10);
            this.txtTransId.Name = "txtTransId";
            this.txtTransId.ReadOnly = true;
            this.txtTransId.Size = new System.Drawing.Size(138, 22);
            this.txtTransId.TabIndex = 40;
            this.txtTransId.TabStop = false;
            // 
            // dtpPurDate
            // 
            this.dtpPurDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpPurDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPurDate.Location = new System.Drawing.Point(62, 6);
            this.dtpPurDate.Name = "dtpPurDate";
            this.dtpPurDate.Size = new System.Drawing.Size(111, 22);
            this.dtpPurDate.TabIndex = 37;
            // 
            // lblReference
            // 
            this.lblReference.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblReference.AutoSize = true;
            this.lblReference.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReference.Location = new System.Drawing.Point(611, 14);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(70, 14);
            this.lblReference.TabIndex = 38;
            this.lblReference.Text = "Recepit Id";
            // 
            // label3
            // 
            this.label3.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(41, 14);
            this.label3.TabIndex = 39;
            this.label3.Text = "Date ";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.txtReason);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.txtRef);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.txtSerials);
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.txtTransId);
            this.panel3.Controls.Add(this.dtpPurDate);
            this.panel3.Controls.Add(this.lblReference);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Location = new System.Drawing.Point(6, 45);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(849, 584);
            this.panel3.TabIndex = 41;
            // 
            // txtReason
            // 
            this.txtReason.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReason.Location = new System.Drawing.Point(72, 58);
            this.txtReason.MaxLength = 100;
            this.txtReason.Name = "txtReason";
            this.txtReason.Size = new System.Drawing.Size(487, 22);
            this.txtReason.TabIndex = 48;
            // 
            // label8
            // 
            this.label8.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(8, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(58, 14);
            this.label8.TabIndex = 47;
            this.label8.Text = "Reason ";
            // 
            // txtRef
            // 
            this.txtRef.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRef.Location = new System.Drawing.Point(685, 34);
            this.txtRef.MaxLength = 100;
            this.txtRef.Name = "txtRef";
            this.txtRef.Size = new System.Drawing.Size(138, 22);
            this.txtRef.TabIndex = 46;
            // 
            // label4
            // 
            this.label4.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(593, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 14);
            this.label4.TabIndex = 45;
            this.label4.Text = "Reference No";
            // 
            // txtSerials
            // 
            this.txtSerials.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerials.Location = new System.Drawing.Point(297, 11);
            this.txtSerials.Name = "txtSerials";
            this.txtSerials.ReadOnly = true;
            this.txtSerials.Size = new System.Drawing.Size(32, 22);
            this.txtSerials.TabIndex = 42;
            this.txtSerials.Text = "0";
            this.txtSerials.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtSerials.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.btnSerials);
            this.panel2.Controls.Add(this.txtMatCode);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.dgItems);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.txtTotal);
            this.panel2.Controls.Add(this.lstTech);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.btnUpdateRow);
            this.panel2.Controls.Add(this.txtSerialCount);
            this.panel2.Controls.Add(this.lblUnit);
            this.panel2.Controls.Add(this.txtQty);
            this.panel2.Controls.Add(this.lstMaterial);
            this.panel2.Controls.Add(this.lstUnit);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Location = new System.Drawing.Point(10, 255);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(828, 314);
            this.panel2.TabIndex = 41;
            // 
            // label10
            // 
            this.label10.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label10.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label10.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(697, 2);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(99, 19);
            this.label10.TabIndex = 61;
            this.label10.Text = "Serials";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSerials
            // 
            this.btnSerials.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSerials.Location = new System.Drawing.Point(771, 26);
            this.btnSerials.Name = "btnSerials";
            this.btnSerials.Size = new System.Drawing.Size(25, 18);
            this.btnSerials.TabIndex = 60;
            this.btnSerials.Text = "' ' '";
            this.btnSerials.UseVisualStyleBackColor = true;
            this.btnSerials.Click += new System.EventHandler(this.btnSerials_Click);
            // 
            // txtMatCode
            // 
            this.txtMatCode.Enabled = false;
            this.txtMatCode.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMatCode.Location = new System.Drawing.Point(368, 24);
            this.txtMatCode.MaxLength = 100;
            this.txtMatCode.Name = "txtMatCode";
            this.txtMatCode.Size = new System.Drawing.Size(167, 22);
            this.txtMatCode.TabIndex = 49;
            // 
            // label9
            // 
            this.label9.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label9.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label9.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(356, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(192, 19);
            this.label9.TabIndex = 43;
            this.label9.Text = "MatCode";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.dgItems.Location = new System.Drawing.Point(-1, 52);
            this.dgItems.MultiSelect = false;
            this.dgItems.Name = "dgItems";
            this.dgItems.ReadOnly = true;
            this.dgItems.RowHeadersVisible = false;
            this.dgItems.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgItems.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgItems.Size = new System.Drawing.Size(797, 220);
            this.dgItems.TabIndex = 32;
            this.dgItems.TabStop = false;
            this.dgItems.SelectionChanged += new System.EventHandler(this.dgItems_SelectionChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(600, 284);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(90, 14);
            this.label7.TabIndex = 42;
            this.label7.Text = "Total Amount";
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.txtTotal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotal.Location = new System.Drawing.Point(695, 281);
            this.txtTotal.MaxLength = 12;
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(104, 22);
            this.txtTotal.TabIndex = 41;
            this.txtTotal.Text = "0.00";
            this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lstTech
            // 
            this.lstTech.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstTech.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTech.FormattingEnabled = true;
            this.lstTech.Location = new System.Drawing.Point(123, 281);
            this.lstTech.Name = "lstTech";
            this.lstTech.Size = new System.Drawing.Size(195, 22);
            this.lstTech.TabIndex = 39;
            this.lstTech.SelectedIndexChanged += new System.EventHandler(this.lstTech_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 284);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(112, 14);
            this.label1.TabIndex = 38;
            this.label1.Text = "Technician Name";
            // 
            // btnUpdateRow
            // 
            this.btnUpdateRow.Location = new System.Drawing.Point(802, 23);
            this.btnUpdateRow.Name = "btnUpdateRow";
            this.btnUpdateRow.Size = new System.Drawing.Size(20, 23);
            this.btnUpdateRow.TabIndex = 33;
            this.btnUpdateRow.Text = ">";
            this.btnUpdateRow.UseVisualStyleBackColor = true;
            this.btnUpdateRow.Click += new System.EventHandler(this.btnUpdateRow_Click);
            // 
            // txtSerialCount
            // 
            this.txtSerialCount.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialCount.Location = new System.Drawing.Point(700, 24);
            this.txtSerialCount.Name = "txtSerialCount";
            this.txtSerialCount.ReadOnly = true;
            this.txtSerialCount.Size = new System.Drawing.Size(65, 22);
            this.txtSerialCount.TabIndex = 27;
            this.txtSerialCount.Text = "0";
            this.txtSerialCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblUnit
            // 
            this.lblUnit.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.lblUnit.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblUnit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnit.Location = new System.Drawing.Point(537, 2);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(77, 19);
            this.lblUnit.TabIndex = 31;
            this.lblUnit.Text = "Unit";
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(615, 24);
            this.txtQty.MaxLength = 12;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(82, 22);
            this.txtQty.TabIndex = 26;
            this.txtQty.Text = "0.0";
            this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lstMaterial
            // 
            this.lstMaterial.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.lstMaterial.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.lstMaterial.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstMaterial.FormattingEnabled = true;
            this.lstMaterial.Location = new System.Drawing.Point(2, 24);
            this.lstMaterial.Name = "lstMaterial";
            this.lstMaterial.Size = new System.Drawing.Size(363, 22);
            this.lstMaterial.TabIndex = 24;
            this.lstMaterial.SelectedIndexChanged += new System.EventHandler(this.lstMaterial_SelectedIndexChanged);
            // 
            // lstUnit
            // 
            this.lstUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstUnit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstUnit.FormattingEnabled = true;
            this.lstUnit.Location = new System.Drawing.Point(539, 24);
            this.lstUnit.Name = "lstUnit";
            this.lstUnit.Size = new System.Drawing.Size(74, 22);
            this.lstUnit.TabIndex = 25;
            // 
            // label6
            // 
            this.label6.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label6.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(613, 2);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 19);
            this.label6.TabIndex = 28;
            this.label6.Text = "Quantity";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.label5.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(2, 2);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(363, 19);
            this.label5.TabIndex = 30;
            this.label5.Text = "Material";
            // 
            // frmMaterialRecepit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(861, 632);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.toolStrip2);
            this.Name = "frmMaterialRecepit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmMaterialRecepit";
            this.Load += new System.EventHandler(this.frmMaterialRecepit_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgItems)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A read-only text box that shows the customer code; fillCustomer reads CustomerId back
        /// from it.
        /// </summary>
        private System.Windows.Forms.TextBox lblCustId;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblContacts;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// Its item order fixes which field index 1 selects at load, and its upper-cased text
        /// drives both the visible input and the search condition.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox lstSearchFields;
        private System.Windows.Forms.ToolStripTextBox txtSearchText;
        private System.Windows.Forms.ToolStripButton CustomerSearch;
        /// <summary>
        /// Area, zone and profession lists start hidden and are shown only for their own search
        /// field.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox lstArea;
        private System.Windows.Forms.ToolStripComboBox lstProfession;
        private System.Windows.Forms.ToolStripComboBox lstZone;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripRefresh;
        private System.Windows.Forms.ToolStripButton AddCustomer;
        /// <summary>
        /// Enabled only when the loaded customer belongs to the current branch.
        /// </summary>
        private System.Windows.Forms.ToolStripButton editCustomer;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton Add;
        private System.Windows.Forms.ToolStripButton Edit;
        private System.Windows.Forms.ToolStripButton Save;
        private System.Windows.Forms.ToolStripButton Delete;
        private System.Windows.Forms.ToolStripButton Find;
        /// <summary>
        /// Supplier search, its button and the print button are created hidden and have no handlers
        /// shown here.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox lstSupplier;
        private System.Windows.Forms.ToolStripButton SupplierSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton btnPrint;
        /// <summary>
        /// Read-only display of the stored transaction id after a save or load.
        /// </summary>
        private System.Windows.Forms.TextBox txtTransId;
        /// <summary>
        /// Its value becomes the transaction date on save and is set to the stored date on load.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpPurDate;
        internal System.Windows.Forms.Label lblReference;
        internal System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Locking this panel blocks line entry, the technician list and the total.
        /// </summary>
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnUpdateRow;
        /// <summary>
        /// Read-only, single, whole-row selection with no user added rows, so every change to its
        /// rows goes through this form's handlers.
        /// </summary>
        private System.Windows.Forms.DataGridView dgItems;
        internal System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.ComboBox lstMaterial;
        /// <summary>
        /// Read-only count of serials for the editor row, filled by the serial picker or the Space
        /// key dialog.
        /// </summary>
        private System.Windows.Forms.TextBox txtSerialCount;
        private System.Windows.Forms.ComboBox lstUnit;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lblContact;
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// Hidden holder of the serial string for the editor row, copied into the hidden Serials
        /// column.
        /// </summary>
        private System.Windows.Forms.TextBox txtSerials;
        private System.Windows.Forms.TextBox txtRef;
        internal System.Windows.Forms.Label label4;
        /// <summary>
        /// A drop-down list, so a technician can be chosen only from the loaded entries.
        /// </summary>
        private System.Windows.Forms.ComboBox lstTech;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Hidden box that receives the material rate from lookups.
        /// </summary>
        private System.Windows.Forms.TextBox txtRate;
        private System.Windows.Forms.Label label7;
        /// <summary>
        /// Editable box whose text is read as the receipt total on save.
        /// </summary>
        private System.Windows.Forms.TextBox txtTotal;
        private System.Windows.Forms.TextBox txtReason;
        internal System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtMatCode;
        internal System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnSerials;
        internal System.Windows.Forms.Label label10;
    }
}
