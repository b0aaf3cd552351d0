/*
 * Data access for a service-centre application: question and answer lookups, material and invoice
 * reads, the company record, number-series settings and the status changes of jobs in JobRegister.
 * Most methods build their SQL as text, open their own DataLayer on DBConnStr and dispose it
 * before returning. The job status setters share one pattern: adjust ContractServices through a
 * setContractCompleted overload, update JobRegister, and in several cases append a JobStatusTrack
 * row. setContractCompleted runs on the caller's DataLayer, while TechScheduleAmtCal and
 * updateAllocationVisit open their own. The company readers fill shared AppValues fields, and
 * several writers stamp AppValues.LoginId or AppValues.BranchID into rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CF = ServiceCentre.CF;

namespace ServiceCentre
{
    partial class BusinessLayer: IDisposable
    {
        #region "Questions"
        /// <summary>
        /// The LEFT JOIN keeps the question row even when the machine has no answer, so the query
        /// yields '' in that case. Only an unknown question id or type gives no row at all. Answers
        /// are matched on mappingid equal to the machine id, with mappingtype 1.
        /// </summary>
        public string getQuestionAnswerByMachineId(long pMachineId, int pQuestionId, int pQuestionType)
        {
            DataTable dt = new DataTable();
            string qry = "";
           
            qry = "SELECT isnull(Answer,'') as [Answer] FROM Question q(nolock) "
                    + " LEFT JOIN Answer a(nolock) on q.QuestionID=a.Questionid and a.mappingid=" + pMachineId.ToString() + " AND a.mappingtype=1 "
                    + " WHERE q.QType=" + pQuestionType.ToString() + " and q.QuestionId =" + pQuestionId.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                return CF.stringOf(dl.GetScalar(qry));
            }
        }

        /// <summary>
        /// This does the same lookup as the id-based overload, but it finds the question by its
        /// exact text and does not filter on type. A text used under several types can match more
        /// than one row, and only the value GetScalar picks is returned.
        /// </summary>
        public string getQuestionAnswerByMachineId(long pMachineId, string pQuestionName)
        {
            DataTable dt = new DataTable();
            string qry = "";

            qry = "SELECT isnull(Answer,'') as [Answer] FROM Question q(nolock) "
                    + " LEFT JOIN Answer a(nolock) on q.QuestionID=a.Questionid and a.mappingid=" + pMachineId.ToString() + " AND a.mappingtype=1 "
                    + " WHERE Question ='" + CF.sqlStringOf(pQuestionName.ToString()) + "'";

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                return CF.stringOf(dl.GetScalar(qry));
            }
        }

        

        /// <summary>
        /// Returns every question of the given type, unordered, or an empty table when there are
        /// none.
        /// </summary>
        public DataTable getQuestionsByType(int pQuestionType)
        {
            DataTable dt = new DataTable();
            string qry;

            qry = "SELECT QuestionId,QType,Question,Ordering,ViewOnReport FROM Question q(nolock) "
                    + " WHERE q.QType=" + pQuestionType.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillDT(qry, ref dt);
            }

            return dt;
        }

        /// <summary>
        /// Reads the questions of QType 1 that are flagged ViewOnReport, in their Ordering
        /// sequence.
        /// </summary>
        public DataTable getMachineDetailsForReport()
        {
            DataTable dt = new DataTable();
            string qry;

            qry = "SELECT QuestionId,QType,Question,Ordering,ViewOnReport FROM Question q(nolock) "
                    + " WHERE q.QType=1 and ViewOnReport=1 Order By Ordering";

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillDT(qry, ref dt);
            }

            return dt;
        }

        /// <summary>
        /// Works like getMachineDetailsForReport, but for QType 2.
        /// </summary>
        public DataTable getJobDetailsForReport()
        {
            DataTable dt = new DataTable();
            string qry;

            qry = "SELECT QuestionId,QType,Question,Ordering,ViewOnReport FROM Question q(nolock) "
                    + " WHERE q.QType=2 and ViewOnReport=1 ORDER By Ordering";

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillDT(qry, ref dt);
            }

            return dt;
        }

        /// <summary>
        /// Reads the separate Question1 table, whose id and text columns carry the 1 suffix, so
        /// callers must use Question1Id and Question1 as column names.
        /// </summary>
        public DataTable getSWHJobDetailsForReport()
        {
            DataTable dt = new DataTable();
            string qry;

            qry = "SELECT Question1Id,QType,Question1,Ordering,ViewOnReport FROM Question1 q(nolock) "
                    + " WHERE q.QType=1 and ViewOnReport=1 ORDER By Ordering";

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillDT(qry, ref dt);
            }

            return dt;
        }

        /// <summary>
        /// Reads the Question2 table with the same filter of QType 1 and ViewOnReport, returning
        /// the Question2Id and Question2 columns.
        /// </summary>
        public DataTable getACJobDetailsForReport()
        {
            DataTable dt = new DataTable();
            string qry;

            qry = "SELECT Question2Id,QType,Question2,Ordering,ViewOnReport FROM Question2 q(nolock) "
                    + " WHERE q.QType=1 and ViewOnReport=1 ORDER By Ordering";

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillDT(qry, ref dt);
            }

            return dt;
        }

        /// <summary>
        /// Despite the parameter name, the value is matched against Description, not MatCode.
        /// Returns null both when the fill fails and when no row matches. A match returns every row
        /// that shares that description.
        /// </summary>
        public DataTable getMatName(string PartCode)
        {
            DataTable dt = new DataTable();
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                string qry = "select MatCode,Description,HSNCode,SaleRate from Materials where Description='" + CF.sqlStringOf(PartCode.ToString()) + "'";
                if(dl.fillDT(qry,ref dt) && dt.Rows.Count > 0)
                {
                    
                    return dt;
                }
            }
            return null;
        }

        /// <summary>The material of the code, as getMatName gives it by name; null when none.</summary>
        public DataTable getMatName11(string MatCode)
        {
            // Matches on MatCode and passes the value to queryTable as an SQL parameter instead of
            // splicing it into the query text.
            DataTable dt = queryTable("select MatCode,Description,HSNCode,SaleRate from Materials where MatCode=@MatCode",
                new System.Data.SqlClient.SqlParameter("@MatCode", CF.stringOf(MatCode)));
            return dt.Rows.Count > 0 ? dt : null;
        }

        /// <summary>
        /// Unlike getQuestionsByType, this reads Question2 and adds the Rate column.
        /// </summary>
        public DataTable getQuestionsByType2(int pQuestionType)
        {
            DataTable dt = new DataTable();
            string qry;

            qry = "SELECT Question2Id,QType,Question2,Rate,Ordering,ViewOnReport FROM Question2 q(nolock) "
                    + " WHERE q.QType=" + pQuestionType.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillDT(qry, ref dt);
            }

            return dt;
        }

        /// <summary>
        /// The id and the text together choose the action. An id above 0 with blank text deletes
        /// the question, and an id above 0 with text updates its text, Ordering and ViewOnReport
        /// while QType stays unchanged. An id of 0 or less with text inserts under a new id, and
        /// with blank text nothing happens. Returns true when nothing was needed or when the
        /// statement touched at least one row, so updating or deleting an id that no longer exists
        /// returns false.
        /// </summary>
        public bool updateQuestion(int pQuestionId, string pQuestion, int pQuestionType, int pOrdering, bool pViewOnReport)
        {
            string qry;
            long ID;
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                qry = "";
                if (pQuestionId > 0)
                {
                    if (pQuestion.Trim() == "")
                    {
                        qry = " DELETE FROM Question WHERE QuestionId=" + pQuestionId.ToString();
                    }
                    else
                    {
                        qry = "UPDATE Question SET Question='" + CF.sqlStringOf(pQuestion) + "'" +
                                ",Ordering=" + pOrdering.ToString() +
                                ",ViewOnReport=" + CF.getBoolValue(pViewOnReport) +
                                " WHERE QuestionId=" + pQuestionId.ToString();
                    }

                }
                else
                {
                    if (pQuestion.Trim() != "")
                    {
                        // The new id comes from getUniqueID on the same DataLayer before the
                        // insert. pQuestionType is used only on this path, and Suffix is stored
                        // empty.
                        ID = dl.getUniqueID("Question");

                        qry = " INSERT INTO Question (QuestionId,QType,Question,Suffix,Ordering,ViewOnReport) "
                                + "Values(" + ID.ToString() + "," + pQuestionType.ToString() + ",'" + CF.sqlStringOf(pQuestion) + "','',"
                                + pOrdering.ToString() + "," + CF.getBoolValue(pViewOnReport) + ")";

                    }
                }

                // An empty qry means the blank-text, new-question case, which counts as success.
                if (qry == "")
                {
                    return true;
                }

                if (dl.Execute(qry) > 0)
                {
                    return true;
                }
                return false;
            }
        }

        #endregion

        #region "Invoice"

          /// <summary>
          /// Sums Amount over all invoice rows that share the id. isnull turns the no-row case into
          /// 0, so an unknown invoice gives 0.
          /// </summary>
          public float getInvoiceAmount(long InvoiceID)
          {
              float Amount=0;
              DataTable dtInvoice = new DataTable();

            string qry = "SELECT isnull(sum(Amount),0) as [Amount] FROM invoice (NOLOCK) "
                       + " WHERE InvoiceId=" + InvoiceID.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillDT(qry, ref dtInvoice);
                if (dtInvoice != null && dtInvoice.Rows.Count > 0)
                {
                    Amount = CF.CurrencyValue(dtInvoice.Rows[0]["Amount"]);
                }
            }

            return Amount;
          }
        #endregion

        #region "Company"
        /// <summary>
        /// Loads company ID 1 through getCompanyData, which creates a blank row if none exists, and
        /// caches the name and an HTML address block in AppValues. The block is Address and City
        /// joined by a space, then "&lt;br&gt;Phones : ..." and "&lt;br&gt;Email : ..." only when
        /// those values are non-empty. It ends with "&lt;br&gt;" and web, which is appended even
        /// when blank.
        /// </summary>
        public DataRow getCompany()
        {
            DataRow row;
            row = getCompanyData(1);
            if (row != null)
            {
                AppValues.CompanyName = CF.stringOf(row["Company"]);
                AppValues.htmlCompanyAddress = CF.stringOf(row["Address"]);
                AppValues.htmlCompanyAddress = AppValues.htmlCompanyAddress + " " + CF.stringOf(row["City"]);

                // mobilenos holds the phone text first and is then reused for the email text.
                string mobilenos = "";
                mobilenos = CF.stringOf(row["Phones"]);
                if (mobilenos != "")
                {
                    AppValues.htmlCompanyAddress = AppValues.htmlCompanyAddress + "<br>Phones : " + mobilenos;
                }
                mobilenos = CF.stringOf(row["email"]);
                if (mobilenos != "")
                {
                    AppValues.htmlCompanyAddress = AppValues.htmlCompanyAddress + "<br>Email : " + mobilenos;
                }
                AppValues.htmlCompanyAddress = AppValues.htmlCompanyAddress + "<br>" + CF.stringOf(row["web"]);

            }

            return row;
        }

        /// <summary>
        /// When AppValues.RestrictBranch is true, the lookup is limited to the current branch. If
        /// no row is found, a row with this ID, empty text fields and the current BranchID is
        /// inserted and the same query is run again. null is returned only when that second read
        /// still finds nothing.
        /// </summary>
        public DataRow getCompanyData(int pID)
        {
            DataTable dt = new DataTable();
            DataRow row = null;
            string qry = "SELECT * FROM Company (NOLOCK) WHERE ID= " + pID.ToString();

            if (AppValues.RestrictBranch == true)
            {
                qry = qry + " AND BranchId=" + AppValues.BranchID.ToString();
            }

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.fillDT(qry, ref dt);
                if (dt.Rows.Count <= 0)
                {
                    string qryInsert = "INSERT INTO Company(ID,Company,Address,Area,City,Zone,Phones,email,web,BranchId) VALUES(" + pID.ToString() + ",'','','','','','','','',"+AppValues.BranchID.ToString()+")";
                    dl.Execute(qryInsert);
                    dl.fillDT(qry, ref dt);
                }
                if (dt.Rows.Count > 0)
                {
                    row = dt.Rows[0];
                }
            }

            return row;

        }

        /// <summary>
        /// Writes the number-series grid back row by row, matching each row on its module cell. PId
        /// 1 targets NumberSettings, PId 2 targets NumberSettingsCtwo and also filters on CID, and
        /// any other PId writes nothing. Every matched series has currentNumber set to 0.
        /// </summary>
        public void UpdateNumberGen(int PId, ref DataGridView dgvSettings)
        {
            string qry = "";


            if (PId == 1)
            {
                using (BusinessLayer bl = new BusinessLayer())
                {
                    foreach (DataGridViewRow row in dgvSettings.Rows)
                    {
                        qry = "Update NumberSettings SET ";
                        qry = qry + " prefix='" + CF.sqlStringOf(row.Cells["prefix"].Value) + "'";
                        qry = qry + ",startfrom=" + CF.longOf(row.Cells["startfrom"].Value);
                        qry = qry + ",suffix='" + CF.sqlStringOf(row.Cells["suffix"].Value) + "'";
                        qry = qry + ",prefill=" + CF.getBoolValue(row.Cells["prefillzero"].Value);
                        qry = qry + ",example='" + CF.sqlStringOf(row.Cells["example"].Value) + "'";
                        qry = qry + ",currentNumber=0";
                        qry = qry + " WHERE Module='" + CF.sqlStringOf(row.Cells["module"].Value) + "'";
                        // The trailing SELECT 1 makes the batch run through fillDataTable return a
                        // result set as well as perform the update.
                        qry = qry + @"
                            SELECT 1";

                        bl.fillDataTable(qry);

                    }
                }

            }
            else if (PId == 2)
            {
                using (BusinessLayer bl = new BusinessLayer())
                {
                    foreach (DataGridViewRow row in dgvSettings.Rows)
                    {
                        qry = "Update NumberSettingsCtwo SET ";
                        qry = qry + " prefix='" + CF.sqlStringOf(row.Cells["prefix"].Value) + "'";
                        qry = qry + ",startfrom=" + CF.longOf(row.Cells["startfrom"].Value);
                        qry = qry + ",suffix='" + CF.sqlStringOf(row.Cells["suffix"].Value) + "'";
                        qry = qry + ",prefill=" + CF.getBoolValue(row.Cells["prefillzero"].Value);
                        qry = qry + ",example='" + CF.sqlStringOf(row.Cells["example"].Value) + "'";
                        qry = qry + ",currentNumber=0";
                        qry = qry + " WHERE Module='" + CF.sqlStringOf(row.Cells["module"].Value) + "'";
                        // CID is compared as a quoted string, and on this path its value is always
                        // '2'.
                        qry = qry + " And CID='" + PId.ToString() + "'";
                        qry = qry + " SELECT 1";

                        bl.fillDataTable(qry);

                    }
                }
            }

        }

        /// <summary>
        /// Replaces the company row wholesale. The column alter runs first on every call, then the
        /// row with this ID is deleted and reinserted with the given values, the current BranchID,
        /// and empty Area and Zone. pTaxInfo4 is stored in GSTINNo. Because the delete matches on
        /// ID only, a row with that ID is replaced whatever its branch.
        /// </summary>
        public void updateCompany(int pID, string Company, string Address, string city, string phone, string email, string web, string pTaxInfo1, string pTaxInfo2, string pTaxInfo3,string pTaxInfo4, string pProfile)
        {
            DataTable dt = new DataTable();
            string qryDelete = "DELETE FROM Company WHERE ID=" + pID.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {

                dl.Execute("alter table company alter column company varchar(100)");

                dl.Execute(qryDelete);

                string qryInsert = "INSERT INTO Company(Id,Company,Address,Area,City,Zone,Phones,email,web,Profile,BranchId,TaxInfo1,TaxInfo2,TaxInfo3,GSTINNo) VALUES(" +
                    pID.ToString() + ",'" + CF.sqlStringOf(Company) + "','" + CF.sqlStringOf(Address) + "','',"+
                    "'" + CF.sqlStringOf(city) + "','','" + CF.sqlStringOf(phone) + "','" + CF.sqlStringOf(email) +
                    "','" + CF.sqlStringOf(web) + "','" + CF.sqlStringOf(pProfile) + "',"+AppValues.BranchID.ToString()+
                    ",'" + CF.sqlStringOf(pTaxInfo1) + "','" + CF.sqlStringOf(pTaxInfo2) + "','" + CF.sqlStringOf(pTaxInfo3) + "','" + CF.sqlStringOf(pTaxInfo4) + "')";

                dl.Execute(qryInsert);

            }

        }
        #endregion

        #region "Job Status Update"
        /// <summary>
        /// A bulk pass with no job id. Every job with status 11 whose latest visit, the highest
        /// VisitId in JobAllocation for that job, has a target date already past is moved to status
        /// 12. Returns the number of jobs updated and writes no JobStatusTrack rows.
        /// </summary>
        public int setJobInProgress()
        {
            int lRes;
            lRes = 0;

            string qry = "";

            qry = " UPDATE JobRegister SET jobstatus=12,updated=getdate(),updatedby=" + AppValues.LoginId + " WHERE JobId IN ( SELECT jr.JobId FROM JobRegister jr(nolock) " +
                "  INNER JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and" +
              " VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) " +
              "  WHERE jr.jobstatus in(11) and ja.targetdate<getdate() " +
              " )";

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                lRes = dl.Execute(qry);

            }

            return lRes;
        }

        /// <summary>
        /// First clears ContractServices completion for the job through the three-argument
        /// overload, since null binds to its DateTime? parameter. Then it updates the job row and
        /// logs status 12 in JobStatusTrack. updated is stored as StatusDate formatted by
        /// CF.stringOfDateTime.
        /// </summary>
        public int setJobInProgress(long JobId, DateTime? StatusDate, string subStatus)
        {
            int lRes;
            lRes = 0;

            string qry = "";

            qry = " UPDATE JobRegister SET jobstatus=12,updated='" + CF.stringOfDateTime(StatusDate) + "',SubStatus='" + CF.sqlStringOf(subStatus) + "',updatedby=" + AppValues.LoginId + " WHERE JobId =" + JobId.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                setContractCompleted(JobId, null, dl);
                lRes = dl.Execute(qry);
                dl.Execute("INSERT INTO JobStatusTrack (JobId,StatusId) VALUES(" + JobId + ",12)");
            }

            return lRes;
        }

        /// <summary>
        /// Reopening clears completed, completedby and the contract completion date, then logs
        /// status 2. After that, updateAllocationVisit increments the visit on the job's latest
        /// allocation, running after the using block on its own connection.
        /// </summary>
        public int setJobReOpen(long JobId, DateTime? StatusDate, string subStatus)
        {
            int lRes;
            lRes = 0;
            string qry = "";
            qry = " UPDATE JobRegister SET jobstatus=2,completed=null,completedby=null,updated='" + CF.stringOfDateTime(StatusDate) + "',SubStatus='" + CF.sqlStringOf(subStatus) + "',updatedby=" + AppValues.LoginId + "  WHERE JobId =" + JobId.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                setContractCompleted(JobId, null, dl);
                lRes = dl.Execute(qry);
                dl.Execute("INSERT INTO JobStatusTrack (JobId,StatusId) VALUES(" + JobId + ",2)");
            }
            
            updateAllocationVisit(JobId);
            return lRes;
        }

        
        /// <summary>
        /// Increments VisitId on the job's newest allocation only, the one with the highest
        /// AllocationId. A job with no allocation is left unchanged.
        /// </summary>
        public void updateAllocationVisit(long pJobid)
        {
            string qryAlloc = "UPDATE JobAllocation SET VisitId=VisitId+1 WHERE AllocationId in (Select top 1 AllocationId from JobAllocation (NOLOCK) where JobId=" + pJobid.ToString() + " Order by AllocationId Desc)";
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.Execute(qryAlloc);
            }
        }
        

        /// <summary>
        /// Same steps as setJobInProgress(JobId, ...), but writes and logs status 1.
        /// </summary>
        public int setJobOpen(long JobId,DateTime? StatusDate,string subStatus)
        {
            int lRes;
            lRes = 0;

            string qry = "";


            qry = " UPDATE JobRegister SET jobstatus=1,updated='"+CF.stringOfDateTime(StatusDate)+"',SubStatus='"+CF.sqlStringOf(subStatus)+"',updatedby=" + AppValues.LoginId + "  WHERE JobId =" + JobId.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                setContractCompleted(JobId, null, dl);
                lRes = dl.Execute(qry);
                dl.Execute("INSERT INTO JobStatusTrack (JobId,StatusId) VALUES(" + JobId + ",1)");
            }

            return lRes;
        }

        /// <summary>
        /// Looks up the job's contract first. With a contract id above 0, the four-argument
        /// setContractCompleted also records the technician and computes their amount; otherwise
        /// only the completion date is set. A null StatusDate makes the contract completion date
        /// the current time. Both branches then write status 31 with Completed and CompletedBy and
        /// log it.
        /// </summary>
        public int setJobCompleted(long JobId, DateTime? StatusDate, string subStatus)
        {
            int lRes;
            lRes = 0;

            long contractId = 0;
            string qry = "";


            qry = " UPDATE JobRegister SET jobstatus=31,updated='" + CF.stringOfDateTime(StatusDate) + "',SubStatus='" + CF.sqlStringOf(subStatus) + "',updatedby=" + AppValues.LoginId + ",Completed='" + CF.stringOfDateTime(StatusDate) + "',CompletedBy=" + AppValues.LoginId + "  WHERE JobId =" + JobId.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                System.Data.DataRow rowContract = getContractbyJobId(JobId);
                if (rowContract != null)
                {
                    contractId = CF.longOf(rowContract["ContractId"]);
                }
                if (contractId > 0)
                {
                    setContractCompleted(JobId, contractId, StatusDate ?? DateTime.Now, dl);
                    lRes = dl.Execute(qry);
                    dl.Execute("INSERT INTO JobStatusTrack (JobId,StatusId) VALUES(" + JobId + ",31)");

                }
                else
                {
                    setContractCompleted(JobId, StatusDate ?? DateTime.Now, dl);
                    lRes = dl.Execute(qry);
                    dl.Execute("INSERT INTO JobStatusTrack (JobId,StatusId) VALUES(" + JobId + ",31)");
                }
            }

            return lRes;
        }

        /// <summary>
        /// With no date, this only clears CompletionDate. Otherwise it resolves the technician
        /// through GetTechnicianByJobId. With a contract, CompletionDate and TechnicianCode are
        /// written before TechScheduleAmtCal runs, which looks up the schedule row by contract,
        /// technician and job and reads its completion date. The same update is repeated
        /// afterwards, and its row count is returned. Without a contract, only CompletionDate is
        /// written.
        /// </summary>
        private int setContractCompleted(long JobId, long ContractId, DateTime? CompletedDate ,DataLayer dl)
        {
            if (!CompletedDate.HasValue)
            {

                return dl.Execute("UPDATE ContractServices set CompletionDate=null WHERE JobId=" + JobId.ToString());
            }

            long TechID = CF.longOf(GetTechnicianByJobId(JobId));

            if (ContractId > 0)
            {

                dl.Execute("UPDATE ContractServices set CompletionDate='" + CF.stringOfDateTime(CompletedDate) + "',TechnicianCode = "+TechID.ToString()+ " WHERE JobId=" + JobId.ToString());
                TechScheduleAmtCal(ContractId, JobId, TechID);
                return dl.Execute("UPDATE ContractServices set CompletionDate='" + CF.stringOfDateTime(CompletedDate) + "',TechnicianCode = " + TechID.ToString() + " WHERE JobId=" + JobId.ToString());
            }
            else
            {
                return dl.Execute("UPDATE ContractServices set CompletionDate='" + CF.stringOfDateTime(CompletedDate) + "'" +
                    "WHERE JobId=" + JobId.ToString());
            }
        

        }     
        
        /// <summary>
        /// Sets ContractServices.TechAmount from the contract's Amount and the gap in whole days
        /// between the schedule row's conScheduleDate and Completiondate. A gap of 0 or 1 day gives
        /// Amount * 0.50 / 100, a gap of 2 to 15 days gives Amount * 0.30 / 100, and a gap over 15
        /// days or a completion before the schedule gives 0. For example, Amount 1000 completed one
        /// day late gives 1000 * 0.50 / 100 = 5. When a branch writes, the method returns Execute's
        /// row count as a float; techAmount itself is returned only when the contract row is null.
        /// </summary>
        public float TechScheduleAmtCal(long contractId, long JobId,long TechnicianId)
        {
            float techAmount = 0;
           
            DataRow rowContracts= getContract(contractId);
            DataRow rowConSchedule = getConScheduleRowByContract(contractId,TechnicianId,JobId);
            DateTime scheduleDate = CF.dateTimeOf(rowConSchedule["conScheduleDate"]);
            DateTime completionDate = CF.dateTimeOf(rowConSchedule["Completiondate"]);
                         

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                if (rowContracts != null)
                {
                    if (completionDate > scheduleDate)
                    {
                        TimeSpan t = completionDate - scheduleDate;
                        // TimeSpan.Days truncates, so a gap of 1 day 23 hours counts as 1, and a
                        // gap under a day counts as 0.
                        double diffDays = t.Days;
                        if (diffDays == 0 || diffDays == 1)
                        {
                            double dayPercentage = 0.50;

                            double schAmt = CF.CurrencyValue(rowContracts["Amount"]);
                            double amt = 0;
                            if (schAmt > 0 && dayPercentage > 0)
                            {
                                amt = (schAmt * dayPercentage) / 100;
                            }
                            techAmount = CF.CurrencyValue(amt);
                            string qry = "";
                            qry = "UPDATE ContractServices set TechAmount = "+techAmount.ToString()+" WHERE JobId=" + JobId.ToString() +" And TechnicianCode = "+TechnicianId.ToString()+" And ContractId = "+contractId.ToString()+"";
                            return dl.Execute(qry);
                        
                        }
                        else if (diffDays > 1 && diffDays <= 15)
                        {
                            double dayPercentage =0.30;

                            float schAmt = CF.CurrencyValue(rowContracts["Amount"]);
                            double amt = 0;
                            if (schAmt > 0 && dayPercentage > 0)
                            {
                                amt = ((double)schAmt * dayPercentage) / 100;
                            }
                            techAmount = CF.CurrencyValue(amt);
                            string qry = "";
                            qry = "UPDATE ContractServices set TechAmount = " + techAmount.ToString() + " WHERE JobId=" + JobId.ToString() + " And TechnicianCode = " + TechnicianId.ToString() + " And ContractId = " + contractId.ToString() + "";
                            return dl.Execute(qry);

                        }
                        else if (diffDays > 15)
                        {
                            techAmount = CF.CurrencyValue("0.00");
                            string qry = "";
                            qry = "UPDATE ContractServices set TechAmount = " + techAmount.ToString() + " WHERE JobId=" + JobId.ToString() + " And TechnicianCode = " + TechnicianId.ToString() + " And ContractId = " + contractId.ToString() + "";
                            return dl.Execute(qry);
                        }
                    
                    }
                    else if (completionDate == scheduleDate)
                    {
                        // Equal dates give a span of 0, so the inner test always passes and the
                        // 0.50 rate applies.
                        TimeSpan t = completionDate - scheduleDate;
                        double diffDays = t.Days;
                        if (diffDays == 0 || diffDays == 1)
                        {

                            double dayPercentage = 0.50;

                            double schAmt = CF.CurrencyValue(rowContracts["Amount"]);
                            double amt = 0;
                            if (schAmt > 0 && dayPercentage > 0)
                            {
                                amt = (schAmt * dayPercentage) / 100;
                            }
                            techAmount = CF.CurrencyValue(amt);
                            string qry = "";
                            qry = "UPDATE ContractServices set TechAmount = " + techAmount.ToString() + " WHERE JobId=" + JobId.ToString() + " And TechnicianCode = " + TechnicianId.ToString() + " And ContractId = " + contractId.ToString() + "";
                            return dl.Execute(qry);
                        }

                    }
                    else
                    {
                        // This branch is reached when completion is earlier than the schedule
                        // date.
                        techAmount = CF.CurrencyValue("0.00");
                        string qry = "";
                        qry = "UPDATE ContractServices set TechAmount = " + techAmount.ToString() + " WHERE JobId=" + JobId.ToString() + " And TechnicianCode = " + TechnicianId.ToString() + " And ContractId = " + contractId.ToString() + "";
                        return dl.Execute(qry);
                    }

                }
                
            }
            return techAmount;
        }

        /// <summary>
        /// Sets or clears only CompletionDate on every ContractServices row of the job. No
        /// technician or amount is touched.
        /// </summary>
        private int setContractCompleted(long JobId, DateTime? CompletedDate, DataLayer dl)
        {
            if (!CompletedDate.HasValue)
            {

                return dl.Execute("UPDATE ContractServices set CompletionDate=null WHERE JobId=" + JobId.ToString());
            }
            else
            {
                return dl.Execute("UPDATE ContractServices set CompletionDate='" + CF.stringOfDateTime(CompletedDate) + "' WHERE JobId=" + JobId.ToString());
            }

        }


        /// <summary>
        /// Uses the same contract handling as setJobCompleted, then writes status 99 and Completed
        /// but not CompletedBy. It adds no JobStatusTrack row.
        /// </summary>
        public int setJobClosed(long JobId, DateTime? StatusDate, string subStatus)
        {
            int lRes;
            lRes = 0;

            string qry = "";
            long contractId=0;


            qry = " UPDATE JobRegister SET jobstatus=99,updated='" + CF.stringOfDateTime(StatusDate) + "',Completed='" + CF.stringOfDateTime(StatusDate) + "',SubStatus='" + CF.sqlStringOf(subStatus) + "',updatedby=" + AppValues.LoginId + "  WHERE JobId =" + JobId.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                System.Data.DataRow rowContract = getContractbyJobId(JobId);
                if (rowContract != null)
                {
                    contractId = CF.longOf(rowContract["ContractId"]);
                }
                if (contractId > 0)
                {
                    setContractCompleted(JobId, contractId, StatusDate ?? DateTime.Now, dl);
                    lRes = dl.Execute(qry);
                }
                else
                {
                    setContractCompleted(JobId, StatusDate ?? DateTime.Now, dl);
                    lRes = dl.Execute(qry);
                }
            }

            return lRes;
        }

        /// <summary>
        /// Cancelling stamps the contract completion date with the current time whatever StatusDate
        /// is, then writes status 98. It adds no JobStatusTrack row.
        /// </summary>
        public int setJobCancelled(long JobId, DateTime? StatusDate, string subStatus)
        {
            int lRes;
            lRes = 0;

            string qry = "";


            qry = " UPDATE JobRegister SET jobstatus=98,updated='" + CF.stringOfDateTime(StatusDate) + "',SubStatus='" + CF.sqlStringOf(subStatus) + "',updatedby=" + AppValues.LoginId + "  WHERE JobId =" + JobId.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                setContractCompleted(JobId, DateTime.Now, dl);
                lRes = dl.Execute(qry);
            }

            return lRes;
        }

        #endregion

        #region "API Helper"
        /// <summary>
        /// True when any job with status below 90 has either the given job id or the given machine
        /// id, so a different open job on the same machine also counts.
        /// </summary>
        public bool isJobInProgress(long pMachineId, long pJobId)
        {
            string qry = "";

            qry = "select 1 FROM JobRegister WHERE jobstatus<90 AND (JobId =" + pJobId.ToString() + " OR MachineId=" + pMachineId.ToString() + ")";

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                if (dl.Exists(qry))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// True only when the customer row exists and its CustomerNo is not null. An empty
        /// CustomerNo still counts as present.
        /// </summary>
        public bool isCustomerNo(long pCustCode)
        {
            string qry = "";
            qry = "select 1 from customer where custcode= " + pCustCode.ToString () + " and CustomerNo   is not null";
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                if (dl.Exists(qry))
                {
                    return true;
                }

                return false;
            }
        }

        #endregion

        #region "Excel Data Import"

        /// <summary>
        /// Import variant of setJobReOpen. It sets status 2, clears the completion fields, logs the
        /// status and increments the visit, but leaves updated and SubStatus unchanged.
        /// </summary>
        public int setExcelJobReOpen(long JobId)
        {
            int lRes;
            lRes = 0;

            string qry = "";
            qry = " UPDATE JobRegister SET jobstatus=2,completed=null,completedby=null,updatedby=" + AppValues.LoginId + "  WHERE JobId =" + JobId.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                setContractCompleted(JobId, null, dl);
                lRes = dl.Execute(qry);
                dl.Execute("INSERT INTO JobStatusTrack (JobId,StatusId) VALUES(" + JobId + ",2)");
            }

            
            updateAllocationVisit(JobId);
            
            return lRes;
        }
        #endregion
    }


}
