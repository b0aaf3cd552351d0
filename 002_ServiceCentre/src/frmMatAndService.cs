/*
 * One grid-based master editor serves three record kinds (materials, products and services),
 * chosen by the formType given to the constructor. On load it sets captions and column visibility
 * for that kind, fills the grid from a SQL query through BusinessLayer, and then switches straight
 * into edit mode. Starting an edit in any cell marks that row's hidden isEdited column with "y",
 * and Save sends only marked rows to the matching BusinessLayer update method before closing the
 * form. Add appends a marked row with Id "0" once the code is found not to exist yet. Delete
 * either drops an unsaved row from the grid or deletes a stored one by its code.
 */
using System;

using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using renlaTra;

namespace ServiceCentre
{
    public partial class frmMatAndService : Form
    {
        /// <summary>
        /// Selects which table the grid loads, which columns show, and which update and permission
        /// keys are used.
        /// </summary>
        public enum formType
        { Material, Service,Product };
        /// <summary>
        /// Set once in the constructor; every branch in load, add, save and button permissions
        /// reads it.
        /// </summary>
        private formType CurrentType;        
        /// <summary>
        /// Filled in during Load with "Material", "Product" or "Services" and passed to
        /// deleteMaterial as the record kind.
        /// </summary>
        private string FType = "";
        public frmMatAndService(formType pFormType)
        {
            InitializeComponent();
            // This handler is the only place isEdited is set for loaded rows, so Save depends on
            // it being wired.
            this.dgView.CellBeginEdit += new DataGridViewCellCancelEventHandler(dgView_CellBeginEdit);
            this.Disposed += new EventHandler(frmMatAndService_Disposed);
            CurrentType = pFormType;
            // Runs before the Load event. Load then calls Edit_Click, which replaces this button
            // state.
            ResetButtons("Load");
        }

        /// <summary>
        /// Each time the form is disposed, a new BusinessLayer runs initMasters, so that call
        /// follows any save made here.
        /// </summary>
        void frmMatAndService_Disposed(object sender, EventArgs e)
        {
            BusinessLayer bl = new BusinessLayer();
            bl.initMasters();            
        }

        /// <summary>
        /// The flag is set as soon as editing starts, even if the value is left unchanged, so such
        /// rows are still written on Save.
        /// </summary>
        void dgView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            dgView.Rows[e.RowIndex].Cells["isEdited"].Value = "y";
        }

        private void frmMatAndService_Load(object sender, EventArgs e)
        {
            if (CurrentType == formType.Material)
            {
                FType = "Material";
                this.Text = "Material Master";
                Add.ToolTipText = "Add New Material to the List";
                Edit.ToolTipText = "Edit Materials";
                Save.ToolTipText = "Save Materials";
                Delete.ToolTipText = "Delete selected material";
                dgView.Columns["HasSerial"].Visible = true;
                dgView.Columns["StockQty"].Visible = false;
                loadMaterials();
            }
            else if (CurrentType == formType.Product)
            {
                FType = "Product";
                this.Text = "Material Products";
                Add.ToolTipText = "Add New Material to the List";
                Edit.ToolTipText = "Edit Materials";
                Save.ToolTipText = "Save Materials";
                Delete.ToolTipText = "Delete selected material";
                dgView.Columns["HasSerial"].Visible = false;
                dgView.Columns["LowStock"].Visible = false;
                loadProducts();
            }
            else
            {
                FType = "Services";
                this.Text = "Services Master";
                Add.ToolTipText = "Add New Service to the List";
                Edit.ToolTipText = "Edit Services";
                Save.ToolTipText = "Save Services";
                Delete.ToolTipText = "Delete selected Service";
                dgView.Columns["HasSerial"].Visible = false;
                dgView.Columns["LowStock"].Visible = false;
                dgView.Columns["StockQty"].Visible = false;
                loadServices();
            }
            // The Edit_Click call below opens the form directly in edit mode: the grid panel and
            // Save are enabled, and Add depends on permission.
            dgView.PerformLayout();

            Edit_Click(null, null);
        }
        private void loadServices()
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                // Clearing first keeps a reload from duplicating rows.
                dgView.Rows.Clear();
                string strSql = "SELECT ServiceId,ServiceCode,Description,ServiceCost,Updated " +
                    " FROM MasterServices m(nolock) " +
                    " ORDER BY m.ServiceCode ";
                DataSet ds = bl.fillDataset(strSql);

                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow item in ds.Tables[0].Rows)
                    {
                        // Values are placed by column position (Id, Code, Description, HSNCode,
                        // Rate, StockQty, Updated). The empty strings fill the unused HSNCode and
                        // StockQty, and isEdited starts unset.
                        dgView.Rows.Add(item["ServiceId"], item["ServiceCode"], item["Description"], "", item["ServiceCost"], "", item["Updated"]);
                    }
                }
                // Services keep their cost in the Rate column, so only the header changes.
                dgView.Columns["Rate"].HeaderText = "Cost";
            }
        }

        private void loadMaterials()
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                dgView.Rows.Clear();
                // isnull gives the check box column 0 instead of DBNull, matching its FalseValue
                // "0" and TrueValue "1".
                string strSql = "SELECT MatId,MatCode,Description,HSNCode,SaleRate,LowStock,Updated,isnull(HasSerial,0) as HasSer " +
                    " FROM Materials m(nolock) WHERE isProduct=0 " +
                    " ORDER BY m.MatId ";
                DataSet ds = bl.fillDataset(strSql);

                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow item in ds.Tables[0].Rows)
                    {
                        // All ten columns are filled in order; StockQty and isEdited stay empty
                        // for materials.
                        dgView.Rows.Add(item["MatId"], item["MatCode"], item["Description"], item["HSNCode"], item["SaleRate"],
                            "",
                            item["Updated"],
                            "", item["HasSer"],item["LowStock"]);
                    }
                    dgView.Refresh();
                }
            }
        }
        private void loadProducts()
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                dgView.Rows.Clear();
                string strSql = "SELECT MatId,MatCode,Description,SaleRate,StockQty,Updated,isnull(HasSerial,0) as HasSer " +
                    " FROM Materials m(nolock) WHERE isProduct=1 " +
                    " ORDER BY m.MatCode ";
                DataSet ds = bl.fillDataset(strSql);

                if (ds.Tables.Count > 0)
                {
                    foreach (DataRow item in ds.Tables[0].Rows)
                    {
                        // Nine values are supplied, so LowStock, which is hidden for products,
                        // stays empty.
                        dgView.Rows.Add(item["MatId"], item["MatCode"], item["Description"], "", item["SaleRate"], item["StockQty"], item["Updated"],"", item["HasSer"]);
                    }
                    dgView.Refresh();
                }
            }
        }
        /// <summary>
        /// Every button starts disabled and is re-enabled per command. Permission keys are the
        /// button name plus the type, for example "Edit" + Material gives "EditMaterial". Delete's
        /// state is set before the switch, so every command except RECORD leaves it as that check
        /// returns.
        /// </summary>
        public void ResetButtons(string cmd)
        {
         Add.Enabled = false;
            Edit.Enabled = false;
            Delete.Enabled = BusinessLayer.buttonControl(Delete.Name + CurrentType.ToString(), true);
            Save.Enabled = false;
            panel.Enabled = false;

            // Upper-casing lets callers pass "edit" or "Load" and still match.
            switch (cmd.ToUpper())
            {                
                case "LOAD":
                    Edit.Enabled = BusinessLayer.buttonControl(Edit.Name + CurrentType.ToString(), true);
                    break;
                case "ADD":
                    Save.Enabled = true;
                    panel.Enabled = true;
                    break;
                case "SAVE":
                    this.Save.Enabled = false;
                    // Saving ends the session: the form closes right after the rows are written.
                    this.Close();
                    break;
                case "EDIT":
                    Edit.Enabled = false;
                    Save.Enabled = true;
                    panel.Enabled = true;
                    Add.Enabled = BusinessLayer.buttonControl(Add.Name + CurrentType.ToString(), true);
                    break;
                case "RECORD":
                    Add.Enabled = BusinessLayer.buttonControl(Add.Name + CurrentType.ToString(), true);
                    Edit.Enabled = BusinessLayer.buttonControl(Edit.Name + CurrentType.ToString(), true);
                    Delete.Enabled = BusinessLayer.buttonControl(Delete.Name + CurrentType.ToString(), true);
                    break;
                default:
                    Add.Enabled = BusinessLayer.buttonControl(Add.Name + CurrentType.ToString(), true);
                    break;
            }
        }

        /// <summary>
        /// New codes are trimmed, upper-cased and cut to 15 characters. For example, "
        /// abc-1234567890123 " becomes "ABC-12345678901" before the existence check.
        /// </summary>
        private void Add_Click(object sender, EventArgs e)
        {
            using (BusinessLayer bl = new BusinessLayer()) 
            {
                if (CurrentType == formType.Material)
                {
                    string strMatCode = "";
                    frmGeneralInput fgi = new frmGeneralInput();
                    fgi.ShowDialog();
                    strMatCode = fgi.textBox1.Text.Trim().ToUpper();
                    if (strMatCode.Length > 15) { strMatCode = strMatCode.Substring(0, 15); }
                    if (strMatCode != "")
                    {
                        // Only stored records are checked here; the check returns before any row
                        // is added.
                        if (bl.getMaterial(strMatCode) != null)
                        {
                            BusinessLayer.showMessageExclamation("Material Code '" + strMatCode + "' already exists.");
                            return;
                        }
                        // Id "0" marks the row as unsaved for Delete, and isEdited "y" makes Save
                        // include it. HasSerial comes from the dialog's check box through
                        // CF.getBoolValue.
                        dgView.Rows.Add("0", strMatCode, "", "","0","0", "", "y", CF.getBoolValue(fgi.CheckBox1.Checked),"0");
                    }
                }

                else if (CurrentType == formType.Product)
                {
                    string strMatCode = "";
                    frmGeneralInput fgi = new frmGeneralInput();
                    // Products hide the check box, so its unchanged state is what goes into
                    // HasSerial.
                    fgi.CheckBox1.Visible = false;
                    fgi.ShowDialog();
                    strMatCode = fgi.textBox1.Text.Trim().ToUpper();
                    if (strMatCode.Length > 15) { strMatCode = strMatCode.Substring(0, 15); }
                       if (strMatCode != "")
                    {
                        if (bl.getMaterial(strMatCode) != null)
                        {
                            BusinessLayer.showMessageExclamation("Material Code '" + strMatCode + "' already exists.");
                            return;
                        }
                        dgView.Rows.Add("0", strMatCode,"","","0","0","", "y", CF.getBoolValue(fgi.CheckBox1.Checked));
                    }
                }
                else {
                string serviceCode = "";
                // Services use a plain input box instead of frmGeneralInput, so they have no
                // serial option.
                serviceCode = InputBoxDialog.InputBox("Enter new " + CurrentType.ToString() + " Code", CurrentType.ToString(), "");
                serviceCode = serviceCode.ToUpper().Trim();
                if (serviceCode.Length > 15) { serviceCode = serviceCode.Substring(0, 15); }
                   
                if (serviceCode != "")
                {
                    if (bl.getService(serviceCode) != null)
                    {
                        BusinessLayer.showMessageExclamation("Service Code '" + serviceCode + "' already exists.");
                        return;
                    }
                    dgView.Rows.Add("0", serviceCode, "", "","0", "", "", "y");
                }
           
                }
            }
        }

        private void Edit_Click(object sender, EventArgs e)
        {
            ResetButtons("edit");            
        }

        private void Save_Click(object sender, EventArgs e)
        {
            // Nothing is written unless the user confirms.
            if (!BusinessLayer.confirmSave()) { return; }
            using (BusinessLayer bl = new BusinessLayer()) 
            {
                foreach (DataGridViewRow r in dgView.Rows)
                {
                    if (CF.stringOf(r.Cells["isEdited"].Value) == "y")
                    {
                        // Cut to 50 characters to match the Description column's MaxInputLength,
                        // so longer values from other sources are cut in the same way.
                        string desc = CF.stringOf(r.Cells["Description"].Value);
                        if (desc.Length > 50)
                        {
                            desc = desc.Substring(0, 50);
                        }
                        // Rate passes through CurrencyValue, float and then decimal. New rows send
                        // Id 0 together with the code entered in Add.
                        if (CurrentType == formType.Material) { bl.UpdateMaterial(CF.longOf(r.Cells["Id"].Value), CF.stringOf(r.Cells["Code"].Value), desc, CF.stringOf(r.Cells["HSNCode"].Value), (decimal)(float)CF.CurrencyValue (r.Cells["Rate"].Value), CF.stringOf(r.Cells["LowStock"].Value), CF.dateTimeOf(r.Cells["Updated"].Value), Convert.ToBoolean(r.Cells["HasSerial"].Value)); }
                        else if (CurrentType == formType.Product) { bl.UpdateProductMaterial(CF.longOf(r.Cells["Id"].Value), CF.stringOf(r.Cells["Code"].Value), desc, (decimal)(float)CF.CurrencyValue(r.Cells["Rate"].Value), CF.longOf(r.Cells["StockQty"].Value), CF.dateTimeOf(r.Cells["Updated"].Value), Convert.ToBoolean(r.Cells["HasSerial"].Value)); }
                        else { bl.UpdateService(CF.longOf(r.Cells["Id"].Value), CF.stringOf(r.Cells["Code"].Value), desc, (decimal)(float)CF.CurrencyValue(r.Cells["Rate"].Value), CF.dateTimeOf(r.Cells["Updated"].Value)); }
                    }
                }
                // The "save" command disables Save and closes the form.
                ResetButtons("save");
            }
        }

        /// <summary>
        /// Confirmation comes first. A row with Id 0 or less was never stored, so it is only
        /// removed from the grid. Any other row with a non-blank code is deleted by code and type,
        /// and leaves the grid only if deleteMaterial returns true.
        /// </summary>
        private void Delete_Click(object sender, EventArgs e)
        {
            if (!BusinessLayer.confirmDelete()) { return; }
            if (dgView.CurrentRow != null && CF.longOf(dgView.CurrentRow.Cells["Id"].Value.ToString()) <= 0)
            {
                dgView.Rows.Remove(dgView.CurrentRow);
                return;
            }
            if (dgView.CurrentRow != null && dgView.CurrentRow.Cells["Code"].Value.ToString().Trim().Length > 0)
            {
                using (BusinessLayer bl = new BusinessLayer())
                {
                    // Services are deleted through the same call, with FType "Services" telling it
                    // the kind.
                    if (bl.deleteMaterial(dgView.CurrentRow.Cells["Code"].Value.ToString(), FType))
                    {
                        dgView.Rows.Remove(dgView.CurrentRow);
                    }
                }
            }
        }
    }
}
