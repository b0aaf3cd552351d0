using System.Collections.Generic;
using System.Data;

namespace ServiceCentre
{
    /// <summary>
    /// Values of the running session: the signed-in user, the branch, the company header, the
    /// document prefixes, the rows a printed page holds and the masters kept in memory.
    /// </summary>
    public static class AppValues
    {
        public static string AppPath = System.Windows.Forms.Application.StartupPath;
        public static string msgCaption = "Service Centre";

        public static long LoginId = 0;
        public static Dictionary<int, string> AllowedFunctions = new Dictionary<int, string>();

        public static int BranchID = 1;
        public static bool RestrictBranch = false;

        public static string CompanyName = "";
        public static string htmlCompanyAddress = "";
        public static string InvoicePrefix = "";
        public static string JobIdPrefix = "";

        public static int A4MaxRow = 45;
        public static int A4MaxRowNew = 40;
        public static int A4LSMaxRow = 30;
        public static int A3LSMaxRow = 45;

        public static DataTable MasterMaterials = null;
        public static DataTable MasterServices = null;
        public static Dictionary<int, string> dicJobStatus = null;
    }

    /// <summary>Per-client switches read from clientconfig.xml by BusinessLayer.LoadClientConfig.</summary>
    public static class ClientConfiguration
    {
        public static string SelectedDB = "";
        public static bool MultiDb = false;
        public static int DBCount = 2;
        public static string ModuleSelect = "";

        public static bool MultiMachines4Contract = false;
        public static int CustomerViewPrintContract = 0;
        public static bool ShowQuantityUnit = false;
        public static bool VATReports = false;
        public static bool ShowCustomerJobId = false;
        public static int SparesInvoiceFormat = 0;
        public static int MaterialsIssue = 0;
        public static bool ShowJobDailyReport = false;
        public static int PurchaseOrderPrint = 0;
        public static bool ShowAccounts = false;
        public static bool MultipleInvoiceForContract = false;
        public static bool Show_CustomerSiteDistance = false;
        public static bool Contract_Manual_Schedule = false;
        public static int Show_Quotation = 0;
        public static bool Contract_Auto_Renewal = false;
        public static List<string> CustomReports = new List<string>();
        public static Dictionary<string, string> Snippets = new Dictionary<string, string>();
    }

    public enum RESULTS { NOERRORS, INSERTORUPDATEERROR, CHANGEDBYOTHERUSER }

    /// <summary>
    /// MaterialTrack.TrackType of a serial's movement, as the serial queries read them: 1, 3 and 5
    /// (production) are receipts into stock, 4 a replacement at a customer, 6 a sale.
    /// </summary>
    public enum MaterialTrackingType { Purchase = 1, Damage = 2, Technician = 3, Customer = 4, Production = 5, ProductSale = 6 }

    /// <summary>
    /// Invoice.InvoiceType as the screens' SQL writes and reads it: 0 job and contract invoices,
    /// 2 spares sold on a job or contract, 3 spares sold with neither (1 is a client invoice, 5 a
    /// machine sale; both are written by number).
    /// </summary>
    public enum eInvoiceType { Customer = 0, CustomerSpares = 2, SparesInvoice = 2, CustomerSparesNoJob = 3, SalesDirectInvoice = 3 }

    /// <summary>JobRegister.JobStatus ids that BusinessLayer's setJob... methods write.</summary>
    public enum JobStatusTypes { Reopen = 2, InProgess = 12, Order = 31, Cancel = 98, Close = 99 }

    public enum neSettings { Manual = 0, Automatic = 1, Enabled = 2 }

    /// <summary>The last exception a screen caught and kept for reporting.</summary>
    public static class ErrorHandler
    {
        public static System.Exception Err = null;
    }
}
