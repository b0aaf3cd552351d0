using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
namespace ServiceCentre
{
    /// <summary>
    /// Shows an RDLC report from a data table. The RDLC viewer (Microsoft.Reporting.WinForms) can't
    /// be had here, so the form shows the report's rows and its parameters as they were given.
    /// </summary>
    public partial class frmReportViewer : Form
    {
        /// <summary>Embedded RDLC resource name, e.g. "ServiceCentre.rptJobReport3.rdlc".</summary>
        public string ReportName { get; private set; }
        /// <summary>Data source name the report expects, e.g. "AccDataSet_dtJobReport".</summary>
        public string DataSourceName { get; private set; }
        public DataTable Data { get; private set; }
        /// <summary>Report parameters: each key is a parameter name declared in the RDLC file.</summary>
        public List<KeyValue> Parameters { get; private set; }
        /// <summary>Lets the report load images named by file:/// paths (the logo parameters).</summary>
        public bool EnableExternalImages { get; private set; }

        public frmReportViewer(string pReportName, string pDataSourceName, DataTable pData, List<KeyValue> pParameters, bool pEnableExternalImages)
        {
            InitializeComponent();
            ReportName = pReportName;
            DataSourceName = pDataSourceName;
            Data = pData;
            Parameters = pParameters ?? new List<KeyValue>();
            EnableExternalImages = pEnableExternalImages;

            this.Text = ReportName;
            foreach (KeyValue kv in Parameters)
                dgParameters.Rows.Add(kv.Key, kv.Value);
            dgData.DataSource = Data;
        }
    }
}
