/*
 * Saves invoice headers with their line items, and grouping-machine records, to the database. The
 * four invoice methods each open a DataLayer, begin a transaction, and either update the header
 * when the invoice id is positive or allocate a new id and insert it. They then delete that
 * invoice's detail lines and insert one line per grid row with a positive amount. They commit only
 * if every checked statement affected at least one row, and otherwise roll back. The spares
 * variants also fill in a delivery-challan number, choose the invoice type from the job and
 * contract ids, and record material tracking per line on the same DataLayer.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ServiceCentre;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ServiceCentre
{
    partial class BusinessLayer : IDisposable
    {
        /// <summary>
        /// Adds the value to the customer invoices
        /// </summary>
        public bool updateCustomerContractInvoice(ref long pInvoiceId, long pJobId, long pCustomerId, long pContractId, System.DateTime pInvDate, float pAmount, float pDiscount, float pTax, float pOthers, float pNetAmount, string pRef1, ref System.Windows.Forms.DataGridView dgItems,string pRef2,string pRef3,string pRef4)
        {
            // Holds the header statement first and is then reused for each detail line.
            string localSQLQuery = "";
            // The using block disposes the DataLayer after the return inside it runs.
            using (DataLayer DataLayerObject = new DataLayer(DBConnStr))
            {
                // One transaction covers the header write, the detail delete and every detail
                // insert, so a rollback removes a partly saved invoice.
                DataLayerObject.beginTran();
                bool result = true;

                // A positive id means an existing type-0 invoice to update. Otherwise a new id is
                // allocated and written back through the ref parameter. That id stays set even if
                // the transaction is later rolled back, so callers must rely on the returned bool.
                if (pInvoiceId > 0)
                {
                    //Update Invoice
                    localSQLQuery = "UPDATE Invoice SET " +
                       " Updated=getdate()" +
                       ",Amount=" + pAmount.ToString() +
                       ",Discount=" + pDiscount.ToString() +
                       ",Tax=" + pTax.ToString() +
                       ",Others=" + pOthers.ToString() +
                       ",NetAmount=" + pNetAmount.ToString() +
                       ",Ref1='" + CF.sqlStringOf(pRef1) + "'" +
                       ",UpdateBy=" + AppValues.LoginId.ToString() +
                       ",Ref2='" + CF.sqlStringOf(pRef2) + "'" +
                        ",Ref3='" + CF.sqlStringOf(pRef3) + "'" +
                        ",Ref4='" + CF.sqlStringOf(pRef4) + "'" +
                       " WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=0";
                }
                else
                {
                    //Add Invoice
                    pInvoiceId = CF.longOf(DataLayerObject.getUniqueID("Invoice"));
                    // InvoiceType is fixed at 0, which matches the update's WHERE clause and the
                    // detail delete. DeliveryAddress is written as an empty string.
                    localSQLQuery = "INSERT INTO Invoice (InvoiceId,InvoiceType,InvoiceDate,CustomerId,JobId,Amount,Discount,Tax,Others,NetAmount,Updated,UpdateBy,BranchId,Ref1,ContractId,Ref2,DeliveryAddress,Ref3,Ref4) VALUES(" +
                       pInvoiceId.ToString() +
                       ",0,'" +
                       CF.sqlDateOf(pInvDate) + "'," +
                       pCustomerId.ToString() + "," +
                       pJobId.ToString() + "," +
                       pAmount.ToString() + "," +
                       pDiscount.ToString() + "," +
                       pTax.ToString() + "," +
                       pOthers.ToString() + "," +
                       pNetAmount.ToString() + "," +
                       "getdate()," +
                       AppValues.LoginId.ToString() + "," +
                       AppValues.BranchID.ToString() + ",'" +
                       CF.sqlStringOf(pRef1) + "'," +
                       pContractId.ToString() +",'" +
                       CF.sqlStringOf(pRef2) +
                       "','','"+CF.sqlStringOf(pRef3)+"','"+CF.sqlStringOf(pRef4)+"')";
 
                }

                // A count of zero or less counts as failure. On the update path, zero means no row
                // has this id with InvoiceType 0.
                if (DataLayerObject.Execute(localSQLQuery) <= 0)
                {
                    result = false;
                }

                // Details are rewritten only after the header succeeds. The delete's row count is
                // not checked because a new invoice, or one without lines, has nothing to remove.
                if (result == true)
                {
                    //Delete existing details
                    DataLayerObject.Execute("DELETE FROM InvoiceDetail WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=0 ");

                    // Rows whose Amount converts to zero or less are skipped, so they never become
                    // detail lines.
                    foreach (DataGridViewRow ldrow1 in dgItems.Rows)
                    {
                        // The filter reads the cell by column name, but the insert reads cells by
                        // position: 5 item code, 0 description, 1 qty, 2 rate, 4 amount, 3 tax.
                        // Reordering the grid columns would shift the stored values.
                        if (CF.CurrencyValue(ldrow1.Cells["Amount"].Value) > 0)
                        {
                            // No InvoiceType column is written in this detail insert.
                            localSQLQuery = "INSERT INTO InvoiceDetail(InvoiceId,BranchId,ItemCode,Description,Qty,Rate,Amount,Tax) VALUES(" +
                              pInvoiceId.ToString() +
                              "," +
                              AppValues.BranchID.ToString() +
                              ",'" + CF.sqlStringOf(CF.stringOf(ldrow1.Cells[5].Value)) +
                              "','" +
                              CF.sqlStringOf(CF.stringOf(ldrow1.Cells[0].Value)) +
                              "'," +
                              CF.CurrencyValue(ldrow1.Cells[1].Value).ToString() +
                              "," +
                              CF.CurrencyValue(ldrow1.Cells[2].Value).ToString() +
                              "," +
                              CF.CurrencyValue(ldrow1.Cells[4].Value).ToString() +
                              "," +
                              CF.CurrencyValue(ldrow1.Cells[3].Value).ToString() +
                               ")";

                            // The first failed line stops the loop, and the whole invoice is
                            // rolled back below.
                            if (DataLayerObject.Execute(localSQLQuery) <= 0)
                            {
                                result = false;
                                break;
                            }
                        }

                    }
                }

                // The commit happens only when the header and every inserted line reported
                // affected rows.
                if (result == true)
                {
                    DataLayerObject.commitTran();
                }
                else
                {
                    DataLayerObject.rollbackTran();
                }
                // Disposal of the DataLayer happens after this return, when the using block exits.
                return (result);
            }


        }

        /// <summary>
        /// Inserts a GroupingMachines row when Id is zero or less, otherwise updates the row with
        /// that Id, and maps the affected row count to a RESULTS value.
        /// </summary>
        public RESULTS UpdateGroupingMachines(long Id, string BrandName, string pItemCode, string Type, string Star, string tonne, string ModelNo, string Outdoormodel, int Serial, ref System.Collections.Generic.Dictionary<string, object> ResultData)
        {
            // A fresh dictionary replaces whatever the caller passed in, so it stays empty unless
            // the save succeeds.
            ResultData = new System.Collections.Generic.Dictionary<string, object>();
            RESULTS result = RESULTS.NOERRORS;
            using (DataLayer DataLayerObject = new DataLayer(DBConnStr))
            {
                string localSQLQuery = "";

                if (Id <= 0)
                {
                    // Id is a value parameter, so a newly allocated id reaches the caller only
                    // through ResultData.
                    Id = DataLayerObject.getUniqueID("GroupingMachine");
                    // The tonne text goes through CurrencyValue and is stored as a number. Serial
                    // goes into HasSerial as an integer.
                    localSQLQuery = "Insert Into GroupingMachines(Id,Brand,ItemCode,Type,Star,Tonne,Model,OutDoorModel,HasSerial,Updated) Values ( " + Id.ToString() +
                         ",'" + CF.sqlStringOf(BrandName.ToString()) +
                         "','" + CF.sqlStringOf(pItemCode.ToString()) +
                         "','" + CF.sqlStringOf(Type.ToString()) +
                         "','" + CF.sqlStringOf(Star.ToString()) +
                         "'," + CF.CurrencyValue(tonne.ToString()).ToString() +
                         ",'" + CF.sqlStringOf(ModelNo.ToString()) +
                         "','" + CF.sqlStringOf(Outdoormodel.ToString()) +
                         "'," + Serial +
                         ",getdate())";
                }
                else
                {
                    // The update leaves HasSerial and Updated unchanged, so Serial affects only
                    // inserted rows.
                    localSQLQuery = "UPDATE GroupingMachines set Brand ='" + CF.sqlStringOf(BrandName.ToString()) +
                        "',ItemCode ='" + CF.sqlStringOf(pItemCode.ToString()) +
                        "',Type ='" + CF.sqlStringOf(Type.ToString()) +
                        "',Star ='" + CF.sqlStringOf(Star.ToString()) +
                        "',Tonne = " + CF.CurrencyValue(tonne.ToString()).ToString() +
                        ",Model ='" + CF.sqlStringOf(ModelNo.ToString()) +
                        "',OutDoorModel ='" + CF.sqlStringOf(Outdoormodel.ToString()) +
                        "' WHERE Id=" + Id.ToString();
                }

                // This single row count decides the result for both the insert and the update
                // path.
                int numRows = DataLayerObject.Execute(localSQLQuery);

                // A negative count maps to INSERTORUPDATEERROR. A count of zero maps to
                // CHANGEDBYOTHERUSER, for example when an update's Id matches no row.
                if (numRows < 0)
                {
                    DataLayerObject.rollbackTran();
                    result = RESULTS.INSERTORUPDATEERROR;
                }
                else if (numRows == 0)
                {
                    DataLayerObject.rollbackTran();
                    result = RESULTS.CHANGEDBYOTHERUSER;
                }

                // Only a positive row count commits and reports NOERRORS with the id used.
                if (numRows > 0)
                {
                    DataLayerObject.commitTran();
                    ResultData.Add("Id", Id);
                    result = RESULTS.NOERRORS;
                }
            }
            // When the save fails, the caller gets an error code and ResultData holds no "Id".
            return result;

        }
        /// <summary>
        /// Saves a spares invoice of type 2 or 3 with SGST/CGST/IGST line columns, a SpareInvoiceId
        /// and a ServiceCharges value. On success it also gives the customer a number if they lack
        /// one, and marks a linked job as With Tax.
        /// </summary>
        public bool updateCustomerInvoiceSparesOlder(ref long pInvoiceId, long pJobId, long pCustomerId, long pContractId, System.DateTime pInvDate, float pAmount, float pDiscount, float pTax, float pOthers, float pNetAmount, string pRef, ref System.Windows.Forms.DataGridView dgItems, int BillCompanyId, string pDeliveryAddress, ref string pDCNumber, ref string pInvoiceNumber, long SpareInvoiceId,string ServicesAmt)
        {
            String llQuery = "";
            // This DataLayer is not in a using block, so each exit path disposes it explicitly.
            DataLayer ldl = new DataLayer(DBConnStr);
            ldl.beginTran();
            // An empty DC number is filled from the "DeliveryChallan" sequence, and the caller
            // gets it back through the ref parameter.
            if (pDCNumber == "")
            {
                pDCNumber = ldl.getDynamicNumber("DeliveryChallan");
                if (pDCNumber == "")
                {
                    // The method shows the message and returns false before writing anything.
                    showMessageExclamation("Unable to generate DC Number..Configure Number Generation Settings.");
                    ldl.rollbackTran();
                    ldl.Dispose();
                    return false;
                }
            }
            // Type 2 applies when a job or contract is linked, and type 3 when neither is. For
            // example, pJobId=0 and pContractId=0 give 3, while pJobId=12 gives 2. The same value
            // filters the update, the detail delete and the detail inserts, so they stay
            // consistent.
            int lcInvFormat = 2;
            if (pJobId <= 0 && pContractId <= 0)
            {
                lcInvFormat = 3;
            }
            bool lbSuccess = true;
            // The update rewrites the date, totals, references, DC number, SpareInvoiceId and
            // ServiceCharges. It leaves CustomerId, JobId, ContractId and InvoiceNumber as stored.
            if (pInvoiceId > 0)
            {
                //Update Invoice
                llQuery = "UPDATE Invoice SET  Updated=getdate(),InvoiceDate = '" + CF.sqlDateOf((object) pInvDate)
                          + "',Amount=" + pAmount.ToString() +
                          ",Discount=" + pDiscount.ToString() +
                           ",Tax=" + pTax.ToString() +
                          ",Others=" + pOthers.ToString() +
                          ",NetAmount=" + pNetAmount.ToString() +
                          ",Ref1='" + CF.sqlStringOf(pRef) +
                          "',UpdateBy=" + AppValues.LoginId.ToString() +
                          ",Ref2=" + BillCompanyId.ToString() +
                          ",DeliveryAddress='" + CF.sqlStringOf(pDeliveryAddress) +
                          "',DCNumber='" + CF.sqlStringOf(pDCNumber) +
                          "',SpareInvoiceId = '" + SpareInvoiceId +
                          "',ServiceCharges = '" + CF.sqlStringOf(ServicesAmt) +
                          "' WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=" + lcInvFormat.ToString();
            }
            else
            {
                //Add Invoice
                pInvoiceId = CF.longOf(ldl.getUniqueID("Invoice"));

                // pInvoiceNumber is inserted exactly as passed, because this method generates no
                // invoice number. SpareInvoiceId and ServiceCharges are written as quoted text.
                llQuery =
                    "INSERT INTO Invoice (InvoiceId,InvoiceType,InvoiceDate,CustomerId,JobId,Amount,Discount,Tax,Others,NetAmount,Updated,UpdateBy" +
                    ",BranchId,Ref1,ContractId,Ref2,DeliveryAddress,DCNumber,InvoiceNumber,SpareInvoiceId,ServiceCharges) VALUES(" +
                    pInvoiceId.ToString() +
                    "," + lcInvFormat.ToString() + ",'" +
                    CF.sqlDateOf((object) pInvDate) + "'," +
                    pCustomerId.ToString() + "," +
                    pJobId.ToString() + "," +
                    pAmount.ToString() + "," +
                    pDiscount.ToString() + "," +
                    pTax.ToString() + "," +
                    pOthers.ToString() + "," +
                    pNetAmount.ToString() + "," +
                    "getdate()," +
                    AppValues.LoginId.ToString() + "," +
                    AppValues.BranchID.ToString() + ",'" +
                    CF.sqlStringOf(pRef) +
                    "'," + pContractId.ToString() +
                    "," + BillCompanyId.ToString() + ",'"
                    + CF.sqlStringOf(pDeliveryAddress) + "','" + CF.sqlStringOf(pDCNumber) + "','" + CF.sqlStringOf(pInvoiceNumber) + "','" + SpareInvoiceId + "','" +
                    CF.sqlStringOf(ServicesAmt) + "')";
            }

            // A header that affects no rows stops all later steps and leads to rollback.
            if ((ldl.Execute(llQuery) <= 0))
            {
                lbSuccess = false;
            }

            // Old lines for this id and type are removed before the current grid rows are
            // reinserted, so a save replaces the line set.
            if (lbSuccess == true)
            {
                //delete the previous invoice details
                ldl.Execute("DELETE FROM InvoiceDetail WHERE InvoiceId=" + pInvoiceId.ToString() +
                            " AND InvoiceType=" + lcInvFormat.ToString());
                bool lbsuccess1;
                //Add the Invoice No's
                foreach (System.Windows.Forms.DataGridViewRow ldrow1 in dgItems.Rows)
                {
                    // The flag is reset for each row, so a skipped row cannot carry the previous
                    // row's result forward.
                    lbsuccess1 = false;

                    // Only rows with a positive amount are saved. Cells are read by column name
                    // here, so the grid must have prodcode, product, qty, rate, amount, SGSTTax,
                    // CGSTTax, IGSTTax, Serials and, when enabled, unit.
                    if ((CF.CurrencyValue(ldrow1.Cells["amount"].Value) > 0))
                    {
                        //Insert Each Invoice Line
                        llQuery =
                            "INSERT INTO InvoiceDetail(InvoiceId,branchid,InvoiceType,ItemCode,Description,Qty,Rate,Amount,SGSTTax,CGSTTax,IGSTTax,unit) VALUES(" +
                            pInvoiceId.ToString() + ",0," + lcInvFormat.ToString() + ",'" +
                            CF.sqlStringOf(CF.stringOf(ldrow1.Cells["prodcode"].Value)) + "'" +
                            ",'" + CF.sqlStringOf(CF.stringOf(ldrow1.Cells["product"].Value)) + "'," +
                            CF.CurrencyValue(ldrow1.Cells["qty"].Value).ToString() + "," +
                            CF.CurrencyValue(ldrow1.Cells["rate"].Value).ToString() + "," +
                            CF.CurrencyValue(ldrow1.Cells["amount"].Value).ToString() + "," +
                            CF.CurrencyValue(ldrow1.Cells["SGSTTax"].Value).ToString() + "," +
                            CF.CurrencyValue(ldrow1.Cells["CGSTTax"].Value).ToString() + "," +
                            CF.CurrencyValue(ldrow1.Cells["IGSTTax"].Value).ToString();
                        // The unit column is always in the column list, so an empty string is
                        // supplied when units are off to keep the value count matching.
                        if (ClientConfiguration.ShowQuantityUnit)
                        {
                            llQuery = llQuery + ",'" + CF.sqlStringOf(CF.stringOf(ldrow1.Cells["unit"].Value)) + "'";
                        }
                        else
                        {
                            llQuery += ",''";
                        }
                        llQuery += ")";

                       // Material tracking for the row's product and serials runs before the
                       // detail insert, on the same DataLayer passed by reference, so its work
                       // shares this transaction.
                       lbsuccess1 = updateMaterialTrackSales(pCustomerId,
                            pInvoiceId,
                            CF.stringOf(ldrow1.Cells["prodcode"].Value),
                            CF.stringOf(ldrow1.Cells["Serials"].Value),
                            false,
                            ref ldl);

                        // The detail insert runs as the first operand, and its failure or a false
                        // tracking result ends the loop. Tracking for this row has already run, so
                        // it depends on the rollback below.
                        if ((ldl.Execute(llQuery) <= 0) || lbsuccess1 == false)
                        {
                            lbSuccess = false;
                            break;
                        }
                    }
                }
            }

            if (lbSuccess == true)
            {
                //Update the customer no for cusomer.
                string lcCustomerNo = "";
                // A customer without a number gets the next "CustomerNo" value. The row count of
                // this update is not checked, so it cannot trigger a rollback.
                if (isCustomerNo(pCustomerId) == false)
                {
                    lcCustomerNo = ldl.getDynamicNumber("CustomerNo");
                    string lcQuery = "Update Customer set CustomerNo='" + CF.sqlStringOf(lcCustomerNo.ToString()) +
                                     "' where Custcode=" + pCustomerId.ToString();
                    ldl.Execute(lcQuery);
                }

                //Update  ServiceTYPe in JObreg
                if (pJobId > 0)
                {
                    // This runs only when a job is linked, and its row count is ignored.
                    ldl.Execute(
                        "Update jobregister set ServiceType='With Tax' where jobid=" + pJobId
                            .ToString());
                }
                // The commit happens only after the header, all lines, tracking and the follow-up
                // updates have run in this transaction.
                ldl.commitTran();

            }
            else
            {
                // The rollback undoes the header and any lines or tracking written before the
                // failure.
                ldl.rollbackTran();
            }
            // The DataLayer is disposed before the reference is cleared.
            ldl.Dispose();
            ldl = null;
            // On failure the ref parameters can still hold the generated DC number and invoice id.
            return lbSuccess;
        }
        /// <summary>
        /// Saves a pro-forma style invoice of type 2, or type 4 when neither a job nor a contract
        /// is linked. It uses a single Tax column per line and performs no customer-number or job
        /// updates.
        /// </summary>
        public bool updateCustomerInvoiceSparesProInvoice(ref long pInvoiceId, long pJobId, long pCustomerId, long pCompanyId, long pContractId, System.DateTime pInvDate, float pAmount, float pDiscount, float pTax, float pOthers, float pNetAmount,  string pRef, ref System.Windows.Forms.DataGridView dgItems, int BillCompanyId, string pDeliveryAddress, ref string pDCNumber, ref string pInvoiceNumber)
        {
            String llQuery = "";
            DataLayer ldl = new DataLayer(DBConnStr);
            ldl.beginTran();
            // An empty DC number is generated here as in the other spares methods. Failure to
            // generate one aborts with a message before any write.
            if (pDCNumber == "")
            {
                pDCNumber = ldl.getDynamicNumber("DeliveryChallan");
                if (pDCNumber == "")
                {
                    showMessageExclamation("Unable to generate DC Number..Configure Number Generation Settings.");
                    ldl.rollbackTran();
                    ldl.Dispose();
                    return false;
                }

            }
            int lcInvFormat = 2;

            // For example, pJobId=0 and pContractId=0 give type 4. That keeps these records apart
            // from the type-3 rows written by the other spares methods.
            if (pJobId <= 0 && pContractId <= 0)
            {
                lcInvFormat = 4;
            }
            bool lbSuccess = true;
            // Unlike the other update paths, this one also rewrites CustomerId, so the invoice can
            // move to another customer. pInvoiceNumber is not changed on update.
            if (pInvoiceId > 0)
            {
                //Update Invoice
                llQuery = "UPDATE Invoice SET  Updated=getdate(),InvoiceDate = '" + CF.sqlDateOf((object)pInvDate) + "',Amount=" + pAmount.ToString() +
                    ",Discount=" + pDiscount.ToString() +
                    ",Tax=" + pTax.ToString() +
                    ",Others=" + pOthers.ToString() +
                    ",NetAmount=" + pNetAmount.ToString() +
                    ",Ref1='" + CF.sqlStringOf(pRef) +
                    "',UpdateBy=" + AppValues.LoginId.ToString() + ",Ref2=" + BillCompanyId.ToString() +
                    ",DeliveryAddress='" + CF.sqlStringOf(pDeliveryAddress) + "',DCNumber='" + CF.sqlStringOf(pDCNumber) + "',CustomerId='" +pCustomerId.ToString()+
                    "' WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=" + lcInvFormat.ToString();
            }
            else
            {
                //Add Invoice
                pInvoiceId = CF.longOf(ldl.getUniqueID("Invoice"));
                // New invoices take their number from the "ProInvoice" sequence, which replaces
                // whatever the caller passed. The caller receives it even if the save then rolls
                // back.
                pInvoiceNumber = ldl.getDynamicNumber("ProInvoice");
                llQuery = "INSERT INTO Invoice (InvoiceId,InvoiceType,InvoiceDate,CustomerId,JobId,Amount,Discount,Tax,Others,NetAmount,Updated,UpdateBy" +
                        ",BranchId,Ref1,ContractId,Ref2,DeliveryAddress,DCNumber,InvoiceNumber) VALUES(" +
                    pInvoiceId.ToString() + "," + lcInvFormat.ToString() + ",'" + CF.sqlDateOf((object)pInvDate) + "'," +
                    pCustomerId.ToString() + "," +
                    pJobId.ToString() + "," +
                    pAmount.ToString() + "," +
                    pDiscount.ToString() + "," +
                    pTax.ToString() + "," +
                    pOthers.ToString() + "," +
                    pNetAmount.ToString() + "," +
                    "getdate()," +
                    AppValues.LoginId.ToString() + "," +
                    AppValues.BranchID.ToString() + ",'" +
                    CF.sqlStringOf(pRef) +
                    "'," + pContractId.ToString() + "," + BillCompanyId.ToString() + ",'" + CF.sqlStringOf(pDeliveryAddress) + "','" + CF.sqlStringOf(pDCNumber) + "','" + CF.sqlStringOf(pInvoiceNumber) + "')";
            }

            // A header that affects no rows skips the detail steps and rolls back.
            if ((ldl.Execute(llQuery) <= 0))
            {
                lbSuccess = false;
            }

            // Existing lines of this id and type are deleted, and the positive-amount grid rows
            // are reinserted.
            if (lbSuccess == true)
            {
                //delete the previous invoice details
                ldl.Execute("DELETE FROM InvoiceDetail WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=" + lcInvFormat.ToString());
                bool lbsuccess1;
                //Add the Invoice No's
                foreach (System.Windows.Forms.DataGridViewRow ldrow1 in dgItems.Rows)
                {
                    lbsuccess1 = false;

                    // The same per-row rules as the other spares method apply, except that the
                    // grid needs a tax column instead of the three GST columns.
                    if ((CF.CurrencyValue(ldrow1.Cells["amount"].Value) > 0))
                    {
                        //Insert Each Invoice Line
                        llQuery = "INSERT INTO InvoiceDetail(InvoiceId,branchid,InvoiceType,ItemCode,Description,Qty,Rate,Amount,Tax,unit) VALUES(" +
                          pInvoiceId.ToString() + ",0," + lcInvFormat.ToString() + ",'" + CF.sqlStringOf(CF.stringOf(ldrow1.Cells["prodcode"].Value)) + "'" +
                          ",'" + CF.sqlStringOf(CF.stringOf(ldrow1.Cells["product"].Value)) + "'," +
                          CF.CurrencyValue(ldrow1.Cells["qty"].Value).ToString() + "," +
                          CF.CurrencyValue(ldrow1.Cells["rate"].Value).ToString() + "," +
                          CF.CurrencyValue(ldrow1.Cells["amount"].Value).ToString() + "," +
                          CF.CurrencyValue(ldrow1.Cells["tax"].Value).ToString();
                        // An empty unit is supplied when units are hidden, keeping the values
                        // aligned with the column list.
                        if (ClientConfiguration.ShowQuantityUnit)
                        {
                            llQuery = llQuery + ",'" + CF.sqlStringOf(CF.stringOf(ldrow1.Cells["unit"].Value)) + "'";
                        }
                        else
                        {
                            llQuery +=",''";
                        }
                        llQuery += ")";
                        // Tracking runs first on the shared DataLayer, so the rollback below
                        // covers it.
                        lbsuccess1 =
                            updateMaterialTrackSales(pCustomerId,
                            pInvoiceId,
                            CF.stringOf(ldrow1.Cells["prodcode"].Value),
                            CF.stringOf(ldrow1.Cells["Serials"].Value),
                            false,
                            ref ldl);

                        // Either a failed line insert or a false tracking result stops processing
                        // of the remaining rows.
                        if ((ldl.Execute(llQuery) <= 0) || lbsuccess1 == false)
                        {
                            lbSuccess = false;
                            break;
                        }


                    }

                }
            }
            // The outcome depends only on the header, the detail lines and tracking. No customer
            // or job records are touched here.
            if (lbSuccess == true)
            {
                ldl.commitTran();
            }
            else
            {
                ldl.rollbackTran();
            }
            // The DataLayer is released on this path as well as on the early DC-number exit.
            ldl.Dispose();
            ldl = null;
            return lbSuccess;
        }
        /// <summary>
        /// Saves a spares invoice of type 2, or type 3 without a job or contract. It uses a single
        /// Tax column per line, and new invoices get their number from the "SparesInvoice"
        /// sequence.
        /// </summary>
        public bool updateCustomerInvoiceSparesOld(ref long pInvoiceId, long pJobId, long pCustomerId, long pCompanyId, long pContractId, System.DateTime pInvDate, float pAmount, float pDiscount, float pTax, float pOthers, float pNetAmount, string pRef, ref System.Windows.Forms.DataGridView dgItems, int BillCompanyId, string pDeliveryAddress, ref string pDCNumber, ref string pInvoiceNumber)
        {
            String llQuery = "";
            DataLayer ldl = new DataLayer(DBConnStr);
            ldl.beginTran();
            // The DC number is generated only when the caller passes an empty one. The method
            // aborts with a message if no number can be produced.
            if (pDCNumber == "")
            {
                pDCNumber = ldl.getDynamicNumber("DeliveryChallan");
                if (pDCNumber == "")
                {
                    showMessageExclamation("Unable to generate DC Number..Configure Number Generation Settings.");
                    ldl.rollbackTran();
                    ldl.Dispose();
                    return false;
                }

            }
            int lcInvFormat = 2;

            // This uses the same type rule as the first spares method, so type-3 invoices saved by
            // either method share the same update and delete filters.
            if (pJobId <= 0 && pContractId <= 0)
            {
                lcInvFormat = 3;
            }
            bool lbSuccess = true;
            // The update keeps CustomerId, JobId, ContractId and InvoiceNumber unchanged, and
            // rewrites the date, totals, references, address and DC number.
            if (pInvoiceId > 0)
            {
                //Update Invoice
                llQuery = "UPDATE Invoice SET  Updated=getdate()" +
                    ",InvoiceDate = '" + CF.sqlDateOf((object)pInvDate) + "'" +
                    ",Amount=" + pAmount.ToString() +
                    ",Discount=" + pDiscount.ToString() +
                    ",Tax=" + pTax.ToString() +
                    ",Others=" + pOthers.ToString() +
                    ",NetAmount=" + pNetAmount.ToString() +
                    ",Ref1='" + CF.sqlStringOf(pRef) +
                    "',UpdateBy=" + AppValues.LoginId.ToString() + ",Ref2=" + BillCompanyId.ToString() +
                    ",DeliveryAddress='" + CF.sqlStringOf(pDeliveryAddress) +
                    "',DCNumber='" + CF.sqlStringOf(pDCNumber) +
                    "'" +
                    " WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=" + lcInvFormat.ToString();
            }
            else
            {
                //Add Invoice
                pInvoiceId = CF.longOf(ldl.getUniqueID("Invoice"));
                // The generated number overwrites pInvoiceNumber only for new invoices, and it is
                // returned through the ref parameter.
                pInvoiceNumber = ldl.getDynamicNumber("SparesInvoice");
                llQuery = "INSERT INTO Invoice (InvoiceId,InvoiceType,InvoiceDate,CustomerId,JobId,Amount,Discount,Tax,Others,NetAmount,Updated,UpdateBy" +
                        ",BranchId,Ref1,ContractId,Ref2,DeliveryAddress,DCNumber,InvoiceNumber) VALUES(" + pInvoiceId.ToString() + "," + lcInvFormat.ToString() + ",'" + CF.sqlDateOf((object)pInvDate) + "'," +
                    pCustomerId.ToString() + "," +
                    pJobId.ToString() + "," +
                    pAmount.ToString() + "," +
                    pDiscount.ToString() + "," +
                    pTax.ToString() + "," +
                    pOthers.ToString() + "," +
                    pNetAmount.ToString() + "," +
                    "getdate()," +
                    AppValues.LoginId.ToString() + "," +
                    AppValues.BranchID.ToString() + ",'" +
                    CF.sqlStringOf(pRef) +
                    "'," + pContractId.ToString() + "," + BillCompanyId.ToString() +
                    ",'" + CF.sqlStringOf(pDeliveryAddress) + "','" + CF.sqlStringOf(pDCNumber) + "','" + CF.sqlStringOf(pInvoiceNumber) +
                    "')";
            }

            // A header count of zero or less marks failure, so the detail steps are skipped.
            if ((ldl.Execute(llQuery) <= 0))
            {
                lbSuccess = false;
            }

            // The detail lines are replaced as a set: the old ones for this id and type are
            // deleted, then the qualifying grid rows are inserted.
            if (lbSuccess == true)
            {
                //delete the previous invoice details
                ldl.Execute("DELETE FROM InvoiceDetail WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=" + lcInvFormat.ToString());
                bool lbsuccess1;
                //Add the Invoice No's
                foreach (System.Windows.Forms.DataGridViewRow ldrow1 in dgItems.Rows)
                {
                    lbsuccess1 = false;

                    // Rows whose amount converts to zero or less are ignored, and every other
                    // value is read by column name.
                    if ((CF.CurrencyValue(ldrow1.Cells["amount"].Value) > 0))
                    {
                        //Insert Each Invoice Line
                        llQuery = "INSERT INTO InvoiceDetail(InvoiceId,branchid,InvoiceType,ItemCode,Description,Qty,Rate,Amount,Tax,unit) VALUES(" +
                          pInvoiceId.ToString() + ",0," + lcInvFormat.ToString() + ",'" + CF.sqlStringOf(CF.stringOf(ldrow1.Cells["prodcode"].Value)) + "'" +
                          ",'" + CF.sqlStringOf(CF.stringOf(ldrow1.Cells["product"].Value)) + "'," +
                          CF.CurrencyValue(ldrow1.Cells["qty"].Value).ToString() + "," +
                          CF.CurrencyValue(ldrow1.Cells["rate"].Value).ToString() + "," +
                          CF.CurrencyValue(ldrow1.Cells["amount"].Value).ToString() + "," +
                          CF.CurrencyValue(ldrow1.Cells["tax"].Value).ToString();
                        // The empty unit value keeps the insert's value count equal to its column
                        // list.
                        if (ClientConfiguration.ShowQuantityUnit)
                        {
                            llQuery = llQuery + ",'" + CF.sqlStringOf(CF.stringOf(ldrow1.Cells["unit"].Value)) + "'";
                        }
                        else
                        {
                            llQuery += ",''";
                        }
                        llQuery += ")";

                        // Material tracking for each saved line is written through the shared
                        // DataLayer within the same transaction.
                        lbsuccess1 = updateMaterialTrackSales(pCustomerId, 
                            pInvoiceId, 
                            CF.stringOf(ldrow1.Cells["prodcode"].Value),
                                CF.stringOf(ldrow1.Cells["Serials"].Value), 
                                false, 
                                ref ldl);

                        // The loop stops at the first failed insert or tracking call, and that
                        // failure leads to the rollback below.
                        if ((ldl.Execute(llQuery) <= 0) || lbsuccess1 == false)
                        {
                            lbSuccess = false;
                            break;
                        }
                    }
                }


            }
      


            // The commit or rollback covers the header, every line and the tracking written in
            // this call.
            if (lbSuccess == true)
            {
                ldl.commitTran();
            }
            else
            {
                ldl.rollbackTran();
            }
            // The DataLayer is disposed explicitly because it was not created in a using block.
            ldl.Dispose();
            ldl = null;
            return lbSuccess;
        }
    }
}
