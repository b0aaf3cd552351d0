/*
 * Reads and writes materials, products, services, machine transactions, employees, supplier
 * payments and customer receipts in SQL Server, through a DataLayer built from DBConnStr. Most
 * methods open their own DataLayer in a using block, and the writes run inside beginTran, with the
 * row count from Execute deciding whether to commit or roll back. The save methods share one
 * pattern: an Id of zero or less inserts a row under a new id from getUniqueID, and any other Id
 * updates that row. A negative count gives INSERTORUPDATEERROR, zero gives CHANGEDBYOTHERUSER and
 * a positive count commits with NOERRORS. The deletes remove child rows before their parent, and
 * some refuse while other tables still use the code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ServiceCentre
{
    partial class BusinessLayer: IDisposable 
    {
        #region Company Function

        #region MaterialTrans
        /// <summary>
        /// Removes one material transaction of the given TranType: its detail rows, then its
        /// header, then, when the header named a supplier, the MaterialTrack rows keyed by that
        /// supplier with this TranId as InvoiceId. Both deletes accept zero rows, so an id that has
        /// no rows still commits and returns true. Only a negative count rolls back and returns
        /// false; the code treats a negative count as a failed statement.
        /// </summary>
        public bool deleteMaterialTrans(long RecordId, frmMaterialTransNew.FormType pType)
        {
            long SupplierId = 0;
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                // The supplier is read before the transaction begins because the header that holds
                // it is deleted inside the transaction. The FormType goes into the SQL as its
                // integer value, so TranType has to hold the same numbers as the enum.
                SupplierId = CF.longOf(myDb.GetScalar("SELECT SupplierId FROM materialtrans (NOLOCK) WHERE TranId=" + RecordId + " AND TranType =" + CF.intOf(pType)));           
                myDb.beginTran();
                // Detail rows go first, then the header. The nested ifs stop at the first negative
                // count and fall through to the rollback.
                if (myDb.Execute("DELETE FROM MaterialTransDetail WHERE TranId=" + RecordId + " AND TranType =" + CF.intOf(pType)) >= 0)
                {
                    if (myDb.Execute("DELETE FROM MaterialTrans WHERE TranId=" + RecordId + " AND TranType =" + CF.intOf(pType)) >= 0)
                    {
                        if (SupplierId > 0)
                        {
                            // The count from this delete is not tested, so it never changes the
                            // result.
                            myDb.Execute("DELETE FROM MaterialTrack WHERE SupplierId=" + SupplierId.ToString() + " AND InvoiceId=" + RecordId.ToString());
                        }
                        myDb.commitTran();
                        return true;
                    }
                }
                myDb.rollbackTran();
            }
            return false;
        }

        /// <summary>The same removal as deleteMaterialTrans, for the transactions screen.</summary>
        public bool deleteMaterialTransNew(long RecordId, frmMaterialTransNew.FormType pType)
        {
            return deleteMaterialTrans(RecordId, pType);
        }

        /// <summary>
        /// The same removal as deleteMaterialTrans for the before-tax screen: its FormType values
        /// are the TranType numbers stored in MaterialTrans, as frmMaterialTransNew's are.
        /// </summary>
        public bool deleteMaterialBeforeTax(long RecordId, frmMaterialBeforeTax.FormType pType)
        {
            return deleteMaterialTrans(RecordId, (frmMaterialTransNew.FormType)CF.intOf(pType));
        }

        /// <summary>
        /// The transaction's MaterialTrans row into dtTrans and its MaterialTransDetail rows into
        /// dtDetail; true when both reads succeed.
        /// </summary>
        public bool getMaterialTrans(long TranId, ref DataTable dtTrans, ref DataTable dtDetail)
        {
            // Both tables are replaced before either read, so after a failed read the caller holds
            // the new tables and not its old ones. The && skips the detail read when the header
            // read fails.
            dtTrans = new DataTable();
            dtDetail = new DataTable();
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                return myDb.fillDT("SELECT * FROM MaterialTrans (NOLOCK) WHERE TranId=@TranId", ref dtTrans, new SqlParameter("@TranId", TranId))
                    && myDb.fillDT("SELECT * FROM MaterialTransDetail (NOLOCK) WHERE TranId=@TranId", ref dtDetail, new SqlParameter("@TranId", TranId));
            }
        }
        #endregion
        #region Machine_Grouping
        /// <summary>
        /// Deletes the GroupingMachines row with this Id inside a transaction. Zero rows deleted
        /// still commits and returns true, so only a negative count gives false.
        /// </summary>
        public bool DeleteMacGroup(long RecordId)
        {
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                myDb.beginTran();
                if (myDb.Execute("DELETE FROM GroupingMachines WHERE Id=" + RecordId) >= 0)
                {

                    myDb.commitTran();
                    return true;
                }
                myDb.rollbackTran();
            }
            return false;
        }
        #endregion

        #region deleteMaterialTransNewIssue
        /// <summary>
        /// Runs the same statements in the same order as deleteMaterialTrans: detail rows, header,
        /// then the supplier's MaterialTrack rows, with zero-row deletes still committing. The two
        /// methods are separate copies, so a change to one is not seen by callers of the other.
        /// </summary>
        public bool deleteMaterialTransNewIssue(long RecordId, frmMaterialTransNew.FormType pType)
        {
            long SupplierId = 0;
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                SupplierId = CF.longOf(myDb.GetScalar("SELECT SupplierId FROM materialtrans (NOLOCK) WHERE TranId=" + RecordId + " AND TranType =" + CF.intOf(pType)));
                myDb.beginTran();
                if (myDb.Execute("DELETE FROM MaterialTransDetail WHERE TranId=" + RecordId + " AND TranType =" + CF.intOf(pType)) >= 0)
                {
                    if (myDb.Execute("DELETE FROM MaterialTrans WHERE TranId=" + RecordId + " AND TranType =" + CF.intOf(pType)) >= 0)
                    {
                        if (SupplierId > 0)
                        {
                            myDb.Execute("DELETE FROM MaterialTrack WHERE SupplierId=" + SupplierId.ToString() + " AND InvoiceId=" + RecordId.ToString());
                        }
                        myDb.commitTran();
                        return true;
                    }
                }
                myDb.rollbackTran();
            }
            return false;
        }
        #endregion

        #region deleteMachineTrans
        /// <summary>
        /// Deletes a machine transaction with its detail rows and its indoor and outdoor serial
        /// rows, but only while no sale serial row refers to it. The &amp;&amp; chain
        /// short-circuits: the first false check or count stops it, and everything done so far is
        /// rolled back.
        /// </summary>
        public bool deleteMachineTrans(long RecordId, frmMaterialTransNew.FormType pType)
        {          
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                myDb.beginTran();
                // The inner query reads the same table as the outer one, so the outer query finds
                // a row whenever any MachineSaleInDoorSerial row has this TransId. Any such sale
                // row therefore blocks the delete. The outdoor check on the next line works the
                // same way.
                if (!myDb.Exists("select 1 from MachineSaleInDoorSerial where MacInDoorSerial in (select MacInDoorSerial from MachineSaleInDoorSerial where TransId=" + RecordId + ")")
                    && !myDb.Exists("select 1 from MachineSaleOutDoorSerial where MacOutDoorSerial in (select MacOutDoorSerial from MachineSaleOutDoorSerial where TransId=" + RecordId + ")")
                    && myDb.Execute("DELETE FROM MachineTrans WHERE TranId=" + RecordId) > 0
                    && myDb.Execute("DELETE FROM MachineTransDetail WHERE TranId=" + RecordId) >= 0
                    && myDb.Execute("DELETE FROM MachineInDoorModeSerial WHERE TransId=" + RecordId) >= 0
                    && myDb.Execute("DELETE FROM MachineOutDoorModeSerial WHERE TransId=" + RecordId) >= 0)
                {

                    myDb.commitTran();
                    return true;
                }
                myDb.rollbackTran();
            }
            return false;
        }
        #endregion
        #endregion

        #region Material Validation

        /// <summary>
        /// Deletes an item master row by code, but only when the code appears in none of
        /// MaterialTransDetail, JobSpares or MaterialTrack. FormType picks the table: "Material"
        /// deletes from Materials, "Services" deletes from MasterServices by ServiceCode, and
        /// "Product" deletes from Product_Materials. The same three usage checks run in every
        /// branch. Any other FormType returns false without opening a connection. A true result
        /// needs the delete to remove at least one row.
        /// </summary>
        public bool deleteMaterial(string pCode, string FormType)
        {
            // The code is passed through CF.sqlStringOf once, here, and that value is then spliced
            // into every statement below.
            pCode = CF.sqlStringOf(pCode);
            if (FormType == "Material")
            {
                using (DataLayer myDb = new DataLayer(DBConnStr))
                {
                    myDb.beginTran();
                    if (!myDb.Exists("SELECT 1 FROM MaterialTransDetail(NOLOCK) WHERE MatCode='" + pCode + "'")
                    && !myDb.Exists("SELECT 1 FROM JobSpares(NOLOCK) WHERE MatCode='" + pCode + "'")
                    && !myDb.Exists("SELECT 1 FROM MaterialTrack(NOLOCK) WHERE MatCode='" + pCode + "'")
                    && myDb.Execute("DELETE FROM Materials WHERE MatCode='" + pCode + "'") > 0)
                    {
                        myDb.commitTran();
                        return true;
                    }
                }
            }
            else if (FormType == "Services")
            {
                using (DataLayer myDb = new DataLayer(DBConnStr))
                {
                    myDb.beginTran();
                    if (!myDb.Exists("SELECT 1 FROM MaterialTransDetail(NOLOCK) WHERE MatCode='" + pCode + "'")
                    && !myDb.Exists("SELECT 1 FROM JobSpares(NOLOCK) WHERE MatCode='" + pCode + "'")
                    && !myDb.Exists("SELECT 1 FROM MaterialTrack(NOLOCK) WHERE MatCode='" + pCode + "'")
                    && myDb.Execute("DELETE FROM MasterServices WHERE ServiceCode='" + pCode + "'") > 0)
                    {
                        myDb.commitTran();
                        return true;
                    }
                }
            }

            else if (FormType == "Product")
            {
                using (DataLayer myDb = new DataLayer(DBConnStr))
                {
                    myDb.beginTran();
                    if (!myDb.Exists("SELECT 1 FROM MaterialTransDetail(NOLOCK) WHERE MatCode='" + pCode + "'")
                    && !myDb.Exists("SELECT 1 FROM JobSpares(NOLOCK) WHERE MatCode='" + pCode + "'")
                    && !myDb.Exists("SELECT 1 FROM MaterialTrack(NOLOCK) WHERE MatCode='" + pCode + "'")
                    && myDb.Execute("DELETE FROM Product_Materials WHERE MatCode='" + pCode + "'") > 0)
                    {
                        myDb.commitTran();
                        return true;

                    }
                    // This message is shown from the Product branch when a usage check finds a row
                    // or the delete removes nothing.
                    showMessageExclamation("Cannot delete material, until all related records are deleted.");
                    myDb.rollbackTran();
                }
            }
            return false;
        }
        #endregion

        #region JobCard
        /// <summary>Gets services rendered in Job</summary>
        public bool getServicesRendered(long JobId, ref System.Data.DataTable dtServices)
        {
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                // Reads every JobServices row of the job with all its columns. The method returns
                // false when fillDT reports failure.
                string sql = " select * from JobServices js(NOLOCK)  WHERE js.JobId=" + JobId.ToString();
                if (myDb.fillDT(sql, ref dtServices))
                    return true;

            }
            return false;
        }

        /// <summary>Gets spares replaced in Job</summary>
        public bool getSparesReplaced(long JobId, ref System.Data.DataTable dtSpares)
        {
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                // Each spare of the job is left-joined to MaterialTrack issue rows (issue=1) with
                // the same job and code, and NewSerial and OldSerial come from that track row. The
                // subquery keeps a track row only when its Updated equals the latest Updated of
                // any MaterialTrack row with the same MatCode and MatSerial, so a serial that
                // moved again later gives nulls. A spare with several matching serials appears
                // once per serial. A spare with none appears once, with null serial columns.
                string sql = " select js.*,mt.MatSerial as [NewSerial],mt.OldSerial as [OldSerial] from JobSpares js(NOLOCK)  LEFT JOIN MaterialTrack mt(NOLOCK) ON mt.JobId=js.JobId and mt.MatCode=js.MatCode and mt.issue=1 \r\n                                and mt.Updated = (SELECT top 1 Updated FROM MaterialTrack mt1(NOLOCK) WHERE mt1.Matcode=mt.MatCode and mt1.MatSerial=mt.MatSerial Order by Updated Desc)  WHERE js.JobId=" + JobId.ToString() + " ORDER BY js.MatCode";
                if (myDb.fillDT(sql, ref dtSpares))
                    return true;
            }
            return false;
        }

        #endregion

        #region

        /// <summary>
        /// Gets Helpers
        /// </summary>
        public Dictionary<int, string> getHelpers()
        {
            // Selects employees who are not suspended and whose category description, upper-cased,
            // is HELPER, ordered by name, as EmpId to EmpName. The category subquery is compared
            // with =, so SQL Server raises an error when more than one category matches. The catch
            // below turns that error into null.
            string sql = "Select EmpId,EmpName FROM Employee (nolock) WHERE EmpCatCode = (SELECT EmpCatCode FROM EmpCategory(NOLOCK) WHERE UPPER(Description) ='HELPER') AND Suspended=0 Order by EmpName";
            Dictionary<int, string> Helpers = new Dictionary<int, string>();

            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                try
                {
                    // Null, not an empty dictionary, tells the caller that the read failed.
                    if (!myDb.fillDictionary(sql, ref Helpers))
                        Helpers = null;
                }
                catch (Exception)
                {
                    Helpers = null;
                }
                return Helpers;
            }
        }

        /// <summary>
        /// Gets Technicians
        /// </summary>
        public Dictionary<int, string> getTecnicians()
        {
            // Runs the same query as getHelpers for the TECHNICIAN category. There is no try here,
            // so an exception from fillDictionary reaches the caller instead of giving null.
            string sql = "Select EmpId,EmpName FROM Employee (nolock) WHERE EmpCatCode = (SELECT EmpCatCode FROM EmpCategory(NOLOCK) WHERE UPPER(Description) ='TECHNICIAN') AND Suspended=0 Order by EmpName";
            Dictionary<int, string> Technicians = new Dictionary<int, string>();

            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                if (!myDb.fillDictionary(sql, ref Technicians))
                    Technicians = null;
                return Technicians;
            }
        }

        /// <summary>
        /// Gets Employee DataRow for given EmpId
        /// </summary>
        public DataRow getEmployeeNames(long EmpId)
        {

            DataTable dtEmp = new DataTable();
            DataRow drEmp = null;
            string sql = "Select EmpName FROM Employee (nolock) WHERE EmpID = " + EmpId.ToString();
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                // The row count alone decides the result, so a read that fills nothing gives null
                // whatever fillDT returns.
                myDb.fillDT(sql, ref dtEmp);
                if (dtEmp.Rows.Count > 0)
                    drEmp = dtEmp.Rows[0];
            }

            return drEmp;
        }

        /// <summary>
        /// Gets Employee Name for given EmpId
        /// </summary>
        public string getEmployeeName(long EmpId)
        {
            string sql = "Select EmpName FROM Employee (nolock) WHERE EmpID = " + EmpId.ToString();



            string EmpName = "";
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                try
                {
                    // ToString on a null result throws. The catch turns that, and any error from
                    // the lookup, into an empty string, so callers cannot tell a missing employee
                    // from a failed read.
                    EmpName = myDb.GetScalar(sql).ToString();
                }
                catch (Exception)
                {
                    EmpName = "";
                }
                return EmpName;
            }
        }

        #endregion

        #region Material
        public DataRow getMaterial(string MatCode)
        {
            DataRow drMat = null;
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                // MatCode.ToString() throws on a null MatCode, so callers must pass a string. The
                // method returns the first row found, or null.
                string sql = " SELECT * FROM Materials m(NOLOCK)  WHERE MatCode ='" + CF.sqlStringOf(MatCode.ToString()) + "'";
                DataTable odt = new DataTable();
                if (myDb.fillDT(sql, ref odt) && odt.Rows.Count > 0)
                    drMat = odt.Rows[0];
            }
            return drMat;
        }
        /// <summary>Materials (not products) as Code (MatCode) and Description.</summary>
        public bool getMateriallist(ref DataSet ds)
        {
            ds = new DataSet();
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                return myDb.fillDS("Select MatCode as Code,Description FROM Materials (nolock) WHERE isProduct=0 Order by Description", ref ds);
            }
        }

        public DataTable getProductMaterial(string pMatCode)
        {
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                // There is no isProduct filter, so any Materials row with the code is returned,
                // product or not. The method returns null when the read fails or finds no row.
                string sql = " SELECT * FROM Materials cr(NOLOCK)  WHERE MatCode = '" + CF.sqlStringOf(pMatCode.ToString()) + "'";
                DataTable odt = new DataTable();
                if ((myDb.fillDT(sql, ref odt) && (odt.Rows.Count > 0)))
                {
                    return odt;
                }
            }
            return null;
        }
        public bool checkMaterialHasSerial(string pMatCode)
        {
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                // isnull turns a NULL HasSerial into 0, so a missing flag reads as false. True
                // needs a stored value that CF.intOf turns into more than zero.
                string sql = " SELECT isnull(HasSerial,0) FROM Materials m(NOLOCK)  WHERE MatCode ='" + CF.sqlStringOf(pMatCode.ToString()) + "'";
                if (CF.intOf(myDb.GetScalar(sql)) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public bool checkMachineHasSerial(long pGroupId)
        {
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                // Applies the same test to the GroupingMachines row with this Id.
                string sql = " SELECT isnull(HasSerial,0) FROM GroupingMachines m(NOLOCK)  WHERE Id =" + pGroupId.ToString();
                if (CF.intOf(myDb.GetScalar(sql)) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Saves a non-product row in Materials. An Id of zero or less inserts a row with a new
        /// MatId from getUniqueID("Material"), isProduct 0 and HasSerial from pHasSerial. Any other
        /// Id updates the description, HSN code, rate and low-stock level by MatId. A negative
        /// count gives INSERTORUPDATEERROR, and zero gives CHANGEDBYOTHERUSER, for example an
        /// update whose MatId no longer exists; both follow a rollback.
        /// </summary>
        public RESULTS UpdateMaterial(long Id, string MatCode, string Description, string HSNCode, decimal Rate, string LowStock, DateTime Updated, bool pHasSerial)
        {
            RESULTS result = RESULTS.NOERRORS;
            MatCode = CF.sqlStringOf(MatCode);
            Description = CF.sqlStringOf(Description);
            HSNCode = CF.sqlStringOf(HSNCode);
            string sql = "";
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                // The blank test runs on the escaped value, so a description of only spaces is
                // replaced by the code.
                if (Description.Trim() == "")
                    Description = MatCode;
                myDb.beginTran();
                if (Id <= 0)
                {
                    Id = myDb.getUniqueID("Material");
                    // LowStock is spliced in unquoted, so it must be numeric text.
                    sql = "INSERT INTO Materials (MatId,MatCode,Description,HSNCode,SaleRate,LowStock,Updated,HasSerial,isProduct)      VALUES(" + Id.ToString() + ",'" + MatCode + "','" + Description + "','" + HSNCode + "'," + Rate.ToString() + "," + LowStock + ",getdate(),"+(pHasSerial ? "1":"0")+",0)";
                }
                else
                {
                    // The update branch leaves MatCode and HasSerial as they are stored.
                    sql = "UPDATE Materials SET Description='" + Description + "',HSNCode='" + HSNCode + "',SaleRate = " + Rate.ToString() + ",LowStock = " + LowStock + ",Updated=getdate() WHERE MatId=" + Id.ToString();
                }
                int rowsAffected = myDb.Execute(sql);
                if (rowsAffected < 0)
                {
                    myDb.rollbackTran();
                    result = RESULTS.INSERTORUPDATEERROR;
                }
                else if (rowsAffected == 0)
                {

                    myDb.rollbackTran();
                    result = RESULTS.CHANGEDBYOTHERUSER;
                }
                else
                {
                    myDb.commitTran();
                    result = RESULTS.NOERRORS;
                }
            }
            return result;
        }

        /// <summary>
        /// Runs the same insert-or-update as UpdateMaterial for a product row: isProduct is 1 on
        /// insert, and StockQty takes the place of the HSN code and low-stock level. The row count
        /// maps to the same results.
        /// </summary>
        public RESULTS UpdateProductMaterial(long Id, string MatCode, string Description, decimal Rate, long StockQty, DateTime Updated, bool pHasSerial)
        {
            RESULTS result = RESULTS.NOERRORS;
            MatCode = CF.sqlStringOf(MatCode);
            Description = CF.sqlStringOf(Description);
            string sql = "";
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                if (Description.Trim() == "")
                    Description = MatCode;
                myDb.beginTran();
                if (Id <= 0)
                {
                    Id = myDb.getUniqueID("Material");
                    sql = "INSERT INTO Materials (MatId,MatCode,Description,SaleRate,StockQty,Updated,HasSerial,isProduct)VALUES(" + Id.ToString() + ",'" + MatCode + "','" + Description + "'," + Rate.ToString() + "," + StockQty.ToString() + ",getdate()," + (pHasSerial ? "1" : "0") + ",1)";
                }
                else
                {
                    sql = "UPDATE Materials SET Description='" + Description + "',SaleRate = " + Rate.ToString() + ",StockQty = " + StockQty.ToString() + ",Updated=getdate() WHERE MatId=" + Id.ToString();
                }
                int rowsAffected = myDb.Execute(sql);
                if (rowsAffected < 0)
                {
                    myDb.rollbackTran();
                    result = RESULTS.INSERTORUPDATEERROR;
                }
                else if (rowsAffected == 0)
                {
                    myDb.rollbackTran();
                    result = RESULTS.CHANGEDBYOTHERUSER;
                }
                else
                {
                    myDb.commitTran();
                    result = RESULTS.NOERRORS;
                }
            }
            return result;
        }

        /// <summary>
        /// Saves a product row in Materials as UpdateProductMaterial does. Then, only when that
        /// write succeeded, it replaces the product's component list in Product_Materials inside
        /// the same transaction, so the product row and its components commit together.
        /// </summary>
        public RESULTS UpdateProduct(long Id, string ProdCode, string Description, float Rate, bool pHasSerial, float pStockQty, List<clsProduct_Materials> pProdMat)
        {
            RESULTS result = RESULTS.NOERRORS;
            ProdCode = CF.sqlStringOf(ProdCode);
            Description = CF.sqlStringOf(Description);
            string sql = "";
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                if (Description.Trim() == "")
                    Description = ProdCode;
                myDb.beginTran();
                if (Id <= 0)
                {
                    Id = myDb.getUniqueID("Material");
                    sql = "INSERT INTO Materials (MatId,MatCode,Description,SaleRate,Updated,HasSerial,IsProduct,StockQty ) VALUES(" + Id.ToString() + ",'" + ProdCode + "','" + Description + "'," + Rate.ToString() + ",getdate()," + (pHasSerial ? "1" : "0") + ",1," + pStockQty.ToString() + ")";
                }
                else
                {
                    sql = "UPDATE Materials SET Description='" + Description + "',SaleRate = " + Rate.ToString() + ",StockQty=" + pStockQty.ToString() + ",Updated=getdate() WHERE MatId=" + Id.ToString();
                }
                int rowsAffected = myDb.Execute(sql);
                if (rowsAffected < 0)
                {
                    myDb.rollbackTran();
                    result = RESULTS.INSERTORUPDATEERROR;
                }
                else if (rowsAffected == 0)
                {
                    myDb.rollbackTran();
                    result = RESULTS.CHANGEDBYOTHERUSER;
                }
                else
                {
                    // Every existing component of the product is deleted, and each entry of
                    // pProdMat is inserted afresh with its code and quantity. An empty list leaves
                    // the product with no components. The counts from these statements are not
                    // tested, so the commit follows whatever they return.
                    myDb.Execute("DELETE FROM Product_Materials WHERE ProdCode='" + ProdCode + "'");
                    foreach (clsProduct_Materials cr in pProdMat)
                    {
                        myDb.Execute("INSERT INTO Product_Materials(ProdCode,MatCode,Quantity ) VALUES('" + ProdCode + "','" + CF.sqlStringOf(cr.MatCode) + "'," + CF.CurrencyString(cr.MatQty) + ")");
                    }
                    myDb.commitTran();
                    result = RESULTS.NOERRORS;
                }
            }
            return result;
        }
        #endregion

        #region MasterService
        /// <summary>The MasterServices row of the code; null when there is none.</summary>
        public DataRow getService(string ServiceCode)
        {
            return queryRow("SELECT * FROM MasterServices (NOLOCK) WHERE ServiceCode=@ServiceCode", new SqlParameter("@ServiceCode", CF.stringOf(ServiceCode)));
        }

        /// <summary>
        /// Applies the same insert-or-update pattern to MasterServices. An insert gets a new
        /// ServiceId from getUniqueID("MasterServices"). An update changes the description and cost
        /// by ServiceId. An empty description becomes the code.
        /// </summary>
        public RESULTS UpdateService(long Id, string ServiceCode, string Description, decimal Cost, DateTime Updated)
        {
            RESULTS result = RESULTS.NOERRORS;
            ServiceCode = CF.sqlStringOf(ServiceCode);
            Description = CF.sqlStringOf(Description);
            string sql = "";
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                if (Description.Trim() == "")
                    Description = ServiceCode;
                myDb.beginTran();
                if (Id <= 0)
                {
                    Id = myDb.getUniqueID("MasterServices");
                    sql = "INSERT INTO MasterServices (ServiceId,ServiceCode,Description,ServiceCost,Updated ) VALUES(" + Id.ToString() + ",'" + ServiceCode + "','" + Description + "'," + Cost.ToString() + ",getdate())";
                }
                else
                {
                    sql = "UPDATE MasterServices SET Description='" + Description + "',ServiceCost = " + Cost.ToString() + ",Updated=getdate() WHERE ServiceId=" + Id.ToString();
                }
                int rowsAffected = myDb.Execute(sql);
                if (rowsAffected < 0)
                {
                    myDb.rollbackTran();
                    result = RESULTS.INSERTORUPDATEERROR;
                }
                else if (rowsAffected == 0)
                {
                    myDb.rollbackTran();
                    result = RESULTS.CHANGEDBYOTHERUSER;
                }
                else
                {
                    myDb.commitTran();
                    result = RESULTS.NOERRORS;
                }
            }
            return result;
        }
        #endregion



        #region SupplierPayment
        /// <summary>
        /// Records a supplier payment. For a new payment (pPaymentId zero or less), pInvoiceId is a
        /// comma-separated list of MaterialTrans ids, and Amount is spread over them in order with
        /// one SupplierPayments row each. For an existing payment, one row is updated, but only if
        /// its updated column still equals pUpdated. UpdatedBy is AppValues.LoginId in both cases.
        /// </summary>
        public RESULTS updateSupplierPayments(long pPaymentId, long pSupplierId, string pInvoiceId, DateTime pPaymentDate, float Amount, string pPaymentMode, string pDescription, DateTime pUpdated, float pDiscount, string pCheque, DateTime pChequeDate)
        {
            RESULTS result = RESULTS.NOERRORS;
            pDescription = CF.sqlStringOf(pDescription);
            pCheque = CF.sqlStringOf(pCheque);
            pPaymentMode = CF.sqlStringOf(pPaymentMode);
            int rowsAffected = 0;

            string sql = "";
            string res = "";
            float NetAmt = 0;
            float PAmount = 0;
            float Amt = 0;
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                myDb.beginTran();
                if (pPaymentId <= 0)
                {
                    // Empty entries are dropped, so "10,,11," gives two invoices. An empty list
                    // inserts nothing and still commits with NOERRORS.
                    string[] split = pInvoiceId.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                    foreach (string invid in split)
                    {
                        // Reads the invoice's NetAmount for this supplier. GROUP BY collapses rows
                        // that share one amount.
                        res = " Select  NetAmount  FROM MaterialTrans   WHERE supplierid=" + pSupplierId + " and  TranId in (" + invid + ")  GROUP BY NetAmount ";
                        DataRow dr = null;
                        dr = fillDataRow(res);
                        // A worked case, with amounts that CF.CurrencyValue leaves unchanged:
                        // Amount 1500 over two invoices of 1000 each. First invoice: PAmount is
                        // 1500 and Amount becomes 500, still positive, so the full 1000 is paid.
                        // Second invoice: PAmount is 500 and Amount becomes -500, so the 500 left
                        // is paid and the loop stops.
                        NetAmt = CF.CurrencyValue(dr["NetAmount"]);
                        PAmount = CF.CurrencyValue(Amount);
                        Amount = CF.CurrencyValue(Amount) - CF.CurrencyValue(NetAmt);
                        if (Amount > 0)
                        {
                            Amt = CF.CurrencyValue(NetAmt);
                        }
                        else
                        {
                            Amt = CF.CurrencyValue(PAmount);
                        }
                        // Each invoice gets its own PaymentId, so pPaymentId ends up holding the
                        // last one issued.
                        pPaymentId = myDb.getUniqueID("SupplierPayments");
                        string insertSql = "INSERT INTO SupplierPayments (PaymentId,SupplierId,InvoiceId,PaymentDate,Amount,Discount,PaymentMode,Description,UpdatedBy,Cheque,ChequeDate) " +
                        "VALUES(" + pPaymentId.ToString() + "," + pSupplierId.ToString() + "," + invid.ToString() + ",'" + CF.stringOfDateTime(pPaymentDate) + "'," + Amt.ToString() + "," + pDiscount.ToString() + ",'" + pPaymentMode + "','" + pDescription + "'," + AppValues.LoginId + ",'" + pCheque + "','" + CF.sqlDateOf(pChequeDate) + "')";
                        rowsAffected = myDb.Execute(insertSql);
                        // A failed insert rolls back every row written so far in this call.
                        if (rowsAffected < 0)
                        {
                            myDb.rollbackTran();
                            return RESULTS.INSERTORUPDATEERROR;
                        }
                        // The loop stops once the payment is used up, and the invoices after this
                        // one get no row.
                        if (Amount <= 0)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    // The updated match works as an optimistic check: zero rows means the row
                    // changed or vanished after it was read. pInvoiceId is spliced in unquoted, so
                    // here it must be a single numeric id.
                    sql = "UPDATE SupplierPayments SET Description='" + pDescription + "',PaymentMode ='" + pPaymentMode + "',Invoiceid=" + pInvoiceId.ToString() + ",Amount=" + Amount.ToString() + ",UpdatedBy=" + AppValues.LoginId.ToString() + ",Updated=getdate(),Discount=" + pDiscount.ToString() + ",Cheque='" + pCheque + "',ChequeDate='" + CF.sqlDateOf(pChequeDate) + "' WHERE PaymentId=" + pPaymentId.ToString() + " AND updated='" + CF.stringOfDateTime(pUpdated) + "'";
                }

                // The insert branch never sets sql, so it lands in the else below and commits the
                // rows inserted by the loop.
                if (sql != "")
                {

                    rowsAffected = myDb.Execute(sql);
                    if (rowsAffected < 0)
                    {
                        myDb.rollbackTran();
                        result = RESULTS.INSERTORUPDATEERROR;
                    }
                    else if (rowsAffected == 0)
                    {
                        myDb.rollbackTran();
                        result = RESULTS.CHANGEDBYOTHERUSER;
                    }
                    else
                    {
                        myDb.commitTran();
                        result = RESULTS.NOERRORS;
                    }
                }
                else
                {
                    myDb.commitTran();
                    result = RESULTS.NOERRORS;
                }
            }
            return result;
        }
        #endregion


        /// <summary>
        /// Saves a receipt against a custom invoice. The InvoiceId is text, so it is quoted in both
        /// statements. A new receipt (ReceiptId zero or less) gets an id from
        /// getUniqueID("ReceiptsCustomInvoice"). An existing receipt is updated only while its
        /// updated column still equals Updated. The row count maps to a result as in
        /// UpdateMaterial, and only a positive count commits.
        /// </summary>
        public RESULTS updateReceiptsCustomInvoice(long ReceiptId, string InvoiceId, DateTime ReceiptDate, float Amount, string ReceiptMode, string Description, DateTime Updated, float pDiscount, string pCheque, DateTime pChequeDate)
        {
            RESULTS result = RESULTS.NOERRORS;
            Description = CF.sqlStringOf(Description);
            pCheque = CF.sqlStringOf(pCheque);
            ReceiptMode = CF.sqlStringOf(ReceiptMode);
            InvoiceId = CF.sqlStringOf(InvoiceId);
            string sql = "";
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                myDb.beginTran();
                if (ReceiptId <= 0)
                {

                    ReceiptId = myDb.getUniqueID("ReceiptsCustomInvoice");

                    sql = "INSERT INTO ReceiptsCustomInvoice (ReceiptId,InvoiceId,ReceiptDate,Amount,ReceiptMode,Description,UpdatedBy,Discount,Cheque,ChequeDate) VALUES(" + ReceiptId.ToString() + ",'" + InvoiceId.ToString() + "','" + CF.stringOfDateTime(ReceiptDate) + "'," + Amount.ToString() + ",'" + ReceiptMode + "','" + Description + "'," + AppValues.LoginId + "," + pDiscount.ToString() + ",'" + pCheque + "','" + CF.sqlDateOf(pChequeDate) + "')";
                }
                else
                {
                    sql = "UPDATE ReceiptsCustomInvoice SET Description='" + Description + "',ReceiptMode ='" + ReceiptMode + "',Amount=" + Amount.ToString() + ",UpdatedBy=" + AppValues.LoginId.ToString() + ",Updated=getdate(),Discount=" + pDiscount.ToString() + ",Cheque='" + pCheque + "',ChequeDate='" + CF.sqlDateOf(pChequeDate) + "',InvoiceId='" + InvoiceId + "' WHERE ReceiptId=" + ReceiptId.ToString() + " AND updated='" + CF.stringOfDateTime(Updated) + "'";
                }
                int rowsAffected = myDb.Execute(sql);
                if (rowsAffected < 0)
                {
                    myDb.rollbackTran();
                    result = RESULTS.INSERTORUPDATEERROR;
                }
                else if (rowsAffected == 0)
                {
                    myDb.rollbackTran();
                    result = RESULTS.CHANGEDBYOTHERUSER;
                }
                else
                {
                    myDb.commitTran();
                    result = RESULTS.NOERRORS;
                }
            }
            return result;
        }


        /// <summary>
        /// Saves a receipt against a customer invoice in CustomerReceipts: a new one when
        /// ReceiptId is zero or less, otherwise that one, if its Updated still equals Updated
        /// (no check when Updated is null). pSelectedInvoices is not used: the one caller gives
        /// a single invoice in InvoiceId and passes "".
        /// </summary>
        public RESULTS updateReceipts(long ReceiptId, long InvoiceId, string pSelectedInvoices, DateTime ReceiptDate, float Amount, string ReceiptMode,
            string Description, DateTime? Updated, float pDiscount, string pCheque, DateTime pChequeDate)
        {
            string sql;
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                myDb.beginTran();
                if (ReceiptId <= 0)
                {
                    ReceiptId = myDb.getUniqueID("CustomerReceipts");
                    sql = "INSERT INTO CustomerReceipts (ReceiptId,InvoiceId,ReceiptDate,Amount,ReceiptMode,Description,UpdatedBy,Discount,Cheque,ChequeDate,Updated) "
                        + "VALUES(@ReceiptId,@InvoiceId,@ReceiptDate,@Amount,@ReceiptMode,@Description,@UpdatedBy,@Discount,@Cheque,@ChequeDate,getdate())";
                }
                else
                {
                    // When Updated is null the timestamp clause is left out, so the update
                    // overwrites the row whatever its current Updated.
                    sql = "UPDATE CustomerReceipts SET InvoiceId=@InvoiceId,ReceiptDate=@ReceiptDate,Amount=@Amount,ReceiptMode=@ReceiptMode,Description=@Description,"
                        + "UpdatedBy=@UpdatedBy,Discount=@Discount,Cheque=@Cheque,ChequeDate=@ChequeDate,Updated=getdate() WHERE ReceiptId=@ReceiptId"
                        + (Updated.HasValue ? " AND Updated=@Updated" : "");
                }
                // The same parameter set serves both statements, so @Updated is supplied even when
                // the statement text does not use it. receiptResult then commits or rolls back
                // from the row count.
                return receiptResult(myDb, myDb.Execute(sql, new SqlParameter("@ReceiptId", ReceiptId), new SqlParameter("@InvoiceId", InvoiceId),
                    new SqlParameter("@ReceiptDate", CF.stringOfDateTime(ReceiptDate)), new SqlParameter("@Amount", Amount),
                    new SqlParameter("@ReceiptMode", CF.stringOf(ReceiptMode)), new SqlParameter("@Description", CF.stringOf(Description)),
                    new SqlParameter("@UpdatedBy", AppValues.LoginId), new SqlParameter("@Discount", pDiscount), new SqlParameter("@Cheque", CF.stringOf(pCheque)),
                    new SqlParameter("@ChequeDate", CF.sqlDateOf(pChequeDate)), new SqlParameter("@Updated", CF.stringOfDateTime(Updated))));
            }
        }

        /// <summary>
        /// Saves a receipt against a client invoice in ClientReceipts, as updateReceipts does.
        /// </summary>
        public RESULTS updateClientReceipts(long ReceiptId, long InvoiceId, DateTime ReceiptDate, float Amount, string ReceiptMode, string Description,
            DateTime Updated, float pDiscount)
        {
            string sql;
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                myDb.beginTran();
                if (ReceiptId <= 0)
                {
                    ReceiptId = myDb.getUniqueID("ClientReceipts");
                    sql = "INSERT INTO ClientReceipts (ReceiptId,InvoiceId,ReceiptDate,Amount,ReceiptMode,Description,UpdatedBy,Discount,Updated) "
                        + "VALUES(@ReceiptId,@InvoiceId,@ReceiptDate,@Amount,@ReceiptMode,@Description,@UpdatedBy,@Discount,getdate())";
                }
                else
                {
                    // Updated is not nullable here, unlike in updateReceipts, so every update of
                    // an existing receipt carries the timestamp check.
                    sql = "UPDATE ClientReceipts SET InvoiceId=@InvoiceId,ReceiptDate=@ReceiptDate,Amount=@Amount,ReceiptMode=@ReceiptMode,Description=@Description,"
                        + "UpdatedBy=@UpdatedBy,Discount=@Discount,Updated=getdate() WHERE ReceiptId=@ReceiptId AND Updated=@Updated";
                }
                return receiptResult(myDb, myDb.Execute(sql, new SqlParameter("@ReceiptId", ReceiptId), new SqlParameter("@InvoiceId", InvoiceId),
                    new SqlParameter("@ReceiptDate", CF.stringOfDateTime(ReceiptDate)), new SqlParameter("@Amount", Amount),
                    new SqlParameter("@ReceiptMode", CF.stringOf(ReceiptMode)), new SqlParameter("@Description", CF.stringOf(Description)),
                    new SqlParameter("@UpdatedBy", AppValues.LoginId), new SqlParameter("@Discount", pDiscount),
                    new SqlParameter("@Updated", CF.stringOfDateTime(Updated))));
            }
        }

        /// <summary>Commits on one row written; rolls back otherwise, as updateReceiptsCustomInvoice does.</summary>
        private static RESULTS receiptResult(DataLayer myDb, int rowsAffected)
        {
            if (rowsAffected < 0)
            {
                myDb.rollbackTran();
                return RESULTS.INSERTORUPDATEERROR;
            }
            // Zero rows on an update means the ReceiptId is gone or its Updated no longer matches.
            if (rowsAffected == 0)
            {
                myDb.rollbackTran();
                return RESULTS.CHANGEDBYOTHERUSER;
            }
            myDb.commitTran();
            return RESULTS.NOERRORS;
        }

        public DataRow getClientReceipt(long ReceiptId)
        {
            return queryRow("SELECT * FROM ClientReceipts (NOLOCK) WHERE ReceiptId=@ReceiptId", new SqlParameter("@ReceiptId", ReceiptId));
        }

        /// <summary>
        /// Deletes without a transaction. The result is true only when at least one row was
        /// removed, so an unknown id gives false.
        /// </summary>
        public bool deleteClientReceipt(long ReceiptId)
        {
            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                return myDb.Execute("DELETE FROM ClientReceipts WHERE ReceiptId=@ReceiptId", new SqlParameter("@ReceiptId", ReceiptId)) > 0;
            }
        }

        /// <summary>
        /// Deletes a material issue (TranType 1): its detail rows first, then its header, which
        /// must also belong to CustomerId. The result is true only when a header row is deleted;
        /// otherwise a message is shown and the method returns false. The ids are written as quoted
        /// text, and SQL Server converts that text for the comparison.
        /// </summary>
        public bool deleteMatIssue(long CustomerId, long TransId)
        {
            string sql1 = "";
            string sql2 = "";
            sql1 = "Delete from MaterialTransDetail  where TranType=1 and TranId='" + TransId.ToString() + "'";
            sql2 = "Delete from MaterialTrans where TranType=1 and TranId='" + TransId.ToString() + "' and CustomerId='" + CustomerId.ToString() + "'";

            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                myDb.beginTran();
                try
                {
                    myDb.Execute(sql1);
                    if (myDb.Execute(sql2) > 0)
                    {
                        myDb.commitTran();
                        return true;
                    }
                    showMessageExclamation("Unable to delete selected record.");
                }
                catch
                {
                    showMessageExclamation("Unable to delete selected record.");
                    myDb.rollbackTran();
                }
                return false;
            }
        }

        /// <summary>
        /// Walks the comma-separated invoice ids in order and subtracts each invoice's NetAmount
        /// from Amount, stopping at the first invoice that uses up what is left. Amount is passed
        /// by value and the method returns true in every case, so the caller sees none of the
        /// running total.
        /// </summary>
        public bool ReceiptCalc(long ReceiptId, string SelectInvoiceID, float Amount)
        {


            using (DataLayer myDb = new DataLayer(DBConnStr))
            {
                string[] split = SelectInvoiceID.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                string sql = "";
                float NetAmt = 0;
                foreach (string invid1 in split)
                {
                    long ini = CF.longOf(invid1);
                    // Each entry goes inside IN (...) unquoted, so every entry must be a numeric
                    // id.
                    sql = "Select  NetAmount FROM Invoice WHERE InvoiceId in (" + invid1 + ")";
                    DataRow dr = null;
                    dr = fillDataRow(sql);
                    myDb.Execute(sql);
                    NetAmt = CF.CurrencyValue(dr["NetAmount"]);
                    Amount = Amount - NetAmt;
                    if (Amount <= 0)
                    {
                        break;
                    }
                    myDb.Execute(sql);
                }
            }
            return true;
        }
    }

}
