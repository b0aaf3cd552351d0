/*
 * Holds a static flag on frmReportDatewise1, shared by every instance, starting true.
 */
using System.Windows.Forms;
namespace ServiceCentre {
    public partial class frmReportDatewise1 : Form {
        public static bool isClosed = true;
    }
}
