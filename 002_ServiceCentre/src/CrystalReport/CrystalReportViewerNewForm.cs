using System.Windows.Forms;
namespace ServiceCentre.CrystalReport
{
    /// <summary>
    /// Window that shows one Crystal report: the opener sets crystalReportViewer.ReportSource
    /// (and DisplayGroupTree) and calls Show.
    /// </summary>
    public partial class CrystalReportViewerNewForm : Form
    {
        public CrystalReportViewerNewForm()
        {
            InitializeComponent();
        }
    }
}
