using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace ServiceCentre
{
    public class frmMacSerialSelectForSales : System.Windows.Forms.Form
    {
        public  string SelectedSerial = "";
        public float Amount;
        public int i;
        public List<long> lstSelectMachine = new List<long>();
        private long ContractId;
        private long TechId;
        private long InvoiceId;
        string MatCode = "";
        string Type = "";
        string ModelType = "";

        public frmMacSerialSelectForSales (  string pModelNo , long pInvoiceId , string pModelType)
        {
            MatCode = pModelNo;
            InvoiceId = pInvoiceId;
            ModelType = pModelType;
            InitializeComponent();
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

            SelectedSerial = "";
            i = 0; 
            foreach (object item in lstSerials.CheckedItems)
            {
                SelectedSerial += item + "," ;
                i++; 
            }

            SelectedSerial = SelectedSerial.TrimEnd(',');

            this.Close();

        }

        private void frmSerialSelectForInvoice_Load_1(object sender, EventArgs e)
        {

            using (BusinessLayer bl = new BusinessLayer())
            {

            if (lstSelectMachine.Count > 0)
            {


                SelectedSerial = "";

                foreach (long stritem in lstSelectMachine)
                {
                    SelectedSerial += stritem.ToString() + ",";
                }

                SelectedSerial = SelectedSerial.TrimEnd(',');

            }

            {



                if (InvoiceId > 0)
                {


                    if (ModelType == "InDoorModel")
                    {

                        DataTable dt = bl.getMachineSerAndInvoiceSer(MatCode, InvoiceId, "InDoorModel");

                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                CF.stringOf(dr["ModelSerial"]);
                                string modelSerial = CF.sqlStringOf(dr["ModelSerial"]);
                                if (SelectedSerial.IndexOf(modelSerial.ToString(),0) >= 0)
                                {

                                    lstSerials.Items.Add(modelSerial);

                                }
                                else
                                {
                                    lstSerials.Items.Add(modelSerial);
                                }


                            }
                        }

                    }
                    else if (ModelType == "OutDoorModel")
                    {
                        DataTable dt = bl.getMachineSerAndInvoiceSer(MatCode, InvoiceId, "OutDoorModel");
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                CF.stringOf(dr["ModelSerial"]);
                                string modelSerial = CF.sqlStringOf(dr["ModelSerial"]);

                                if (SelectedSerial.IndexOf(modelSerial.ToString(), 0) >= 0)
                                {

                                    lstSerials.Items.Add(modelSerial);

                                }
                                else
                                {
                                    lstSerials.Items.Add(modelSerial);
                                }
                            }
                        }
                    }



                }
                else
                {
                    if (ModelType == "InDoorModel")
                    {

                        DataTable dt = bl.getMachineInDoorSerials(MatCode);

                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                CF.stringOf(dr["MacSerialInDoor"]);
                                string ModelSerial = CF.sqlStringOf(dr["MacSerialInDoor"]);
                                if (SelectedSerial.IndexOf(ModelSerial.ToString(), 0) >= 0)
                                {

                                    lstSerials.Items.Add(ModelSerial);

                                }
                                else
                                {
                                    lstSerials.Items.Add(ModelSerial);
                                }
                            }
                        }

                    }
                    else if (ModelType == "OutDoorModel")
                    {
                        DataTable dt = bl.getMachineOutDoorSerials(MatCode);
                        if (dt.Rows.Count > 0)
                        {
                            foreach (DataRow dr in dt.Rows)
                            {
                                CF.stringOf(dr["MacSerialOutDoor"]);
                                string ModelSerial = CF.sqlStringOf(dr["MacSerialOutDoor"]);

                                if (SelectedSerial.IndexOf(ModelSerial.ToString(), 0) >= 0)
                                {

                                    lstSerials.Items.Add(ModelSerial);

                                }
                                else
                                {
                                    lstSerials.Items.Add(ModelSerial);
                                }
                            }
                        }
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

        private System.Windows.Forms.CheckedListBox lstSerials;
        private System.Windows.Forms.Button btnOK;
        private void InitializeComponent()
        {
            this.lstSerials = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstSerials
            // 
            this.lstSerials.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstSerials.FormattingEnabled = true;
            this.lstSerials.Location = new System.Drawing.Point(12, 12);
            this.lstSerials.Name = "lstSerials";
            this.lstSerials.Size = new System.Drawing.Size(439, 293);
            this.lstSerials.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(195, 311);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 10;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmSerialSelectForInvoice
            // 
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
    }

}
