/*
 * A modal dialog that collects a code and a serial-number flag. The code is typed in upper case,
 * up to 15 characters. OK sets DialogResult.OK before closing; the FormClosing handler then clears
 * the code for any other result, so the caller only has to test textBox1 for emptiness.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceCentre
{
    /// <summary>
    /// Asks for a new code (textBox1) and whether it has serial numbers (CheckBox1); the caller
    /// reads both after ShowDialog. Closing other than by OK (Cancel, Escape, the close box)
    /// empties textBox1, which the caller takes as nothing entered.
    /// </summary>
    public class frmGeneralInput : Form
    {
        private IContainer components;

        private Label label1;

        public TextBox textBox1;

        public CheckBox CheckBox1;

        private Button btnOk;

        private Button btnCancel;

        public frmGeneralInput()
        {
            InitializeComponent();
            // KeyPreview is on, so this handler sees Escape even while the text box or check box
            // has focus.
            KeyUp += frmGeneralInput_KeyUp;
            FormClosing += frmGeneralInput_FormClosing;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            label1 = new Label();
            textBox1 = new TextBox();
            CheckBox1 = new CheckBox();
            btnOk = new Button();
            btnCancel = new Button();
            SuspendLayout();
            label1.AutoSize = true;
            label1.Location = new Point(12, 15);
            label1.Name = "label1";
            label1.Size = new Size(35, 13);
            label1.TabIndex = 0;
            label1.Text = "Code";
            textBox1.CharacterCasing = CharacterCasing.Upper;
            textBox1.Location = new Point(60, 12);
            textBox1.MaxLength = 15;
            textBox1.Name = "textBox1";
            textBox1.Size = new Size(160, 20);
            textBox1.TabIndex = 1;
            CheckBox1.AutoSize = true;
            CheckBox1.Location = new Point(60, 40);
            CheckBox1.Name = "CheckBox1";
            CheckBox1.Size = new Size(110, 17);
            CheckBox1.TabIndex = 2;
            CheckBox1.Text = "Has Serial Numbers";
            CheckBox1.UseVisualStyleBackColor = true;
            btnOk.Location = new Point(60, 68);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(75, 23);
            btnOk.TabIndex = 3;
            btnOk.Text = "OK";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += btnOk_Click;
            btnCancel.Location = new Point(145, 68);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 4;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            AcceptButton = btnOk;
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(240, 100);
            Controls.Add(btnCancel);
            Controls.Add(btnOk);
            Controls.Add(CheckBox1);
            Controls.Add(textBox1);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmGeneralInput";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "New Code";
            ResumeLayout(false);
            PerformLayout();
        }

        private void frmGeneralInput_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // The click handler ignores its arguments, so passing nulls is enough to reuse it.
                btnCancel_Click(null, null);
            }
        }

        private void frmGeneralInput_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing runs on every way of closing, including the close box, so testing the
            // result here covers paths that never pass through btnCancel_Click.
            if (DialogResult != DialogResult.OK)
            {
                textBox1.Text = "";
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The result must be set before Close so the FormClosing check sees OK and keeps the
            // text. AcceptButton also routes Enter here.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
