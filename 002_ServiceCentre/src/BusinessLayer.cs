using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ServiceCentre
{
    partial class BusinessLayer : IDisposable
    {
        #region "Declarations"
        private string DBConnStr = "";
        #endregion

        #region "Utility"
        public BusinessLayer()
        {
            DataTable dtConfig = new DataTable("Configuration");
            try
            {
                dtConfig.Columns.Add("Server", Type.GetType("System.String"));
                dtConfig.Columns.Add("instance", Type.GetType("System.String"));
                dtConfig.Columns.Add("dbusername", Type.GetType("System.String"));
                dtConfig.Columns.Add("dbpassword", Type.GetType("System.String"));
                dtConfig.ReadXml(AppValues.AppPath + "\\Config.xml");
            }
            catch (Exception)
            {
                dtConfig.Rows.Add("localhost", "sqlexpress", "sa", "<db-password>");
                dtConfig.WriteXml(AppValues.AppPath + "\\Config.xml");
            }
            try
            {
                dtConfig.ReadXml(AppValues.AppPath + "\\Config.xml");
                string instance = "";
                if (dtConfig.Rows[0]["Instance"].ToString().Trim() != "")
                {
                    instance = "\\" + dtConfig.Rows[0]["Instance"].ToString();
                }
                string userId = dtConfig.Rows[0]["dbusername"].ToString().Trim();
                string password = dtConfig.Rows[0]["dbpassword"].ToString().Trim();
                if (userId != "")
                {
                    DBConnStr = "Data Source=" + dtConfig.Rows[0]["Server"].ToString().Trim() + instance
                        + "; User ID=" + userId + "; Password=" + password + "; initial catalog="
                        + ClientConfiguration.SelectedDB + ";";
                }
                else
                {
                    DBConnStr = "Data Source=" + dtConfig.Rows[0]["Server"].ToString().Trim() + instance
                        + "; Integrated Security=SSPI;Persist Security Info=False; initial catalog="
                        + ClientConfiguration.SelectedDB + ";";
                }
            }
            catch (Exception ex)
            {
                showMessageExclamation("Unable to connect database server..\nRun Server or Client Setup Utility");
                throw new Exception("Unable to Connect Database" + ex.Message);
            }
        }

        public void LoadClientConfig()
        {
            string x = "";

            DataTable dtConfig = new DataTable("Configuration");
            try
            {
                dtConfig.Columns.Add("ConfigName", Type.GetType("System.String"));
                dtConfig.Columns.Add("ConfigValue", Type.GetType("System.String"));

                System.IO.StreamReader strmReader = new System.IO.StreamReader("clientconfig.xml");
                x = strmReader.ReadToEnd();
                x = renlaTra.clsLicense.Decrypt(x);
                strmReader.Close();

                System.IO.MemoryStream mstrm = new System.IO.MemoryStream();
                System.IO.StreamWriter strmWriter = new System.IO.StreamWriter(mstrm);
                strmWriter.Write(x);
                strmWriter.Flush();
                mstrm.Position = 0;

                dtConfig.ReadXml(mstrm);
                
                ClientConfiguration.MultiDb = CF.getClientConfigValueBool(ref dtConfig, "MultiDB");
                if (ClientConfiguration.MultiDb)
                {
                    int dbCount = CF.getClientConfigValueInt(ref dtConfig, "MultiDB", 0);
                    if (dbCount <= 2)
                        ClientConfiguration.DBCount = 2;
                    else ClientConfiguration.DBCount = dbCount;
                }
                ClientConfiguration.MultiMachines4Contract = CF.getClientConfigValueBool(ref dtConfig, "MultiMac4Contract");
                ClientConfiguration.CustomerViewPrintContract = CF.getClientConfigValueInt(ref dtConfig, "CustomerViewPrintContract", 0);
                ClientConfiguration.ShowQuantityUnit = CF.getClientConfigValueBool(ref dtConfig, "ShowQuantityUnit");
                ClientConfiguration.VATReports = CF.getClientConfigValueBool(ref dtConfig, "VATReports");
                ClientConfiguration.ShowCustomerJobId = CF.getClientConfigValueBool(ref dtConfig, "ShowCustomerJobId");
                ClientConfiguration.SparesInvoiceFormat = CF.getClientConfigValueInt(ref dtConfig, "SparesInvoiceFormat", 0);
                ClientConfiguration.MaterialsIssue = CF.getClientConfigValueInt(ref dtConfig, "MaterialsIssuePrint", 0);
                ClientConfiguration.ShowJobDailyReport = CF.getClientConfigValueBool(ref dtConfig, "ShowJobDailyReport");
                ClientConfiguration.PurchaseOrderPrint = CF.getClientConfigValueInt(ref dtConfig, "PurchaseOrderPrint", 0);

                ClientConfiguration.ShowAccounts = CF.getClientConfigValueBool(ref dtConfig, "ShowAccounts");
                ClientConfiguration.MultipleInvoiceForContract = CF.getClientConfigValueBool(ref dtConfig, "MultipleInvoiceForContract");
                ClientConfiguration.ModuleSelect = CF.getClientConfigValueString(ref dtConfig, "ModuleSelect", "");

                ClientConfiguration.Show_CustomerSiteDistance = CF.getClientConfigValueBool(ref dtConfig, "Show_CustomerSiteDistance");

                ClientConfiguration.Contract_Manual_Schedule = CF.getClientConfigValueBool(ref dtConfig, "Contract_Manual_Schedule");

                ClientConfiguration.Show_Quotation = CF.getClientConfigValueInt(ref dtConfig, "Show_Quotation", 0);
                ClientConfiguration.Contract_Auto_Renewal = CF.getClientConfigValueBool(ref dtConfig, "Contract_Auto_Renewal");

                ClientConfiguration.Snippets = new Dictionary<string, string>();
                foreach (DataRow dr in dtConfig.Rows)
                {
                    if (dr["ConfigName"].ToString().ToLower().StartsWith("label_"))
                    {
                        ClientConfiguration.Snippets[dr["ConfigName"].ToString().ToLower()] = CF.stringOf(dr["ConfigValue"]).Trim();
                    }
                }
            }
            catch (Exception)
            { }
        }

        public static string Snippet(string pSnippetId)
        {
            return CF.getValueforKey(pSnippetId, ClientConfiguration.Snippets);
        }

        /// <summary>The value of a setting kept in neConfig; "" when it has none.</summary>
        public string getConfiguration(string pAttribute)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                return CF.stringOf(oDb.GetScalar("SELECT AttValue FROM neConfig (NOLOCK) WHERE Attribute=@Attribute",
                    new System.Data.SqlClient.SqlParameter("@Attribute", pAttribute)));
            }
        }
      
        #endregion

        #region "Security"
        public int CheckLogin(string UserId, string Pwd)
        {
            string sqlQry = "Select LoginId FROM Logins WHERE UserId='"
                + CF.sqlStringOf(UserId) + "' AND pwd='" + CF.sqlStringOf(Pwd) + "' and Suspended=0";
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                return CF.isNullValue(oDb.GetScalar(sqlQry), -1);
            }
        }

        public bool CheckPassword(long pLoginid, string Pwd)
        {
            string sqlQry = "Select LoginId FROM Logins WHERE LoginId="
                + pLoginid + " AND pwd='" + CF.sqlStringOf(Pwd) + "'";
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                if (CF.longOf(oDb.GetScalar(sqlQry)) > 0) return true;
                return false;
            }
        }

        public bool updatePassword(long pLoginid, string Pwd)
        {
            string sqlQry = "UPDATE logins SET Pwd='" 
                + CF.sqlStringOf(Pwd) + "' WHERE LoginId="
                + pLoginid.ToString();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                if (oDb.Execute(sqlQry) > 0) return true;
                return false;
            }
        }

        public bool CheckUser(string UserId)
        {
            string sqlQry = "Select LoginId FROM Logins WHERE UserId='" + CF.sqlStringOf(UserId) + "'";
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                return oDb.Exists(sqlQry);
            }
        }

        public bool updateUserDetail(bool AddNew, Dictionary<string, object> userdetail)
        {
            string sqlQry="";
            DataLayer oDb = new DataLayer(DBConnStr);
            try
            {
                oDb.beginTran();
                if (AddNew)
                {
                    sqlQry = "INSERT INTO Logins (BranchId,LoginId,UserId,Pwd,EmpId,Suspended,SecLevel,Updated) "
                        + " VALUES(" + AppValues.BranchID.ToString() + "," + oDb.getUniqueID("Logins").ToString()
                        + ",'" + CF.sqlStringOf(CF.getValueforKey("userid", userdetail)) 
                        + "','" + CF.sqlStringOf(CF.getValueforKey("password", userdetail)) 
                        + "',null," + CF.getValueforKey("suspend",userdetail).ToString() + ","
                        + CF.getValueforKey("accesslevel", userdetail).ToString() + ",getdate())";
                }
                else
                {
                    sqlQry = "UPDATE logins SET Pwd='" + CF.sqlStringOf(CF.getValueforKey("password", userdetail))
                        + "', Suspended=" + (CF.getValueforKey("suspend", userdetail)).ToString()
                        + ", SecLevel=" + CF.getValueforKey("accesslevel", userdetail).ToString()
                        + ",updated=getdate() WHERE userid='"
                        + CF.sqlStringOf(CF.getValueforKey("userid", userdetail)) + "'";
                }
                if (oDb.Execute(sqlQry) > 0)
                {
                    oDb.commitTran();
                    return true;
                }
                else
                {
                    oDb.rollbackTran();
                    return false;
                }
            }
            finally
            {
                if (oDb != null) oDb.Dispose();
            }
        }

        public bool createAccessLevel(string AccessLevel)
        {
            long newUID;
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                oDb.beginTran();
                newUID = oDb.getUniqueID("SecLevel");
                string sqlQry = "Insert into SecLevel (BranchID,UID,Seclevel,Description,Updated) "
                        + " Values (" + AppValues.BranchID.ToString() + "," + newUID.ToString() 
                        + "," + newUID.ToString()
                        + ",'" + CF.sqlStringOf(AccessLevel.ToUpper()) + "',getdate())";
                if( oDb.Execute(sqlQry)>0)
                {
                    oDb.commitTran();
                    return true;
                }
                else
                {
                    oDb.rollbackTran();
                    return false;
                }
            }
        }

        public bool deleteAccessLevel(long seclevelId)
        {
            string sqlQry="";
            bool result = false;
            DataLayer oDb = new DataLayer(DBConnStr);
            try
            {
                oDb.beginTran();
                try
                {
                    
                    sqlQry = "DELETE FROM Seclevel_Function WHERE seclevel=" + seclevelId.ToString();
                    if (oDb.Execute(sqlQry) >= 0)
                    {
                        sqlQry = "SELECT UID FROM seclevel(nolock) WHERE seclevel=" + seclevelId.ToString();
                        long uid = (long)oDb.GetScalar(sqlQry);
                        sqlQry = "DELETE FROM SecLevel WHERE seclevel=" + seclevelId.ToString();
                        if (oDb.Execute(sqlQry) > 0)
                        {
                            result = true;
                        }
                    }
                }
                catch (Exception)
                {
                    oDb.rollbackTran();
                }
                if (result)
                    oDb.commitTran();
            }
            finally
            {
                if (oDb != null) oDb.Dispose();
            }
            return result;
        }

        public bool getUserDetail(string UserId, ref DataTable dt)
        {
            string sqlQry = "Select * FROM Logins (nolock) WHERE UserId='"
                + CF.sqlStringOf(UserId) + "'";
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                try
                {
                    oDb.fillDT(sqlQry, ref dt);
                    return true;
                }
                catch { }
                return false;
            }
        }

        public bool fillUsers(ref ListBox lst)
        {
            string sqlQry = "Select userid FROM Logins (nolock) WHERE UserId <> 'admin' order by userid";
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                try
                {
                    if (oDb.fillList(sqlQry, lst)) return true;
                }
                catch
                {
                }
                return false;
            }
        }

        public bool fillTechnicians(ref ComboBox lst, bool pAddBlank)
        {
            string sqlQry = "Select EmpId,EmpName FROM Employee e(nolock) "
                + " INNER JOIN EmpCategory ec(NOLOCK) on e.empcatcode=ec.empcatcode WHERE ec.description IN ('TECHNICIAN') AND Suspended=0 "
                + "Order by EmpName";
            DataTable dt = new DataTable();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                try
                {
                    if (oDb.fillDT(sqlQry, ref dt) && dt.Rows.Count > 0)
                    {
                        if (pAddBlank) lst.Items.Add(new ListBoxVal("", 0));
                        foreach (DataRow dr in dt.Rows)
                        {
                            lst.Items.Add(new ListBoxVal(dr["empName"].ToString(), CF.intOf(dr["EmpId"])));
                        }
                        return true;
                    }
                    else
                    {
                        lst.Items.Add(new ListBoxVal("", 0));
                        return true;
                    }
                }
                catch
                {
                }
                return false;
            }
        }

        public bool fillManagers(ref ComboBox lst, bool pAddBlank)
        {
            string sqlQry = "Select EmpId,EmpName FROM Employee e(nolock) "
                + " INNER JOIN EmpCategory ec(NOLOCK) on e.empcatcode=ec.empcatcode WHERE ec.description IN ('MANAGER','SENIOR MANAGER') AND Suspended=0 "
                + "Order by EmpName";
            DataTable dt = new DataTable();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                try
                {
                    if (oDb.fillDT(sqlQry, ref dt) && dt.Rows.Count > 0)
                    {
                        if (pAddBlank) lst.Items.Add(new ListBoxVal("", 0));
                        foreach (DataRow dr in dt.Rows)
                        {
                            lst.Items.Add(new ListBoxVal(dr["empName"].ToString(), CF.intOf(dr["EmpId"])));
                        }
                        return true;
                    }
                    else
                    {
                        lst.Items.Add(new ListBoxVal("", 0));
                        return true;
                    }
                }
                catch
                {
                }
                return false;
            }
        }

        public bool fillTax(ref ComboBox lst, bool pAddBlank)
        {
            string sqlQry = "SELECT TaxCode,Rate From MasterTax Order by TaxCode";
            lst.Items.Clear();

            DataTable dt = new DataTable();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                try
                {
                    if (oDb.fillDT(sqlQry, ref dt) && dt.Rows.Count > 0)
                    {
                        if (pAddBlank) lst.Items.Add(new ListBoxValStr("", "0"));
                        foreach (DataRow dr in dt.Rows)
                        {
                            lst.Items.Add(new ListBoxValStr(dr["TaxCode"].ToString(), CF.CurrencyString(dr["Rate"])));
                        }
                        return true;
                    }
                    else
                    {
                        lst.Items.Add(new ListBoxValStr("", "0"));
                        return true;
                    }
                }
                catch
                {
                }
                return false;
            }
        }

        public bool fillHelpers(ref ComboBox lst, bool pAddBlank)
        {
            string sqlQry = "Select EmpId,EmpName FROM Employee e(nolock)"
                + "  INNER JOIN EmpCategory ec(NOLOCK) on e.empcatcode=ec.empcatcode WHERE ec.description IN ('Helper') AND Suspended=0 "
                + "Order by EmpName";
            DataTable dt = new DataTable();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                try
                {
                    if (oDb.fillDT(sqlQry, ref dt) && dt.Rows.Count > 0)
                    {
                        if (pAddBlank) lst.Items.Add(new ListBoxVal("", 0));
                        foreach (DataRow dr in dt.Rows)
                        {
                            lst.Items.Add(new ListBoxVal(dr["empName"].ToString(), CF.intOf(dr["EmpId"])));
                        }
                        return true;
                    }
                    else
                    {
                        lst.Items.Add(new ListBoxVal("", 0));
                        return true;
                    }
                }
                catch
                {
                }
                return false;
            }
        }

        public bool fillEmployee(ref ComboBox lst, bool pAddBlank)
        {
            string sqlQry = "Select EmpId,EmpName FROM Employee e(nolock) where suspended=0 Order by EmpName";
            DataTable dt = new DataTable();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                try
                {
                    if (oDb.fillDT(sqlQry, ref dt) && dt.Rows.Count > 0)
                    {
                        if (pAddBlank) lst.Items.Add(new ListBoxVal("", 0));
                        foreach (DataRow dr in dt.Rows)
                        {
                            lst.Items.Add(new ListBoxVal(dr["empName"].ToString(), CF.intOf(dr["EmpId"])));
                        }
                        return true;
                    }
                    else
                    {
                        lst.Items.Add(new ListBoxVal("", 0));
                        return true;
                    }
                }
                catch
                {
                }
                return false;
            }
        }

        public string getUserById(long pLoginId)
        {
            string sqlQry = "Select userid FROM Logins (nolock) WHERE LoginId=" + pLoginId.ToString();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                return CF.stringOf(oDb.GetScalar(sqlQry));
            }
        }

        public bool getAccessLevels(ref Dictionary<int, string> dic)
        {
            string sqlQry="Select seclevel,upper(Description) from Seclevel (nolock) WHERE SECLEVEL<>0 "
                + " order by Description";
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                if (oDb.fillDictionary(sqlQry, ref dic))
                {
                    return true;
                }
            }
            return false;
        }

        public Dictionary<int, string> getAllowedFunctions(int LoginId)
        {
            Dictionary<int, string> items = new Dictionary<int, string>();
            string sqlQry = "Select distinct f.FunctionId,upper(f.ModuleName) as ModuleName from functions f(nolock) "
                + " inner join seclevel_function sf(nolock) on sf.functionid = f.functionid "
                + " inner join Logins l(nolock) on l.seclevel = sf.seclevel "
                + " where loginid=" + LoginId.ToString();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                if (oDb.fillDictionary(sqlQry, ref items))
                {
                    return items;
                }
                else
                {
                    return items;
                }
            }
        }

        public Dictionary<int, string> getSeclevelFunctions(int SeclevelId)
        {
            Dictionary<int, string> items = new Dictionary<int, string>();
            string sqlQry = "Select distinct f.FunctionId,f.ModuleName from functions f(nolock) "
                + " inner join seclevel_function sf(nolock) on sf.functionid = f.functionid "
                + " where  sf.seclevel=" + SeclevelId.ToString();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                if (oDb.fillDictionary(sqlQry, ref items))
                {
                    return items;
                }
                else
                {
                    return items;
                }
            }
        }

        public Dictionary<string, string> getAllFunctions()
        {
            Dictionary<string, string> items = new Dictionary<string, string>();
            string sqlQry = "Select distinct ModuleName,description from functions (nolock) Order By Description";
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                if (oDb.fillDictionary(sqlQry, ref items))
                {
                    return items;
                }
                else
                {
                    return items;
                }
            }
        }

        public bool UpdateSeclLevelFunctions(long seclevelId, List<string> selectedFunctions)
        {
            try
            {
                using (DataLayer oDb = new DataLayer(DBConnStr))
                {
                    oDb.beginTran();
                    string sqlQry = "DELETE FROM Seclevel_Function WHERE seclevel=" + seclevelId.ToString();
                    oDb.Execute(sqlQry);
                    sqlQry = "INSERT INTO Seclevel_Function(Seclevel,FunctionId,BranchId,UID,Updated) \n"
                        + " SELECT " + seclevelId.ToString() + ",functionid," + AppValues.BranchID.ToString()
                        + ",0,getdate()  FROM Functions (nolock) WHERE ModuleName in (";
                    foreach (string item in selectedFunctions)
                    {
                        sqlQry = sqlQry + "'" + CF.sqlStringOf(item) + "',";
                    }
                    sqlQry = sqlQry + "'')";

                    if (oDb.Execute(sqlQry) > 0)
                    {
                        oDb.commitTran();
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                
            }
            return false;
        }

        #endregion

        #region "Masters"

        public int getJobStatusId(string status)
        {
            if (AppValues.dicJobStatus == null)
            {
                using (DataLayer oDb = new DataLayer(DBConnStr))
                {
                    string sqlQry = "SELECT JobStatusId,DESCRIPTION FROM JobStatus (nolock) Order by JobStatusId";
                    oDb.fillDictionary(sqlQry, ref AppValues.dicJobStatus);
                }
            }
            return CF.getKeyforValue(status, AppValues.dicJobStatus);
        }

        public void fillDataset_contractArgeementm(string sql, string con_det,ref AccDataSet ds)
        {
                DataTable dt = ds.Tables[con_det];
                using (DataLayer oDb = new DataLayer(DBConnStr))
                {
                    oDb.fillDT_ForMultipleTables(sql, ref dt);
                }
        }
        

        public bool getCustCategory(ref DataSet ds)
        {
            string sqlstr = "Select branchid,code,description,updated FROM CustCategory (nolock) Order by Description";
            ds = new DataSet();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                try
                {
                    if (oDb.fillDS(sqlstr, ref ds)) return true;
                }
                catch (Exception)
                {
                }
                return false;
            }
        }

        public bool CheckSpareId(string SpareId)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                string sqlstr = "Select SpareInvoiceId from Invoice where SpareInvoiceId='" + CF.sqlStringOf(SpareId) + "'";
                if (CF.stringOf(oDb.GetScalar(sqlstr)) != "")
                {
                    return true;
                }
                return false;
            }
        }

        public bool CheckSpareId(string SpareId,string InvoiceId,string JobId)
        {
           using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                string sqlstr = "Select SpareInvoiceId from Invoice where SpareInvoiceId='" + CF.sqlStringOf(SpareId) + "' And InvoiceId = '"+CF.sqlStringOf(InvoiceId)+"' And JobId = '"+CF.sqlStringOf(JobId)+"'";
                if (CF.stringOf(oDb.GetScalar(sqlstr)) != "")
                {
                    return true;
                }
                return false;
            }
        }

        public bool CheckServiceId(string ServiceId)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                string sqlstr = "Select ServicesInvoiceId from Invoice where ServicesInvoiceId='" + CF.sqlStringOf(ServiceId) + "'";
                if (CF.stringOf(oDb.GetScalar(sqlstr)) != "")
                {
                    return true;
                }
                return false;
            }
        }

        public bool CheckServiceId(string ServiceId,string InvoiceId,string JobId)
        {
          using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                string sqlstr = "Select ServicesInvoiceId from Invoice where ServicesInvoiceId='" + CF.sqlStringOf(ServiceId) 
                    +"' And InvoiceId ='"+CF.sqlStringOf(InvoiceId) +"' And JobId ='"+CF.sqlStringOf(JobId)+"'";
                if (CF.stringOf(oDb.GetScalar(sqlstr)) != "")
                {
                    return true;
                }
                return false;
            }
        }

        public bool CheckCustomTechId(string JobId, string TechId)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                string sliqstr = "Select TechId from CustomerFeedback WHERE JobId = '" + CF.sqlStringOf(JobId.ToString()) + "' And TechId = '" + CF.sqlStringOf(TechId.ToString()) + "'";
                if (CF.stringOf(oDb.GetScalar(sliqstr))!="")
                {
                    return true;
                }
            }
            return false;
        }

        public bool CheckTechTechId(string JobId, string TechId)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                string sliqstr = "Select TechId from TechFeedback WHERE JobId = '" + CF.sqlStringOf(JobId.ToString()) + "' And TechId = '" + CF.sqlStringOf(TechId.ToString()) + "'";
                if (CF.stringOf(oDb.GetScalar(sliqstr)) != "")
                {
                    return true;
                }
            }
            return false;
        }

        public bool CheckTechCustomId(string JobId, string TechId)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                string sliqstr = "Select TechnicianId from CustomerFeedback WHERE JobId = '" + CF.sqlStringOf(JobId.ToString()) + "' And TechnicianId = '" + CF.sqlStringOf(TechId.ToString()) + "'";
                if (CF.stringOf(oDb.GetScalar(sliqstr)) != "")
                {
                    return true;
                }
            }
            return false;
        }

        public bool CheckTechId(string JobId, string TechId)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                string sliqstr = "Select TechnicianId from TechFeedback WHERE JobId = '" + CF.sqlStringOf(JobId.ToString()) + "' And TechnicianId = '" + CF.sqlStringOf(TechId.ToString()) + "'";
                if (CF.stringOf(oDb.GetScalar(sliqstr)) != "")
                {
                    return true;
                }
            }
            return false;
        }

        public bool checkCustomId(string CustomId)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                string sqlqry = "Select CustomJobId from JobRegister WHERE CustomJobId = '" + CF.sqlStringOf(CustomId) + "'";
                if (CF.stringOf(oDb.GetScalar(sqlqry)) != "")
                {
                    return true;
                }
            }
            return false;
        }

        public bool checkCustomId(long CustomId, long jobId)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                string sqlqry = "Select CustomJobId from JobRegister WHERE CustomJobId = '" + CustomId + "'And JobId = '" + jobId + "'";
                if (CF.stringOf(oDb.GetScalar(sqlqry)) != "")
                {
                    return true;
                }

            }
            return false;
        }

        public bool CheckQuotaionId(string QuotationId)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                string sqlqry = "Select QuotationId from Quotation WHERE QuotationId = '" + CF.sqlStringOf(QuotationId) + "'";
                if (CF.stringOf(oDb.GetScalar(sqlqry)) != "")
                    return true;
            }
            return false;
        }

        public bool getClient(ref DataSet ds)
        {
            string sqlstr = "";
            if (AppValues.RestrictBranch)
            {
                sqlstr = "Select * FROM Client (nolock) WHERE dbo.fnOfThisBranch(ClientId)=1 "
                    + "Order by ClientName";
            }
            else
            {
                sqlstr = "Select * FROM Client (nolock) " + " Order by ClientName";
            }
            ds = new DataSet();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                try
                {
                    if (oDb.fillDS(sqlstr, ref ds)) return true;
                }
                catch (Exception)
                {
                }
                return false;
            }
        }

        public bool deleteCustCategory(int code)
        {
            string sqlstr = "DELETE FROM CustCategory WHERE code=" + code.ToString();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                try
                {
                    if (oDb.Execute(sqlstr) > 0) return true;
                    showMessageExclamation("Unable to delete selected record.");
                }
                catch (Exception)
                {
                }
                return false;
            }
        }

        public int UpdateCustCategory(int code, string desc, string updated,ref int newCode)
        {
            int result = 0;
            string sqlstr;

            DataLayer oDb = new DataLayer(DBConnStr);
            try
            {
                if (oDb.Exists("Select 1 from custcategory where description='" + CF.sqlStringOf(desc) + "'"))
                {
                    result = -2000000;
                    newCode = -1;
                    return result;
                }
                
                oDb.beginTran();
                if (code <= 0) //new one. so insert
                {
                    code = CF.intOf(oDb.getUniqueID("custcategory"));
                    sqlstr = "INSERT INTO custcategory (branchid,code,description,updated) VALUES("
                        + AppValues.BranchID.ToString() + "," + code.ToString() + ",'" + CF.sqlStringOf(desc) + "',getdate())";
                }
                else //old one so update
                {
                    sqlstr = "UPDATE custcategory SET description='"
                        + CF.sqlStringOf(desc) + "',updated=getdate() WHERE code=" + code.ToString();
                }
                if (oDb.Execute(sqlstr) <= 0)
                {
                    oDb.rollbackTran();
                    showMessageExclamation("Unable to updated..");
                }
                else
                {
                    oDb.commitTran();
                    newCode = code;
                    result =1;
                }
            }
            finally
            {
                if (oDb != null) oDb.Dispose();
            }
            return result;
        }
        
        public bool getEmpCategory(ref DataSet ds)
        {
            string sqlstr = "Select branchid,EmpCatCode as code,description,updated FROM EmpCategory (nolock) Order by Description";
            ds = new DataSet();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                try
                {
                    if (oDb.fillDS(sqlstr, ref ds)) return true;
                }
                catch
                {
                }
                return false;
            }
        }
        public bool getDealerCategory(ref DataSet ds)
        {
            string sqlstr = "Select branchid,DealerCatCode as code,description,updated FROM DealerCategory (nolock) Order by Description";
            ds = new DataSet();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                try
                {
                    if (oDb.fillDS(sqlstr, ref ds)) return true;
                }
                catch
                {
                }
                return false;
            }
        }
        public bool deleteEmpCategory(int code)
        {
            string sqlstr = "DELETE FROM EmpCategory WHERE EmpCatCode=" + code.ToString();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                try
                {
                    if (oDb.Execute(sqlstr) > 0) return true;
                    showMessageExclamation("Unable to delete selected record.");
                }
                catch
                {
                }
                return false;
            }
        }
        #endregion


    }

}
