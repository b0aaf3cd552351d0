/*
 * Keeps one SqlConnection, built from a connection string, and gives callers helpers that run SQL
 * text through it: existence checks, scalars, non-query commands, and fills of DataSets,
 * DataTables, lists and dictionaries. Every helper first calls OpenCnn, which reuses the
 * connection while it is open and otherwise replaces it. Each helper also attaches the shared
 * transaction, so work done between beginTran and commitTran or rollbackTran runs as one unit.
 * SqlExceptions are caught and reported through the public dbError and dbErrorNumber fields and
 * through return values. getDynamicNumber and getUniqueID build document numbers and ids from the
 * NumberSettings and id_dispenser tables and from stored procedures, using those same helpers.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using ErrorLog = renlaTra.clsLicense;

namespace ServiceCentre
{
    partial class DataLayer: IDisposable
    {
        #region Members
        /// <summary>
        /// The single connection shared by every method; OpenCnn creates or replaces it and
        /// CloseCnn sets it back to null.
        /// </summary>
        private SqlConnection cnn = null;        
        /// <summary>
        /// Set once by the constructor and used each time OpenCnn has to build a new connection.
        /// </summary>
        private string cnnStr = "";

        /// <summary>
        /// The active transaction, or null when none is open; Exists, GetScalar, Execute, fillDS and
        /// fillDT attach it to their commands.
        /// </summary>
        private SqlTransaction tran = null;

        /// <summary>
        /// Reset to false at the start of every OpenCnn call and set to true only when that call
        /// ends with an open connection.
        /// </summary>
        public bool ConnectionSuccess;
        /// <summary>
        /// Cleared at the start of most calls and then holds the message of the last SqlException
        /// caught, so an empty value after a call means no SQL error was recorded.
        /// </summary>
        public string dbError = "";
        /// <summary>
        /// Only Execute sets this to the SqlException number; the other methods reset it to 0 or
        /// leave it unchanged.
        /// </summary>
        public long dbErrorNumber = 0;
        #endregion Members

        #region CoreFunctions
        /// <summary>
        /// The connection is opened at once, so a bad connection string shows up straight away
        /// through ConnectionSuccess and the error message box.
        /// </summary>
        public DataLayer(string dbcnnStr)
        {
            dbError = "";
            dbErrorNumber = 0;

            cnnStr = dbcnnStr;
            OpenCnn();            
        }

        /// <summary>
        /// Three cases: with no connection, it creates one and opens it; with a connection that is
        /// not Open (closed or broken), it replaces it with a new one; with an open connection, it
        /// only reports success. It returns false after showing a message when opening fails.
        /// </summary>
        private bool OpenCnn()
        {
            ConnectionSuccess = false;
            dbError = "";
            dbErrorNumber = 0;

            try
            {
                if (cnn == null)
                {
                    cnn = new SqlConnection(cnnStr);
                    cnn.Open();
                    ConnectionSuccess = true;
                    return true;
                }
                else if (cnn.State != ConnectionState.Open)
                {
                    // The old object is dropped rather than reopened, so every retry starts from a
                    // new connection built from cnnStr.
                    cnn = null;
                    cnn = new SqlConnection(cnnStr);
                    cnn.Open();
                    ConnectionSuccess = true;
                    return true;
                }
                else
                {
                    ConnectionSuccess = true;
                    return true;
                }

            }
            catch (SqlException exSql)
            {
                // Unlike Execute, this path records only the message and not the error number.
                dbError = exSql.Message;
                ShowErrorMsg();
                return false;
            }
            catch (Exception Ex)
            {
                // Any failure that is not a SqlException, such as a malformed connection string,
                // is shown as a message and leaves dbError empty.
                BusinessLayer.showMessageExclamation("Exception\n" + Ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Tears down the connection and any transaction. A pending transaction is rolled back, so
        /// uncommitted work is lost whenever this runs, including through Dispose. Any exception is
        /// swallowed and reported only as false.
        /// </summary>
        private bool CloseCnn()
        {
            try
            {
                if (tran != null)
                {
                    tran.Rollback();
                    tran.Dispose();
                    tran = null;
                }

                if (cnn.State == ConnectionState.Open)
                {
                    cnn.Close();
                }

                cnn = null;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Escapes a value for use inside a quoted SQL string literal
        /// </summary>
        private static string sqlSafe(string value)
        {
            // Doubles each single quote, so "it's" becomes "it''s"; a null value becomes an empty
            // string, which yields '' in the SQL.
            return value == null ? "" : value.Replace("'", "''");
        }
        #endregion CoreFunctions

        /*********************************/
        #region Basic Database Structure      

        public void beginTran()
        {
            // Opens the connection on demand, so a transaction can be started even after CloseCnn
            // has set cnn to null.
            if (cnn == null)
                OpenCnn();

            // Only one transaction is held at a time; calling beginTran again while one is open
            // does nothing, so nested begins fold into the outer transaction.
            if (cnn != null && cnn.State != ConnectionState.Closed && tran == null)
                tran = cnn.BeginTransaction();
        }
        
        /// <summary>
        /// Does nothing when no transaction is open. Afterwards tran is null, so later commands run
        /// without a transaction.
        /// </summary>
        public void rollbackTran()
        {
            if (cnn != null && cnn.State != ConnectionState.Closed && tran != null)
            {
                tran.Rollback();
                tran.Dispose();
                tran = null;
            }
        }
        /// <summary>
        /// Does nothing when no transaction is open; the transaction is disposed and cleared after
        /// the commit, ready for the next beginTran.
        /// </summary>
        public void commitTran()
        {
            if (cnn != null && cnn.State != ConnectionState.Closed && tran != null)
            {
                tran.Commit();
                tran.Dispose();
                tran = null;
            }
        }

        /// <summary>
        /// Check whether a record exists using the given SQL query via implicit connection.
        /// </summary>
        /// <param name="sql">The query to execute</param>
        /// <returns>True if record exists, false otherwise</returns>
        public bool Exists(string sql)
        {
            dbError = "";
            // False is returned both when the query finds no rows and when it fails with a
            // SqlException, so callers must check dbError to tell the two apart.
            bool bolHastable = false;
            SqlDataReader dbReader = null;
            try
            {
                OpenCnn();
                using (SqlCommand dbCommand = new SqlCommand(sql, cnn,tran))
                {
                    dbReader = dbCommand.ExecuteReader();
                    // Only whether the reader has a first row is tested; no row is read, so a
                    // query such as SELECT 1 is enough.
                    if (dbReader.HasRows)
                        bolHastable = true;
                    dbReader.Close();

                    return bolHastable;
                }
            }
            catch (SqlException exSql)
            {
                dbError = exSql.Message;
                ErrorLog.Log(dbError + "\n" + exSql.LineNumber + "->" + exSql.Procedure + " " + exSql.StackTrace);
                return false;
            }
            finally
            {
                dbReader = null;
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when there is no row or the value is
        /// DBNull. The parameters are added to this command, and a SqlParameter can belong to only
        /// one command's collection at a time.
        /// </summary>
        public object GetScalar(string sql, params SqlParameter[] parameters)
        {
            dbError = "";
            dbErrorNumber = 0;
            SqlDataReader drd;
            object obj = null;

            try
            {
                // When OpenCnn fails with a SqlException it has already set dbError, which
                // ShowErrorMsg then shows before null is returned.
                if (OpenCnn() == false)
                {
                    ShowErrorMsg();
                    return null;
                }
                using (SqlCommand cmd = new SqlCommand(sql, cnn))
                {
                    // Attaching the open transaction lets the read see rows written earlier in
                    // that same transaction.
                    cmd.Transaction = tran;
                    cmd.Parameters.AddRange(parameters);
                    drd = cmd.ExecuteReader();

                    if (drd.Read())
                    {
                        obj = drd[0];
                        // DBNull is mapped to null, so a NULL value and a missing row look the
                        // same to the caller.
                        if (obj == DBNull.Value)
                            obj = null;
                    }
                    drd.Close();
                    return obj;
                }
            }
            catch (SqlException exSql)
            {
                dbError = exSql.Message;
                ErrorLog.Log(dbError + "\n" + exSql.LineNumber + "->" + exSql.Procedure + " " + exSql.StackTrace);
                return false;
            }
            finally
            {
                drd = null;
            }
        }

        /// <summary>
        /// Builds the next document number for a module from its NumberSettings row, saves the
        /// advanced counter and returns prefix + number + suffix. An unknown module, or a counter
        /// past 99999, gives an empty string.
        /// </summary>
        public string getDynamicNumber(string pModule)
        {
            string rtn = "";
            DataTable dt = new DataTable();
            fillDT("SELECT top 1 * FROM NumberSettings (NOLOCK) where Module='" + sqlSafe(pModule) + "'", ref dt);

            if (dt != null && dt.Rows.Count > 0)
            {
                string prefix = CF.stringOf(dt.Rows[0]["prefix"]);
                string suffix = CF.stringOf(dt.Rows[0]["suffix"]);
                bool prefill = CF.boolOf(dt.Rows[0]["prefill"]);
                long startfrom = CF.longOf(dt.Rows[0]["startfrom"]);
                long curNumber = CF.longOf(dt.Rows[0]["currentnumber"]);

                // A start value of zero or less is treated as 1.
                if (startfrom <= 0)
                    startfrom = 1;

                // A counter that has never been used (zero or less) starts at startfrom; otherwise
                // it advances by one. Example: startfrom 100 and currentnumber 0 give 100, and
                // currentnumber 41 gives 42.
                if (curNumber <= 0)
                    curNumber = startfrom;
                else
                    curNumber += 1;

                // Five digits is the limit. Once the next value would be 100000, nothing is
                // written and an empty string is returned, so the counter stays at 99999.
                if (curNumber > 99999)
                    return rtn;

                // The new value is saved before the string is built, so the number counts as used
                // even if the caller discards the result.
                Execute("UPDATE NumberSettings SET CurrentNumber=" + curNumber.ToString() + " where Module='" + sqlSafe(pModule) + "'");

                rtn += prefix.Trim();
                // With prefill the number is padded with zeros to five digits. Example: prefix
                // "INV", number 42, suffix "" gives "INV00042", or "INV42" without prefill.
                if (prefill) rtn += curNumber.ToString().Trim().PadLeft(5, '0');
                else rtn += curNumber.ToString().Trim();
                rtn += suffix.Trim();
            }

            return rtn.Trim();
        }

        /// <summary>
        /// Company 1 uses NumberSettings
        /// Company 2 uses NumberSettingsCtwo
        /// </summary>
        /// <param name="pModule"></param>
        /// <param name="CompanyId"></param>
        /// <returns></returns>
        public string getDynamicNumber(string pModule, long CompanyId)
        {
            // Any CompanyId other than 1 or 2 skips both branches and returns an empty string
            // without reading or updating a counter.
            string rtn = "";
            DataTable dt = new DataTable();

            // Company 1 uses the same steps and table as the single-argument overload.
            if (CompanyId == 1)
            {
                fillDT("SELECT top 1 * FROM NumberSettings (NOLOCK) where Module='" + sqlSafe(pModule) + "'", ref dt);

                if (dt != null && dt.Rows.Count > 0)
                {
                    string prefix = CF.stringOf(dt.Rows[0]["prefix"]);
                    string suffix = CF.stringOf(dt.Rows[0]["suffix"]);
                    bool prefill = CF.boolOf(dt.Rows[0]["prefill"]);
                    long startfrom = CF.longOf(dt.Rows[0]["startfrom"]);
                    long curNumber = CF.longOf(dt.Rows[0]["currentnumber"]);

                    if (startfrom <= 0)
                        startfrom = 1;

                    if (curNumber <= 0)
                        curNumber = startfrom;
                    else
                        curNumber += 1;

                    if (curNumber > 99999)
                        return rtn;

                    Execute("UPDATE NumberSettings SET CurrentNumber=" + curNumber.ToString() + " where Module='" + sqlSafe(pModule) + "'");

                    rtn += prefix.Trim();
                    if (prefill) rtn += curNumber.ToString().Trim().PadLeft(5, '0');
                    else rtn += curNumber.ToString().Trim();
                    rtn += suffix.Trim();
                }
            }
            else if (CompanyId == 2)
            {
                // Company 2 uses the same start, increment, 99999 limit and formatting rules, but
                // reads and updates its own counter table, so the two companies' numbers run
                // separately.
                fillDT("SELECT top 1 * FROM NumberSettingsCtwo (NOLOCK) where Module='" + sqlSafe(pModule) + "'", ref dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    string prefix = CF.stringOf(dt.Rows[0]["prefix"]);
                    string suffix = CF.stringOf(dt.Rows[0]["suffix"]);
                    bool prefill = CF.boolOf(dt.Rows[0]["prefill"]);
                    long startfrom = CF.longOf(dt.Rows[0]["startfrom"]);
                    long curNumber = CF.longOf(dt.Rows[0]["currentnumber"]);

                    if (startfrom <= 0)
                        startfrom = 1;

                    if (curNumber <= 0)
                        curNumber = startfrom;
                    else
                        curNumber += 1;

                    if (curNumber > 99999)
                        return rtn;

                    Execute("UPDATE NumberSettingsCtwo SET CurrentNumber=" + curNumber.ToString() + " where Module='" + sqlSafe(pModule) + "'");

                    rtn += prefix.Trim();
                    if (prefill) rtn += curNumber.ToString().Trim().PadLeft(5, '0');
                    else rtn += curNumber.ToString().Trim();
                    rtn += suffix.Trim();
                }
            }

            return rtn.Trim();
        }

        /// <summary>
        /// Retrieve the unique id for the specified table in database
        /// </summary>
        /// <param name="TableName">the table name to retrieve value from</param>
        /// <returns>the unique id</returns>
        public long getUniqueID(string TableName)
        {
            {
                long id = 0;

                // The comparison ignores case. CUSTOMER, JOB and INVOICE each have their own
                // stored procedure, and any other name falls through to the generic getuniqueid
                // call below. A null TableName throws at ToUpper.
                switch (TableName.ToUpper())
                {
                    case "CUSTOMER":
                        id = CF.longOf(GetScalar("exec getuniqueCustomerid "));
                        return id;
                    case "JOB":
                        id = CF.longOf(GetScalar("exec getuniqueJobid "));
                        return id;
                    case "INVOICE":                        
                        id = CF.longOf(GetScalar("exec getuniqueInvoiceid "));
                        return id;
                    case "CUSTOMINVOICE":
                        // The configured CustomInvoiceStart sets the lowest id a custom invoice
                        // may receive.
                        long customStartFrom = 0;
                        using (BusinessLayer bl = new BusinessLayer())
                        {
                            customStartFrom = CF.longOf(bl.getConfiguration("CustomInvoiceStart"));
                        }

                        long customInvoiceId = CF.longOf(GetScalar("exec getuniqueid '" + sqlSafe(TableName) + "',1"));
                        // The larger of the generated id and the configured start is used.
                        // Example: with a start of 5000, a generated 12 gives 5000 and a generated
                        // 5003 gives 5003.
                        if (customInvoiceId < customStartFrom)
                            id = customStartFrom;
                        else
                            id = customInvoiceId;

                        // While customInvoice holds no rows, the id is the configured start and
                        // id_dispenser's LastId is reset to it, so the first saved invoice begins
                        // at that start.
                        if (!Exists("select top 1 * from customInvoice"))
                        {
                            id = customStartFrom;
                            Execute("UPDATE id_dispenser SET LastId=" + customStartFrom.ToString() + " WHERE TableName='CustomInvoice'");
                        }

                        return id;
                }
            }


            if (!"logins,seclevel,seclevel_function".Contains(TableName.ToLower()))
                if (Exists("SELECT 1 FROM sysobjects where name ='" + sqlSafe(TableName) + "' and type='u'"))
                    if (!Exists("SELECT Top 1 * FROM id_dispenser (NOLOCK) WHERE TableName ='" + sqlSafe(TableName) + "'"))
                        Execute("Delete FROM " + TableName);

            // The name is passed quoted to getuniqueid, and the result comes back through
            // GetScalar.
            long id2 = CF.longOf(GetScalar("exec getuniqueid '" + sqlSafe(TableName) + "'"));
            return id2;
        }

        /// <summary>
        /// Points the id_dispenser counter for a table at NewID, inserting the table's row if none
        /// exists or updating LastId if it does.
        /// </summary>
        public long setUniqueID(string TableName, long NewID)
        {            
            long id = 0;
            
            // The existence check and the write are two separate statements, so they see each
            // other's effects only within the same connection and transaction.
            if (!Exists("SELECT Top 1 * FROM id_dispenser (NOLOCK) WHERE TableName ='" + sqlSafe(TableName) + "'"))
                Execute("INSERT INTO id_dispenser (TableName,LastId) Values('" + sqlSafe(TableName) + "'," + NewID + ")");
            else
                Execute("UPDATE id_dispenser SET LastId=" + NewID.ToString() + " WHERE TableName ='" + sqlSafe(TableName)+"'");
            
            return id;
        }

        public long getJobUniqueID(DateTime pdate)
        {
            long id = 0;
            
            // The date is passed as a quoted string argument to the job id procedure, unlike the
            // parameterless call used by getUniqueID("JOB").
            id = CF.longOf(GetScalar("exec getuniqueJobid '" + CF.strdbSmallDateTime(pdate) + "'"));

            return id;
        }

        /// <summary>
        /// Execute a (non-select)query in Data Base
        /// </summary>
        /// <param name="sql"></param>
        /// <returns>
        /// if 1: Record(s) affected
        /// if 0: No Record(s) affected
        /// if -1: Exception
        /// </returns>
        public int Execute(string sql, params SqlParameter[] parameters)
        {
            dbError = "";
            dbErrorNumber = 0;
            // Stays -1 when OpenCnn fails or a SqlException is caught. ExecuteNonQuery itself also
            // returns -1 for statements that report no affected rows, so dbError is the reliable
            // failure signal.
            int i = -1;
            try
            {
                if (OpenCnn())
                {
                    using (SqlCommand command = new SqlCommand(sql, cnn, tran))
                    {
                        command.Parameters.AddRange(parameters);
                        // For INSERT, UPDATE and DELETE this is the number of rows affected, which
                        // can be more than 1, not only the 1 or 0 listed above.
                        i = command.ExecuteNonQuery();
                    }
                }
            }

            catch (SqlException exSql)
            {
                dbError = exSql.Message;
                dbErrorNumber = exSql.Number;
                // The failing SQL text is added to the log entry, after the stack trace.
                ErrorLog.Log(dbError + "\n" + exSql.LineNumber + "->" + exSql.Procedure + " " + exSql.StackTrace+"\n"+sql);
            }
            return i;
        }

        public void ShowErrorMsg()
        {
            // Does nothing when the last call recorded no error, so it is safe to call after any
            // operation.
            if (dbError != "")
                System.Windows.Forms.MessageBox.Show("Error occurred: " + dbError);
        }

        #region Fill Data
        /// <summary>
        /// Replaces ds with a new DataSet. The adapter is given the current transaction, so rows
        /// written inside an open transaction are seen.
        /// </summary>
        public bool fillDS(string sql, ref DataSet ds)
        {
            bool isFilled = false;
            dbError = "";
            dbErrorNumber = 0;
            // The caller's DataSet is always replaced, even when the fill fails, so an old
            // reference held elsewhere no longer matches ds.
            ds = new DataSet();
            try
            {
                if (OpenCnn())
                {
                    SqlDataAdapter adapter1 = new SqlDataAdapter(sql, cnn);
                    // A command on a connection with an open transaction must be enlisted in it,
                    // or SqlClient refuses to run it.
                    adapter1.SelectCommand.Transaction = tran;
                    adapter1.Fill(ds);
                    adapter1 = null;
                    isFilled = true;
                }

                // False here means OpenCnn failed; in that case dbError is set only if the failure
                // was a SqlException.
                return isFilled;
            }
            catch (SqlException exSql)
            {
                dbError = exSql.Message;
                return false;
            }
        }

        /// <summary>
        /// Fill a datatable using this method
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public bool fillDT(string sql, ref DataTable dt, params SqlParameter[] parameters)
        {
            bool isFilled = false;
            dbError = "";
            dbErrorNumber = 0;
            DataSet ds = new DataSet();
            try
            {
                if (OpenCnn())
                {
                    SqlCommand command = new SqlCommand(sql, cnn, tran);
                    command.Parameters.AddRange(parameters);
                    SqlDataAdapter adapter1 = new SqlDataAdapter(command);
                    adapter1.Fill(ds);
                    adapter1 = null;
                    // Only the first result set is handed back; dt keeps its old value whenever
                    // the fill does not reach this line.
                    dt = ds.Tables[0];
                    isFilled = true;
                }
            }
            catch (SqlException exSql)
            {
                dbError = exSql.Message;
                isFilled = false;
            }

            return isFilled;
        }

        /// <summary>
        /// Unlike fillDT, this fills the caller's own DataTable and keeps its existing rows and
        /// columns, so repeated calls add the rows of each query to one table. dt must already
        /// exist.
        /// </summary>
        public bool fillDT_ForMultipleTables(string sql, ref DataTable dt)
        {
            bool isFilled = false;
            dbError = "";
            dbErrorNumber = 0;

            try
            {
                if (OpenCnn())
                {
                    SqlCommand command = new SqlCommand(sql, cnn, tran);
                    SqlDataAdapter adapter1 = new SqlDataAdapter(command);
                    // Fill(DataTable) loads only the first result set of the batch into dt.
                    adapter1.Fill(dt);
                    adapter1 = null;
                    isFilled = true;
                }
            }
            catch (SqlException exSql)
            {
                dbError = exSql.Message;
                isFilled = false;
            }

            return isFilled;
        }

        public bool fillList(string sql, System.Windows.Forms.ListBox lst)
        {
            dbError = "";
            dbErrorNumber = 0;
            bool isFilled = false;
            try
            {
                OpenCnn();
                // The list is cleared before the query runs, so a failed query leaves it empty.
                // The query runs in any open transaction, and the connection is closed
                // afterwards only when none is open.
                lst.Items.Clear();
                using (SqlCommand cmd = new SqlCommand(sql, cnn, tran))
                {
                    SqlDataReader drd = cmd.ExecuteReader();
                    if (drd.HasRows)
                    {
                        while (drd.Read())
                        {
                            // Each row adds the text of its first column; a NULL value becomes an
                            // empty string.
                            lst.Items.Add(drd[0].ToString());
                        }
                        lst.SelectedItem = 0;
                        isFilled = true;
                    }
                    else
                        isFilled = true;
                    drd.Close();
                }
            }
            catch (SqlException exSql)
            {
                dbError = exSql.Message;
                isFilled = false;
            }
            finally
            {
                // CloseCnn rolls back any pending transaction, so it is left to the caller's
                // commit or rollback.
                if (tran == null) CloseCnn();
            }
            return isFilled;
        }

        /// <summary>
        /// The caller's list is cleared and refilled, so it must not be null. An empty result still
        /// counts as filled.
        /// </summary>
        public bool fillList(string sql, ref System.Collections.Generic.List<string> lst)
        {
            dbError = "";
            dbErrorNumber = 0;
            bool isFilled = false;
            try
            {
                OpenCnn();
                lst.Clear();
                using (SqlCommand cmd = new SqlCommand(sql, cnn, tran))
                {
                    SqlDataReader drd = cmd.ExecuteReader();
                    if (drd.HasRows)
                    {
                        while (drd.Read())
                        {
                            lst.Add(drd[0].ToString());
                        }
                        isFilled = true;
                    }
                    else
                        isFilled = true;
                    drd.Close();
                }
            }
            catch (SqlException exSql)
            {
                dbError = exSql.Message;
                isFilled = false;
            }
            finally
            {
                if (tran == null) CloseCnn();
            }
            return isFilled;
        }

        public bool fillList(string sql, ref System.Collections.Generic.List<ListBoxVal> lst)
        {
            dbError = "";
            dbErrorNumber = 0;
            bool isFilled = false;
            // The caller's list is replaced by a new one, so a null list may be passed. The query
            // must return columns named name and id.
            lst = new System.Collections.Generic.List<ListBoxVal>();
            try
            {
                OpenCnn();
                lst.Clear();
                using (SqlCommand cmd = new SqlCommand(sql, cnn, tran))
                {
                    SqlDataReader drd = cmd.ExecuteReader();
                    if (drd.HasRows)
                    {
                        while (drd.Read())
                        {
                            lst.Add(new ListBoxVal(CF.stringOf(drd["name"]), CF.intOf(drd["id"])));
                        }
                        isFilled = true;
                    }
                    else
                        isFilled = true;
                    drd.Close();
                }
            }
            catch (SqlException exSql)
            {
                dbError = exSql.Message;
                isFilled = false;
            }
            finally
            {
                if (tran == null) CloseCnn();
            }
            return isFilled;
        }

        /// <summary>
        /// Each first-column value is converted to Int64. A NULL makes Convert.ToInt64 throw
        /// InvalidCastException, which escapes because only SqlException is caught.
        /// </summary>
        public bool fillList(string sql, ref System.Collections.Generic.List<long> lst)
        {
            dbError = "";
            dbErrorNumber = 0;
            bool isFilled = false;
            try
            {
                OpenCnn();
                lst.Clear();
                using (SqlCommand cmd = new SqlCommand(sql, cnn, tran))
                {
                    SqlDataReader drd = cmd.ExecuteReader();
                    if (drd.HasRows)
                    {
                        while (drd.Read())
                        {
                            lst.Add(Convert.ToInt64(drd[0]));
                        }
                        isFilled = true;
                    }
                    else
                        isFilled = true;
                    drd.Close();
                }
            }
            catch (SqlException exSql)
            {
                dbError = exSql.Message;
                isFilled = false;
            }
            finally
            {
                if (tran == null) CloseCnn();
            }
            return isFilled;
        }

        /// <summary>
        /// Keys are the text of the first column. Each value is an array the size of the row, with
        /// column i stored at index i and index 0 left null. Example: SELECT code, name, price
        /// gives dic["A1"] = {null, name, price}.
        /// </summary>
        public bool fillDictionary(string sql, ref System.Collections.Generic.Dictionary<string, object[]> dic)
        {
            dbError = "";
            dbErrorNumber = 0;
            bool isFilled = false;
            try
            {
                OpenCnn();
                // The caller's dictionary is cleared, not replaced, so it must already exist.
                // Unlike the fillList overloads, these dictionary fills never close the connection
                // afterwards.
                dic.Clear();
                SqlDataReader drd;
                using (SqlCommand cmd = new SqlCommand(sql, cnn, tran))
                {
                    drd = cmd.ExecuteReader();
                    if (drd.HasRows)
                    {
                        while (drd.Read())
                        {
                            // A repeated key makes Add throw ArgumentException, which is not
                            // caught here, so the first column must be unique in the result.
                            dic.Add(drd[0].ToString(), new object[drd.FieldCount]);
                            for (int i = 1; i < drd.FieldCount; i++)
                            {
                                dic[drd[0].ToString()].SetValue(drd[i], i);
                            }
                        }
                    }
                    isFilled = true;
                    drd.Close();
                }
                return isFilled;
            }
            catch (SqlException exSql)
            {
                dbError = exSql.Message;
                return false;
            }
        }

        public bool fillDictionary(string sql, ref System.Collections.Generic.Dictionary<int, string> dic)
        {
            dbError = "";
            dbErrorNumber = 0;
            bool isFilled = false;
            try
            {
                OpenCnn();
                // The caller's dictionary is replaced. The first column becomes the integer key
                // and the text of the second becomes the value.
                dic = new System.Collections.Generic.Dictionary<int, string>();
                dic.Clear();
                SqlDataReader drd;
                using (SqlCommand cmd = new SqlCommand(sql, cnn, tran))
                {
                    drd = cmd.ExecuteReader();
                    if (drd.HasRows)
                    {
                        while (drd.Read())
                        {
                            dic.Add(CF.intOf(drd[0]), drd[1].ToString());
                        }
                    }
                    isFilled = true;
                    drd.Close();
                }
                return isFilled;
            }
            catch (SqlException exSql)
            {
                dbError = exSql.Message;
                return false;
            }
        }

        /// <summary>
        /// The first column is the key and the second is the value, both as text. The caller's
        /// dictionary is cleared in place, so it must not be null.
        /// </summary>
        public bool fillDictionary(string sql, ref System.Collections.Generic.Dictionary<string, string> dic)
        {
            dbError = "";
            dbErrorNumber = 0;
            bool isFilled = false;
            try
            {
                OpenCnn();
                dic.Clear();
                SqlDataReader drd;
                using (SqlCommand cmd = new SqlCommand(sql, cnn, tran))
                {
                    drd = cmd.ExecuteReader();
                    if (drd.HasRows)
                    {
                        while (drd.Read())
                        {
                            dic.Add(drd[0].ToString(), drd[1].ToString());
                        }
                    }
                    isFilled = true;
                    drd.Close();
                }
                return isFilled;
            }
            catch (SqlException exSql)
            {
                dbError = exSql.Message;
                return false;
            }
        }
        #endregion Fill Data
        #endregion        

        #region Data Layer
        /// <summary>
        /// Disposing rolls back any transaction that was not committed and closes the connection.
        /// </summary>
        public void Dispose()
        {
            CloseCnn();
        }
        #endregion Data Layer
    }
}
