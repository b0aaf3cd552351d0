/*
 * Saves a stock material transaction of type Purchase, Production, Issue or Receipt as a header
 * row in MaterialTrans and one MaterialTransDetail row per filled grid row, all inside one
 * DataLayer transaction. Each of the three public methods follows the same path. It inserts or
 * updates the header, deletes the existing detail rows for that TranId and TranType, and then, for
 * each row with a material code, calls the matching tracking helper, inserts the detail row and
 * runs pUpdateMaterialStockOfProduction. The transaction commits only when every checked step
 * succeeds. The methods differ in which header and detail columns they write and where Issue and
 * Receipt serials come from.
 */
using System;
using System.Windows.Forms;

namespace ServiceCentre
{
    partial class BusinessLayer : IDisposable
    {
        #region transactions

        /// <summary>
        /// material trans
        /// </summary>
        public RESULTS updateMaterialTransNew(frmMaterialTransNew.FormType CurrentType, ref long RecordId, MasterData m, DataGridView dgv, DateTime Updated)
        {
            // This method also writes the extended tax and charge columns (BED, education cess,
            // packing and forwarding, VAT, transport and service) on the header. Its detail rows
            // have no Discount, and serials come from each row's Serials cell. A RecordId of 0 or
            // less means a new record, and on return RecordId holds the id that was used.
            string sql; int irec;
            bool passed;
            string MatCode = "";
            bool rest;
            // obDB is a second reference to the same DataLayer as obj. It is passed by ref to the
            // tracking helpers so they work through the instance that holds the open transaction.
            DataLayer obDB;
            using (DataLayer obj = new DataLayer(this.DBConnStr))
            {
                obDB = obj;
                // The transaction starts before the header write so that the header, the replaced
                // detail rows and the stock procedure calls commit or roll back together.
                obj.beginTran();

                // A RecordId of 0 or less selects the INSERT branch. For example, 0 is replaced by
                // the id from getUniqueID("MaterialTrans"), and the caller sees that id through
                // the ref parameter.
                if (RecordId <= 0)
                {
                    RecordId = obj.getUniqueID("MaterialTrans");
                    sql = "INSERT INTO MaterialTrans (TranId,TranType,TranDate,SupplierId,TechId,Ref1,Ref2,Ref3,Updated,UpdatedBy,Amount,Tax,Discount,Others,NetAmount,BedPercent,BedAmount,EduCessPercent,EduCessAmount,SEduceDesc,SEducePercent,SEduceAmount,PandFDesc,PandFPercent,PandFamount,VATDesc,VATPercent,VATAmount,TransportDesc,TransportAmount,ServiceDesc,ServiceAmount) VALUES("
                        + RecordId.ToString() + "," + CF.intOf(CurrentType) + ",'" + CF.stringOfDateTime(m.trDate) + "'";
                    // Purchase stores the supplier and leaves TechId null, and Production stores
                    // neither. Any other type, such as Issue or Receipt, stores the employee code
                    // as TechId and no supplier.
                    if (CurrentType == frmMaterialTransNew.FormType.Purchase) sql = sql + "," + m.SupplierId + ",null";
                    else if (CurrentType == frmMaterialTransNew.FormType.Production) sql = sql + ",null,null"; //production
                    else sql = sql + ",null," + m.ECode.ToString();
                    // Ref1 takes the bill number and Ref2 and Ref3 are null. Updated is the server
                    // time from getdate(), UpdatedBy is the logged-in user, and the money columns
                    // follow in the order of the column list.
                    sql = sql + ",'" + CF.sqlStringOf(m.BillNum) + "',null,null,getdate()," + AppValues.LoginId.ToString()
                    + "," + CF.CurrencyString(m.Total) + "," + CF.CurrencyString(m.Tax) + "," + CF.CurrencyString(m.Discount) + "," + CF.CurrencyString(m.Other) + "," + CF.CurrencyString(m.NetAmount)
                    + "," + CF.CurrencyString(m.BEDPercent) + "," + CF.CurrencyString(m.BEDAmount) + "," + CF.CurrencyString(m.EduCessPercent) + "," + CF.CurrencyString(m.EduCessAmount)
                    + "," + CF.CurrencyString(m.SEduceDesc) + "," + CF.CurrencyString(m.SEduCessPercent) + "," + CF.CurrencyString(m.SEduCessAmount)
                    + "," + CF.CurrencyString(m.PandFDesc) + "," + CF.CurrencyString(m.PandFPercent) + "," + CF.CurrencyString(m.PandFAmount)
                    + "," + CF.CurrencyString(m.VATDesc) + "," + CF.CurrencyString(m.VATPercent) + "," + CF.CurrencyString(m.VATAmount)
                    + "," + CF.CurrencyString(m.TransportDesc) + "," + CF.CurrencyString(m.TransportAmount) + "," + CF.CurrencyString(m.ServiceDesc) + "," + CF.CurrencyString(m.ServiceAmount)
                    + ")";
                }
                else
                {
                    // Editing rewrites the header in place. Purchase sets only SupplierId and
                    // Issue or Receipt sets only TechId, so the other of the two keeps its stored
                    // value. Production clears both.
                    sql = "UPDATE MaterialTrans SET  TranDate='" + CF.stringOfDateTime(m.trDate) + "'";
                    if (CurrentType == frmMaterialTransNew.FormType.Purchase) sql = sql + ",SupplierId=" + m.SupplierId;
                    else if (CurrentType == frmMaterialTransNew.FormType.Production) sql = sql + ",SupplierId=null,TechId=null";//production
                    else sql = sql + ",TechId=" + m.ECode.ToString();
                    sql = sql + ", Ref1='" + CF.sqlStringOf(m.BillNum) + "',Updated= getdate(),UpdatedBy=" + AppValues.LoginId.ToString()
                        + ",Amount=" + CF.CurrencyString(m.Total) + ",Tax=" + CF.CurrencyString(m.Tax) + ",Discount=" + CF.CurrencyString(m.Discount)
                        + ",Others=" + CF.CurrencyString(m.Other) + ",NetAmount=" + CF.CurrencyString(m.NetAmount)
                        + ",BedPercent=" + CF.CurrencyString(m.BEDPercent) + ",BedAmount=" + CF.CurrencyString(m.BEDAmount)
                        + ",EduCessPercent=" + CF.CurrencyString(m.EduCessPercent) + ",EduCessAmount=" + CF.CurrencyString(m.EduCessAmount)
                        + ",SEduceDesc=" + CF.CurrencyString(m.SEduceDesc) + ",SEducePercent=" + CF.CurrencyString(m.SEduCessPercent) + ",SEduceAmount=" + CF.CurrencyString(m.SEduCessAmount)
                        + ",PandFDesc=" + CF.CurrencyString(m.PandFDesc) + ",PandFPercent=" + CF.CurrencyString(m.PandFPercent) + ",PandFamount=" + CF.CurrencyString(m.PandFAmount)
                        + ",VATDesc=" + CF.CurrencyString(m.VATDesc) + ",VATPercent=" + CF.CurrencyString(m.VATPercent) + ",VATAmount=" + CF.CurrencyString(m.VATAmount)
                        + ",TransportDesc=" + CF.CurrencyString(m.TransportDesc) + ",TransportAmount=" + CF.CurrencyString(m.TransportAmount)
                        + ",ServiceDesc=" + CF.CurrencyString(m.ServiceDesc) + ",ServiceAmount=" + CF.CurrencyString(m.ServiceAmount)
                        + " WHERE TranId=" + RecordId.ToString();
                }
                // A negative count is treated as failure. A count of zero means no header row had
                // this TranId, for example an UPDATE on id 57 after row 57 is gone, and is
                // reported as a change by another user. Both cases roll back before any detail
                // work.
                irec = obj.Execute(sql);
                passed = true;
                if (irec < 0) { obj.rollbackTran(); return RESULTS.INSERTORUPDATEERROR; }
                if (irec == 0) { obj.rollbackTran(); return RESULTS.CHANGEDBYOTHERUSER; }

                // Detail rows are replaced, not merged: every row for this TranId and TranType is
                // deleted and rebuilt from the grid, so rows removed from the grid also leave the
                // table.
                obj.Execute("DELETE FROM MaterialTransDetail WHERE TranId=" + RecordId.ToString() + " AND TranType =" + CF.intOf(CurrentType));
                rest = true;
                // passed starts true. It becomes false on the first failed tracking call or detail
                // insert, which also ends the loop.
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    MatCode = CF.stringOf(r.Cells["MatCode"].Value);
                    // Rows whose material code is blank after trimming get no insert, no tracking
                    // call and no stock procedure call.
                    if (MatCode.Trim() != "") //not empty record
                    {
                        // Production rows always store the quantity in QtyIN with an empty unit.
                        // The insert text is built before tracking, so a tracking failure stops
                        // the method before that text runs.
                        if (CurrentType == frmMaterialTransNew.FormType.Production)
                        {
                            sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyIN,Rate,Tax,Amount,unit) VALUES("
                       + RecordId.ToString() + "," + CF.intOf(CurrentType) + ",'"
                       + CF.sqlStringOf(MatCode) + "'," + CF.CurrencyValue(r.Cells["Qty"].Value) + "," + CF.CurrencyValue(r.Cells["Rate"].Value) + "," + CF.CurrencyValue(r.Cells["Tax"].Value) + "," + CF.CurrencyValue(r.Cells["Amount"].Value)
                       + ",'')";
                            // The row's Serials text goes to the production tracking helper, and a
                            // false result fails the save.
                            rest = updateMaterialTrackProduction(RecordId, MatCode, CF.stringOf(r.Cells["Serials"].Value), true, ref obDB);
                            if (rest == false) { passed = false; break; }
                        }
                        else
                        {
                            // For the other types, the tracking helper runs before the insert text
                            // is built. Issue writes the quantity to QtyOUT and passes false to
                            // the technician helper. Receipt and Purchase write QtyIN and pass
                            // true.
                            switch (CurrentType)
                            {
                                case frmMaterialTransNew.FormType.Purchase:
                                    rest = updateMaterialTrackPurchase(m.SupplierId, RecordId, MatCode, CF.stringOf(r.Cells["Serials"].Value), true, ref obDB);
                                    sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyIN,Rate,Tax,Amount,unit) VALUES(";
                                    break;
                                case frmMaterialTransNew.FormType.Issue:
                                    rest = updateMaterialTrackTechnician(m.ECode, RecordId, MatCode, CF.stringOf(r.Cells["Serials"].Value), false, ref obDB);
                                    sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyOUT,Rate,Tax,Amount,unit) VALUES(";
                                    break;
                                case frmMaterialTransNew.FormType.Receipt:
                                    rest = updateMaterialTrackTechnician(m.ECode, RecordId, MatCode, CF.stringOf(r.Cells["Serials"].Value), true, ref obDB);
                                    sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyIN,Rate,Tax,Amount,unit) VALUES(";
                                    break;
                            }
                            // The values follow the column order TranId, TranType, MatCode,
                            // quantity, Rate, Tax and Amount, with CurrencyValue formatting the
                            // grid cells.
                            sql = sql + RecordId.ToString() + "," + CF.intOf(CurrentType) + ",'"
                                + CF.sqlStringOf(MatCode) + "'," + CF.CurrencyValue(r.Cells["Qty"].Value) + "," + CF.CurrencyValue(r.Cells["Rate"].Value) + "," + CF.CurrencyValue(r.Cells["Tax"].Value) + "," + CF.CurrencyValue(r.Cells["Amount"].Value);
                            // unit is read from the grid only when the grid has a "unit" column;
                            // otherwise an empty string is stored.
                            if (dgv.Columns.Contains("unit")) sql = sql + ",'" + CF.sqlStringOf(CF.stringOf(r.Cells["unit"].Value)) + "'";
                            else sql = sql + ",''";
                            sql = sql + ")";

                            // The tracking result is checked after the insert text is complete but
                            // before it runs, so a failed tracking call never writes its detail
                            // row.
                            if (rest == false) { passed = false; break; }

                        }

                        // A negative count from the detail insert fails the save. The stock
                        // procedure then runs for each row that got this far, whatever the
                        // transaction type, with the transaction id, material code and row
                        // quantity.
                        if (obj.Execute(sql) < 0) { passed = false; break; }
                        obj.Execute(" exec pUpdateMaterialStockOfProduction " + RecordId.ToString() + ",'" + CF.sqlStringOf(MatCode) + "'," + CF.CurrencyString(r.Cells["Qty"].Value));
                    }
                }
                // The commit happens only when passed is still true. Any other path rolls back and
                // falls through to INSERTORUPDATEERROR.
                if (passed == true) { obj.commitTran(); return RESULTS.NOERRORS; }
                obj.rollbackTran();
            }
            // This is reached after the loop's rollback, when the using block has already disposed
            // the DataLayer.
            return RESULTS.INSERTORUPDATEERROR;
        }
        /// <summary>
        /// material trans
        /// </summary>
        public RESULTS updateMaterialTrans(frmMaterialTransNew.FormType CurrentType, ref long RecordId, MasterData m, DataGridView dgv, DateTime Updated, string SelectSerial)
        {
            // This method writes only the basic header amounts, with no extended tax columns. It
            // adds each row's Discount cell to detail rows for Purchase, Issue and Receipt. For
            // every Issue or Receipt row it passes the single SelectSerial argument, not the row's
            // Serials cell, to the technician helper.
            string sql; int irec;
            bool passed;
            string MatCode="";
            bool rest;
            DataLayer obDB;
            using (DataLayer obj = new DataLayer(this.DBConnStr))
            {
                obDB = obj;
                // As above, the header, detail and stock work share this one transaction.
                obj.beginTran();
                
                if (RecordId <= 0)
                {
                    RecordId = obj.getUniqueID("MaterialTrans");
                    // The header values are id, type, date, supplier, tech, bill number, two
                    // nulls, getdate(), the user and five amounts, matching the fifteen listed
                    // columns.
                    sql = "INSERT INTO MaterialTrans (TranId,TranType,TranDate,SupplierId,TechId,Ref1,Ref2,Ref3,Updated,UpdatedBy,Amount,Tax,Discount,Others,NetAmount) VALUES("
                        + RecordId.ToString() + "," + CF.intOf(CurrentType) + ",'" + CF.stringOfDateTime(m.trDate) + "'";
                    if (CurrentType == frmMaterialTransNew.FormType.Purchase) sql = sql + "," + m.SupplierId + ",null";
                    else if (CurrentType == frmMaterialTransNew.FormType.Production) sql = sql + ",null,null"; //production
                    else sql = sql + ",null," + m.ECode.ToString();
                    sql = sql + ",'" + CF.sqlStringOf(m.BillNum) + "',null,null,getdate()," + AppValues.LoginId.ToString()
                    + "," + CF.CurrencyString(m.Total) + "," + CF.CurrencyString(m.Tax) + "," + CF.CurrencyString(m.Discount) + "," + CF.CurrencyString(m.Other) + "," + CF.CurrencyString(m.NetAmount)
                    + ")";
                }
                else
                {
                    // The rules for SupplierId and TechId on update are the same as in the insert
                    // branch.
                    sql = "UPDATE MaterialTrans SET  TranDate='" + CF.stringOfDateTime(m.trDate) + "'";
                    if (CurrentType == frmMaterialTransNew.FormType.Purchase) sql = sql + ",SupplierId=" + m.SupplierId;
                    else if (CurrentType == frmMaterialTransNew.FormType.Production) sql = sql + ",SupplierId=null,TechId=null";//production
                    else sql = sql + ",TechId=" + m.ECode.ToString();
                    sql = sql + ", Ref1='" + CF.sqlStringOf(m.BillNum) + "',Updated= getdate(),UpdatedBy=" + AppValues.LoginId.ToString()
                        + ",Amount=" + CF.CurrencyString(m.Total) + ",Tax=" + CF.CurrencyString(m.Tax) + ",Discount=" + CF.CurrencyString(m.Discount)
                        + ",Others=" + CF.CurrencyString(m.Other) + ",NetAmount=" + CF.CurrencyString(m.NetAmount)
                        + " WHERE TranId=" + RecordId.ToString();
                }
                // Zero rows affected is reported as a change by another user, and a negative count
                // is reported as an error; both roll back first.
                irec = obj.Execute(sql);              
                passed = true;
                if (irec < 0) { obj.rollbackTran(); return RESULTS.INSERTORUPDATEERROR; }
                if (irec == 0) { obj.rollbackTran(); return RESULTS.CHANGEDBYOTHERUSER; }

                // Detail rows for this TranId and TranType are deleted and rebuilt from the grid.
                obj.Execute("DELETE FROM MaterialTransDetail WHERE TranId=" + RecordId.ToString() + " AND TranType =" + CF.intOf(CurrentType));
                rest = true;
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    MatCode=CF.stringOf(r.Cells["MatCode"].Value);
                    if (MatCode.Trim() != "") //not empty record
                    {
                        if (CurrentType == frmMaterialTransNew.FormType.Production)
                        {
                            // Production rows leave out Discount even here and always store an
                            // empty unit.
                            sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyIN,Rate,Tax,Amount,unit) VALUES("
                       + RecordId.ToString() + "," + CF.intOf(CurrentType) + ",'"
                       + CF.sqlStringOf(MatCode) + "'," + CF.CurrencyValue(r.Cells["Qty"].Value) + "," + CF.CurrencyValue(r.Cells["Rate"].Value) + "," + CF.CurrencyValue(r.Cells["Tax"].Value) + "," + CF.CurrencyValue(r.Cells["Amount"].Value)
                       + ",'')";
                            rest = updateMaterialTrackProduction(RecordId, MatCode, CF.stringOf(r.Cells["Serials"].Value), true, ref obDB);
                            if (rest == false) { passed = false; break; }
                        }
                        else
                        {
                            switch (CurrentType)
                            {
                                case frmMaterialTransNew.FormType.Purchase:
                                    rest = updateMaterialTrackPurchase(m.SupplierId, RecordId, MatCode, CF.stringOf(r.Cells["Serials"].Value), true, ref obDB);
                                    // Purchase rows include Discount, so the grid must have a
                                    // "Discount" column. Indexing Cells by a missing column name
                                    // throws ArgumentException.
                                    sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyIN,Rate,Discount,Tax,Amount,unit) VALUES(";
                                    break;
                                case frmMaterialTransNew.FormType.Issue:
                                    // The same SelectSerial text is used for each Issue row. For
                                    // example, three material rows issued together all pass that
                                    // one serial string.
                                    rest = updateMaterialTrackTechnician(m.ECode, RecordId, MatCode,SelectSerial, false, ref obDB);
                                    sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyOUT,Rate,Discount,Tax,Amount,unit) VALUES(";
                                    break;
                                case frmMaterialTransNew.FormType.Receipt:
                                    // Receipt also uses SelectSerial, with true where Issue passes
                                    // false.
                                    rest = updateMaterialTrackTechnician(m.ECode, RecordId, MatCode, SelectSerial, true, ref obDB);
                                    sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyIN,Rate,Discount,Tax,Amount,unit) VALUES(";
                                    break;
                            }
                            // The values follow the order quantity, Rate, Discount, Tax and
                            // Amount, matching the column lists above.
                            sql = sql + RecordId.ToString() + "," + CF.intOf(CurrentType) + ",'"
                                + CF.sqlStringOf(MatCode) + "'," + CF.CurrencyValue(r.Cells["Qty"].Value) + "," + CF.CurrencyValue(r.Cells["Rate"].Value) + "," + CF.CurrencyValue(r.Cells["Discount"].Value) + "," + CF.CurrencyValue(r.Cells["Tax"].Value) + "," + CF.CurrencyValue(r.Cells["Amount"].Value);
                            // When the grid has no "unit" column, an empty unit is stored.
                            if (dgv.Columns.Contains("unit")) sql = sql + ",'" + CF.sqlStringOf(CF.stringOf(r.Cells["unit"].Value)) + "'";
                            else sql = sql + ",''";
                            sql = sql + ")";

                            // A failed tracking call stops the loop before this row's insert runs.
                            if (rest == false) { passed = false; break; }

                        }

                        // A negative insert count fails the save. The stock procedure follows for
                        // each inserted row of every type.
                        if (obj.Execute(sql) < 0) { passed = false; break; }
                        obj.Execute(" exec pUpdateMaterialStockOfProduction " + RecordId.ToString() + ",'" + CF.sqlStringOf(MatCode) + "'," + CF.CurrencyString(r.Cells["Qty"].Value));
                    }
                }
                // The method commits only if no tracking call or insert failed, and rolls back
                // otherwise.
                if (passed == true) { obj.commitTran(); return RESULTS.NOERRORS; }
                obj.rollbackTran();
            }
            return RESULTS.INSERTORUPDATEERROR;
        }
        /// <summary>
        /// material trans
        /// </summary>
        public RESULTS updateMaterialTransNewIssue(frmMaterialTransNew.FormType CurrentType, ref long RecordId, MasterData m, DataGridView dgv, DateTime Updated, string SelectSerial)
        {
            // This method uses the same basic header as updateMaterialTrans but takes serials from
            // each row's Serials cell. For Issue, the detail row leaves out Tax and Discount and
            // stores only quantity, Rate, Amount and unit.
            string sql; int irec;
            bool passed;
            string MatCode = "";
            bool rest;
            DataLayer obDB;
            using (DataLayer obj = new DataLayer(this.DBConnStr))
            {
                obDB = obj;
                // As above, the header, detail and stock work share this one transaction.
                obj.beginTran();

                // A RecordId of 0 or less inserts a new header, and the new id is returned through
                // ref.
                if (RecordId <= 0)
                {
                    RecordId = obj.getUniqueID("MaterialTrans");
                    sql = "INSERT INTO MaterialTrans (TranId,TranType,TranDate,SupplierId,TechId,Ref1,Ref2,Ref3,Updated,UpdatedBy,Amount,Tax,Discount,Others,NetAmount) VALUES("
                        + RecordId.ToString() + "," + CF.intOf(CurrentType) + ",'" + CF.stringOfDateTime(m.trDate) + "'";
                    if (CurrentType == frmMaterialTransNew.FormType.Purchase) sql = sql + "," + m.SupplierId + ",null";
                    else if (CurrentType == frmMaterialTransNew.FormType.Production) sql = sql + ",null,null"; //production
                    else sql = sql + ",null," + m.ECode.ToString();
                    sql = sql + ",'" + CF.sqlStringOf(m.BillNum) + "',null,null,getdate()," + AppValues.LoginId.ToString()
                    + "," + CF.CurrencyString(m.Total) + "," + CF.CurrencyString(m.Tax) + "," + CF.CurrencyString(m.Discount) + "," + CF.CurrencyString(m.Other) + "," + CF.CurrencyString(m.NetAmount)
                    + ")";
                }
                else
                {
                    sql = "UPDATE MaterialTrans SET  TranDate='" + CF.stringOfDateTime(m.trDate) + "'";
                    if (CurrentType == frmMaterialTransNew.FormType.Purchase) sql = sql + ",SupplierId=" + m.SupplierId;
                    else if (CurrentType == frmMaterialTransNew.FormType.Production) sql = sql + ",SupplierId=null,TechId=null";//production
                    else sql = sql + ",TechId=" + m.ECode.ToString();
                    sql = sql + ", Ref1='" + CF.sqlStringOf(m.BillNum) + "',Updated= getdate(),UpdatedBy=" + AppValues.LoginId.ToString()
                        + ",Amount=" + CF.CurrencyString(m.Total) + ",Tax=" + CF.CurrencyString(m.Tax) + ",Discount=" + CF.CurrencyString(m.Discount)
                        + ",Others=" + CF.CurrencyString(m.Other) + ",NetAmount=" + CF.CurrencyString(m.NetAmount)
                        + " WHERE TranId=" + RecordId.ToString();
                }
                // A count of 0 means the TranId was not found and is reported as a change by
                // another user. A negative count is an error. Both roll back.
                irec = obj.Execute(sql);
                passed = true;
                if (irec < 0) { obj.rollbackTran(); return RESULTS.INSERTORUPDATEERROR; }
                if (irec == 0) { obj.rollbackTran(); return RESULTS.CHANGEDBYOTHERUSER; }

                // The existing detail rows for this id and type are removed before the grid rows
                // are written again.
                obj.Execute("DELETE FROM MaterialTransDetail WHERE TranId=" + RecordId.ToString() + " AND TranType =" + CF.intOf(CurrentType));
                rest = true;
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    MatCode = CF.stringOf(r.Cells["MatCode"].Value);
                    if (MatCode.Trim() != "") //not empty record
                    {
                        if (CurrentType == frmMaterialTransNew.FormType.Production)
                        {
                            sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyIN,Rate,Tax,Amount,unit) VALUES("
                       + RecordId.ToString() + "," + CF.intOf(CurrentType) + ",'"
                       + CF.sqlStringOf(MatCode) + "'," + CF.CurrencyValue(r.Cells["Qty"].Value) + "," + CF.CurrencyValue(r.Cells["Rate"].Value) + "," + CF.CurrencyValue(r.Cells["Tax"].Value) + "," + CF.CurrencyValue(r.Cells["Amount"].Value)
                       + ",'')";
                            // Production tracking receives the row's own Serials text.
                            rest = updateMaterialTrackProduction(RecordId, MatCode, CF.stringOf(r.Cells["Serials"].Value), true, ref obDB);
                            if (rest == false) { passed = false; break; }
                        }
                        else
                        {
                            switch (CurrentType)
                            {
                                case frmMaterialTransNew.FormType.Purchase:
                                    rest = updateMaterialTrackPurchase(m.SupplierId, RecordId, MatCode, CF.stringOf(r.Cells["Serials"].Value), true, ref obDB);
                                    sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyIN,Rate,Tax,Amount,unit) VALUES(";
                                    break;
                                case frmMaterialTransNew.FormType.Issue:
                                    rest = updateMaterialTrackTechnician(m.ECode, RecordId, MatCode, CF.stringOf(r.Cells["Serials"].Value), false, ref obDB);
                                    // The Issue column list has no Tax, so the values built below
                                    // also leave Tax out to keep the column and value counts
                                    // equal.
                                    sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyOUT,Rate,Amount,unit) VALUES(";
                                    break;
                                case frmMaterialTransNew.FormType.Receipt:
                                    rest = updateMaterialTrackTechnician(m.ECode, RecordId, MatCode, CF.stringOf(r.Cells["Serials"].Value), true, ref obDB);
                                    sql = "INSERT INTO MaterialTransDetail(TranId,TranType,MatCode,QtyIN,Rate,Tax,Amount,unit) VALUES(";
                                    break;
                            }
                            // An Issue row gives values in the order id, type, code, Qty, Rate,
                            // Amount, unit. Purchase and Receipt add the Tax cell between Rate and
                            // Amount.
                            if (CurrentType == frmMaterialTransNew.FormType.Issue)
                            {
                                sql = sql + RecordId.ToString() + "," + CF.intOf(CurrentType) + ",'"
                                    + CF.sqlStringOf(MatCode) + "'," + CF.CurrencyValue(r.Cells["Qty"].Value) + "," + CF.CurrencyValue(r.Cells["Rate"].Value) + "," + CF.CurrencyValue(r.Cells["Amount"].Value);
                            }
                            else
                            {
                                sql = sql + RecordId.ToString() + "," + CF.intOf(CurrentType) + ",'"
                                    + CF.sqlStringOf(MatCode) + "'," + CF.CurrencyValue(r.Cells["Qty"].Value) + "," + CF.CurrencyValue(r.Cells["Rate"].Value) + "," + CF.CurrencyValue(r.Cells["Tax"].Value) + "," + CF.CurrencyValue(r.Cells["Amount"].Value);
                            }

                            // unit comes from the grid only when the grid has that column.
                            if (dgv.Columns.Contains("unit")) sql = sql + ",'" + CF.sqlStringOf(CF.stringOf(r.Cells["unit"].Value)) + "'";
                            else sql = sql + ",''";
                            sql = sql + ")";

                            // A failed tracking call stops the loop before its insert runs.
                            if (rest == false) { passed = false; break; }

                        }

                        // A negative count fails the save. The stock procedure is called with the
                        // row's Qty whether the row went in as QtyIN or QtyOUT.
                        if (obj.Execute(sql) < 0) { passed = false; break; }
                        obj.Execute(" exec pUpdateMaterialStockOfProduction " + RecordId.ToString() + ",'" + CF.sqlStringOf(MatCode) + "'," + CF.CurrencyString(r.Cells["Qty"].Value));
                    }
                }
                // The method commits only when every tracking call and insert succeeded.
                if (passed == true) { obj.commitTran(); return RESULTS.NOERRORS; }
                obj.rollbackTran();
            }
            // This is reached after a rollback, with the DataLayer already disposed.
            return RESULTS.INSERTORUPDATEERROR;
        }
        #endregion
    }
}
