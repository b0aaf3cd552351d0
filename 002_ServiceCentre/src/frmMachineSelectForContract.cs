/*
 * Lists a customer's machines in a checked list and hands back the ones the user checks. Before
 * showing the form, a caller can set SelectedMachines to a comma-separated ID list; Load fetches
 * the machines for CustomerId through BusinessLayer and pre-checks those IDs. The OK button
 * rebuilds SelectedMachines and lstSelectMachine from the checked rows, then closes. Escape closes
 * the form and leaves both untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace ServiceCentre
{ 
    public class frmMachineSelectForContract : System.Windows.Forms.Form
    {
        public  string SelectedMachines = "";
        public float Amount;
        public List<long> lstSelectMachine = new List<long>();
        private long ContractId;
        private long CustomerId;
        string Type = "";

    public frmMachineSelectForContract (  long pContractId , long pCustomerId)
        {
            InitializeComponent();
            ContractId = pContractId;
            CustomerId = pCustomerId;
            // Key presses reach this handler even while the list has focus, because
            // InitializeComponent sets KeyPreview.
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMachineSelectForContract_KeyUp);
        }

        private void frmMachineSelectForContract_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        void btnOK_Click(object sender, System.EventArgs e)
        {

            SelectedMachines = "";
            // A fresh list replaces any IDs passed in or collected earlier, so the result holds
            // only the current checks.
            lstSelectMachine = new List<long>();
            foreach (object item in lstMachines.CheckedItems)
            {
                // The cast holds because Load adds only ListBoxVal items, each carrying the row's
                // ID.
                SelectedMachines += ((ListBoxVal)item).ID.ToString() + ",";
                lstSelectMachine.Add((long)((ListBoxVal)item).ID);
            }

            // Trailing comma removed, so three checked machines 4, 9 and 12 give "4,9,12"; none
            // checked gives an empty string.
            SelectedMachines = SelectedMachines.TrimEnd(',');
            



            this.Close();

        }

        private void frmMachineSelectForContract_Load(object sender, EventArgs e)
        {
             
            using (BusinessLayer bl = new BusinessLayer())
            {

            DataTable dt = bl.getMachinesSerisal(CustomerId);
            if (dt.Rows.Count > 0)
            {
                // Wrapping the list in commas makes IndexOf match whole IDs only: in ",12,5," the
                // search ",2," fails while ",5," succeeds.
                string selectedList = "," + SelectedMachines + ",";
                foreach (DataRow dr in dt.Rows)

                {
                    string listName = CF.stringOf(dr["ID"]) + " - " + CF.stringOf(dr["OfferType"] + "-" + CF.stringOf(dr["BrandName"]) + " - " + CF.stringOf(dr["MacDescription"] + "-" + CF.stringOf(dr["MacLocation"]) + "-" + CF.stringOf(dr["ToDuration"])));
                    int CID = CF.intOf(dr["ID"]);
                    if (selectedList.IndexOf("," + CID.ToString() + ",", 0) >= 0)
                    {

                        lstMachines.Items.Add(new ListBoxVal(listName, CID), true);

                    }
                    else
                    {
                        lstMachines.Items.Add(new ListBoxVal(listName, CID), false);
                    }


                }
            }

            }
          
        }
        

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

       // Required by the Windows Form Designer
      private System.ComponentModel.IContainer components;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.  
        //Do not modify it using the code editor.

        private System.Windows.Forms.CheckedListBox lstMachines;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnContract;
        private void InitializeComponent()
        {
            this.lstMachines = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnContract = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstMachines
            // 
            this.lstMachines.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstMachines.FormattingEnabled = true;
            this.lstMachines.Location = new System.Drawing.Point(12, 12);
            this.lstMachines.Name = "lstMachines";
            this.lstMachines.Size = new System.Drawing.Size(801, 293);
            this.lstMachines.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(354, 311);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "Print";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnContract
            // 
            this.btnContract.Location = new System.Drawing.Point(74, 311);
            this.btnContract.Name = "btnContract";
            this.btnContract.Size = new System.Drawing.Size(75, 23);
            this.btnContract.TabIndex = 11;
            this.btnContract.Text = "UPDATE";
            this.btnContract.UseVisualStyleBackColor = true;
            this.btnContract.Visible = false;
            // 
            // frmMachineSelectForContract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(825, 337);
            this.Controls.Add(this.btnContract);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstMachines);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMachineSelectForContract";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Machines";
            this.Load += new System.EventHandler(this.frmMachineSelectForContract_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }

}
