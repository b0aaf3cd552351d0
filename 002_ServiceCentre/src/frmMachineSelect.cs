/*
 * Shows a customer's machines for a contract in a checked list and reports which ones the user
 * ticked. On load, a non-empty lstSelectMachine is turned back into the comma-separated
 * SelectedMachines string. The list is then filled from the contract's machines, or from machines
 * outside the contract if it has none, and any machine whose ID is in the string starts ticked. OK
 * rebuilds both public fields from the ticked items and closes; Escape closes and leaves them as
 * they were.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceCentre
{
    public class frmMachineSelect : Form
    {
        private long ContractId;
        private long CustomerId;
        /// <summary>
        /// Holds comma-separated IDs with no trailing comma, such as "3,7"; IsSelected reads it
        /// while the list is filled.
        /// </summary>
        public string SelectedMachines = "";
        /// <summary>
        /// When this has entries at load, it overrides SelectedMachines, which is rebuilt from it.
        /// </summary>
        public List<long> lstSelectMachine = new List<long>();
        public frmMachineSelect(long pContractId, long pCustomerId)
        {
            InitializeComponent();

            ContractId = pContractId;
            CustomerId = pCustomerId;
            // This fires even when the list has focus, because InitializeComponent sets
            // KeyPreview.
            KeyUp += new KeyEventHandler(frmMachineSelect_KeyUp);
        }
        private void frmMachineSelect_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectedMachines = "";
            // A new list is assigned instead of clearing the old one, so a list the caller passed
            // in is not changed.
            lstSelectMachine = new List<long>();
            foreach (ListBoxVal iteml in lstMachines.CheckedItems)
            {
                SelectedMachines += iteml.ID.ToString() + ",";
                lstSelectMachine.Add(iteml.ID);
            }
            // Drops the last comma; if nothing is ticked the string ends up empty.
            SelectedMachines = SelectedMachines.TrimEnd(',');
            Close();
        }

        private bool IsSelected(int ID)
        {
            // Commas around both sides match whole IDs only. With "12,30", ID 3 looks for ",3," in
            // ",12,30," and finds nothing, while ID 12 finds ",12,".
            return ("," + SelectedMachines + ",").IndexOf("," + ID.ToString() + ",", 0) >= 0;
        }

        private void frmMachineSelect_Load(object sender, EventArgs e)
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                if (lstSelectMachine.Count > 0)
                {
                    SelectedMachines = "";
                    foreach (long lid in lstSelectMachine)
                    {
                        SelectedMachines += lid.ToString() + ",";
                    }
                    SelectedMachines = SelectedMachines.TrimEnd(',');
                }
                using (DataTable dt = bl.getMacListinContract(CustomerId, ContractId))
                {
                    // Machines outside the contract are offered only when the contract lists none.
                    if (dt.Rows.Count != 0)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            // The text shown is the ID, then type and serial joined by a hyphen,
                            // for example "5 - Type-Serial".
                            string DisplayVal = CF.stringOf(dr["ID"]) + " - " + CF.stringOf(string.Concat(dr["Type"], "-", CF.stringOf(dr["Serial"])));
                            int ID = CF.intOf(dr["ID"]);
                            if (IsSelected(ID))
                            {
                                lstMachines.Items.Add(new ListBoxVal(DisplayVal, ID), true);
                            }
                            else
                            {
                                lstMachines.Items.Add(new ListBoxVal(DisplayVal, ID), false);
                            }
                        }
                    }
                    else
                    {
                        using (DataTable dtnce = bl.getMacListNotinContract(CustomerId, ContractId))
                        {
                            if (dtnce.Rows.Count != 0)
                            {
                                foreach (DataRow dr in dtnce.Rows)
                                {
                                    string DisplayVal = CF.stringOf(dr["ID"]) + " - " + CF.stringOf(string.Concat(dr["Type"], "-", CF.stringOf(dr["Serial"])));
                                    int ID = CF.intOf(dr["ID"]);
                                    if (IsSelected(ID))
                                    {
                                        lstMachines.Items.Add(new ListBoxVal(DisplayVal, ID), true);
                                    }
                                    else
                                    {
                                        lstMachines.Items.Add(new ListBoxVal(DisplayVal, ID), false);
                                    }
                                }

                            }
                        }
                    }
                }
            }
        }


        #region  Windows Form Designer Stuff 
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.Windows.Forms.CheckedListBox lstMachines;
        private System.Windows.Forms.Button btnOK;
        /// <summary>
        /// The Load and Click handlers and KeyPreview set here are what the list filling, the OK
        /// result and the Escape key depend on.
        /// </summary>
        private void InitializeComponent()
        {
            lstMachines = new System.Windows.Forms.CheckedListBox();
            btnOK = new System.Windows.Forms.Button();
            SuspendLayout();
            //lstMachines
            lstMachines.Font = new System.Drawing.Font("Verdana", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, Convert.ToByte(0));
            lstMachines.FormattingEnabled = true;
            lstMachines.Location = new System.Drawing.Point(12, 12);
            lstMachines.Name = "lstMachines";
            lstMachines.Size = new System.Drawing.Size(187, 225);
            lstMachines.TabIndex = 9;
            //btnOK
            btnOK.Location = new System.Drawing.Point(66, 243);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 10;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            //frmMachineSelect
            AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(213, 272);
            Controls.Add(btnOK);
            Controls.Add(lstMachines);
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmMachineSelect";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Select Machines";
            Load += frmMachineSelect_Load;
            ResumeLayout(false);

        }
        #endregion
    }
}
