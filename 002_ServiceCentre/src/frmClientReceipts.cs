/*
 * Edits one client receipt, which is a payment recorded against an invoice, through a
 * toolbar-driven form backed by BusinessLayer. A receipt is loaded either by the constructor that
 * takes an id or through the Find browser, and both fill the same fields from one DataRow.
 * ResetButtons is the single place that decides which toolbar buttons and whether the input panel
 * are enabled, and every action calls it with a state name. Save sends the form fields, plus the
 * loaded Updated stamp, to updateClientReceipts. The static isClosed flag follows the form's
 * lifetime from Load to Disposed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;

namespace ServiceCentre
{
    public class frmClientReceipts : Form
    {
        /// <summary>
        /// Static, so every instance shares it. It is set false on Load and true on Disposed, and
        /// the most recent of those events sets its value.
        /// </summary>
        public static bool isClosed = true;

        /// <summary>
        /// Id of the receipt being shown. Add resets it to 0, and Delete does nothing while it is 0
        /// or less.
        /// </summary>
        private long ReceiptId = 0;
        private long InvoiceId = 0;
        /// <summary>
        /// Amount as read from the database for the loaded receipt. Add resets it to 0.
        /// </summary>
        private float PreviousAmount = 0;
        /// <summary>
        /// Modified stamp of the loaded record. It goes back to updateClientReceipts with every
        /// save, and a save can return CHANGEDBYOTHERUSER, which is reported to the user.
        /// </summary>
        DateTime Updated = DateTime.Now;

        private System.ComponentModel.IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton SaveReceipt;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private Panel panel1;
        private TextBox txtInvoiceId;
        private TextBox txtAmount;
        private Label label1;
        private TextBox txtDesc;
        private Label label2;
        private Label label3;
        private Label lblInvoiceAmount;
        private Label label4;
        private ToolStripButton DeleteReceipt;
        private DateTimePicker dateReceipt;
        private Button btnSelectInvoice;
        private ComboBox lstMode;
        private Label label5;
        private ToolStripButton EditReceipt;
        private TextBox txtDiscount;
        private Label label6;
        private ToolStripButton findClientReceipt;
        private ToolStripButton AddReceipt;

        public frmClientReceipts()
        {
            init();
            ResetButtons("LOAD");
        }

        /// <summary>
        /// Calls ResetButtons("") before the lookup, which matches no case and so leaves every
        /// button and the panel disabled if no row is found. On success it ends in the LOAD state,
        /// which offers only Add. The invoice picker stays disabled for an existing receipt until
        /// Add re-enables it.
        /// </summary>
        public frmClientReceipts(long pReceiptId)
        {
            init();
            this.ReceiptId = pReceiptId;
            btnSelectInvoice.Enabled = false;
            ResetButtons("");
            using (BusinessLayer objClass = new BusinessLayer())
            {
                DataRow dr = objClass.getClientReceipt(ReceiptId);
                if (dr != null)
                {
                    txtInvoiceId.Text = dr["InvoiceId"].ToString();
                    dateReceipt.Value = CF.dateTimeOf(dr["ReceiptDate"]);
                    Updated = CF.dateTimeOf(dr["Updated"]);
                    lstMode.Text = dr["ReceiptMode"].ToString();
                    txtDesc.Text = dr["Description"].ToString();
                    txtDiscount.Text = CF.CurrencyString(dr["Discount"]);
                    PreviousAmount = CF.CurrencyValue(dr["Amount"]);
                    txtAmount.Text = CF.CurrencyString(PreviousAmount);               
                    lblInvoiceAmount.Text = "";
                    ResetButtons("Load");
                }
            }         
        }

        private void init()
        {
            InitializeComponent();
            this.Disposed += new EventHandler(frmClientReceipts_Disposed);
        }

        private void frmClientReceipts_Disposed(object sender, EventArgs e)
        {
            isClosed = true;
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure, which shows a message and
        /// focuses the offending control. For example, an amount of "0" is reported even when no
        /// invoice is chosen. Discount and description are not checked.
        /// </summary>
        private bool validateRecord()
        {
            bool r = false;            
            
            if (CF.CurrencyValue(txtAmount.Text) == 0)
            {
                BusinessLayer.showMessageExclamation("Amount should not be zero.");
                txtAmount.Focus();
            }
            else if (CF.longOf(txtInvoiceId.Text) <= 0)
            {
                BusinessLayer.showMessageExclamation("Select Invoice for the receipt.");
                btnSelectInvoice.Focus();
            }
            else if (lstMode.SelectedItem == null)
            {
                BusinessLayer.showMessageExclamation("Select Mode of receipt.");
                lstMode.Focus();
            }                               
            else
                r = true;

            return r;
        }

        /// <summary>
        /// Clears everything first so each case only enables what it needs, and an unmatched
        /// command such as "" leaves the form fully locked. ToUpper lets callers pass "Load",
        /// "Edit" or "Record". A null command throws.
        /// </summary>
        public void ResetButtons(string cmd)
        {
            AddReceipt.Enabled = false;
            EditReceipt.Enabled = false;            
            DeleteReceipt.Enabled = false;
            SaveReceipt.Enabled = false;
            panel1.Enabled = false;

            switch (cmd.ToUpper())
            {
                // For Add, Edit and Delete, the state enables the button only when
                // BusinessLayer.buttonControl returns true for the button's Name.
                case "LOAD":
                    AddReceipt.Enabled = BusinessLayer.buttonControl(AddReceipt.Name,true);
                    break;

                case "SAVE":
                    {
                        AddReceipt.Enabled = BusinessLayer.buttonControl(AddReceipt.Name, true);
                        EditReceipt.Enabled = BusinessLayer.buttonControl(EditReceipt.Name, true); 
                    }
                    break;

                // Edit and Add unlock the panel and Save. They are the only states that do so.
                case "EDIT":
                    {
                        EditReceipt.Enabled = false;                        
                        SaveReceipt.Enabled = true;
                        panel1.Enabled = true;
                    }
                    break;

                case "ADD":
                    SaveReceipt.Enabled = true;
                    panel1.Enabled = true;
                    break;

                case "RECORD":
                    {
                        AddReceipt.Enabled = BusinessLayer.buttonControl(AddReceipt.Name, true);
                        EditReceipt.Enabled = BusinessLayer.buttonControl(EditReceipt.Name, true);
                        DeleteReceipt.Enabled = BusinessLayer.buttonControl(DeleteReceipt.Name, true);
                    }
                    break;
            }

        }

        private void EditReceipt_Click(object sender, EventArgs e)
        {
            ResetButtons("Edit");
        }

        private void SaveReceipt_Click(object sender, EventArgs e)
        {
            // Validation runs before the confirmation prompt, so the user is never asked to
            // confirm input that would be rejected.
            if (!validateRecord())
                return;

            if (!BusinessLayer.confirmSave())
                return;

            // NOERRORS returns the toolbar to the SAVE state. Any other result shows a message and
            // calls nothing, so the panel and Save stay enabled and the input can be corrected and
            // saved again.
            using (BusinessLayer objClass = new BusinessLayer())
            {   RESULTS r=objClass.updateClientReceipts(ReceiptId, CF.longOf(txtInvoiceId.Text), dateReceipt.Value, CF.CurrencyValue(txtAmount.Text),lstMode.Text,txtDesc.Text,Updated,CF.CurrencyValue(txtDiscount.Text));
                if (r == RESULTS.NOERRORS)
                    ResetButtons("SAVE");
                else
                    if (r == RESULTS.CHANGEDBYOTHERUSER)
                        BusinessLayer.showMessageExclamation("Record changed by other user(s) \n Refresh\\Reopen and try again.");
                    else
                        BusinessLayer.showMessageExclamation("Unable to update records.");
            }
        }

        private void frmClientReceipts_Load(object sender, EventArgs e)
        {
            isClosed = false;
        }

        private void DeleteReceipt_Click(object sender, EventArgs e)
        {
            if (ReceiptId <= 0)
                return;

            // Only Yes deletes. No and Cancel both do nothing. A successful delete closes the
            // form.
            if (DialogResult.Yes == MessageBox.Show("Are you sure to delete the Selected Receipt.", "Confirmation", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                using (BusinessLayer objClass = new BusinessLayer())
                {
                    if (objClass.deleteClientReceipt(ReceiptId))
                        Close();
                    else
                        BusinessLayer.showMessageExclamation("Unable to delete Receipt.");
                }
        }

        private void btnSelectInvoice_Click(object sender, EventArgs e)
        {
            string sqlString="";

            // With RestrictBranch set, the query is limited to clients for which
            // dbo.fnOfThisBranch returns 1. Either way it lists only InvoiceType=1 invoices,
            // newest first.
            if(AppValues.RestrictBranch)
                sqlString="Select InvoiceId as [Invoice No],InvoiceDate,c.ClientName,GLNo,Amount  FROM Invoice I(nolock)  INNER JOIN Client c(NOLOCK) ON c.ClientId=I.ClientId  WHERE InvoiceType=1 AND dbo.fnOfThisBranch(c.ClientId)=1 Order by InvoiceDate Desc";
            else
                sqlString = "Select InvoiceId as [Invoice No],InvoiceDate,c.ClientName,GLNo,Amount  FROM Invoice I(nolock)  INNER JOIN Client c(NOLOCK) ON c.ClientId=I.ClientId  WHERE InvoiceType=1  Order by InvoiceDate Desc";

			using(frmItemBrowser f=new frmItemBrowser(sqlString))
			 {
			    f.ShowDialog();
				// Only a positive id changes the fields, so a browser that returns nothing usable
				// leaves the current invoice in place.
				long Id= CF.longOf(f.SelectedValue1);	
					
				if(Id > 0)
				   {
						txtInvoiceId.Text=Id.ToString();
						InvoiceId=Id;
				   }
			}
        }

        /// <summary>
        /// Same browse pattern as the invoice picker, applied to ClientReceipts. The chosen id then
        /// reloads the form exactly as the id constructor does.
        /// </summary>
        private void findClientReceipt_Click(object sender, EventArgs e)
        {
            string sqlString = "";
            if (AppValues.RestrictBranch)
                sqlString = "Select ReceiptId,ReceiptDate,InvoiceId,Amount  FROM ClientReceipts(nolock)  WHERE dbo.fnOfThisBranch(ReceiptId)=1 Order by ReceiptDate Desc";
            else
                sqlString = "Select ReceiptId,ReceiptDate,InvoiceId,Amount  FROM ClientReceipts(nolock)  Order by ReceiptDate Desc";

            using (frmItemBrowser f = new frmItemBrowser(sqlString))
            {
                f.ShowDialog();
                long Id = CF.longOf(f.SelectedValue1);

                if (Id > 0)
                {
                    this.ReceiptId = Id;
                    btnSelectInvoice.Enabled = false;
                    // Locks everything before the lookup. If no row comes back, the form stays
                    // locked with ReceiptId already changed.
                    ResetButtons("");
                    using (BusinessLayer objClass = new BusinessLayer())
                    {
                        DataRow dr = objClass.getClientReceipt(ReceiptId);
                        if (dr != null)
                        {
                            txtInvoiceId.Text = dr["InvoiceId"].ToString();
                            dateReceipt.Value = CF.dateTimeOf(dr["ReceiptDate"]);
                            Updated = CF.dateTimeOf(dr["Updated"]);
                            lstMode.Text = dr["ReceiptMode"].ToString();
                            txtDesc.Text = dr["Description"].ToString();
                            txtDiscount.Text = CF.CurrencyString(dr["Discount"]);
                            PreviousAmount = CF.CurrencyValue(dr["Amount"]);
                            txtAmount.Text = CF.CurrencyString(PreviousAmount);
                           
                            lblInvoiceAmount.Text = "";
                            // RECORD enables Add, Edit and Delete, subject to buttonControl, which
                            // is more than the LOAD state the constructor ends in.
                            ResetButtons("Record");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears ids, amounts and text so that a save runs with ReceiptId 0. Updated is not reset
        /// and keeps its last value.
        /// </summary>
        private void AddReceipt_Click(object sender, EventArgs e)
        {            
            ReceiptId=0;
            InvoiceId=0;
            PreviousAmount=0;
            btnSelectInvoice.Enabled=true;
            dateReceipt.Value=DateTime.Now;
            txtInvoiceId.Text="";
            txtDesc.Text="";
            txtDiscount.Text="";
            txtAmount.Text="";
            lblInvoiceAmount.Text="";
            ResetButtons("ADD");          
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer layout puts all input controls inside panel1, which is why ResetButtons can
        /// lock them all by disabling the panel. lstMode offers only CASH and CHEQUE as a
        /// DropDownList. txtInvoiceId is read-only, so an invoice can be set only through
        /// btnSelectInvoice.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmClientReceipts));
            this.toolStrip1 = new ToolStrip();
            this.AddReceipt = new ToolStripButton();
            this.EditReceipt = new ToolStripButton();
            this.SaveReceipt = new ToolStripButton();
            this.DeleteReceipt = new ToolStripButton();
            this.bindingNavigatorSeparator1 = new ToolStripSeparator();
            this.findClientReceipt = new ToolStripButton();
            this.panel1 = new Panel();
            this.lstMode = new ComboBox();
            this.btnSelectInvoice = new Button();
            this.dateReceipt = new DateTimePicker();
            this.txtInvoiceId = new TextBox();
            this.txtDiscount = new TextBox();
            this.txtAmount = new TextBox();
            this.label1 = new Label();
            this.txtDesc = new TextBox();
            this.label5 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.label6 = new Label();
            this.lblInvoiceAmount = new Label();
            this.label4 = new Label();
            this.toolStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.AddReceipt,
            this.EditReceipt,
            this.SaveReceipt,
            this.DeleteReceipt,
            this.bindingNavigatorSeparator1,
            this.findClientReceipt});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(428, 38);
            this.toolStrip1.TabIndex = 22;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // AddReceipt
            // 
            this.AddReceipt.AutoSize = false;
            this.AddReceipt.Image = ((Image)(resources.GetObject("AddReceipt.Image")));
            this.AddReceipt.Name = "AddReceipt";
            this.AddReceipt.RightToLeftAutoMirrorImage = true;
            this.AddReceipt.Size = new Size(40, 33);
            this.AddReceipt.Text = "Add";
            this.AddReceipt.TextImageRelation = TextImageRelation.ImageAboveText;
            this.AddReceipt.Click += new EventHandler(this.AddReceipt_Click);
            // 
            // EditReceipt
            // 
            this.EditReceipt.AutoSize = false;
            this.EditReceipt.Image = global::ServiceCentre.Properties.Resources.Comment;
            this.EditReceipt.ImageTransparentColor = Color.Magenta;
            this.EditReceipt.Name = "EditReceipt";
            this.EditReceipt.Size = new Size(40, 33);
            this.EditReceipt.Text = "Edit";
            this.EditReceipt.TextImageRelation = TextImageRelation.ImageAboveText;
            this.EditReceipt.Click += new EventHandler(this.EditReceipt_Click);
            // 
            // SaveReceipt
            // 
            this.SaveReceipt.AutoSize = false;
            this.SaveReceipt.Image = global::ServiceCentre.Properties.Resources.Save;
            this.SaveReceipt.ImageTransparentColor = Color.Magenta;
            this.SaveReceipt.Name = "SaveReceipt";
            this.SaveReceipt.Size = new Size(40, 33);
            this.SaveReceipt.Text = "Save";
            this.SaveReceipt.TextImageRelation = TextImageRelation.ImageAboveText;
            this.SaveReceipt.Click += new EventHandler(this.SaveReceipt_Click);
            // 
            // DeleteReceipt
            // 
            this.DeleteReceipt.Image = ((Image)(resources.GetObject("DeleteReceipt.Image")));
            this.DeleteReceipt.Name = "DeleteReceipt";
            this.DeleteReceipt.RightToLeftAutoMirrorImage = true;
            this.DeleteReceipt.Size = new Size(44, 35);
            this.DeleteReceipt.Text = "Delete";
            this.DeleteReceipt.TextImageRelation = TextImageRelation.ImageAboveText;
            this.DeleteReceipt.Click += new EventHandler(this.DeleteReceipt_Click);
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new Size(6, 38);
            // 
            // findClientReceipt
            // 
            this.findClientReceipt.Image = global::ServiceCentre.Properties.Resources.Find1;
            this.findClientReceipt.ImageTransparentColor = Color.Magenta;
            this.findClientReceipt.Name = "findClientReceipt";
            this.findClientReceipt.Size = new Size(34, 35);
            this.findClientReceipt.Text = "Find";
            this.findClientReceipt.TextAlign = ContentAlignment.BottomCenter;
            this.findClientReceipt.TextImageRelation = TextImageRelation.ImageAboveText;
            this.findClientReceipt.Click += new EventHandler(this.findClientReceipt_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lstMode);
            this.panel1.Controls.Add(this.btnSelectInvoice);
            this.panel1.Controls.Add(this.dateReceipt);
            this.panel1.Controls.Add(this.txtInvoiceId);
            this.panel1.Controls.Add(this.txtDiscount);
            this.panel1.Controls.Add(this.txtAmount);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txtDesc);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.lblInvoiceAmount);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Location = new Point(12, 39);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(407, 205);
            this.panel1.TabIndex = 21;
            // 
            // lstMode
            // 
            this.lstMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.lstMode.FormattingEnabled = true;
            this.lstMode.Items.AddRange(new object[] {
            "CASH",
            "CHEQUE"});
            this.lstMode.Location = new Point(146, 73);
            this.lstMode.Name = "lstMode";
            this.lstMode.Size = new Size(111, 21);
            this.lstMode.TabIndex = 2;
            // 
            // btnSelectInvoice
            // 
            this.btnSelectInvoice.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSelectInvoice.Location = new Point(264, 17);
            this.btnSelectInvoice.Name = "btnSelectInvoice";
            this.btnSelectInvoice.Size = new Size(27, 22);
            this.btnSelectInvoice.TabIndex = 0;
            this.btnSelectInvoice.Text = "...";
            this.btnSelectInvoice.UseVisualStyleBackColor = true;
            this.btnSelectInvoice.Click += new EventHandler(this.btnSelectInvoice_Click);
            // 
            // dateReceipt
            // 
            this.dateReceipt.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dateReceipt.Format = DateTimePickerFormat.Short;
            this.dateReceipt.Location = new Point(146, 45);
            this.dateReceipt.Name = "dateReceipt";
            this.dateReceipt.Size = new Size(111, 22);
            this.dateReceipt.TabIndex = 1;
            // 
            // txtInvoiceId
            // 
            this.txtInvoiceId.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtInvoiceId.Location = new Point(146, 17);
            this.txtInvoiceId.MaxLength = 50;
            this.txtInvoiceId.Name = "txtInvoiceId";
            this.txtInvoiceId.ReadOnly = true;
            this.txtInvoiceId.Size = new Size(111, 22);
            this.txtInvoiceId.TabIndex = 0;
            // 
            // txtDiscount
            // 
            this.txtDiscount.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDiscount.Location = new Point(146, 128);
            this.txtDiscount.MaxLength = 50;
            this.txtDiscount.Name = "txtDiscount";
            this.txtDiscount.Size = new Size(90, 22);
            this.txtDiscount.TabIndex = 4;
            this.txtDiscount.TextAlign = HorizontalAlignment.Right;
            // 
            // txtAmount
            // 
            this.txtAmount.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtAmount.Location = new Point(146, 156);
            this.txtAmount.MaxLength = 50;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(90, 22);
            this.txtAmount.TabIndex = 5;
            this.txtAmount.TextAlign = HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(19, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(77, 14);
            this.label1.TabIndex = 13;
            this.label1.Text = "Invoice No.";
            // 
            // txtDesc
            // 
            this.txtDesc.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.txtDesc.Location = new Point(146, 100);
            this.txtDesc.MaxLength = 50;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new Size(240, 22);
            this.txtDesc.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new Point(19, 49);
            this.label5.Name = "label5";
            this.label5.Size = new Size(37, 14);
            this.label5.TabIndex = 14;
            this.label5.Text = "Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new Point(19, 75);
            this.label2.Name = "label2";
            this.label2.Size = new Size(41, 14);
            this.label2.TabIndex = 14;
            this.label2.Text = "Mode";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new Point(19, 103);
            this.label3.Name = "label3";
            this.label3.Size = new Size(77, 14);
            this.label3.TabIndex = 11;
            this.label3.Text = "Description";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new Point(19, 131);
            this.label6.Name = "label6";
            this.label6.Size = new Size(61, 14);
            this.label6.TabIndex = 12;
            this.label6.Text = "Discount";
            // 
            // lblInvoiceAmount
            // 
            this.lblInvoiceAmount.AutoSize = true;
            this.lblInvoiceAmount.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblInvoiceAmount.Location = new Point(143, 190);
            this.lblInvoiceAmount.Name = "lblInvoiceAmount";
            this.lblInvoiceAmount.Size = new Size(114, 14);
            this.lblInvoiceAmount.TabIndex = 12;
            this.lblInvoiceAmount.Text = "(Invoice Amount)";
            this.lblInvoiceAmount.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new Point(19, 159);
            this.label4.Name = "label4";
            this.label4.Size = new Size(55, 14);
            this.label4.TabIndex = 12;
            this.label4.Text = "Amount";
            // 
            // frmClientReceipts
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(428, 252);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClientReceipts";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Company Receipts";
            this.Load += new EventHandler(this.frmClientReceipts_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
