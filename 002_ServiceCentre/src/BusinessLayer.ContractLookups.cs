/*
 * Saves and reads service-centre data, each call opening its own DataLayer on DBConnStr inside a
 * using block. The save paths are a material issue or receipt (header, detail rows, per-row
 * material tracking and a stock procedure), a contract renewal that copies a contract and its
 * machines, and question maintenance. These paths build SQL text and check the affected-row counts
 * that Execute returns. The material save and the renewal run inside a transaction begun on that
 * DataLayer, and they commit only when every step reports success. The lookups fill a DataTable or
 * read a scalar and return the table, its first row, or null or 0 when nothing matches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
namespace ServiceCentre
{
    partial class BusinessLayer : IDisposable
    {

        /// <summary>
        /// Saves one material transaction. RecordId &lt;= 0 inserts a new header and passes the new
        /// id back through RecordId; a positive RecordId updates that header. Either way the detail
        /// rows are deleted and rewritten from the grid, and the header, details, tracking and
        /// stock calls all share one transaction. pType "Issue" writes TranType 1 with QtyOUT, and
        /// "Recepit" writes TranType 2 with QtyIn. Detail rows are written only for these two
        /// spellings.
        /// </summary>
        public RESULTS updateMaterialTransIssue(ref long RecordId, MasterData m, DataGridView dgv, DateTime Updated, long Techid, string pType, string Ref2, string Reason, string BillNo, string IndentNo)
        {
            string strB = "";
            string matCode = "";
            using (DataLayer db = new DataLayer(this.DBConnStr))
            {
                // A using variable cannot be passed by ref, so this second reference lets
                // updateMaterialTrackTechnician work on the same connection and open transaction.
                var dbConn = db;
                db.beginTran();
                string DCNumber = "";
                // Only a new issue draws a challan number, and the UPDATE branch keeps the
                // stored one. A new receipt writes an empty DCNumber.
                if (pType == "Issue" && RecordId <= 0)
                {
                     DCNumber = db.getDynamicNumber("DeliveryChallan");
                }
                if (RecordId <= 0)
                {
                    // The id is taken before the INSERT runs and is assigned to the ref parameter
                    // at once, so the caller holds it even when a later step returns an error.
                    RecordId = db.getUniqueID("MaterialTrans");
                    strB = "INSERT INTO MaterialTrans (TranId,TranType,TranDate,SupplierId,CustomerId,Ref1,Ref2,Ref3,Updated,UpdatedBy,Amount,Tax,Discount,Others,NetAmount,TechId,Reference,Reason,DCNumber) VALUES(" + RecordId.ToString();
                    if (pType == "Recepit")
                    {
                        strB = strB + "," + (2).ToString();
                    }

                    if (pType == "Issue")
                    {
                        strB = strB + "," + (1).ToString();
                    }
                    strB = strB + ",'" + CF.stringOfDateTime(m.trDate) + "'";
                    // SupplierId is always written as null, and CustomerId comes from m.CusCode.
                    strB = strB + ",null," + m.CusCode.ToString();
                    // The value order follows the column list: Ref1 takes BillNum, Ref2 and Ref3
                    // are null, Updated is the server time, UpdatedBy is the login id, and the
                    // Reference column takes the Ref2 argument.
                    strB = string.Concat(new object[] { strB, ",'", CF.sqlStringOf(m.BillNum), "',null,null,getdate(),", AppValues.LoginId.ToString(), ",", CF.CurrencyString(m.Total), ",", CF.CurrencyString(m.Tax), ",", CF.CurrencyString(m.Discount), ",", CF.CurrencyString(m.Other), ",", CF.CurrencyString(m.NetAmount), ", ", CF.intOf(Techid), ", '", CF.sqlStringOf(Ref2), "', '", CF.sqlStringOf(Reason), "', '", CF.sqlStringOf(DCNumber), "')" });

                }
                else
                {
                    // The update leaves TranType and DCNumber as stored, so an issue keeps the
                    // challan number it drew when it was first saved.
                    strB = "UPDATE MaterialTrans SET  TranDate='" + CF.stringOfDateTime(m.trDate) + "'";
                    strB = strB + ",CustomerId=" + m.CusCode.ToString();
                    strB = string.Concat(new object[] { strB, ", Ref1='", CF.sqlStringOf(m.BillNum), "',Updated= getdate(),UpdatedBy=", AppValues.LoginId.ToString(), ",Amount=", CF.CurrencyString(m.Total), ",Tax=", CF.CurrencyString(m.Tax), ",Discount=", CF.CurrencyString(m.Discount), ",Others=", CF.CurrencyString(m.Other), ",NetAmount=", CF.CurrencyString(m.NetAmount), ",TechId=", CF.intOf(Techid), ",Reference='", CF.sqlStringOf(Ref2), "',Reason='", CF.sqlStringOf(Reason), "' WHERE TranId=", RecordId.ToString() });
                }
                // Execute's count decides the outcome: a negative count is a failed statement, and
                // zero means no header row matched.
                int num = db.Execute(strB);
                bool flag = true;
                if (num < 0)
                {
                    db.rollbackTran();
                    return RESULTS.INSERTORUPDATEERROR;
                }
                // Zero affected rows happens on the UPDATE path when no MaterialTrans row has this
                // TranId, which is reported as a change by another user.
                if (num == 0)
                {
                    db.rollbackTran();
                    return RESULTS.CHANGEDBYOTHERUSER;
                }

                // All of the old detail rows are cleared so the grid becomes the full new set. The
                // count is not checked, because a new transaction has no rows to delete.
                db.Execute("DELETE FROM MaterialTransDetail WHERE TranId=" + RecordId.ToString());

                bool isSaved = true;
                // Rows whose MatCode is blank or whitespace write nothing. A grid with only such
                // rows leaves the header with no details, and the save still commits.
                foreach (DataGridViewRow row in (IEnumerable)dgv.Rows)
                {
                    matCode = CF.stringOf(row.Cells["MatCode"].Value);
                    // Every detail row stores Amount as 0 and Tax as 0.
                    float value = 0f;
                    if (matCode.Trim() != "")
                    {
                        if (pType == "Issue")
                        {
                            // The serial text of the row goes to the technician tracking. Issue
                            // passes false and receipt passes true. A false result stops the save
                            // before this row's detail insert.
                            isSaved = this.updateMaterialTrackTechnician(Techid, RecordId, matCode, CF.stringOf(row.Cells["Serials"].Value),false,ref dbConn);
                       
                            strB = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyOUT,Remarks,Tax,Amount,unit) VALUES(";
                            // Qty is written through CurrencyValue as a bare number into QtyOUT,
                            // and Remarks is quoted through sqlStringOf.
                            strB = string.Concat(new object[] { 
                                strB, RecordId.ToString(), ",", (1).ToString(), 
                                ",'", CF.sqlStringOf(matCode), "',", CF.CurrencyValue(row.Cells["Qty"].Value), ",'", CF.sqlStringOf(CF.stringOf(row.Cells["Remarks"].Value)), "',", (0).ToString(), ",", value
                             });
                            // The Unit column is optional in the grid. Without it every row stores
                            // an empty unit.
                            if (dgv.Columns.Contains("Unit"))
                            {
                                strB = strB + ",'" + CF.sqlStringOf(CF.stringOf(row.Cells["Unit"].Value)) + "'";
                            }
                            else
                            {
                                strB = strB + ",''";
                            }
                            strB += ")";
                            // Breaking out of the loop with flag false sends control to the
                            // rollback below, which also undoes the rows already saved in this
                            // call.
                            if (!isSaved) { flag = false; break; }
                            if (db.Execute(strB) < 0) { flag = false; break; }

                            // The stock procedure runs once per saved row with the TranId, MatCode
                            // and quantity. Its result is not checked, so only the tracking and
                            // detail insert can fail the save.
                            db.Execute(" exec pUpdateMaterialStockOfProduction " + RecordId.ToString() + ",'" + CF.sqlStringOf(matCode) + "'," + CF.CurrencyString(row.Cells["Qty"].Value));
                        }
                        else if (pType == "Recepit")
                        {
                            // The receipt path mirrors the issue path, except that it passes true
                            // for tracking and writes QtyIn with no Remarks column.
                            isSaved = this.updateMaterialTrackTechnician(Techid, RecordId, matCode, CF.stringOf(row.Cells["Serials"].Value),true,ref dbConn);
                       

                            strB = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyIn,Tax,Amount,unit) VALUES(";
                            strB = string.Concat(new object[] { 
                                strB, RecordId.ToString(), ",", (2).ToString(), 
                                ",'", CF.sqlStringOf(matCode), "',", CF.CurrencyValue(row.Cells["Qty"].Value), ",", (0).ToString(), ",", value
                             });
                            if (dgv.Columns.Contains("Unit"))
                            {
                                strB = strB + ",'" + CF.sqlStringOf(CF.stringOf(row.Cells["Unit"].Value)) + "'";
                            }
                            else
                            {
                                strB = strB + ",''";
                            }
                            strB += ")";
                            if (!isSaved) { flag = false; break; }
                            if (db.Execute(strB) < 0) { flag = false; break; }

                            db.Execute(" exec pUpdateMaterialStockOfProduction " + RecordId.ToString() + ",'" + CF.sqlStringOf(matCode) + "'," + CF.CurrencyString(row.Cells["Qty"].Value));
                        }
                    }
                }
                // The transaction commits only when every non-blank row was tracked and inserted.
                // Otherwise the header, the delete and every row roll back together.
                if (flag)
                {
                    db.commitTran();
                    return RESULTS.NOERRORS;
                }
                db.rollbackTran();
                return RESULTS.INSERTORUPDATEERROR;
            }
        }
        /// <summary>
        /// Fills the header and detail tables of the typed report dataset, found by name, from two
        /// queries. Each query runs on its own DataLayer. The named tables must exist in ds for the
        /// fill to have a target.
        /// </summary>
        public void fillDataSet_ForMultipleTablesNew(string Headsql, string Detailssql, string HeadName, string DetailName, ref rptDataSet ds)
        {
            DataTable dt = ds.Tables[HeadName];
            DataTable dt1 = ds.Tables[DetailName];
            using (DataLayer dbConnection = new DataLayer(DBConnStr))
            {
                dbConnection.fillDT_ForMultipleTables(Headsql, ref dt);
            }
            using (DataLayer dbConnection1 = new DataLayer(DBConnStr))
            {
                dbConnection1.fillDT_ForMultipleTables(Detailssql, ref dt1);
            }
        }
        /// <summary>
        /// As fillDataSet_ForMultipleTablesNew, into the AccDataSet tables HeadName and DetailName.
        /// </summary>
        public void fillDataSet_ForMultipleTables(string Headsql, string Detailssql, string HeadName, string DetailName, ref AccDataSet ds)
        {
            DataTable dt = ds.Tables[HeadName];
            DataTable dt1 = ds.Tables[DetailName];
            using (DataLayer dbConnection = new DataLayer(DBConnStr))
            {
                // Unlike the rptDataSet version, both queries here run on one DataLayer, one after
                // the other.
                dbConnection.fillDT_ForMultipleTables(Headsql, ref dt);
                dbConnection.fillDT_ForMultipleTables(Detailssql, ref dt1);
            }
        }

        /// <summary>
        /// Renews a contract by copying the row pPrimaryContractId under a new ContractId and
        /// copying its machine links. The copy is inactive with PendingAutoRenewalApproval set. The
        /// original is then deactivated, all in one transaction. It returns NOERRORS after the
        /// commit, and INSERTORUPDATEERROR when the copy or the machine step fails.
        /// </summary>
        public RESULTS UpdateContract(long pPrimaryContractId)
        {
            RESULTS result1 = RESULTS.INSERTORUPDATEERROR;
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                
                    db.beginTran();
                    long lastUniqueId = db.getUniqueID("Contract");

                    // The new term starts the day after the old end and runs as many days as the
                    // old term. For example, 1 Jan–31 Dec 2024 (datediff 365) becomes 1 Jan 2025
                    // to 31 Dec 2024 plus 365 days, which is 31 Dec 2025.
                    string str = "INSERT INTO Contracts (ContractId,CustomerId,CallReferredBy,Detail,ServiceCounts,OnceInMonths,ContStartDate,ContEndDate,ContractDate,Updated,ContractTypeId,SchemeTypeId,Amount,TDS,Tax,NetAmount,PaymentType,Cheque,ChequeDate,Bankname,EnrolType,Commision,TechId,deductions ,TaxName,TaxRate,TaxSub1Name,TaxSub1Rate,TaxSub1Amount,AuthorisedBy,Active,PendingAutoRenewalApproval,PrimaryContractId) SELECT " + lastUniqueId.ToString() +
                                ",CustomerId,CallReferredBy,Detail,ServiceCounts,OnceInMonths,dateadd(d,1,ContendDate),(dateadd(d,datediff(d,ContStartDate,ContEndDate),ContEndDate)),ContractDate,getdate(),ContractTypeId,SchemeTypeId,Amount,TDS,Tax,NetAmount,PaymentType,Cheque,ChequeDate,Bankname,EnrolType,Commision,TechId,deductions ,TaxName,TaxRate,TaxSub1Name,TaxSub1Rate,TaxSub1Amount,AuthorisedBy,0,1," + pPrimaryContractId.ToString() +
                               " FROM Contracts WHERE ContractID = " + pPrimaryContractId;

                    int numValue = db.Execute(str);
                    // Zero rows means no contract had pPrimaryContractId, so nothing is linked or
                    // deactivated.
                    if (numValue > 0)
                    {
                        str = @"INSERT INTO ContractMachines(ContractId,MachineId,Updated) 
                            SELECT " + lastUniqueId + @",MachineId,getdate() FROM ContractMachines WHERE ContractId=" + pPrimaryContractId;
                        numValue = db.Execute(str);

                        // ">= 0" accepts a contract with no machines, where the copy affects zero
                        // rows and still counts as success.
                        if (numValue >= 0)
                        {
                            // The original contract is deactivated only after both copies succeed.
                            // Its row count is not checked before the commit.
                            db.Execute("UPDATE Contracts SET Active=0 WHERE ContractId=" + pPrimaryContractId);

                            db.commitTran();
                            return RESULTS.NOERRORS;
                        }
                    }
                    
            }
            return result1;
        }



        /// <summary>
        /// Maintains one Question1 row. A positive id with blank text deletes the row, and a
        /// positive id with text updates it without changing QType. An id &lt;= 0 with text inserts
        /// a new row with an empty Suffix. An id &lt;= 0 with blank text changes nothing and
        /// returns true. Otherwise it returns true only when the statement affected a row.
        /// </summary>
        public bool updateQuestion1(int pQuestion1Id, string pQuestion, string Rate, int pQuestionType, int pOrdering, bool pViewOnReport)
        {
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                string strB = "";
                if (pQuestion1Id > 0)
                {
                    if (pQuestion.Trim() == "")
                    {
                        strB = " DELETE FROM Question1 WHERE Question1Id=" + pQuestion1Id.ToString();
                    }
                    else
                    {
                        strB = string.Concat(new object[] { "UPDATE Question1 SET Question1='", CF.sqlStringOf(pQuestion), "',Ordering=", pOrdering.ToString(), ",ViewOnReport=", CF.getBoolValue(pViewOnReport), ",Rate='", CF.CurrencyString(Rate),"' WHERE Question1Id=", (pQuestion1Id).ToString() });
                    }
                }
                else if (pQuestion.Trim() != "")
                {
                    long lastID = db.getUniqueID("Question1");
                    strB = " INSERT INTO Question1 (Question1Id,QType,Question1,Suffix,Ordering,ViewOnReport,Rate) Values(" + lastID.ToString() + "," + pQuestionType.ToString() + ",'" + CF.sqlStringOf(pQuestion) + "','',"
                        + pOrdering.ToString() + "," + CF.getBoolValue(pViewOnReport) + ",'"+CF.CurrencyString(Rate)+"')";
                }
                // An empty statement means nothing was asked for (a new question left blank),
                // which counts as success without touching the database.
                if (strB == "")
                {
                    return true;
                }
                if (db.Execute(strB) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Does the same for Question2 as updateQuestion1 does for Question1: delete on blank text
        /// with a positive id, update on a positive id, insert otherwise, and true when nothing was
        /// to be done.
        /// </summary>
        public bool updateQuestion2(int pQuestion2Id, string pQuestion, string Rate, int pQuestionType, int pOrdering, bool pViewOnReport)
        {
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                string strB = "";
                if (pQuestion2Id > 0)
                {
                    if (pQuestion.Trim() == "")
                    {
                        strB = " DELETE FROM Question2 WHERE Question2Id=" + pQuestion2Id.ToString();
                    }
                    else
                    {
                        strB = string.Concat(new object[] { "UPDATE Question2 SET Question2='", CF.sqlStringOf(pQuestion), "',Ordering=", pOrdering.ToString(), ",ViewOnReport=", CF.getBoolValue(pViewOnReport), ",Rate='", CF.CurrencyString(Rate), "' WHERE Question2Id=", (pQuestion2Id).ToString() });
                    }
                }
                else if (pQuestion.Trim() != "")
                {
                    long lastID = db.getUniqueID("Question2");
                    strB = " INSERT INTO Question2 (Question2Id,QType,Question2,Suffix,Ordering,ViewOnReport,Rate) Values(" + lastID.ToString() + "," + pQuestionType.ToString() + ",'" + CF.sqlStringOf(pQuestion) + "','',"
                        + pOrdering.ToString() + "," + CF.getBoolValue(pViewOnReport) + ",'" + CF.CurrencyString(Rate) + "')";
                }
                if (strB == "")
                {
                    return true;
                }
                if (db.Execute(strB) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the Question1 rows of one type, read with nolock. The query has no ORDER BY, so
        /// callers should not rely on row order.
        /// </summary>
        public DataTable getQuestionsByType1(int pQuestionType)
        {
            DataTable dt = new DataTable();
            string sql = "select Question1Id,QType,Question1,Rate,Ordering,ViewOnReport from Question1 q(nolock) WHERE q.QType=" + pQuestionType.ToString();
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt);
            }
            return dt;
        }

        /// <summary>
        /// Lists a customer's machines with display-ready column names. Warranty End is the month
        /// and year names joined by a hyphen, for example "March-2025". The INNER JOIN on MacType
        /// drops machines whose MachineType has no MacType row.
        /// </summary>
        public DataTable getMacList(long CustomerId)
        {
            DataTable dt = new DataTable();

            string sql = "SELECT MachineId as [ID],mt.MacDescription as [Type],BrandName as [Brand Name],ModelName,SerialNum,tonne,MacLocation as [Installed At], DealerName as [Dealer Name],  (datename(month,warrantyEnd)+'-'+datename(year,warrantyEnd)) as [Warranty End] from machines m(nolock) "
+ "\r\n" + "INNER JOIN MacType mt(nolock) ON mt.MacTypeId=m.MachineType"
+ "\r\n" + "WHERE m.CustomerId=" + CustomerId.ToString();
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt);
            }
            return dt;
        }

        /// <summary>
        /// Maps the first machine matching both pMachineId and the fixed CustomerId value in the
        /// filter into a clsMasterMachinePayload. It returns null when no row matches. SELECT *
        /// brings both tables' columns, and the fields are read by column name.
        /// </summary>
        public clsMasterMachinePayload getMasterMachineForRental(long pMachineId)
        {
            DataTable dt = new DataTable();
            string sql = "SELECT * from machines m(nolock) "
                            + "\r\n" + "INNER JOIN MacType mt(nolock) ON mt.MacTypeId=m.MachineType"
                            + "\r\n" + "WHERE m.CustomerId=" + (9999999999).ToString() + " AND MachineId="+pMachineId.ToString() + "";
            using (DataLayer db = new DataLayer(DBConnStr))
            {

                db.fillDT(sql, ref dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    var ms = new clsMasterMachinePayload();
                    ms.MachineId = CF.longOf(dt.Rows[0]["MachineId"]);
                    ms.MachineName = CF.stringOf(dt.Rows[0]["BrandName"]);
                    ms.PurchasedFrom = CF.stringOf(dt.Rows[0]["dealerName"]);
                    ms.Description = CF.stringOf(dt.Rows[0]["Remarks"]);
                    ms.PurchaseDate = CF.dateTimeOf(dt.Rows[0]["InstallationDate"]);
                    ms.MachineCost = CF.CurrencyValue(dt.Rows[0]["MachineCost"]);
                    ms.RentRate = CF.CurrencyValue(dt.Rows[0]["RentRate"]);
                    ms.Available = CF.boolOf(dt.Rows[0]["AvailableForRent"]);
                    ms.Updated = CF.dateTimeOf(dt.Rows[0]["Updated"]);
                    return ms;

                }
            }
            return null;            
        }

        /// <summary>
        /// Lists a customer's machines linked to pContractId. Because the WHERE clause tests
        /// cm.contractId, only machines with a ContractMachines row for that contract come back.
        /// </summary>
        public DataTable getMacListinContract(long CustomerId, long pContractId)
        {
            DataTable dt = new DataTable();

            string sql = "SELECT m.MachineId as [ID],mt.MacDescription as [Type],BrandName as [Brand Name],MacLocation as [Installed At], DealerName as [Dealer Name],  (datename(month,warrantyEnd)+'-'+datename(year,warrantyEnd)) as [Warranty End],SerialNum as [Serial] from machines m(nolock) "
+ "\r\n" + "INNER JOIN MacType mt(nolock) ON mt.MacTypeId=m.MachineType"
+ "\r\n" + "LEFT JOIN contractmachines cm (NOLOCK) on CM.MachineId=m.MachineId "
+ "\r\n" + "LEFT JOIN Contracts con(NOLOCK) ON con.ContractId=cm.contractid AND con.Active=1 "
+ "\r\n" + "WHERE m.CustomerId=" + CustomerId.ToString() + " And cm.contractId = " + pContractId.ToString();
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt);
            }
            return dt;
        }        

        
        /// <summary>
        /// Lists a customer's machines that have no link to any contract other than pContractId.
        /// The LEFT JOIN matches only links to other contracts, and "cm.MachineId is NULL" keeps
        /// machines with none. For example, a machine linked only to contract 5 shows for
        /// pContractId 5, but one also linked to 7 does not.
        /// </summary>
        public DataTable getMacListNotinContract(long CustomerId, long pContractId)
        {
            DataTable dt = new DataTable();

            string sql = "SELECT m.MachineId as [ID],mt.MacDescription as [Type],BrandName as [Brand Name],MacLocation as [Installed At], DealerName as [Dealer Name],  (datename(month,warrantyEnd)+'-'+datename(year,warrantyEnd)) as [Warranty End],SerialNum as [Serial] from machines m(nolock) "
                           + "\r\n" + "INNER JOIN MacType mt(nolock) ON mt.MacTypeId=m.MachineType"
                           + "\r\n" + "LEFT JOIN contractmachines cm (NOLOCK) on CM.MachineId=m.MachineId and cm.contractid <> " + pContractId.ToString()
                           + "\r\n" + "LEFT JOIN Contracts con(NOLOCK) ON con.ContractId=cm.contractid AND con.Active=0 "
                           + "\r\n" + "WHERE cm.MachineId is NULL and m.CustomerId=" + CustomerId.ToString();
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt);
            }
            return dt;
        }

        /// <summary>
        /// Builds a job's observation sheet. Types 2 and 3 take their answers stored against the
        /// job (mappingtype 2). The listed type 1 questions take answers stored against the job's
        /// machine (mappingtype 1). A missing answer shows as "". UNION drops duplicate rows, and
        /// the result is sorted by type and then Ordering.
        /// </summary>
        public DataTable getTechObservationQuestions(long JobId)
        {
            DataTable dt = new DataTable();
            string sql = "SELECT q.QuestionId,q.qtype,q.Question,isnull(Answer,'') as [Answer],q.suffix,ordering FROM Question q(nolock) "
                            + "\r\n" + "LEFT JOIN Answer a(nolock) on q.QuestionID=a.Questionid and a.mappingid=" + JobId.ToString() + " AND a.mappingtype=2 "
                            + "\r\n" + "WHERE q.QType in (2,3) "
                            + "\r\n" + "UNION "
                            + "\r\n" + "SELECT q.QuestionId,q.qtype,q.Question,isnull(Answer,'') as [Answer],q.suffix,ordering FROM Question q(nolock) "
                            + "\r\n" + "INNER JOIN JobRegister jr (NOLOCK) on jr.JobId=" + JobId.ToString()
                            + "\r\n" + "LEFT JOIN Answer a(nolock) on q.QuestionID=a.Questionid and a.mappingid=jr.MachineId AND a.mappingtype=1 "
                            + "\r\n" + "WHERE (q.QType=1 and q.questionid in(1,2,3,4,5,6,28,29))"
                            + "\r\n" + "ORDER BY q.qtype,Ordering ";
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt);
            }
            return dt;
        }

        /// <summary>
        /// Reads the invoice amount together with the summed receipts for that invoice. The value
        /// returned is rec, the Received sum, and it stays 0 when the query returns no row for
        /// pInvoiceId.
        /// </summary>
        public float getCurrentBalanceByInvoice(long pInvoiceId)
        {
            using (DataLayer db = new DataLayer(DBConnStr))
            {

                string sql = "SELECT top 1 i.Amount,sum(cr.amount) as [Received] FROM invoice i(nolock) "
                            + "\r\n" + "LEFT JOIN customerreceipts cr(nolock) on cr.InvoiceId=i.InvoiceId "
                            + "\r\n" + "WHERE i.InvoiceId = " + pInvoiceId.ToString()
                            + "\r\n" + "GROUP BY i.Amount ";

                DataTable dtR = new DataTable();
                db.fillDT(sql, ref dtR);
                
                float bal = 0;
                float rec = 0;
                if (dtR.Rows.Count > 0)
                {
                    bal = CF.CurrencyValue(dtR.Rows[0]["Amount"]);
                    rec = CF.CurrencyValue(dtR.Rows[0]["Received"]);
                }
                return rec;
            }
        }

        /// <summary>
        /// Returns one machine's detail columns. The LEFT JOIN keeps a machine whose type has no
        /// MacType row, with MacDescription null.
        /// </summary>
        public DataTable getMac(long MacId)
        {
            DataTable dt = new DataTable();

            string sql = "SELECT MachineId,CustomerId,DealerName,Location,Phone,EmailId,MachineType,InstallationDate,WarrantyStart,"
                        + "\r\n" + "WarrantyEnd,Updated,BrandName,MacLocation,mt.MacDescription as [MacDescription],MacNumber,WtyCard,"
                        + "\r\n" + "InstReport,ModelName,SerialNum,CompressorValidity,Remarks,Indoorserial,Outdoorserial,CompressorNo,TechnicianName,tonne,Duration from machines m (nolock) "
                        + "\r\n" + "LEFT JOIN MacType mt(nolock) ON mt.MacTypeId=m.MachineType"
                        + "\r\n" + "WHERE m.MachineId=" + MacId.ToString();
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt);
            }
            return dt;
        }


        /// <summary>
        /// Returns the machine of the job as its first row, or null. The MacType INNER JOIN also
        /// yields null when the machine's type has no MacType row.
        /// </summary>
        public DataRow getMacByJobId(long JobId)
        {
            DataTable dt = new DataTable();
            DataRow dr = null;
            string sql = "SELECT m.*,mct.MacDescription as [MacDescription] FROM machines m(nolock) "
                        + "\r\n" + "INNER JOIN JobRegister jr(Nolock) on jr.MachineId = m.MachineId "
                        + "\r\n" + "INNER JOIN MacType mct(Nolock) on mct.MacTypeId = m.MachineType"
                        + "\r\n" + "WHERE jr.JobId=" + JobId.ToString();
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt);
                if (dt.Rows.Count > 0)
                {
                    dr = dt.Rows[0];
                }
            }
            return dr;
        }

        /// <summary>
        /// The customer of the job, with the job's JobId and MachineId; null when the job or its
        /// customer is missing.
        /// </summary>
        public DataRow getCustomerByJob(long JobId)
        {
            DataTable dt = new DataTable();
            DataRow dr = null;
            string sql = "SELECT c.*,a.Area,z.Zone,jr.JobId,jr.MachineId FROM Customer c(NOLOCK) "
                        + "\r\n" + "INNER JOIN JobRegister jr(NOLOCK) ON jr.CustomerId = c.CustCode "
                        + "\r\n" + "LEFT JOIN Area a(NOLOCK) ON a.AreaCode = c.AreaCode "
                        + "\r\n" + "LEFT JOIN Zone z(NOLOCK) ON z.ZoneCode = c.ZoneCode "
                        + "\r\n" + "WHERE jr.JobId=@JobId";
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                // JobId goes in as a parameter, and the first matching row is returned. When the
                // customer is missing the INNER JOIN yields no row.
                db.fillDT(sql, ref dt, new System.Data.SqlClient.SqlParameter("@JobId", JobId));
                if (dt.Rows.Count > 0)
                {
                    dr = dt.Rows[0];
                }
            }
            return dr;
        }

        /// <summary>
        /// Returns the contract with its type and scheme names as a table. Both INNER JOINs give an
        /// empty table when either lookup row is missing.
        /// </summary>
        public DataTable getGcCont(long ContractId)
        {
            DataTable dt = new DataTable();
            string sql = "SELECT c.*,gct.ConType,gcs.ConScheme FROM contracts c(NOLOCK) "
                        + "\r\n" + "INNER JOIN G_ContractType gct(nolock) ON gct.ConTypeId = c.ContractTypeId "
                        + "\r\n" + "INNER JOIN G_ContractScheme gcs(nolock) ON gcs.ConSchemeId = c.SchemeTypeId "
                        + "\r\n" + "WHERE ContractId=" + ContractId.ToString();
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt);
            }
            return dt;
        }

        /// <summary>
        /// Finds the service count and interval for a model name. The join runs through Machines,
        /// so a row comes back only when at least one machine has that model. With several such
        /// machines, the first of the duplicate rows is returned.
        /// </summary>
        public DataRow getServiceMonth(string Model)
        { 
            DataTable dt = new DataTable(); 
            string sql = "SELECT Mac.Modelname,Gc.ServiceCount,Gc.ServiceEvery FROM Machines Mac(NOLOCK) "
                + "\r\n" + " INNER JOIN G_Models Gc(nolock) ON gc.description = Mac.Modelname "
                + "\r\n" + " WHERE Gc.Description ='"+CF.sqlStringOf(Model)+"'";
                    using (DataLayer db = new DataLayer(DBConnStr))
                   {
                    db.fillDT(sql, ref dt);
                   }
             if (dt.Rows.Count > 0)
             { return dt.Rows[0]; }
             return null; 
        }

        /// <summary>
        /// Returns the first EMI row for the contract and customer, or null when the fill fails or
        /// finds nothing. The ids are compared as quoted text.
        /// </summary>
        public DataRow getEMI(long ContractId,long CustomerId)
        {
            DataRow dr = null;
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                string sql = "SELECT * from EMI where ContractId = '" + ContractId.ToString() + "' And CustomerId ='" + CustomerId.ToString() + "'";
                DataTable dt = new DataTable();
                if (db.fillDT(sql, ref dt) && dt.Rows.Count > 0)
                {
                    dr = dt.Rows[0];
                }
            }
            return dr;
        }

        /// <summary>
        /// Returns the schedule row for this contract, technician and job with the lowest
        /// ContractCount, or null when there is none.
        /// </summary>
        public DataRow getConScheduleRowByContract(long pContractId,long pTechnicianId,long pJobId)
        {
            DataTable dt = new DataTable();
            string sql = "";
            sql = "SELECT * FROM contractServices cs(NOLOCK) "
                + "\r\n" + " WHERE cs.ContractId="+pContractId.ToString()
                + "\r\n" + " And cs.TechnicianCode = "+pTechnicianId.ToString()
                + "\r\n" + " And cs.JobId = "+pJobId.ToString()
                + "\r\n" + " ORDER BY ContractCount ";
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt);
            }
            if (dt.Rows.Count > 0)
            { return dt.Rows[0]; }
            return null;
        }

        /// <summary>
        /// Returns the same contract row as getGcCont but as a single DataRow, or null when the
        /// contract or either lookup row is missing.
        /// </summary>
        public DataRow getContract(long ContractId)
        {
            DataTable dt = new DataTable();
            string sql = "SELECT c.*,gct.ConType,gcs.ConScheme FROM contracts c(NOLOCK) "
                        + "\r\n" + "INNER JOIN G_ContractType gct(nolock) ON gct.ConTypeId = c.ContractTypeId "
                        + "\r\n" + "INNER JOIN G_ContractScheme gcs(nolock) ON gcs.ConSchemeId = c.SchemeTypeId "
                        + "\r\n" + "WHERE ContractId=" + ContractId.ToString();
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt);
            }
            if (dt.Rows.Count > 0)
            { return dt.Rows[0]; }
            return null;
        }


        /// <summary>
        /// The contract the job was registered under; null when the job has no contract.
        /// </summary>
        public DataRow getContractbyJobId(long JobId)
        {
            DataTable dt = new DataTable();
            string sql = "SELECT c.* FROM contracts c(NOLOCK) "
                        + "\r\n" + "INNER JOIN JobRegister jr(NOLOCK) ON jr.ContractId = c.ContractId "
                        + "\r\n" + "WHERE jr.JobId=@JobId";
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt, new System.Data.SqlClient.SqlParameter("@JobId", JobId));
            }
            if (dt.Rows.Count > 0)
            { return dt.Rows[0]; }
            return null;
        }

        /// <summary>
        /// The newest active contract (Active=1) of the machine that runs today, its first and last
        /// days counted by date (the start is stored with the time it was entered); 0 when none.
        /// </summary>
        public long isContractActiveByMachine(long MachineId)
        {
            // The datediff(d, …) tests compare whole days, so a start stored as today 14:30 still
            // passes today. An end date of today also passes, since the day difference is 0.
            return activeContractOf(MachineId, " AND datediff(d,c.ContStartDate,@Today)>=0 AND datediff(d,@Today,c.ContEndDate)>=0");
        }

        /// <summary>The newest contract of the machine marked active, whatever its dates; 0 when none.</summary>
        public long isContractActiveByMachineAct(long MachineId)
        {
            return activeContractOf(MachineId, "");
        }

        private long activeContractOf(long MachineId, string pDateFilter)
        {
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                return CF.longOf(db.GetScalar("SELECT TOP 1 c.ContractId FROM Contracts c(NOLOCK) "
                    + "INNER JOIN ContractMachines cm(NOLOCK) ON cm.ContractId=c.ContractId "
                    + "WHERE cm.MachineId=@MachineId AND c.Active=1" + pDateFilter + " ORDER BY c.ContractId DESC",
                    new System.Data.SqlClient.SqlParameter("@MachineId", MachineId),
                    new System.Data.SqlClient.SqlParameter("@Today", DateTime.Today)));
            }
        }

        /// <summary>
        /// The job's services as updateFeedbacks reads them back from a grid: SerCode, SerQty and
        /// SerBillable ("Yes"/"No").
        /// </summary>
        public DataTable getJobServices(long JobId)
        {
            return queryTable("SELECT ServiceCode as SerCode,Qty as SerQty,CASE WHEN Billable=1 THEN 'Yes' ELSE 'No' END as SerBillable "
                + "FROM JobServices (NOLOCK) WHERE JobId=@JobId", new System.Data.SqlClient.SqlParameter("@JobId", JobId));
        }

        /// <summary>
        /// The job's spares as updateFeedbacks reads them back from a grid: MatCode, MatQty,
        /// MatBillable ("Yes"/"No") and Serials ("serial,old serial|..." from the job's customer
        /// material track).
        /// </summary>
        public DataTable getJobSpares(long JobId)
        {
            // Serials starts as an empty computed column and is filled from the job's
            // customer-type MaterialTrack rows, matched on MatCode.
            DataTable dt = queryTable("SELECT MatCode,Qty as MatQty,CASE WHEN Billable=1 THEN 'Yes' ELSE 'No' END as MatBillable,'' as Serials "
                + "FROM JobSpares (NOLOCK) WHERE JobId=@JobId", new System.Data.SqlClient.SqlParameter("@JobId", JobId));
            DataTable track = queryTable("SELECT MatCode,MatSerial,OldSerial FROM MaterialTrack (NOLOCK) WHERE TrackType=@TrackType AND JobId=@JobId",
                new System.Data.SqlClient.SqlParameter("@TrackType", CF.intOf(MaterialTrackingType.Customer)), new System.Data.SqlClient.SqlParameter("@JobId", JobId));
            // The column from the query is set writable and given unlimited length so that serial
            // text can be appended to it below.
            dt.Columns["Serials"].ReadOnly = false;
            dt.Columns["Serials"].MaxLength = -1;
            // Each spare scans every track row. For example, track rows (A1, S1, O1) and (A1, S2,
            // O2) give a spare A1 the Serials value "S1,O1|S2,O2|", and spares with no track rows
            // keep "".
            foreach (DataRow dr in dt.Rows)
                foreach (DataRow t in track.Rows)
                    if (CF.stringOf(t["MatCode"]) == CF.stringOf(dr["MatCode"]))
                        dr["Serials"] = CF.stringOf(dr["Serials"]) + CF.stringOf(t["MatSerial"]) + "," + CF.stringOf(t["OldSerial"]) + "|";
            return dt;
        }

        /// <summary>The job's customer name and service charge, and the TCR receipts paid against it; null when there is no such job.</summary>
        public DataRow getJobTCRAmounts(long JobId)
        {
            // PaidAmount is a subquery sum that falls back to 0 when the job has no TCR receipts.
            // The customer INNER JOIN returns null when the job's customer is missing.
            return queryRow("SELECT c.CustomerName,isnull(jr.ServiceCharge,0) as ServiceCharge,"
                + "(SELECT isnull(SUM(TCRAmount),0) FROM TCRReceipts (NOLOCK) WHERE JobId=jr.JobId) as PaidAmount "
                + "FROM JobRegister jr(NOLOCK) INNER JOIN Customer c(NOLOCK) ON c.CustCode=jr.CustomerId WHERE jr.JobId=@JobId",
                new System.Data.SqlClient.SqlParameter("@JobId", JobId));
        }

        /// <summary>Records a TCR receipt of pAmount against the job.</summary>
        public bool updateTCRReceipt(long JobId, float pAmount)
        {
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                // Returns true when the insert added a row.
                return db.Execute("INSERT INTO TCRReceipts (JobId,TCRAmount) VALUES(@JobId,@TCRAmount)",
                    new System.Data.SqlClient.SqlParameter("@JobId", JobId), new System.Data.SqlClient.SqlParameter("@TCRAmount", pAmount)) > 0;
            }
        }

        /// <summary>True when a job of the contract is still open (status below 90, as isJobInProgress).</summary>
        public bool isContractInProgress(long ContractId)
        {
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                // Counts the contract's jobs whose status is below 90. Any count above zero means
                // the contract is in progress.
                return CF.longOf(db.GetScalar("SELECT COUNT(*) FROM JobRegister (NOLOCK) WHERE jobstatus<90 AND ContractId=@ContractId",
                    new System.Data.SqlClient.SqlParameter("@ContractId", ContractId))) > 0;
            }
        }

        /// <summary>"Active", "Expired" (past its end date) or "Inactive"; "" when there is no such contract.</summary>
        public string getContractStatus(long ContractId)
        {
            // The checks run in order. An inactive contract is "Inactive" whatever its dates, and
            // an active one is "Expired" only once its end date is before today, so ending today
            // is still "Active".
            DataRow dr = queryRow("SELECT Active,ContEndDate FROM Contracts (NOLOCK) WHERE ContractId=@ContractId",
                new System.Data.SqlClient.SqlParameter("@ContractId", ContractId));
            if (dr == null)
                return "";
            if (CF.intOf(dr["Active"]) != 1)
                return "Inactive";
            if (CF.dateTimeOf(dr["ContEndDate"]).Date < DateTime.Today)
                return "Expired";
            return "Active";
        }

        /// <summary>
        /// Returns the contract with its type, scheme and technician name, or null. The Employee
        /// INNER JOIN also yields null when TechId matches no employee.
        /// </summary>
        public DataRow getContractforTech(long ContractId)
        {
            DataTable dt = new DataTable();
            string sql = "";
            sql = "SELECT c.*,e.EmpName,gct.ConType,gcs.ConScheme FROM contracts c(NOLOCK) "
                        + "\r\n" + "INNER JOIN G_ContractType gct(nolock) ON gct.ConTypeId = c.ContractTypeId "
                        + "\r\n" + "INNER JOIN G_ContractScheme gcs(nolock) ON gcs.ConSchemeId = c.SchemeTypeId "
                        + "\r\n" + "INNER JOIN Employee e(nolock) ON e.EmpId = c.TechId "
                        + "\r\n" + "WHERE ContractId=" + ContractId.ToString();
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt);
            }
            if (dt.Rows.Count > 0)
            { return dt.Rows[0]; }
            return null;
        }

        /// <summary>
        /// Returns the customer's contracts ordered by start date, or null rather than an empty
        /// table when there are none. Callers must check for null.
        /// </summary>
        public DataTable getContractByCustomer(long pCustomerId)
        {
            DataTable dt = new DataTable();
            string sql = "SELECT c.*,gct.ConType,gcs.ConScheme FROM contracts c(NOLOCK) "
                        + "\r\n" + "INNER JOIN G_ContractType gct(nolock) ON gct.ConTypeId = c.ContractTypeId "
                        + "\r\n" + "INNER JOIN G_ContractScheme gcs(nolock) ON gcs.ConSchemeId = c.SchemeTypeId "
                        + "\r\n" + "WHERE CustomerId=" + pCustomerId.ToString()+" ORDER BY ContStartDate ";
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt);
            }
            if (dt.Rows.Count > 0)
            { return dt; }
            return null;
        }

        /// <summary>
        /// Picks the machine's highest ContractId from ContractMachines and returns that contract
        /// with its type and scheme names. The table is empty when the machine has no contract
        /// links.
        /// </summary>
        public DataTable getContractByMachine(long pMachineId)
        {
            DataTable dt = new DataTable();
            string sql = "SELECT c.*,gct.ConType,gcs.ConScheme FROM contracts c(NOLOCK) "
                        + "\r\n" + "INNER JOIN ContractMachines cm(nolock) ON cm.contractId = c.ContractId and cm.contractid =\r\n" + 
                        "                   (SELECT MAX(ContractId) FROM ContractMachines WHERE machineId = "+pMachineId+") "
                        + "\r\n" + "INNER JOIN G_ContractType gct(nolock) ON gct.ConTypeId = c.ContractTypeId "
                        + "\r\n" + "INNER JOIN G_ContractScheme gcs(nolock) ON gcs.ConSchemeId = c.SchemeTypeId "
                        + "\r\n" + "WHERE cm.MachineId=" + pMachineId.ToString()+" ORDER BY ContractId desc";
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt);
            }
            return dt;
        }

        /// <summary>
        /// Returns every schedule row of the contract in ContractCount order, and an empty table
        /// when there are none.
        /// </summary>
        public DataTable getConScheduleByContract(long pContractId)
        {
            DataTable dt = new DataTable();
            string sql = "";
            sql = "SELECT * FROM contractServices cs(NOLOCK) "
                + "\r\n" + " WHERE cs.ContractId="+pContractId.ToString()
                + "\r\n" + " ORDER BY ContractCount ";
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                db.fillDT(sql, ref dt);
            }
            return dt;
        }

        /// <summary>
        /// Returns the first uncompleted schedule of the contract, with the lowest ContractCount,
        /// as "count-schedule". For example, ContractCount 3 with ConSchedule "Apr" gives "3-Apr".
        /// </summary>
        public string getConLastSchedule(long pContractId)
        {
            string sql = "SELECT top 1 convert(varchar(2),ContractCount)+'-'+ConSchedule FROM contractServices cs(NOLOCK) "
                        + "\r\n" + " WHERE cs.ContractId=" + pContractId.ToString()
                        + "\r\n" + " AND Completiondate is null"
                        + "\r\n" + " ORDER BY ContractCount ";
            using (DataLayer db = new DataLayer(DBConnStr))
            {
                return CF.stringOf(db.GetScalar(sql));
            }
        }
    }

}
