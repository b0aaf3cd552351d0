/*
 * Saves feedback for a service job, plus the job's services and spares, in one database
 * transaction, then moves the job to the requested status. It also saves and reads custom invoices
 * and quotations with their line items. updateFeedbacks opens a DataLayer transaction and writes
 * the customer and technician feedback rows. It then passes that same DataLayer by ref to a chain
 * of helpers, and the work is committed only if each helper returns a positive value. The services
 * and spares helpers delete the job's existing rows and re-insert one row per non-blank grid line,
 * pricing each line from the service or material cost lookups. The invoice and quotation savers
 * follow one pattern: insert or update a header, replace all detail rows from the grid, and commit
 * only if every write affected a row.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace ServiceCentre
{
    partial class BusinessLayer:IDisposable
    {
        /// <summary>
        /// Returns the trans flag, which is set to true only after the technician-feedback write
        /// and all five helper calls report success, in that order. The job's status change runs
        /// after the commit.
        /// </summary>
        public bool updateFeedbacks(long JobId, int pJobStatus, string CustFeedback, string TechFeedback, float TechRating, System.Data.DataTable dtQuestion, System.Data.DataTable dtQuestion1, System.Data.DataTable dtQuestion2, System.Windows.Forms.DataGridView dgvServices, System.Windows.Forms.DataGridView dgvSpares, string ReceiptNo, DateTime StatusDate, string subStatus)
        {
            // These three values are passed through CF.sqlStringOf once here, and the escaped
            // copies are what the INSERT and UPDATE strings below embed.
            CustFeedback = CF.sqlStringOf(CustFeedback);
            TechFeedback = CF.sqlStringOf(TechFeedback);
            ReceiptNo = CF.sqlStringOf(ReceiptNo);
            // TechId is written into both feedback tables and also selects which existing rows the
            // UPDATE statements target.
            long TechId = CF.longOf(GetTechnicianByJobId(JobId));
            string q = "";
            bool trans = false;
            try
            {
                // The customer lookup works as a guard and CustCode itself is not used. If
                // fetching or reading the job's customer throws, the job is deleted and false is
                // returned before any transaction is opened.
                long CustCode = CF.longOf(getCustomerByJob(JobId)["CustCode"]);
            }
            catch (Exception)
            {
                deleteJob(JobId);
                return false;
            }
            // myDL holds one transaction, which the helpers share through their ref parameters, so
            // the feedback, question, service and spare writes commit or roll back together.
            DataLayer myDL=null;
            myDL = new DataLayer(DBConnStr);
            // Filled in by the services and spares helpers, which add only billable lines.
            float TotalService = 0;
            float TotalSpares = 0;
            try
            {
                myDL.beginTran();
                #region CustomerFeedback
                // If the job already has a CustomerFeedback row it is updated; otherwise a new row
                // is inserted holding the feedback and the current technician.
                if (myDL.Exists("SELECT 1 FROM CustomerFeedback (NOLOCK) WHERE JobId =" + JobId))
                {
                    using (BusinessLayer bl = new BusinessLayer())
                    {
                        // When CheckTechCustomId is false, ReCustFeedback is overwritten and
                        // TechId is set to the current technician for the job's rows. When it is
                        // true, the Feedback column is updated on the row whose TechnicianId
                        // matches.
                        if (!bl.CheckTechCustomId(JobId.ToString(), TechId.ToString()))
                        {
                            q = "UPDATE CustomerFeedback SET ReCustFeedback='" + CustFeedback + "',TechId = " + TechId + ",updated=getdate() WHERE JobId =" + JobId;
                        }
                        else if (bl.CheckTechCustomId(JobId.ToString(), TechId.ToString()))
                        {
                            q = "UPDATE CustomerFeedback SET Feedback='" + CustFeedback + "',updated=getdate() WHERE JobId =" + JobId + " And TechnicianId = " + TechId;
                        }
                        else if (bl.CheckCustomTechId(JobId.ToString(), TechId.ToString()))
                        {
                            q = "UPDATE CustomerFeedback SET ReCustFeedback='" + CustFeedback + "',updated=getdate() WHERE JobId =" + JobId + " And TechId = " + TechId;
                        }
                        else if (!bl.CheckCustomTechId(JobId.ToString(), TechId.ToString()))
                        {
                            q = "UPDATE CustomerFeedback SET ReCustFeedback='" + CustFeedback + "',updated=getdate() WHERE JobId =" + JobId + " And TechId = " + TechId;
                        }
                        else
                        {
                            q = "UPDATE CustomerFeedback SET ReCustFeedback='" + CustFeedback + "',updated=getdate() WHERE JobId =" + JobId + " And TechnicianId = " + TechId;
                        }
                    }
                }
                else
                {
                    q = "INSERT INTO CustomerFeedback(JobId,Feedback,TechnicianId,updated) Values(" + JobId + ",'" + CustFeedback + "',"+TechId+",getdate())";
                }
                // Its affected-row count is not checked, unlike the technician-feedback write
                // below.
                myDL.Execute(q);
                #endregion

                #region tech Feedback
                // The same insert-or-update choice is made for TechFeedback, which also stores
                // TechRating.
                if (myDL.Exists("SELECT 1 FROM TechFeedback (NOLOCK) WHERE JobId =" + JobId))
                {
                    using (BusinessLayer bl = new BusinessLayer())
                    {
                        // If CheckTechId is false, ReTechFeedback and TechRating are written. They
                        // go to the row with a matching TechId when CheckTechTechId is true;
                        // otherwise they go to every row of the job, with TechId reassigned to the
                        // current technician.
                        if (!bl.CheckTechId(JobId.ToString(), TechId.ToString()))
                        {
                            if (bl.CheckTechTechId(JobId.ToString(), TechId.ToString()))
                            {
                                q = "UPDATE TechFeedback SET ReTechFeedback='" + TechFeedback + "',TechRating=" + TechRating + ",updated=getdate() WHERE JobId =" + JobId + " AND TechId = " + TechId;
                            }
                            else
                            {
                                q = "UPDATE TechFeedback SET TechId = " + TechId + ",ReTechFeedback='" + TechFeedback + "',TechRating=" + TechRating + ",updated=getdate() WHERE JobId =" + JobId;
                            }
                        }
                        else if (bl.CheckTechId(JobId.ToString(), TechId.ToString()))
                        {
                            // When CheckTechId is true, the feedback column and rating are updated
                            // on the row whose TechnicianId is the current technician.
                            q = "UPDATE TechFeedback SET feedback='" + TechFeedback + "',TechRating=" + TechRating + ",updated=getdate() WHERE JobId =" + JobId + "And TechnicianId =" + TechId;
                        }
                        else if (bl.CheckTechTechId(JobId.ToString(), TechId.ToString()))
                        {
                            q = "UPDATE TechFeedback SET ReTechFeedback='" + TechFeedback + "',TechRating=" + TechRating + ",updated=getdate() WHERE JobId =" + JobId + " AND TechId = " + TechId;
                        }
                        else
                        {
                            q = "UPDATE TechFeedback SET ReTechFeedback='" + TechFeedback + "',TechRating=" + TechRating + ",updated=getdate() WHERE JobId =" + JobId + " AND TechnicianId = " + TechId;
                        }
                    }
                }
                else
                {
                    // A new TechFeedback row stores the feedback, technician and rating together.
                    q = "INSERT INTO TechFeedback(JobId,Feedback,TechnicianId,TechRating,updated) Values(" + JobId + ",'" + TechFeedback + "'," + TechId + "," + TechRating + ",getdate())";
                }
                #endregion
                // Each step runs only if the one before it reported a positive result. The first
                // result is an affected-row count, and the two helpers in this file return 1 or 0.
                // Any zero leaves trans false, which leads to the rollback below.
                if (myDL.Execute(q) > 0)
                {
                    if (updateTechFeedbacks(JobId, dtQuestion, ref myDL) > 0)
                    {
                        if (updateSWHJobDetail(JobId, dtQuestion1, ref myDL) > 0)
                        {
                            if (updateAirConditionerJobDetail(JobId, dtQuestion2, ref myDL) > 0)
                            {
                                if (updateServicesRendered(JobId, dgvServices, ref myDL,ref TotalService) > 0)
                                {
                                    if (updateSparesReplaced(JobId, dgvSpares, ref myDL,ref TotalSpares) > 0)
                                    {
                                        if (pJobStatus >= (int)JobStatusTypes.Order)
                                        {
                                            trans = true;
                                        }
                                        else
                                        {
                                            trans = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // The commit happens before the status change. The setJob calls are not given
                // myDL, so the status update is not part of the transaction's work. A status that
                // is not listed in the switch leaves the job's status unchanged here.
                if (trans)
                {
                    myDL.commitTran();
                    switch (pJobStatus)
                    {
                        case (int)JobStatusTypes.Reopen:
                            setJobReOpen(JobId, StatusDate, subStatus);
                            break;
                        case (int)JobStatusTypes.InProgess:
                            setJobInProgress(JobId, StatusDate, subStatus);
                            break;
                        case (int)JobStatusTypes.Order:
                            setJobCompleted(JobId, StatusDate, subStatus);
                            break;
                        case (int)JobStatusTypes.Cancel:
                            setJobCancelled(JobId, StatusDate, subStatus);
                            break;
                        case (int)JobStatusTypes.Close:
                            setJobClosed(JobId, StatusDate, subStatus);
                            break;
                    }
                }
                else
                {
                    myDL.rollbackTran();
                }
            }
            catch (Exception)
            {
                // An exception thrown by a feedback query or a helper before the commit rolls back
                // the whole transaction, including rows already deleted by the helpers.
                myDL.rollbackTran();
            }
            finally
            {
                // The DataLayer is disposed on every path, whether the transaction was committed
                // or rolled back.
                myDL.Dispose();
                myDL = null;
            }
            return trans;
        }

        /// <summary>
        /// Replaces the job's JobServices rows with one row per grid line that has a service code,
        /// using dl's open transaction. Returns 1 unless an insert reports a negative result, in
        /// which case it returns 0. totalService receives the sum of billable amounts.
        /// </summary>
        private int updateServicesRendered(long JobId, System.Windows.Forms.DataGridView dgv, ref DataLayer dl, ref float totalService)
        {
            totalService = 0;
            string pSerCode = "";
            string q = "";
            int pBillable=0;
            bool pFlag = true;
            float pRate = 0;
            float pAmount = 0;
            float pQty = 0;
            // Deleting first makes the grid the complete new list. Because the delete runs inside
            // the caller's transaction, a later rollback restores the old rows.
            dl.Execute("DELETE FROM JobServices WHERE JobId=" + JobId);
            //service rendered

            foreach (DataGridViewRow row in dgv.Rows)
            {
                pSerCode = CF.stringOf(row.Cells["SerCode"].Value);
                // Rows whose service code is blank or only whitespace are skipped.
                if (pSerCode.Trim() != "")
                {
                    pQty = CF.CurrencyValue(row.Cells["SerQty"].Value);
                    // The rate comes from getServiceCost rather than from the grid. For example,
                    // Qty 2 at a cost of 150 gives Amount 300, which is added to totalService only
                    // when the billable cell reads YES in any letter case.
                    pRate = getServiceCost(pSerCode);
                    pAmount = pRate * pQty;
                    // A null SerBillable cell throws here, and the exception reaches the catch in
                    // updateFeedbacks, which rolls back.
                    pBillable = ((row.Cells["SerBillable"].Value.ToString().ToUpper() == "YES") ? 1 : 0);
                    if (pBillable == 1)
                    {
                        totalService += pAmount;
                    }
                    // TechnicianCode is stored as 0 for services, whereas spares record the job's
                    // latest allocated technician.
                    q = "INSERT INTO JobServices(jobid,ServiceCode,Qty,Rate,Amount,Billable,TechnicianCode,Updated) VALUES(" + JobId + ",'" + CF.sqlStringOf(pSerCode) + "'," + pQty + "," + pRate + "," + pAmount + "," + pBillable + ",0,getdate())";
                    // Only a negative result counts as failure: an insert that affects zero rows
                    // still counts as success, and the loop carries on either way.
                    if (dl.Execute(q) < 0)
                    {
                        pFlag = false;
                    }
                }
            }

            if (pFlag)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Replaces the job's JobSpares rows and its customer-type MaterialTrack rows, then
        /// re-inserts each grid line that has a material code and records its serials. Returns 1 if
        /// every insert and serial update succeeded, or 0 at the first failure. totalSpares
        /// receives the billable total.
        /// </summary>
        private int updateSparesReplaced(long JobId, System.Windows.Forms.DataGridView dgv, ref DataLayer dl, ref float totalSpares)
        {
            totalSpares = 0;
            string pMatCode = "";
            string q = "";
            int pBillable = 0;
            // Each spare is recorded against the technician on the job's most recent allocation,
            // meaning the JobAllocation row with the highest AllocationId.
            long pTechId = CF.longOf(dl.GetScalar("SELECT top 1 TechnicianCode FROM JobAllocation (NOLOCK) WHERE JobId=" + JobId + " ORDER BY AllocationId Desc"));
            // The customer code selects which MaterialTrack rows are cleared and is passed to each
            // serial update.
            long pCustId = CF.longOf(getCustomerByJob(JobId)["CustCode"]);
            bool pFlag = true;
            float pRate = 0;
            float pAmount = 0;
            float pQty = 0;
            // Both deletes run inside the caller's transaction before any insert, so the grid
            // becomes the complete list of spares and tracked serials for the job.
            dl.Execute("DELETE FROM JobSpares WHERE JobId=" + JobId);
            //spares replaced

            dl.Execute("DELETE FROM MaterialTrack WHERE TrackType=" + CF.intOf(MaterialTrackingType.Customer) + " AND CustomerId=" + pCustId + " AND JobId=" + JobId);
            foreach (DataGridViewRow row in dgv.Rows)
            {
                pMatCode = CF.stringOf(row.Cells["MatCode"].Value);
                if (pMatCode.Trim() != "")
                {
                    pBillable = ((row.Cells["MatBillable"].Value.ToString().ToUpper() == "YES") ? 1 : 0);
                    // As with services, the rate is looked up by material code and Amount is rate
                    // times quantity. Lines whose billable cell reads YES add their Amount to
                    // totalSpares.
                    pRate = getMaterialCost(pMatCode);
                    pQty = CF.CurrencyValue(row.Cells["MatQty"].Value);
                    pAmount = pRate * pQty;
                    if (pBillable == 1)
                    {
                        totalSpares += pAmount;
                    }
                    q = "INSERT INTO JobSpares(jobid,MatCode,Qty,Rate,Amount,Billable,TechnicianCode,Updated) VALUES(" + JobId + ",'" + CF.sqlStringOf(pMatCode) + "'," + pQty + "," + pRate + "," + pAmount + "," + pBillable + "," + pTechId + ",getdate())";
                    if (dl.Execute(q) < 0)
                    {
                        pFlag = false;
                    }
                    // Serials are recorded only while no insert or serial update has failed.
                    if ((pFlag))
                    {
                        // Entries in the Serials cell are separated by '|', and each entry is
                        // split on its comma into the two values noted below. For example,
                        // 'A1,7|A2,8' makes two calls to updateMaterialTrackCustomer. Empty
                        // entries, such as one left by a trailing '|', are skipped, while an entry
                        // with no comma throws at splitSerial[1].
                        if (CF.stringOf(row.Cells["Serials"].Value) != "")
                        {
                            //ColumnSerials = "SerialNo,matCodeId" in DataGridView
                            string[] allSerials = CF.stringOf(row.Cells["Serials"].Value).Split('|');
                            string SerialNo;
                            string matCodeId;
                            foreach (string Serial in allSerials)
                            {
                                if (Serial != "")
                                {
                                    string[] splitSerial = Serial.Split(',');
                                    SerialNo = splitSerial[0];
                                    matCodeId = splitSerial[1];
                                    // The first failed serial update stops the serial loop, and
                                    // the check below then ends the row loop too. The method
                                    // returns 0 and the caller rolls back.
                                    if (!updateMaterialTrackCustomer(pCustId, JobId, pMatCode, SerialNo, matCodeId, ref dl))
                                    {
                                        pFlag = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (!pFlag)
                    {
                        break;
                    }
                }
            }
            if (pFlag)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Saves a custom invoice header and its lines in a transaction of its own and returns
        /// whether it committed. An empty pInvoiceId means a new invoice: a number is drawn from
        /// getDynamicNumber("Custom Invoice") and written back through the ref parameter. That
        /// number stays in pInvoiceId even if the save then rolls back.
        /// </summary>
        public bool updateCustomInvoice(ref string pInvoiceId, long pCustomerId, DateTime pInvDate, float pAmount, float pDiscount, float pTax, float pOthers, float pNetAmount, string pRef, DateTime pOrderDate, string pOpt1, string pOpt2, float pOpt1Value, float pOpt2Value, float pAdvance, ref DataGridView dgItems, string pPONumber, string pOpt3, string pOpt4, float pOpt1Rate, float pOpt3Rate, float pOpt4Rate, float pOpt3Value, float pOpt4Value)
        {
            string q = "";
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.beginTran();
                bool pTrans = true;
                // A non-empty id updates the existing header. If no row has that id, the UPDATE
                // affects nothing and the whole save is rolled back.
                if (pInvoiceId != "")
                {
                    q = "UPDATE CustomInvoice SET  Updated=getdate(),CustomerId=" + pCustomerId + ",InvoiceDate='" + CF.sqlDateOf(pInvDate) + "',OrderDate='" + CF.stringOfDateTime(pOrderDate) + "',Amount=" + pAmount + ",Discount=" + pDiscount + ",Opt1='" + CF.sqlStringOf(pOpt1) +
                       "',Opt2='" + CF.sqlStringOf(pOpt2) + "',Opt1Value=" + pOpt1Value + ",Opt2Value=" + pOpt2Value + ",Advance=" + pAdvance + ",Tax=" + pTax + ",Others=" + pOthers + ",NetAmount=" + pNetAmount + ",Ref1='" + CF.sqlStringOf(pRef) + "',UpdateBy=" + AppValues.LoginId + ",PONumber='" + CF.sqlStringOf(pPONumber) + "',Opt3='" + CF.sqlStringOf(pOpt3) + "',Opt4='" + CF.sqlStringOf(pOpt4) + "',Opt1Rate=" + pOpt1Rate + ",Opt3Rate=" + pOpt3Rate + ",Opt4Rate=" + pOpt4Rate + ",Opt3Value=" + pOpt3Value + ",Opt4Value=" + pOpt4Value +
                       " WHERE InvoiceId='" + CF.sqlStringOf(pInvoiceId) + "'";
                }
                else
                {
                    pInvoiceId = CF.stringOf(dl.getDynamicNumber("Custom Invoice"));
                    q = "INSERT INTO CustomInvoice (InvoiceId,InvoiceDate,CustomerId,Ref1,Discount,Tax,Others,Amount,NetAmount,Updated,UpdateBy,OrderDate,Opt1,Opt2,Opt1Value,Opt2Value,Advance,PONumber,Opt3,Opt4,Opt1Rate,Opt3Rate,Opt4Rate,Opt3Value,Opt4Value) VALUES( '" + pInvoiceId + "','" + CF.sqlDateOf(pInvDate) + "'," + pCustomerId + ",'" + CF.sqlStringOf(pRef) + "'," + pDiscount + "," + pTax + "," + pOthers + "," + pAmount + "," + pNetAmount + ",getdate()," + AppValues.LoginId + ",'" + CF.stringOfDateTime(pOrderDate) + "','" + CF.sqlStringOf(pOpt1) + "','" + CF.sqlStringOf(pOpt2) + "'," + pOpt1Value + "," + pOpt2Value + "," + pAdvance + ",'" + CF.sqlStringOf(pPONumber) + "','" + CF.sqlStringOf(pOpt3) + "','" + CF.sqlStringOf(pOpt4) + "'," + pOpt1Rate + "," + pOpt3Rate + "," + pOpt4Rate + "," + pOpt3Value + "," + pOpt4Value + ")";
                }
                // Unlike the job helpers, an affected-row count of zero counts as failure here.
                if (dl.Execute(q) <= 0) pTrans = false;
                if (pTrans)
                {
                    // Existing lines are deleted and the grid lines re-inserted, so the grid is
                    // the full new set. The delete's own result is not checked, so a header that
                    // has no lines yet still proceeds.
                    dl.Execute("DELETE FROM CustomInvoiceDetail WHERE InvoiceId='" + CF.sqlStringOf(pInvoiceId) + "'");
                    foreach (DataGridViewRow row in dgItems.Rows)
                    {
                        // Only lines with a positive Amount are stored; lines whose amount is zero
                        // or negative are left out.
                        if (CF.CurrencyValue(row.Cells["Amount"].Value) > 0)
                        {
                            q = "INSERT INTO CustomInvoiceDetail(InvoiceId,Description,Qty,Rate,Tax,Amount,unit) VALUES( '" + CF.sqlStringOf(pInvoiceId) + "','" + CF.sqlStringOf(row.Cells["Product"].Value) + "'," + CF.CurrencyValue(row.Cells["Qty"].Value) + "," + CF.CurrencyValue(row.Cells["Rate"].Value) + "," + CF.CurrencyValue(row.Cells["Tax"].Value) + "," + CF.CurrencyValue(row.Cells["Amount"].Value) + ",'" + CF.sqlStringOf(row.Cells["Unit"].Value) + "')";
                            // The first line insert that affects no rows stops the loop, and the
                            // header and all lines are then rolled back.
                            if (dl.Execute(q) <= 0)
                            {
                                pTrans = false;
                                break;
                            }
                        }
                    }
                }
                if (pTrans)
                {
                    dl.commitTran();
                }
                else
                {
                    dl.rollbackTran();
                }
                return pTrans;
            }
        }

        /// <summary>
        /// The invoice id is passed to queryRow as a SqlParameter, after CF.stringOf is applied to
        /// it.
        /// </summary>
        public DataRow getCustomInvoice(string pInvoiceId)
        {
            return queryRow("SELECT * FROM CustomInvoice (NOLOCK) WHERE InvoiceId=@InvoiceId", new System.Data.SqlClient.SqlParameter("@InvoiceId", CF.stringOf(pInvoiceId)));
        }

        public DataTable getCustomInvoiceDetail(string pInvoiceId)
        {
            return queryTable("SELECT * FROM CustomInvoiceDetail (NOLOCK) WHERE InvoiceId=@InvoiceId", new System.Data.SqlClient.SqlParameter("@InvoiceId", CF.stringOf(pInvoiceId)));
        }

        #region Quotation

        /// <summary>
        /// The quotation readers mirror the invoice ones: the header is read with queryRow and the
        /// lines with queryTable, both filtered by a QuotationId parameter.
        /// </summary>
        public DataRow getQuotation(string pQuotationId)
        {
            return queryRow("SELECT * FROM Quotation (NOLOCK) WHERE QuotationId=@QuotationId", new System.Data.SqlClient.SqlParameter("@QuotationId", CF.stringOf(pQuotationId)));
        }

        public DataTable getQuotationDetail(string pQuotationId)
        {
            return queryTable("SELECT * FROM QuotationDetail (NOLOCK) WHERE QuotationId=@QuotationId", new System.Data.SqlClient.SqlParameter("@QuotationId", CF.stringOf(pQuotationId)));
        }

        /// <summary>
        /// Follows the same save pattern as updateCustomInvoice and adds the Validity, Service and
        /// Warranty text. When pQuotationId is empty, the new number comes from
        /// getDynamicNumber("Quotation") and stays in pQuotationId even if the save rolls back.
        /// Both dates here go through CF.sqlDateOf.
        /// </summary>
        public bool updateQuotation(ref string pQuotationId, long pCustomerId, DateTime pQuotationDate, float pAmount, float pDiscount, float pTax, float pOthers, float pNetAmount, string pRef, DateTime pOrderDate, string pOpt1, string pOpt2, float pOpt1Value, float pOpt2Value, float pAdvance, ref DataGridView dgItems, string pPONumber, string pOpt3, string pOpt4, float pOpt1Rate, float pOpt3Rate, float pOpt4Rate, float pOpt3Value, float pOpt4Value, string pValidity, string pService, string pWarranty)
        {
            string q = "";
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.beginTran();
                bool pTrans = true;
                if (pQuotationId != "")
                {
                    q = "UPDATE Quotation SET  Updated=getdate(),CustomerId=" + pCustomerId + ",QuotationDate='" + CF.sqlDateOf(pQuotationDate) + "',OrderDate='" + CF.sqlDateOf(pOrderDate) + "',Amount=" + pAmount + ",Discount=" + pDiscount + ",Opt1='" + CF.sqlStringOf(pOpt1) + "',Opt2='" + CF.sqlStringOf(pOpt2) + "',Opt1Value=" + pOpt1Value + ",Opt2Value=" + pOpt2Value + ",Advance=" + pAdvance + ",Tax=" + pTax + ",Others=" + pOthers + ",NetAmount=" + pNetAmount + ",Ref1='" + CF.sqlStringOf(pRef) + "',UpdateBy=" + AppValues.LoginId + ",PONumber='" + CF.sqlStringOf(pPONumber) + "',Opt3='" + CF.sqlStringOf(pOpt3) + "',Opt4='" + CF.sqlStringOf(pOpt4) + "',Opt1Rate=" + pOpt1Rate + ",Opt3Rate=" + pOpt3Rate + ",Opt4Rate=" + pOpt4Rate + ",Opt3Value=" + pOpt3Value + ",Validity='" + CF.sqlStringOf(pValidity) + "',Service='" + CF.sqlStringOf(pService) + "',Warranty='" + CF.sqlStringOf(pWarranty) + "',Opt4Value=" + pOpt4Value
                        + " WHERE QuotationId='" + CF.sqlStringOf(pQuotationId) + "'";
                }
                else
                {
                    pQuotationId = CF.stringOf(dl.getDynamicNumber("Quotation"));
                    q = "INSERT INTO Quotation (QuotationId,QuotationDate,CustomerId,Ref1,Discount,Tax,Others,Amount,NetAmount,Updated,UpdateBy,OrderDate,Opt1,Opt2,Opt1Value,Opt2Value,Advance,PONumber,Opt3,Opt4,Opt1Rate,Opt3Rate,Opt4Rate,Opt3Value,Opt4Value,Validity,Warranty,Service) VALUES( '" + pQuotationId + "','" + CF.sqlDateOf(pQuotationDate) + "'," + pCustomerId + ",'" + CF.sqlStringOf(pRef) + "'," + pDiscount + "," + pTax + "," + pOthers + "," + pAmount + "," + pNetAmount + ",getdate()," + AppValues.LoginId + ",'" + CF.sqlDateOf(pOrderDate) + "','" + CF.sqlStringOf(pOpt1) + "','" + CF.sqlStringOf(pOpt2) + "'," + pOpt1Value + "," + pOpt2Value + "," + pAdvance + ",'" + CF.sqlStringOf(pPONumber) + "','" + CF.sqlStringOf(pOpt3) + "','" + CF.sqlStringOf(pOpt4) + "'," + pOpt1Rate + "," + pOpt3Rate + "," + pOpt4Rate + "," + pOpt3Value + "," + pOpt4Value + ",'" + CF.sqlStringOf(pValidity) + "','" + CF.sqlStringOf(pWarranty) + "','" + CF.sqlStringOf(pService) + "')";
                }
                if (dl.Execute(q) <= 0) pTrans = false;
                if (pTrans)
                {
                    dl.Execute("DELETE FROM QuotationDetail WHERE QuotationId='" + CF.sqlStringOf(pQuotationId) + "'");
                    foreach (DataGridViewRow row in dgItems.Rows)
                    {
                        if (CF.CurrencyValue(row.Cells["Amount"].Value) > 0)
                        {
                            // When ClientConfiguration.Show_Quotation is 3, the Product and
                            // Description cells go to separate columns. Otherwise the Product
                            // cell's text is stored in the Description column and the Product
                            // column is not written.
                            if (ClientConfiguration.Show_Quotation == 3)
                                q = "INSERT INTO QuotationDetail(QuotationId,Product,Description,Qty,Rate,Tax,Amount,unit) VALUES( '" + CF.sqlStringOf(pQuotationId) + "','" + CF.sqlStringOf(row.Cells["Product"].Value) + "','" + CF.sqlStringOf(row.Cells["Description"].Value) + "'," + CF.CurrencyValue(row.Cells["Qty"].Value) + "," + CF.CurrencyValue(row.Cells["Rate"].Value) + "," + CF.CurrencyValue(row.Cells["Tax"].Value) + "," + CF.CurrencyValue(row.Cells["Amount"].Value) + ",'" + CF.sqlStringOf(row.Cells["Unit"].Value) + "')";
                            else
                                q = "INSERT INTO QuotationDetail(QuotationId,Description,Qty,Rate,Tax,Amount,unit) VALUES( '" + CF.sqlStringOf(pQuotationId) + "','" + CF.sqlStringOf(row.Cells["Product"].Value) + "'," + CF.CurrencyValue(row.Cells["Qty"].Value) + "," + CF.CurrencyValue(row.Cells["Rate"].Value) + "," + CF.CurrencyValue(row.Cells["Tax"].Value) + "," + CF.CurrencyValue(row.Cells["Amount"].Value) + ",'" + CF.sqlStringOf(row.Cells["Unit"].Value) + "')";
                            // As with invoices, a single line insert that affects no rows ends the
                            // loop, and the header and all lines are then rolled back.
                            if (dl.Execute(q) <= 0)
                            {
                                pTrans = false;
                                break;
                            }
                        }
                    }
                }
                if (pTrans)
                {
                    dl.commitTran();
                }
                else
                {
                    dl.rollbackTran();
                }
                return pTrans;
            }
        }
        #endregion
    }
}
