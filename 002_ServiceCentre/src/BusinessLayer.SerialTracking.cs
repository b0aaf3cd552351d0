/*
 * Reads, checks and records where serial-numbered materials and machine indoor/outdoor units are,
 * using the MaterialTrack table and the machine serial tables. Most public methods open their own
 * DataLayer on DBConnStr, run one query and dispose it; the writers in the tracking region instead
 * take the caller's DataLayer by ref so that their rows join the caller's open transaction.
 * updateMaterialBeforeTax is that kind of caller: it begins the transaction, saves the header and
 * detail rows, calls the tracking writers for each grid row, and then commits or rolls back
 * everything together. A serial's current state is never stored directly; readers take its
 * MaterialTrack row with the newest Updated value, which is why every writer stamps getdate(). The
 * Check methods validate the serials typed into a grid, blank the cells that fail and report
 * whether every row passed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

namespace ServiceCentre
{
    partial class BusinessLayer : IDisposable
    {
        /// <summary>
        /// Builds the history of one material serial, one line per kind of event. For each
        /// combination of track type and issue/receipt flags, the correlated subquery keeps only
        /// the newest row, so a serial issued to technicians three times shows just the latest
        /// issue. If two rows of the same kind share the newest Updated value, both are kept.
        /// </summary>
        public DataTable getMaterialTrack(string pMatCode, string pSerial)
        {
            // Style 104 formats the date as dd.mm.yyyy. Combinations that the CASE does not list,
            // such as a purchase row marked as an issue, get a null Description instead of being
            // filtered out.
            string sql = @"
SELECT convert(varchar,mt.Updated,104) as [Date], 
case when (TrackType=1 and Receipt=1) then 'Purchased from ' + s.SupplierName
when (TrackType=3 and Receipt=1) then 'Received from ' + e.empname
when (TrackType=3 and issue=1) then 'Issued to ' + e.empname
when (TrackType=4 and issue=1) then 'Replacement for ' + c.CustomerName
end as [Description]
  FROM materialTrack Mt(NOLOCK) 
LEFT JOIN Suppliers S (NOLOCK) on s.SupplierID = mt.SupplierId
LEFT JOIN Employee E (NOLOCK) on e.EmpId = mt.TechnicianId
LEFT JOIN Customer c (NOLOCK) on c.CustCode = mt.CustomerId
WHERE
mt.Updated = (SELECT TOP 1 mt1.Updated FROM materialTrack Mt1(NOLOCK) WHERE 
Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial AND mt1.TrackType=mt.TrackType 
AND mt.Receipt=mt1.Receipt AND mt.issue=mt1.issue ORDER BY Updated Desc)
AND mt.Matcode='" + CF.sqlStringOf(pMatCode) + "' AND mt.MatSerial='" + CF.sqlStringOf(pSerial) + "' ";

            // The table is returned from inside the using block; the DataLayer is still disposed
            // when the method returns.
            DataTable dt = new DataTable();
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                try
                {
                    // A failure reported by fillDT and a thrown exception both end up as a null
                    // result, so callers have to check for null rather than for an empty table.
                    if (!DL.fillDT(sql, ref dt))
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
        /// Checks the serial in the first cell of every grid row against the rule for pMtt. Each
        /// failing cell is blanked, and the loop keeps going, so every bad row is cleared in a
        /// single pass. The method returns true only when no row failed. dgv is passed by ref, but
        /// only its cell values are changed.
        /// </summary>
        public bool CheckMaterialSerials(string pMatCode, MaterialTrackingType pMtt,
            ref DataGridView dgv, long? pTechnicianId)
        {
            bool result = true;
            string pSerial;
            string sql = "";
            // One DataLayer serves the queries for all rows.
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                for (int i = 0; i < dgv.Rows.Count; ++i)
                {
                    // A blank cell is trimmed to an empty string and queried like any other
                    // serial.
                    pSerial = CF.stringOf(dgv.Rows[i].Cells[0].Value).Trim();

                    switch (pMtt)
                    {
                        #region Stock Related
                        // Damage, and any type without a case, does no check; such rows always
                        // pass.
                        case MaterialTrackingType.Damage:
                            break;

                        case MaterialTrackingType.Technician:
                            // With no technician (0 or null), the serial must currently be in
                            // stock: its newest event is a purchase or technician receipt. With a
                            // technician, its newest event must be an issue to that technician.
                            if ((pTechnicianId ?? 0) <= 0)
                            {
                                // Without a technician, the newest row of the serial across all
                                // track types must be a purchase or technician receipt (TrackType
                                // 1 or 3 with Receipt=1). Otherwise the serial is not on hand in
                                // stock.
                                sql = @"SELECT 1 FROM materialTrack Mt(NOLOCK) WHERE
Updated = (SELECT TOP 1 Updated FROM materialTrack Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial  ORDER BY Updated Desc)
AND mt.Matcode='" + CF.sqlStringOf(pMatCode) + "' AND mt.MatSerial='" + CF.sqlStringOf(pSerial) + @"' and mt.TrackType in(1 ,3) and receipt=1 Order By Updated Desc ";
                            }
                            else
                            {
                                // With a technician, the newest row must be a TrackType 3 issue to
                                // exactly that technician. A serial later received back or issued
                                // to someone else fails.
                                sql = @"SELECT 1 FROM materialTrack Mt(NOLOCK) WHERE
Updated = (SELECT TOP 1 Updated FROM materialTrack Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial  ORDER BY Updated Desc)
AND mt.Matcode='" + CF.sqlStringOf(pMatCode) + "' AND mt.MatSerial='" + CF.sqlStringOf(pSerial) + "' and mt.TrackType in(3) and mt.issue=1 AND mt.TechnicianId=" + pTechnicianId.ToString() + " Order By Updated Desc ";
                            }

                            // Exists returning false means the serial is not where the rule
                            // requires, so this row fails.
                            if (!DL.Exists(sql))
                            {
                                result = false;
                                dgv.Rows[i].Cells[0].Value = "";
                            }
                            break;
                        #endregion

                        #region purchases

                        // A purchase is valid only for a serial that has never appeared for this
                        // material in any MaterialTrack row. The failure test is therefore
                        // inverted compared with the other cases.
                        case MaterialTrackingType.Purchase:
                            sql = "SELECT TOP 1 MatCode FROM materialTrack Mt(NOLOCK) WHERE mt.Matcode='" + CF.sqlStringOf(pMatCode) + "' AND mt.MatSerial='" + CF.sqlStringOf(pSerial) + "'";
                            if (DL.Exists(sql))
                            {
                                result = false;
                                dgv.Rows[i].Cells[0].Value = "";
                            }
                            break;

                        case MaterialTrackingType.ProductSale:
                            // This is a lifted nullable comparison. A null pTechnicianId gives
                            // false, so unlike the Technician case a null skips the stock check
                            // entirely. A positive technician also skips it.
                            if (pTechnicianId <= 0)
                            {
                                // The serial's newest row must be a receipt of TrackType 1, 3 or
                                // 5, that is, it must be in stock. This is the same set that
                                // getMatrialSerisal lists.
                                sql = @"SELECT 1 FROM materialTrack Mt(NOLOCK) WHERE
Updated = (SELECT TOP 1 Updated FROM materialTrack Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial  ORDER BY Updated Desc)
AND mt.Matcode='" + CF.sqlStringOf(pMatCode) + "' AND mt.MatSerial='" + CF.sqlStringOf(pSerial) + @"' and mt.TrackType IN (1,3,5) and Receipt=1 Order By Updated Desc ";
                                if (!DL.Exists(sql))
                                {
                                    result = false;
                                    dgv.Rows[i].Cells[0].Value = "";
                                }
                            }

                            break;

                            #endregion
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Guards against registering a machine serial twice. pModelType picks the column and
        /// table. "InDoorModel" checks cell 0 against MachineInDoorModeSerial for pModelNo, and
        /// "OutDoorModel" checks cell 1 against MachineOutDoorModeSerial for pOutDoorModel. Any
        /// other value checks nothing and returns true.
        /// </summary>
        public bool CheckMacSerials(string pModelNo, string pOutDoorModel, MaterialTrackingType pMtt,
           ref DataGridView dgv, string Type, string pModelType)
        {
            bool result = true;
            string pInDoorSerial;
            string pOutDoorSerial;
            string sql = "";
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                for (int i = 0; i < dgv.Rows.Count; ++i)
                {
                    // Both cells are read on every row, though each branch uses only one of them.
                    pInDoorSerial = CF.stringOf(dgv.Rows[i].Cells[0].Value).Trim();
                    pOutDoorSerial = CF.stringOf(dgv.Rows[i].Cells[1].Value).Trim();
                    if (pModelType == "InDoorModel")
                    {
                        sql = @"SELECT TOP 1 InDoorModelNo FROM MachineInDoorModeSerial Ms(NOLOCK) WHERE ms.InDoorModelNo='" + CF.sqlStringOf(pModelNo) + "' AND ms.MacSerialInDoor='" + CF.sqlStringOf(pInDoorSerial) + "'";
                        // Finding the serial already registered for the model counts as a
                        // duplicate: the cell is blanked and the overall result becomes false.
                        if (DL.Exists(sql))
                        {
                            result = false;
                            dgv.Rows[i].Cells[0].Value = "";
                        }
                    }
                    else if (pModelType == "OutDoorModel")
                    {
                        sql = @"SELECT TOP 1 OutDoorModelNo FROM MachineOutDoorModeSerial Ms(NOLOCK) WHERE  ms.OutDoorModelNo='" + CF.sqlStringOf(pOutDoorModel) + "' AND ms.MacSerialOutDoor='" + CF.sqlStringOf(pOutDoorSerial) + "'";
                        if (DL.Exists(sql))
                        {
                            result = false;
                            dgv.Rows[i].Cells[1].Value = "";
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Checks both serials of every row against MachineSaleSerial for pModelNo. The two lookups
        /// are independent, so one row can have both cells blanked.
        /// </summary>
        public bool CheckMacSerialsSales(string pModelNo, MaterialTrackingType pMtt,
          ref DataGridView dgv, string Type)
        {
            bool result = true;
            string pInDoorSerial;
            string pOutDoorSerial;
            string sql = "";
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                for (int i = 0; i < dgv.Rows.Count; ++i)
                {
                    pInDoorSerial = CF.stringOf(dgv.Rows[i].Cells[0].Value).Trim();
                    pOutDoorSerial = CF.stringOf(dgv.Rows[i].Cells[1].Value).Trim();
                    sql = @"SELECT TOP 1 ModelNo FROM MachineSaleSerial Ms(NOLOCK) WHERE ms.ModelNo='" + CF.sqlStringOf(pModelNo) + "' AND ms.MacSerialInDoor='" + CF.sqlStringOf(pInDoorSerial) + "'";
                    if (DL.Exists(sql))
                    {
                        result = false;
                        dgv.Rows[i].Cells[0].Value = "";
                    }
                    sql = @"SELECT TOP 1 ModelNo FROM MachineSaleSerial Ms(NOLOCK) WHERE ms.ModelNo='" + CF.sqlStringOf(pModelNo) + "' AND ms.MacSerialOutDoor='" + CF.sqlStringOf(pOutDoorSerial) + "'";
                    if (DL.Exists(sql))
                    {
                        result = false;
                        dgv.Rows[i].Cells[1].Value = "";
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Works like CheckMacSerials but against MachineSerial while a record is being edited.
        /// Rows of TransId itself are excluded, so the record's own saved serials are not reported
        /// as duplicates. A match must share ModelNo and OutDoorModel.
        /// </summary>
        public bool CheckMacSerialsEdit(string pModelNo, string pOutDoorModel, MaterialTrackingType pMtt,
          ref DataGridView dgv, string Type, Int64 TransId, string pModelType)
        {
            bool result = true;
            string pInDoorSerial;
            string pOutDoorSerial;
            string sql = "";
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                for (int i = 0; i < dgv.Rows.Count; ++i)
                {
                    pInDoorSerial = CF.stringOf(dgv.Rows[i].Cells[0].Value).Trim();
                    pOutDoorSerial = CF.stringOf(dgv.Rows[i].Cells[1].Value).Trim();
                    if (pModelType == "InDoorModel")
                    {
                        // TransId is a long, so concatenating it yields a plain number inside the
                        // NOT IN list.
                        sql = @"SELECT TOP 1 ModelNo FROM MachineSerial Ms(NOLOCK) WHERE ms.TransId not in("
                            + TransId + ") and  ms.ModelNo='" + CF.sqlStringOf(pModelNo) + "'AND ms.OutDoorModel='" + CF.sqlStringOf(pOutDoorModel) + "' AND ms.MacSerialInDoor='" + CF.sqlStringOf(pInDoorSerial) + "'";
                        if (DL.Exists(sql))
                        {
                            result = false;
                            dgv.Rows[i].Cells[0].Value = "";
                        }
                    }
                    else if (pModelType == "OutDoorModel")
                    {
                        sql = @"SELECT TOP 1 ModelNo FROM MachineSerial Ms(NOLOCK) WHERE ms.TransId not in("
                            + TransId + ") and  ms.ModelNo='" + CF.sqlStringOf(pModelNo) + "'AND ms.OutDoorModel='" + CF.sqlStringOf(pOutDoorModel) + "' AND ms.MacSerialOutDoor='" + CF.sqlStringOf(pOutDoorSerial) + "'";
                        if (DL.Exists(sql))
                        {
                            result = false;
                            dgv.Rows[i].Cells[1].Value = "";
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Lists the serials of a material that are currently in stock, sorted by serial. A serial
        /// qualifies when its newest row is a receipt of TrackType 1, 3 or 5.
        /// </summary>
        public DataTable getMatrialSerisal(string MatCode)
        {
            DataTable ser = new DataTable();
            string sql = "SELECT Mt.MatSerial FROM materialTrack Mt(NOLOCK) WHERE\r\n" +
                            "Updated = (SELECT TOP 1 Updated FROM materialTrack Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial  ORDER BY Updated Desc)\r\n" +
                            "AND mt.Matcode='" + CF.sqlStringOf(MatCode) + "'";
            sql += " and mt.TrackType IN (1,3,5) and Receipt=1 Order By Mt.MatSerial";
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                // The result of fillDT is not checked here, so the caller gets the table as fillDT
                // left it, never null as getMaterialTrack can return.
                DL.fillDT(sql, ref ser);
            }
            return ser;
        }
        /// <summary>
        /// Lists the indoor serials registered for the model that have no sale row for the same
        /// model, meaning they are still available to sell. Because ModelNo.ToString() is called
        /// first, a null ModelNo throws before any query runs.
        /// </summary>
        public DataTable getMachineInDoorSerials(string ModelNo)
        {
            DataTable ser = new DataTable();
            string sql = "";
            sql = "select MacSerialInDoor from MachineInDoorModeSerial where InDoorModelNo='" + CF.sqlStringOf(ModelNo.ToString()) + "' and MacSerialInDoor" +
                " NOT IN (select MacInDoorSerial from MachineSaleInDoorSerial where InDoorModelNo='" + CF.sqlStringOf(ModelNo.ToString()) + "')";
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                DL.fillDT(sql, ref ser);
            }
            return ser;
        }
        /// <summary>
        /// Outdoor counterpart of getMachineInDoorSerials: registered outdoor serials of the model
        /// that have no sale row for the model.
        /// </summary>
        public DataTable getMachineOutDoorSerials(string ModelNo)
        {
            DataTable ser = new DataTable();
            string sql = "";
            sql = "select MacSerialOutDoor  from MachineOutDoorModeSerial where OutDoorModelNo='" + CF.sqlStringOf(ModelNo.ToString()) + "' and MacSerialOutDoor" +
                " NOT IN (select MacOutDoorSerial from MachineSaleOutDoorSerial where OutDoorModelNo='" + CF.sqlStringOf(ModelNo.ToString()) + "')";
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                DL.fillDT(sql, ref ser);
            }
            return ser;
        }
        /// <summary>
        /// Used for an invoice being edited: the serials already on invoice pInvoiceId plus the
        /// unsold ones of the model, all in a single ModelSerial column.
        /// </summary>
        public DataTable getMachineSerAndInvoiceSer(string ModelNo, long pInvoiceId, string Type)
        {
            DataTable ser = new DataTable();
            string sql = "";
            if (Type == "InDoorModel")
            {
                // The first SELECT takes every indoor serial on the invoice, whatever its model.
                // The second cannot return those serials again for this model because NOT IN drops
                // any sold serial, so UNION ALL does not repeat them.
                sql = "select MacInDoorSerial as ModelSerial from MachineSaleInDoorSerial where InvoiceId=" + pInvoiceId +
                    " union all select MacSerialInDoor as ModelSerial from MachineInDoorModeSerial where InDoorModelNo='" + CF.sqlStringOf(ModelNo.ToString()) + "' and MacSerialInDoor" +
                " NOT IN (select MacInDoorSerial from MachineSaleInDoorSerial where InDoorModelNo='" + CF.sqlStringOf(ModelNo.ToString()) + "')";
            }
            else if (Type == "OutDoorModel")
            {
                sql = "select MacOutDoorSerial as ModelSerial from MachineSaleOutDoorSerial where InvoiceId=" + pInvoiceId +
                         " union all select MacSerialOutDoor as ModelSerial from MachineOutDoorModeSerial where OutDoorModelNo='" + CF.sqlStringOf(ModelNo.ToString()) + "' and MacSerialOutDoor" +
                        " NOT IN (select MacOutDoorSerial from MachineSaleOutDoorSerial where OutDoorModelNo='" + CF.sqlStringOf(ModelNo.ToString()) + "')";
            }
            // If Type is neither "InDoorModel" nor "OutDoorModel", sql is still empty and is
            // passed to fillDT as it is.
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                DL.fillDT(sql, ref ser);
            }
            return ser;
        }

        /// <summary>
        /// A replacement part is valid only when the serial's newest row is a TrackType 3 issue to
        /// pTechnicianId, meaning the technician is holding it. This is the same rule as the
        /// Technician case of CheckMaterialSerials.
        /// </summary>
        public bool CheckMaterialValidForReplace(string pMatCode, string pNewSerial, long pTechnicianId)
        {
            string sql = @"SELECT 1 FROM materialTrack Mt(NOLOCK) WHERE
Updated = (SELECT TOP 1 Updated FROM materialTrack Mt1(NOLOCK) WHERE Mt1.MatCode = mt.MatCode AND mt1.MatSerial=mt.MatSerial  ORDER BY Updated Desc)
AND mt.Matcode='" + CF.sqlStringOf(pMatCode) + "' AND mt.MatSerial='" + CF.sqlStringOf(pNewSerial) + "' and mt.TrackType in(3) and mt.issue=1 AND mt.TechnicianId=" + pTechnicianId.ToString() + " Order By Updated Desc ";

            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                if (DL.Exists(sql))
                    return true;
            }

            return false;
        }
        /// <summary>
        /// Returns the master services ordered by code. As in getMaterialTrack, failure gives null
        /// rather than an empty table.
        /// </summary>
        public DataTable getMasterServiceDT()
        {
            string sql = @"Select ServiceCode,Description FROM MasterService (nolock) Order by ServiceCode ";

            DataTable dt = new DataTable();
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                try
                {
                    if (!DL.fillDT(sql, ref dt))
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
        /// Draws one number from the "ContractInvoice" counter and writes it as RefNo on every
        /// contract in the comma list, also setting ContractState to 0. All listed contracts share
        /// that one reference. The result of Execute is not checked, and no transaction is opened.
        /// </summary>
        public void UpdateContarctRefNo(string ContractId, string OfferType)
        {
            string sql = "";
            string newId = "";
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                newId = CF.stringOf(DL.getDynamicNumber("ContractInvoice"));
                sql = "update ContractS set RefNo='" + CF.sqlStringOf(newId.ToString()) + "', " +
                    "ContractState=0 " +
                " where ContractId in (" + contractIdListOf(ContractId) + ")";
                DL.Execute(sql);
            }
        }

        /// <summary>
        /// Rewrites a comma-separated id list as plain invariant integers. For example, " 12, 7"
        /// becomes "12,7". NumberStyles.Integer allows surrounding spaces and a leading sign, so
        /// "-5" passes as -5. A null or empty input gives one empty part, and an empty part such as
        /// the tail of "12," throws FormatException. A value beyond the range of long throws
        /// OverflowException.
        /// </summary>
        private static string contractIdListOf(string ContractId)
        {
            string[] parts = (ContractId ?? "").Split(',');
            for (int i = 0; i < parts.Length; ++i)
                parts[i] = long.Parse(parts[i].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture)
                    .ToString(CultureInfo.InvariantCulture);
            return string.Join(",", parts);
        }

        /// <summary>
        /// Returns customer, machine and contract details for each machine on the listed contracts.
        /// The WHERE test on con.ContractId discards rows whose left join found no contract, so
        /// only machines under a listed contract remain. DISTINCT collapses identical rows produced
        /// by the joins.
        /// </summary>
        public DataTable getAmountFromSelectMac(string ContractId)
        {
            DataTable ser = new DataTable();
            string sql = "";
            sql = @" select DISTINCT CUS.CustCode,CUS.CustomerName,CUS.Address,CUS.City,CUS.email,Cus.Mobile1, m.MachineId as [ID],mt.MacDescription ,m.BrandName,m.serialNum  ,
m.ModelName,m.MacLocation,con.ContStartDate,con.ContEndDate,con.Amount, con.ContractId,con.RefNo  from Machines m 
inner JOIN MacType mt(nolock) ON mt.MacTypeId=m.MachineType 
 inner JOIN Customer CUS(nolock) ON CUS.CustCode=m.CustomerId 
 left JOIN GroupMachine GM (nolock) ON m.BrandName=GM.BrandName and m.MachineType=GM.MactypeId and m.ModelName=GM.ModuelName
 left JOIN ContractMachines cs(nolock) ON m.MachineId=cs.MachineId 
 left JOIN Contracts con(NOLOCK) ON con.ContractId=cs.ContractId
 WHERE con.ContractId  in  (" + contractIdListOf(ContractId.ToString()) + ")";
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                DL.fillDT(sql, ref ser);
            }
            return ser;
        }

        /// <summary>
        /// Lists each contract on each of the customer's machines, with the contract period shown
        /// as month and year of start and end. Style 106 gives "dd mon yyyy", and RIGHT(...,8)
        /// keeps only "mon yyyy". The GroupMachine and Answer joins add no selected column.
        /// </summary>
        public DataTable getMachinesSerisal(Int64 CustomerId)
        {
            DataTable ser = new DataTable();
            string sql = "";
            sql = @"SELECT  con.ContractId as [ID],mt.MacDescription ,m.BrandName,con.OfferType,m.ModelName,m.MacLocation  ,
RIGHT(CONVERT(varchar,con.ContStartDate,106),8) +' / '+ RIGHT(CONVERT(varchar,con.ContEndDate,106),8) as ToDuration  
from machines m(nolock) 
 INNER JOIN MacType mt(nolock) ON mt.MacTypeId=m.MachineType 
 left join GroupMachine GP(nolock) ON m.BrandName=GP.BrandName and m.MachineType=GP.MactypeId and m.ModelName=gp.ModuelName
 INNER JOIN ContractMachines cs(nolock) ON cs.MachineId=m.MachineId 
 INNER JOIN Contracts con(NOLOCK) ON con.ContractId=cs.ContractId 
 LEFT JOIN Answer a(nolock) ON a.MappingId=m.MachineId and a.MappingType=1 and a.QuestionId=
    (SELECT TOP 1 QuestionId FROM Question (nolock) WHERE Question='area' and qtype=1)
 WHERE m.CustomerId=" + CustomerId;
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                DL.fillDT(sql, ref ser);
            }
            return ser;
        }

        /// <summary>
        /// Saves a Purchase, Production, Issue or Receipt material transaction in one database
        /// transaction: header, then detail rows, then serial tracking per row. RecordId at or
        /// below 0 means a new record, and the new id is handed back through ref. When updating,
        /// the header WHERE also matches the Updated value the caller loaded, so a record changed
        /// by someone else affects 0 rows and returns CHANGEDBYOTHERUSER. The header gets
        /// Updated=getdate(), so the caller must reload before saving the same record again.
        /// </summary>
        public RESULTS updateMaterialBeforeTax(frmMaterialBeforeTax.FormType CurrentType, ref long RecordId,
            MasterData m, DataGridView dgv, DateTime Updated)
        {
            string sql = "";
            string pSerial = "";
            using (DataLayer DL = new DataLayer(DBConnStr))
            {
                // A using variable is read-only and cannot be passed by ref. This alias lets the
                // tracking writers receive the same DataLayer and run inside the transaction begun
                // on the next line.
                DataLayer tempDataLayer = DL;
                DL.beginTran();

                // Insert in to material trans header
                if (RecordId <= 0)
                {
                    // getUniqueID allocates the next MaterialTrans id; it is assigned to RecordId
                    // before the insert so the caller sees it even on failure.
                    RecordId = DL.getUniqueID("MaterialTrans");

                    sql = "INSERT INTO MaterialTrans (TranId,TranType,TranDate,SupplierId,TechId,Ref1,Ref2,Ref3,Updated,UpdatedBy,"
                        + "Amount,Tax,Discount,Others,NetAmount) VALUES(" +
                        RecordId + "," + CF.intOf(CurrentType) + ",'" + CF.stringOfDateTime(m.trDate) + "'";

                    // The supplier goes with a purchase, nothing with production, and the
                    // technician (m.ECode) with every other form type, so an Issue and a Receipt
                    // both record the technician.
                    if (CurrentType == frmMaterialBeforeTax.FormType.Purchase)
                        sql += "," + m.SupplierId + ",null"; // SupplierId, technicianId
                    else if (CurrentType == frmMaterialBeforeTax.FormType.Production)
                        sql += ",null,null";
                    else
                        sql += ",null," + m.ECode; // SupplierId, technicianId

                    sql += ",'" + CF.sqlStringOf(m.BillNum) + "',null,null,getdate(),"
                    + AppValues.LoginId + "," + CF.CurrencyString(m.Total) + ","
                    + CF.CurrencyString(m.Tax) + "," + CF.CurrencyString(m.Discount) + ","
                    + CF.CurrencyString(m.Other) + "," + CF.CurrencyString(m.NetAmount) + ")";
                }
                else
                {
                    // Only the columns that depend on the type are touched. An Issue or Receipt
                    // update sets TechId and leaves SupplierId as it was.
                    sql = "UPDATE MaterialTrans SET  TranDate='" + CF.stringOfDateTime(m.trDate) + "'";
                    if (CurrentType == frmMaterialBeforeTax.FormType.Purchase)
                        sql += ",SupplierId=" + m.SupplierId;
                    else if (CurrentType == frmMaterialBeforeTax.FormType.Production)
                        sql += ",SupplierId=null,TechId=null";
                    else
                        sql += ",TechId=" + m.ECode;

                    sql += ",Ref1='" + CF.sqlStringOf(m.BillNum) + "',Updated=getdate(),UpdatedBy=" + AppValues.LoginId +
                    ",Amount=" + CF.CurrencyString(m.Total) + ",Tax=" + CF.CurrencyString(m.Tax) + ",Discount="
                    + CF.CurrencyString(m.Discount) + ",Others=" + CF.CurrencyString(m.Other) + ",NetAmount="
                    + CF.CurrencyString(m.NetAmount) + " WHERE TranId=" + RecordId +
                    " AND Updated='" + CF.stringOfDateTime(Updated) + "'";
                }
                // Execute returns the affected row count: negative means the statement failed, and
                // 0 means the optimistic Updated check found no matching row.
                int result = DL.Execute(sql);
                bool bStatus = true;

                if (result < 0)
                {
                    DL.rollbackTran();
                    return RESULTS.INSERTORUPDATEERROR;
                }
                else if (result == 0)
                {
                    DL.rollbackTran();
                    return RESULTS.CHANGEDBYOTHERUSER;
                }
                else
                {
                    // Remove the existing detail rows of this transaction
                    DL.Execute("DELETE FROM MaterialTransDetail WHERE TranId=" + RecordId +
                        " AND TranType =" + CF.intOf(CurrentType));

                    bool bUpdateMaterial = true;

                    // Insert or update in to material detail
                    foreach (DataGridViewRow row in dgv.Rows)
                    {
                        // pSerial holds the row's MatCode cell; the row's serials come from the
                        // Serials cell.
                        pSerial = CF.stringOf(row.Cells["MatCode"].Value);

                        // Rows with a blank MatCode, such as the grid's empty new-row line, are
                        // skipped entirely, including the stock procedure.
                        if (pSerial.Trim() != "")
                        {
                            // Production rows are checked only after their detail insert is built;
                            // a false bUpdateMaterial stops the loop, as for the other form types.
                            if (CurrentType == frmMaterialBeforeTax.FormType.Production)
                            {
                                sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyIN,Rate,Tax,Amount,unit) VALUES(" +
                               RecordId + "," + CF.intOf(CurrentType) + ",'" + CF.sqlStringOf(pSerial) + "'," + CF.CurrencyValue(row.Cells["Qty"].Value)
                               + "," + CF.CurrencyValue(row.Cells["Rate"].Value) + "," + CF.CurrencyValue(row.Cells["Tax"].Value)
                               + "," + CF.CurrencyValue(row.Cells["Amount"].Value) +
                               ",'')";
                                // Production rows are tracked as receipts with no supplier or
                                // technician. Their detail row always has an empty unit.
                                bUpdateMaterial = updateMaterialTrackProduction(RecordId, pSerial, CF.stringOf(row.Cells["Serials"].Value), true, ref tempDataLayer);
                                if (!bUpdateMaterial)
                                {
                                    bStatus = false;
                                    break;
                                }
                            }
                            else
                            {
                                switch (CurrentType)
                                {
                                    case frmMaterialBeforeTax.FormType.Purchase:
                                        // For the other types, tracking is written before the
                                        // detail insert is finished, and the insert's column list
                                        // is chosen per type. An Issue fills QtyOUT and is tracked
                                        // as an issue to the technician, while a Purchase or
                                        // Receipt fills QtyIN and is tracked as a receipt.
                                        bUpdateMaterial = updateMaterialTrackPurchase(m.SupplierId, RecordId, pSerial, CF.stringOf(row.Cells["Serials"].Value), true, ref tempDataLayer);
                                        sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyIN,Rate,Tax,Amount,unit) VALUES(";
                                        break;

                                    case frmMaterialBeforeTax.FormType.Issue:
                                        bUpdateMaterial = updateMaterialTrackTechnician(m.ECode, RecordId, pSerial, CF.stringOf(row.Cells["Serials"].Value), false, ref tempDataLayer);
                                        sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyOUT,Rate,Tax,Amount,unit) VALUES(";
                                        break;

                                    case frmMaterialBeforeTax.FormType.Receipt:
                                        bUpdateMaterial = updateMaterialTrackTechnician(m.ECode, RecordId, pSerial, CF.stringOf(row.Cells["Serials"].Value), true, ref tempDataLayer);
                                        sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyIN,Rate,Tax,Amount,unit) VALUES(";
                                        break;
                                }
                                sql += RecordId + "," + CF.intOf(CurrentType) + ",'" + CF.sqlStringOf(pSerial) + "'," +
                                CF.CurrencyValue(row.Cells["Qty"].Value)
                                + "," + CF.CurrencyValue(row.Cells["Rate"].Value) + "," + CF.CurrencyValue(row.Cells["Tax"].Value)
                                + "," + CF.CurrencyValue(row.Cells["Amount"].Value);

                                // Add Unit
                                if (dgv.Columns.Contains("unit"))
                                    sql += ",'" + CF.sqlStringOf(CF.stringOf(row.Cells["unit"].Value)) + "'";
                                else
                                    sql += ",''";

                                sql += ")";

                                if (!bUpdateMaterial)
                                {
                                    bStatus = false;
                                    break;
                                }
                            }

                            // Only a negative count stops the save; an insert reporting 0 rows is
                            // allowed to continue.
                            if (DL.Execute(sql) < 0)
                            {
                                bStatus = false;
                                break;
                            }

                            // The stock procedure runs for every non-blank row whatever the form
                            // type, with the row's quantity, and its result is not checked.
                            DL.Execute(" exec pUpdateMaterialStockOfProduction " + RecordId
                                + ",'" + CF.sqlStringOf(pSerial) + "'," + CF.CurrencyString(row.Cells["Qty"].Value));
                        }
                    }

                    // Any break above leaves bStatus false. The rollback then also undoes the
                    // MaterialTrack rows already written, because they went through the same
                    // DataLayer inside this transaction.
                    if (bStatus)
                    {
                        DL.commitTran();
                        return RESULTS.NOERRORS;
                    }
                    else
                    {
                        DL.rollbackTran();
                        return RESULTS.INSERTORUPDATEERROR;
                    }
                }
            }
        }

        #region Material and machine serial tracking

        /// <summary>
        /// Serials bought from the supplier on purchase pTranId: rows of TrackType Purchase with
        /// InvoiceId = pTranId, read back by getMaterialSerialsInStorePurchase.
        /// </summary>
        public bool updateMaterialTrackPurchase(long pSupplierId, long pTranId, string pMatCode, string pSerials, bool pIsReceipt, ref DataLayer dl)
        {
            // Only the supplier id is stored; the technician and customer stay null.
            return updateMaterialTrack(MaterialTrackingType.Purchase, "InvoiceId", pTranId, pMatCode, pSerials, pIsReceipt, pSupplierId, null, null, ref dl);
        }

        /// <summary>
        /// Serials made by production pTranId: they come into stock as TrackType Production rows,
        /// found by the in-stock readers (TrackType 1, 3, 5 with Receipt=1).
        /// </summary>
        public bool updateMaterialTrackProduction(long pTranId, string pMatCode, string pSerials, bool pIsReceipt, ref DataLayer dl)
        {
            return updateMaterialTrack(MaterialTrackingType.Production, "InvoiceId", pTranId, pMatCode, pSerials, pIsReceipt, null, null, null, ref dl);
        }

        /// <summary>
        /// Serials issued to (pIsReceipt false) or received back from (true) the technician on
        /// transaction pTranId: TrackType Technician rows with TransId = pTranId.
        /// </summary>
        public bool updateMaterialTrackTechnician(long pTechnicianId, long pTranId, string pMatCode, string pSerials, bool pIsReceipt, ref DataLayer dl)
        {
            // Only the technician id is stored. Because TransId is the transaction column, a
            // repeated save of the same transaction replaces these rows, not the purchase rows.
            return updateMaterialTrack(MaterialTrackingType.Technician, "TransId", pTranId, pMatCode, pSerials, pIsReceipt, null, pTechnicianId, null, ref dl);
        }

        /// <summary>
        /// Serials sold to the customer on invoice pInvoiceId (pIsReceipt false): TrackType
        /// ProductSale rows with TransId = pInvoiceId, which deleteCustomerInvoice removes.
        /// </summary>
        public bool updateMaterialTrackSales(long pCustomerId, long pInvoiceId, string pMatCode, string pSerials, bool pIsReceipt, ref DataLayer dl)
        {
            return updateMaterialTrack(MaterialTrackingType.ProductSale, "TransId", pInvoiceId, pMatCode, pSerials, pIsReceipt, null, null, pCustomerId, ref dl);
        }

        /// <summary>
        /// One row per serial of pSerials (joined by '|' as the serial screens give them), issue
        /// or receipt, stamped getdate(): the readers take a serial's newest row as where it is.
        /// A serial already written for the same transaction, material and track type is
        /// replaced, so saving a transaction again does not track it twice.
        /// </summary>
        private bool updateMaterialTrack(MaterialTrackingType pTrackType, string pTranColumn, long pTranId, string pMatCode, string pSerials,
            bool pIsReceipt, long? pSupplierId, long? pTechnicianId, long? pCustomerId, ref DataLayer dl)
        {
            // For example, "A1| A2||" gives "A1" and "A2", since empty entries are removed and
            // each part is trimmed. A null or empty pSerials writes nothing and returns true.
            foreach (string s in CF.stringOf(pSerials).Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string serial = s.Trim();
                // A part that is only spaces becomes empty after trimming and is skipped.
                if (serial == "")
                    continue;
                // pTranColumn is concatenated as a column name, and the callers here pass the
                // literals "InvoiceId" or "TransId". The count from this delete is not checked,
                // because a first save has nothing to remove.
                dl.Execute("DELETE FROM MaterialTrack WHERE " + pTranColumn + "=@TranId AND MatCode=@MatCode AND MatSerial=@MatSerial AND TrackType=@TrackType",
                    new SqlParameter("@TranId", pTranId), new SqlParameter("@MatCode", pMatCode), new SqlParameter("@MatSerial", serial),
                    new SqlParameter("@TrackType", CF.intOf(pTrackType)));
                // Issue is always the opposite of Receipt, so each row marks exactly one
                // direction. Null ids become DBNull.
                string sql = "INSERT INTO MaterialTrack (MatCode,MatSerial,TrackType,Issue,Receipt,SupplierId,TechnicianId,CustomerId," + pTranColumn + ",Updated)"
                    + " VALUES(@MatCode,@MatSerial,@TrackType,@Issue,@Receipt,@SupplierId,@TechnicianId,@CustomerId,@TranId,getdate())";
                // The first serial whose insert affects no row makes the method return false.
                // Serials written before it stay written until the caller rolls back.
                if (dl.Execute(sql, new SqlParameter("@MatCode", pMatCode), new SqlParameter("@MatSerial", serial),
                    new SqlParameter("@TrackType", CF.intOf(pTrackType)), new SqlParameter("@Issue", !pIsReceipt), new SqlParameter("@Receipt", pIsReceipt),
                    new SqlParameter("@SupplierId", (object)pSupplierId ?? DBNull.Value), new SqlParameter("@TechnicianId", (object)pTechnicianId ?? DBNull.Value),
                    new SqlParameter("@CustomerId", (object)pCustomerId ?? DBNull.Value), new SqlParameter("@TranId", pTranId)) <= 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// A part fitted at the customer on job pJobId: serial pSerial replaces pOldSerial (an issue
        /// of TrackType Customer). The caller removes the job's earlier rows first.
        /// </summary>
        public bool updateMaterialTrackCustomer(long pCustomerId, long pJobId, string pMatCode, string pSerial, string pOldSerial, ref DataLayer dl)
        {
            // Always an issue (Issue 1, Receipt 0) of TrackType Customer, with the old serial kept
            // alongside the new one. It returns true when the insert affected at least one row.
            string sql = "INSERT INTO MaterialTrack (MatCode,MatSerial,OldSerial,TrackType,Issue,Receipt,CustomerId,JobId,Updated)"
                + " VALUES(@MatCode,@MatSerial,@OldSerial,@TrackType,1,0,@CustomerId,@JobId,getdate())";
            return dl.Execute(sql, new SqlParameter("@MatCode", pMatCode), new SqlParameter("@MatSerial", pSerial), new SqlParameter("@OldSerial", pOldSerial),
                new SqlParameter("@TrackType", CF.intOf(MaterialTrackingType.Customer)), new SqlParameter("@CustomerId", pCustomerId),
                new SqlParameter("@JobId", pJobId)) > 0;
        }

        /// <summary>
        /// Indoor serials of the model sold to the customer on invoice pInvoiceId (pSerials joined
        /// by ',' as the machine serial screen gives them). Each serial's earlier row on this
        /// invoice is replaced; with pIsReceipt true the serials are taken off the invoice.
        /// </summary>
        public bool updateMachineInDoorSerial(long pCustomerId, long pInvoiceId, string pModelNo, string pSerials, bool pIsReceipt, ref DataLayer dl)
        {
            // The table and column names are fixed literals, which updateMachineSaleSerial
            // concatenates into its SQL.
            return updateMachineSaleSerial("MachineSaleInDoorSerial", "InDoorModelNo", "MacInDoorSerial", pCustomerId, pInvoiceId, pModelNo, pSerials, pIsReceipt, ref dl);
        }

        /// <summary>
        /// Outdoor serials of the model sold on invoice pInvoiceId, as updateMachineInDoorSerial.
        /// </summary>
        public bool updateMachineOutDoorSerial(long pCustomerId, long pInvoiceId, string pModelNo, string pSerials, bool pIsReceipt, ref DataLayer dl)
        {
            return updateMachineSaleSerial("MachineSaleOutDoorSerial", "OutDoorModelNo", "MacOutDoorSerial", pCustomerId, pInvoiceId, pModelNo, pSerials, pIsReceipt, ref dl);
        }

        /// <summary>
        /// Shared body for the indoor and outdoor sale-serial writers. For each comma-separated
        /// serial, any existing row for this invoice, model and serial is deleted first. A new row
        /// is then inserted unless pIsReceipt is true, so a receipt only removes serials. For
        /// example, "S1, S2" with pIsReceipt false leaves exactly one row each for S1 and S2 on the
        /// invoice.
        /// </summary>
        private bool updateMachineSaleSerial(string pTable, string pModelColumn, string pSerialColumn, long pCustomerId, long pInvoiceId, string pModelNo,
            string pSerials, bool pIsReceipt, ref DataLayer dl)
        {
            foreach (string s in CF.stringOf(pSerials).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string serial = s.Trim();
                if (serial == "")
                    continue;
                // A count of 0 is fine here because the serial may not be on the invoice yet; only
                // a negative count is a failure.
                if (dl.Execute("DELETE FROM " + pTable + " WHERE InvoiceId=@InvoiceId AND " + pModelColumn + "=@ModelNo AND " + pSerialColumn + "=@Serial",
                    new SqlParameter("@InvoiceId", pInvoiceId), new SqlParameter("@ModelNo", pModelNo), new SqlParameter("@Serial", serial)) < 0)
                    return false;
                // The short-circuit skips the insert for a receipt. For a sale, an insert
                // affecting no row returns false and leaves earlier serials of the list written.
                if (!pIsReceipt && dl.Execute("INSERT INTO " + pTable + " (CustomerId,InvoiceId," + pModelColumn + "," + pSerialColumn + ") VALUES(@CustomerId,@InvoiceId,@ModelNo,@Serial)",
                    new SqlParameter("@CustomerId", pCustomerId), new SqlParameter("@InvoiceId", pInvoiceId), new SqlParameter("@ModelNo", pModelNo),
                    new SqlParameter("@Serial", serial)) <= 0)
                    return false;
            }
            // Reached when every serial was processed, or when pSerials held none at all.
            return true;
        }

        #endregion
    }
}
