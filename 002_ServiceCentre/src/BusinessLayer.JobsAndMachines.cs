/*
 * Reads and writes service jobs, their technician allocations, and machines with their question
 * answers. Every method opens its own DataLayer on DBConnStr inside a using block, so the
 * connection is disposed before the method returns. Each write begins a transaction on that
 * DataLayer, then commits or rolls back according to the affected-row counts that Execute returns.
 * UpdateJob, UpdateAllocations and the machine saves stamp their rows with the database server's
 * clock and hand that stamp back in ResultData. The allocation and machine updates match on the
 * stamp the caller passes back, so a row saved by someone else in between yields
 * CHANGEDBYOTHERUSER. UpdateMasterMachine delegates to UpdateMachines, and UpdateAllocations
 * raises the job's status in JobRegister within the allocation's own transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace ServiceCentre
{
    partial class BusinessLayer : IDisposable
    {
        #region Job Admin

        /// <summary>
        /// Returns the first row for the contract's job, or null. The inner joins to JobStatus and
        /// JobType drop a job whose status or type has no match. The left join to JobAllocation can
        /// give one row per allocation, and only the first is kept. Technicians comes from
        /// dbo.fnGetTechnicians for that allocation. CompletedOn is the newest JobStatusTrack time
        /// for StatusId 31, and is null when the job has none.
        /// </summary>
        public DataRow getJobDetailByContract(long pcontract)
        {
            DataRow dr = null;
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                // The correlated subquery limits the JobStatusTrack join to the entries stamped at
                // the job's latest StatusId 31 time, so older entries for that status add no rows.
                string strSql = @"SELECT jr.*,jt.JobType as [JobTypeName], js.description as [JobStatusName],dbo.fnGetTechnicians(ja.AllocationId) as [Technicians] 
                    , jst.updated as [CompletedOn]
                    FROM JobRegister jr(NOLOCK)  INNER JOIN JobStatus js(Nolock) ON js.jobstatusid=jr.jobstatus  INNER JOIN JobType jt(NOLOCK) ON jt.JobTypeId=jr.JobType LEFT JOIN JobAllocation ja(Nolock) on ja.JobId=jr.JobId LEFT JOIN JobStatusTrack jst (NOLOCK) on jst.JobId=jr.JobId and jst.statusid=31 and jst.updated = (select max(updated) from JobStatusTrack jst2(nolock) where jst2.jobid=jr.jobid and jst2.statusid=31)  WHERE jr.ContractId =" + pcontract.ToString();
                DataTable dt = new DataTable();
                // A failed fillDT leaves dr null, exactly as an empty result does, so the caller
                // sees the same null in both cases.
                if (dl.fillDT(strSql, ref dt))
                {
                    if (dt.Rows.Count > 0)
                    {
                        dr = dt.Rows[0];
                    }
                }
            }
            return dr;
        }

        /// <summary>The job with the names of its type and status; null when there is none.</summary>
        public DataRow getJobDetail(long pJobId)
        {
            // The left joins keep the job even when its type or status has no match, with
            // JobTypeName or JobStatusName null; getJobDetailByContract drops such a job instead.
            return queryRow("SELECT jr.*,jt.JobType as [JobTypeName],js.description as [JobStatusName] FROM JobRegister jr(NOLOCK) "
                + "LEFT JOIN JobType jt(NOLOCK) ON jt.JobTypeId=jr.JobType LEFT JOIN JobStatus js(NOLOCK) ON js.jobstatusid=jr.jobstatus "
                + "WHERE jr.JobId=@JobId", new SqlParameter("@JobId", pJobId));
        }

        /// <summary>The job's report number (JobRegister.desc2, printed as "Report No."); "" when none.</summary>
        public string getJobReportNumber(long pJobId)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                // The stored text comes back trimmed, so leading or trailing spaces saved with the
                // number are not returned.
                return CF.stringOf(dl.GetScalar("SELECT desc2 FROM JobRegister (NOLOCK) WHERE JobId=@JobId", new SqlParameter("@JobId", pJobId))).Trim();
            }
        }

        /// <summary>
        /// Sets only the report number. Returns true when at least one JobRegister row changed, so
        /// an unknown JobId gives false. The value passes through CF.stringOf before it is bound.
        /// </summary>
        public bool UpdateJobReportNumber(long pJobId, string pReportNumber)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                return dl.Execute("UPDATE JobRegister SET desc2=@ReportNumber WHERE JobId=@JobId",
                    new SqlParameter("@ReportNumber", CF.stringOf(pReportNumber)), new SqlParameter("@JobId", pJobId)) > 0;
            }
        }

        /// <summary>
        /// Report number, report date (Updated, printed as "Report Date") and service charge of
        /// the job. pRemarks is not stored: the one caller passes "".
        /// </summary>
        public bool UpdateJobReportNumber(long pJobId, string pReportNumber, DateTime pReportDate, string pRemarks, string pServiceCharge)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                // Updated is overwritten with the report date rather than the server clock, and
                // UpdatedBy with the current login. The service charge text is turned into a
                // number by CF.CurrencyValue before binding.
                return dl.Execute("UPDATE JobRegister SET desc2=@ReportNumber,Updated=@Updated,ServiceCharge=@ServiceCharge,UpdatedBy=@UpdatedBy WHERE JobId=@JobId",
                    new SqlParameter("@ReportNumber", CF.stringOf(pReportNumber)), new SqlParameter("@Updated", CF.stringOfDateTime(pReportDate)),
                    new SqlParameter("@ServiceCharge", CF.CurrencyValue(pServiceCharge)), new SqlParameter("@UpdatedBy", AppValues.LoginId),
                    new SqlParameter("@JobId", pJobId)) > 0;
            }
        }

        /// <summary>
        /// Registers a new job from the screen's values (every caller passes Jobcode 0), with its
        /// first JobStatusTrack row. Only the keys given are written. On success ResultData holds
        /// "jobcode" and "updated".
        /// </summary>
        public RESULTS UpdateJob(Dictionary<string, object> dr, ref Dictionary<string, object> ResultData)
        {
            // Pairs handed to mapValues: the left entry is the key looked up in dr, the right
            // entry is the JobRegister column. Keys are used as written, so "compliant" feeds
            // MainComplaint and "joblocationtype" feeds JobLocation.
            string[,] map = {
                { "customerid", "CustomerId" }, { "machineid", "MachineId" }, { "jobdate", "JobDate" }, { "jobtype", "JobType" },
                { "priority", "Priority" }, { "contractid", "ContractId" }, { "conschedule", "ConSchedule" }, { "part", "Part" },
                { "compliant", "MainComplaint" }, { "detail", "Detail" }, { "reason", "Reason" }, { "committedon", "CommittedOn" },
                { "UpdatedBy", "UpdatedBy" }, { "joblocationtype", "JobLocation" }, { "Accessories", "Accessories" },
                { "customjobid", "CustomJobId" }, { "UnitGiven", "UnitGiven" }, { "jobstatus", "JobStatus" }, { "Completed", "Completed" } };
            // cols and prms must stay in step. The INSERT below names each column c of cols and
            // binds "@" + c for it, so every column added needs a parameter of exactly that name.
            List<string> cols = new List<string>();
            List<SqlParameter> prms = new List<SqlParameter>();
            mapValues(dr, map, cols, prms);
            // Flags and amounts come as bools, numbers or text box text.
            foreach (string key in new string[] { "isduplicate", "specialattention" })
                if (valueOf(dr, key) != null) { cols.Add(key); prms.Add(new SqlParameter("@" + key, CF.getBoolValue(valueOf(dr, key)))); }
            // As with the flag loop above, an absent key is skipped. A present key becomes a
            // column named after the key itself, so these keys must match JobRegister column names
            // exactly.
            foreach (string key in new string[] { "ServiceCharge", "SpareEstim" })
                if (valueOf(dr, key) != null) { cols.Add(key); prms.Add(new SqlParameter("@" + key, CF.CurrencyValue(valueOf(dr, key)))); }

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                // The server clock is read once, before the transaction. It is used both as the
                // row's Updated and as ResultData["updated"], so the caller holds exactly the
                // stamp that was stored.
                DateTime dtUpdated = Convert.ToDateTime(dl.GetScalar("Select getdate()"));
                dl.beginTran();
                // The job id comes from getJobUniqueID given the "jobdate" value. A non-positive
                // id is treated as failure below, but only after the INSERT has been attempted
                // with it.
                long jobId = dl.getJobUniqueID(CF.dateTimeOf(valueOf(dr, "jobdate")));
                prms.Add(new SqlParameter("@JobId", jobId));
                prms.Add(sqlParam("@NewUpdated", dtUpdated));
                int res = dl.Execute("INSERT INTO JobRegister (JobId,Updated," + string.Join(",", cols) + ") VALUES(@JobId,@NewUpdated,@" + string.Join(",@", cols) + ")",
                    prms.ToArray());
                // The checks run in order and stop at the first failure. The JobStatusTrack insert
                // runs only when the id is positive and the JobRegister insert touched a row. Its
                // StatusId is the same "jobstatus" value stored on the job. Any failure rolls back
                // both inserts.
                if (jobId <= 0 || res <= 0
                    || dl.Execute("INSERT INTO JobStatusTrack (JobId,StatusId) VALUES(@JobId,@StatusId)", new SqlParameter("@JobId", jobId),
                        new SqlParameter("@StatusId", CF.intOf(valueOf(dr, "jobstatus")))) <= 0)
                {
                    dl.rollbackTran();
                    return RESULTS.INSERTORUPDATEERROR;
                }
                dl.commitTran();
                // ResultData is written through the indexer, not reassigned, so it must be
                // non-null on entry, and existing "jobcode" or "updated" entries are overwritten.
                ResultData["jobcode"] = jobId;
                ResultData["updated"] = dtUpdated;
            }
            return RESULTS.NOERRORS;
        }

        /// <summary>
        /// Sums the tech points of the job's main complaint and part, each matched on its
        /// description text. For example, a complaint worth 2.5 and a part worth 1 give 3.5, and a
        /// null techpoints column counts as 0 through isnull. Because both joins are inner joins,
        /// no row comes back when either description has no match.
        /// </summary>
        public float getJobTechPoints(long pJobId)
        {
            float pts = 0;
            string strSql = @"select isnull(comp.techpoints,0)+isnull(parts.techpoints,0) AS TechPoints from jobregister jr (nolock)
                            inner join compliants comp(nolock) on comp.description=MainComplaint
                            INNER JOIN parts parts(NOLOCK) ON parts.Description=Part
                            WHERE jr.JobId=";
            strSql += pJobId.ToString();

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                pts = CF.CurrencyValue(dl.GetScalar(strSql));
            }

            return pts;
        }

        /// <summary>
        /// Returns the JobAllocation row for AllocationId, or null when the query fails or finds
        /// nothing. If several rows share the id, TOP 1 with ORDER BY VisitID DESC keeps the one
        /// with the highest visit.
        /// </summary>
        public DataRow getAllocations(long AllocationId)
        {
            DataRow dr = null;

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                string strSql = @"SELECT TOP 1 * FROM JobAllocation ja(NOLOCK) WHERE AllocationId =" + AllocationId.ToString();
                strSql += " ORDER BY VisitID DESC";

                DataTable dt = new DataTable();
                if (dl.fillDT(strSql, ref dt))
                {
                    if (dt.Rows.Count > 0)
                    {
                        dr = dt.Rows[0];
                    }
                    else
                    {
                        dr = null;
                    }
                }
            }

            return dr;
        }

        /// <summary>
        /// Returns the first JobRegister row for the machine under the contract, or null. With no
        /// ORDER BY, the query does not fix which row comes first when several jobs match.
        /// </summary>
        public DataRow getJobId(long MachineId, long ContractId)
        {
            DataRow dr = null;

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                string strSql = @"SELECT * FROM JobRegister jr(NOLOCK) WHERE ContractId =" + ContractId.ToString() + "And MachineId = " + MachineId.ToString();

                DataTable dt = new DataTable();
                if (dl.fillDT(strSql, ref dt))
                {
                    if (dt.Rows.Count > 0)
                    {
                        dr = dt.Rows[0];
                    }
                    else
                    {
                        dr = null;
                    }
                }
            }

            return dr;
        }

        /// <summary>
        /// Returns the job's allocation with the highest VisitID, or null when it has none or the
        /// query fails. UpdateAllocations numbers new visits as max + 1, so this is normally the
        /// visit added last.
        /// </summary>
        public DataRow getAllocationByJobId(long pJobId)
        {
            DataRow dr = null;

            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                string strSql = @"SELECT TOP 1 * FROM JobAllocation ja(NOLOCK) WHERE JobId =" + pJobId.ToString();
                strSql += " ORDER BY VisitID DESC";

                DataTable dt = new DataTable();
                if (dl.fillDT(strSql, ref dt))
                {
                    if (dt.Rows.Count > 0)
                    {
                        dr = dt.Rows[0];
                    }
                    else
                    {
                        dr = null;
                    }
                }
            }

            return dr;
        }
        
        /// <summary>
        /// Creates one JobAllocation row (when AllocationId &lt;= 0) or updates one, and raises the
        /// job's status, all in one transaction. Returns NOERRORS with "allocationid" and "updated"
        /// in a new ResultData, CHANGEDBYOTHERUSER when no row was matched, and INSERTORUPDATEERROR
        /// otherwise. The caller's dictionary is replaced even on failure.
        /// </summary>
        public RESULTS UpdateAllocations(long AllocationId, long JobId, int VisitId, int Technician, int Helper, int Helper2, int Helper3, int Helper4
            , DateTime Target, DateTime AllocDate, DateTime Updated, bool pSManager, ref Dictionary<string, Object> ResultData, int pAllocatedBy)
        {
            RESULTS ret = RESULTS.NOERRORS;
            ResultData = new Dictionary<string, object>();
            string strSql;
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.beginTran();

                if (AllocationId <= 0)
                {
                    // For a new row, the Updated passed in is ignored and replaced by the server
                    // clock, which becomes the stamp returned.
                    Updated = Convert.ToDateTime(dl.GetScalar("Select getdate()"));
                    AllocationId = dl.getUniqueID("Allocation");
                    if (VisitId <= 0)
                    {
                        // Visit numbers run per job: with visits 1 and 2 stored the next is 3, and
                        // a job with none gets isnull(NULL,0)+1 = 1. A VisitId above 0 from the
                        // caller is kept as given.
                        VisitId = CF.intOf(dl.GetScalar("SELECT isnull(max(VisitId),0)+1 FROM JobAllocation (nolock) WHERE JobId=" + JobId.ToString()));
                    }
                    // JobDetail is stored as an empty string on insert.
                    strSql = "INSERT INTO JobAllocation "
                        + "(AllocationId,JobId,VisitId,JobDetail,TechnicianCode,Helper1Code,Helper2Code,Helper3Code,Helper4Code,TargetDate,Updated,AllocDate,SManager,AllocatedBy ) "
                        + "VALUES("
                        + AllocationId.ToString() + ","
                        + JobId.ToString() + ","
                        + VisitId.ToString() + ",'',"
                        + Technician.ToString() + ","
                        + Helper.ToString() + ","
                        + Helper2.ToString() + ","
                        + Helper3.ToString() + ","
                        + Helper4.ToString() + ",'"
                        + CF.stringOfDateTime(Target) + "','"
                        + CF.stringOfDateTime(Updated) + "','"
                        + CF.stringOfDateTime(AllocDate) + "',"
                        + CF.getBoolValue(pSManager) + ","
                        + pAllocatedBy.ToString() + ")";
                }
                else
                {
                    // In this branch the row is matched on the Updated value passed in and stamped
                    // with the server clock, which is the "updated" value returned to the caller.
                    DateTime prevUpdated = Updated;
                    Updated = Convert.ToDateTime(dl.GetScalar("Select getdate()"));
                    // The SET list omits AllocDate and JobDetail, so an update keeps their stored
                    // values and the AllocDate argument has no effect here.
                    strSql = "UPDATE JobAllocation SET TechnicianCode="
                        + Technician.ToString() + ",VisitId     = "
                        + VisitId.ToString() + ",Helper1Code = "
                        + Helper.ToString() + ",Helper2Code = "
                        + Helper2.ToString() + ",Helper3Code = "
                        + Helper3.ToString() + ",Helper4Code = "
                        + Helper4.ToString() + ",TargetDate='"
                        + CF.stringOfDateTime(Target) + "',Updated='"
                        + CF.stringOfDateTime(Updated) + "',SManager="
                        + CF.getBoolValue(pSManager) + ",AllocatedBy="
                        + pAllocatedBy.ToString()
                        + " WHERE AllocationId="
                        + AllocationId.ToString()
                        + " AND updated='"
                        + CF.stringOfDateTime(prevUpdated) + "'";

                }

                int i = dl.Execute(strSql);
                // A negative count means the statement failed. Zero means the UPDATE found no row
                // with that AllocationId and stamp, which is reported as a conflict. The
                // transaction is rolled back in both cases.
                if (i < 0)
                {
                    dl.rollbackTran();
                    ret = RESULTS.INSERTORUPDATEERROR;
                }
                else if (i == 0)
                {
                    dl.rollbackTran();
                    ret = RESULTS.CHANGEDBYOTHERUSER;
                }
                else
                {
                    //Update Job Status
                    strSql = "UPDATE JobRegister SET JobStatus=11,Updated=getdate() WHERE JobStatus<11 AND JobId=" + JobId.ToString();
                    // The status only moves up. A job at JobStatus 5 becomes 11, while one at 20
                    // is left alone and gives 0 rows. Zero still counts as success, because only a
                    // negative count rolls back.
                    i = dl.Execute(strSql);
                    if (i >= 0)
                    {
                        dl.commitTran();
                        // ResultData was created fresh at the start of the method, so these Add
                        // calls cannot hit a duplicate key.
                        ResultData.Add("allocationid", AllocationId);
                        ResultData.Add("updated", Updated);
                        ret = RESULTS.NOERRORS;
                    }
                    else
                    {
                        dl.rollbackTran();
                        ret = RESULTS.INSERTORUPDATEERROR;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Removes the job with its allocations, status track, services and spares, in one
        /// transaction. False, with nothing removed, when any delete fails.
        /// </summary>
        public bool deleteJob(long JobId)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.beginTran();
                // Child tables are cleared first and JobRegister last. A delete that matches
                // nothing, such as the allocations of a job that was never allocated, returns 0
                // and is accepted. Only a negative count aborts and undoes every earlier delete.
                foreach (string table in new string[] { "JobAllocation", "JobStatusTrack", "JobServices", "JobSpares", "JobRegister" })
                {
                    if (dl.Execute("DELETE FROM " + table + " WHERE JobId=@JobId", new SqlParameter("@JobId", JobId)) < 0)
                    {
                        dl.rollbackTran();
                        return false;
                    }
                }
                dl.commitTran();
            }
            return true;
        }

        #endregion Job Admin

        #region Master
        /// <summary>
        /// Saves a master machine through UpdateMachines. It passes a fixed CustomerId of
        /// 9999999999, both warranty dates set to now, no question answers, blank strings for the
        /// fields the payload lacks, and Duration 0. On success the payload's MachineId and Updated
        /// are replaced with the stored values, so the same payload can be passed again for the
        /// next save.
        /// </summary>
        public RESULTS UpdateMasterMachine(ref clsMasterMachinePayload payload)
        {
            Dictionary<string, object> ResultData = new Dictionary<string, object>();
            // A null question table still lets UpdateMachines delete the machine's MappingType 1
            // answers, and none are inserted back. Because UpdateMachines' update also filters on
            // CustomerId, an existing row is matched only if it carries this same CustomerId.
            RESULTS res = UpdateMachines(payload.MachineId, 9999999999, payload.MachineType, payload.PurchaseDate, DateTime.Now, DateTime.Now,"","", payload.PurchasedFrom, "", "", "", null, payload.Updated, ref ResultData, payload.MachineName, "", "", "", "", "", "", "", payload.Description, "", "", "", "", "", 0);
            if (res == RESULTS.NOERRORS)
            {
                payload.MachineId = CF.longOf(ResultData["machineid"]);
                payload.Updated = CF.dateTimeOf(ResultData["updated"]);
            }
            return res;
        }

        #endregion

        #region Machines

        /// <summary>
        /// Inserts a machine when MachineId &lt;= 0; otherwise it updates the machine, guarded by
        /// CustomerId and the previous Updated stamp. It then replaces the machine's question
        /// answers, all in one transaction. Returns NOERRORS with "machineid" and "updated" in a
        /// new ResultData, CHANGEDBYOTHERUSER when the update matched nothing, and
        /// INSERTORUPDATEERROR otherwise.
        /// </summary>
        public RESULTS UpdateMachines(long MachineId, long CustomerId, int MCType, DateTime Installation, DateTime WtyStart, DateTime WtyEnd
            , string Rate, string tonne, string DealerName, string Location, string Phone, string eMail, DataTable dtQuestion, DateTime Updated,
             ref Dictionary<string, Object> ResultData, string BrandName, string MacLocation, string pMacNumber, string pWtyCard, string pInstReportNumber, string pModelName
             , string pSerialNum, string pCompressorValidity, string pRemarks, string  Indoorserial, string Outdoorserial, string  CompressorNo, string TechnicianName, string Tonne, int  Duration)
        {
            // These text fields pass through CF.sqlStringOf once, here, before they are placed
            // between quotes in the SQL below. Model, serial, compressor validity, remarks, Rate
            // and Tonne are wrapped at their point of use instead.
            DealerName = CF.sqlStringOf(DealerName);
            Location = CF.sqlStringOf(Location);
            Phone = CF.sqlStringOf(Phone);
            eMail = CF.sqlStringOf(eMail);
            BrandName = CF.sqlStringOf(BrandName);
            MacLocation = CF.sqlStringOf(MacLocation);
            pMacNumber = CF.sqlStringOf(pMacNumber);
            pWtyCard = CF.sqlStringOf(pWtyCard);
            pInstReportNumber = CF.sqlStringOf(pInstReportNumber);
            Indoorserial = CF.sqlStringOf(Indoorserial);
            Outdoorserial = CF.sqlStringOf(Outdoorserial);
            CompressorNo = CF.sqlStringOf(CompressorNo);
            TechnicianName = CF.sqlStringOf(TechnicianName);

            ResultData = new Dictionary<string, object>();
            RESULTS ret = RESULTS.NOERRORS;
            string strSql;
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.beginTran();

                if (MachineId <= 0)
                {
                    // For a new machine, the Updated passed in is ignored and the server clock
                    // becomes the stamp.
                    Updated = Convert.ToDateTime(dl.GetScalar("Select getdate()"));
                    MachineId = dl.getUniqueID("Machine");
                    strSql = "INSERT INTO Machines "
                        + "(MachineId,CustomerId,DealerName,Location,Phone,EmailId,MachineType,InstallationDate,WarrantyStart,WarrantyEnd,Updated,BrandName,MacLocation,MacNumber,WtyCard,InstReport,ModelName,SerialNum,CompressorValidity,Remarks,Rate,Indoorserial,Outdoorserial,CompressorNo,TechnicianName,tonne,Duration) "
                        + "VALUES("
                        + MachineId.ToString() + ","
                        + CustomerId.ToString() + ",'"
                        + DealerName + "','"
                        + Location + "','"
                        + Phone + "','"
                        + eMail + "',"
                        + MCType.ToString() + ",'"
                        + CF.strdbSmallDateTime(Installation) + "','"
                        + CF.strdbSmallDateTime(WtyStart) + "','"
                        + CF.strdbSmallDateTime(WtyEnd) + "','"
                        + CF.stringOfDateTime(Updated) + "','"
                        + BrandName + "','"
                        + MacLocation + "','"
                        + pMacNumber + "','"
                        + pWtyCard + "','"
                        + pInstReportNumber + "','"
                        + CF.sqlStringOf(pModelName) + "','"
                        + CF.sqlStringOf(pSerialNum) + "','"
                        + CF.sqlStringOf(pCompressorValidity) + "','"
                        + CF.sqlStringOf(pRemarks) + "','"
                        + CF.sqlStringOf(Rate) + "','"
                        + Indoorserial + "','"
                        + Outdoorserial + "','"
                        + CompressorNo + "','"
                        + TechnicianName + "','"
                        + CF.sqlStringOf(Tonne) + "',"
                        + "'"+ CF.intOf(Duration) + "')";                
                }
                else
                {
                    // Every column is rewritten from the arguments except ModelName and SerialNum.
                    // Those two are set only when their argument is non-null, so null keeps the
                    // stored value; the insert branch has no such exception.
                    strSql = "UPDATE Machines SET "
                        + "DealerName         = '" + DealerName
                        + "',Location          = '" + Location
                        + "',Phone             = '" + Phone
                        + "',EmailId           = '" + eMail
                        + "',MachineType       =  " + MCType.ToString()
                        + ",InstallationDate  = '" + CF.strdbSmallDateTime(Installation)
                        + "',WarrantyStart     = '" + CF.strdbSmallDateTime(WtyStart)
                        + "',WarrantyEnd       = '" + CF.strdbSmallDateTime(WtyEnd)
                        + "',BrandName         = '" + BrandName
                        + "',MacLocation       = '" + MacLocation
                        + "',MacNumber         = '" + pMacNumber
                        + "',WtyCard           = '" + pWtyCard
                        + "',InstReport        = '" + pInstReportNumber
                        + "',Remarks           = '" + CF.sqlStringOf(pRemarks)
                        + "',Rate              ='" + CF.sqlStringOf(Rate)
                        + "',Indoorserial       = '" + Indoorserial
                        + "',tonne           = '" + CF.sqlStringOf(Tonne)
                        + "',Duration           = '" + CF.intOf(Duration)
                        + "',Outdoorserial       = '" + Outdoorserial
                        + "',CompressorNo     = '" + CompressorNo
                        + "',TechnicianName = '" + TechnicianName + "'";

                    if (pModelName != null)
                    {
                        strSql = strSql + ",ModelName        = '" + CF.sqlStringOf(pModelName) + "'";
                    }
                    if (pSerialNum != null)
                    {
                        strSql = strSql + ",SerialNum        = '" + CF.sqlStringOf(pSerialNum) + "'";
                    }

                    // The previous stamp goes into the WHERE together with MachineId and
                    // CustomerId, and the fresh server time is written. The row therefore matches
                    // only if nobody saved it since the caller read it and it still has that
                    // customer.
                    DateTime prevUpdated = Updated;
                    Updated = Convert.ToDateTime(dl.GetScalar("Select getdate()"));
                    strSql = strSql + ",CompressorValidity = '" + CF.sqlStringOf(pCompressorValidity) + "'"
                            + ",Updated           = '" + CF.stringOfDateTime(Updated) + "'"
                            + " WHERE MachineId=" + MachineId.ToString()
                            + " AND CustomerId =" + CustomerId.ToString()
                            + " AND updated='" + CF.stringOfDateTime(prevUpdated) + "'";

                }
                int i = dl.Execute(strSql);
                // A negative count is a failed statement. Zero rows means the guarded UPDATE found
                // the row changed, or found it under another customer. Either way the transaction
                // is rolled back.
                if (i < 0)
                {
                    dl.rollbackTran();
                    ret = RESULTS.INSERTORUPDATEERROR;
                }
                else if (i == 0)
                {
                    dl.rollbackTran();
                    ret = RESULTS.CHANGEDBYOTHERUSER;
                }
                else
                {
                    // Answers are replaced wholesale: every MappingType 1 answer of the machine is
                    // deleted, then each dtQuestion row with a non-blank Answer is inserted. The
                    // delete's own count is not checked.
                    dl.Execute("DELETE FROM Answer WHERE MappingId=" + MachineId.ToString() + " AND MappingType =1");
                    // i is reset so that when dtQuestion is null, or holds no non-blank answers,
                    // the check below still commits.
                    i = 0;
                    if (dtQuestion != null)
                    {
                        foreach (DataRow dr in dtQuestion.Rows)
                        {
                            // For example, three rows answered "Yes", "  " and "No" insert two
                            // Answer rows; the whitespace-only one is skipped by Trim.
                            if (dr["Answer"].ToString().Trim() != "")
                            {
                                strSql = "INSERT INTO Answer (MappingId,MappingType,QuestionId,Answer) VALUES("
                                    + MachineId.ToString() + ",1,"
                                    + CF.longOf(dr["QuestionId"]).ToString() + ",'"
                                    + CF.sqlStringOf(dr["Answer"]) + "')";

                                i = dl.Execute(strSql);
                                // The loop stops at the first insert that does not report exactly
                                // one row. Only a negative count then rolls back, so a stop on 0
                                // still commits the answers inserted before it.
                                if (i != 1)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    if (i >= 0)
                    {
                        // The commit covers the machine row, the answer delete and the answer
                        // inserts together.
                        dl.commitTran();
                        ResultData.Add("machineid", MachineId);
                        ResultData.Add("updated", Updated);
                        ret = RESULTS.NOERRORS;
                    }
                    else
                    {
                        dl.rollbackTran();
                        ret = RESULTS.INSERTORUPDATEERROR;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Follows the same flow as UpdateMachines, with the same RESULTS and ResultData keys, but
        /// writes the rent fields. MachineCost and RentRate go in through CF.CurrencyString, and
        /// AvailableForRent through CF.getBoolValue, all unquoted. It does not write Rate, tonne,
        /// Duration, Indoorserial, Outdoorserial, CompressorNo or TechnicianName, so an update
        /// leaves them as stored.
        /// </summary>
        public RESULTS UpdateMachinesAvail(long MachineId, long CustomerId, int MCType, DateTime Installation, DateTime WtyStart, DateTime WtyEnd, string DealerName
            , string Location, string Phone, string eMail, DataTable dtQuestion, DateTime Updated, ref Dictionary<string, Object> ResultData, string BrandName, string MacLocation, string pMacNumber
            , string pWtyCard, string pInstReportNumber, string pModelName, string pSerialNum, string pCompressorValidity, string pRemarks, float pMachineCost
            , float pRentRate, bool pAvailable)
        {
            DealerName = CF.sqlStringOf(DealerName);
            Location = CF.sqlStringOf(Location);
            Phone = CF.sqlStringOf(Phone);
            eMail = CF.sqlStringOf(eMail);
            BrandName = CF.sqlStringOf(BrandName);
            MacLocation = CF.sqlStringOf(MacLocation);
            pMacNumber = CF.sqlStringOf(pMacNumber);
            pWtyCard = CF.sqlStringOf(pWtyCard);
            pInstReportNumber = CF.sqlStringOf(pInstReportNumber);
            ResultData = new Dictionary<string, object>();
            RESULTS ret = RESULTS.NOERRORS;
            string strSql;
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                dl.beginTran();

                if (MachineId <= 0)
                {
                    Updated = Convert.ToDateTime(dl.GetScalar("Select getdate()"));
                    MachineId = dl.getUniqueID("Machine");
                    strSql = "INSERT INTO Machines "
                        + "(MachineId,CustomerId,DealerName,Location,Phone,EmailId,MachineType,InstallationDate,WarrantyStart,WarrantyEnd,Updated,BrandName,MacLocation,MacNumber,WtyCard,InstReport,ModelName,SerialNum,CompressorValidity,Remarks,MachineCost,RentRate,AvailableForRent ) "
                        + "VALUES("
                        + MachineId.ToString() + ","
                        + CustomerId.ToString() + ",'"
                        + DealerName + "','"
                        + Location + "','"
                        + Phone + "','"
                        + eMail + "',"
                        + MCType.ToString() + ",'"
                        + CF.strdbSmallDateTime(Installation) + "','"
                        + CF.strdbSmallDateTime(WtyStart) + "','"
                        + CF.strdbSmallDateTime(WtyEnd) + "','"
                        + CF.stringOfDateTime(Updated) + "','"
                        + BrandName + "','"
                        + MacLocation + "','"
                        + pMacNumber + "','"
                        + pWtyCard + "','"
                        + pInstReportNumber + "','"
                        + CF.sqlStringOf(pModelName) + "','"
                        + CF.sqlStringOf(pSerialNum) + "','"
                        + CF.sqlStringOf(pCompressorValidity) + "','"
                        + CF.sqlStringOf(pRemarks) + "',"
                        + CF.CurrencyString(pMachineCost) + ","
                        + CF.CurrencyString(pRentRate) + ","
                        + CF.getBoolValue(pAvailable) + ")";
                }
                else
                {
                    // As in UpdateMachines, ModelName and SerialNum change only when their
                    // argument is non-null.
                    strSql = "UPDATE Machines SET "
                        + "DealerName         = '" + DealerName
                        + "',Location          = '" + Location
                        + "',Phone             = '" + Phone
                        + "',EmailId           = '" + eMail
                        + "',MachineType       =  " + MCType.ToString()
                        + ",InstallationDate  = '" + CF.strdbSmallDateTime(Installation)
                        + "',WarrantyStart     = '" + CF.strdbSmallDateTime(WtyStart)
                        + "',WarrantyEnd       = '" + CF.strdbSmallDateTime(WtyEnd)
                        + "',BrandName         = '" + BrandName
                        + "',MacLocation       = '" + MacLocation
                        + "',MacNumber         = '" + pMacNumber
                        + "',WtyCard           = '" + pWtyCard
                        + "',InstReport        = '" + pInstReportNumber
                        + "',Remarks           = '" + CF.sqlStringOf(pRemarks)
                        + "',MachineCost       = " + CF.CurrencyString(pMachineCost)
                        + ",RentRate          = " + CF.CurrencyString(pRentRate)
                        + ",AvailableForRent  = " + CF.getBoolValue(pAvailable);

                    if (pModelName != null)
                    {
                        strSql = strSql + ",ModelName        = '" + CF.sqlStringOf(pModelName) + "'";
                    }
                    if (pSerialNum != null)
                    {
                        strSql = strSql + ",SerialNum        = '" + CF.sqlStringOf(pSerialNum) + "'";
                    }

                    // The previous stamp and CustomerId guard the update, and the fresh server
                    // time is what ResultData returns for the caller's next save.
                    DateTime prevUpdated = Updated;
                    Updated = Convert.ToDateTime(dl.GetScalar("Select getdate()"));
                    strSql = strSql + ",CompressorValidity = '" + CF.sqlStringOf(pCompressorValidity) + "'"
                            + ",Updated           = '" + CF.stringOfDateTime(Updated) + "'"
                            + " WHERE MachineId=" + MachineId.ToString()
                            + " AND CustomerId =" + CustomerId.ToString()
                            + " AND updated='" + CF.stringOfDateTime(prevUpdated) + "'";
                }
                int i = dl.Execute(strSql);
                if (i < 0)
                {
                    dl.rollbackTran();
                    ret = RESULTS.INSERTORUPDATEERROR;
                }
                else if (i == 0)
                {
                    dl.rollbackTran();
                    ret = RESULTS.CHANGEDBYOTHERUSER;
                }
                else
                {
                    // Same answer replacement as UpdateMachines: delete all MappingType 1 answers,
                    // then insert the non-blank ones. It commits unless an insert returns a
                    // negative count.
                    dl.Execute("DELETE FROM Answer WHERE MappingId=" + MachineId.ToString() + " AND MappingType =1");
                    i = 0;
                    if (dtQuestion != null)
                    {
                        foreach (DataRow dr in dtQuestion.Rows)
                        {
                            if (dr["Answer"].ToString().Trim() != "")
                            {
                                strSql = "INSERT INTO Answer (MappingId,MappingType,QuestionId,Answer) VALUES("
                                    + MachineId.ToString() + ",1,"
                                    + CF.longOf(dr["QuestionId"]).ToString() + ",'"
                                    + CF.sqlStringOf(dr["Answer"]) + "')";

                                i = dl.Execute(strSql);
                                if (i != 1)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    if (i >= 0)
                    {
                        dl.commitTran();
                        ResultData.Add("machineid", MachineId);
                        ResultData.Add("updated", Updated);
                        ret = RESULTS.NOERRORS;
                    }
                    else
                    {
                        dl.rollbackTran();
                        ret = RESULTS.INSERTORUPDATEERROR;
                    }
                }
            }
            return ret;
    }
        #endregion Machines

        /// <summary>
        /// Returns true when Contracts has a row with this ContractId and CustomerId and Active =
        /// 0, and false otherwise; the ContractId itself is not returned. The ids are written
        /// inside quotes, so the comparison relies on SQL Server converting the text to the
        /// column's type.
        /// </summary>
        public bool getContractId(long pContractId, long pCustomerId)
        {
            using (DataLayer dl = new DataLayer(DBConnStr))
            {
                string strSql = "Select ContractId from Contracts WHERE ContractId = '" + pContractId + "' And CustomerId ='" + pCustomerId + "' And Active = 0";
                object pContract = dl.GetScalar(strSql);

                // Any non-empty text for the returned ContractId counts as a match.
                if (CF.stringOf(pContract) != "")
                {
                    return true;
                }
            }
            return false;
        }
    }
}
