/*
 * Builds a SQL Server connection string from Config.xml when an instance is created, and passes it
 * to a new DataLayer for each database call. LoadClientConfig decrypts clientconfig.xml into the
 * static ClientConfiguration settings and label snippets. initMasters fills the AppValues tables
 * and the static lookup lists that the screens read. The Security methods check logins, edit users
 * and access levels, and grant functions to each level. The Masters methods read, add, rename and
 * delete customers, categories, zones, areas, states and other masters. Many writes run in a
 * transaction that is committed only when the statement reports affected rows, and rolled back
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ServiceCentre
{
    partial class BusinessLayer : IDisposable
    {
        #region "Declarations"
        /// <summary>
        /// Set once by the constructor. Every DataLayer in this class is opened with it, so it
        /// stays empty only if construction fails, and a failed construction throws.
        /// </summary>
        private string DBConnStr = "";
        #endregion

        #region "Utility"
        /// <summary>
        /// Reads Config.xml from AppValues.AppPath into a table of four string columns. If that
        /// read throws (for example, the file is missing), one default row is added and written
        /// back as the file. The file is then read again, and only Rows[0] builds the connection
        /// string. On the first path the second ReadXml adds the file's rows after the first read's
        /// rows, so the first row still wins. ClientConfiguration.SelectedDB must already hold the
        /// catalog name.
        /// </summary>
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
                // The column was added as "instance"; DataRow looks the name up without case when
                // there is no exact match, so "Instance" finds it. With Server "srv" and Instance
                // "inst" the source is srv\inst; with a blank Instance it is just srv.
                if (dtConfig.Rows[0]["Instance"].ToString().Trim() != "")
                {
                    instance = "\\" + dtConfig.Rows[0]["Instance"].ToString();
                }
                string userId = dtConfig.Rows[0]["dbusername"].ToString().Trim();
                string password = dtConfig.Rows[0]["dbpassword"].ToString().Trim();
                // A non-blank dbusername gives SQL Server authentication with that user and
                // password. A blank one gives Windows integrated security (SSPI), and the password
                // column is ignored.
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
                // Reached when the second read or Rows[0] fails, for example when the file has no
                // rows. The user is shown a message and the constructor then throws, so no
                // instance is left without a connection string.
                showMessageExclamation("Unable to connect database server..\nRun Server or Client Setup Utility");
                throw new Exception("Unable to Connect Database" + ex.Message);
            }
        }

        /// <summary>
        /// Reads clientconfig.xml by a relative path, so it is resolved against the current working
        /// directory, not AppValues.AppPath. The whole text goes through
        /// renlaTra.clsLicense.Decrypt before it is parsed as XML into ConfigName/ConfigValue rows.
        /// Any exception is swallowed. Settings assigned before the failure keep their new values,
        /// and later ones keep whatever they held before. Snippets is replaced only once every
        /// setting has been read.
        /// </summary>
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

                // The decrypted text is written to a MemoryStream for ReadXml. The writer must be
                // flushed and the stream rewound to 0; otherwise ReadXml starts at the end and
                // reads nothing.
                System.IO.MemoryStream mstrm = new System.IO.MemoryStream();
                System.IO.StreamWriter strmWriter = new System.IO.StreamWriter(mstrm);
                strmWriter.Write(x);
                strmWriter.Flush();
                mstrm.Position = 0;

                dtConfig.ReadXml(mstrm);
                
                // The same MultiDB entry is read both as a flag and as a count. DBCount is set
                // only while the flag is on, and counts of 2 or less become 2: a count of 0 or 1
                // gives 2, and 5 gives 5.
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

                // Rebuilt from scratch on each call. Only rows whose ConfigName starts with
                // "label_" in any case are kept, stored under the lowercased name with a trimmed
                // value. "Label_Customer" is stored as "label_customer", and a later row with the
                // same lowercased name overwrites an earlier one.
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

        /// <summary>
        /// Reads the Snippets table that LoadClientConfig builds, so labels are found only after
        /// that call has run. The keys are stored lowercase.
        /// </summary>
        public static string Snippet(string pSnippetId)
        {
            return CF.getValueforKey(pSnippetId, ClientConfiguration.Snippets);
        }

        /// <summary>The value of a setting kept in neConfig; "" when it has none.</summary>
        public string getConfiguration(string pAttribute)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                // Parameterised, so pAttribute is sent as a value rather than as SQL text. With
                // NOLOCK the read does not wait for other transactions' locks and can see a value
                // that is not yet committed.
                return CF.stringOf(oDb.GetScalar("SELECT AttValue FROM neConfig (NOLOCK) WHERE Attribute=@Attribute",
                    new System.Data.SqlClient.SqlParameter("@Attribute", pAttribute)));
            }
        }

        /// <summary>
        /// The neConfig text pSnippetId (as frmEmailConfig keeps its message texts) with every
        /// pFind replaced by pReplace; "" when it has none.
        /// </summary>
        public string getSnippetReplaced(string pSnippetId, string pFind, string pReplace)
        {
            // pFind must be a non-empty string, because String.Replace throws for a null or empty
            // search string. A null pReplace removes each match.
            return getConfiguration(pSnippetId).Replace(pFind, pReplace);
        }

        /// <summary>
        /// The sending mode kept in neConfig under pAttribute ("Automatic", "Manual" or
        /// "Enabled"). Anything else, "Disabled" or no setting, gives a value that is none of the
        /// three, so the screens show no send button and send nothing.
        /// </summary>
        public neSettings neGetPermission(string pAttribute)
        {
            neSettings setting;
            // Parsing ignores case, so "automatic " trimmed gives Automatic. TryParse also accepts
            // numeric text such as "7", which names no member; IsDefined rejects that so it falls
            // through to -1.
            if (Enum.TryParse(getConfiguration(pAttribute).Trim(), true, out setting) && Enum.IsDefined(typeof(neSettings), setting))
                return setting;
            // -1 is the "no permission" value that both permission methods return.
            return (neSettings)(-1);
        }

        /// <summary>
        /// As neGetPermission, but only while e-mail is switched on (chkEnableEmail = "1" in
        /// frmEmailConfig).
        /// </summary>
        public neSettings neGetEmailPermission(string pAttribute)
        {
            // Each call costs two queries: one for chkEnableEmail, then one for the attribute
            // itself.
            if (getConfiguration("chkEnableEmail").Trim() != "1")
                return (neSettings)(-1);
            return neGetPermission(pAttribute);
        }

        /// <summary>
        /// No SMS gateway is set up for the program, so the message is not sent: the user is told
        /// so and false is returned.
        /// </summary>
        public bool neSendSMS(string pMessageAttribute, int pRef1, int pRef2, long pAllocationId)
        {
            showMessageExclamation("SMS not sent: no SMS gateway is set up.");
            return false;
        }

        /// <summary>
        /// No mail server is set up for the program, so the e-mail is not sent: the user is told
        /// so and false is returned.
        /// </summary>
        public bool neSendEmail(string pMessageAttribute, long pJobId, int pRef, long pAllocationId)
        {
            showMessageExclamation("E-mail not sent: no mail server is set up.");
            return false;
        }

        /// <summary>
        /// Loads the material and service masters that getMaterialCost, getServiceCost and the
        /// name look-ups read (AppValues.MasterMaterials, AppValues.MasterServices).
        /// </summary>
        public void initMasters()
        {
            // Each fillDT result is assigned only when the fill reports success, so a failed query
            // leaves the previous AppValues table in place. The lists and the job-status
            // dictionary are static fields filled by ref from one open DataLayer.
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                DataTable dt = new DataTable();
                if (oDb.fillDT("SELECT MatCode,Description,SaleRate FROM Materials (NOLOCK) Order by MatCode", ref dt))
                    AppValues.MasterMaterials = dt;
                // A fresh table is needed because the previous one now belongs to
                // AppValues.MasterMaterials; filling it again would put service rows into the
                // material master.
                dt = new DataTable();
                if (oDb.fillDT("SELECT ServiceCode,Description,ServiceCost FROM MasterServices (NOLOCK) Order by ServiceCode", ref dt))
                    AppValues.MasterServices = dt;

                // The lookup lists that JobType, Priority, MacType, ContractType, ContractScheme
                // and Users read.
                oDb.fillList("SELECT JobType AS name,JobTypeId AS id FROM JobType (NOLOCK) Order by JobTypeId", ref JobType.lstJobType);
                oDb.fillList("SELECT Description AS name,Priority AS id FROM Priority (NOLOCK) Order by Priority", ref Priority.lstPriority);
                oDb.fillList("SELECT MacType AS name,MacTypeId AS id FROM MacType (NOLOCK) Order by MacType", ref MacType.lstMacType);
                oDb.fillList("SELECT ConType AS name,ConTypeId AS id FROM G_ContractType (NOLOCK) Order by ConTypeId", ref ContractType.lstConType);
                oDb.fillList("SELECT ConScheme AS name,ConSchemeId AS id FROM G_ContractScheme (NOLOCK) Order by ConSchemeId", ref ContractScheme.lstConScheme);
                oDb.fillList("SELECT UserId AS name,LoginId AS id FROM Logins (NOLOCK) Order by UserId", ref Users.lstUser);
                // The job status names and the reasons (G_Reason has no id) that the report screens list.
                oDb.fillDictionary("SELECT JobStatusId,DESCRIPTION FROM JobStatus (nolock) Order by JobStatusId", ref AppValues.dicJobStatus);
                // Every reason gets id 0, so reasons can be told apart only by their names.
                oDb.fillList("SELECT Reason AS name,0 AS id FROM G_Reason (NOLOCK) Order by Reason", ref Reasons.lstReason);
            }
        }

        /// <summary>The first row the query gives; null when it gives none or fails.</summary>
        private DataRow queryRow(string sql, params SqlParameter[] parameters)
        {
            // Built on queryTable, so a failed query and a query with no rows both give null.
            DataTable dt = queryTable(sql, parameters);
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>The rows the query gives; an empty table when it fails.</summary>
        private DataTable queryTable(string sql, params SqlParameter[] parameters)
        {
            // fillDT takes the table by ref and may replace it, so the ?? below still hands back a
            // table when the reference comes back null.
            DataTable dt = new DataTable();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                oDb.fillDT(sql, ref dt, parameters);
            }
            return dt ?? new DataTable();
        }

        /// <summary>The value a screen put under pKey, matched without case; null when absent.</summary>
        private static object valueOf(Dictionary<string, object> pValues, string pKey)
        {
            // A linear scan with a case-insensitive match, so "custcode" finds a key stored as
            // "CustCode". If the dictionary holds two keys that differ only in case, the first one
            // enumerated wins.
            foreach (KeyValuePair<string, object> kv in pValues)
                if (string.Equals(kv.Key, pKey, StringComparison.OrdinalIgnoreCase))
                    return kv.Value;
            return null;
        }

        /// <summary>
        /// A parameter for a value from a screen: a date goes as CF.stringOfDateTime text, as the
        /// SQL of the siblings writes dates; null as DBNull.
        /// </summary>
        private static SqlParameter sqlParam(string pName, object pValue)
        {
            // Every DateTime is sent as CF.stringOfDateTime text. A null becomes DBNull.Value
            // because ADO.NET treats a parameter whose value is null as not supplied; a DBNull
            // already in pValues passes through as it is.
            if (pValue is DateTime)
                pValue = CF.stringOfDateTime(pValue);
            return new SqlParameter(pName, pValue ?? DBNull.Value);
        }

        /// <summary>
        /// For each (key, column) pair of pMap whose key pValues holds: the column, and its
        /// parameter named @column.
        /// </summary>
        private static void mapValues(Dictionary<string, object> pValues, string[,] pMap, List<string> pColumns, List<SqlParameter> pParams)
        {
            // pMap rows are (screen key, column). A key that is absent or null is skipped, so the
            // column is left out of the statement rather than set to NULL. The row
            // {"Zone","ZoneCode"} with pValues["zone"] = 3 adds column ZoneCode and @ZoneCode = 3.
            // Parameter names copy the column names, so each column may appear only once in a map.
            for (int i = 0; i < pMap.GetLength(0); i++)
            {
                object v = valueOf(pValues, pMap[i, 0]);
                if (v == null)
                    continue;
                pColumns.Add(pMap[i, 1]);
                pParams.Add(sqlParam("@" + pMap[i, 1], v));
            }
        }
      
        #endregion

        #region "Security"
        /// <summary>
        /// Finds the LoginId of the user whose UserId and pwd both match and whose Suspended is 0.
        /// A suspended user gets no row, exactly like a wrong password, and the second argument of
        /// CF.isNullValue is -1.
        /// </summary>
        public int CheckLogin(string UserId, string Pwd)
        {
            string sqlQry = "Select LoginId FROM Logins WHERE UserId='"
                + CF.sqlStringOf(UserId) + "' AND pwd='" + CF.sqlStringOf(Pwd) + "' and Suspended=0";
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                return CF.isNullValue(oDb.GetScalar(sqlQry), -1);
            }
        }

        /// <summary>
        /// Matches on LoginId and password only, so Suspended does not matter here. A returned
        /// LoginId of 0 or less counts as no match.
        /// </summary>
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

        /// <summary>
        /// Runs without a transaction; an unknown LoginId updates no rows and gives false.
        /// </summary>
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
            // Suspended users count as existing, so a name held by a suspended user is still
            // taken.
            string sqlQry = "Select LoginId FROM Logins WHERE UserId='" + CF.sqlStringOf(UserId) + "'";
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                return oDb.Exists(sqlQry);
            }
        }

        /// <summary>
        /// With AddNew, inserts a login for AppValues.BranchID with EmpId NULL. Otherwise updates
        /// the password, suspension and level of the row matched by userid. The suspend and
        /// accesslevel values go into the SQL unquoted, so they must be numeric text. The change is
        /// committed only when a row is affected; an update of an unknown userid rolls back and
        /// returns false. The DataLayer is disposed in finally on every path.
        /// </summary>
        public bool updateUserDetail(bool AddNew, Dictionary<string, object> userdetail)
        {
            string sqlQry="";
            DataLayer oDb = new DataLayer(DBConnStr);
            try
            {
                oDb.beginTran();
                if (AddNew)
                {
                    // getUniqueID is called after beginTran, so the new LoginId is taken on the
                    // same connection and in the same transaction as the insert.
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

        /// <summary>
        /// One new id fills both UID and Seclevel, and the description is stored uppercase. The
        /// insert is committed only when it adds a row, and rolled back otherwise.
        /// </summary>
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

        /// <summary>
        /// Removes the level's function grants first, then the level itself, both in one
        /// transaction. An exception in either step rolls back and leaves result false. The change
        /// is committed only when the SecLevel delete removes a row.
        /// </summary>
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
                    // ">= 0" accepts a level with no grants, where the delete removes nothing but
                    // the level still has to go.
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

        /// <summary>
        /// Returns true whenever fillDT does not throw, whatever it reports and however many rows
        /// it gives, so callers must check dt.Rows themselves.
        /// </summary>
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
            // Lists every user name except 'admin', in name order.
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

        /// <summary>
        /// Adds to whatever items the box already holds, without clearing. With rows, a blank entry
        /// of id 0 comes first only when pAddBlank is set. With no rows, one blank entry is added
        /// whatever pAddBlank says, and the result is still true. With two technicians and
        /// pAddBlank set the box gains three items. An exception gives false.
        /// </summary>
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

        /// <summary>
        /// The same pattern as fillTechnicians, for active employees in the MANAGER and SENIOR
        /// MANAGER categories.
        /// </summary>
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

        /// <summary>
        /// Unlike the employee fillers, this one clears the box first. Each item carries the tax
        /// code as text and the rate as CF.CurrencyString text; the blank entry carries "0".
        /// </summary>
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

        /// <summary>
        /// The same pattern as fillTechnicians, for active employees in the Helper category.
        /// </summary>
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

        /// <summary>
        /// The same pattern as fillTechnicians, for every active employee whatever the category.
        /// </summary>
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

        /// <summary>
        /// Gives the user name of the login, through CF.stringOf.
        /// </summary>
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
            // Level 0 is left out, and descriptions come back uppercase. The caller's dictionary
            // is filled by ref.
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

        /// <summary>
        /// Follows the login to its level, the level to its grants and the grants to functions. The
        /// same dictionary is returned whether or not fillDictionary succeeds, so a failed query
        /// looks like a user with no functions. Module names are uppercased here but not in
        /// getSeclevelFunctions.
        /// </summary>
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

        /// <summary>
        /// Reads grants by level alone, without going through Logins.
        /// </summary>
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
            // Keyed by ModuleName, with the description as the value.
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

        /// <summary>
        /// Deletes every grant of the level, then inserts one grant for each Functions row whose
        /// ModuleName is in the list. The commit happens only when that insert adds rows, so the
        /// delete is kept only together with new grants. An empty list, or names that match
        /// nothing, returns false without committing. Exceptions give false.
        /// </summary>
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
                    // The closing '' ends the comma list so it never ends in a comma.
                    // ["JOBS","USERS"] gives IN ('JOBS','USERS',''), and an empty list gives IN
                    // (''), which matches only a module named ''.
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

        /// <summary>
        /// Loads the status dictionary on first use if initMasters has not filled it. The
        /// description is then looked up to its JobStatusId through CF.getKeyforValue.
        /// </summary>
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
                // Tables[con_det] is the dataset's own table, or null when ds has no table of that
                // name. Rows put into that object land in ds.
                DataTable dt = ds.Tables[con_det];
                using (DataLayer oDb = new DataLayer(DBConnStr))
                {
                    oDb.fillDT_ForMultipleTables(sql, ref dt);
                }
        }
        

        public bool getCustCategory(ref DataSet ds)
        {
            string sqlstr = "Select branchid,code,description,updated FROM CustCategory (nolock) Order by Description";
            // The caller's DataSet is replaced by a new one before filling. An exception gives
            // false.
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

        /// <summary>
        /// True when any Invoice row already uses this SpareInvoiceId.
        /// </summary>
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

        /// <summary>
        /// Narrowed to the row of this InvoiceId and JobId, so it is true only when the id sits on
        /// that very invoice.
        /// </summary>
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

        /// <summary>
        /// The same as CheckSpareId, but for ServicesInvoiceId.
        /// </summary>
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

        /// <summary>
        /// The same as the three-argument CheckSpareId, but for ServicesInvoiceId.
        /// </summary>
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

        /// <summary>
        /// Checks CustomerFeedback.TechId for the job.
        /// </summary>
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

        /// <summary>
        /// Checks TechFeedback.TechId for the job.
        /// </summary>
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

        /// <summary>
        /// Checks CustomerFeedback.TechnicianId for the job.
        /// </summary>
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

        /// <summary>
        /// Checks TechFeedback.TechnicianId for the job.
        /// </summary>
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

        /// <summary>
        /// True when any job already uses this CustomJobId.
        /// </summary>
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
                // The numbers are written into the SQL as quoted text, so SQL Server converts them
                // when it compares them with the columns.
                string sqlqry = "Select CustomJobId from JobRegister WHERE CustomJobId = '" + CustomId + "'And JobId = '" + jobId + "'";
                if (CF.stringOf(oDb.GetScalar(sqlqry)) != "")
                {
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// True when a quotation with this QuotationId exists.
        /// </summary>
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
            // With AppValues.RestrictBranch set, only clients for which
            // dbo.fnOfThisBranch(ClientId) gives 1 are listed.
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

        /// <summary>
        /// Shows a message when no row is deleted; an exception returns false with no message.
        /// </summary>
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

        /// <summary>
        /// Returns -2000000 with newCode -1 when any category, this one included, already has the
        /// description. Saving a category under its current description is therefore refused,
        /// unlike in updateMaster. Otherwise a code of 0 or less inserts with a new code and any
        /// other code renames. The result is 1 with newCode set on success, or 0 with a message
        /// when no row is written.
        /// </summary>
        public int UpdateCustCategory(int code, string desc, string updated,ref int newCode)
        {
            int result = 0;
            string sqlstr;

            DataLayer oDb = new DataLayer(DBConnStr);
            try
            {
                // This check runs before beginTran, so it is outside the transaction that writes.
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
            // EmpCatCode is aliased as code, so the result has the same columns as
            // getCustCategory.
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
            // DealerCatCode is aliased as code, the same column shape as the other category lists.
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
        /// <summary>
        /// The customer with the names of its area, zone and state; null when there is none.
        /// </summary>
        public DataRow getCustomer(long CustCode)
        {
            // The LEFT JOINs keep a customer whose area, zone or state is missing; those name
            // columns then come back null.
            return queryRow("SELECT c.*,a.Area,z.Zone,s.State FROM Customer c(nolock) "
                + " LEFT JOIN Area a(nolock) on a.AreaCode=c.AreaCode "
                + " LEFT JOIN Zone z(nolock) on z.ZoneCode=c.ZoneCode "
                + " LEFT JOIN State s(nolock) on s.StateCode=c.StateCode "
                + " WHERE c.CustCode=@CustCode", new SqlParameter("@CustCode", CustCode));
        }

        public bool getCustomerDS(ref DataSet ds)
        {
            return getMaster("Select CustCode,CustomerName FROM Customer (nolock) Order by CustomerName", ref ds);
        }

        /// <summary>
        /// Saves the customer from the screen's values: CustCode 0 or less inserts with a new
        /// code, otherwise the row is updated if its Updated still equals dr["Updated"]
        /// (CHANGEDBYOTHERUSER when not). Only the keys given are written. On success ResultData
        /// holds "custcode" and the new "updated".
        /// </summary>
        public RESULTS UpdateCustomer(long CustCode, Dictionary<string, object> dr, ref Dictionary<string, object> ResultData)
        {
            // Pairs of (screen key, Customer column). Screen keys are matched without case, and a
            // few are renamed, such as Zone to ZoneCode and PinCode to pinno.
            string[,] map = {
                { "CustomerNo", "CustomerNo" }, { "CustomerName", "CustomerName" }, { "CustomerType", "CustomerType" }, { "CustCat", "CustCat" },
                { "ContactPerson", "ContactPerson" }, { "Mobile1", "Mobile1" }, { "Mobile2", "Mobile2" }, { "Phone1", "Phone1" }, { "email", "email" },
                { "Zone", "ZoneCode" }, { "Area", "AreaCode" }, { "StateCode", "StateCode" }, { "Address", "Address" }, { "Landmark", "Landmark" },
                { "City", "City" }, { "PinCode", "pinno" }, { "Zone1", "ZoneCode1" }, { "Area1", "AreaCode1" }, { "Address1", "Address1" },
                { "Landmark1", "Landmark1" }, { "City1", "City1" }, { "StateCode1", "StateCode1" }, { "PinCode1", "pinno1" },
                { "relationid", "relationid" }, { "dob", "dob" }, { "detail", "detail" } };
            List<string> cols = new List<string>();
            List<SqlParameter> prms = new List<SqlParameter>();
            // Only the keys the screen gave become columns. {"customername":"A","zone":3} gives
            // columns CustomerName and ZoneCode with parameters @CustomerName and @ZoneCode.
            mapValues(dr, map, cols, prms);

            RESULTS AppRes;
            using (DataLayer dLayer = new DataLayer(DBConnStr))
            {
                // The server time is read once, so the value written to Updated is the same one
                // handed back in ResultData. The screen sends it back as dr["Updated"] on its next
                // save.
                DateTime dtUpdated = Convert.ToDateTime(dLayer.GetScalar("Select getdate()"));
                prms.Add(sqlParam("@NewUpdated", dtUpdated));
                dLayer.beginTran();
                string sql;
                if (CustCode <= 0)
                {
                    // The new code is taken after beginTran, in the same transaction as the
                    // insert. With the columns from the example above, the SQL reads INSERT INTO
                    // Customer (CustCode,BranchId,Updated,CustomerName,ZoneCode)
                    // VALUES(@CustCode,@BranchId,@NewUpdated,@CustomerName,@ZoneCode).
                    CustCode = dLayer.getUniqueID("Customer");
                    sql = "INSERT INTO Customer (CustCode,BranchId,Updated," + string.Join(",", cols) + ") VALUES(@CustCode,@BranchId,@NewUpdated,@"
                        + string.Join(",@", cols) + ")";
                    prms.Add(new SqlParameter("@BranchId", AppValues.BranchID));
                }
                else
                {
                    List<string> sets = new List<string>();
                    foreach (string c in cols) sets.Add(c + "=@" + c);
                    // The row is changed only while its Updated still equals the value the screen
                    // loaded. After another save has moved Updated on, nothing matches and the
                    // result is 0.
                    sql = "UPDATE Customer SET " + string.Join(",", sets) + ",Updated=@NewUpdated WHERE CustCode=@CustCode AND Updated=@Updated";
                    // Goes through sqlParam like @NewUpdated, so a DateTime is sent as the same
                    // CF.stringOfDateTime text form.
                    prms.Add(sqlParam("@Updated", valueOf(dr, "Updated")));
                }
                prms.Add(new SqlParameter("@CustCode", CustCode));

                // A negative count is a failed statement, 0 is a stale or missing row and anything
                // above 0 is success. Only success commits, so ResultData (which must already be a
                // dictionary) is written only then.
                int res = dLayer.Execute(sql, prms.ToArray());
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
                    ResultData["custcode"] = CustCode;
                    ResultData["updated"] = dtUpdated;
                    AppRes = RESULTS.NOERRORS;
                }
            }
            return AppRes;
        }

        /// <summary>
        /// Shows a message when no row is deleted; an exception returns false with no message.
        /// </summary>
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

        public int UpdateEmpCategory(int code, string desc, string updated, ref int newCode)
        {
            // Delegates to updateMaster for EmpCategory's EmpCatCode and Description columns.
            return updateMaster("EmpCategory", "EmpCatCode", "Description", code, desc, ref newCode, null, null);
        }

        public int UpdateDealerCategory(int code, string desc, string updated, ref int newCode)
        {
            // Delegates to updateMaster for DealerCategory's DealerCatCode and Description
            // columns.
            return updateMaster("DealerCategory", "DealerCatCode", "Description", code, desc, ref newCode, null, null);
        }

        public bool deleteDealerCategory(int code)
        {
            // Delegates to deleteMaster, which shows a message when no row goes.
            return deleteMaster("DealerCategory", "DealerCatCode", code);
        }

        public bool getZone(ref DataSet ds)
        {
            // Aliased to the code/description columns that getMaster's other callers give.
            return getMaster("Select branchid,ZoneCode as code,Zone as description,updated FROM Zone (nolock) Order by Zone", ref ds);
        }

        public int UpdateZone(int code, string desc, string updated, ref int newCode)
        {
            // Delegates to updateMaster, where the Zone column is the description.
            return updateMaster("Zone", "ZoneCode", "Zone", code, desc, ref newCode, null, null);
        }

        public bool deleteZone(int code)
        {
            return deleteMaster("Zone", "ZoneCode", code);
        }

        /// <summary>Areas with the ZoneCode of the zone each lies in.</summary>
        public bool getArea(ref DataSet ds)
        {
            // Same shape as getZone, plus ZoneCode.
            return getMaster("Select branchid,AreaCode as code,Area as description,ZoneCode,updated FROM Area (nolock) Order by Area", ref ds);
        }

        public int UpdateArea(int code, long zoneCode, string desc, string updated, ref int newCode)
        {
            // zoneCode goes in as updateMaster's extra column, so it is set on both insert and
            // rename.
            return updateMaster("Area", "AreaCode", "Area", code, desc, ref newCode, "ZoneCode", zoneCode);
        }

        public bool deleteArea(int code)
        {
            return deleteMaster("Area", "AreaCode", code);
        }

        public bool getState(ref DataSet ds)
        {
            // Aliased to the same code/description shape as getZone.
            return getMaster("Select branchid,StateCode as code,State as description,updated FROM State (nolock) Order by State", ref ds);
        }

        public int UpdateState(int code, string desc, string updated, ref int newCode)
        {
            // Delegates to updateMaster, where the State column is the description.
            return updateMaster("State", "StateCode", "State", code, desc, ref newCode, null, null);
        }

        public bool deleteState(int code)
        {
            return deleteMaster("State", "StateCode", code);
        }

        /// <summary>The ZoneCode of the area; 0 when there is no such area.</summary>
        public int getZoneForArea(int AreaCode)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                // Parameterised, and the scalar goes through CF.intOf.
                return CF.intOf(oDb.GetScalar("SELECT ZoneCode FROM Area (nolock) WHERE AreaCode=@AreaCode", new SqlParameter("@AreaCode", AreaCode)));
            }
        }

        /// <summary>The ZoneCode of the area named pArea (no rows when there is none).</summary>
        public DataTable getZoneCodeForArea(string pArea)
        {
            // The name is trimmed before matching, so " North " looks up "North".
            return queryTable("SELECT ZoneCode FROM Area (nolock) WHERE Area=@Area", new SqlParameter("@Area", CF.stringOf(pArea).Trim()));
        }

        /// <summary>AreaCode and ZoneCode of the area named pArea (no rows when there is none).</summary>
        public DataTable getAreaZoneCodeForExel(string pArea)
        {
            // Trimmed the same way as getZoneCodeForArea, and gives both codes in one row.
            return queryTable("SELECT AreaCode,ZoneCode FROM Area (nolock) WHERE Area=@Area", new SqlParameter("@Area", CF.stringOf(pArea).Trim()));
        }

        public bool getJobTypes(ref DataTable dt)
        {
            // The caller's table is replaced by a new one before the fill.
            dt = new DataTable();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                return oDb.fillDT("SELECT JobTypeId,JobType FROM JobType (nolock) Order by JobType", ref dt);
            }
        }

        /// <summary>
        /// Adds the first column of every row to the list, after what the caller has put there.
        /// </summary>
        public bool fillComboBox(string sql, ComboBox lst)
        {
            // ComboBox and ToolStripComboBox both hold a ComboBox.ObjectCollection, so one helper
            // fills both.
            return fillItems(sql, lst.Items);
        }

        /// <summary>As fillComboBox, with a blank entry first when pAddBlank is set.</summary>
        public bool fillComboBox(string sql, ToolStripComboBox lst, bool pAddBlank)
        {
            // The blank entry is added before the query, so it stays even when the fill fails.
            if (pAddBlank) lst.Items.Add("");
            return fillItems(sql, lst.Items);
        }

        private bool fillItems(string sql, ComboBox.ObjectCollection items)
        {
            DataTable dt = new DataTable();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                // On failure returns before adding anything; only the first column of each row is
                // used, as CF.stringOf text.
                if (!oDb.fillDT(sql, ref dt)) return false;
            }
            foreach (DataRow dr in dt.Rows)
                items.Add(CF.stringOf(dr[0]));
            return true;
        }

        /// <summary>Machine types named pMacType.</summary>
        public DataTable getMacType(string pMacType)
        {
            // Matched exactly on the stored name, with no trimming.
            return queryTable("SELECT * FROM MacType (nolock) WHERE MacType=@MacType", new SqlParameter("@MacType", CF.stringOf(pMacType)));
        }

        /// <summary>Adds a machine type, described by its name.</summary>
        public bool UpdateMacType(string pMacType)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                // The id is taken outside any transaction and the insert runs on its own; the name
                // fills both MacType and MacDescription.
                long id = oDb.getUniqueID("MacType");
                return oDb.Execute("INSERT INTO MacType (MacTypeId,MacType,MacDescription) VALUES(@MacTypeId,@MacType,@MacType)",
                    new SqlParameter("@MacTypeId", id), new SqlParameter("@MacType", CF.stringOf(pMacType))) > 0;
            }
        }

        public bool UpdateBrandName(string pBrandName)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                // Writes only Description; no key column is given.
                return oDb.Execute("INSERT INTO BrandNames (Description) VALUES(@Description)", new SqlParameter("@Description", CF.stringOf(pBrandName))) > 0;
            }
        }

        public bool UpdateModel(string pModelName)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                // Writes only Description to G_Models; no key column is given.
                return oDb.Execute("INSERT INTO G_Models (Description) VALUES(@Description)", new SqlParameter("@Description", CF.stringOf(pModelName))) > 0;
            }
        }

        private bool getMaster(string sqlstr, ref DataSet ds)
        {
            // The caller's DataSet is replaced; the result is whatever fillDS reports.
            ds = new DataSet();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                return oDb.fillDS(sqlstr, ref ds);
            }
        }

        private bool deleteMaster(string pTable, string pCodeColumn, int code)
        {
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                // Table and column names are joined into the SQL text, and the callers pass only
                // fixed names; the code itself goes as a parameter.
                if (oDb.Execute("DELETE FROM " + pTable + " WHERE " + pCodeColumn + "=@Code", new SqlParameter("@Code", code)) > 0) return true;
                showMessageExclamation("Unable to delete selected record.");
                return false;
            }
        }

        /// <summary>
        /// As UpdateCustCategory for a code/description master: code 0 or less inserts with a new
        /// code (pExtraColumn set too when given), otherwise renames. Returns 1 with newCode set,
        /// or -2000000 when the rename takes the description of another record. A new record of a
        /// description already there is that record (1, its code): the Excel upload sends every
        /// zone, area and state of its sheet, the areas just when they exist.
        /// </summary>
        private int updateMaster(string pTable, string pCodeColumn, string pDescColumn, int code, string desc, ref int newCode,
            string pExtraColumn, object pExtraValue)
        {
            // desc is trimmed before both the clash check and the write, so " North " and "North"
            // are the same description.
            int result = 0;
            string sqlstr;
            desc = CF.stringOf(desc).Trim();
            using (DataLayer oDb = new DataLayer(DBConnStr))
            {
                // Own code is excluded, so renaming a record to its current description is no
                // clash. With "North" held by code 4, a new "North" returns 1 with newCode 4 and
                // inserts nothing. Renaming code 7 to "North" returns -2000000 with newCode -1.
                // Renaming code 4 to "North" goes on to the update.
                int existing = CF.intOf(oDb.GetScalar("SELECT TOP 1 " + pCodeColumn + " FROM " + pTable + " WHERE " + pDescColumn + "=@Desc AND " + pCodeColumn + "<>@Code",
                    new SqlParameter("@Desc", desc), new SqlParameter("@Code", code)));
                if (existing > 0)
                {
                    if (code <= 0)
                    {
                        newCode = existing;
                        return 1;
                    }
                    newCode = -1;
                    return -2000000;
                }

                oDb.beginTran();
                if (code <= 0)
                {
                    // The new code is taken after beginTran, in the same transaction as the
                    // insert.
                    code = CF.intOf(oDb.getUniqueID(pTable));
                    sqlstr = "INSERT INTO " + pTable + " (branchid," + pCodeColumn + "," + pDescColumn + (pExtraColumn == null ? "" : "," + pExtraColumn)
                        + ",updated) VALUES(@BranchId,@Code,@Desc" + (pExtraColumn == null ? "" : ",@Extra") + ",getdate())";
                }
                else
                {
                    sqlstr = "UPDATE " + pTable + " SET " + pDescColumn + "=@Desc" + (pExtraColumn == null ? "" : "," + pExtraColumn + "=@Extra")
                        + ",updated=getdate() WHERE " + pCodeColumn + "=@Code";
                }
                // All four parameters are sent with either statement, since SQL Server allows
                // parameters the text does not use. @Extra is DBNull.Value when no extra value is
                // given. When no row is written the result stays 0 and a message is shown.
                if (oDb.Execute(sqlstr, new SqlParameter("@BranchId", AppValues.BranchID), new SqlParameter("@Code", code), new SqlParameter("@Desc", desc),
                    new SqlParameter("@Extra", pExtraValue ?? DBNull.Value)) <= 0)
                {
                    oDb.rollbackTran();
                    showMessageExclamation("Unable to updated..");
                }
                else
                {
                    oDb.commitTran();
                    newCode = code;
                    result = 1;
                }
            }
            return result;
        }
        #endregion


    }

}
