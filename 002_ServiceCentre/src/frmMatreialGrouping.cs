/*
 * A Windows Forms editor for rows of the GroupingMachines table: make, type, star, tonne, indoor
 * and outdoor model numbers, item code and a has-serial flag. On load the drop-downs are filled
 * and the input panel is locked. The toolbar then drives the form: New clears it, Find loads a
 * chosen row, Edit unlocks a loaded row, Save validates and writes it, and Delete removes it.
 * Every handler shares GroupId, the current row's id (0 when none is loaded), and isEdit, which
 * tells Save whether to run its duplicate-model checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace ServiceCentre
{
    public class frmMatreialGrouping : Form
    {
        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton AddNew;
        private ToolStripButton Save;
        private ToolStripButton DeleteMac;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton FindMac;
        private Label label10;
        private Label label1;
        private Label label2;
        private Label label3;
        private CheckBox HasSer;
        private ComboBox lstBrandName;
        private ComboBox lstType;
        private ComboBox lstStar;
        private ComboBox lstTon;
        private Label label4;
        private Label label5;
        private TextBox txtModelNo;
        private Panel panel1;
        private TextBox txtGroupId;
        private Label label6;
        private ToolStripButton toolStripButton1;
        private TextBox txtOutdoorModel;
        private Label label7;
        private TextBox txtItemCode;
        private Label label8;

        /// <summary>
        /// Set true by Edit and false by New; while true, Save skips the duplicate checks on both
        /// model numbers.
        /// </summary>
        private bool isEdit;
        /// <summary>
        /// Serial flag sent to UpdateGroupingMachines: 1 when HasSer is checked, otherwise 0. It is
        /// set on every save and reset by FromClear.
        /// </summary>
        int Seri = 0;
        #region Form Design
        /// <summary>
        /// Id of the row on screen. FromClear sets it to 0, and Edit and Delete act only when it is
        /// greater than 0. Save replaces it with the Id the update returns.
        /// </summary>
        long GroupId = 0;
        
        #endregion

        public frmMatreialGrouping()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmMatreialGrouping));
            this.toolStrip1 = new ToolStrip();
            this.AddNew = new ToolStripButton();
            this.toolStripButton1 = new ToolStripButton();
            this.Save = new ToolStripButton();
            this.DeleteMac = new ToolStripButton();
            this.bindingNavigatorSeparator1 = new ToolStripSeparator();
            this.FindMac = new ToolStripButton();
            this.label10 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.HasSer = new CheckBox();
            this.lstBrandName = new ComboBox();
            this.lstType = new ComboBox();
            this.lstStar = new ComboBox();
            this.lstTon = new ComboBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.txtModelNo = new TextBox();
            this.panel1 = new Panel();
            this.txtItemCode = new TextBox();
            this.label8 = new Label();
            this.txtOutdoorModel = new TextBox();
            this.label7 = new Label();
            this.txtGroupId = new TextBox();
            this.label6 = new Label();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.AddNew,
            this.toolStripButton1,
            this.Save,
            this.DeleteMac,
            this.bindingNavigatorSeparator1,
            this.FindMac});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(376, 38);
            this.toolStrip1.TabIndex = 57;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // AddNew
            // 
            this.AddNew.Image = ((Image)(resources.GetObject("AddNew.Image")));
            this.AddNew.Name = "AddNew";
            this.AddNew.RightToLeftAutoMirrorImage = true;
            this.AddNew.Size = new Size(35, 35);
            this.AddNew.Text = "&New";
            this.AddNew.TextImageRelation = TextImageRelation.ImageAboveText;
            this.AddNew.ToolTipText = "New Customer";
            this.AddNew.Click += new EventHandler(this.AddNew_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ServiceCentre.Properties.Resources.Comment;
            this.toolStripButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new Size(31, 35);
            this.toolStripButton1.Text = "&Edit";
            this.toolStripButton1.TextImageRelation = TextImageRelation.ImageAboveText;
            this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
            // 
            // Save
            // 
            this.Save.Image = ServiceCentre.Properties.Resources.Save;
            this.Save.ImageTransparentColor = Color.Magenta;
            this.Save.Name = "Save";
            this.Save.Size = new Size(35, 35);
            this.Save.Text = "&Save";
            this.Save.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Save.ToolTipText = "Save (Ctrl+S)";
            this.Save.Click += new EventHandler(this.Save_Click);
            // 
            // DeleteMac
            // 
            this.DeleteMac.Image = ((Image)(resources.GetObject("DeleteMac.Image")));
            this.DeleteMac.Name = "DeleteMac";
            this.DeleteMac.RightToLeftAutoMirrorImage = true;
            this.DeleteMac.Size = new Size(44, 35);
            this.DeleteMac.Text = "&Delete";
            this.DeleteMac.TextImageRelation = TextImageRelation.ImageAboveText;
            this.DeleteMac.ToolTipText = "Delete Customer";
            this.DeleteMac.Click += new EventHandler(this.DeleteMac_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new Size(6, 38);
            // 
            // FindMac
            // 
            this.FindMac.Image = ServiceCentre.Properties.Resources.FindHS;
            this.FindMac.ImageTransparentColor = Color.Magenta;
            this.FindMac.Name = "FindMac";
            this.FindMac.Size = new Size(34, 35);
            this.FindMac.Text = "&Find";
            this.FindMac.TextImageRelation = TextImageRelation.ImageAboveText;
            this.FindMac.Click += new EventHandler(this.FindMac_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new Point(77, 66);
            this.label10.Name = "label10";
            this.label10.Size = new Size(40, 14);
            this.label10.TabIndex = 60;
            this.label10.Text = "Make";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(79, 101);
            this.label1.Name = "label1";
            this.label1.Size = new Size(37, 14);
            this.label1.TabIndex = 61;
            this.label1.Text = "Type";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(83, 138);
            this.label2.Name = "label2";
            this.label2.Size = new Size(33, 14);
            this.label2.TabIndex = 62;
            this.label2.Text = "Star";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(48, 264);
            this.label3.Name = "label3";
            this.label3.Size = new Size(70, 14);
            this.label3.TabIndex = 66;
            this.label3.Text = "Has Serial";
            // 
            // HasSer
            // 
            this.HasSer.AutoSize = true;
            this.HasSer.Location = new Point(128, 265);
            this.HasSer.Name = "HasSer";
            this.HasSer.Size = new Size(15, 14);
            this.HasSer.TabIndex = 67;
            this.HasSer.UseVisualStyleBackColor = true;
            // 
            // lstBrandName
            // 
            this.lstBrandName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstBrandName.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstBrandName.FormattingEnabled = true;
            this.lstBrandName.Location = new Point(126, 63);
            this.lstBrandName.Name = "lstBrandName";
            this.lstBrandName.Size = new Size(168, 22);
            this.lstBrandName.TabIndex = 68;
            this.lstBrandName.TabStop = false;
            // 
            // lstType
            // 
            this.lstType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstType.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstType.FormattingEnabled = true;
            this.lstType.Location = new Point(126, 98);
            this.lstType.Name = "lstType";
            this.lstType.Size = new Size(168, 22);
            this.lstType.TabIndex = 69;
            this.lstType.TabStop = false;
            // 
            // lstStar
            // 
            this.lstStar.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstStar.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstStar.FormattingEnabled = true;
            this.lstStar.Location = new Point(126, 135);
            this.lstStar.Name = "lstStar";
            this.lstStar.Size = new Size(168, 22);
            this.lstStar.TabIndex = 70;
            this.lstStar.TabStop = false;
            // 
            // lstTon
            // 
            this.lstTon.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstTon.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lstTon.FormattingEnabled = true;
            this.lstTon.Location = new Point(126, 170);
            this.lstTon.Name = "lstTon";
            this.lstTon.Size = new Size(168, 22);
            this.lstTon.TabIndex = 71;
            this.lstTon.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(70, 173);
            this.label4.Name = "label4";
            this.label4.Size = new Size(46, 14);
            this.label4.TabIndex = 73;
            this.label4.Text = "Tonne";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(11, 204);
            this.label5.Name = "label5";
            this.label5.Size = new Size(111, 14);
            this.label5.TabIndex = 74;
            this.label5.Text = "Indoor Model No";
            // 
            // txtModelNo
            // 
            this.txtModelNo.Location = new Point(126, 202);
            this.txtModelNo.Name = "txtModelNo";
            this.txtModelNo.Size = new Size(168, 20);
            this.txtModelNo.TabIndex = 75;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.txtItemCode);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.txtOutdoorModel);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.txtGroupId);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtModelNo);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lstTon);
            this.panel1.Controls.Add(this.lstStar);
            this.panel1.Controls.Add(this.lstType);
            this.panel1.Controls.Add(this.lstBrandName);
            this.panel1.Controls.Add(this.HasSer);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Location = new Point(11, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(354, 289);
            this.panel1.TabIndex = 76;
            // 
            // txtItemCode
            // 
            this.txtItemCode.Location = new Point(126, 37);
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new Size(168, 20);
            this.txtItemCode.TabIndex = 81;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new Point(45, 41);
            this.label8.Name = "label8";
            this.label8.Size = new Size(73, 14);
            this.label8.TabIndex = 80;
            this.label8.Text = "Item Code";
            // 
            // txtOutdoorModel
            // 
            this.txtOutdoorModel.Location = new Point(126, 232);
            this.txtOutdoorModel.Name = "txtOutdoorModel";
            this.txtOutdoorModel.Size = new Size(168, 20);
            this.txtOutdoorModel.TabIndex = 79;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new Point(1, 234);
            this.label7.Name = "label7";
            this.label7.Size = new Size(121, 14);
            this.label7.TabIndex = 78;
            this.label7.Text = "Outdoor Model No";
            this.label7.Click += new EventHandler(this.label7_Click);
            // 
            // txtGroupId
            // 
            this.txtGroupId.BackColor = SystemColors.ControlLight;
            this.txtGroupId.Enabled = false;
            this.txtGroupId.Location = new Point(126, 11);
            this.txtGroupId.Name = "txtGroupId";
            this.txtGroupId.Size = new Size(168, 20);
            this.txtGroupId.TabIndex = 77;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(56, 13);
            this.label6.Name = "label6";
            this.label6.Size = new Size(62, 14);
            this.label6.TabIndex = 76;
            this.label6.Text = "Group Id";
            // 
            // frmMatreialGrouping
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.PaleTurquoise;
            this.ClientSize = new Size(376, 349);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "frmMatreialGrouping";
            this.Text = "MachineGrouping";
            this.Load += new EventHandler(this.frmMatreialGrouping_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Event Handlers
        /// <summary>
        /// Checks run in order: make, tonne, star, type, then models. The first failure shows a
        /// message, focuses that control and returns before any database call.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            if (lstBrandName.Text == "")
            {
                BusinessLayer.showMessageExclamation("Select Make Name Must ....");
                lstBrandName.Focus();
                return;
            }
            if (lstTon.Text == "")
            {
                BusinessLayer.showMessageExclamation("Select Tonne  Must ....");
                lstTon.Focus();
                return;
            }
            if (lstStar.Text == "")
            {
                BusinessLayer.showMessageExclamation("Select Star Name Must ....");
                lstStar.Focus();
                return;
            }
            if (lstType.Text == "")
            {
                BusinessLayer.showMessageExclamation("Select Type Name Must ....");
                lstType.Focus();
                return;
            }
            // Only one model number is needed; an empty indoor model with outdoor "X" passes.
            if (txtModelNo.Text == "" && txtOutdoorModel.Text == "")
            {
                BusinessLayer.showMessageExclamation("Enter Inddor ModelNo (OR) Outdoor ModelNo Must ...");
                txtModelNo.Focus();
                return;
            }
            
            // Doubling quotes keeps the value inside the SQL literal, so A'B becomes A''B. Both
            // queries are built even when a box is empty.
            string SQl = "Select * from GroupingMachines where  Model='" + txtModelNo.Text.Replace("'", "''") + "'";
            string SQll = "Select * from GroupingMachines where  OutDoorModel='" + txtOutdoorModel.Text.Replace("'", "''") + "'";

            using (BusinessLayer B=new BusinessLayer())
            {

                if (!isEdit)
                {
                    // A match counts only when the indoor box is non-empty, so an empty model
                    // never clashes with stored rows that have an empty model.
                    System.Data.DataRow M = B.fillDataRow(SQl);
                    if (txtModelNo.Text != "" && M != null)
                    {
                        MessageBox.Show("This Type of Indoor Model is  already exsiting");
                        txtModelNo.Focus();
                        return;
                    }
                    System.Data.DataRow MAC = B.fillDataRow(SQll);
                    if (txtOutdoorModel.Text != "" && MAC != null)
                    {
                        MessageBox.Show("This Type of OutDoor Model is  already exsiting");
                        txtOutdoorModel.Focus();
                        return;
                    }
                }
                // The user is asked to confirm only after the duplicate checks pass, so a save
                // that would be refused never prompts.
                if (!BusinessLayer.confirmSave())
                {
                    return;
                }
                if (HasSer.Checked)
                {
                    Seri = 1;
                }
                else
                {
                    Seri = 0;
                }
                Dictionary<string, object> results = null;
                // GroupId is 0 after New or the loaded row's id after Find. The call fills
                // results, and its "Id" entry is read only when it reports NOERRORS.
                RESULTS res = B.UpdateGroupingMachines(GroupId, lstBrandName.Text, txtItemCode.Text, lstType.Text, lstStar.Text, lstTon.Text, txtModelNo.Text, txtOutdoorModel.Text, Seri, ref results);
                if (res != RESULTS.NOERRORS)
                {
                    BusinessLayer.showMessageExclamation("Unable to save data.");
                }
                else
                {
                    // Keeping the returned id lets a later Edit or Delete act on this row.
                    GroupId = CF.longOf(results["Id"]);
                    txtGroupId.Text = GroupId.ToString();

                    // Locks the panel again after a successful save. On failure the panel stays
                    // open, so the user can retry.
                    panel1.Enabled = false;
                    AddNew.Enabled = true;
                    FindMac.Enabled = true;
                    Save.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Re-enables the model boxes because Edit disables them.
        /// </summary>
        private void AddNew_Click(object sender, EventArgs e)
        {
            isEdit = false;
            panel1.Enabled = true;
            toolStripButton1.Enabled = false;
            Save.Enabled = true;
            DeleteMac.Enabled = false;
            AddNew.Enabled = false;
            FromClear();
            txtModelNo.Enabled = true;
            txtOutdoorModel.Enabled = true;
        }
        /// <summary>
        /// Resetting GroupId to 0 leaves Edit and Delete with nothing to act on until a row is
        /// saved or found.
        /// </summary>
        public void FromClear()
        {
            lstBrandName.Text = "";
            lstStar.Text = "";
            lstTon.Text = "";
            lstType.Text = "";
            txtModelNo.Text = "";
            txtOutdoorModel.Text = "";
            txtItemCode.Text = "";
            txtGroupId.Text = "";
            HasSer.Checked = false;
            GroupId = 0;
            Seri = 0;
        }
        /// <summary>
        /// The panel stays locked until New or Edit opens it.
        /// </summary>
        private void frmMatreialGrouping_Load(object sender, EventArgs e)
        {
            brand();
            panel1.Enabled = false;
        }

        /// <summary>
        /// Every list gets a blank first entry, so an unset field reads as "" and trips Save's
        /// required checks.
        /// </summary>
        private void brand()
        {
            using (BusinessLayer B = new BusinessLayer())
            {
                lstType.Items.Add(new ListBoxVal("", 0));
                MacType.fillListBox(ref lstType, false);
                lstBrandName.Items.Clear();
                lstBrandName.Items.Add("");
                B.fillComboBox("SELECT Description FROM BrandNames (Nolock) Order by Description", lstBrandName);
                lstTon.Items.Clear();
                lstTon.Items.Add("");
                B.fillComboBox("select tonne from tonne order by Tonne", lstTon);
                lstStar.Items.Clear();
                lstStar.Items.Add("");
                B.fillComboBox("select Star from Star order by Star", lstStar);
            }
        }
        #endregion

        /// <summary>
        /// isEdit is set before the GroupId check, so it becomes true even when no row is loaded
        /// and the panel stays locked. The model boxes are locked during an edit, and Save skips
        /// its duplicate checks while isEdit is true.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            isEdit = true;
            if (GroupId > 0)
            {
                panel1.Enabled = true;
                toolStripButton1.Enabled = false;
                AddNew.Enabled = false;
                FindMac.Enabled = false;
                Save.Enabled = true;
                txtModelNo.Enabled = false;
                txtOutdoorModel.Enabled = false;
            }
        }

        /// <summary>
        /// Does nothing unless a row is loaded and the user confirms. On success the form is
        /// cleared and locked, but the toolbar buttons keep their current state.
        /// </summary>
        private void DeleteMac_Click(object sender, EventArgs e)
        {
            if (GroupId > 0)
            {
                if (!BusinessLayer.confirmDelete())
                {
                    return;
                }
                using (BusinessLayer B = new BusinessLayer())
                {

                    if (B.DeleteMacGroup(GroupId))
                    {
                        panel1.Enabled = false;

                        FromClear();
                    }
                    else
                    {
                        BusinessLayer.showMessageExclamation("Unable To Delete");
                    }
                }
            }
        }

        /// <summary>
        /// The browser opens modally over the listed columns. A null or empty selection returns and
        /// leaves the current row and fields unchanged.
        /// </summary>
        private void FindMac_Click(object sender, EventArgs e)
        {
            string SQL="";
            SQL = "Select Id,Brand,Type,Tonne,Star,Model,OutDoorModel from GroupingMachines";
           
            frmItemBrowser findForm = new frmItemBrowser(SQL);
            findForm.ShowDialog();
            if (findForm.SelectedValue1 == null || findForm.SelectedValue1.ToString() == "")
            {
                return;
            }
            // The field is set here because loadRecord's parameter hides it, and loadRecord never
            // assigns it.
            GroupId = CF.longOf(findForm.SelectedValue1);
            loadRecord(CF.longOf(findForm.SelectedValue1));

        }

        /// <summary>
        /// Fills the controls from the row with the given id. If no row matches, nothing changes,
        /// including the buttons. After loading, Save stays disabled until Edit is pressed.
        /// </summary>
        public void loadRecord(long GroupId)
        {
            String sql = "Select * from GroupingMachines where Id=" + GroupId.ToString();
            using (BusinessLayer B = new BusinessLayer())
            {
                System.Data.DataRow M = B.fillDataRow(sql);
                if (M != null)
                {
                    txtGroupId.Text = CF.longOf(M["Id"]).ToString();
                    txtItemCode.Text=CF.stringOf(M["ItemCode"]).ToString();
                    lstBrandName.Text = CF.stringOf(M["Brand"]).ToString();
                    lstType.Text = CF.stringOf(M["Type"]).ToString();
                    lstTon.Text = CF.stringOf(M["Tonne"]).ToString();
                    lstStar.Text = CF.stringOf(M["Star"]).ToString();                
                    txtModelNo.Text = CF.stringOf(M["Model"]).ToString();
                    txtOutdoorModel.Text = CF.stringOf(M["OutDoorModel"]).ToString();
                    // HasSerial is read as a boolean; Save writes it back through Seri as 1 or 0.
                    HasSer.Checked = CF.boolOf(M["HasSerial"]);
                                      
                    AddNew.Enabled = true;
                    toolStripButton1.Enabled = true;
                    DeleteMac.Enabled = true;
                    Save.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Wired to label7's Click event but has no body, so clicking the label does nothing.
        /// </summary>
        private void label7_Click(object sender, EventArgs e)
        {

        }
    }
}
