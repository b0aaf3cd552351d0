using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace ServiceCentre
{
    partial class frmJobAllocation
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmJobAllocation));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.EditAllocation = new System.Windows.Forms.ToolStripButton();
            this.SaveAllocation = new System.Windows.Forms.ToolStripButton();
            this.DeleteAllocation = new System.Windows.Forms.ToolStripButton();
            this.bindingNavigatorSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.panelJobDetail = new System.Windows.Forms.Panel();
            this.lblJobDetail = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblAllocDate = new System.Windows.Forms.Label();
            this.lblJobType = new System.Windows.Forms.Label();
            this.lblVisit = new System.Windows.Forms.Label();
            this.lblJobId = new System.Windows.Forms.Label();
            this.panelAllocate = new System.Windows.Forms.Panel();
            this.lblSpecialAttention = new System.Windows.Forms.Label();
            this.timeTarget = new System.Windows.Forms.DateTimePicker();
            this.dateTarget = new System.Windows.Forms.DateTimePicker();
            this.lstTechnician = new System.Windows.Forms.ListBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.SendSMS = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            this.panelJobDetail.SuspendLayout();
            this.panelAllocate.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.EditAllocation,
            this.SaveAllocation,
            this.DeleteAllocation,
            this.bindingNavigatorSeparator1,
            this.SendSMS});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(628, 36);
            this.toolStrip1.TabIndex = 14;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // EditAllocation
            // 
            this.EditAllocation.AutoSize = false;
            this.EditAllocation.Image = global::ServiceCentre.Properties.Resources.Comment;
            this.EditAllocation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.EditAllocation.Name = "EditAllocation";
            this.EditAllocation.Size = new System.Drawing.Size(40, 33);
            this.EditAllocation.Text = "Edit";
            this.EditAllocation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.EditAllocation.Click += new System.EventHandler(this.EditAllocation_Click);
            // 
            // SaveAllocation
            // 
            this.SaveAllocation.AutoSize = false;
            this.SaveAllocation.Image = global::ServiceCentre.Properties.Resources.Save;
            this.SaveAllocation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveAllocation.Name = "SaveAllocation";
            this.SaveAllocation.Size = new System.Drawing.Size(40, 33);
            this.SaveAllocation.Text = "Save";
            this.SaveAllocation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SaveAllocation.ToolTipText = "Save (Ctrl+S)";
            this.SaveAllocation.Click += new System.EventHandler(this.SaveAllocation_Click);
            // 
            // DeleteAllocation
            // 
            this.DeleteAllocation.AutoSize = false;
            this.DeleteAllocation.Image = ((System.Drawing.Image)(resources.GetObject("DeleteAllocation.Image")));
            this.DeleteAllocation.Name = "DeleteAllocation";
            this.DeleteAllocation.RightToLeftAutoMirrorImage = true;
            this.DeleteAllocation.Size = new System.Drawing.Size(40, 33);
            this.DeleteAllocation.Text = "Delete";
            this.DeleteAllocation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.DeleteAllocation.Visible = false;
            // 
            // bindingNavigatorSeparator1
            // 
            this.bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            this.bindingNavigatorSeparator1.Size = new System.Drawing.Size(6, 36);
            // 
            // panelJobDetail
            // 
            this.panelJobDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelJobDetail.Controls.Add(this.lblJobDetail);
            this.panelJobDetail.Controls.Add(this.label4);
            this.panelJobDetail.Controls.Add(this.label5);
            this.panelJobDetail.Controls.Add(this.label6);
            this.panelJobDetail.Controls.Add(this.label7);
            this.panelJobDetail.Controls.Add(this.label8);
            this.panelJobDetail.Controls.Add(this.lblAllocDate);
            this.panelJobDetail.Controls.Add(this.lblJobType);
            this.panelJobDetail.Controls.Add(this.lblVisit);
            this.panelJobDetail.Controls.Add(this.lblJobId);
            this.panelJobDetail.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelJobDetail.Location = new System.Drawing.Point(5, 39);
            this.panelJobDetail.Name = "panelJobDetail";
            this.panelJobDetail.Size = new System.Drawing.Size(617, 92);
            this.panelJobDetail.TabIndex = 16;
            // 
            // lblJobDetail
            // 
            this.lblJobDetail.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJobDetail.Location = new System.Drawing.Point(281, 19);
            this.lblJobDetail.Name = "lblJobDetail";
            this.lblJobDetail.Size = new System.Drawing.Size(331, 71);
            this.lblJobDetail.TabIndex = 19;
            this.lblJobDetail.Text = "Address && Contacts";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(281, 5);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 14);
            this.label4.TabIndex = 19;
            this.label4.Text = "Job Detail:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(32, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 14);
            this.label5.TabIndex = 19;
            this.label5.Text = "Date :";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(36, 46);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 14);
            this.label6.TabIndex = 19;
            this.label6.Text = "Visit :";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(7, 26);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(71, 14);
            this.label7.TabIndex = 19;
            this.label7.Text = "Job Type :";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(23, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(55, 14);
            this.label8.TabIndex = 19;
            this.label8.Text = "Job ID :";
            // 
            // lblAllocDate
            // 
            this.lblAllocDate.AutoSize = true;
            this.lblAllocDate.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAllocDate.Location = new System.Drawing.Point(82, 66);
            this.lblAllocDate.Name = "lblAllocDate";
            this.lblAllocDate.Size = new System.Drawing.Size(43, 14);
            this.lblAllocDate.TabIndex = 19;
            this.lblAllocDate.Text = "1234";
            // 
            // lblJobType
            // 
            this.lblJobType.AutoSize = true;
            this.lblJobType.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJobType.Location = new System.Drawing.Point(82, 26);
            this.lblJobType.Name = "lblJobType";
            this.lblJobType.Size = new System.Drawing.Size(43, 14);
            this.lblJobType.TabIndex = 19;
            this.lblJobType.Text = "1234";
            // 
            // lblVisit
            // 
            this.lblVisit.AutoSize = true;
            this.lblVisit.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVisit.Location = new System.Drawing.Point(82, 46);
            this.lblVisit.Name = "lblVisit";
            this.lblVisit.Size = new System.Drawing.Size(43, 14);
            this.lblVisit.TabIndex = 19;
            this.lblVisit.Text = "1234";
            // 
            // lblJobId
            // 
            this.lblJobId.AutoSize = true;
            this.lblJobId.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblJobId.Location = new System.Drawing.Point(82, 6);
            this.lblJobId.Name = "lblJobId";
            this.lblJobId.Size = new System.Drawing.Size(43, 14);
            this.lblJobId.TabIndex = 19;
            this.lblJobId.Text = "1234";
            // 
            // panelAllocate
            // 
            this.panelAllocate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAllocate.Controls.Add(this.lblSpecialAttention);
            this.panelAllocate.Controls.Add(this.timeTarget);
            this.panelAllocate.Controls.Add(this.dateTarget);
            this.panelAllocate.Controls.Add(this.lstTechnician);
            this.panelAllocate.Controls.Add(this.label11);
            this.panelAllocate.Controls.Add(this.label15);
            this.panelAllocate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelAllocate.Location = new System.Drawing.Point(5, 137);
            this.panelAllocate.Name = "panelAllocate";
            this.panelAllocate.Size = new System.Drawing.Size(617, 182);
            this.panelAllocate.TabIndex = 17;
            // 
            // lblSpecialAttention
            // 
            this.lblSpecialAttention.AutoSize = true;
            this.lblSpecialAttention.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpecialAttention.Location = new System.Drawing.Point(319, 134);
            this.lblSpecialAttention.Name = "lblSpecialAttention";
            this.lblSpecialAttention.Size = new System.Drawing.Size(43, 14);
            this.lblSpecialAttention.TabIndex = 44;
            this.lblSpecialAttention.Text = "1234";
            // 
            // timeTarget
            // 
            this.timeTarget.CustomFormat = "hh:mm tt";
            this.timeTarget.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timeTarget.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.timeTarget.Location = new System.Drawing.Point(322, 95);
            this.timeTarget.Name = "timeTarget";
            this.timeTarget.ShowUpDown = true;
            this.timeTarget.Size = new System.Drawing.Size(111, 22);
            this.timeTarget.TabIndex = 42;
            this.timeTarget.TabStop = false;
            // 
            // dateTarget
            // 
            this.dateTarget.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTarget.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTarget.Location = new System.Drawing.Point(322, 67);
            this.dateTarget.Name = "dateTarget";
            this.dateTarget.Size = new System.Drawing.Size(111, 22);
            this.dateTarget.TabIndex = 41;
            this.dateTarget.TabStop = false;
            // 
            // lstTechnician
            // 
            this.lstTechnician.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstTechnician.FormattingEnabled = true;
            this.lstTechnician.ItemHeight = 14;
            this.lstTechnician.Location = new System.Drawing.Point(16, 24);
            this.lstTechnician.Name = "lstTechnician";
            this.lstTechnician.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstTechnician.Size = new System.Drawing.Size(219, 144);
            this.lstTechnician.TabIndex = 20;
            this.lstTechnician.TabStop = false;
            this.lstTechnician.SelectedIndexChanged += new System.EventHandler(this.lstTechnician_SelectedIndexChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(319, 37);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(155, 14);
            this.label11.TabIndex = 19;
            this.label11.Text = "Committed Date && Time";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(13, 7);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(81, 14);
            this.label15.TabIndex = 19;
            this.label15.Text = "Technician :";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 322);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(628, 22);
            this.statusStrip1.TabIndex = 18;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // SendSMS
            // 
            this.SendSMS.Image = global::ServiceCentre.Properties.Resources.Send_MMS;
            this.SendSMS.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SendSMS.Name = "SendSMS";
            this.SendSMS.Size = new System.Drawing.Size(58, 33);
            this.SendSMS.Text = "Send SMS";
            this.SendSMS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.SendSMS.ToolTipText = "Send SMS";
            this.SendSMS.Visible = false;
            this.SendSMS.Click += new System.EventHandler(this.SendSMS_Click);
            // 
            // frmJobAllocation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 344);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panelAllocate);
            this.Controls.Add(this.panelJobDetail);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmJobAllocation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Job Allocation";
            this.Load += new System.EventHandler(this.frmJobAllocation_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.panelJobDetail.ResumeLayout(false);
            this.panelJobDetail.PerformLayout();
            this.panelAllocate.ResumeLayout(false);
            this.panelAllocate.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ToolStrip toolStrip1;
        private ToolStripButton EditAllocation;
        private ToolStripButton SaveAllocation;
        private ToolStripButton DeleteAllocation;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private Panel panelJobDetail;
        private Label lblJobDetail;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label lblAllocDate;
        private Label lblJobType;
        private Label lblVisit;
        private Label lblJobId;
        private Panel panelAllocate;
        private Label label11;
        private Label label15;
        private ListBox lstTechnician;
        private DateTimePicker timeTarget;
        private DateTimePicker dateTarget;
        private StatusStrip statusStrip1;
        private Label lblSpecialAttention;
        private ToolStripButton SendSMS;
    }
}
