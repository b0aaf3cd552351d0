using System;
using System.Windows.Forms;

namespace ServiceCentre
{
    /// <summary>
    /// The main window: the MDI parent of the screens, with a menu item for each top-level screen.
    /// </summary>
    public class frmMain : Form
    {
        private MenuStrip menuMain;
        private ToolStripMenuItem mnuScreens;

        public frmMain()
        {
            menuMain = new MenuStrip();
            mnuScreens = new ToolStripMenuItem("&Screens");
            menuMain.Items.Add(mnuScreens);
            MainMenuStrip = menuMain;
            Controls.Add(menuMain);
            IsMdiContainer = true;
            WindowState = FormWindowState.Maximized;
            Text = Program.AppTitleName != "" ? Program.AppTitleName : AppValues.msgCaption;
            // The material screens take their kind from the opener and have no way to change it.
            foreach (frmMaterialTransNew.FormType t in Enum.GetValues(typeof(frmMaterialTransNew.FormType)))
                addScreen("Material " + t, () => new frmMaterialTransNew(t));
            foreach (frmMaterialBeforeTax.FormType t in Enum.GetValues(typeof(frmMaterialBeforeTax.FormType)))
                addScreen("Material " + t + " (before tax)", () => new frmMaterialBeforeTax(t));
            // [menu: jobs]
            // [menu: job views and contracts]
            // [menu: invoices]
            // [menu: quotations]
            // [menu: receipts, material issue and receipt, advances]
            // [menu: date-wise reports]
            // [menu: administration]
        }

        /// <summary>Adds a menu item that opens a new screen as an MDI child.</summary>
        private void addScreen(string caption, Func<Form> create)
        {
            mnuScreens.DropDownItems.Add(caption, null, (s, e) =>
            {
                Form f = create();
                f.MdiParent = this;
                f.Show();
            });
        }
    }
}
