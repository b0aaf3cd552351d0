/*
 * Carries one record's header values as public fields with no behaviour of its own: a date, a
 * party name, numeric codes and IDs, a bill number, and float amounts, several grouped as a
 * description, a percent and an amount. Numeric fields start at 0, so an untouched instance reads
 * as zero throughout.
 */
using System;

namespace ServiceCentre
{
	public class MasterData
	{
        public DateTime trDate;
        public string party;
        public float PackingCharges = 0;
        public float FreightCharges = 0;
        public float OtherDutyCharges = 0;
        public float Discount = 0;
        public float Other = 0;
        public Int64 CusCode = 0;
        public float Expence = 0;
        public float Tax = 0;
        public float Exp = 0;
        public float Total = 0;
        public float Comm = 0;
        public float NetAmount = 0;

        public float BEDAmount = 0;
        public float BEDPercent = 0;

        public float EduCessAmount = 0;
        public float EduCessPercent = 0;

        /// <summary>
        /// These description strings, like party, have no initialiser and stay null until set,
        /// unlike BillNum, which starts empty.
        /// </summary>
        public String SEduceDesc;
        public float SEduCessAmount = 0;
        public float SEduCessPercent = 0;


        public string PandFDesc;
        public float PandFPercent = 0;
        public float PandFAmount = 0;

        public string VATDesc;
        public float VATPercent = 0;
        public float VATAmount = 0;

        public string TransportDesc;
        public float TransportAmount = 0;

        public string ServiceDesc;
        public float ServiceAmount = 0;

        public int ECode = 0;
        public int TradeID = 0;
        public Int64 SupplierId = 0;
        public string BillNum = "";

       
    }
}
