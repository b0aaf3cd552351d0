/*
 * Lookups and saves for machines, dealers, employees, suppliers, materials and serial-tracked
 * stock. Each method opens its own DataLayer on DBConnStr in a using block and builds SQL by
 * string concatenation, passing text values through CF.sqlStringOf. Most table lookups return null
 * when fillDT reports failure or throws, so a caller can tell a failed query (null) from one that
 * found nothing (empty table). The two save methods read the server clock, open a transaction and
 * turn the affected-row count into a RESULTS value, committing only when at least one row was
 * written. The serial queries share a correlated subquery that keeps, for each material and
 * serial, only the materialTrack row with the newest Updated value.
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace ServiceCentre
{
	partial class BusinessLayer:IDisposable
	{	
		/// <summary>
		/// Always inserts a new row: MachineId is overwritten with a fresh id from
		/// getUniqueID("Machine"), so passing an existing id does not update that machine. Keys
		/// CustomerId, MachineType, BrandName and ModelName must be in dr or the indexer throws
		/// KeyNotFoundException; the other fields fall back to empty strings. ResultData must be
		/// non-null and must not already hold "machineid", because Dictionary.Add throws on a
		/// duplicate key.
		/// </summary>
		public RESULTS UpdateMachine(long MachineId, Dictionary<string, object> dr, ref Dictionary<string, object> ResultData)
        {
            RESULTS AppRes = RESULTS.NOERRORS;

            string sqlMachineInsert = "";
            using (DataLayer dLayer = new DataLayer(DBConnStr))
            {
                 // The timestamp comes from the database clock through getdate(), not from the
                 // client machine.
                 DateTime dtUpdated = Convert.ToDateTime(dLayer.GetScalar("Select getdate()"));
                 // The id and the insert are taken inside the transaction; each branch of the
                 // result check below ends it with either a commit or a rollback.
                 dLayer.beginTran();

                 //INSERT INTO MACHINES ADD a new MACHINE INFO

                 MachineId = dLayer.getUniqueID("Machine");

                 // The fifteen columns here must line up with the fifteen values appended below,
                 // MachineId first and updated last.
                 sqlMachineInsert = "insert into Machines(MachineId,CustomerId,MachineType,MacLocation,BrandName,ModelName,Duration," +
                                        "SerialNum,Tonne,IDUmodel,ODUmodel,Indoorserial,Outdoorserial,InstallationDate,updated)VALUES("
                                        + MachineId.ToString() + ",";
                 sqlMachineInsert += "'" + CF.sqlStringOf(dr["CustomerId"]) + "',";
                 sqlMachineInsert += "'" + CF.sqlStringOf(dr["MachineType"]) + "',";
                 // MacLocation is always stored as 'Office', whatever dr contains.
                 sqlMachineInsert += "'Office',";
                 sqlMachineInsert += "'" + CF.sqlStringOf(dr["BrandName"]) + "',";
                 // ModelName ends without a comma because each optional field below adds its own
                 // leading comma, so the separators stay balanced whichever keys are present.
                 sqlMachineInsert += "'" + CF.sqlStringOf(dr["ModelName"]) + "'";
                 // A missing optional key stores '' rather than NULL; for example, a dr without
                 // "Tonne" puts '' in that column.
                 if (dr.ContainsKey("Duration"))
                     sqlMachineInsert += ",'" + CF.sqlStringOf(dr["Duration"]) + "'";
                 else
                     sqlMachineInsert += ",''";
                 if (dr.ContainsKey("SerialNum"))
                     sqlMachineInsert += ",'" + CF.sqlStringOf(dr["SerialNum"]) + "'";
                 else
                     sqlMachineInsert += ",''";
                 if (dr.ContainsKey("Tonne"))
                     sqlMachineInsert += ",'" + CF.sqlStringOf(dr["Tonne"]) + "'";
                 else
                     sqlMachineInsert += ",''";
                 if (dr.ContainsKey("IDUmodel"))
                     sqlMachineInsert += ",'" + CF.sqlStringOf(dr["IDUmodel"]) + "'";
                 else
                     sqlMachineInsert += ",''";
                 if (dr.ContainsKey("ODUmodel"))
                     sqlMachineInsert += ",'" + CF.sqlStringOf(dr["ODUmodel"]) + "'";
                 else
                     sqlMachineInsert += ",''";
                 if (dr.ContainsKey("Indoorserial"))
                     sqlMachineInsert += ",'" + CF.sqlStringOf(dr["Indoorserial"]) + "'";
                 else
                     sqlMachineInsert += ",''";
                 if (dr.ContainsKey("Outdoorserial"))
                     sqlMachineInsert += ",'" + CF.sqlStringOf(dr["Outdoorserial"]) + "'";
                 else
                     sqlMachineInsert += ",''";
                 // InstallationDate is written as quoted text through sqlStringOf, so the database
                 // converts its string form; only the updated column uses sqlDateOf.
                 if (dr.ContainsKey("InstallationDate"))
                     sqlMachineInsert += ",'" + CF.sqlStringOf(dr["InstallationDate"]) + "'";
                 else
                     sqlMachineInsert += ",''";
                 sqlMachineInsert += ",'" + CF.sqlDateOf(dtUpdated) + "'";
                 sqlMachineInsert += ")";

                

                // The outcome depends on Execute's row count: a negative count rolls back as an
                // error, zero rolls back, and one or more commits.
                int res = dLayer.Execute(sqlMachineInsert);
                if (res < 0)
                {
                    dLayer.rollbackTran();
                    AppRes = RESULTS.INSERTORUPDATEERROR;
                }
                else if (res == 0)
                {
                    dLayer.rollbackTran();
                    // For this insert, zero rows is reported with the same CHANGEDBYOTHERUSER code
                    // that UpdateDealer uses when its concurrency check fails.
                    AppRes = RESULTS.CHANGEDBYOTHERUSER;
                }
                else if (res >= 0)
                {
                    dLayer.commitTran();

                    // The generated id is handed back only after the commit.
                    ResultData.Add("machineid", MachineId);
                    AppRes = RESULTS.NOERRORS;
                }
            }
            return AppRes;
        }

		//Gets the Technician of the latest visit of a Job
		public long GetTechnicianByJobId(Int64 pJobId)
		{
			// For every allocation row, the correlated subquery finds the highest visitid for the
			// same job, so only the technician on the latest visit matches. The scalar result goes
			// through CF.longOf.
			string sql = "SELECT e.empid from Employee e(NOLOCK)  "
						+ "INNER JOIN JobAllocation ja(NOLOCK) ON  ja.TechnicianCode=e.empId and VisitId=(SELECT MAX(visitid) FROM JobAllocation (nolock) WHERE jobid=ja.jobid)  " 
						+ "INNER JOIN JobRegister jr (NOLOCK) ON ja.JobId=jr.JobId  "
						+ "WHERE jr.JobId=" + pJobId.ToString();
						
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				return CF.longOf(dLayer.GetScalar(sql));
				
			}
		}	
		
		
		 
		//GET Employee Info By his/her Employee Id.	
		public DataRow getStaffInfo(Int64 pEmpId)
		{
			// SELECT * over the join returns the columns of both Employee and EmpCategory. The
			// method returns the first matching row, or null when fillDT fails, finds no rows or
			// throws.
			string sql = "Select * FROM Employee e(nolock) " 
						+" INNER JOIN EmpCategory ec(NOLOCK) on e.empcatcode=ec.empcatcode "
						+" WHERE empid = " + pEmpId.ToString();
			DataRow dr=null;
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				DataTable dt = new DataTable();
				try
				{
					if (dLayer.fillDT(sql, ref dt))
						if (dt.Rows.Count > 0)
						{
							dr = dt.Rows[0];
						}
				}
				catch (Exception)
				{
					
				}
				return dr;
				}
		}
		
	
		
		
		public void DBBackup()
		{
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				// Runs the NEWBACKUP stored procedure; the message below is shown once Execute
				// returns, whatever count it gives back.
				string  sql= "exec NEWBACKUP ";
				dLayer.Execute(sql);
				
				showMessageExclamation("Your DataBase has been Successfuly Backup on specified path  .");
			}
		}
		
		
		
	
		
		public DataTable getTecniciansDT()
		{
			// Lists non-suspended employees in the TECHNICIAN, MANAGER and SENIOR MANAGER
			// categories, sorted by name, and returns null on failure.
			string sql = "Select EmpId,EmpName FROM Employee e(nolock) " 
						+" INNER JOIN EmpCategory ec(NOLOCK) on e.empcatcode=ec.empcatcode "
						+" WHERE ec.description IN ('TECHNICIAN','MANAGER','SENIOR MANAGER') "
						+" AND Suspended=0 Order by EmpName";
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		public DataTable getHelperDT()
		{
			// Uses the same shape as getTecniciansDT, limited to the Helper category.
			string sql = "Select EmpId,EmpName FROM Employee e(nolock) " 
						+" INNER JOIN EmpCategory ec(NOLOCK) on e.empcatcode=ec.empcatcode "
						+" WHERE ec.description IN ('Helper') "
						+" AND Suspended=0 Order by EmpName";
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		

		public DataTable getMaterialsDT()
		{
			// Returns only Materials rows with isProduct=0; getProductsMatDT and getProductsDT
			// return the isProduct=1 rows.
			string sql = "Select MatCode,Description FROM Materials (nolock) " 
						+" WHERE isProduct=0 Order by MatCode ";
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		/// <summary>
		/// Runs the same query as getProductsDT.
		/// </summary>
		public DataTable getProductsMatDT()
		{
			string sql = "Select MatCode,Description FROM Materials (nolock) " 
						+" WHERE isProduct=1 Order by MatCode ";
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		public DataTable getSupplierDT()
		{
			string sql = "";
			// Sorted by SupplierId, whereas getSupplierlist sorts by SupplierName.
			sql ="Select SupplierId,SupplierName FROM Suppliers (nolock) Order by SupplierId ";
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		/// <summary>The same list as getSupplierDT (SupplierId, SupplierName).</summary>
		public DataTable getSuppliersDT()
		{
			return getSupplierDT();
		}

		/// <summary>Suppliers as Code (SupplierId) and Description (SupplierName).</summary>
		public bool getSupplierlist(ref DataSet ds)
		{
			// ds is replaced with a new DataSet, so whatever the caller passed in is dropped. The
			// result is whatever fillDS returns.
			ds = new DataSet();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				return dLayer.fillDS("Select SupplierId as Code,SupplierName as Description FROM Suppliers (nolock) Order by SupplierName", ref ds);
			}
		}
		
		/// <summary>
		/// Runs the same query as getProductsMatDT.
		/// </summary>
		public DataTable getProductsDT()
		{
			string sql = "Select MatCode,Description FROM Materials (nolock) " 
						+" WHERE isProduct=1 Order by MatCode ";
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		/// <summary>
		/// Returns every Materials row whatever its isProduct value.
		/// </summary>
		public DataTable getMaterialsAndProductsDT()
		{
			string sql = "Select MatCode,Description FROM Materials (nolock) "
						+" Order by MatCode ";
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		
		/// <summary>
		/// Works in two steps. It reads the Materials row by MatId, then uses that row's MatCode to
		/// load the component lines from product_materials into dtProdMats. dtProdMats is filled
		/// only when the product row exists and is otherwise left as passed. An exception in either
		/// step makes the method return null.
		/// </summary>
		public DataTable getProductById(Int64 ProdId, ref DataTable dtProdMats)
		{
			//first select product
			
			string sql = "Select * FROM Materials (nolock) Where MatId="+ProdId.ToString();
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
					{
						dt = null;
					}
					else
					{
						if(dt.Rows.Count >0)
						{
							// Example: MatId 12 with MatCode 'P01' loads the product_materials
							// rows with ProdCode 'P01', joined to materials to get each
							// component's description, along with its Quantity.
							string prodCode = CF.stringOf(dt.Rows[0]["MatCode"]);
							sql = "SELECT m.MatCode,m.Description,Quantity FROM product_materials pm(NOLOCK) "
									+"INNER JOIN materials m(NOLOCK) on m.MatCode=pm.MatCode  "
									+"WHERE pm.ProdCode='"+CF.sqlStringOf(prodCode)+"'";
							dLayer.fillDT(sql, ref dtProdMats);
						}
					}
				
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		public DataTable getMaterialSerialsByTechnician(String pMatCode, String pMatSerial, Int64 pTechnicianId)
		{
			// Filters on the Technician track type, the given technician and issue=1. isReceipt is
			// null, so no Receipt clause is added.
			return getMaterialSerials(pMatCode, pMatSerial, MaterialTrackingType.Technician, pTechnicianId, true,null);
		}
		
		//GET SERIAL FOR TECHNICIANS
		public DataTable getMaterialSerialsWithTechnician(String pMatCode, Int64 pTechnicianId)
		{
			//for All jobs of this technician
			return getMaterialSerials(pMatCode, "", MaterialTrackingType.Technician, pTechnicianId, true,null);
			
		}
		
		
		//GET serial for Store Purchase
		public DataTable getMaterialSerialsInStorePurchase(String TranId,String pMatCode)
		{
			string sql = "";
// Keeps the latest track row of each serial for the material, then limits it to rows whose
// InvoiceId is the purchase TranId and whose track type is 1, 3, 5 or 6. The inner join drops any
// row with no matching MaterialTrans. Two rows that share the newest Updated value both pass the
// filter.
sql = "\r\n\t\t"
+"SELECT mt.MatSerial FROM materialTrack Mt(NOLOCK)INNER JOIN MaterialTrans mts (NOLOCK) ON mts.TranId =  mt.InvoiceId WHERE \r\n "
+"mt.Updated = (SELECT TOP 1 Updated FROM materialTrack Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial "
+"  ORDER BY Updated Desc)"
+"AND mt.Matcode='"+CF.sqlStringOf(pMatCode)+"'And InvoiceId = '"+CF.sqlStringOf(TranId)+"' And mt.TrackType in(1 ,3,5,6)  Order By mt.Updated Desc";

			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		public DataTable getMachineSerialsPurchase(String TranId,string pModel)
		{
			string sql = "";
			// Returns the indoor serials recorded against a purchase transaction for a model. The
			// column is aliased Serial so the indoor and outdoor versions return the same column
			// name.
			sql = "SELECT MacSerialInDoor as Serial  FROM MachineInDoorModeSerial where InDoorModelNo='"+CF.sqlStringOf(pModel)+"' AND TransId='"+CF.sqlStringOf(TranId)+"'";
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		public DataTable getMachineSerialsPurchaseOD(String TranId,string pModel)
		{
			string sql = "";
			// The outdoor counterpart of getMachineSerialsPurchase.
			sql = "SELECT MacSerialOutDoor as Serial  FROM MachineOutDoorModeSerial where OutDoorModelNo='"+CF.sqlStringOf(pModel)+"' AND TransId='"+CF.sqlStringOf(TranId)+"'";
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		public DataTable getMaterialSerialsInStoreIssue(String TranId,String pMatCode)
		{
			string sql = "";
// Unlike the purchase query, this filters on mt.TransId and leaves out type 6. The LEFT JOIN to
// MaterialTransDetail repeats a serial once for each detail row whose TranId equals its InvoiceId.
sql = "\r\n\t\t"
+"SELECT mt.MatSerial FROM materialTrack Mt(NOLOCK) LEFT JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId = mt.InvoiceId WHERE \r\n "
+"mt.Updated = (SELECT TOP 1 Updated FROM materialTrack Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial "
+"  ORDER BY Updated Desc)"
+"AND mt.TransId = '"+CF.sqlStringOf(TranId)+"' And mt.Matcode='"+CF.sqlStringOf(pMatCode)+"' And mt.TrackType in(1 ,3,5) Order By mt.Updated Desc";

			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		//GET serial for Store Receipt
		public DataTable getMaterialSerialsInStoreReceipt(String TranId,String pMatCode)
		{
			string sql = "";
// Runs the same query as getMaterialSerialsInStoreIssue with an added Receipt = 1 condition.
sql = "\r\n\t\t"
+"SELECT mt.MatSerial FROM materialTrack Mt(NOLOCK) LEFT JOIN MaterialTransDetail mtd(NOLOCK) ON mtd.TranId = mt.InvoiceId WHERE \r\n "
+"mt.Updated = (SELECT TOP 1 Updated FROM materialTrack Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial"
+"  ORDER BY Updated Desc)"
+"AND mt.TransId = '"+CF.sqlStringOf(TranId)+"' And mt.Matcode='"+CF.sqlStringOf(pMatCode)+"' And mt.TrackType in(1 ,3,5) And Receipt = 1 Order By mt.Updated Desc";

			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		
		//GET serial for Store Sale
		public DataTable getMaterialSales(String pMatCode)
		{
			string sql = "";
// Returns serials whose latest track row has type 6 and Issue=1, newest first.
sql = "\r\n\t\t"
+"SELECT mt.MatSerial FROM materialTrack Mt(NOLOCK) WHERE \r\n "
+"Updated = (SELECT TOP 1 Updated FROM materialTrack Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial "
+"  ORDER BY Updated Desc)"
+"AND mt.Matcode='"+CF.sqlStringOf(pMatCode)+"' And mt.TrackType in(6) and Issue=1 Order By Updated Desc";
			
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		public DataTable getMaterialSerialsInStore(String pMatCode)
		{
			string sql = "";
// Returns serials whose latest track row for the material has type 1, 3 or 5.
sql = "\r\n\t\t"
+"SELECT mt.MatSerial FROM materialTrack Mt(NOLOCK) WHERE \r\n "
+"Updated = (SELECT TOP 1 Updated FROM materialTrack Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial "
+"  ORDER BY Updated Desc)"
+"AND mt.Matcode='"+CF.sqlStringOf(pMatCode)+"' And mt.TrackType in(1 ,3,5) Order By Updated Desc";
			
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}

		/// <summary>
		/// Deletes inside a transaction and commits only when at least one row was removed, which
		/// is the only path that returns true. Zero affected rows, for example when the id no
		/// longer exists, shows the message and returns false.
		/// </summary>
		public bool deleteDealer(Int64 pDealerId)
		{
			string sql = "DELETE FROM Dealers WHERE DealerId=" + pDealerId.ToString();

			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				dLayer.beginTran();
				try
				{
					if (dLayer.Execute(sql) > 0)
					{
						dLayer.commitTran();
						return true;
					}
					showMessageExclamation("Unable to delete selected record.");
				}
				catch
				{
					dLayer.rollbackTran();
					showMessageExclamation("Unable to delete selected record.");
				}
				return false;
			}
		}

		/// <summary>
		/// Returns the first Dealers row or null. There is no try/catch here, so an exception from
		/// fillDT reaches the caller.
		/// </summary>
		public DataRow getDealer(Int64 pDealerId)
		{
			DataRow dr = null;
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				string sql = " SELECT  * FROM Dealers d(NOLOCK)  WHERE DealerId =" + pDealerId.ToString();
				DataTable dt = new DataTable();
				if (dLayer.fillDT(sql, ref dt))
				{
					if (dt.Rows.Count > 0)
					{
						dr = dt.Rows[0];
					}
				}

			}
			return dr;
		}

		

		/// <summary>
		/// Inserts when pDealerId is zero or negative and updates otherwise. dr must hold
		/// dealername, contactperson, mobile1, phone1, address, city, email, taxnumber and
		/// BankDetails, and on update it also needs updated.
		/// </summary>
		public RESULTS UpdateDealer(long pDealerId, Dictionary<string, object> dr, ref Dictionary<string,object> ResultData)
		{
			RESULTS AppRes = RESULTS.NOERRORS;

			string sqlIns;
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				DateTime dtUpdated = Convert.ToDateTime(dLayer.GetScalar("Select getdate()"));


				dLayer.beginTran();


				// Example: pDealerId 0 takes a new id from getUniqueID("Dealers"), and that id is
				// used in the insert and returned in ResultData.
				if (pDealerId <= 0)
				{
					pDealerId = dLayer.getUniqueID("Dealers");

					//INSERT DEALER
					sqlIns = "INSERT INTO Dealers (DealerId,DealerName,ContactPerson,Mobile1,Phone1,Address,City,Updated,email,taxnumber,BankDetails ) "
							 + "VALUES(" + pDealerId.ToString() + ",'" + CF.sqlStringOf(dr["dealername"]) + "','" + CF.sqlStringOf(dr["contactperson"]) + "','" + CF.sqlStringOf(dr["mobile1"]) + "',"
							 + "'" + CF.sqlStringOf(dr["phone1"]) + "','" + CF.sqlStringOf(dr["address"]) + "','" + CF.sqlStringOf(dr["city"]) + "','" + CF.stringOfDateTime(dtUpdated) + "',"
							 + "'" + CF.sqlStringOf(dr["email"]) + "','" + CF.sqlStringOf(dr["taxnumber"]) + "','" + CF.sqlStringOf(dr["BankDetails"]) + "')";
				}
				else
				{

					// The WHERE clause also matches the Updated value the caller last read. If
					// another save changed it in the meantime, no row matches, res is 0 and the
					// result is CHANGEDBYOTHERUSER. Both sides are formatted with
					// CF.stringOfDateTime.
					sqlIns = "UPDATE Dealers SET dealername='" + CF.sqlStringOf(dr["dealername"]) + "'"
							+ ",ContactPerson='" + CF.sqlStringOf(dr["contactperson"]) + "'"
							+ ",Mobile1='" + CF.sqlStringOf(dr["mobile1"]) + "'"
							+ ",Phone1='" + CF.sqlStringOf(dr["phone1"]) + "'"
							+ ",Address='" + CF.sqlStringOf(dr["address"]) + "'"
							+ ",City='" + CF.sqlStringOf(dr["city"]) + "'"
							+ ",email='" + CF.sqlStringOf(dr["email"]) + "'"
							+ ",Updated='" + CF.stringOfDateTime(dtUpdated) + "'"
							+ ",taxnumber='" + CF.sqlStringOf(dr["taxnumber"]) + "'"
							+ ",BankDetails='" + CF.sqlStringOf(dr["BankDetails"]) + "'"
							+ " WHERE DealerId=" + pDealerId.ToString() + " AND updated='" + CF.stringOfDateTime(dr["updated"]) + "'";
				}

				
				int res = dLayer.Execute(sqlIns);
				if (res < 0)
				{
					dLayer.rollbackTran();
					AppRes = RESULTS.INSERTORUPDATEERROR;
				}
				else if (res == 0)
				{
					dLayer.rollbackTran();
					AppRes = RESULTS.CHANGEDBYOTHERUSER;
				}
				else
				{
					dLayer.commitTran();

					// The new Updated stamp must come back as dr["updated"] on the next save, or
					// that save matches no row.
					ResultData.Add("dealerid", pDealerId);
					ResultData.Add("updated", dtUpdated);
					AppRes = RESULTS.NOERRORS;
				}
			}
			return AppRes;
		}
		
		public DataTable getIDMacSerialsInStore(string pModelCode)
		{
			string sql = "";
			// Returns indoor serials of the model that are not in MachineSaleInDoorSerial. If that
			// table holds a NULL serial for the model, NOT IN matches nothing and the result is
			// empty.
			sql = "select MacSerialInDoor from MachineInDoorModeSerial where InDoorModelNo='"+ CF.sqlStringOf(pModelCode)+"' and MacSerialInDoor Not in(select MacInDoorSerial from MachineSaleInDoorSerial where InDoorModelNo='"+ CF.sqlStringOf(pModelCode)+"')";
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		public DataTable getODMacSerialsInStore(string pModelCode)
		{
			string sql = "";
			// The outdoor counterpart of getIDMacSerialsInStore.
			sql = "select MacSerialOutDoor from MachineOutDoorModeSerial where OutDoorModelNo='"+ CF.sqlStringOf(pModelCode)+"' and MacSerialOutDoor Not in(select MacOutDoorSerial from MachineSaleOutDoorSerial where OutDoorModelNo='"+ CF.sqlStringOf(pModelCode)+"')";
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		public DataTable getMaterialSerialsInHouse(String pMatCode)
		{
			
			string sql = "";
			// Builds the same query as getMaterialSerialsInStore.
			sql = "\r\n\t\t"
				+"SELECT mt.MatSerial FROM materialTrack Mt(NOLOCK) WHERE \r\n "
				+"Updated = (SELECT TOP 1 Updated FROM materialTrack Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial "
				+"  ORDER BY Updated Desc)"
				+"AND mt.Matcode='"+CF.sqlStringOf(pMatCode)+"' And mt.TrackType in(1 ,3,5) Order By Updated Desc";

			
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		
		
		public DataTable getMaterialSerialsInStoreWithUsed(string pMatCode)
		{

			string sql = "";
			// Builds the same query as getMaterialSerialsInStore and getMaterialSerialsInHouse.
			sql = "\r\n\t\t"
				+"SELECT mt.MatSerial FROM materialTrack Mt(NOLOCK) WHERE \r\n "
				+"Updated = (SELECT TOP 1 Updated FROM materialTrack Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial  ORDER BY Updated Desc)"
				+"AND mt.Matcode='"+CF.sqlStringOf(pMatCode)+"' And mt.TrackType in(1 ,3,5) Order By Updated Desc";
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}
		
		public float getMaterialQtyInStore(string pMatCode)
		{
			string sql = "";
				// PurQty is computed in the database as purchased minus the sum of sold and used
				// for production, through the dbo functions.
				sql = "SELECT matcode,Description,SaleRate"
+"\n,(dbo.fnPurchasedqty(matcode) - (dbo.fnsoldqty(matcode)+dbo.fnMaterialUsedForProductionQty(matcode))) as PurQty"
+"\n,dbo.fnIssuedQty(matcode) as IssuedQty "
+"\n,dbo.fnReceivedQty(matcode)  as ReceiptQty"
+"\nfrom Materials WHERE matcode='"+CF.sqlStringOf(pMatCode)+"'";
			
			float res = 0;
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;

					else if(dt!=null)
					{
						// Example: PurQty 10, IssuedQty 4 and ReceiptQty 1 give 10 − (4 − 1) = 7.
						// res stays 0 when there is no row, when fillDT fails or when it throws.
						if(dt.Rows.Count >0)
							res=CF.CurrencyValue(dt.Rows[0]["PurQty"]) - (CF.CurrencyValue(dt.Rows[0]["IssuedQty"])-CF.CurrencyValue(dt.Rows[0]["ReceiptQty"]));
					}
				}
				catch (Exception)
				{
					
				}
				return res;
			}
		}
		public float getMaterialQtyWithTechnician(String pMatCode, Int64 pTechnicianId)
		{
			String sql="";
			// IssuedQty sums QtyOut from TranType 1 transactions for the technician, ReceiptQty
			// sums QtyIn from TranType 2 transactions, and UsedQty sums JobSpares qty charged to
			// the same technician.
			sql="SELECT mat.matcode,mat.Description,sum(isnull(Issued.QtyOut,0)) as IssuedQty,sum(isnull(Receipt.QtyIn,0)) as ReceiptQty "
				+",(select sum(used.qty) from JobSpares Used(nolock) where Used.MatCode=mat.MatCode "
				+" AND Used.TechnicianCode="+pTechnicianId+" ) as UsedQty  "
			+" FROM Materials mat(nolock) "
			+" LEFT JOIN (SELECT MatCode,sum(QtyOut) as QtyOut FROM MaterialTransDetail(NOLOCK) WHERE  "
			+"TranId in (Select TranId From MaterialTrans Where TranType=1 AND TechId="+pTechnicianId+" ) GROUP BY MatCode) Issued ON Issued.MatCode=mat.MatCode"
			+" LEFT JOIN (SELECT MatCode,sum(QtyIn) as QtyIn FROM MaterialTransDetail(NOLOCK) WHERE "
			+"TranId in (Select TranId From MaterialTrans Where TranType=2 AND TechId="+pTechnicianId+" ) GROUP BY MatCode) Receipt ON Receipt.MatCode=mat.MatCode";
			
			string sqlWHERE="";
			sqlWHERE=" WHERE mat.matcode='"+CF.sqlStringOf(pMatCode)+"'";

			sql += sqlWHERE;
			// GROUP BY is needed because the SUM columns sit beside matcode and Description.
			sql+=" GROUP BY mat.matcode,mat.Description ORDER BY mat.matcode,mat.Description ";
			float retVal=0;
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
					else if(dt!=null)
					{
						// Example: issued 5, returned 1 and used 3 give 5 − (1 + 3) = 1. retVal
						// stays 0 on no row, failure or exception.
						if(dt.Rows.Count >0)
							retVal=CF.CurrencyValue(dt.Rows[0]["IssuedQty"]) - (CF.CurrencyValue(dt.Rows[0]["ReceiptQty"])+CF.CurrencyValue(dt.Rows[0]["UsedQty"]));
					}
				}
				catch (Exception)
				{
				}
				return retVal;
			}

		}
		
		
		
		/// <summary>
		/// Gets Materials Track Serials from MaterialTrack
		/// </summary>
		/// <param name="pMatCode">Material Code of the Item</param>
		/// <param name="pMatSerial">Material Serial of the Item. If blank then rows are not filtered by serial</param>
		/// <param name="pTechnicianId">Technician to which Serials were transfered.</param>
		private DataTable getMaterialSerials(String pMatCode, String pMatSerial, MaterialTrackingType? pMtt, Int64? pTechnicianId, bool? isIssue,bool? isReceipt)
		{
			
			// Starts with the latest-row filter and adds each optional filter only when its
			// argument has a value. pMatSerial must not be null because Trim is called on it; a
			// blank value adds no serial filter. Example: ("M1", "", Technician, 7, true, null)
			// adds the TrackType, TechnicianId=7 and issue=1 filters and no Receipt clause.
			string sql="SELECT * FROM materialTrack Mt(NOLOCK) WHERE "
+"Updated = (SELECT TOP 1 Updated FROM materialTrack "
+"Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode"
+" AND mt1.MatSerial=mt.MatSerial  ORDER BY Updated Desc)"
+" AND mt.Matcode='"+CF.sqlStringOf(pMatCode)+"'";
			if (pMatSerial.Trim() != "")
				sql+=" AND mt.MatSerial='"+CF.sqlStringOf(pMatSerial)+"'";
			if (pMtt.HasValue)
				sql += " AND mt.TrackType="+CF.intOf(pMtt);
			if(pTechnicianId.HasValue)
				sql+=" AND mt.TechnicianId="+pTechnicianId.ToString();
			

			if (isIssue.HasValue)
				sql += " AND mt.issue=" + (isIssue.Value && isIssue != null ? "1" : " 0");
                            
			if (isReceipt.HasValue)
				sql += " AND mt.Receipt=" + (isReceipt.Value && isReceipt != null ? "1" : " 0");
                            
			

			// Rows come back newest first.
			sql+= " Order By mt.Updated Desc";



			
			
			DataTable dt = new DataTable();
			using (DataLayer dLayer = new DataLayer(DBConnStr))
			{
				try
				{
					if (!dLayer.fillDT(sql, ref dt))
						dt = null;
				}
				catch (Exception)
				{
					dt = null;
				}
				return dt;
			}
		}

	}
}
