/*
 * Shows a fixed dialog of nine labelled text boxes with Save and Close buttons for one customer
 * record. When opened with an id greater than zero, Load reads that customer through
 * BusinessLayer.getCustomer and fills the boxes. Save requires a name, packs the fields into a
 * keyed dictionary and passes it with the id to UpdateCustomer. It then takes the new id and
 * Updated value from the results before closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceCentre
{
    /// <summary>
    /// The customer card: new frmCustomer() adds a customer, new frmCustomer(CustCode) edits
    /// that one. Save writes it through BusinessLayer.UpdateCustomer and closes; the caller then
    /// reloads its customer list.
    /// </summary>
    public class frmCustomer : Form
    {
        private IContainer components;

        private TextBox txtName;
        private TextBox txtContactPerson;
        private TextBox txtMobile1;
        private TextBox txtPhone1;
        private TextBox txtEmail;
        private TextBox txtAddress;
        private TextBox txtLandmark;
        private TextBox txtCity;
        private TextBox txtPinNo;
        private Button btnSave;
        private Button btnClose;

        /// <summary>
        /// A value of zero or less means a new customer, and Load skips the fetch in that case.
        /// After a successful save, this field holds the id returned under "custcode".
        /// </summary>
        private long CustomerId;

        /// <summary>
        /// This is read together with the row and sent back as "Updated" on save. For a new
        /// customer it keeps its default value.
        /// </summary>
        private DateTime UpdatedCustomer;

        /// <summary>
        /// Chains to the id constructor with 0, so the form opens empty in add mode.
        /// </summary>
        public frmCustomer() : this(0)
        {
        }

        public frmCustomer(long pCustomerId)
        {
            CustomerId = pCustomerId;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places a label and a text box on row pRow, 28 pixels per row. For example, row 8 puts
        /// the label at y 239 and the box at y 236. TabIndex is set to the row number, so tab order
        /// follows the rows. A multiline box is 48 high and covers about two rows.
        /// </summary>
        private TextBox addField(string pLabel, string pName, int pRow, bool pMultiline)
        {
            Label lbl = new Label();
            lbl.Location = new Point(12, 15 + pRow * 28);
            lbl.Size = new Size(100, 20);
            lbl.Text = pLabel;
            TextBox txt = new TextBox();
            txt.Location = new Point(115, 12 + pRow * 28);
            txt.Name = pName;
            txt.Size = new Size(270, pMultiline ? 48 : 20);
            txt.Multiline = pMultiline;
            txt.TabIndex = pRow;
            Controls.Add(lbl);
            Controls.Add(txt);
            return txt;
        }

        /// <summary>
        /// Address sits on row 5 as a multiline box, so row 6 is left free and Landmark starts at
        /// row 7. The last box, on row 9, ends at y 284, which leaves the buttons at y 292 below
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            txtName = addField("Name", "txtName", 0, false);
            txtContactPerson = addField("Contact Person", "txtContactPerson", 1, false);
            txtMobile1 = addField("Mobile", "txtMobile1", 2, false);
            txtPhone1 = addField("Phone", "txtPhone1", 3, false);
            txtEmail = addField("E-mail", "txtEmail", 4, false);
            txtAddress = addField("Address", "txtAddress", 5, true);
            txtLandmark = addField("Landmark", "txtLandmark", 7, false);
            txtCity = addField("City", "txtCity", 8, false);
            txtPinNo = addField("Pin Code", "txtPinNo", 9, false);
            btnSave = new Button();
            btnClose = new Button();
            btnSave.Location = new Point(115, 292);
            btnSave.Name = "btnSave";
            btnSave.Size = new Size(75, 23);
            btnSave.TabIndex = 20;
            btnSave.Text = "Save";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            btnClose.Location = new Point(310, 292);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(75, 23);
            btnClose.TabIndex = 21;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += btnClose_Click;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(400, 325);
            Controls.Add(btnClose);
            Controls.Add(btnSave);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmCustomer";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Customer";
            Load += frmCustomer_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        private void frmCustomer_Load(object sender, EventArgs e)
        {
            // A new customer has nothing to load, so the boxes stay empty.
            if (CustomerId <= 0)
                return;
            DataRow dr;
            using (BusinessLayer bl = new BusinessLayer())
            {
                dr = bl.getCustomer(CustomerId);
            }
            // If no row is found, the boxes stay blank but CustomerId keeps its value, so Save
            // still targets that id.
            if (dr == null)
                return;
            txtName.Text = CF.stringOf(dr["CustomerName"]);
            txtContactPerson.Text = CF.stringOf(dr["ContactPerson"]);
            txtMobile1.Text = CF.stringOf(dr["Mobile1"]);
            txtPhone1.Text = CF.stringOf(dr["Phone1"]);
            txtEmail.Text = CF.stringOf(dr["Email"]);
            txtAddress.Text = CF.stringOf(dr["Address"]);
            txtLandmark.Text = CF.stringOf(dr["Landmark"]);
            txtCity.Text = CF.stringOf(dr["City"]);
            txtPinNo.Text = CF.stringOf(dr["Pinno"]);
            // This keeps the loaded Updated value so that btnSave_Click can send it back
            // unchanged.
            UpdatedCustomer = CF.dateTimeOf(dr["Updated"]);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only the name is required, and a name made only of spaces counts as empty.
            if (txtName.Text.Trim() == "")
            {
                BusinessLayer.showMessageExclamation("Enter the customer name.");
                return;
            }
            Dictionary<string, object> inputValues = new Dictionary<string, object>();
            Dictionary<string, object> results = new Dictionary<string, object>();
            inputValues.Add("CustomerName", txtName.Text);
            inputValues.Add("ContactPerson", txtContactPerson.Text);
            inputValues.Add("Mobile1", txtMobile1.Text);
            inputValues.Add("Phone1", txtPhone1.Text);
            inputValues.Add("email", txtEmail.Text);
            inputValues.Add("Address", txtAddress.Text);
            inputValues.Add("Landmark", txtLandmark.Text);
            inputValues.Add("City", txtCity.Text);
            // The pin code is sent as a number, so it cannot keep leading zeros. For example,
            // "012345" would become 12345.
            inputValues.Add("PinCode", CF.longOf(txtPinNo.Text));
            inputValues.Add("Updated", UpdatedCustomer);
            using (BusinessLayer bl = new BusinessLayer())
            {
                // On failure the message is shown and the form stays open with its entries intact.
                if (bl.UpdateCustomer(CustomerId, inputValues, ref results) != RESULTS.NOERRORS)
                {
                    BusinessLayer.showMessageExclamation("Unable to update Customer records.");
                    return;
                }
            }
            // The results are read back under lowercase keys, which differ from the casing used in
            // inputValues.
            CustomerId = CF.longOf(CF.getValueforKey("custcode", results));
            UpdatedCustomer = CF.dateTimeOf(CF.getValueforKey("updated", results));
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
