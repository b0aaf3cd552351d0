/*
 * Saves, reads and deletes invoices, their line items, client invoice GL details and quotations,
 * and also holds master-data lookups, job question answers, feedback reads, an invoice print
 * counter and generic query helpers. Write methods open a DataLayer on DBConnStr, begin a
 * transaction, run their statements in order, and commit only when every statement whose count
 * they check succeeded; otherwise they roll back and return false. Delete methods first look for
 * receipts through getReceiptByInvoiceId or getReceiptCustomInvoiceByInvoiceId and refuse while
 * any exist, then remove child rows before the parent row. The private answer writers take the
 * caller's DataLayer by ref so their deletes and inserts run on that caller's connection. Reads
 * use queryRow and queryTable with SqlParameters, or DataLayer.fillDT.
 */
using System;
using System.Collections.Generic;

using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using System.Data.Odbc;
using System.Data.OleDb;



namespace ServiceCentre
{
    partial class BusinessLayer:IDisposable
    {

        /// <summary>
        /// Saves a spares or direct-sales invoice header and the lines of dgItems in one
        /// transaction, and records each line's serials through updateMaterialTrackSales. p is
        /// passed by ref, so the caller receives the generated DCNumber, InvoiceId and
        /// InvoiceNumber, and keeps them even when the transaction is rolled back. Returns true
        /// only when the header write touched a row and every qualifying line was both inserted and
        /// tracked.
        /// </summary>
        public bool updateCustomerInvoiceSpares(ref clsInvoicePayload p, ref DataGridView dgItems)
        {
            string strSQL = "";

            //data connection
            DataLayer dl = new DataLayer(DBConnStr);
           
            // Number generation and every write below go through this one DataLayer after the
            // transaction starts, so the rollback calls below undo the writes together.
            dl.beginTran();


            // An existing DC number is kept. Only an empty one is drawn from the company's
            // DeliveryChallan number series.
            if (p.DCNumber == "")
            {
                //DC Number
                p.DCNumber = dl.getDynamicNumber("DeliveryChallan", p.CompanyId);
                // An empty result means no number series is configured, so the method stops here
                // before any write.
                if (p.DCNumber == "")
                {
                    showMessageExclamation("Unable to generate DC Number..Configure Number Generation Settings.");
                    dl.rollbackTran();
                    // This early return disposes the DataLayer itself because dl is not held in a
                    // using block.
                    dl.Dispose();
                    return false;
                }
            }

            // A job or a contract makes this a SparesInvoice, and having neither makes it a
            // SalesDirectInvoice. For example, JobId 0 and ContractId 12 give SparesInvoice, while
            // JobId 0 and ContractId 0 give SalesDirectInvoice. The same type goes into the WHERE
            // clauses of the header update, the detail delete and the detail inserts.
            int InvoiceType = (int)eInvoiceType.SparesInvoice;
            if (p.JobId <= 0 && p.ContractId <= 0)
            {
                //sales direct invoice
                InvoiceType = (int)eInvoiceType.SalesDirectInvoice;
            }

            bool result = true;

            //Update Invoice
            if (p.InvoiceId > 0)
            {
                // The update path matches on both id and type. If the stored InvoiceType differs
                // from the one chosen above, no row is affected and the save rolls back.
                // CustomerId, JobId, ContractId and InvoiceNumber are not in the SET list, so they
                // keep their inserted values. Ref2 carries BillCompanyId.
                strSQL = "UPDATE Invoice SET  " +
                       "Updated=getdate(),InvoiceDate = '" + CF.sqlDateOf(p.InvDate) + "'" +
                       ",Amount=" + p.Amount.ToString() +
                       ",Discount=" + p.Discount.ToString() +
                       ",Tax=" + p.Tax.ToString() +
                       ",Others=" + p.Others.ToString() +
                       ",NetAmount=" + p.NetAmount.ToString() +
                       ",Ref1='" + CF.sqlStringOf(p.Ref) +
                       "',UpdateBy=" + AppValues.LoginId.ToString() +
                       ",Ref2=" + p.BillCompanyId.ToString() +
                       ",DeliveryAddress='" + CF.sqlStringOf(p.DeliveryAddress) +
                       "',DCNumber='" + CF.sqlStringOf(p.DCNumber) +
                       "',companyId = '" + p.CompanyId +
                       "',PandFDesc='" + CF.sqlStringOf(p.PandFDesc) + "'" +
                       ",PandFPercent=" + p.PandFPercent +
                       ",PandFAmount=" + p.PandFAmount +
                       ",VATDesc='" + CF.sqlStringOf(p.VATDesc) + "'" +
                       ",VATPercent=" + p.VATPercent +
                       ",VATAmount=" + p.VATAmount +
                       ",TransportDesc='" + CF.sqlStringOf(p.TransportDesc) + "'" +
                       ",TransportAmount=" + p.TransportAmount +
                       ",ServiceDesc='" + CF.sqlStringOf(p.ServiceDesc) + "'" +
                       ",ServiceAmount=" + p.ServiceAmount +
                       ",BEDPercent=" + p.BEDPercent +
                       ",BEDAmount=" + p.BEDAmount +
                       ",EduPercent=" + p.EduCessPercent +
                       ",EduAmount=" + p.EduCessAmount +
                       ",SEduDesc='" + CF.sqlStringOf(p.SEduceDesc) + "'" +
                       ",SEdupercent=" + p.SEduCessPercent +
                       ",SEduAmount=" + p.SEduCessAmount +
                        " WHERE InvoiceId=" + p.InvoiceId.ToString() +
                        " AND InvoiceType=" + InvoiceType.ToString();
            }
            else
            {
                // A new invoice gets its id from the Invoice id series and its number from the
                // company's SparesInvoice series, whichever of the two types was chosen.
                p.InvoiceId = CF.longOf(dl.getUniqueID("Invoice"));
                p.InvoiceNumber = dl.getDynamicNumber("SparesInvoice", p.CompanyId);
                strSQL = "INSERT INTO" +
                       " Invoice (InvoiceId,InvoiceType,InvoiceDate,CustomerId,CompanyId,JobId,Amount,Discount,Tax,Others,NetAmount,Updated,UpdateBy,BranchId,Ref1,ContractId,Ref2,DeliveryAddress,DCNumber,InvoiceNumber" +
                    "\r\n                    ,PandFDesc,PandFPercent,PandFAmount,VATDesc,VATPercent,VATAmount,TransportDesc,TransportAmount,ServiceDesc,ServiceAmount,BEDAmount,BEDPercent,EDUPercent,EDUAmount,SEDUDesc,SEDUPercent,SEDUAmount) VALUES" +
                    "\r\n                        (" + p.InvoiceId.ToString() + "," + InvoiceType.ToString() + ",'" + CF.sqlDateOf(p.InvDate) + "'" + "," + p.CustomerId.ToString() + "," + p.CompanyId.ToString() + "," 
                    + p.JobId.ToString() + "," + p.Amount.ToString() + "," + p.Discount.ToString() + "," + p.Tax.ToString() + "," + p.Others.ToString() + "," + p.NetAmount.ToString() +
                     ",getdate()," + AppValues.LoginId.ToString() + "," + AppValues.BranchID.ToString() + ",'" + CF.sqlStringOf(p.Ref) + "'" + "," + p.ContractId.ToString() + "," + p.BillCompanyId.ToString()  + ",'" + CF.sqlStringOf(p.DeliveryAddress) + "','" + CF.sqlStringOf(p.DCNumber) + "','" + CF.sqlStringOf(p.InvoiceNumber) +
                    "','" + CF.sqlStringOf(p.PandFDesc) + "'" + "," + p.PandFPercent.ToString() + "," + p.PandFAmount.ToString() + ",'" + CF.sqlStringOf(p.VATDesc) + "'" + "," + p.VATPercent.ToString() + "," + p.VATAmount.ToString() + ",'" + CF.sqlStringOf(p.TransportDesc) + "'" +
                    "," + p.TransportAmount.ToString() + ",'" + CF.sqlStringOf(p.ServiceDesc) + "'" + "," + p.ServiceAmount.ToString()
                     + "," + p.BEDAmount.ToString() + "," + p.BEDPercent.ToString() + "," + p.EduCessPercent.ToString() + "," + p.EduCessAmount.ToString() + ",'" + CF.sqlStringOf(p.SEduceDesc) + "'" + "," + p.SEduCessPercent.ToString() + "," + p.SEduCessAmount.ToString() + 
                    ")";
            }
            // Execute returns the affected row count, and zero or less marks the header write as
            // failed, so no lines are written.
            if (dl.Execute(strSQL) <= 0)//Update Invoice
            {
                result = false;
            }

            //Update Invoice Detail
            if (result)
            {
                 
                // Lines are replaced wholesale: every stored line of this invoice and type is
                // removed, then the grid is written again. The delete's count is not checked,
                // because a new invoice has no lines to remove.
                dl.Execute("DELETE FROM InvoiceDetail WHERE InvoiceId=" + p.InvoiceId.ToString() + " AND InvoiceType=" + InvoiceType.ToString());

                foreach (DataGridViewRow dr in dgItems.Rows)
                {
                    // Only grid rows whose amount is above zero become invoice lines; the others
                    // are skipped without error.
                    if (CF.CurrencyValue(dr.Cells["amount"].Value) > 0)
                    {
                        // Each line's values come from the named grid columns prodcode, product,
                        // qty, rate, amount and tax. BranchId is always written as 0.
                        strSQL = "INSERT INTO InvoiceDetail" +
                                 "(InvoiceId,branchid,InvoiceType,ItemCode,Description,Qty,Rate,Amount,Tax,unit) " +
                                 "VALUES(" + p.InvoiceId.ToString() + ",0," + InvoiceType.ToString() + ",'" + CF.sqlStringOf(dr.Cells["prodcode"].Value) + "'" + ",'" + CF.sqlStringOf(dr.Cells["product"].Value) + "'" +
                                 "," + CF.CurrencyValue(dr.Cells["qty"].Value).ToString() + "," + CF.CurrencyValue(dr.Cells["rate"].Value).ToString() + "," + CF.CurrencyValue(dr.Cells["amount"].Value).ToString() + "," + CF.CurrencyValue(dr.Cells["tax"].Value).ToString();

                        // The unit cell is read only when quantity units are shown. Otherwise an
                        // empty string fills the unit column, so the VALUES list keeps the same
                        // length as the column list.
                        if (ClientConfiguration.ShowQuantityUnit)
                        {
                            strSQL = strSQL + ",'"  + CF.sqlStringOf(dr.Cells["unit"].Value) +"'";
                        }
                        else
                        {
                            strSQL += ",''";
                        }

                        strSQL += ")";

                        // Serial tracking runs before the line insert and receives this same
                        // DataLayer. Its result is kept in result, so a tracking failure also ends
                        // the loop at the check below.
                        result = updateMaterialTrackSales(p.CustomerId, p.InvoiceId, CF.stringOf(dr.Cells["prodcode"].Value), CF.stringOf(dr.Cells["Serials"].Value), false, ref dl);


                        // A failed insert or a failed tracking call stops at this row, and the
                        // rollback below removes the lines already inserted.
                        if (dl.Execute(strSQL) <= 0 || result == false)
                        {
                            result = false;
                            break;
                        }
                    }
                }
            }

            // Committing happens only when the header and every qualifying line succeeded.
            if (result)
            {
                dl.commitTran();
            }
            else
            {
                dl.rollbackTran();
            }
            // The DataLayer is released on both the commit and the rollback path, since nothing
            // else disposes it.
            dl.Dispose();
            dl = null;
            return result;
        }

        /// <summary>
        /// Writes a client invoice header as InvoiceType 1 in its own transaction. pInvoiceId is by
        /// ref: on insert it receives a new id from the ClientInvoice series, which is separate
        /// from the Invoice series used for customer invoices. The GL number is stored in the
        /// invoice's GLNo column, where isGLHasInvoice looks for it.
        /// </summary>
        public bool updateClientInvoice(ref long pInvoiceId, DateTime pInvDate, long pClientId,string pGLNo,float pAmount,float pDiscount,float pTax,float pOthers,float pNetAmount,string pRef)
        {
            string strSQL = "";

            //data connection
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.beginTran();

                bool result = true;
                //CustomerInvoice

                if (pInvoiceId > 0)
                {
                    // The update path leaves InvoiceDate, BranchId and the other unlisted columns
                    // as stored. pInvDate is used only when inserting.
                    strSQL = "UPDATE Invoice SET  " +
                           "Updated=getdate()" + ",ClientId=" + pClientId.ToString() +
                           ",glno='" + CF.sqlStringOf(pGLNo) +
                            "',Amount=" + pAmount.ToString() +
                           ",Discount=" + pDiscount.ToString() +
                           ",Others=" + pOthers.ToString() +
                           ",Tax=" + pTax.ToString() +
                           ",NetAmount=" + pNetAmount.ToString() +
                           ",Ref1='" + CF.sqlStringOf(pRef) +
                           "',UpdateBy=" + AppValues.LoginId.ToString() +
                           " WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=1 ";
                }
                else
                {
                    
                    pInvoiceId = CF.longOf(dl.getUniqueID("ClientInvoice"));

                    strSQL = "INSERT INTO" +
                        " Invoice (InvoiceId,InvoiceType,InvoiceDate,Amount,Discount,Tax,Others,NetAmount,Updated,UpdateBy,BranchId,Ref1,ClientId,GLNo) VALUES" +
                        "(" + pInvoiceId.ToString() + ",1,'" + CF.sqlDateOf(pInvDate) + "'" 
                        + "," + pAmount.ToString() + "," + pDiscount.ToString() + "," + pTax.ToString() + "," + pOthers.ToString() + "," + pNetAmount.ToString() +
                        @",getdate()," + AppValues.LoginId.ToString() + "," + AppValues.BranchID.ToString() + ",'" + CF.sqlStringOf(pRef) + "',"+ pClientId+",'"+CF.sqlStringOf(pGLNo)+"')";
                }
                // A count of zero or less, such as an update whose id does not exist as type 1,
                // rolls the transaction back.
                if (dl.Execute(strSQL) <= 0)//Update Invoice
                {
                    result = false;
                }

                if (result)
                {
                    dl.commitTran();
                }
                else
                {
                    dl.rollbackTran();
                }
                // Returning inside the using block disposes the DataLayer after the commit or
                // rollback has run.
                return result;
            }

        }

        /// <summary>
        /// The customer invoice of this id, of whatever type: the print routines ask with
        /// eInvoiceType.Customer for job, spares and machine invoices alike, whose ids come from one
        /// dispenser. Client invoices (type 1) have ids of their own and are left out. Null when
        /// there is none.
        /// </summary>
        public DataRow getCustomerInvoice(long pInvoiceId, eInvoiceType pInvType)
        {
            return queryRow("SELECT * FROM Invoice (NOLOCK) WHERE InvoiceId=@InvoiceId AND InvoiceType<>1",
                new SqlParameter("@InvoiceId", pInvoiceId));
        }

        /// <summary>The job's invoice of this type; null when there is none.</summary>
        public DataRow getInvoice(long pJobId, eInvoiceType pInvType)
        {
            // Descending InvoiceId order puts the job's most recent invoice of this type first
            // when the job has more than one.
            return queryRow("SELECT * FROM Invoice (NOLOCK) WHERE JobId=@JobId AND InvoiceType=@InvoiceType ORDER BY InvoiceId DESC",
                new SqlParameter("@JobId", pJobId), new SqlParameter("@InvoiceType", CF.intOf(pInvType)));
        }

        /// <summary>
        /// No InvoiceType filter is applied here, so a row of any type with this id can match,
        /// client invoices included.
        /// </summary>
        public DataRow getInvoiceById(long pInvoiceId)
        {
            return queryRow("SELECT * FROM Invoice (NOLOCK) WHERE InvoiceId=@InvoiceId", new SqlParameter("@InvoiceId", pInvoiceId));
        }

        /// <summary>
        /// The spares invoice (InvoiceType 2, as updateCustomerInvoiceSparesOld writes it for a
        /// contract) of the customer's contract; null when there is none.
        /// </summary>
        public DataRow getCustomerContractInvoice(long pCustomerId, long pContractId)
        {
            // The type is fixed to CustomerSpares, and the highest InvoiceId comes first when the
            // contract has several.
            return queryRow("SELECT * FROM Invoice (NOLOCK) WHERE CustomerId=@CustomerId AND ContractId=@ContractId AND InvoiceType=@InvoiceType ORDER BY InvoiceId DESC",
                new SqlParameter("@CustomerId", pCustomerId), new SqlParameter("@ContractId", pContractId),
                new SqlParameter("@InvoiceType", CF.intOf(eInvoiceType.CustomerSpares)));
        }

        /// <summary>
        /// The contract's own invoice (InvoiceType 0, as updateCustomerInvoice writes it); null
        /// when there is none.
        /// </summary>
        public DataRow getCustomerInvoiceByContract(long pCustomerId, long pContractId)
        {
            // InvoiceType is fixed at 0 here, and the newest matching invoice of the contract
            // comes first.
            return queryRow("SELECT * FROM Invoice (NOLOCK) WHERE CustomerId=@CustomerId AND ContractId=@ContractId AND InvoiceType=0 ORDER BY InvoiceId DESC",
                new SqlParameter("@CustomerId", pCustomerId), new SqlParameter("@ContractId", pContractId));
        }

        /// <summary>
        /// The contract's invoices (InvoiceType 0, as updateCustomerContractInvoice writes them),
        /// each with its receipt (ReceiptId, AmountReceived, Cheque, ChequeDate and the bank in
        /// Description); null when there are none.
        /// </summary>
        public DataTable getCustomerContractInvoices(long pCustomerId, long pContractId)
        {
            // The LEFT JOIN keeps invoices that have no receipt, with null receipt columns. An
            // invoice with two receipts comes back as two rows.
            DataTable dt = queryTable("SELECT i.InvoiceId,i.Ref1,i.Ref2,i.Ref3,i.Ref4,i.Amount,i.Discount,i.Tax,i.Others,i.NetAmount,"
                + "cr.ReceiptId,cr.Amount as AmountReceived,cr.Cheque,cr.ChequeDate,cr.Description FROM Invoice i(NOLOCK) "
                + "LEFT JOIN CustomerReceipts cr(NOLOCK) ON cr.InvoiceId=i.InvoiceId "
                + "WHERE i.CustomerId=@CustomerId AND i.ContractId=@ContractId AND i.InvoiceType=0 ORDER BY i.InvoiceId",
                new SqlParameter("@CustomerId", pCustomerId), new SqlParameter("@ContractId", pContractId));
            // An empty result becomes null, so callers test for null rather than counting rows.
            return dt.Rows.Count > 0 ? dt : null;
        }

        /// <summary>
        /// The invoice's lines, by its id alone: the callers name one type for invoices of
        /// several (the machine sales invoice reads its type 5 lines as CustomerSpares), and job
        /// and contract invoices write their lines with no type.
        /// </summary>
        public DataTable getInvoiceDetail(long pInvoiceId, eInvoiceType pInvType)
        {
            return queryTable("SELECT * FROM InvoiceDetail (NOLOCK) WHERE InvoiceId=@InvoiceId",
                new SqlParameter("@InvoiceId", pInvoiceId));
        }

        /// <summary>
        /// The invoice's lines, each with the serials of its item sold to the customer on the
        /// invoice (MaterialTrack rows that updateMaterialTrackSales writes), joined by ',' in
        /// Serials.
        /// </summary>
        public DataTable getInvoiceDetailWithSerial(long pInvoiceId, eInvoiceType pInvType, long pCustomerId)
        {
            // Adds a Serials column to the line table and then runs one MaterialTrack query per
            // line, so the cost grows with the number of lines.
            DataTable dt = getInvoiceDetail(pInvoiceId, pInvType);
            dt.Columns.Add("Serials", typeof(string));
            foreach (DataRow dr in dt.Rows)
            {
                List<string> serials = new List<string>();
                // Serials are matched by invoice id as TransId, the line's ItemCode, the customer,
                // and the ProductSale track type.
                foreach (DataRow s in queryTable("SELECT MatSerial FROM MaterialTrack (NOLOCK) WHERE TransId=@InvoiceId AND MatCode=@MatCode AND CustomerId=@CustomerId AND TrackType=@TrackType",
                    new SqlParameter("@InvoiceId", pInvoiceId), new SqlParameter("@MatCode", CF.stringOf(dr["ItemCode"])),
                    new SqlParameter("@CustomerId", pCustomerId), new SqlParameter("@TrackType", CF.intOf(MaterialTrackingType.ProductSale))).Rows)
                    serials.Add(CF.stringOf(s["MatSerial"]));
                // For example, serials A1 and A2 give "A1,A2", and a line with no tracked serials
                // gets an empty string.
                dr["Serials"] = string.Join(",", serials);
            }
            return dt;
        }

        /// <summary>
        /// Deletes a customer invoice with its sale tracking rows and its lines, all in one
        /// transaction. It returns true only when both the line delete and the header delete remove
        /// rows. An invoice with no lines, or an id of zero or less, rolls back and leaves the
        /// header in place.
        /// </summary>
        public bool deleteCustomerInvoice(long pInvoiceId,eInvoiceType pInvType)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                // The receipt check runs before the transaction begins, through a separate call
                // with its own DataLayer. Any receipt blocks the delete.
                DataTable dtr = getReceiptByInvoiceId(pInvoiceId);
                if (dtr != null)
                {
                    showMessageExclamation("Receipts for this invoice is found.\n please delete the receipts first.");
                    return false;
                }

                dl.beginTran();
                bool result = false;
                if (pInvoiceId > 0)
                {
                    // Tracking rows are matched only by TransId and the ProductSale type. The
                    // count is not checked, because an invoice may have no serials.
                    dl.Execute("DELETE FROM materialTrack WHERE TransId=" + pInvoiceId.ToString() + " AND TrackType=" + CF.intOf(MaterialTrackingType.ProductSale));

                    // Lines go before the header, and the header delete runs only when lines were
                    // removed.
                    if (dl.Execute("DELETE FROM InvoiceDetail WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=" + CF.intOf(pInvType)) > 0)
                    {
                        if (dl.Execute("DELETE FROM Invoice WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=" + CF.intOf(pInvType)) > 0)
                        {
                            result = true;
                        }
                    }

                }
                if (result)
                {
                    dl.commitTran();
                }
                else
                {
                    dl.rollbackTran();
                }
                return result;
            }
        }

        
        /// <summary>
        /// Deletes machine invoice
        /// </summary>
        /// <param name="pInvoiceId">Invoice ID</param>
        /// <param name="pInvType">Invoice Type</param>
        /// <returns>returns Boolean</returns>
        public  bool deleteMachineInvoice(long pInvoiceId,eInvoiceType pInvType)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                DataTable dtr = getReceiptByInvoiceId(pInvoiceId);
                if (dtr != null)
                {
                    showMessageExclamation("Receipts for this invoice is found.\n please delete the receipts first.");
                    return false;
                }

                dl.beginTran();
                bool result = false;
                if (pInvoiceId > 0)
                {
                    // Machine sale serials go first, and their count is not checked. The invoice
                    // type is fixed at 5 in both deletes below, whatever pInvType holds.
                    dl.Execute("DELETE FROM MachineSaleSerial WHERE InvoiceId=" + pInvoiceId.ToString());

                    if (dl.Execute("DELETE FROM InvoiceDetail WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=5") > 0)
                    {
                        if (dl.Execute("DELETE FROM Invoice WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=5") > 0)
                        {
                            result = true;
                        }
                    }

                }
                if (result)
                {
                    dl.commitTran();
                }
                else
                {
                    dl.rollbackTran();
                }
                return result;
            }
        }

        /// <summary>
        /// Deletes a custom invoice, which is keyed by a string id, after checking its receipts in
        /// ReceiptsCustomInvoice. An empty id, or an invoice with no detail rows, returns false and
        /// rolls back.
        /// </summary>
        public bool deleteCustomInvoice(string pInvoiceId)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                DataTable dtr = getReceiptCustomInvoiceByInvoiceId(pInvoiceId);
                if (dtr != null)
                {
                    showMessageExclamation("Receipts for this invoice is found.\n please delete the receipts first.");
                    return false;
                }
                dl.beginTran();
                bool result = false;
                if (pInvoiceId != "")
                {
                    // The header is removed only after detail rows were removed, and the two
                    // succeed or fail together.
                    if (dl.Execute("DELETE FROM CustomInvoiceDetail WHERE InvoiceId='" + CF.sqlStringOf(pInvoiceId) + "'") > 0)
                    {
                        if (dl.Execute("DELETE FROM CustomInvoice WHERE InvoiceId='" + CF.sqlStringOf(pInvoiceId) + "'") > 0)
                        {
                            result = true;
                        }
                    }
                }
                if (result)
                {
                    dl.commitTran();
                }
                else
                {
                    dl.rollbackTran();
                }
                return result;
            }
        }

        /// <summary>
        /// Deletes a quotation's detail rows and then its header in one transaction, with no
        /// receipt check. A quotation with no detail rows cannot be deleted this way and returns
        /// false.
        /// </summary>
        public bool deleteQuotation(string pQuotationId)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.beginTran();
                bool result = false;

                if (pQuotationId != "")
                {
                    if (dl.Execute("DELETE FROM QuotationDetail WHERE QuotationId='" + CF.sqlStringOf(pQuotationId) + "'") > 0)
                    {
                        if (dl.Execute("DELETE FROM Quotation WHERE QuotationId='" + CF.sqlStringOf(pQuotationId) + "'") > 0)
                        {
                            result = true;
                        }
                    }
                }               
               
                if (result)
                {
                    dl.commitTran();
                }
                else
                {
                    dl.rollbackTran();
                }
                return result;
            }
        }

        #region ClientInvoice

        /// <summary>
        /// Replaces the ClientInvoiceDetail rows of one ReferenceID and Type with the grid rows.
        /// Cells are read by position: 0 is the description, 1 the rate, 2 the quantity and 3 the
        /// amount. Every row gets the same GL number and the same three references.
        /// </summary>
        public bool updateClientInvoiceDetail(long pReferenceID, string pType, string pGLNumber, ref DataGridView dgItems,
            string pRef1, string pRef2, string pRef3)
        {

            string strSQL = "";
            //data connection
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.beginTran();


                bool result = false;

                // The old rows are deleted first, but this delete is kept only if the transaction
                // commits.
                dl.Execute("DELETE FROM ClientInvoiceDetail WHERE ReferenceID=" + pReferenceID.ToString() + " AND Type='" + CF.sqlStringOf(pType) + "'");

                foreach (DataGridViewRow dr in dgItems.Rows)
                {
                    // A row qualifies when its amount is above zero and its description is not
                    // empty.
                    if (CF.CurrencyValue(dr.Cells[3].Value) > 0 && CF.stringOf(dr.Cells[0].Value) != "")
                    {
                        strSQL = "INSERT INTO ClientInvoiceDetail" +
                                 "(ReferenceID,Type,GLNo,Description,Rate,Qty,Amount,Ref1,Ref2,Ref3) " +
                                 "VALUES(" + pReferenceID.ToString() + ",'" + CF.sqlStringOf(pType) + "','" + CF.sqlStringOf(pGLNumber) + "','" + CF.sqlStringOf(dr.Cells[0].Value) + "'" +
                                 "," + CF.CurrencyValue(dr.Cells[1].Value).ToString() + "," + CF.CurrencyValue(dr.Cells[2].Value).ToString() + "," + CF.CurrencyValue(dr.Cells[3].Value).ToString() +
                                 ",'" + CF.sqlStringOf(pRef1) +"','"+CF.sqlStringOf(pRef2) +"','"+CF.sqlStringOf(pRef3)+"')";

                        if (dl.Execute(strSQL) <= 0)
                        {
                            result = false;
                            break;
                        }

                        // result starts false and turns true only after a row is inserted. A grid
                        // with no qualifying row therefore rolls back the delete too, and the old
                        // detail rows stay.
                        result = true;
                    }
                }

                if (result)
                {
                    dl.commitTran();
                }
                else
                {
                    dl.rollbackTran();
                }
                return result;
            }
        }

        /// <summary>
        /// Runs without a transaction and returns true when at least one detail row was removed.
        /// </summary>
        public bool deleteClientInvoiceDetail(long pReferenceID, string pType)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {


                bool result = false;


                if (dl.Execute("DELETE FROM ClientInvoiceDetail WHERE ReferenceID=" + pReferenceID.ToString() + " AND Type='" + CF.sqlStringOf(pType) + "'") > 0)
                {
                    result = true;
                }

               
                return result;
            }
        }

        /// <summary>The client invoice (InvoiceType 1, as updateClientInvoice writes it); null when none.</summary>
        public DataRow getClientInvoice(long pInvoiceId)
        {
            return queryRow("SELECT * FROM Invoice (NOLOCK) WHERE InvoiceId=@InvoiceId AND InvoiceType=1", new SqlParameter("@InvoiceId", pInvoiceId));
        }

        /// <summary>
        /// Returns the detail rows of one reference and type, or null when fillDT reports false.
        /// </summary>
        public DataTable getClientInvoiceDetail(long pReferenceID, string pType)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                DataTable dtInvDetail = new DataTable();
                bool result = false;


                result = dl.fillDT("SELECT * FROM ClientInvoiceDetail WHERE ReferenceID=" + pReferenceID.ToString() + " AND Type='" + CF.sqlStringOf(pType) + "'", ref dtInvDetail);

                if (result)
                {
                    return dtInvDetail;
                }
                return null;
                
            }
        }

        /// <summary>
        /// Reads detail rows by GL number alone, across all references and types, and returns null
        /// when fillDT reports false.
        /// </summary>
        public DataTable getClientInvoiceDetailByGL(string pGLNo)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                DataTable dtInvDetail = new DataTable();
                bool result = false;


                result = dl.fillDT("SELECT * FROM ClientInvoiceDetail WHERE GLNo='" + CF.sqlStringOf(pGLNo) + "'", ref dtInvDetail);

                if (result)
                {
                    return dtInvDetail;
                }
                return null;

            }
        }

        /// <summary>
        /// A GL number counts as valid once any client invoice detail row carries it.
        /// </summary>
        public bool isGLNumberValid(string pGLNumber)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                bool result = false;


                result = dl.Exists("SELECT 1 FROM ClientInvoiceDetail WHERE GLNo='" + CF.sqlStringOf(pGLNumber) + "'");
                return result;
                

            }
        }

        /// <summary>
        /// Sums Amount over every detail row with this GL number, across all references and types.
        /// </summary>
        public float getGLTotalAmount(string pGLNumber)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                float result = 0;


                result = CF.CurrencyValue(dl.GetScalar("SELECT sum(Amount) FROM ClientInvoiceDetail WHERE GLNo='" + CF.sqlStringOf(pGLNumber) + "'"));
                return result;


            }
        }

        /// <summary>
        /// Checks the Invoice table's GLNo, which updateClientInvoice writes, instead of the detail
        /// rows.
        /// </summary>
        public bool isGLHasInvoice(string pGLNumber)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                bool result = false;


                result = dl.Exists("SELECT 1 FROM Invoice WHERE GLNo='" + CF.sqlStringOf(pGLNumber) + "'");
                return result;
                

            }
        }
        #endregion

        /// <summary>
        /// Scans the cached AppValues.MasterServices rows in order, and the first exact,
        /// case-sensitive code match wins. An unknown code gives 0.
        /// </summary>
        public float getServiceCost(string ServiceCode)
        {           


            float cost=0;
            foreach (DataRow dr in AppValues.MasterServices.Rows)
            {
                if (dr["ServiceCode"].ToString() == ServiceCode)
                {
                    cost = CF.CurrencyValue(dr["ServiceCost"]);
                    break;
                }
            }
            
            

            return cost;
        }

        /// <summary>
        /// Uses the material's SaleRate from the cached AppValues.MasterMaterials rows, and returns
        /// 0 when no row has the code.
        /// </summary>
        public float getMaterialCost(string MatCode)
        {
            float cost = 0;

            foreach (DataRow dr in AppValues.MasterMaterials.Rows)
            {
                if (dr["MatCode"].ToString() == MatCode)
                {
                    cost = CF.CurrencyValue(dr["SaleRate"]);
                    break;
                }
            }

            return cost;
        }

        /// <summary>
        /// Returns the cached service description, or an empty string when no row has the code.
        /// </summary>
        public string getServiceName(string ServiceCode)
        {
            string description="";

            foreach (DataRow dr in AppValues.MasterServices.Rows)
            {
                if (dr["ServiceCode"].ToString() == ServiceCode)
                {
                    description = CF.stringOf(dr["Description"]);
                    break;
                }
            }
            return description;
        }

        /// <summary>
        /// Returns the cached material description, or an empty string when no row has the code.
        /// </summary>
        public string getMaterialName(string MatCode)
        {
            string description = "";

            foreach (DataRow dr in AppValues.MasterMaterials.Rows)
            {
                if (dr["MatCode"].ToString() == MatCode)
                {
                    description = CF.stringOf(dr["Description"]);
                    break;
                }
            }

            return description;
        }


        /// <summary>
        /// Rewrites a job's answers using the caller's DataLayer. Questions 1–6, 28, 29 and 32 are
        /// stored against the job's machine as MappingType 1, and all others against the job as
        /// MappingType 2. It returns 1 on success, or the row count of the insert that did not
        /// return 1.
        /// </summary>
        private int updateTechFeedbacks(long JobId, DataTable dtQuestion,ref DataLayer dl)
        {
            string strSQL = "";

            
            int RetValue = 0;
            int QuestionId = 0;

            long MachineId;

            // The machine comes from the job's customer row, so machine-level answers are shared
            // across jobs on that machine, and the latest save replaces them.
            MachineId = CF.longOf(getCustomerByJob(JobId)["MachineId"]);

            //machineId, questionId=1,2,3 are to be unique for each job
            //we need not maintain machineId, questionId=1,2,3 in each job


            dl.Execute("DELETE FROM Answer WHERE MappingId=" + JobId.ToString() + " AND MappingType =2" );
            // Only the machine-level question ids are cleared for the machine, so that machine's
            // answers to other questions are left as they are.
            dl.Execute("DELETE FROM Answer WHERE MappingId=" + MachineId.ToString() + " AND MappingType =1 and QuestionId in (1,2,3,4,5,6,28,29,32) ");

            // An empty question table writes nothing and returns 1.
            if (dtQuestion.Rows.Count <= 0)
            {
                RetValue = 1;
            }

            foreach (DataRow ddr in dtQuestion.Rows)
            {
                if (ddr["Answer"].ToString().Trim() != "")
                {
                    QuestionId = CF.intOf(ddr["QuestionId"]);

                    // This id list must match the IN list of the machine delete above, or machine
                    // answers would pile up or be lost.
                    if (QuestionId == 1 | QuestionId == 2 | QuestionId == 3 | QuestionId == 4 | 
                        QuestionId == 5 | QuestionId == 6 | QuestionId == 28 | QuestionId == 29 | 
                        QuestionId == 32)
                    {
                        strSQL = "INSERT INTO Answer (MappingId,MappingType,QuestionId,Answer) VALUES(" +
                                   MachineId.ToString() + ",1," + QuestionId + ",'" + CF.sqlStringOf(ddr["Answer"]) + "')";
                       
                    }
                    else
                    {
                        strSQL = "INSERT INTO Answer (MappingId,MappingType,QuestionId,Answer) VALUES(" +
                                   JobId.ToString() + ",2," + ddr["QuestionId"].ToString() + ",'" + CF.sqlStringOf(ddr["Answer"]) + "')";
                    }

                    // Execute's row count becomes the return value for this answer.
                    RetValue = dl.Execute(strSQL);
                   
                    // A count of 1 moves on to the next row and skips the assignment at the loop's
                    // end.
                    if (RetValue == 1)
                    {
                        continue;
                    }

                    // Any other count stops the loop and is returned as it is, for example 0.
                    break;
                }
                // A blank answer writes nothing and still counts as success. For example, rows ""
                // and "Yes" for question 2 give 1 for the first, then a machine-level insert
                // returning 1 for the second, so the method returns 1.
                RetValue = 1;              
            }

            return RetValue;            
        }


        /// <summary>
        /// Follows the same rules as updateTechFeedbacks, applied to the Answer1 table and its
        /// columns, with the same machine-level question ids and the same return values.
        /// </summary>
        private int updateSWHJobDetail(long JobId, DataTable dtQuestion1, ref DataLayer dl)
        {
            string strSQL = "";
             
            int RetValue = 0;
            int Question1Id = 0;

            long MachineId;

            MachineId = CF.longOf(getCustomerByJob(JobId)["MachineId"]);

            //machineId, questionId=1,2,3 are to be unique for each job
            //we need not maintain machineId, questionId=1,2,3 in each job


            dl.Execute("DELETE FROM Answer1 WHERE MappingId1=" + JobId.ToString() + " AND MappingType1 =2");
            // This id list must stay in step with the one tested inside the loop below.
            dl.Execute("DELETE FROM Answer1 WHERE MappingId1=" + MachineId.ToString() + " AND MappingType1 =1 and Question1Id in (1,2,3,4,5,6,28,29,32) ");

            if (dtQuestion1.Rows.Count <= 0)
            {
                RetValue = 1;
            }

            foreach (DataRow ddr in dtQuestion1.Rows)
            {
                if (ddr["Answer1"].ToString().Trim() != "")
                {
                    Question1Id = CF.intOf(ddr["Question1Id"]);

                    if (Question1Id == 1 | Question1Id == 2 | Question1Id == 3 | Question1Id == 4 |
                        Question1Id == 5 | Question1Id == 6 | Question1Id == 28 | Question1Id == 29 |
                        Question1Id == 32)
                    {
                        strSQL = "INSERT INTO Answer1 (MappingId1,MappingType1,Question1Id,Answer1) VALUES(" +
                                   MachineId.ToString() + ",1," + Question1Id + ",'" + CF.sqlStringOf(ddr["Answer1"]) + "')";
                    }
                    else
                    {
                        strSQL = "INSERT INTO Answer1 (MappingId1,MappingType1,Question1Id,Answer1) VALUES(" +
                                   JobId.ToString() + ",2," + ddr["Question1Id"].ToString() + ",'" + CF.sqlStringOf(ddr["Answer1"]) + "')";
                    }

                    // A count other than 1 ends the loop below and is returned.
                    RetValue = dl.Execute(strSQL);

                    if (RetValue == 1)
                    {
                        continue;
                    }

                    break;
                }
                RetValue = 1;
            }

            return RetValue;
        }



        /// <summary>
        /// Follows the same rules as updateTechFeedbacks, applied to the Answer2 table and its
        /// columns.
        /// </summary>
        private int updateAirConditionerJobDetail(long JobId, DataTable dtQuestion2, ref DataLayer dl) 
        {
            string strSQL = "";
            
            int RetValue = 0;
            int Question2Id = 0;

            long MachineId;

            MachineId = CF.longOf(getCustomerByJob(JobId)["MachineId"]);

            //machineId, questionId=1,2,3 are to be unique for each job
            //we need not maintain machineId, questionId=1,2,3 in each job


            dl.Execute("DELETE FROM Answer2 WHERE MappingId2=" + JobId.ToString() + " AND MappingType2 =2");
            // Machine-level answers are cleared only for the listed question ids.
            dl.Execute("DELETE FROM Answer2 WHERE MappingId2=" + MachineId.ToString() + " AND MappingType2 =1 and Question2Id in (1,2,3,4,5,6,28,29,32) ");

            if (dtQuestion2.Rows.Count <= 0)
            {
                RetValue = 1;
            }
            
            foreach (DataRow ddr in dtQuestion2.Rows)
            {
                if (ddr["Answer2"].ToString().Trim() != "")
                {
                    Question2Id = CF.intOf(ddr["Question2Id"]);

                    if (Question2Id == 1 | Question2Id == 2 | Question2Id == 3 | Question2Id == 4 |
                        Question2Id == 5 | Question2Id == 6 | Question2Id == 28 | Question2Id == 29 |
                        Question2Id == 32)
                    {
                        strSQL = "INSERT INTO Answer2 (MappingId2,MappingType2,Question2Id,Answer2) VALUES(" +
                                   MachineId.ToString() + ",1," + Question2Id + ",'" + CF.sqlStringOf(ddr["Answer2"]) + "')";
                    }
                    else
                    {
                        strSQL = "INSERT INTO Answer2 (MappingId2,MappingType2,Question2Id,Answer2) VALUES(" +
                                   JobId.ToString() + ",2," + ddr["Question2Id"].ToString() + ",'" + CF.sqlStringOf(ddr["Answer2"]) + "')";
                    }

                    // A count other than 1 ends the loop below and is returned.
                    RetValue = dl.Execute(strSQL);

                    if (RetValue == 1)
                    {
                        continue;
                    }

                    break;
                }
                RetValue = 1;
            }

            return RetValue;
        }

        /// <summary>
        /// Fills five ref values with five separate scalar queries on one DataLayer: two from
        /// CustomerFeedback and three from TechFeedback for the job.
        /// </summary>
        public void getFeedbacks(long JobId, ref string CustFeedback, ref string ReCustFeedback, ref string TechFeedback, ref string ReTechFeedback, ref int techRating)
        {
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                CustFeedback = CF.stringOf(DL.GetScalar("SELECT Feedback FROM CustomerFeedback WHERE JobId =" + JobId.ToString()));
                ReCustFeedback = CF.stringOf(DL.GetScalar("SELECT ReCustFeedBack FROM CustomerFeedBack Where JobId =" + JobId.ToString()));
                TechFeedback = CF.stringOf(DL.GetScalar("SELECT Feedback FROM TechFeedback WHERE JobId =" + JobId.ToString()));
                ReTechFeedback = CF.stringOf(DL.GetScalar("SELECT ReTechFeedback FROM TechFeedback WHERE JobId =" + JobId.ToString()));
                techRating = CF.intOf(DL.GetScalar("SELECT techRating FROM TechFeedback WHERE JobId =" + JobId.ToString()));
            }
        }

        /// <summary>
        /// Returns the machine ids linked to the contract, filled by fillList.
        /// </summary>
        public List<long> getContractMachines(long ContractId)
        {
            List<long> pList = new List<long>();
            string sql = "SELECT MachineId FROM ContractMachines cm(NOLOCK)  WHERE ContractId=" + ContractId.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillList(sql, ref pList);
            }
            return pList;
        }

        /// <summary>
        /// Counts the prints of an invoice and returns this print's copy number. The first call
        /// inserts Copies 1 and returns 1. For example, a stored value of 3 is updated to 4 and 4
        /// is returned.
        /// </summary>
        public int getinvoiceTrack(string pInvoiceId)
        {
            // Trimming first makes " INV1" and "INV1" share one counter.
            pInvoiceId = pInvoiceId.Trim();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                int copies = CF.intOf(dl.GetScalar("SELECT Copies FROM InvoicePrintTrack WHERE InvoiceId='" + CF.sqlStringOf(pInvoiceId) + "'"));

                // A missing row and a stored count of zero or less are both treated as a first
                // print.
                if (copies <= 0)
                {
                    dl.Execute("INSERT INTO InvoicePrintTrack (InvoiceId,Copies) VALUES('" + CF.sqlStringOf(pInvoiceId) + "',1)");
                    return 1;
                }
                copies++;

                dl.Execute("UPDATE InvoicePrintTrack SET Copies=" + copies.ToString() + " WHERE InvoiceId='" + CF.sqlStringOf(pInvoiceId) + "'");

                return copies;
            }
        }


        

        /// <summary>
        /// The inner joins leave out contract machines that have no Machines row or no matching
        /// MacType row.
        /// </summary>
        public DataTable getContractMachineTypes(long ContractId)
        {
            DataTable machinetypes = new DataTable();
            string sql = "select cm.ContractId,cm.MachineId,mt.MacType,mt.MacDescription" +
                        " from Machines m(nolock) " +
                        " inner join ContractMachines cm(nolock) on cm.MachineId=m.MachineId " +
                        " inner join MacType mt(nolock) on mt.MacTypeId=m.MachineType " +
                        " WHERE ContractId=" + ContractId.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillDT(sql, ref machinetypes);
            }
            return machinetypes;
        }

        /// <summary>
        /// This method fills the Dataset
        /// </summary>
        /// <param name="sql">Query</param>
        /// <returns>returns Dataset</returns>
        public DataSet fillDataset(string sql)
        {
            // Runs the given SQL text as it is, and returns the DataSet whatever fillDS did with
            // it.
            DataSet result = new DataSet();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillDS(sql, ref result);
            }

            return result;
        }

        /// <summary>
        /// This method fills the DataTable
        /// </summary>
        /// <param name="sql">Query</param>
        /// <returns>returns DataTable</returns>
        public DataTable fillDataTable(string sql)
        {
            // Runs the given SQL text as it is. The table is returned empty when the fill adds
            // nothing.
            DataTable result = new DataTable();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillDT(sql, ref result);
            }
            return result;
        }

        /// <summary>
        /// This method fills the DataTable
        /// </summary>
        /// <param name="sql1">Query</param>
        /// <returns>returns DataTable</returns>
        public DataTable fillDataTable1(string sql1)
        {
            // Works the same way as fillDataTable.
            DataTable result = new DataTable();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillDT(sql1, ref result);
            }
            return result;
        }        

        /// <summary>
        /// The first row the query returns; null when it returns none or fails.
        /// </summary>
        /// <param name="sql">Query</param>
        /// <returns>returns DataRow</returns>
        public DataRow fillDataRow(string sql)
        {
            // fillDataTable always returns a table, so only its row count needs checking here.
            DataTable result = fillDataTable(sql);
            if (result.Rows.Count > 0)
            {
                return result.Rows[0];
            }
            return null;
        }

        /// <summary>
        /// Writes each row of dt into the table named dt.TableName: the row whose pKeyColumn
        /// equals the row's key gets the row's pValueColumn; a key not yet there is inserted.
        /// All rows in one transaction; returns the number of rows written, or 0 when any write
        /// fails (nothing is kept then).
        /// </summary>
        public int uploadDataTable(DataTable dt, string pKeyColumn, string pValueColumn)
        {
            // Table and column names are joined into the SQL text, while key and value go in as
            // parameters.
            int written = 0;
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.beginTran();
                foreach (DataRow dr in dt.Rows)
                {
                    // Each row tries an update first. A key that matches several rows updates all
                    // of them but still counts once in written.
                    int i = dl.Execute("UPDATE " + dt.TableName + " SET " + pValueColumn + "=@Value WHERE " + pKeyColumn + "=@Key",
                        new SqlParameter("@Value", dr[pValueColumn]), new SqlParameter("@Key", dr[pKeyColumn]));
                    // A count of zero means the key is absent, so the row is inserted instead. For
                    // example, existing key A updates 1 row, while new key B updates 0 rows and
                    // then inserts 1.
                    if (i == 0)
                    {
                        i = dl.Execute("INSERT INTO " + dt.TableName + " (" + pKeyColumn + "," + pValueColumn + ") VALUES(@Key,@Value)",
                            new SqlParameter("@Value", dr[pValueColumn]), new SqlParameter("@Key", dr[pKeyColumn]));
                    }
                    if (i <= 0)
                    {
                        // One failing row rolls back every earlier row and returns 0, even though
                        // written already counted them.
                        dl.rollbackTran();
                        return 0;
                    }
                    written++;
                }
                dl.commitTran();
            }
            return written;
        }

        /// <summary>
        /// Receipts against the invoice; null when it has none.
        /// </summary>
        public DataTable getReceiptByInvoiceId(long pInvoiceId)
        {
            // The delete methods use this as their guard: any receipt row blocks the invoice
            // delete.
            DataTable result = new DataTable();
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillDT("SELECT * FROM CustomerReceipts (NOLOCK) WHERE InvoiceId=@InvoiceId", ref result, new SqlParameter("@InvoiceId", pInvoiceId));
            }
            if (result.Rows.Count > 0)
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Receipts against the custom invoice; null when it has none.
        /// </summary>
        public DataTable getReceiptCustomInvoiceByInvoiceId(string pInvoiceId)
        {
            // Custom invoices keep their receipts in ReceiptsCustomInvoice and are matched by the
            // string invoice id.
            DataTable result = new DataTable();
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillDT("SELECT * FROM ReceiptsCustomInvoice (NOLOCK) WHERE InvoiceId=@InvoiceId", ref result, new SqlParameter("@InvoiceId", pInvoiceId));
            }
            if (result.Rows.Count > 0)
            {
                return result;
            }
            return null;
        }
    }
}
