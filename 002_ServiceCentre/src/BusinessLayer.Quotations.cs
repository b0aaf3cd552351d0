/*
 * Saves sales quotations and their line items, and reads or removes purchase order rows, through a
 * DataLayer object built from DBConnStr. Each save method begins a transaction, writes the
 * Quotation header, then deletes and re-inserts the child rows taken from DataGridView rows. Child
 * rows whose Amount does not convert to a positive value are skipped. The transaction is committed
 * only if every checked statement reported at least one affected row; otherwise it is rolled back
 * and false is returned. Values are concatenated into SQL text, with strings passed through
 * CF.sqlStringOf and dates through CF.sqlDateOf.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace ServiceCentre
	{
	partial class BusinessLayer : IDisposable
		{
		/// <summary>
		/// Saves a GST-style quotation with CGST, SGST and IGST amounts plus packing, freight,
		/// insurance and four optional charge slots. An empty pQuotationId means a new quotation,
		/// and the number assigned to it is handed back through the ref parameter. Each grid row
		/// with a positive Amount becomes one QuotationDetail row. Returns true only when the
		/// header and every inserted line were written.
		/// </summary>
		public bool updateQuotationNew( ref string pQuotationId, long pCustomerId, DateTime pQuotationDate, float pAmount, float pDiscount, float pTaxableAmount, float pCGSTTax , float pSGSTTax, float pIGSTTax ,float pOthers,
							float pNetAmount, float pPackingCharges, float pFreightCharges, float pInsurance, string pRef, DateTime pOrderDate, string pOpt1, string pOpt2, float pOpt1Value,
							float pOpt2Value, float pAdvance, ref DataGridView dgItems, string pPONumber, string pOpt3, string pOpt4, float pOpt1Rate, float pOpt3Rate, float pOpt4Rate,
							 float pOpt3Value, float pOpt4Value, string pPrice, string pFreight, string pPayment, string pDelivery, string pValidity, string pSubject
							, string pEmpName, string pContractNo , long Techid )
			{
			bool boolRetValue = false;
			string strSQL = "";
			// The using block disposes the DataLayer after the commit or rollback, even though the
			// return sits inside it.
			using(DataLayer DL = new DataLayer(DBConnStr))
				{
				// Every statement issued through DL below runs in this one transaction, so a
				// failed line insert also undoes the header write.
				DL.beginTran();
				boolRetValue = true;

				// Only the empty string takes the insert path; a null id is not equal to "" and
				// goes to the update branch.
				if(pQuotationId != "")
					{
					// Every column is overwritten, and Updated and UpdateBy are restamped with the
					// server time and AppValues.LoginId. The column mapping is not one-to-one by
					// name: pPrice is stored in Taxes and pFreight in Warranty, here and in the
					// insert below.
					strSQL = "UPDATE Quotation SET  Updated=getdate()," +
							"CustomerId=" + pCustomerId.ToString() + "," +
							"QuotationDate='" + CF.sqlDateOf(pQuotationDate) + "'," +
							"OrderDate='" + CF.sqlDateOf(pOrderDate) + "'," +
							"Amount=" + pAmount.ToString() + "," +
							"Discount=" + pDiscount.ToString() + "," +
							"TaxableAmount=" + pTaxableAmount.ToString() + "," +
							"CGSTTaxAmount=" + pCGSTTax.ToString() + "," +
							"SGSTTaxAmount=" + pSGSTTax.ToString() + "," +
							"IGSTTaxAmount=" + pIGSTTax.ToString() + "," +
							"Others=" + pOthers.ToString() + "," +
							"NetAmount=" + pNetAmount.ToString() + "," +
							"PackingCharges=" + pPackingCharges.ToString() + "," +
							"FreightCharges=" + pFreightCharges.ToString() + "," +
							"Insurance=" + pInsurance.ToString() + "," +
							"Opt1='" + CF.sqlStringOf(pOpt1) + "'," +
							"Opt2='" + CF.sqlStringOf(pOpt2) + "'," +
							"Opt1Value=" + pOpt1Value.ToString() + "," +
							"Opt2Value=" + pOpt2Value.ToString() + "," +
							"Advance=" + pAdvance.ToString() + "," +
							"Ref1='" + CF.sqlStringOf(pRef) + "'," +
							"UpdateBy=" + AppValues.LoginId.ToString() + "," +
							"PONumber='" + CF.sqlStringOf(pPONumber) + "'," +
							"Opt3='" + CF.sqlStringOf(pOpt3) + "'," +
							"Opt4='" + CF.sqlStringOf(pOpt4) + "'," +
							"Opt1Rate=" + pOpt1Rate.ToString() + "," +
							"Opt3Rate=" + pOpt3Rate.ToString() + "," +
							"Opt4Rate=" + pOpt4Rate.ToString() + "," +
							"Opt3Value=" + pOpt3Value.ToString() + "," +
							"Opt4Value=" + pOpt4Value.ToString() + "," +
							"Taxes='" + CF.sqlStringOf(pPrice) + "'," +
							"Payment='" + CF.sqlStringOf(pPayment) + "'," +
							"Validity='" + CF.sqlStringOf(pValidity) + "'," +
							"Warranty='" + CF.sqlStringOf(pFreight) + "'," +
							"Delivery='" + CF.sqlStringOf(pDelivery) + "'," +
							"Subjects='" + CF.sqlStringOf(pSubject) + "'," +
							"EmpName='" + CF.sqlStringOf(pEmpName) + "'," +
							"EmpContNo='" + CF.sqlStringOf(pContractNo) + "'," +
							"TechId=" + CF.intOf(Techid) +
							" WHERE QuotationId='" + CF.sqlStringOf(pQuotationId) + "'";

					}
				else
					{
					// The new key comes from DL.getDynamicNumber("Quotation") on the same
					// DataLayer and is written back to the caller's variable before the insert
					// runs.
					pQuotationId = CF.stringOf(DL.getDynamicNumber("Quotation"));

					// The column list puts SGSTTaxAmount before CGSTTaxAmount, and the VALUES list
					// follows that same order (pSGSTTax, then pCGSTTax).
					strSQL = "INSERT INTO Quotation (QuotationId,QuotationDate,CustomerId,Ref1,Amount,Discount,TaxableAmount," +
							"SGSTTaxAmount,CGSTTaxAmount,IGSTTaxAmount,Others,NetAmount,PackingCharges," +
							"FreightCharges,Insurance,Updated,UpdateBy,OrderDate,Opt1,Opt2,Opt1Value,Opt2Value," +
							"Advance,PONumber,Opt3,Opt4,Opt1Rate,Opt3Rate,Opt4Rate,Opt3Value,Opt4Value,Taxes,Warranty,Payment,Delivery,Validity," +
							"Subjects,EmpName,EmpContNo,TechId) " +
							"VALUES( '" + pQuotationId.ToString() + "','" + CF.sqlDateOf(pQuotationDate) + "'," +
							pCustomerId.ToString() + ",'" + CF.sqlStringOf(pRef) + "'," +
							pAmount.ToString() + "," + pDiscount.ToString() + "," + pTaxableAmount.ToString() + "," +
							 pSGSTTax.ToString() + "," + pCGSTTax.ToString() + "," + pIGSTTax.ToString() + "," + pOthers.ToString() + "," + pNetAmount.ToString() + "," +
							pPackingCharges.ToString() + "," + pFreightCharges.ToString() + "," + pInsurance.ToString() + ",getdate()," + AppValues.LoginId.ToString() + ",'" +
							CF.sqlDateOf(pOrderDate) + "','" + CF.sqlStringOf(pOpt1) + "','" + CF.sqlStringOf(pOpt2) + "'," + pOpt1Value.ToString() +
							"," + pOpt2Value.ToString() + "," + pAdvance.ToString() + ",'" +
							CF.sqlStringOf(pPONumber) + "','" + CF.sqlStringOf(pOpt3) + "','" + CF.sqlStringOf(pOpt4) + "'," +
							pOpt1Rate.ToString() + "," + pOpt3Rate.ToString() + "," + pOpt4Rate.ToString() + "," +
							pOpt3Value.ToString() + "," + pOpt4Value.ToString() + ",'" +  CF.sqlStringOf(pPrice) + "','" +  CF.sqlStringOf(pFreight) + "','" +  CF.sqlStringOf(pPayment) + "','" +
							CF.sqlStringOf(pDelivery) + "','"+ CF.sqlStringOf(pValidity) + "','" +CF.sqlStringOf(pSubject) + "','"+
							  CF.sqlStringOf(pEmpName) + "','" + CF.sqlStringOf(pContractNo) + "', "+ CF.intOf(Techid) + ")";
					}

				// A count of zero, for example an update whose QuotationId matches no row, counts
				// as failure. The detail step is then skipped and the transaction is rolled back.
				if(DL.Execute(strSQL) <= 0)
					{
					boolRetValue = false;
					}

				if(boolRetValue)
					{
					// Lines are replaced wholesale rather than matched. The row count of this
					// delete is not checked, because a new quotation or one without lines has
					// nothing to remove.
					DL.Execute("DELETE FROM QuotationDetail WHERE QuotationId='" + CF.sqlStringOf(pQuotationId) + "'");
					foreach(DataGridViewRow dr in dgItems.Rows)
						{
						// Blank or non-positive Amount cells are skipped. For example, a row with
						// Qty 2, Rate 0 and Amount 0 is not saved.
						if(CF.CurrencyValue(dr.Cells["Amount"].Value) > 0)
							{
							strSQL = "INSERT INTO QuotationDetail(QuotationId,Product,Description,matcode,HSNCode,Qty,Rate,Discount,TaxableValue,Tax,ServTax,IGSTTax,Amount,unit) VALUES( '" +
								CF.sqlStringOf(pQuotationId) + "','" +CF.sqlStringOf(dr.Cells["Product"].Value) + "','" + CF.sqlStringOf(dr.Cells["Description"].Value) + "','" + CF.sqlStringOf(dr.Cells["MatCode"].Value) + "','" + CF.sqlStringOf(dr.Cells["HSNCode"].Value) + "'," +
								CF.CurrencyValue(dr.Cells["Qty"].Value).ToString() + "," + CF.CurrencyValue(dr.Cells["Rate"].Value).ToString() + "," +
								CF.CurrencyValue(dr.Cells["Discount"].Value).ToString() + "," + CF.CurrencyValue(dr.Cells["TaxableValue"].Value).ToString() + "," + CF.CurrencyValue(dr.Cells["Tax"].Value).ToString() + "," + CF.CurrencyValue(dr.Cells["ServTax"].Value).ToString() + "," +
								 CF.CurrencyValue(dr.Cells["IGSTTax"].Value).ToString() + "," + 
								CF.CurrencyValue(dr.Cells["Amount"].Value).ToString() + ",'" + CF.sqlStringOf(dr.Cells["Unit"].Value).ToString() + "')";

							// The first insert that affects no rows stops the loop, and the
							// rollback below also discards the header and any lines already
							// inserted.
							if(DL.Execute(strSQL) <= 0)
								{
								boolRetValue = false;
								break;
								}
							}
						}
					}

				// Commit and rollback both go through DL, and both happen before DL is disposed by
				// the using block.
				if(boolRetValue)
					DL.commitTran();
				else
					DL.rollbackTran();
				return boolRetValue;
				}

			}
		/// <summary>
		/// Same flow as updateQuotationNew for service quotations. It adds delivery charge, mode of
		/// delivery, price, remarks and special-note text, and uses a different set of line
		/// columns. The assigned quotation number is returned through pQuotationId when the id
		/// passed in is empty.
		/// </summary>
		public bool updateQuotationService(ref string pQuotationId, long pCustomerId, DateTime pQuotationDate, float pAmount, float pDiscount, float pTaxableAmount, float pSGSTTax, float pCGSTTax, float pIGSTTax, float pOthers, float pNetAmount,
					 float DeliveryCharge,  float pFreightCharges, string pRef, DateTime pOrderDate, float pAdvance, ref DataGridView dgItems, string pPONumber, 
					 string pPrice, string pModeofDelivery, string pPayment, string pDelivery, string pValidity, string Taxes, string Remarks, string SpecialNote, string pSubject, 
					 string pEmpName, string pContractNo, long Techid , long AppId)
			{
			bool boolRetValue = false;
			string strSQL = "";
			using(DataLayer DL = new DataLayer(DBConnStr))
				{
				DL.beginTran();
				boolRetValue = true;

				if(pQuotationId != "")
					{
					// The Remarks argument is stored in the column named ReamrksNote, and the same
					// name is used in the insert.
					strSQL = "UPDATE Quotation SET  Updated=getdate()," +
							"CustomerId=" + pCustomerId.ToString() + "," +
							"QuotationDate='" + CF.sqlDateOf(pQuotationDate) + "'," +
							"OrderDate='" + CF.sqlDateOf(pOrderDate) + "'," +
							"Amount=" + pAmount.ToString() + "," +
							"Discount=" + pDiscount.ToString() + "," +
							"TaxableAmount=" + pTaxableAmount.ToString() + "," +
							"SGSTTaxAmount=" + pSGSTTax.ToString() + "," +
							"Others=" + pOthers.ToString() + "," +
							"NetAmount=" + pNetAmount.ToString() + "," +
							"DeliveryCharge=" + DeliveryCharge.ToString() + "," +
							"FreightCharges=" + pFreightCharges.ToString() + "," +
							"Advance=" + pAdvance.ToString() + "," +
							"Ref1='" + CF.sqlStringOf(pRef) + "'," +
							"UpdateBy=" + AppValues.LoginId.ToString() + "," +
							"PONumber='" + CF.sqlStringOf(pPONumber) + "'," +
							"Prices='" + CF.sqlStringOf(pPrice) + "'," +
							"ModeofDelivery='" + CF.sqlStringOf(pModeofDelivery) + "'," +
							"Payment='" + CF.sqlStringOf(pPayment) + "'," +
							"Delivery='" + CF.sqlStringOf(pDelivery) + "'," +
							"Validity='" + CF.sqlStringOf(pValidity) + "'," +
							"Taxes='" + CF.sqlStringOf(Taxes) + "'," +
							"ReamrksNote='" + CF.sqlStringOf(Remarks) + "'," +
							"SpecialNote='" + CF.sqlStringOf(SpecialNote) + "'," +
							"Subjects='" + CF.sqlStringOf(pSubject) + "'," +
							"EmpName='" + CF.sqlStringOf(pEmpName) + "'," +
							"EmpContNo='" + CF.sqlStringOf(pContractNo) + "'," +
							 "TechId=" + CF.intOf(Techid) +
							" WHERE QuotationId='" + CF.sqlStringOf(pQuotationId) + "'";

					}
				else
					{
					// Same numbering as the GST variant: a fresh value from
					// getDynamicNumber("Quotation") replaces the empty id.
					pQuotationId = CF.stringOf(DL.getDynamicNumber("Quotation"));

					// The column and value lists must stay in step by position. For example,
					// DeliveryCharge is the tenth column, and the tenth value is
					// DeliveryCharge.ToString().
					strSQL = "INSERT INTO Quotation (QuotationId,QuotationDate,CustomerId,Ref1,Amount,Discount," +
							"SGSTTaxAmount,Others,NetAmount,DeliveryCharge," +
							"FreightCharges,Updated,UpdateBy,OrderDate,Advance,PONumber,Prices,ModeofDelivery,Payment,Delivery,Validity,Taxes,ReamrksNote,SpecialNote," +
							"Subjects,EmpName,EmpContNo,TechId) " +
							"VALUES( '" + pQuotationId.ToString() + "','" + CF.sqlDateOf(pQuotationDate) + "'," +
							pCustomerId.ToString() + ",'" + CF.sqlStringOf(pRef) + "'," +
							pAmount.ToString() + "," + pDiscount.ToString() + "," + 
							 pSGSTTax.ToString() + "," +
							 pOthers.ToString() + "," + pNetAmount.ToString() + "," + DeliveryCharge.ToString() + "," +
							pFreightCharges.ToString() + ",getdate()," + AppValues.LoginId.ToString() + ",'" +
						    CF.sqlDateOf(pOrderDate) + "'," +   pAdvance.ToString() + ",'" +  CF.sqlStringOf(pPONumber) + "','" +
							 CF.sqlStringOf(pPrice) + "','" +  CF.sqlStringOf(pModeofDelivery) + "','" +  CF.sqlStringOf(pPayment) + "','" +  CF.sqlStringOf(pDelivery) + "','"+
							 CF.sqlStringOf(pValidity) + "','"+ CF.sqlStringOf(Taxes) + "','"+  CF.sqlStringOf(Remarks) + "','"+
							 CF.sqlStringOf(SpecialNote) + "','" + CF.sqlStringOf(pSubject) + "','"+
							 CF.sqlStringOf(pEmpName) + "','" + CF.sqlStringOf(pContractNo) + "', "+ CF.intOf(Techid) + ")";
					}

				if(DL.Execute(strSQL) <= 0)
					{
					boolRetValue = false;
					}

				if(boolRetValue)
					{
					// Existing lines for this quotation are cleared before the grid is reinserted,
					// within the same transaction.
					DL.Execute("DELETE FROM QuotationDetail WHERE QuotationId='" + CF.sqlStringOf(pQuotationId) + "'");
					foreach(DataGridViewRow dr in dgItems.Rows)
						{
						if(CF.CurrencyValue(dr.Cells["Amount"].Value) > 0)
							{
							// For service lines, the grid's Product cell goes into the Description
							// column and its PatternDesc cell into Subdescription.
							strSQL = "INSERT INTO QuotationDetail(QuotationId,Description,Subdescription,matcode,HSNCode,Qty,Rate,Discount,Tax,Amount,unit) VALUES( '" +
	
								CF.sqlStringOf(pQuotationId) + "','" + CF.sqlStringOf(dr.Cells["Product"].Value) + "','" +
								CF.sqlStringOf(dr.Cells["PatternDesc"].Value) + "','" + 
								CF.sqlStringOf(dr.Cells["MatCode"].Value) + "','" + CF.sqlStringOf(dr.Cells["HSNCode"].Value) + "'," +
								CF.CurrencyValue(dr.Cells["Qty"].Value).ToString() + "," + CF.CurrencyValue(dr.Cells["Rate"].Value).ToString() + "," +
								CF.CurrencyValue(dr.Cells["Discount"].Value).ToString() + "," + CF.CurrencyValue(dr.Cells["Tax"].Value).ToString() + "," +
								CF.CurrencyValue(dr.Cells["Amount"].Value).ToString() +",'" + CF.sqlStringOf(dr.Cells["Unit"].Value).ToString() +  "')";

							// A zero count aborts the loop and leads to a rollback of the whole
							// save.
							if(DL.Execute(strSQL) <= 0)
								{
								boolRetValue = false;
								break;
								}
							}
						}
					}

				if(boolRetValue)
					DL.commitTran();
				else
					DL.rollbackTran();
				return boolRetValue;
				}

			}
		/// <summary>
		/// Saves a quotation with brand-named item lines and a second grid of installation lines.
		/// It decides between insert and update through BL.CheckQuotaionId, not by testing for an
		/// empty id. Item lines go to QuotationDetail and installation lines to QuotationMac, all
		/// in one transaction.
		/// </summary>
		public bool updateQuotationsWithMake(ref string pQuotationId, long pCustomerId, DateTime pQuotationDate, float pAmount, float pDiscount, float pTax, float pOthers, float pNetAmount,
				string pRef, DateTime pOrderDate, string pOpt1, string pOpt2, float pOpt1Value, float pOpt2Value, float pAdvance, ref DataGridView dgItems, string pPONumber, 
				string pOpt3, string pOpt4, float pOpt1Rate, float pOpt3Rate, float pOpt4Rate, float pOpt3Value, float pOpt4Value,ref DataGridView dgInstItem)
			{
			bool boolRetValue = false;
			string strSQL = "";
			using(DataLayer DL = new DataLayer(DBConnStr))
				{
				DL.beginTran();
				boolRetValue = true;
				// The existence check runs through a second BusinessLayer instance, which is
				// disposed when this block ends.
				using(BusinessLayer BL = new BusinessLayer())
					{
					// When the check returns false, whatever id the caller passed is replaced by a
					// newly drawn number, and the caller sees that number afterwards.
					if(!BL.CheckQuotaionId(pQuotationId))
						{
						pQuotationId = CF.stringOf(DL.getDynamicNumber("Quotation"));

						// The insert writes a smaller header than the other savers: no tax
						// breakdown, packing, freight or insurance columns.
						strSQL = "INSERT INTO Quotation (QuotationId,QuotationDate,CustomerId,Ref1,Discount,Others,Amount,NetAmount,Updated,UpdateBy,OrderDate," +
							"Opt1,Opt2,Opt1Value,Opt2Value,Advance,PONumber,Opt3,Opt4,Opt1Rate,Opt3Rate,Opt4Rate,Opt3Value,Opt4Value) " +
							"VALUES( '" + pQuotationId.ToString() + "','" + CF.sqlDateOf(pQuotationDate) + "'," +
							pCustomerId.ToString() + ",'" + CF.sqlStringOf(pRef) + "'," +
							 pDiscount.ToString() + "," + pOthers.ToString() + "," + pAmount.ToString()
							+ "," + pNetAmount.ToString() + ",getdate()," + AppValues.LoginId.ToString() + ",'" +
							CF.sqlDateOf(pOrderDate) + "','" + CF.sqlStringOf(pOpt1) + "','" + CF.sqlStringOf(pOpt2) + "'," + pOpt1Value.ToString() +
							"," + pOpt2Value.ToString() + "," + pAdvance.ToString() + ",'" +
							CF.sqlStringOf(pPONumber) + "','" + CF.sqlStringOf(pOpt3) + "','" + CF.sqlStringOf(pOpt4) + "'," +
							pOpt1Rate.ToString() + "," + pOpt3Rate.ToString() + "," + pOpt4Rate.ToString() + "," +
							pOpt3Value.ToString() + "," + pOpt4Value.ToString() + ")";
						}
					else
						{
						strSQL = "UPDATE Quotation SET  Updated=getdate()," +
								"CustomerId=" + pCustomerId.ToString() + "," +
								"QuotationDate='" + CF.sqlDateOf(pQuotationDate) + "'," +
								"OrderDate='" + CF.sqlDateOf(pOrderDate) + "'," +
								"Amount=" + pAmount.ToString() + "," +
								"Discount=" + pDiscount.ToString() + "," +
								"Opt1='" + CF.sqlStringOf(pOpt1) + "'," +
								"Opt2='" + CF.sqlStringOf(pOpt2) + "'," +
								"Opt1Value=" + pOpt1Value.ToString() + "," +
								"Opt2Value=" + pOpt2Value.ToString() + "," +
								"Advance=" + pAdvance.ToString() + "," +
								"Tax=" + pTax.ToString() + "," +
								"Others=" + pOthers.ToString() + "," +
								"NetAmount=" + pNetAmount.ToString() + "," +
								"Ref1='" + CF.sqlStringOf(pRef) + "'," +
								"UpdateBy=" + AppValues.LoginId.ToString() + "," +

								"PONumber='" + CF.sqlStringOf(pPONumber) + "'," +
								"Opt3='" + CF.sqlStringOf(pOpt3) + "'," +
								"Opt4='" + CF.sqlStringOf(pOpt4) + "'," +
								"Opt1Rate=" + pOpt1Rate.ToString() + "," +
								"Opt3Rate=" + pOpt3Rate.ToString() + "," +
								"Opt4Rate=" + pOpt4Rate.ToString() + "," +
								"Opt3Value=" + pOpt3Value.ToString() + "," +
								"Opt4Value=" + pOpt4Value.ToString() +
								" WHERE QuotationId='" + CF.sqlStringOf(pQuotationId) + "'";
						}
					}

				// As in the other savers, a header write that affects no rows skips both child
				// loops and ends in a rollback.
				if(DL.Execute(strSQL) <= 0)
					{
					boolRetValue = false;
					}

				if(boolRetValue)
					{
					DL.Execute("DELETE FROM QuotationDetail WHERE QuotationId='" + CF.sqlStringOf(pQuotationId) + "'");
					foreach(DataGridViewRow dr in dgItems.Rows)
						{
						if(CF.CurrencyValue(dr.Cells["Amount"].Value) > 0)
							{
							// Each item line stores the BrandName cell and puts the Product cell
							// into Description.
							strSQL = "INSERT INTO QuotationDetail(QuotationId,BrandName,Description,Qty,Rate,Tax,Amount,unit) VALUES( '" +
								CF.sqlStringOf(pQuotationId) + "','" + CF.sqlStringOf(dr.Cells["BrandName"].Value) + "','" +
								CF.sqlStringOf(dr.Cells["Product"].Value) + "'," +
								CF.CurrencyValue(dr.Cells["Qty"].Value).ToString() + "," + CF.CurrencyValue(dr.Cells["Rate"].Value).ToString() + "," +
								CF.CurrencyValue(dr.Cells["Tax"].Value).ToString() + "," +
								CF.CurrencyValue(dr.Cells["Amount"].Value).ToString() +",'" + CF.sqlStringOf(dr.Cells["Unit"].Value).ToString() +  "')";

							if(DL.Execute(strSQL) <= 0)
								{
								boolRetValue = false;
								break;
								}
							}
						}
					using(BusinessLayer BL = new BusinessLayer())
						{
						// Installation lines are replaced the same way as item lines, keyed by the
						// same QuotationId. This block runs even after a failed item insert has
						// set boolRetValue to false, but the rollback below still undoes it.
						DL.Execute("DELETE FROM QuotationMac WHERE QuotationId='" + CF.sqlStringOf(pQuotationId) + "'");
						// Each installation row also repeats the header's CustomerId and
						// QuotationDate.
						foreach(DataGridViewRow dr in dgInstItem.Rows)
							{
							if(CF.CurrencyValue(dr.Cells["Amount"].Value) > 0)
								{
								// CustomerId is written inside quotes here, so it reaches the
								// database as a string literal.
								strSQL = "INSERT INTO QuotationMac(QuotationId,CustomerId,QuotationDate,Installation,UOM,Qty,Rate,Amount) VALUES( '" +
									CF.sqlStringOf(pQuotationId) + "','" + pCustomerId.ToString() + "','" + CF.sqlDateOf(pQuotationDate) + "','" +
									CF.sqlStringOf(dr.Cells["Installation"].Value) + "','" + CF.sqlStringOf(dr.Cells["UOM"].Value) + "'," +
									CF.CurrencyValue(dr.Cells["Qty"].Value).ToString() + "," + CF.CurrencyValue(dr.Cells["Rate"].Value).ToString() + "," +
									CF.CurrencyValue(dr.Cells["Amount"].Value).ToString() + ")";

								if(DL.Execute(strSQL) <= 0)
									{
									boolRetValue = false;
									break;
									}
								}
							}
						}
					}

				if(boolRetValue)
					DL.commitTran();
				else
					DL.rollbackTran();
				return boolRetValue;
				}

			}
		/// <summary>
		/// Inserts installation lines only, with no Quotation header row. A new number is always
		/// drawn, whatever id is passed in, and returned through pQuotationId. If no row has a
		/// positive Amount, nothing is inserted, the empty transaction is committed, and true is
		/// returned.
		/// </summary>
		public bool updateQuotationMac(ref string pQuotationId, long pCustomerId, DateTime pQuotationDate, ref DataGridView dgInstItem)
			{
			bool boolRetValue = false;
			string strSQL = "";
			using(DataLayer DL = new DataLayer(DBConnStr))
				{
				DL.beginTran();
				boolRetValue = true;
				// The incoming pQuotationId value is overwritten before any row is written.
				pQuotationId = CF.stringOf(DL.getDynamicNumber("Quotation"));
				foreach(DataGridViewRow dr in dgInstItem.Rows)
					{
					if(CF.CurrencyValue(dr.Cells["Amount"].Value) > 0)
						{
						strSQL = "INSERT INTO QuotationMac(QuotationId,CustomerId,QuotationDate,Installation,UOM,Qty,Rate,Amount) VALUES( '" +
							pQuotationId.ToString() + "','" + pCustomerId.ToString() + "','" + CF.sqlDateOf(pQuotationDate) + "','" +
							CF.sqlStringOf(dr.Cells["Installation"].Value) + "','" + CF.sqlStringOf(dr.Cells["UOM"].Value) + "'," +
							CF.CurrencyValue(dr.Cells["Qty"].Value).ToString() + "," + CF.CurrencyValue(dr.Cells["Rate"].Value).ToString() + "," +
							CF.CurrencyValue(dr.Cells["Amount"].Value).ToString() + ")";

						// The first insert that affects no rows stops the loop, and the rows
						// already inserted are rolled back.
						if(DL.Execute(strSQL) <= 0)
							{
							boolRetValue = false;
							break;
							}
						}
					}

				if(boolRetValue)
					DL.commitTran();
				else
					DL.rollbackTran();
				return boolRetValue;
				}

			}
		/// <summary>
		/// Removes a purchase order by its PurchaseOrderId, passed in the parameter named
		/// pQuotationId. Detail rows are deleted before the header row, inside one transaction.
		/// </summary>
		public bool deletepotoSupplier(string pQuotationId)

			{
			   using(DataLayer DL = new DataLayer(DBConnStr))
				{
				DL.beginTran();
				// The result starts out true, and this method sets it only to true.
				bool boolRetValue = true;

				// An empty id issues no statements, and the empty transaction is committed.
				if(pQuotationId != "")
					{
					// Because && short-circuits, the PurchaseOrder header delete runs only when
					// the detail delete removed at least one row.
					if(DL.Execute("DELETE FROM PurchaseOrderdetail WHERE PurchaseOrderId='" + CF.sqlStringOf(pQuotationId) + "'") > 0 &&
								   DL.Execute("DELETE FROM PurchaseOrder WHERE PurchaseOrderId='" + CF.sqlStringOf(pQuotationId) + "'") > 0)
						{
						boolRetValue = true;
						}
					}

				if(boolRetValue)
					DL.commitTran();
				else
					DL.rollbackTran();
				return boolRetValue;
				}

			}
		/// <summary>
		/// Returns every column of the PurchaseOrderDetail rows for the given purchase order id, or
		/// null when the fill fails.
		/// </summary>
		public DataTable getPOtoSupplierDetail(string pQuotationId)
			{
			DataTable dt = null;
			using(DataLayer DL = new DataLayer(DBConnStr))
				{
				string sqlCmd = "";
				// WITH-less NOLOCK is the SQL Server table hint that reads without taking shared
				// locks, so the result can include rows from transactions that have not committed
				// yet.
				sqlCmd = " SELECT * FROM PurchaseOrderDetail i(NOLOCK)  WHERE PurchaseOrderId ='" + CF.sqlStringOf(pQuotationId) + "'";
				dt = new DataTable();
				// fillDT fills the table through the ref argument. A false result is turned into
				// null, so callers must check for null before using the table.
				if(!DL.fillDT(sqlCmd, ref dt))
					dt = null;

				}
			return dt;
			}
		}
	}
