namespace ServiceCentre
{
    partial class frmModuleSelect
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
            this.btnSales = new System.Windows.Forms.Button();
            this.btnService = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSales
            // 
            this.btnSales.Location = new System.Drawing.Point(12, 30);
            this.btnSales.Name = "btnSales";
            this.btnSales.Size = new System.Drawing.Size(107, 53);
            this.btnSales.TabIndex = 0;
            this.btnSales.Text = "ADD";
            this.btnSales.UseVisualStyleBackColor = true;
            this.btnSales.Click += new System.EventHandler(this.btnSales_Click);
            // 
            // btnService
            // 
            this.btnService.Location = new System.Drawing.Point(150, 30);
            this.btnService.Name = "btnService";
            this.btnService.Size = new System.Drawing.Size(107, 53);
            this.btnService.TabIndex = 0;
            this.btnService.Text = "EDIT";
            this.btnService.UseVisualStyleBackColor = true;
            this.btnService.Click += new System.EventHandler(this.btnService_Click);
            // 
            // frmModuleSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(269, 118);
            this.Controls.Add(this.btnService);
            this.Controls.Add(this.btnSales);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmModuleSelect";
            this.Text = "Select Module";
            this.Load += new System.EventHandler(this.frmModuleSelect_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSales;
        private System.Windows.Forms.Button btnService;
    }
}
