// Stand-in for the Crystal Reports API (namespace CrystalDecisions.Shared), which can't be had
// here. Written from ServiceCentre's own calls, only the members it uses; it renders nothing.
namespace CrystalDecisions.Shared
{
    public interface IParameterField
    {
    }

    public enum ExportDestinationType
    {
        DiskFile
    }

    public enum ExportFormatType
    {
        PortableDocFormat
    }

    /// <summary>Where and how ReportDocument.Export writes; the stand-in writes plain text whatever the format.</summary>
    public class ExportOptions
    {
        public ExportDestinationType ExportDestinationType { get; set; }
        public ExportFormatType ExportFormatType { get; set; }
        public object DestinationOptions { get; set; }
        public object FormatOptions { get; set; }
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class PdfRtfWordFormatOptions
    {
    }

    public class RequestContext
    {
    }
}
