/*
 * Lets a user tick serial numbers of one material and hands them back to the caller as a single
 * delimited string. On load, Type picks where the serials come from: "invoices" asks the business
 * layer for the material's serials, while "receipt" and "issue" run SQL that reads each serial's
 * latest materialTrack row. Before the list is filled, any ids the caller put in lstSelectMachine
 * become a comma-joined SelectedSerial. Pressing OK replaces SelectedSerial with the ticked
 * serials and sets i to their count. Escape closes the form and leaves SelectedSerial as Load left
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ServiceCentre;

namespace ServiceCentre
{
    public class frmSerialSelectForInvoice : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckedListBox lstSerials;
        private System.Windows.Forms.Button btnOK;

        /// <summary>
        /// After OK this holds each ticked serial followed by "|", so ticking A1 and B2 gives
        /// "A1|B2|". After Escape it keeps the value set in Load.
        /// </summary>
        public string SelectedSerial = "";

        /// <summary>
        /// The caller must fill this before the form is shown, because Load reads it. Ids 5 and 12
        /// give SelectedSerial "5,12". An empty list leaves SelectedSerial untouched.
        /// </summary>
        public List<long> lstSelectMachine = new List<long>();
        string MatCode = "";
        string Type = "";

        /// <summary>
        /// The parameters are stored before InitializeComponent, so they are already set when Load
        /// fires. IsEdit is never read.
        /// </summary>
        public frmSerialSelectForInvoice(string pMatCode, string pType, long pTechId, bool IsEdit)
        {
            MatCode = pMatCode;
            Type = pType;
            TechId = pTechId;
            InitializeComponent();
            // KeyPreview is set in InitializeComponent, so Escape reaches this handler even while
            // the list has focus.
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmMachineSelectForContract_KeyUp);
        }

        private void frmMachineSelectForContract_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Walks the ticked items in display order, appending each with a "|" and counting them in
        /// i. With nothing ticked, the result is "" and i = 0.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            SelectedSerial = "";
            i = 0;
            foreach (object o in lstSerials.CheckedItems)
            {
                SelectedSerial = SelectedSerial + o + "|";
                i++;
            }

            SelectedSerial = SelectedSerial.TrimEnd(',');

            this.Close();
        }

        public float Amount;
        /// <summary>
        /// Number of serials ticked when OK was last pressed, for the caller to read after the form
        /// closes.
        /// </summary>
        public int i = 0;
        long ContractId;
        /// <summary>
        /// Read only by the "receipt" query, where it limits rows to this technician.
        /// </summary>
        long TechId;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstSerials = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lstSerials.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSerials.FormattingEnabled = true;
            this.lstSerials.Location = new System.Drawing.Point(12, 12);
            this.lstSerials.Name = "lstSerials";
            this.lstSerials.Size = new System.Drawing.Size(439, 293);
            this.lstSerials.TabIndex = 9;
            this.btnOK.Location = new System.Drawing.Point(195, 311);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 337);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lstSerials);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSerialSelectForInvoice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select Serial";
            this.Load += new System.EventHandler(this.frmSerialSelectForInvoice_Load_1);
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Runs once when the form is shown. The business layer is disposed when the using block
        /// ends. A Type other than the three listed strings leaves the list empty.
        /// </summary>
        private void frmSerialSelectForInvoice_Load_1(object sender, EventArgs e)
        {
            using (BusinessLayer bLayer = new BusinessLayer())
            {
                DataTable dtMachine;
                string MachineName;

                string SelectedString_1 = "";
                if (Type == "invoices")
                {

                    if (lstSelectMachine.Count > 0)
                    {
                        SelectedSerial = "";
                        foreach (long a in lstSelectMachine)
                        {
                            SelectedSerial = SelectedSerial + a.ToString() + ",";
                        }

                        SelectedSerial = SelectedSerial.TrimEnd(',');
                    }

                    // Each row's MatSerial becomes one list item; an empty table adds nothing.
                    dtMachine = bLayer.getMatrialSerisal(MatCode);
                    if (dtMachine.Rows.Count != 0)
                    {
                        foreach (DataRow dr in dtMachine.Rows)
                        {
                            CF.stringOf(dr["MatSerial"]);

                            MachineName = CF.sqlStringOf(dr["MatSerial"]);

                            // Both branches add the serial the same way, unticked, so each row
                            // appears once whatever SelectedSerial holds.
                            if (SelectedSerial.IndexOf(MachineName.ToString(), 0) >= 0)
                            {
                                this.lstSerials.Items.Add(MachineName);
                            }
                            else
                            {
                                this.lstSerials.Items.Add(MachineName);
                            }
                        }
                    }
                }
                else if (Type == "receipt")
                {
                    if (lstSelectMachine.Count > 0)
                    {
                        SelectedSerial = "";
                        foreach (long a in lstSelectMachine)
                        {
                            SelectedSerial = SelectedSerial + a.ToString() + ",";
                        }

                        SelectedSerial = SelectedSerial.TrimEnd(',');
                    }
                    SelectedString_1 = "";
                    // The subquery finds the newest Updated for each MatCode and MatSerial pair,
                    // so the outer query keeps only each serial's latest row. It then requires
                    // TrackType 3, issue = 1 and this technician, sorted by serial. Single quotes
                    // in MatCode are doubled, and a null MatCode becomes an empty string.
                    SelectedString_1 = "SELECT Mt.MatSerial FROM materialTrack Mt(NOLOCK) WHERE Updated = (SELECT TOP 1 Updated FROM materialTrack Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial  ORDER BY Updated Desc) AND mt.Matcode='" + (MatCode ?? "").Replace("'", "''") + "' and mt.TrackType in(3) and mt.issue=1 AND mt.TechnicianId=" + TechId + " Order By Mt.MatSerial";
                    DataTable dtIssue = bLayer.fillDataTable(SelectedString_1);
                    if (dtIssue.Rows.Count != 0)
                    {
                        foreach (DataRow dr in dtIssue.Rows)
                        {
                            CF.stringOf(dr["MatSerial"]);

                            MachineName = CF.sqlStringOf(dr["MatSerial"]);

                            if (SelectedSerial.IndexOf(MachineName.ToString(), 0) >= 0)
                            {
                                this.lstSerials.Items.Add(MachineName);
                            }
                            else
                            {
                                this.lstSerials.Items.Add(MachineName);
                            }
                        }
                    }
                }
                else if (Type == "issue")
                {
                    if (lstSelectMachine.Count > 0)
                    {
                        SelectedSerial = "";
                        foreach (long a in lstSelectMachine)
                        {
                            SelectedSerial = SelectedSerial + a.ToString() + ",";
                        }

                        SelectedSerial = SelectedSerial.TrimEnd(',');
                    }
                    SelectedString_1 = "";
                    // Uses the same latest-row filter as the receipt query but accepts TrackType 1
                    // or 3 with receipt = 1. It has no technician condition and lists the newest
                    // rows first.
                    SelectedString_1 = "SELECT mt.MatSerial FROM materialTrack Mt(NOLOCK) WHERE Updated = (SELECT TOP 1 Updated FROM materialTrack Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial  ORDER BY Updated Desc) AND mt.Matcode='" + (MatCode ?? "").Replace("'", "''") + "' and mt.TrackType in(1 ,3) and receipt=1 Order By Updated Desc";
                    DataTable dtReceiveItem = bLayer.fillDataTable(SelectedString_1);
                    if (dtReceiveItem.Rows.Count != 0)
                    {
                        foreach (DataRow dr in dtReceiveItem.Rows)
                        {
                            CF.stringOf(dr["MatSerial"]);

                            MachineName = CF.sqlStringOf(dr["MatSerial"]);

                            // As in the other two branches, the serial is added unticked on either
                            // path.
                            if (SelectedSerial.IndexOf(MachineName.ToString(), 0) >= 0)
                            {
                                this.lstSerials.Items.Add(MachineName);
                            }
                            else
                            {
                                this.lstSerials.Items.Add(MachineName);
                            }
                        }
                    }
                }
            }
        }
    }
}
