/*
 * Sets a static flag shared by every instance when the form closes, and declares an enumeration of
 * form types.
 */
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ServiceCentre
{
    public partial class frmJobRegister2 : System.Windows.Forms.Form
    {
        private void frmJobRegister2_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Don't Remove this line.
            isClosed = true;
        }

        /// <summary>
        /// Starts true, so it reads closed before any instance opens.
        /// </summary>
        public static bool isClosed = true;

        public enum FormType
        {
            NONE,
            Area,
            State,
            MachineType
        }
    }
}
