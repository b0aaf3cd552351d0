/*
 * Saves customer sales, spares and rental invoices. Each method writes one Invoice header row,
 * then rebuilds that invoice's InvoiceDetail rows from the grid, all inside one DataLayer
 * transaction. A positive pInvoiceId updates the existing header; otherwise a new id and invoice
 * number are drawn from the DataLayer and handed back through the ref parameters. Serial tracking
 * runs on the same connection as each line is saved. A header or detail write that affects no
 * rows, or a tracking call that returns false, rolls the transaction back; otherwise it commits,
 * and the method returns whether it committed.
 */
using System;
using System.Windows.Forms;

namespace ServiceCentre
{
    partial class BusinessLayer:IDisposable 
    {
        /// <summary>
        /// Saves an invoice that carries separate CGST, SGST and IGST amounts, an HSN code per line
        /// and a DC date. On insert, pInvoiceId and pInvoiceNumber are written back to the caller.
        /// pDCNumber is only read here and is never generated. Returns true only when the header
        /// and every qualifying line were written and committed.
        /// </summary>
        public bool updateCustomerInvoiceSalesNew(ref long pInvoiceId, long pJobId, long pCustomerId, long pCompanyId, long pContractId, DateTime pInvDate, float pAmount, float pDiscount, float pTaxableAmount, float pCGSTTax, float pSGSTTax, float pIGSTTax, float pOthers, float pNetAmount, string pRef, DateTime pPOdate, string pService, DateTime pServiceDate, string pdespatchno, string pdespatch, string pdeliveryterms, DateTime pDespatchdate, string pDestination, ref DataGridView dgItems, int BillCompanyId, string pDeliveryAddress, ref string pDCNumber, DateTime DCDate, ref string pInvoiceNumber, int pEmpcode, string pSelectedSerial, string pTermOfPmt)
        {
            string SqlStr = "";

            // The id and number requests below go through the same DataLayer object as the writes.
            // The transaction must begin first so that one commit or rollback covers the header,
            // the detail rows and the tracking calls.
            DataLayer DBConn = new DataLayer(DBConnStr);
            DBConn.beginTran();
            // Type 2 is used when the invoice is tied to a job or a contract. Type 3 is used when
            // neither id is positive: for example, pJobId 0 and pContractId 0 give 3, while pJobId
            // 15 gives 2. The type is also part of the WHERE clauses for update and delete, so a
            // row stored under one type is not found under the other.
            int InvoiceType = 2;
            if (pJobId <= 0 && pContractId <= 0)
            {
                InvoiceType = 3;
            }
            bool flag = true;

            // The update leaves CustomerId, JobId, ContractId, BranchId and InvoiceNumber out of
            // the SET list, so they keep the values written at insert.
            if (pInvoiceId > 0)//Update
            {
                //09-10-2011 pOthers added
                SqlStr = "UPDATE Invoice SET  Updated=getdate(),InvoiceDate = '" + CF.sqlDateOf(pInvDate) + "',DCDate = '" + CF.sqlDateOf(DCDate) + "',Amount=" + pAmount.ToString() + ",Discount=" + pDiscount.ToString() + ",TaxableAmount=" + pTaxableAmount.ToString() + ",CGSTTaxAmount=" +
                    pCGSTTax.ToString() + ",SGSTTaxAmount=" + pSGSTTax.ToString() + ",IGSTTaxAmount=" + pIGSTTax.ToString() + ",Others=" + pOthers.ToString() + ",NetAmount=" + pNetAmount.ToString() + ",servicedate='" + CF.sqlDateOf(pServiceDate) + "',serviceno='" + CF.sqlStringOf(pService.ToString())
                    + "',podate = '" + CF.sqlDateOf(pPOdate) + "',despatchno='" + CF.sqlStringOf(pdespatchno.ToString()) + "',despatchdate='" + CF.sqlDateOf(pDespatchdate) + "',despdetail='" + CF.sqlStringOf(pdespatch.ToString()) + "',deliveryterms='" + CF.sqlStringOf(pdeliveryterms.ToString())
                    + "',TermsOfPayment='" + CF.sqlStringOf(CF.stringOf(pTermOfPmt)) + "',destination='" + CF.sqlStringOf(pDestination.ToString()) + "',Ref1='" + CF.sqlStringOf(CF.stringOf(pRef)) + "',UpdateBy=" + AppValues.LoginId.ToString()
                    +",Ref2=" + BillCompanyId.ToString() + ",DeliveryAddress='" + CF.sqlStringOf(pDeliveryAddress) + "',DCNumber='" + CF.sqlStringOf(CF.stringOf(pDCNumber)) + "',Empcode='" + pEmpcode + "' WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=" + InvoiceType.ToString();
            }
            else
            {
                // The ref id is assigned before any write happens, so the caller still sees it
                // even if the method later rolls back and returns false.
                pInvoiceId = CF.longOf(DBConn.getUniqueID("Invoice"));
                // All three methods draw the invoice number from the same "SparesInvoice" sequence
                // when inserting.
                pInvoiceNumber = DBConn.getDynamicNumber("SparesInvoice");
                //09/05/2011 InvoiceNumber and Empcode addded
                SqlStr = "INSERT INTO Invoice" +
                    //08-10-2011 (Ref2,DeliveryAddress,despatchno,despdetail,deliveryterms) added

" (InvoiceId,InvoiceType,InvoiceDate,DCDate,servicedate,podate,CustomerId,JobId,Amount,Discount,TaxableAmount,CGSTTaxAmount,SGSTTaxAmount,IGSTTaxAmount,Others,NetAmount,Updated,UpdateBy,BranchId,Ref1,ContractId,Ref2,DeliveryAddress,despatchno,despdetail,deliveryterms,DCNumber,InvoiceNumber,Empcode,serviceno,despatchdate,destination,TermsOfPayment) " +
"VALUES(" + pInvoiceId.ToString() + "," + InvoiceType.ToString() + ",'" + CF.sqlDateOf(pInvDate) + "','" + CF.sqlDateOf(DCDate) + "','" + CF.sqlDateOf(pServiceDate) + "','" + CF.sqlDateOf(pPOdate) + "'," + pCustomerId.ToString() + "," + pJobId.ToString() + "," + pAmount.ToString() + "," + pDiscount.ToString() + "," + pTaxableAmount.ToString() + "," +
 pCGSTTax.ToString() + "," + pSGSTTax.ToString() + "," + pIGSTTax.ToString() + "," + pOthers.ToString() + "," + pNetAmount.ToString() + ",getdate(),"
+ AppValues.LoginId.ToString() + "," + AppValues.BranchID.ToString() + ",'" + CF.sqlStringOf(CF.stringOf(pRef)) + "'," + pContractId.ToString() + ","+BillCompanyId.ToString()+",'" +CF.sqlStringOf(pDeliveryAddress)+"','"+CF.sqlStringOf(pdespatchno)+"','"+CF.sqlStringOf(pdespatch)+"','"
+CF.sqlStringOf(pdeliveryterms)+"','" + CF.sqlStringOf(CF.stringOf(pDCNumber)) + "','"+pInvoiceNumber+"','"+pEmpcode+"','" + CF.sqlStringOf(CF.stringOf(pService)) + "','" + CF.sqlDateOf(pDespatchdate) + "','" + CF.sqlStringOf(CF.stringOf(pDestination)) + "','" + CF.sqlStringOf(CF.stringOf(pTermOfPmt)) + "')";

            }
            
            // Execute returns the number of rows affected. Zero or less means the header was not
            // saved, and the detail step is skipped entirely.
            if (DBConn.Execute(SqlStr) <= 0)
            {
                flag = false;
            }

            if (flag)//Master Saved
            {
                // The existing lines are removed and then rebuilt in full, so rows deleted from
                // the grid disappear from the invoice. The delete's result is not checked, because
                // a new invoice has no lines to remove.
                DBConn.Execute("DELETE FROM InvoiceDetail WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=" + InvoiceType.ToString());

                foreach (DataGridViewRow r in dgItems.Rows)
                {
                    bool five = false;
                    // Rows whose Matcode converts to 0 or less, such as an empty new row, are
                    // skipped and are neither saved nor tracked.
                    if (CF.CurrencyValue(r.Cells["Matcode"].Value) > 0)  //01-03-2013
                    {
                        float lineQty = CF.CurrencyValue(r.Cells["qty"].Value);
                        // branchid is written as 0 on every line. ItemCode comes from the MatCode
                        // cell, while the tracking call below uses the prodcode cell.
                        SqlStr = "INSERT INTO InvoiceDetail(InvoiceId,branchid,InvoiceType,ItemCode,Description,HSNCode,Qty,Rate,Amount,SGSTTax,CGSTTax,IGSTTax,unit) VALUES(" +
                        pInvoiceId.ToString() + ",0," + InvoiceType.ToString() + ",'" + CF.sqlStringOf(CF.stringOf(r.Cells["MatCode"].Value))
                        + "','" + CF.sqlStringOf(CF.stringOf(r.Cells["product"].Value)) + "','" + CF.sqlStringOf(CF.stringOf(r.Cells["HSNCode"].Value))
                        + "'," + lineQty.ToString() + ","
                        + CF.CurrencyValue(r.Cells["rate"].Value).ToString() + "," + CF.CurrencyValue(r.Cells["amount"].Value).ToString() + "," 
                        + CF.CurrencyValue(r.Cells["SGSTtax"].Value).ToString() + ","
                        + CF.CurrencyValue(r.Cells["CGSTTax"].Value).ToString() + "," + CF.CurrencyValue(r.Cells["IGSTTax"].Value).ToString();
                       
//29-12-2012
                            SqlStr = SqlStr + ",'" + CF.sqlStringOf(CF.stringOf(r.Cells["unit"].Value).ToString())+"'";
                       
                        SqlStr = SqlStr + ")";
                        // Tracking runs before the detail insert is executed. It receives this
                        // row's own Serials cell and the same DBConn by ref, so anything it writes
                        // through that connection is inside this transaction.
                        five = updateMaterialTrackSales(pCustomerId, pInvoiceId, CF.stringOf(r.Cells["prodcode"].Value), CF.stringOf(r.Cells["Serials"].Value), false, ref DBConn);

                        // The first failure stops the loop, and the remaining rows are never
                        // processed. The rollback below then undoes the header, the delete and any
                        // lines already inserted through DBConn.
                        if ((DBConn.Execute(SqlStr) <= 0) || (!five))
                        {
                            flag = false;
                            break;
                        }
                    }
                }
            }

            // Commit happens only when the header and all qualifying lines succeeded. In either
            // case the connection is disposed before returning.
            if (flag)
            {                
                DBConn.commitTran();
            }
            else
            {
                DBConn.rollbackTran();
            }
            DBConn.Dispose();
            DBConn = null;
            return flag;
        }

        /// <summary>
        /// Saves a spares invoice with a single Tax figure plus packing, freight and insurance
        /// charges. pValidity is stored in OtherRef. When the caller supplies no DC number, one is
        /// generated first. After the lines succeed, a customer who has no CustomerNo is given one.
        /// </summary>
        public bool updateCustomerInvoiceSparesOld(ref long pInvoiceId, long pJobId, long pCustomerId, long pCompanyId, long pContractId, DateTime pInvDate, float pAmount, float pDiscount, float pTax, float pOthers, float pNetAmount, float pPackingCharges, float pFreightCharges, float pInsurance, string pRef, DateTime pPOdate, string pService, DateTime pServiceDate, string pdespatchno, string pValidity, string pdespatch, string pdeliveryterms, string pTermsofPayment, DateTime pDespatchdate, string pDestination, ref DataGridView dgItems, int BillCompanyId, string pDeliveryAddress, ref string pDCNumber, ref string pInvoiceNumber,int pEmpcode,string pSelectedSerial)
        {
            //10-10-2011
            string SqlStr = "";

            DataLayer DBConn = new DataLayer(DBConnStr);
            DBConn.beginTran();
            // An empty DC number is filled from the "DeliveryChallan" sequence and written back
            // through ref. If the sequence also yields an empty string, the method shows a
            // message, rolls back, disposes the connection and returns false before any invoice id
            // is drawn. A null pDCNumber does not equal "", so it skips generation.
            if (pDCNumber == "")
            {
                pDCNumber = DBConn.getDynamicNumber("DeliveryChallan");
                if (pDCNumber == "")
                {
                    showMessageExclamation("Unable to generate DC Number..Configure Number Generation Settings.");
                    DBConn.rollbackTran();
                    DBConn.Dispose();
                    return false;
                }
            }
            // The type rule is the same as in the GST method: 2 with a job or contract, 3 without.
            int InvoiceType = 2;//Sales
            if (pJobId <= 0 && pContractId <= 0)
            {
                InvoiceType = 3;
            }

            bool flag = true;

            if (pInvoiceId > 0)
            {
                // Unlike the insert, the update does not touch CustomerId, JobId, ContractId or
                // InvoiceNumber.
                SqlStr = "UPDATE Invoice SET  Updated=getdate(),InvoiceDate = '" + CF.sqlDateOf(pInvDate)
                + "',Amount=" + pAmount.ToString() + ",Discount=" + pDiscount.ToString()
                + ",Tax=" + pTax.ToString() + ",Others=" + pOthers.ToString()
                + ",NetAmount=" + pNetAmount.ToString()
                + ",PackingCharge=" + pPackingCharges.ToString()
                + ",FreightCharges=" + pFreightCharges.ToString()
                + ",Insurance=" + pInsurance.ToString()
                + ",servicedate='" + CF.sqlDateOf(pServiceDate) + "',serviceno='" + CF.sqlStringOf(pService.ToString())
                + "',podate='" + CF.sqlDateOf(pPOdate)
                + "',despatchno='" + CF.sqlStringOf(pdespatchno.ToString())
                + "',OtherRef='" + CF.sqlStringOf(pValidity.ToString())
                + "',despatchdate='" + CF.sqlDateOf(pDespatchdate)
                + "',despdetail='" + CF.sqlStringOf(pdespatch.ToString())
                + "',deliveryterms='" + CF.sqlStringOf(pdeliveryterms.ToString())
                + "',TermsOfPayment='" + CF.sqlStringOf(pTermsofPayment.ToString())
                + "',destination='" + CF.sqlStringOf(pDestination.ToString())
                + "',Ref1='" + CF.sqlStringOf(CF.stringOf(pRef)) + "',UpdateBy=" + AppValues.LoginId.ToString()
                + ",Ref2=" + BillCompanyId.ToString()
                + ",DeliveryAddress='" + CF.sqlStringOf(pDeliveryAddress)
                + "',DCNumber='" + CF.sqlStringOf(CF.stringOf(pDCNumber)) 
                + "',Empcode='" + pEmpcode  //03/11/2011 Saving at Sales + Verification
                + "' WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=" + InvoiceType.ToString();
            }
            else
            {
                // A new id and spares invoice number are assigned here and returned through ref
                // even if the save later fails.
                pInvoiceId = CF.longOf(DBConn.getUniqueID("Invoice"));
                pInvoiceNumber = DBConn.getDynamicNumber("SparesInvoice");
                SqlStr = "INSERT INTO Invoice" +
                    " (InvoiceId,InvoiceType,InvoiceDate,servicedate,podate,CustomerId,JobId,Amount,Discount,Tax,Others,NetAmount,PackingCharge,FreightCharges,Insurance,Updated,UpdateBy,BranchId,Ref1,ContractId,Ref2,DeliveryAddress,despatchno,OtherRef,despdetail,deliveryterms,TermsOfPayment,DCNumber,InvoiceNumber,Empcode,serviceno,despatchdate,destination) " +
                    "VALUES(" + pInvoiceId.ToString() + "," + InvoiceType.ToString() + ",'"
                    + CF.sqlDateOf(pInvDate) + "','" + CF.sqlDateOf(pServiceDate) + "','" + CF.sqlDateOf(pPOdate) + "'," + pCustomerId.ToString() + "," + pJobId.ToString() + "," + pAmount.ToString() + "," 
                    + pDiscount.ToString() + "," + pTax.ToString() + "," + pOthers.ToString() + "," + pNetAmount.ToString() + ","
                    + pPackingCharges.ToString() + "," + pFreightCharges.ToString() + "," + pInsurance.ToString()
                    + ",getdate()," + AppValues.LoginId.ToString() + "," + AppValues.BranchID.ToString() + ",'" 
                    + CF.sqlStringOf(CF.stringOf(pRef)) + "'," + pContractId.ToString() + "," + BillCompanyId.ToString() + ",'"
                    + CF.sqlStringOf(pDeliveryAddress) + "','" + CF.sqlStringOf(pdespatchno) + "','" + CF.sqlStringOf(pValidity)
                    + "','" + CF.sqlStringOf(pdespatch) + "','" + CF.sqlStringOf(pdeliveryterms) + "','" + CF.sqlStringOf(pTermsofPayment) + "','" + CF.sqlStringOf(CF.stringOf(pDCNumber))
                    + "','" + pInvoiceNumber+ "','" + pEmpcode + "','" + CF.sqlStringOf(CF.stringOf(pService)) + "','" + CF.sqlDateOf(pDespatchdate) + "','" + CF.sqlStringOf(CF.stringOf(pDestination)) + "')";

            }

            if (DBConn.Execute(SqlStr) <= 0)
            {
                flag = false;
            }

            if (flag)//Master Saved
            {
                // Detail rows for this id and type are replaced wholesale. The delete's row count
                // is ignored.
                DBConn.Execute("DELETE FROM InvoiceDetail WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=" + InvoiceType.ToString());
                //24-01-2011
                foreach (DataGridViewRow r in dgItems.Rows)
                {
                    bool five = false;
                    // A row counts as blank when its prodcode text is empty. Such rows are neither
                    // inserted nor tracked.
                    if (CF.stringOf(r.Cells["prodcode"].Value) != "") //ie. if its not a blank row.
                    {
                        SqlStr = "INSERT INTO InvoiceDetail(InvoiceId,branchid,InvoiceType,ItemCode,Description,Qty,Rate,Amount,Tax,unit) VALUES(" +
                        pInvoiceId.ToString() + ",0," + InvoiceType.ToString() + ",'" + CF.sqlStringOf(CF.stringOf(r.Cells["prodcode"].Value))
                        + "','" + CF.sqlStringOf(CF.stringOf(r.Cells["product"].Value))
                         + "'," + CF.CurrencyValue(r.Cells["qty"].Value).ToString()
                         + "," + CF.CurrencyValue(r.Cells["rate"].Value).ToString() + "," + CF.CurrencyValue(r.Cells["amount"].Value).ToString() + "," 
                         + CF.CurrencyValue(r.Cells["tax"].Value).ToString();
                        // The unit column is filled from the grid only when ShowQuantityUnit is
                        // set. Otherwise an empty string is stored, so the column list always has
                        // the same count.
                        if (ClientConfiguration.ShowQuantityUnit)
                        {
                            SqlStr = SqlStr + ",'" + CF.sqlStringOf(CF.stringOf(r.Cells["unit"].Value).ToString()) + "'";
                        }
                        else
                        {
                            SqlStr = SqlStr + ",''";
                        }
                        SqlStr = SqlStr + ")";

                        //25-03-2011
                        five = updateMaterialTrackSales(pCustomerId, pInvoiceId, CF.stringOf(r.Cells["prodcode"].Value), pSelectedSerial, false, ref DBConn);                            

                        // A detail insert that affects no rows, or failed tracking, ends the loop
                        // and leads to a full rollback.
                        if ((DBConn.Execute(SqlStr) <= 0) || (!five) )
                        {
                            flag = false;
                            break;
                        }

                    }
                }
            }

            if (flag)
            {
                //03/06/2011
                string DynaNr = "";
                // This step runs only after all lines succeeded and before the commit, so the
                // CustomerNo update is committed together with the invoice. Its row count is not
                // checked and does not affect the result. Example: a customer without a number
                // gets the next value of the "CustomerNo" sequence.
                if (isCustomerNo(pCustomerId) == false)
                {
                    DynaNr = DBConn.getDynamicNumber("CustomerNo");
                    string TmpQ = "";
                    TmpQ = "Update Customer set CustomerNo='" + DynaNr.ToString() + "' where Custcode=" + pCustomerId.ToString();
                    DBConn.Execute(TmpQ);
                }

                DBConn.commitTran();
            }
            else
            {
                DBConn.rollbackTran();
            }
            // The connection is disposed on both the commit and rollback paths. The early
            // DC-number exit disposes it separately.
            DBConn.Dispose();
            DBConn = null;
            return flag;
        }

        /// <summary>
        /// Saves a rental invoice, always as type 5. The PO goes into Ref3, alongside challan and
        /// order dates. Lines describe machines by make, type, star rating, tonnage and indoor and
        /// outdoor model, and their indoor and outdoor serials are tracked. A DC number is
        /// generated when empty, in the same way as the spares method.
        /// </summary>
        public bool updateCustomerInvoiceSparesOldRental(ref long pInvoiceId, long pJobId, long pCustomerId, long pContractId, DateTime pInvDate,
            float pAmount, float pDiscount, float pTax, float pOthers, float pNetAmount, string pRef, 
            ref DataGridView dgItems, int BillCompanyId, string pDeliveryAddress, ref string pDCNumber, ref string pInvoiceNumber,
            DateTime ChallanDate, DateTime OrderDate, string PO)
        {
            //10-10-2011
            string SqlStr = "";

            DataLayer DBConn = new DataLayer(DBConnStr);
            DBConn.beginTran();
            // This is the same early exit as the spares method: an empty generated DC number rolls
            // back and returns false before any invoice id is drawn.
            if (pDCNumber == "")
            {
                pDCNumber = DBConn.getDynamicNumber("DeliveryChallan");
                if (pDCNumber == "")
                {
                    showMessageExclamation("Unable to generate DC Number..Configure Number Generation Settings.");
                    DBConn.rollbackTran();
                    DBConn.Dispose();
                    return false;
                }
            }
            // The type does not depend on pJobId or pContractId here, so both update and delete
            // match only type 5 rows.
            int InvoiceType = 5;
            
            bool flag = true;

            if (pInvoiceId > 0)
            {
                // The update rewrites the DC number, both dates and the PO. Job, contract,
                // customer and invoice number keep their inserted values.
                SqlStr = "UPDATE Invoice SET  Updated=getdate(),InvoiceDate = '" + CF.sqlDateOf(pInvDate)
                + "',Amount=" + pAmount.ToString() + ",Discount=" + pDiscount.ToString()
                + ",Tax=" + pTax.ToString() + ",Others=" + pOthers.ToString()
                + ",NetAmount=" + pNetAmount.ToString()
                + ",Ref1='" + CF.sqlStringOf(CF.stringOf(pRef))
                + "',Ref3='" + CF.sqlStringOf(CF.stringOf(PO)) + "',UpdateBy=" + AppValues.LoginId.ToString()
                + ",Ref2=" + BillCompanyId.ToString()
                + ",DeliveryAddress='" + CF.sqlStringOf(pDeliveryAddress)
                + "',DCNumber='" + CF.sqlStringOf(CF.stringOf(pDCNumber))
                + "',ChallanDate='" + CF.sqlDateOf(ChallanDate)
                + "',OrderDate='" + CF.sqlDateOf(OrderDate)
                + "' WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=" + InvoiceType.ToString();
            }
            else
            {
                pInvoiceId = CF.longOf(DBConn.getUniqueID("Invoice"));
                pInvoiceNumber = DBConn.getDynamicNumber("SparesInvoice");
                // Only on insert, the customer is given a CustomerNo before the header is written.
                // The check uses a separate BusinessLayer instance that the finally block
                // disposes, while the update itself runs on DBConn and rolls back with the
                // invoice.
                string DynaNr = "";
                BusinessLayer oBusinessLayer = new BusinessLayer();
                try{
                if (oBusinessLayer.isCustomerNo(pCustomerId) == false)
                {
                    DynaNr = DBConn.getDynamicNumber("CustomerNo");
                    string TmpQ = "";
                    TmpQ = "Update Customer set CustomerNo='" + DynaNr.ToString() + "' where Custcode=" + pCustomerId.ToString();
                    DBConn.Execute(TmpQ);
                }
                }finally{
                    if (oBusinessLayer != null)
                    {((IDisposable)oBusinessLayer).Dispose();}
                }
                
                SqlStr = "INSERT INTO Invoice " +
                "(InvoiceId,InvoiceType,InvoiceDate,CustomerId,JobId,Amount,Discount,Tax,Others,NetAmount,Updated,UpdateBy,BranchId,Ref1,Ref3,ContractId,Ref2,DeliveryAddress,DCNumber,InvoiceNumber,ChallanDate,OrderDate) " +
                "VALUES(" + pInvoiceId.ToString() + "," + InvoiceType.ToString() + ",'"
                + CF.sqlDateOf(pInvDate) + "'," + pCustomerId.ToString() + "," + pJobId.ToString() + "," + pAmount.ToString() + "," +
                pDiscount.ToString() + "," + pTax.ToString() + "," + pOthers.ToString() + "," + pNetAmount.ToString()
                + ",getdate()," + AppValues.LoginId.ToString() + "," + AppValues.BranchID.ToString() + ",'"
                + CF.sqlStringOf(CF.stringOf(pRef)) + "','" + CF.sqlStringOf(CF.stringOf(PO)) + "'," + pContractId.ToString() + "," + BillCompanyId.ToString() + ",'"
                + CF.sqlStringOf(pDeliveryAddress) + "','" + CF.sqlStringOf(CF.stringOf(pDCNumber))
                + "','" + pInvoiceNumber + "','" + CF.sqlDateOf(ChallanDate) + "','" + CF.sqlDateOf(OrderDate) + "')";
                
            }

            // A header write of zero rows skips the detail rebuild and ends in rollback.
            if (DBConn.Execute(SqlStr) <= 0)
            {
                flag = false;
            }

            if (flag)//Master Saved
            {
                DBConn.Execute("DELETE FROM InvoiceDetail WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=" + InvoiceType.ToString());
                //24-01-2011
                foreach (DataGridViewRow r in dgItems.Rows)
                {
                    // Both flags start true, so a row with no indoor or outdoor model is not
                    // treated as a tracking failure.
                    bool upOne = true;
                    bool upTwo = true;
                    // Only rows whose amount converts to more than 0 are saved. A zero-priced line
                    // is dropped even if it has a model.
                    if (CF.CurrencyValue(r.Cells["amount"].Value) > 0)//01-03-2013
                    {
                        // ItemCode and Description are written as empty strings. The machine
                        // columns carry the line's identity instead, and tonne is stored as a
                        // number.
                        SqlStr = "INSERT INTO InvoiceDetail(InvoiceId,branchid,InvoiceType,ItemCode,Description,Make,Type,Star,tonne,ModelNo,OutDoorModel,Qty,Rate,Amount,Tax,unit) VALUES(" +
                        pInvoiceId.ToString() + ",0," + InvoiceType.ToString() + ",'','','" + CF.sqlStringOf(CF.stringOf(r.Cells["Make"].Value))
                        + "','" + CF.sqlStringOf(CF.stringOf(r.Cells["Type"].Value))
                         + "','" + CF.sqlStringOf(CF.stringOf(r.Cells["Star"].Value))
                        + "'," + CF.CurrencyValue(r.Cells["tonne"].Value).ToString()
                         + ",'" + CF.sqlStringOf(CF.stringOf(r.Cells["ModelNo"].Value))
                         + "','" + CF.sqlStringOf(CF.stringOf(r.Cells["OutDoorModel"].Value))
                        + "'," + CF.CurrencyValue(r.Cells["qty"].Value).ToString()
                         + "," + CF.CurrencyValue(r.Cells["rate"].Value).ToString() + "," + CF.CurrencyValue(r.Cells["amount"].Value).ToString() + "," + CF.CurrencyValue(r.Cells["tax"].Value).ToString();
                        SqlStr = SqlStr + ",'" + CF.sqlStringOf(CF.stringOf(r.Cells["unit"].Value).ToString()) + "'";
                        SqlStr = SqlStr + ")";
                      
                          // Indoor serial tracking runs only when ModelNo has text, using this
                          // row's Serials cell. Outdoor tracking runs only when OutDoorModel has
                          // text, using the OutdoorSerials cell.
                          if(CF.stringOf(r.Cells["ModelNo"].Value)!="")
                          {
                                upOne = updateMachineInDoorSerial(pCustomerId, pInvoiceId, CF.stringOf(r.Cells["ModelNo"].Value), CF.stringOf(r.Cells["Serials"].Value), false, ref DBConn);
                           }                            
    
                          if (CF.stringOf(r.Cells["OutDoorModel"].Value) != "")
                          {
                              upTwo = updateMachineOutDoorSerial(pCustomerId, pInvoiceId, CF.stringOf(r.Cells["OutDoorModel"].Value), CF.stringOf(r.Cells["OutdoorSerials"].Value), false, ref DBConn);
                          }

                        // The detail insert runs after both tracking calls. Any of the three
                        // failing stops the loop and rolls back every change made through DBConn.
                        if ((DBConn.Execute(SqlStr) <= 0) || (!upOne) || (!upTwo))
                        {
                            flag = false;
                            break;
                        }
                    }
                }
            }

            // The rental path has no CustomerNo step here, because that is handled before the
            // header insert. It simply commits or rolls back.
            if (flag)
            {
                DBConn.commitTran();
            }
            else
            {
                DBConn.rollbackTran();
            }
            DBConn.Dispose();
            DBConn = null;
            return flag;
        }
    }

}
