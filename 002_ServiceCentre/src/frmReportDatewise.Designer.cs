namespace ServiceCentre
{
    public partial class frmReportDatewise : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #endregion

        private System.Windows.Forms.DateTimePicker dateFrom;
        private System.Windows.Forms.DateTimePicker dateTo;
        private System.Windows.Forms.ComboBox lstStatus;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox lstZone;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox lstArea;
        private System.Windows.Forms.ComboBox lstTechnician;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.CheckBox chkThisBranch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox lstType;
        private System.Windows.Forms.ListBox lstReports;
        private System.Windows.Forms.CheckBox chkShowRemark;
        private System.Windows.Forms.Label lbldate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox lstSubStatus;
        private System.Windows.Forms.TextBox txtFeedback;
        private System.Windows.Forms.Label lblFeedback;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox lstMacType;
        private System.Windows.Forms.ComboBox lstProfession;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox lstPart;
        private System.Windows.Forms.ComboBox lstComplaint;
        private System.Windows.Forms.CheckBox chkSaveAsCSV;
        private System.Windows.Forms.ComboBox lstConType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtCustomerId;
        private System.Windows.Forms.ComboBox lstConScheme;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox txtVisit;
        private System.Windows.Forms.ComboBox lstConStatus;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox lstPaymentType;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox lstLocation;
        private System.Windows.Forms.ComboBox lstBrandName;
        private System.Windows.Forms.ComboBox lstSupportedBy;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox grpCustomer;
        private System.Windows.Forms.GroupBox grpJob;
        private System.Windows.Forms.GroupBox grpDate;
        private System.Windows.Forms.GroupBox grpContract;
        private System.Windows.Forms.GroupBox grpMac;
        private System.Windows.Forms.Label lblDateDescription;
        private System.Windows.Forms.CheckBox chkhideDuplicate;
        private System.Windows.Forms.CheckBox chkShowSerials;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox lstJobLocation;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ComboBox lstJobDetails;
        private System.Windows.Forms.TextBox txtJobDetails;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox lstMaterials;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox lstPendingType;
        private System.Windows.Forms.ComboBox lstSupplier;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox lstModelName;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox lstHelper;

        public System.Data.DataTable dtReports;
        private float maxProgress;
        private float currentProgress;
    }
}
