using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ServiceCentre
{
    /// <summary>
    /// A plain stand-in for the scanner screen: no scanner device is driven. An image file chosen
    /// by the user takes the place of the scanned page and is stored under the given file name
    /// (for example "1042_Inv.jpg") in the Scans folder of the program.
    /// </summary>
    public class frmScanner : Form
    {
        private string FileName;
        private PictureBox picImage;
        private Button btnOpen;
        private Button btnSave;
        private Button btnClose;
        private string SourceFile = "";

        public frmScanner(string pFileName)
        {
            FileName = pFileName;
            picImage = new PictureBox();
            btnOpen = new Button();
            btnSave = new Button();
            btnClose = new Button();
            picImage.BorderStyle = BorderStyle.FixedSingle;
            picImage.Location = new Point(12, 12);
            picImage.Size = new Size(400, 480);
            picImage.SizeMode = PictureBoxSizeMode.Zoom;
            btnOpen.Location = new Point(12, 500);
            btnOpen.Size = new Size(90, 23);
            btnOpen.Text = "Image File...";
            btnOpen.Click += btnOpen_Click;
            btnSave.Location = new Point(110, 500);
            btnSave.Size = new Size(75, 23);
            btnSave.Text = "Save";
            btnSave.Enabled = false;
            btnSave.Click += btnSave_Click;
            btnClose.Location = new Point(337, 500);
            btnClose.Size = new Size(75, 23);
            btnClose.Text = "Close";
            btnClose.Click += (s, e) => Close();
            Controls.Add(picImage);
            Controls.Add(btnOpen);
            Controls.Add(btnSave);
            Controls.Add(btnClose);
            ClientSize = new Size(424, 535);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Scan " + FileName;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Filter = "Images|*.jpg;*.jpeg;*.png;*.bmp;*.tif;*.tiff";
                if (dlg.ShowDialog() != DialogResult.OK)
                    return;
                SourceFile = dlg.FileName;
            }
            picImage.ImageLocation = SourceFile;
            btnSave.Enabled = true;
        }

        /// <summary>The page is kept as a JPEG, replacing an earlier scan of the same name.</summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string folder = Path.Combine(AppValues.AppPath, "Scans");
            Directory.CreateDirectory(folder);
            using (Image img = Image.FromFile(SourceFile))
            {
                img.Save(Path.Combine(folder, FileName), System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
