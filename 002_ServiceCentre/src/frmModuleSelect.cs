/*
 * Lets the user pick between two modes and reports the choice through the shared static
 * Program.SELECTEDMODULE before closing. The first button stores "ADD", the second stores "EDIT",
 * and Escape stores an empty string. Load clears the value first, so any other way of closing
 * leaves it empty.
 */
using System;
using System.Windows.Forms;




namespace ServiceCentre
{
    public partial class frmModuleSelect : Form
    {
        #region [ Declaration ]

        
        
        public frmModuleSelect()
        {
            InitializeComponent();
            // KeyPreview, set in the designer, lets this handler see Escape even while a button
            // has focus.
            this.KeyUp += new KeyEventHandler(frmModuleSelect_KeyUp);
        }

        #endregion

        #region [ Events ]

        private void frmModuleSelect_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape){
                Program.SELECTEDMODULE = "";
                Close();
            }
            
        }
            
        private void btnSales_Click(object sender, EventArgs e)
        {
            Program.SELECTEDMODULE = "ADD"; 
            Close();
        }

        private void btnService_Click(object sender, EventArgs e)
        {
            Program.SELECTEDMODULE = "EDIT"; 
            Close();
        }

        private void frmModuleSelect_Load(object sender, EventArgs e)
        {
            Program.SELECTEDMODULE = "";
            btnSales.Focus();
        }

        #endregion

        
    }
}
