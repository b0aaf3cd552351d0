// Stand-in for the Crystal Reports API (namespace CrystalDecisions.Windows.Forms), which can't be
// had here. Written from ServiceCentre's calls: the viewer renders no layout; it shows, read-only,
// the plain text of what its report holds (the same text ReportDocument.Export writes).
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly TextBox text = new TextBox();
        private object reportSource;

        public CrystalReportViewer()
        {
            text.Multiline = true;
            text.ReadOnly = true;
            text.ScrollBars = ScrollBars.Both;
            text.WordWrap = false;
            text.TabStop = false;
            text.Dock = DockStyle.Fill;
            Controls.Add(text);
        }

        public bool DisplayGroupTree { get; set; }

        public object ReportSource
        {
            get { return reportSource; }
            set
            {
                reportSource = value;
                ReportDocument doc = value as ReportDocument;
                text.Text = doc != null ? doc.ToText().Replace("\n", "\r\n").Replace("\r\r", "\r") : "";
            }
        }
    }
}
