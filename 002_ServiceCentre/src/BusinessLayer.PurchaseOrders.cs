/*
 * Saves purchase orders and customer invoices, each as a header row plus detail rows, inside one
 * DataLayer transaction per call. Every method follows the same path: begin a transaction, build
 * an UPDATE when an id is supplied or an INSERT with a newly issued id otherwise, then delete the
 * existing detail rows and insert one row per grid line whose Amount is above zero. Any header or
 * detail insert that reports zero or less stops the work and rolls everything back; otherwise the
 * transaction is committed. The invoice methods also update the linked job's ServiceType before
 * committing, and one of them also assigns a customer number.
 */
using System.Data.SqlClient;
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Xml.Serialization;

namespace ServiceCentre
{
	partial class BusinessLayer : IDisposable
	{
        /// <summary>
        /// Saves a purchase order with SGST, CGST and IGST totals and a quotation number, plus its
        /// grid lines. It returns true only when the header and every detail insert succeed and the
        /// transaction commits. The stored NetAmount comes from the NetTotal string, not from the
        /// NetAmount float.
        /// </summary>
        public bool updatePurchaseOrderNew(ref string pPurchaseOrderId, long pSupplierId, DateTime pPODate, float SubTotal, float SGSTTaxAmt, float CGSTTaxAmt, float IGSTTaxAmt,
            float Other, float NetAmount, string pRef, string pPayment, string pDelivery, string pNote, string pWarranty, string pFreight,
            string pOthers, string pShipAt, string pKindAttn, ref DataGridView dgItems, string QuotationNo, string NetTotal)
        {
            string lsSql = "";
            bool lbRetStatus;
            // The transaction opened below lives on this DataLayer, so commit or rollback must
            // happen before the using block disposes it.
            using (DataLayer myLayer = new DataLayer(DBConnStr))
            {
                myLayer.beginTran();
                lbRetStatus = true;

                // An empty id selects the INSERT branch and a non-empty id selects the UPDATE
                // branch. Null is not treated as empty here, so a null id goes to the UPDATE
                // branch.
                if (pPurchaseOrderId != "")
                {
                    // Created-by data is left unchanged; only Updated and UpdateBy are refreshed
                    // with the server time and the current login.
                    lsSql = "UPDATE PurchaseOrder SET  Updated=getdate(),SupplierId=" + pSupplierId.ToString() +
                     ",PurchaseOrderDate='" + CF.sqlDateOf(pPODate) +
                    "',Payment='" + CF.sqlStringOf(pPayment) +
                    "',Delivery='" + CF.sqlStringOf(pDelivery) +
                    "',ShipAddress='" + CF.sqlStringOf(pShipAt) +
                    "',KindAttn='" + CF.sqlStringOf(pKindAttn) +
                    "',Note='" + CF.sqlStringOf(pNote) +
                    "',Warranty='" + CF.sqlStringOf(pWarranty) +
                    "',Freight='" + CF.sqlStringOf(pFreight) +
                    "',Reference='" + CF.sqlStringOf(pOthers) +
                    "',Amount=" + CF.CurrencyString(SubTotal) +
                    ",SGSTTaxAmount=" + CF.CurrencyString(SGSTTaxAmt) +
                    ",CGSTTaxAmount=" + CF.CurrencyString(CGSTTaxAmt) +
                    ",IGSTTaxAmount=" + CF.CurrencyString(IGSTTaxAmt) +
                    ",Others=" + CF.CurrencyString(Other) +
                    ",NetAmount=" + CF.CurrencyString(NetTotal) + ",Ref1='" + CF.sqlStringOf(pRef) +
                    "',QuotationId='" + CF.sqlStringOf(QuotationNo) +
                    "',UpdateBy=" + AppValues.LoginId.ToString() + " WHERE PurchaseOrderId='" + CF.sqlStringOf(pPurchaseOrderId) + "'";
                }
                else
                {
                    // The new id is written back through the ref parameter before anything is
                    // executed. If the transaction later rolls back, the caller still holds this
                    // number, but no saved row carries it.
                    pPurchaseOrderId = CF.stringOf(myLayer.getDynamicNumber("PurchaseOrder"));
                    lsSql = "INSERT INTO PurchaseOrder (PurchaseOrderId,PurchaseOrderDate,SupplierId,Ref1,Payment,Delivery," +
                    "Note,Warranty,Freight,Reference,KindAttn,ShipAddress,QuotationId,Amount,SGSTTaxAmount,CGSTTaxAmount,IGSTTaxAmount,Others,NetAmount,Updated,UpdateBy) VALUES( '" +
                    pPurchaseOrderId.ToString() + "','" + CF.sqlDateOf(pPODate) + "'," + pSupplierId.ToString() + ",'" +
                    CF.sqlStringOf(pRef) + "','" + CF.sqlStringOf(pPayment) + "','" + CF.sqlStringOf(pDelivery) + "','" +
                    CF.sqlStringOf(pNote) + "','" + CF.sqlStringOf(pWarranty) + "','" +
                    CF.sqlStringOf(pFreight) + "','" + CF.sqlStringOf(pOthers) + "','" + CF.sqlStringOf(pKindAttn) + "','" + CF.sqlStringOf(pShipAt) + "','" +
                    CF.sqlStringOf(QuotationNo) + "'," + CF.CurrencyString(SubTotal) + "," + CF.CurrencyString(SGSTTaxAmt) + "," + CF.CurrencyString(CGSTTaxAmt) + "," + CF.CurrencyString(IGSTTaxAmt) + "," +
                    CF.CurrencyString(Other) + "," + CF.CurrencyString(NetTotal) + ",getdate()," + AppValues.LoginId.ToString() + ")";
                }

                // A result of zero or less counts as failure. For example, an UPDATE whose
                // PurchaseOrderId matches no row fails here, and the detail step is then skipped.
                if (myLayer.Execute(lsSql) <= 0)
                {
                    lbRetStatus = false;
                }
                if (lbRetStatus)
                {
                    // Detail rows are replaced, not merged: all existing lines for the order are
                    // deleted, then rebuilt from the grid. The delete's result is not checked,
                    // because a new order has no lines and deleting nothing is normal.
                    myLayer.Execute("DELETE FROM PurchaseOrderdetail WHERE PurchaseOrderId='" + CF.sqlStringOf(pPurchaseOrderId) + "'");
                    foreach (DataGridViewRow dgItem1 in dgItems.Rows)
                    {
                        // Grid rows whose Amount is zero or less are skipped. For example, with
                        // amounts 500, 0 and 250, only two detail rows are inserted, and the blank
                        // new-entry row of a grid is passed over the same way.
                        if (CF.CurrencyValue(dgItem1.Cells["Amount"].Value) > 0)
                        {
                            lsSql = "INSERT INTO PurchaseOrderdetail(PurchaseOrderId,MatCode,Description,Qty,Rate,SGSTTax,CGSTTax,IGSTTax,Amount,unit) VALUES( '" +
                               CF.sqlStringOf(pPurchaseOrderId) + "','" + CF.sqlStringOf(dgItem1.Cells["Matcode"].Value) + "','" +
                               CF.sqlStringOf(dgItem1.Cells["BrandName"].Value) + "'," + CF.CurrencyValue(dgItem1.Cells["Qty"].Value).ToString() + "," + CF.CurrencyValue(dgItem1.Cells["Rate"].Value).ToString() + ","+ CF.CurrencyValue(dgItem1.Cells["SGSTTax"].Value).ToString() + "," +
                               CF.CurrencyValue(dgItem1.Cells["CGSTTax"].Value).ToString() + "," +CF.CurrencyValue(dgItem1.Cells["IGSTTax"].Value).ToString() + "," +CF.CurrencyValue(dgItem1.Cells["Amount"].Value).ToString() + "" +
                               ",'" + CF.sqlStringOf(dgItem1.Cells["Unit"].Value).ToString() + "')";
                            // The first failed line insert ends the loop. The rollback below then
                            // also undoes the header change and the earlier delete, so the order
                            // keeps its previous lines.
                            if (myLayer.Execute(lsSql) <= 0)
                            {
                                lbRetStatus = false;
                                break;
                            }
                        }
                    }
                }
                // Commit happens only if the header and every qualifying line succeeded. Otherwise
                // the rollback leaves the tables as they were before the call.
                if (lbRetStatus)
                {
                    myLayer.commitTran();
                }
                else
                {
                    myLayer.rollbackTran();
                }
            }
            return lbRetStatus;
        }

        /// <summary>
        /// Saves a purchase order for a given company, with a discount and a subtotal. Text fields
        /// are stored in upper case, and new ids come from a per-company sequence. Unlike the first
        /// overload, NetAmount is written from the float parameter.
        /// </summary>
        public bool updatePurchaseOrderNew(ref string pPurchaseOrderId, long pSupplierId, DateTime pPODate, float SubTotal, float SGSTTaxAmt, float CGSTTaxAmt, float IGSTTaxAmt, float Discount,
            float Other, float NetAmount, string pRef, string pPayment, string pDelivery, string pNote, string pWarranty, string pFreight,
            string pOthers, string pShipAt, string pKindAttn, ref DataGridView dgItems, string QuotationNo, string NetTotal, int pCompany)
        {
            string lsSql = "";
            bool lbRetStatus;
            using (DataLayer myLayer = new DataLayer(DBConnStr))
            {
                myLayer.beginTran();
                lbRetStatus = true;

                if (pPurchaseOrderId != "")
                {
                    // ToUpper runs after each value has passed through CF.sqlStringOf, so the
                    // stored text is upper case. For example, "net 30 days" is saved as "NET 30
                    // DAYS".
                    lsSql = "UPDATE PurchaseOrder SET  Updated=getdate(),SupplierId=" + pSupplierId.ToString() +
                     ",PurchaseOrderDate='" + CF.sqlDateOf(pPODate) +
                    "',Payment='" + CF.sqlStringOf(pPayment).ToUpper() +
                    "',Delivery='" + CF.sqlStringOf(pDelivery).ToUpper() +
                    "',ShipAddress='" + CF.sqlStringOf(pShipAt).ToUpper() +
                    "',KindAttn='" + CF.sqlStringOf(pKindAttn).ToUpper() +
                    "',Note='" + CF.sqlStringOf(pNote).ToUpper() +
                    "',Warranty='" + CF.sqlStringOf(pWarranty).ToUpper() +
                    "',Freight='" + CF.sqlStringOf(pFreight).ToUpper() +
                    "',Reference='" + CF.sqlStringOf(pOthers).ToUpper() +
                    "',Subtotal=" + CF.CurrencyString(SubTotal) +
                    ",SGSTTaxAmount=" + CF.CurrencyString(SGSTTaxAmt) +
                    ",CGSTTaxAmount=" + CF.CurrencyString(CGSTTaxAmt) +
                    ",IGSTTaxAmount=" + CF.CurrencyString(IGSTTaxAmt) +
                    ",Discount=" + CF.CurrencyString(Discount) +
                    ",Others=" + CF.CurrencyString(Other) +
                    ",NetAmount=" + CF.CurrencyString(NetAmount) + ",Ref1='" + CF.sqlStringOf(pRef).ToUpper() +
                    "',CompanyId='" + CF.stringOf(pCompany).ToUpper() +
                    "',UpdateBy=" + AppValues.LoginId.ToString() + " WHERE PurchaseOrderId='" + CF.sqlStringOf(pPurchaseOrderId) + "'";
                }
                else
                {
                    // Company 2 draws its order number from its own sequence key, and every other
                    // company value uses the shared "PurchaseOrder" key. Two companies can
                    // therefore issue the same number independently.
                    if(pCompany == 2)
                        pPurchaseOrderId = CF.stringOf(myLayer.getDynamicNumber("PurchaseOrder Ozone"));
                    else
                        pPurchaseOrderId = CF.stringOf(myLayer.getDynamicNumber("PurchaseOrder"));
                    // CompanyId is written as quoted text made from the integer pCompany, and the
                    // UPDATE branch writes it the same way.
                    lsSql = "INSERT INTO PurchaseOrder (PurchaseOrderId,PurchaseOrderDate,SupplierId,Ref1,Payment,Delivery," +
                    "Note,Warranty,Freight,Reference,KindAttn,ShipAddress,Subtotal,SGSTTaxAmount,CGSTTaxAmount,IGSTTaxAmount,Discount,Others,NetAmount,CompanyId,Updated,UpdateBy) VALUES( '" +
                    pPurchaseOrderId.ToString() + "','" + CF.sqlDateOf(pPODate) + "'," + pSupplierId.ToString() + ",'" +
                    CF.sqlStringOf(pRef).ToUpper() + "','" + CF.sqlStringOf(pPayment).ToUpper() + "','" + CF.sqlStringOf(pDelivery).ToUpper() + "','" +
                    CF.sqlStringOf(pNote).ToUpper() + "','" + CF.sqlStringOf(pWarranty).ToUpper() + "','" +
                    CF.sqlStringOf(pFreight).ToUpper() + "','" + CF.sqlStringOf(pOthers).ToUpper() + "','" + CF.sqlStringOf(pKindAttn).ToUpper() + "','" + CF.sqlStringOf(pShipAt).ToUpper() + "'," +
                    CF.CurrencyString(SubTotal) + "," + CF.CurrencyString(SGSTTaxAmt) + "," + CF.CurrencyString(CGSTTaxAmt) + "," + CF.CurrencyString(IGSTTaxAmt) + "," + CF.CurrencyString(Discount) + "," +
                    CF.CurrencyString(Other) + "," + CF.CurrencyString(NetAmount) + ",'" + CF.stringOf(pCompany).ToUpper() + "',getdate()," + AppValues.LoginId.ToString() + ")";
                }

                if (myLayer.Execute(lsSql) <= 0)
                {
                    lbRetStatus = false;
                }
                if (lbRetStatus)
                {
                    myLayer.Execute("DELETE FROM PurchaseOrderdetail WHERE PurchaseOrderId='" + CF.sqlStringOf(pPurchaseOrderId) + "'");
                    // Line handling is the same as in the first overload: delete all lines, then
                    // insert each grid row with Amount above zero, and stop at the first insert
                    // that reports zero or less.
                    foreach (DataGridViewRow dgItem1 in dgItems.Rows)
                    {
                        if (CF.CurrencyValue(dgItem1.Cells["Amount"].Value) > 0)
                        {
                            lsSql = "INSERT INTO PurchaseOrderdetail(PurchaseOrderId,MatCode,Description,Qty,Rate,SGSTTax,CGSTTax,IGSTTax,Amount,unit) VALUES( '" +
                               CF.sqlStringOf(pPurchaseOrderId) + "','" + CF.sqlStringOf(dgItem1.Cells["Matcode"].Value) + "','" +
                               CF.sqlStringOf(dgItem1.Cells["BrandName"].Value) + "'," + CF.CurrencyValue(dgItem1.Cells["Qty"].Value).ToString() + "," + CF.CurrencyValue(dgItem1.Cells["Rate"].Value).ToString() + "," + CF.CurrencyValue(dgItem1.Cells["SGSTTax"].Value).ToString() + "," + CF.CurrencyValue(dgItem1.Cells["CGSTTax"].Value).ToString() + "," +
                               CF.CurrencyValue(dgItem1.Cells["IGSTTax"].Value).ToString() + "," + CF.CurrencyValue(dgItem1.Cells["Amount"].Value).ToString() + "" +
                               ",'" + CF.sqlStringOf(dgItem1.Cells["Unit"].Value).ToString() + "')";
                            if (myLayer.Execute(lsSql) <= 0)
                            {
                                lbRetStatus = false;
                                break;
                            }
                        }
                    }
                }
                if (lbRetStatus)
                {
                    myLayer.commitTran();
                }
                else
                {
                    myLayer.rollbackTran();
                }
            }
            return lbRetStatus;
        }

        /// <summary>
        /// Saves a purchase order header without any amount or tax totals. It uses a single Tax
        /// value per line and takes the description from a "Product" column, not from
        /// "Matcode"/"BrandName".
        /// </summary>
        public bool updatePurchaseOrder(ref string pPurchaseOrderId, long pSupplierId, DateTime pPODate, string pRef, string pPayment, string pDelivery, string pNote, string pWarranty, string pFreight, ref DataGridView dgItems)
        {
            string lsSql = "";
            bool lbRetStatus;
            using (DataLayer myLayer = new DataLayer(DBConnStr))
            {
                myLayer.beginTran();
                lbRetStatus = true;

                if (pPurchaseOrderId != "")
                {
                    // Only supplier, date, terms and reference are updated. Any totals stored by
                    // the other overloads are left as they are.
                    lsSql = "UPDATE PurchaseOrder SET  Updated=getdate(),SupplierId=" + pSupplierId.ToString() +
                     ",PurchaseOrderDate='" + CF.sqlDateOf(pPODate) +
                    "',Payment='" + CF.sqlStringOf(pPayment) +
                    "',Delivery='" + CF.sqlStringOf(pDelivery) +
                    "',Note='" + CF.sqlStringOf(pNote) +
                    "',Warranty='" + CF.sqlStringOf(pWarranty) +
                    "',Freight='" + CF.sqlStringOf(pFreight) +
                    "',Ref1='" + CF.sqlStringOf(pRef) +
                    "',UpdateBy=" + AppValues.LoginId.ToString() + " WHERE PurchaseOrderId='" + CF.sqlStringOf(pPurchaseOrderId) + "'";
                }
                else
                {
                    // The new id is issued from the shared "PurchaseOrder" sequence and returned
                    // through the ref parameter even if the save later rolls back.
                    pPurchaseOrderId = CF.stringOf(myLayer.getDynamicNumber("PurchaseOrder"));
                    lsSql = "INSERT INTO PurchaseOrder (PurchaseOrderId,PurchaseOrderDate,SupplierId,Ref1,Payment,Delivery," +
                    "Note,Warranty,Freight,Updated,UpdateBy) VALUES( '" +
                    pPurchaseOrderId.ToString() + "','" + CF.sqlDateOf(pPODate) + "'," + pSupplierId.ToString() + ",'" +
                    CF.sqlStringOf(pRef) + "','" + CF.sqlStringOf(pPayment) + "','" + CF.sqlStringOf(pDelivery) + "','" +
                    CF.sqlStringOf(pNote) + "','" + CF.sqlStringOf(pWarranty) + "','" +
                    CF.sqlStringOf(pFreight) + "',getdate()," + AppValues.LoginId.ToString() + ")";
                }

                if (myLayer.Execute(lsSql) <= 0)
                {
                    lbRetStatus = false;
                }
                if (lbRetStatus)
                {
                    myLayer.Execute("DELETE FROM PurchaseOrderdetail WHERE PurchaseOrderId='" + CF.sqlStringOf(pPurchaseOrderId) + "'");
                    foreach (DataGridViewRow dgItem1 in dgItems.Rows)
                    {
                        if (CF.CurrencyValue(dgItem1.Cells["Amount"].Value) > 0)
                        {
                            // The grid must have columns named Product, Qty, Rate, Tax, Amount and
                            // Unit; a missing column name causes an exception from the Cells
                            // lookup. No material code is stored for these lines.
                            lsSql = "INSERT INTO PurchaseOrderdetail(PurchaseOrderId,Description,Qty,Rate,Tax,Amount,unit) VALUES( '" +
                               CF.sqlStringOf(pPurchaseOrderId) + "','" + CF.sqlStringOf(dgItem1.Cells["Product"].Value) + "'," + CF.CurrencyValue(dgItem1.Cells["Qty"].Value).ToString() + "," + CF.CurrencyValue(dgItem1.Cells["Rate"].Value).ToString() + "," + CF.CurrencyValue(dgItem1.Cells["Tax"].Value).ToString() + "," + CF.CurrencyValue(dgItem1.Cells["Amount"].Value).ToString() + "" +
                               ",'" + CF.sqlStringOf(dgItem1.Cells["Unit"].Value).ToString() + "')";
                            if (myLayer.Execute(lsSql) <= 0)
                            {
                                lbRetStatus = false;
                                break;
                            }
                        }
                    }
                }
                if (lbRetStatus)
                {
                    myLayer.commitTran();
                }
                else
                {
                    myLayer.rollbackTran();
                }
            }
            return lbRetStatus;
        }

        /// <summary>
        /// Saves a customer invoice of InvoiceType 0 with a tax figure, then its lines. On success,
        /// it assigns a customer number if needed and marks the linked job as 'With Tax' in the
        /// same transaction. For a new invoice, both the invoice id and the ServiceInvoice number
        /// are returned through ref parameters.
        /// </summary>
        public bool updateCustomerInvoice(ref long pInvoiceId, long pJobId, long pCustomerId, long pContractId, DateTime pInvDate,
            float pAmount, float pDiscount, float pTax, float pOthers, float pNetAmount, string pRef, ref DataGridView dgItems, int BillCompanyId, string pDeliveryAddress, ref string ServiceInvoice)
        {
            string lsSql = "";
            bool lbRetStatus;
            using (DataLayer myLayer = new DataLayer(DBConnStr))
            {
                myLayer.beginTran();
                lbRetStatus = true;
                // A positive id means an existing invoice to update, and zero or a negative value
                // means create a new one.
                if (pInvoiceId > 0)
                {
                    // The amounts are written with float ToString, so their text form follows the
                    // current culture. ServicesInvoiceId is written as a quoted value passed
                    // through CF.longOf. The WHERE clause also requires InvoiceType=0, so an id
                    // belonging to another invoice type matches nothing and the save fails.
                    lsSql = "UPDATE Invoice SET  Updated=getdate(),InvoiceDate = '" +
                     CF.sqlDateOf(pInvDate) + "',Amount=" +
                     pAmount.ToString() + ",Discount=" + pDiscount.ToString() + ",Tax=" + pTax.ToString() + ",Others=" + pOthers.ToString() + ",NetAmount=" + pNetAmount.ToString() +
                     ",Ref1='" + CF.sqlStringOf(pRef) + "',UpdateBy=" + AppValues.LoginId.ToString() + ",Ref2=" + BillCompanyId.ToString() +
                     ",DeliveryAddress='" + CF.sqlStringOf(pDeliveryAddress) + "',ServicesInvoiceId='" + CF.longOf(ServiceInvoice) +
                     "' WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=0";
                }
                else
                {
                    // Two different counters are used: getUniqueID supplies the internal
                    // InvoiceId, and the "ServiceInvoice" dynamic number supplies the service
                    // invoice number that goes back to the caller.
                    pInvoiceId = CF.longOf(myLayer.getUniqueID("Invoice"));
                    ServiceInvoice = CF.stringOf(myLayer.getDynamicNumber("ServiceInvoice"));
                    // InvoiceType is fixed at 0, and BranchId comes from the current application
                    // branch. ServiceInvoice is inserted without quotes here, so it must be
                    // numeric text.
                    lsSql = "INSERT INTO Invoice (InvoiceId,InvoiceType,InvoiceDate,CustomerId,JobId,Amount,Discount,Tax,Others,NetAmount,Updated,UpdateBy,BranchId,Ref1,ContractId,Ref2,DeliveryAddress,ServicesInvoiceId) VALUES(" +
                        pInvoiceId.ToString() + ",0,'" + CF.sqlDateOf(pInvDate) + "'," + pCustomerId.ToString() + "," +
                        pJobId.ToString() + "," + pAmount.ToString() + "," + pDiscount.ToString() + "," + pTax.ToString() + "," + pOthers.ToString() +
                        "," + pNetAmount.ToString() + ",getdate()," + AppValues.LoginId.ToString() + "," + AppValues.BranchID.ToString() +
                        ",'" + CF.sqlStringOf(pRef) + "'," + pContractId.ToString() + "," + BillCompanyId.ToString() + ",'" + CF.sqlStringOf(pDeliveryAddress) + "'," + ServiceInvoice.ToString() + ")";
                }
                if (myLayer.Execute(lsSql) <= 0)
                {
                    lbRetStatus = false;
                }
                if (lbRetStatus)
                {
                    // Only lines of this invoice with InvoiceType 0 are deleted before the grid is
                    // re-inserted, and the delete's result is not checked.
                    myLayer.Execute("DELETE FROM InvoiceDetail WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=0 ");
                    foreach (DataGridViewRow dgItem1 in dgItems.Rows)
                    {
                        if (CF.CurrencyValue(dgItem1.Cells["Amount"].Value) > 0)
                        {
                            // Apart from Amount, cells are read by position: cell 5 is the item
                            // code, 0 the description, 1 the quantity, 2 the rate and 3 the tax.
                            // Reordering the grid's columns changes what is stored.
                            lsSql = "INSERT INTO InvoiceDetail(InvoiceId,BranchId,ItemCode,Description,Qty,Rate,Amount,Tax) VALUES(" +
                                pInvoiceId.ToString() + "," + AppValues.BranchID.ToString() + ",'" + CF.sqlStringOf(dgItem1.Cells[5].Value) + "','" + CF.sqlStringOf(dgItem1.Cells[0].Value) + "'," +
                                CF.CurrencyValue(dgItem1.Cells[1].Value).ToString() + "," + CF.CurrencyValue(dgItem1.Cells[2].Value).ToString() + "," +
                                CF.CurrencyValue(dgItem1.Cells["Amount"].Value).ToString() + "," + CF.CurrencyValue(dgItem1.Cells[3].Value).ToString() + ")";

                            if (myLayer.Execute(lsSql) <= 0)
                            {
                                lbRetStatus = false;
                                break;
                            }
                        }
                    }

                }
                // These follow-up updates run only after all lines succeed, and they share the
                // transaction, so a later rollback cannot leave them half applied.
                if (lbRetStatus)
                {
                    string customerno = "";
                    // When isCustomerNo returns false for this customer, a number from the
                    // "CustomerNo" sequence is written to the customer's CustomerNo. The result of
                    // that update is not checked and does not affect the return value.
                    if (!isCustomerNo(pCustomerId))
                    {
                        customerno = myLayer.getDynamicNumber("CustomerNo");
                        string lssql = "";
                        lssql = "Update Customer set CustomerNo='" + customerno.ToString() + "' where Custcode=" + pCustomerId.ToString();
                        myLayer.Execute(lssql);
                    }
                    // A job id of zero or less means the invoice has no job, so no jobregister row
                    // is touched.
                    if (pJobId > 0)
                    {
                        myLayer.Execute("Update jobregister set ServiceType='With Tax' where jobid=" + pJobId.ToString());
                    }
                    myLayer.commitTran();
                }
                else
                {
                    myLayer.rollbackTran();
                }
            }
            return lbRetStatus;
        }

        /// <summary>
        /// Saves an invoice without a tax column, using a service invoice number supplied by the
        /// caller instead of issuing one. On success it marks the job 'WithOut Tax'. Unlike
        /// updateCustomerInvoice, it never assigns a customer number.
        /// </summary>
        public bool updateCustomerInvoice1(ref long pInvoiceId, long pJobId, long pCustomerId, long pContractId, DateTime pInvDate,
           float pAmount, float pDiscount, float pOthers, float pNetAmount, string pRef, ref DataGridView dgItems, int BillCompanyId, string pDeliveryAddress, long ServiceInvoice)
        {
            string lsSql = "";
            bool lbRetStatus;
            using (DataLayer myLayer = new DataLayer(DBConnStr))
            {
                myLayer.beginTran();
                lbRetStatus = true;
                if (pInvoiceId > 0)
                {
                    // The update writes no Tax value, so any tax already stored on the invoice
                    // stays as it is.
                    lsSql = "UPDATE Invoice SET  Updated=getdate(),InvoiceDate = '" +
                     CF.sqlDateOf(pInvDate) + "',Amount=" +
                     pAmount.ToString() + ",Discount=" + pDiscount.ToString() + ",Others=" + pOthers.ToString() + ",NetAmount=" + pNetAmount.ToString() +
                     ",Ref1='" + CF.sqlStringOf(pRef) + "',UpdateBy=" + AppValues.LoginId.ToString() + ",Ref2=" + BillCompanyId.ToString() +
                     ",DeliveryAddress='" + CF.sqlStringOf(pDeliveryAddress) + "',ServicesInvoiceId='" + CF.longOf(ServiceInvoice) +
                     "' WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=0";
                }
                else
                {
                   // Only the internal invoice id is issued here and returned through the ref
                   // parameter. ServiceInvoice is used exactly as passed in.
                   pInvoiceId = CF.longOf(myLayer.getUniqueID("Invoice"));
                    lsSql = "INSERT INTO Invoice (InvoiceId,InvoiceType,InvoiceDate,CustomerId,JobId,Amount,Discount,Others,NetAmount,Updated,UpdateBy,BranchId,Ref1,ContractId,Ref2,DeliveryAddress,ServicesInvoiceId) VALUES(" +
                        pInvoiceId.ToString() + ",0,'" + CF.sqlDateOf(pInvDate) + "'," + pCustomerId.ToString() + "," +
                        pJobId.ToString() + "," + pAmount.ToString() + "," + pDiscount.ToString() + "," + pOthers.ToString() +
                        "," + pNetAmount.ToString() + ",getdate()," + AppValues.LoginId.ToString() + "," + AppValues.BranchID.ToString() +
                        ",'" + CF.sqlStringOf(pRef) + "'," + pContractId.ToString() + "," + BillCompanyId.ToString() + ",'" + CF.sqlStringOf(pDeliveryAddress) + "'," + ServiceInvoice.ToString() + ")";
                }
                if (myLayer.Execute(lsSql) <= 0)
                {
                    lbRetStatus = false;
                }
                if (lbRetStatus)
                {
                    myLayer.Execute("DELETE FROM InvoiceDetail WHERE InvoiceId=" + pInvoiceId.ToString() + " AND InvoiceType=0 ");
                    foreach (DataGridViewRow dgItem1 in dgItems.Rows)
                    {
                        if (CF.CurrencyValue(dgItem1.Cells["Amount"].Value) > 0)
                        {
                            // This grid is read mostly by column name (prodcode, Qty, Rate,
                            // Amount), but the description still comes from cell 0. No Tax value
                            // is written for these lines.
                            lsSql = "INSERT INTO InvoiceDetail(InvoiceId,BranchId,ItemCode,Description,Qty,Rate,Amount) VALUES(" +
                                pInvoiceId.ToString() + "," + AppValues.BranchID.ToString() + ",'" + CF.sqlStringOf(dgItem1.Cells["prodcode"].Value) + "','" + CF.sqlStringOf(dgItem1.Cells[0].Value) + "'," +
                                 CF.CurrencyValue(dgItem1.Cells["Qty"].Value).ToString() + "," + CF.CurrencyValue(dgItem1.Cells["Rate"].Value).ToString() + "," +
                                CF.CurrencyValue(dgItem1.Cells["Amount"].Value).ToString() + ")";

                            if (myLayer.Execute(lsSql) <= 0)
                            {
                                lbRetStatus = false;
                                break;
                            }
                        }
                    }

                }
                // The job update and the commit happen only when the header and all lines
                // succeeded; any failure rolls back every change made in this call.
                if (lbRetStatus)
                {
                    if (pJobId > 0)
                    {
                        // This is the counterpart of the 'With Tax' marking in
                        // updateCustomerInvoice. Whichever method saved the invoice last decides
                        // the job's ServiceType.
                        myLayer.Execute("Update jobregister set ServiceType='WithOut Tax' where jobid=" + pJobId.ToString());
                    }
                    myLayer.commitTran();
                }
                else
                {
                    myLayer.rollbackTran();
                }
            }
            // True means the whole transaction was committed. False means it was rolled back,
            // though a newly issued invoice id is still left in pInvoiceId.
            return lbRetStatus;
        }
    }

}
