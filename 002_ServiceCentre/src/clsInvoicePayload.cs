/*
 * Carries the header values of an invoice as a set of plain public fields with defaults, with no
 * logic of its own. The amounts, the tax lines and the charge lines are each held as a separate
 * field, and their description, percent and amount fields are independent of one another.
 */
using System;

namespace ServiceCentre
{
    /// <summary>
    /// Header of a spares invoice as the invoice screen hands it to
    /// BusinessLayer.updateCustomerInvoiceSpares; InvoiceId, InvoiceNumber and DCNumber are set
    /// back on it by the save.
    /// </summary>
    public class clsInvoicePayload
    {
        public long InvoiceId = 0;
        public string InvoiceNumber = "";
        public string DCNumber = "";
        public long JobId = 0;
        public long CustomerId = 0;
        public long CompanyId = 0;
        public long ContractId = 0;
        /// <summary>
        /// This id is an int, while the other ids here are long.
        /// </summary>
        public int BillCompanyId = 0;
        /// <summary>
        /// There is no initializer, so InvDate is DateTime.MinValue until it is assigned.
        /// </summary>
        public DateTime InvDate;
        public string Ref = "";
        public string DeliveryAddress = "";

        /// <summary>
        /// These are float values, which keep only about seven significant digits. For example,
        /// 1234567.89 is stored as 1234567.875.
        /// </summary>
        public float Amount = 0;
        public float Discount = 0;
        public float Tax = 0;
        public float Others = 0;
        public float NetAmount = 0;

        /// <summary>
        /// Each levy has both a percent and an amount. Nothing in this class computes one from the
        /// other, so each must be set separately.
        /// </summary>
        public float BEDAmount = 0;
        public float BEDPercent = 0;
        public float EduCessAmount = 0;
        public float EduCessPercent = 0;
        public string SEduceDesc = "";
        public float SEduCessAmount = 0;
        public float SEduCessPercent = 0;

        /// <summary>
        /// Each extra charge line pairs a description with its amount, and some lines also carry a
        /// percent. All of them are stored exactly as given.
        /// </summary>
        public string PandFDesc = "";
        public float PandFPercent = 0;
        public float PandFAmount = 0;
        public string VATDesc = "";
        public float VATPercent = 0;
        public float VATAmount = 0;
        public string TransportDesc = "";
        public float TransportAmount = 0;
        public string ServiceDesc = "";
        public float ServiceAmount = 0;
    }
}
