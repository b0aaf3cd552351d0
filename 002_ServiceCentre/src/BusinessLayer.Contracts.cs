/*
 * Saves contracts and Emi records and deletes material receipts. Each method opens its own
 * DataLayer, runs every statement inside one transaction, and disposes the DataLayer in a finally
 * block. The contract methods insert or update the Contracts row, then replace its
 * ContractMachines and ContractServices child rows. They commit only when each stage reports
 * affected rows, and UpdateEmi does the same for Emi and EmiServices. Visit dates are either taken
 * from a caller's list or generated by stepping from a start date by a fixed interval up to an end
 * date. The outcome comes back as a RESULTS value, with the saved id and timestamp returned
 * through the ResultData dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;


namespace ServiceCentre
{
    partial class BusinessLayer : IDisposable
    {
        /// <summary>
        /// Inserts a contract when ContractId is zero or negative. Otherwise it updates the row
        /// matched by ContractId and CustomerId, then rebuilds the machine and visit rows in the
        /// same transaction. It returns NOERRORS only after commit, and CHANGEDBYOTHERUSER when the
        /// statement matched no row. In every other case it returns INSERTORUPDATEERROR, including
        /// when no machine or visit row was written. Exceptions from DataLayer are not caught and
        /// propagate after disposal.
        /// </summary>
        public RESULTS UpdateContract(long ContractId, long CustomerId,
            DateTime ContractDate, DateTime AgreementDate,
            DateTime ContractStartDate, DateTime ContractEndDate,
            int ServiceCount, int ServiceInMonths,
            string CallReferredBy, string Details, List<long> lstMachines,
            DateTime Updated, int pConTypeId, int pConSchemeId, ref Dictionary<string, object> ResultData,
            float pAmount, float pTax, float pTDS, float pNetAmount, string pPaymentType, string pChequeNumber, DateTime pChequeDate, string pBank, string pEnrolType,
            float pCommision,int pTechId,float pTechcommission, float pdeductions, List<DateTime> pScheduleList,
            string pTaxName, float pTaxRate, 
            string pTaxSub1Name, float pTaxSub1Rate, float pTaxSub1Amount,
            int pAuthorisedBy,int pActive
            )
        {
            // ResultData is replaced, not appended to, so the caller's earlier entries are dropped
            // and it is empty on every failure return.
            ResultData = new Dictionary<string, object>();

            // Keeps the error value unless the commit step is reached, so any stage that stops the
            // chain reports INSERTORUPDATEERROR.
            RESULTS lResult = RESULTS.INSERTORUPDATEERROR;
            string lSql;
            int lStatus = 0;
            if (pActive == 1)
            {
                lStatus = 0; //08/03/2019
            }
            DataLayer lDataLayer = new DataLayer(DBConnStr);
            try
            {
                lDataLayer.beginTran();
                if (ContractId <= 0)
                {
                    // A new row takes its Updated stamp from the database clock, not the client,
                    // and that same value is returned in ResultData.
                    Updated = Convert.ToDateTime(lDataLayer.GetScalar("Select getdate()"));
                    // The id comes from DataLayer's "Contract" counter inside this transaction,
                    // before the insert, so the child rows below can use it.
                    ContractId = lDataLayer.getUniqueID("Contract");
                    // Amounts go through ToString, commission and tax figures through
                    // CF.CurrencyString, and text through CF.sqlStringOf. When a field is added,
                    // the column list and the value list must stay in the same order.
                    lSql = @"INSERT INTO Contracts (ContractId,CustomerId,CallReferredBy
                          ,Detail,ServiceCounts,OnceInMonths,ContStartDate,ContEndDate
                          ,ContractDate,AgreementDate,Updated,ContractTypeId,SchemeTypeId
                          ,Amount,Tax,TDS,NetAmount,PaymentType,Cheque,ChequeDate,Bankname,EnrolType,Commision,TechId,TechPercent,deductions 
                          ,TaxName,TaxRate,TaxSub1Name,TaxSub1Rate,TaxSub1Amount,AuthorisedBy,Active
                    ) VALUES(" + ContractId.ToString() + "," + CustomerId.ToString() + ",'"
                    + CF.sqlStringOf(CallReferredBy) + "','"
                    + CF.sqlStringOf(Details) + "'" + "," + ServiceCount.ToString() + "," + ServiceInMonths.ToString() 
                    + ",'" + CF.strdbSmallDateTime(ContractStartDate) + "','" + CF.strdbSmallDateTime(ContractEndDate) + "','"
                    + CF.strdbSmallDateTime(ContractDate) + "','" + CF.strdbSmallDateTime(AgreementDate) 
                    + "','" + CF.stringOfDateTime(Updated) + "'," + pConTypeId.ToString() + "," + pConSchemeId.ToString() + "," 
                    + pAmount.ToString() + "," + pTax.ToString() + "," + pTDS.ToString() + "," + pNetAmount.ToString() + ",'"
                    + CF.sqlStringOf(pPaymentType) + "','" + CF.sqlStringOf(pChequeNumber) + "','" + CF.sqlDateOf(pChequeDate) + "','" + CF.sqlStringOf(pBank) + "','" 
                    + CF.sqlStringOf(pEnrolType) + "'," + CF.CurrencyString(pCommision) + "," + pTechId.ToString() + "," + CF.CurrencyString(pTechcommission) + "," + pdeductions +
                    ",'" + CF.sqlStringOf(pTaxName) + "'," + CF.CurrencyString( pTaxRate) + ",'" + CF.sqlStringOf(pTaxSub1Name) + "'," + CF.CurrencyString( pTaxSub1Rate) + "," + CF.CurrencyString(pTaxSub1Amount) 
                    + "," + pAuthorisedBy.ToString() + "," + pActive.ToString() + ")";

                    
                }
                else
                {
                    // On this path the Updated column is set by the server's getdate(), but the
                    // Updated parameter is not refreshed, so ResultData returns the caller's
                    // value. CustomerId is only used to match the row and is never set, so this
                    // call cannot move a contract to another customer.
                    lSql = "UPDATE Contracts SET "
                        + "CallReferredBy     = '" + CF.sqlStringOf(CallReferredBy) + "'"
                        + ",Detail             = '" + CF.sqlStringOf(Details) + "'"
                        + ",ServiceCounts      = " + ServiceCount.ToString()
                        + ",OnceInMonths       = " + ServiceInMonths.ToString()
                        + ",ContractDate       = '" + CF.strdbSmallDateTime(ContractDate) + "'"
                        + ",AgreementDate      = '" + CF.strdbSmallDateTime(AgreementDate) + "'"
                        + ",ContStartDate      = '" + CF.strdbSmallDateTime(ContractStartDate) + "'"
                        + ",ContEndDate        = '" + CF.strdbSmallDateTime(ContractEndDate) + "'"
                        + ",ContractTypeId     = " + pConTypeId.ToString()
                        + ",SchemeTypeId       = " + pConSchemeId.ToString()
                        + ",Updated            = getdate() "
                        + ",Amount             = " + pAmount.ToString()
                        + ",TDS                = " + pTDS.ToString()
                        + ",Tax                = " + pTax.ToString()
                        + ",NetAmount          = " + pNetAmount.ToString()
                        + ",PaymentType        = '" + CF.sqlStringOf(pPaymentType) + "'"
                        + ",Cheque             = '" + CF.sqlStringOf(pChequeNumber) + "'"
                        + ",ChequeDate         = '" + CF.sqlDateOf(pChequeDate) + "'"
                        + ",Bankname           = '" + CF.sqlStringOf(pBank) + "'"
                        + ",EnrolType          = '" + CF.sqlStringOf(pEnrolType) + "'"
                        + ",Commision          = " + CF.CurrencyString(pCommision)
                        + ",TechId             = " + pTechId.ToString()
                        + ",TechPercent        = " + CF.CurrencyString(pTechcommission)
                        + ",deductions             = " + pdeductions.ToString()
                        + ",TaxName='"+ CF.sqlStringOf(pTaxName) + "'"
                        + ",TaxRate="+ CF.CurrencyString( pTaxRate)
                        + ",TaxSub1Name='" + CF.sqlStringOf(pTaxSub1Name) + "'"
                        + ",TaxSub1Rate=" + CF.CurrencyString(pTaxSub1Rate)
                        + ",TaxSub1Amount=" + CF.CurrencyString( pTaxSub1Amount)
                        + ",AuthorisedBy="+ pAuthorisedBy.ToString()
                        +",Active=" + pActive.ToString()
                        + ",PendingAutoRenewalApproval=" + lStatus.ToString() //08/03/2019
                        + " WHERE ContractId=" + ContractId.ToString()
                        + " AND CustomerId =" + CustomerId.ToString()
                        ;
                }

                // Execute's result is read as an affected-row count, and a negative value is
                // treated as a failed statement.
                int lCount = lDataLayer.Execute(lSql);
                
                if (lCount < 0)
                {
                    lDataLayer.rollbackTran();
                    lResult = RESULTS.INSERTORUPDATEERROR;
                }
                else if (lCount == 0)
                {
                    // No matching row, which on the update path means the ContractId and
                    // CustomerId pair was not found; it is reported as a change by another user.
                    lDataLayer.rollbackTran();
                    lResult = RESULTS.CHANGEDBYOTHERUSER;
                }
                else
                {
                    // Machine links are replaced wholesale. lCount is reset so that an empty list,
                    // or one holding only ids of zero or less, leaves it at zero and skips the
                    // schedule and the commit.
                    lDataLayer.Execute("DELETE FROM ContractMachines WHERE ContractId=" + ContractId.ToString());
                    lCount = 0; // delete machines
                    foreach (long lMachineID in lstMachines)
                    {
                        if (lMachineID > 0)
                        {
                            lSql = "INSERT INTO ContractMachines (ContractId,MachineId,Updated) VALUES("
                                + ContractId.ToString() + "," + lMachineID.ToString()
                                + ",getdate())";
                            lCount = lDataLayer.Execute(lSql);
                            // Stops at the first insert that does not affect exactly one row;
                            // lCount then holds that count, which blocks everything after it.
                            if (lCount != 1) break;
                        }
                    }
                    if (lCount > 0)
                    {
                        lCount = 0;//schedule
                        // The visit schedule is deleted and rebuilt in the same way; lCount was
                        // reset so that a schedule producing no rows blocks the commit.
                        lDataLayer.Execute("DELETE FROM ContractServices WHERE ContractId=" + ContractId.ToString());
                        // A null list means the dates are generated. A non-null list is used as
                        // given, and an empty one writes nothing, so nothing is committed.
                        if (pScheduleList == null)
                        {
                            DateTime lSDate = ContractStartDate;
                            // buttonControl("ContractBy Day", true) selects a day-based interval,
                            // in which ServiceInMonths is counted as days rather than months.
                            if (buttonControl("ContractBy Day", true))
                            {
                                // The first visit falls one interval after the start date, not on
                                // it.
                                lSDate = lSDate.AddDays(ServiceInMonths);  //28/008/2017
                                int lCountC = 1;

                                // Each pass writes one visit numbered from 1. Example: start 1
                                // January of a non-leap year, interval 30 days, end 1 March. The
                                // first visit is 31 January. The next step lands on 2 March, is
                                // pulled back to 1 March and is written as visit 2, and then the
                                // next-day check ends the loop.
                                while (lSDate <= ContractEndDate.AddDays(0))
                                {
                                    // ConSchedule holds CF.getMonthName's text for the visit date,
                                    // a comma, and the four-digit year.
                                    lSql = "INSERT INTO ContractServices (ContractId,ContractCount,ConScheduleDate,ConSchedule,Updated) VALUES("
                                        + ContractId.ToString() + "," + lCountC.ToString() + ",'"
                                        + CF.strdbSmallDateTime(lSDate) + "','" + CF.getMonthName(lSDate, true) + "," + lSDate.Year.ToString()
                                    + "',getdate())";
                                    lCount = lDataLayer.Execute(lSql);
                                    // Besides stopping on a failed insert, this ends the loop once
                                    // the visit just written lies within a day of the end date.
                                    if (lCount != 1 || lSDate.AddDays(1) > ContractEndDate.AddDays(0)) break;
                                    lSDate = lSDate.AddDays(ServiceInMonths); 
                                    // A step that overshoots the end by exactly one day is pulled
                                    // back onto the end date and still written. A larger overshoot
                                    // stays past the end, and the loop condition then fails.
                                    if (lSDate > (ContractEndDate.AddDays(0)))
                                    {
                                        lSDate = lSDate.AddDays(-1);
                                    }
                                    lCountC++;
                                }
                            }
                            else
                            {

                                // Monthly interval. AddMonths clamps to the last day of a shorter
                                // month, so 31 January plus one month gives the last day of
                                // February.
                                lSDate = lSDate.AddMonths(ServiceInMonths);  //28/008/2017
                                int lCountC = 1;

                                // Example: start 1 January, 3 months, end 31 December writes 1
                                // April, 1 July and 1 October. The next step, 1 January of the
                                // following year, is pulled back to 31 December and written as
                                // visit 4; the step after that stays past the end. The loop relies
                                // on ServiceInMonths being positive so that the date moves
                                // forward.
                                while (lSDate <= (ContractEndDate.AddDays(0)))
                                {
                                    lSql = "INSERT INTO ContractServices (ContractId,ContractCount,ConScheduleDate,ConSchedule,Updated) VALUES("
                                        + ContractId.ToString() + "," + lCountC.ToString() + ",'"
                                        + CF.strdbSmallDateTime(lSDate) + "','" + CF.getMonthName(lSDate, true) + "," + lSDate.Year.ToString()
                                    + "',getdate())";
                                    lCount = lDataLayer.Execute(lSql);
                                    // There is no near-end check here, so after a pulled-back end
                                    // date only the date test ends the loop.
                                    if (lCount != 1) break;
                                    lSDate = lSDate.AddMonths(ServiceInMonths);
                                    if (lSDate > (ContractEndDate.AddDays(0)))
                                    {
                                        lSDate = lSDate.AddDays(-1);
                                    }
                                    lCountC++;
                                }
                            }
                        }
                        else
                        {
                            lSql = "";
                            // Sort orders the caller's list in place, so visit numbers follow date
                            // order and the caller sees the sorted list afterwards.
                            pScheduleList.Sort();
                            int lCountC = 1;

                            // Duplicate dates become separate visits with consecutive numbers.
                            foreach (DateTime lSDate in pScheduleList)
                            {
                                // Here SQL Server computes ConSchedule. Style 113 gives "dd mon
                                // yyyy hh:mi:ss:mmm", the spaces are removed and the first nine
                                // characters kept, so 5 March becomes "05Mar" followed by the year
                                // under an English server language. This is a different format
                                // from the generated path.
                                lSql = "INSERT INTO ContractServices (ContractId,ContractCount,ConScheduleDate,ConSchedule,Updated) VALUES("
                                    + ContractId.ToString() + "," + lCountC.ToString() + ",'"
                                        + CF.strdbSmallDateTime(lSDate)
                                        + "',Left(replace(convert(varchar,convert(smalldatetime, '" + CF.strdbSmallDateTime(lSDate) + "'), 113) ,' ' ,''),9) "
                                + ",getdate())";
                                lCount = lDataLayer.Execute(lSql);
                                lCountC += 1;
                                if (lCount != 1) break;
                            }
                        }
                        // Reaching here means the machine rows were written; the commit now
                        // depends on the last visit insert having affected a row.
                        if (lCount > 0)
                        {
                            lDataLayer.commitTran();
                            // "contractid" carries the new id on insert, or the passed id on
                            // update. Dictionary keys are case-sensitive, exactly as written here.
                            ResultData.Add("contractid", ContractId);
                            ResultData.Add("updated", Updated);

                            lResult = RESULTS.NOERRORS;
                        }
                    }
                }
            }
            finally
            {
                if (lDataLayer != null)
                {
                    lDataLayer.Dispose();
                }
            }
            return lResult;
        }

        /// <summary>
        /// Follows the same save-and-rebuild sequence as UpdateContract, with some differences. It
        /// writes no AgreementDate or TechPercent, and the update path leaves ContractDate
        /// unchanged. The update only succeeds when the caller's Updated stamp still matches, and
        /// generated schedules are always monthly. EmiId is returned unchanged in ResultData, and
        /// no Emi table is written here.
        /// </summary>
        public RESULTS UpdateContractWithEmi(long ContractId, long EmiId, long CustomerId,
           DateTime ContractDate, DateTime EmiStartdate, DateTime EmiEnddate,
           DateTime ContractStartDate, DateTime ContractEndDate, int EmiCount, int Emimonth,
           int ServiceCount, int ServiceInMonths,
           string CallReferredBy, string Details, List<long> lstMachines,
           DateTime Updated, int pConTypeId, int pConSchemeId, ref Dictionary<string, object> ResultData,
           float pAmount, float pTax, float pTDS, float pNetAmount, string pPaymentType, string pChequeNumber, DateTime pChequeDate, string pBank, string pEnrolType,
           float pCommision, int pTechId, float pdeductions, List<DateTime> pScheduleList,
            string pTaxName, float pTaxRate,
            string pTaxSub1Name, float pTaxSub1Rate, float pTaxSub1Amount,
            int pAuthorisedBy, int pActive
           )
        {
            // Cleared on entry, so a failure returns it empty.
            ResultData = new Dictionary<string, object>();

            RESULTS lResult = RESULTS.INSERTORUPDATEERROR;
            string lSql;
            int lStatus = 0;
            if (pActive == 1)
            {
                lStatus = 0; //08/03/2019
            }
            DataLayer lDataLayer = new DataLayer(DBConnStr);
            try
            {
                lDataLayer.beginTran();
                if (ContractId <= 0)
                {
                    // A new contract takes the database time as its stamp and a fresh id from the
                    // "Contract" counter, both inside the transaction.
                    Updated = Convert.ToDateTime(lDataLayer.GetScalar("Select getdate()"));
                    ContractId = lDataLayer.getUniqueID("Contract");
                    lSql = @"INSERT INTO Contracts (ContractId,CustomerId,CallReferredBy
                          ,Detail,ServiceCounts,OnceInMonths,ContStartDate,ContEndDate
                          ,ContractDate,Updated,ContractTypeId,SchemeTypeId
                          ,Amount,Tax,TDS,NetAmount,PaymentType,Cheque,ChequeDate,Bankname,EnrolType,Commision,TechId,deductions 
                          ,TaxName,TaxRate,TaxSub1Name,TaxSub1Rate,TaxSub1Amount,AuthorisedBy,Active
                    ) VALUES(" + ContractId.ToString() + "," + CustomerId.ToString() + ",'"
                    + CF.sqlStringOf(CallReferredBy) + "','"
                    + CF.sqlStringOf(Details) + "'" + "," + ServiceCount.ToString() + "," + ServiceInMonths.ToString()
                    + ",'" + CF.strdbSmallDateTime(ContractStartDate) + "','" + CF.strdbSmallDateTime(ContractEndDate) + "','"
                    + CF.strdbSmallDateTime(ContractDate) + "','"
                    + CF.stringOfDateTime(Updated) + "'," + pConTypeId.ToString() + "," + pConSchemeId.ToString() + ","
                    + pAmount.ToString() + "," + pTax.ToString() + "," + pTDS.ToString() + "," + pNetAmount.ToString() + ",'"
                    + CF.sqlStringOf(pPaymentType) + "','" + CF.sqlStringOf(pChequeNumber) + "','" + CF.sqlDateOf(pChequeDate) + "','" + CF.sqlStringOf(pBank) + "','"
                    + CF.sqlStringOf(pEnrolType) + "'," + CF.CurrencyString(pCommision) + "," + pTechId.ToString() + "," + pdeductions+ 
                    ",'" + CF.sqlStringOf(pTaxName) + "'," + CF.CurrencyString(pTaxRate) + ",'" + CF.sqlStringOf(pTaxSub1Name) + "'," + CF.CurrencyString(pTaxSub1Rate) + "," + CF.CurrencyString(pTaxSub1Amount)
                    + "," + pAuthorisedBy.ToString() + "," + pActive.ToString() + ")";


                }
                else
                {
                    // Optimistic concurrency: the new stamp is read first and written into
                    // Updated. The WHERE clause only matches if the row still carries the stamp
                    // the caller loaded, compared at the precision CF.stringOfDateTime writes. If
                    // another save changed the row in between, zero rows match and
                    // CHANGEDBYOTHERUSER is returned.
                    DateTime lNewUpdated = Convert.ToDateTime(lDataLayer.GetScalar("Select getdate()"));
                    lSql = "UPDATE Contracts SET "
                        + "CallReferredBy     = '" + CF.sqlStringOf(CallReferredBy) + "'"
                        + ",Detail             = '" + CF.sqlStringOf(Details) + "'"
                        + ",ServiceCounts      = " + ServiceCount.ToString()
                        + ",OnceInMonths       = " + ServiceInMonths.ToString()
                        + ",ContStartDate      = '" + CF.strdbSmallDateTime(ContractStartDate) + "'"
                        + ",ContEndDate        = '" + CF.strdbSmallDateTime(ContractEndDate) + "'"
                        + ",ContractTypeId     = " + pConTypeId.ToString()
                        + ",SchemeTypeId       = " + pConSchemeId.ToString()
                        + ",Updated            = '" + CF.stringOfDateTime(lNewUpdated) + "'"
                        + ",Amount             = " + pAmount.ToString()
                        + ",TDS                = " + pTDS.ToString()
                        + ",Tax                = " + pTax.ToString()
                        + ",NetAmount          = " + pNetAmount.ToString()
                        + ",PaymentType        = '" + CF.sqlStringOf(pPaymentType) + "'"
                        + ",Cheque             = '" + CF.sqlStringOf(pChequeNumber) + "'"
                        + ",ChequeDate         = '" + CF.sqlDateOf(pChequeDate) + "'"
                        + ",Bankname           = '" + CF.sqlStringOf(pBank) + "'"
                        + ",EnrolType          = '" + CF.sqlStringOf(pEnrolType) + "'"
                        + ",Commision          = " + CF.CurrencyString(pCommision)
                        + ",TechId             = " + pTechId.ToString()
                        + ",deductions             = " + pdeductions.ToString()
                        + ",TaxName='" + CF.sqlStringOf(pTaxName) + "'"
                        + ",TaxRate=" + CF.CurrencyString(pTaxRate)
                        + ",TaxSub1Name='" + CF.sqlStringOf(pTaxSub1Name) + "'"
                        + ",TaxSub1Rate=" + CF.CurrencyString(pTaxSub1Rate)
                        + ",TaxSub1Amount=" + CF.CurrencyString(pTaxSub1Amount)
                        + ",AuthorisedBy=" + pAuthorisedBy.ToString()
                        + ",Active=" + pActive.ToString()
                        + ",PendingAutoRenewalApproval=" + lStatus.ToString() //08/03/2019
                        + " WHERE ContractId=" + ContractId.ToString()
                        + " AND CustomerId =" + CustomerId.ToString()
                        + " AND updated='" + CF.stringOfDateTime(Updated) + "'";
                    // The caller's stamp is swapped for the new one only after the WHERE clause
                    // has used it, so a successful save returns the stamp needed for the next
                    // edit.
                    Updated = lNewUpdated;

                }

                int lCount = lDataLayer.Execute(lSql);

                if (lCount < 0)
                {
                    lDataLayer.rollbackTran();
                    lResult = RESULTS.INSERTORUPDATEERROR;
                }
                else if (lCount == 0)
                {
                    lDataLayer.rollbackTran();
                    // Zero rows covers both a changed stamp and a missing ContractId and
                    // CustomerId pair.
                    lResult = RESULTS.CHANGEDBYOTHERUSER;
                }
                else
                {
                    // Machines are replaced as in UpdateContract, and an empty or all-non-positive
                    // machine list leaves lCount at zero and blocks the commit.
                    lDataLayer.Execute("DELETE FROM ContractMachines WHERE ContractId=" + ContractId.ToString());
                    lCount = 0; // delete machines
                    foreach (long lMachineID in lstMachines)
                    {
                        if (lMachineID > 0)
                        {
                            lSql = "INSERT INTO ContractMachines (ContractId,MachineId,Updated) VALUES("
                                + ContractId.ToString() + "," + lMachineID.ToString()
                                + ",getdate())";
                            lCount = lDataLayer.Execute(lSql);
                            if (lCount != 1) break;
                        }
                    }
                    if (lCount > 0)
                    {
                        lCount = 0;//schedule
                        lDataLayer.Execute("DELETE FROM ContractServices WHERE ContractId=" + ContractId.ToString());
                        if (pScheduleList == null)
                        {
                            DateTime lSDate = ContractStartDate;
                           
                            // There is no day-based option and no near-end check here. The first
                            // visit is one month interval after the start, and a step overshooting
                            // the end by one day is pulled back onto it.
                            lSDate = lSDate.AddMonths(ServiceInMonths);  //28/008/2017
                            int lCountC = 1;

                            while (lSDate <= ContractEndDate.AddDays(0))
                            {
                                lSql = "INSERT INTO ContractServices (ContractId,ContractCount,ConScheduleDate,ConSchedule,Updated) VALUES("
                                    + ContractId.ToString() + "," + lCountC.ToString() + ",'"
                                    + CF.strdbSmallDateTime(lSDate) + "','" + CF.getMonthName(lSDate, true) + "," + lSDate.Year.ToString()
                                + "',getdate())";
                                lCount = lDataLayer.Execute(lSql);
                                if (lCount != 1) break;
                                lSDate = lSDate.AddMonths(ServiceInMonths);
                                if (lSDate > (ContractEndDate.AddDays(0)))
                                {
                                    lSDate = lSDate.AddDays(-1);
                                }
                                lCountC++;
                            }
                           

                        }
                        else
                        {
                            lSql = "";
                            // Sorts the caller's list in place so that visit numbers follow date
                            // order.
                            pScheduleList.Sort();
                            int lCountC = 1;

                            foreach (DateTime lSDate in pScheduleList)
                            {
                                lSql = "INSERT INTO ContractServices (ContractId,ContractCount,ConScheduleDate,ConSchedule,Updated) VALUES("
                                    + ContractId.ToString() + "," + lCountC.ToString() + ",'"
                                        + CF.strdbSmallDateTime(lSDate)
                                        + "',Left(replace(convert(varchar,convert(smalldatetime, '" + CF.strdbSmallDateTime(lSDate) + "'), 113) ,' ' ,''),9) "
                                + ",getdate())";
                                lCount = lDataLayer.Execute(lSql);
                                lCountC += 1;
                                if (lCount != 1) break;
                            }
                        }
                        if (lCount > 0)
                        {
                            // ResultData gets the contract id, the EmiId exactly as passed, and
                            // the stamp now stored on the row.
                            lDataLayer.commitTran();
                            ResultData.Add("contractid", ContractId);
                            ResultData.Add("EmiId", EmiId);
                            ResultData.Add("updated", Updated);

                            lResult = RESULTS.NOERRORS;
                        }
                    }
                }
            }
            finally
            {
                if (lDataLayer != null)
                {
                    lDataLayer.Dispose();
                }
            }
            return lResult;

      }
        
        /// <summary>
        /// Inserts an Emi row when EmiId is zero, otherwise updates the row matching CustomerId,
        /// ContractId and EmiId. On either path it then regenerates the EmiServices dates monthly
        /// from EmiStartdate to EmiEnddate. It returns NOERRORS after commit and
        /// INSERTORUPDATEERROR otherwise; there is no CHANGEDBYOTHERUSER outcome and no stamp
        /// check. Any non-zero EmiId, negative included, takes the update path.
        /// </summary>
        public RESULTS UpdateEmi(long InvoiceId,
           long CustomerId,long ContractId,long EmiId,
           DateTime EmiStartdate, DateTime EmiEnddate,
           float pAmount, float NetAmount, int EmiCount, int Emimonth,
           DateTime Updated, ref Dictionary<string, object> ResultData)
        {
            ResultData = new Dictionary<string, object>();

            RESULTS lResult = RESULTS.INSERTORUPDATEERROR;
            string lSql;
            
            DataLayer lDataLayer = new DataLayer(DBConnStr);
            try
            {
                
                lDataLayer.beginTran();
                // lCount carries the result of each stage and decides the single commit at the
                // end; it is zero whenever a stage wrote nothing.
                int lCount =0;
                if (EmiId == 0)
                {
                        // Takes the stamp from the database clock and the new id from the "EMI"
                        // counter.
                        Updated = Convert.ToDateTime(lDataLayer.GetScalar("Select getdate()"));
                        EmiId = lDataLayer.getUniqueID("EMI");
                    // EmiCount and Emimonth are stored in the ServiceCounts and OnceInMonths
                    // columns.
                    lSql = @"INSERT INTO Emi(EmiId,InvoiceId,CustomerId,ContractId,ServiceCounts,OnceInMonths,EmiStartDate,EmiEndDate,Amount,NetAmount,Updated) VALUES("
                    + EmiId.ToString() + "," + InvoiceId.ToString() + "," + CustomerId.ToString() + "," + ContractId.ToString() 
                    + "," + EmiCount.ToString() + "," + Emimonth.ToString() + ",'"
                    + CF.strdbSmallDateTime(EmiStartdate) + "','" + CF.strdbSmallDateTime(EmiEnddate) +  "'," + pAmount.ToString() + "," + NetAmount.ToString() +",'"        
                    + CF.stringOfDateTime(Updated) + "')";
                    lCount = lDataLayer.Execute(lSql);
                    if (lCount > 0)
                    {
                        lCount = 0;//schedule
                        // Clears any visits under the new id before generating, the same sequence
                        // the update path uses.
                        lDataLayer.Execute("DELETE FROM EmiServices WHERE EmiId=" + EmiId.ToString());
                        
                            DateTime lSDate = EmiStartdate;

                            lSDate = lSDate.AddMonths(Emimonth);  //28/008/2017
                            int lCountC = 1;

                            // Example: start 15 January, one month, end 15 April writes 15
                            // February, 15 March and 15 April, then stops because the date equals
                            // the end. With an end of 14 April, the 15 April step is pulled back
                            // to 14 April, written, and then the equality check stops the loop.
                            while (lSDate <= EmiEnddate.AddDays(0.0))
                            {
                                lSql = "INSERT INTO EmiServices (EmiId,EmiCount,EmiScheduleDate,EmiSchedule,Updated) VALUES("
                                    + EmiId.ToString() + "," + lCountC.ToString() + ",'"
                                    + CF.strdbSmallDateTime(lSDate) + "','" + CF.getMonthName(lSDate, true) + "," + lSDate.Year.ToString()
                                + "',getdate())";
                                lCount = lDataLayer.Execute(lSql);
                                // The stop compares full DateTime values, time of day included, so
                                // it only fires on an exact match; otherwise the loop ends when
                                // the date passes the end.
                                if (lCount != 1 || lSDate == EmiEnddate.AddDays(0))break;
                            lSDate = lSDate.AddMonths(Emimonth);
                            if (lSDate > (EmiEnddate.AddDays(0)))
                            {
                                lSDate = lSDate.AddDays(-1);
                            }
                                lCountC++;
                            }
                        

                    }

                }
                else
                {
                    lCount = 0;

                    // Changes the schedule fields, amounts and InvoiceId but not the Updated
                    // column, and the caller's Updated is returned unchanged.
                    lSql = @"UPDATE Emi SET ServiceCounts =" + EmiCount.ToString() + ", OnceInMonths =" + Emimonth.ToString() 
                        + " ,EmiStartDate ='" + CF.strdbSmallDateTime(EmiStartdate) + "',EmiEndDate = '" + CF.strdbSmallDateTime(EmiEnddate)
                        + "' , InvoiceId = " + InvoiceId.ToString() + ",Amount             = " + pAmount.ToString() + ",NetAmount          = " + NetAmount.ToString() 
                        + " Where CustomerId = " + CustomerId.ToString() + " And  ContractId =" + ContractId.ToString() + " And EmiId = " + EmiId.ToString();

                    lCount = lDataLayer.Execute(lSql);
                   
                    // If no row matched all three ids, lCount stays zero and nothing is committed.
                    if (lCount > 0)
                    {
                        lCount = 0;//schedule
                        lDataLayer.Execute("DELETE FROM EmiServices WHERE EmiId=" + EmiId.ToString());

                        DateTime lSDate = EmiStartdate;

                        lSDate = lSDate.AddMonths(Emimonth);  //28/008/2017
                        int lCountC = 1;

                        // The first date is one Emimonth after EmiStartdate. If that is already
                        // past EmiEnddate, no visit is written and the save does not commit.
                        while (lSDate <= EmiEnddate.AddDays(0.0))
                        {
                            lSql = "INSERT INTO EmiServices (EmiId,EmiCount,EmiScheduleDate,EmiSchedule,Updated) VALUES("
                                + EmiId.ToString() + "," + lCountC.ToString() + ",'"
                                + CF.strdbSmallDateTime(lSDate) + "','" + CF.getMonthName(lSDate, true) + "," + lSDate.Year.ToString()
                            + "',getdate())";
                            lCount = lDataLayer.Execute(lSql);

                            if (lCount != 1 || lSDate == EmiEnddate.AddDays(0)) break;
                            lSDate = lSDate.AddMonths(Emimonth);
                            if (lSDate > (EmiEnddate.AddDays(0)))
                            {
                                lSDate = lSDate.AddDays(-1);
                            }
                            lCountC++;
                        }

                    }
                }
                    // The single commit point for both paths, reached only when the last statement
                    // of the chosen path affected rows.
                    if (lCount > 0)
                    {
                        lDataLayer.commitTran();
                        ResultData.Add("EmiId", EmiId);
                        ResultData.Add("updated", Updated);
                       
                        lResult = RESULTS.NOERRORS;
                    }
            }
            finally
            {
                if (lDataLayer != null)
                {
                    lDataLayer.Dispose();
                }
            }
            return lResult;

        }

        /// <summary>
        /// Deletes a TranType 2 material transaction and its detail lines in one transaction. It
        /// returns true only when the header row for that TranId and CustomerId was deleted and
        /// committed. Failures show a message and return false, and exceptions are caught here and
        /// not rethrown.
        /// </summary>
        public bool deleteMatReceipt(long CustomerId, long TransId)
        {
            string lSql = "", lSql1 = "";
            // Detail rows are matched on TranType and TranId only; the CustomerId filter applies
            // to the header statement alone. TranId is compared as a quoted literal.
            lSql = "Delete from MaterialTransDetail  where TranType=2 and TranId='" + TransId.ToString() + "'";
            lSql1 = "Delete from MaterialTrans where TranType=2 and TranId='" + TransId.ToString() + "' and CustomerId='" + CustomerId.ToString() + "'";
            
            DataLayer l_dal = new DataLayer(DBConnStr);
            try
            {
                l_dal.beginTran();
                try
                {
                    // Details are deleted first and their row count is not checked, so a receipt
                    // with no detail lines is still deleted when its header exists.
                    l_dal.Execute(lSql);

                    // The header delete decides the outcome. Zero rows shows the message and falls
                    // through to return false without a commit.
                    if (l_dal.Execute(lSql1) > 0)
                    {
                        l_dal.commitTran();
                        return true;
                    }
                    else
                    {
                         showMessageExclamation("Unable to delete selected record.");
                    }
                }
                catch
                {
                    // Any exception from either statement shows the same message, rolls back, and
                    // returns false.
                    showMessageExclamation("Unable to delete selected record.");
                    l_dal.rollbackTran();
                }
                return false;
            }
            finally
            {
                // Runs after the return value is set, including after the early return of true.
                if (l_dal != null)
                {
                    l_dal.Dispose();
                }
            }

        }
    }
}
