/*
 * Lets the user pick one of up to five databases and records the choice in
 * ClientConfiguration.SelectedDB and Program.AppTitleName. On load, the button captions come from
 * the DatabaseName1 to DatabaseName5 configuration values, and ClientConfiguration.DBCount decides
 * how many buttons show. A button click stores a fixed database name plus that button's caption,
 * then closes the form. Escape closes it with an empty selection, which is also the value left
 * after load if the form is closed any other way.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ServiceCentre
{
  public class frmDBSelect : System.Windows.Forms.Form
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    private Button btnDB1;
    private Button btnDB2;
    private Button btnDB3;
    private Button btnDB4;
    private Button btnDB5;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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


    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.btnDB1 = new System.Windows.Forms.Button();
      this.btnDB2 = new System.Windows.Forms.Button();
      this.btnDB3 = new System.Windows.Forms.Button();
      this.btnDB4 = new System.Windows.Forms.Button();
      this.btnDB5 = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // btnDB1
      // 
      this.btnDB1.Location = new System.Drawing.Point(14, 13);
      this.btnDB1.Name = "btnDB1";
      this.btnDB1.Size = new System.Drawing.Size(166, 31);
      this.btnDB1.TabIndex = 0;
      this.btnDB1.Text = "Database 1";
      this.btnDB1.UseVisualStyleBackColor = true;
      this.btnDB1.Click += new System.EventHandler(this.btnDB1_Click);
      // 
      // btnDB2
      // 
      this.btnDB2.Location = new System.Drawing.Point(14, 50);
      this.btnDB2.Name = "btnDB2";
      this.btnDB2.Size = new System.Drawing.Size(166, 31);
      this.btnDB2.TabIndex = 1;
      this.btnDB2.Text = "Database 2";
      this.btnDB2.UseVisualStyleBackColor = true;
      this.btnDB2.Click += new System.EventHandler(this.btnDB2_Click);
      // 
      // btnDB3
      // 
      this.btnDB3.Location = new System.Drawing.Point(14, 87);
      this.btnDB3.Name = "btnDB3";
      this.btnDB3.Size = new System.Drawing.Size(166, 31);
      this.btnDB3.TabIndex = 2;
      this.btnDB3.Text = "Database 3";
      this.btnDB3.UseVisualStyleBackColor = true;
      this.btnDB3.Visible = false;
      this.btnDB3.Click += new System.EventHandler(this.btnDB3_Click);
      // 
      // btnDB4
      // 
      this.btnDB4.Location = new System.Drawing.Point(14, 124);
      this.btnDB4.Name = "btnDB4";
      this.btnDB4.Size = new System.Drawing.Size(166, 31);
      this.btnDB4.TabIndex = 3;
      this.btnDB4.Text = "Database 4";
      this.btnDB4.UseVisualStyleBackColor = true;
      this.btnDB4.Visible = false;
      this.btnDB4.Click += new System.EventHandler(this.btnDB4_Click);
      // 
      // btnDB5
      // 
      this.btnDB5.Location = new System.Drawing.Point(14, 161);
      this.btnDB5.Name = "btnDB5";
      this.btnDB5.Size = new System.Drawing.Size(166, 31);
      this.btnDB5.TabIndex = 4;
      this.btnDB5.Text = "Database 5";
      this.btnDB5.UseVisualStyleBackColor = true;
      this.btnDB5.Visible = false;
      this.btnDB5.Click += new System.EventHandler(this.btnDB5_Click);
      // 
      // frmDBSelect
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(201, 215);
      this.Controls.Add(this.btnDB5);
      this.Controls.Add(this.btnDB4);
      this.Controls.Add(this.btnDB3);
      this.Controls.Add(this.btnDB2);
      this.Controls.Add(this.btnDB1);
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmDBSelect";
      this.Text = "Select Database";
      this.Load += new System.EventHandler(this.frmDBSelect_Load);
      this.ResumeLayout(false);

    }
    #endregion

    public frmDBSelect()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();

      this.FormClosing += new FormClosingEventHandler(frmDBSelect_FormClosing);
      // KeyPreview is set in InitializeComponent, so this handler sees Escape even when a button
      // has focus.
      this.KeyUp += new KeyEventHandler(frmDBSelect_KeyUp);
    }

    private void frmDBSelect_FormClosing(object sender, FormClosingEventArgs e)
    {
    }

    private void frmDBSelect_KeyUp(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        ClientConfiguration.SelectedDB = "";
        this.Close();
      }
    }


    private void btnDB1_Click(object sender, EventArgs e)
    {
      // The stored database name is fixed per button, while the title takes the caption, which
      // Load may have replaced with the configured DatabaseName1 text.
      ClientConfiguration.SelectedDB = "FenteRoCRM";
      Program.AppTitleName = this.btnDB1.Text;
      this.Close();
    }

    private void btnDB2_Click(object sender, EventArgs e)
    {
      ClientConfiguration.SelectedDB = "TheWeldeVex_TNV";
      Program.AppTitleName = this.btnDB2.Text;
      this.Close();
    }

    private void btnDB3_Click(object sender, EventArgs e)
    {
      ClientConfiguration.SelectedDB = "SCMSystemV3b";
      Program.AppTitleName = this.btnDB3.Text;
      this.Close();
    }

    private void btnDB4_Click(object sender, EventArgs e)
    {
      ClientConfiguration.SelectedDB = "SCMSystemV3c";
      Program.AppTitleName = this.btnDB4.Text;
      this.Close();
    }

    private void btnDB5_Click(object sender, EventArgs e)
    {
      ClientConfiguration.SelectedDB = "SCMSystemV3d";
      Program.AppTitleName = this.btnDB5.Text;
      this.Close();
    }

    private void frmDBSelect_Load(object sender, EventArgs e)
    {
      Program.AppTitleName = "";
      using (BusinessLayer blayer = new BusinessLayer())
      {
        string sName1 = blayer.getConfiguration("DatabaseName1");
        string sName2 = blayer.getConfiguration("DatabaseName2");
        string sName3 = blayer.getConfiguration("DatabaseName3");
        string sName4 = blayer.getConfiguration("DatabaseName4");
        string sName5 = blayer.getConfiguration("DatabaseName5");

        // An empty configured name keeps the designer caption, such as "Database 3".
        if (sName1 != "")
        {
          this.btnDB1.Text = sName1;
        }

        if (sName2 != "")
        {
          this.btnDB2.Text = sName2;
        }

        if (sName3 != "")
        {
          this.btnDB3.Text = sName3;
        }

        if (sName4 != "")
        {
          this.btnDB4.Text = sName4;
        }

        if (sName5 != "")
        {
          this.btnDB5.Text = sName5;
        }

        // Buttons 1 and 2 always show, and DBCount adds the rest; for example, a count of 4
        // reveals buttons 3 and 4 and leaves button 5 hidden.
        if (ClientConfiguration.DBCount >= 3)
        {
          this.btnDB3.Visible = true;
        }

        if (ClientConfiguration.DBCount >= 4)
        {
          this.btnDB4.Visible = true;
        }

        if (ClientConfiguration.DBCount >= 5)
        {
          this.btnDB5.Visible = true;
        }

        // Cleared so that closing the form without clicking a button leaves no database selected.
        ClientConfiguration.SelectedDB = "";
      }
    }

  }
}
