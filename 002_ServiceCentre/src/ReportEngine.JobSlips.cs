/*
 * Builds printable job slips for a list of service jobs, using one of eight layouts chosen by the
 * JobSlipType configuration value. Types 0 to 2 write nested HTML-style tables into a single
 * frmRepoViewer. That viewer is begun before the branch, gets a page break after each job, and is
 * ended and shown after the branch. Types 3 to 7 instead fill an AccDataSet.dtJobReportDataTable
 * with positional rows and open an rdlc report in frmReportViewer. They do this once for all jobs
 * (3 and 4) or once per job (5 to 7), then return early. Every layout reads each job's JobRegister
 * row, joined to its latest JobAllocation visit, through the same BusinessLayer instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace ServiceCentre
{
    #region ReportEngine
    partial class ReportEngine : IDisposable
    {
        /// <summary>
        /// Takes the ids of the jobs to print, in print order, since every layout walks pJobIds
        /// with foreach and emits one slip or one data row per id. An empty list gives an empty
        /// HTML report for types 0 to 2 and an empty data table for types 3 and 4. For types 5 to 7
        /// it gives no report window at all, because those open their viewer inside the loop.
        /// </summary>
        public void JobSlip(List<long> pJobIds)
        {
            // Shared by every branch: lJobId holds the job currently being rendered, r holds that
            // job's JobRegister and latest-allocation row, and sqlstr holds the query that fetched
            // it. Each branch reassigns all three at the top of its loop before any use.
            long lJobId = 0;
            DataRow r;
            string sqlstr;
            using (BusinessLayer bl = new BusinessLayer())
            {
                foreach (long jobId in pJobIds)
                {
                    lJobId = jobId;
                }
            }
            // The HTML viewer is created and begun before the layout is known, so it exists for
            // every JobSlipType, but only types 0 to 2 write into it. Only paths that leave the
            // using block without returning reach crv.end() and crv.Show() at the bottom. It
            // shares this engine's MdiParent, and its ReportWidth of 850 is larger than the 730
            // used by the widest tables below.
            frmRepoViewer crv = new frmRepoViewer();
            crv.MdiParent = this.MdiParent;
            crv.ReportWidth = 850;
            crv.begin();
            using (BusinessLayer bl = new BusinessLayer())
            {
                // JobSlipType selects the layout. Each else-if below calls getConfiguration again
                // instead of reusing a value, so every test reads the setting anew. A value
                // outside 0 to 7 matches no branch: nothing is written, and the begun viewer is
                // still ended and shown, empty.
                if (CF.intOf(bl.getConfiguration("JobSlipType")) == 0)
                {                    
                    foreach (long jobId in pJobIds)
                    {                        
                        lJobId = jobId;
                        // The HTML layouts index driCustomer and r directly, so in these branches
                        // each job id needs both a customer row and a JobRegister row.
                        DataRow driCustomer = bl.getCustomerByJob(lJobId);
                        // Every layout uses this query shape. The subquery picks the highest
                        // VisitId for the job, so the LEFT JOIN attaches only the latest
                        // allocation. A job with no allocation still returns its JobRegister row,
                        // with the ja columns null. TargetDate, TechnicianCode and Helper2Code,
                        // read later, come from ja.*, since they are not in the explicit column
                        // list.
                        sqlstr = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.part,jr.MainComplaint,jr.detail" +
                                " FROM JobRegister jr(nolock) " +
                                " LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) " +
                                " WHERE jr.JobId=" + lJobId.ToString();
                        r = bl.fillDataRow(sqlstr);
                        crv.beginTable(0, 0, 0, 730);
                        crv.beginRow();
                        // The logo path is StartupPath with backslashes turned into forward
                        // slashes so it can sit inside an img src attribute. For example, a
                        // startup folder of C:\Apps\SC gives src="C:/Apps/SC/logoleft.jpg".
                        crv.cellData(2, 1, 0, "<img src=\"" + System.Windows.Forms.Application.StartupPath.Replace('\\', '/') + "/logoleft.jpg\">", "coldata");
                        crv.cellData(1, "<U>SERVICE REPORT</U><br>" + AppValues.CompanyName, "title1");
                        crv.beginRow();
                        crv.cellData(1, AppValues.htmlCompanyAddress, "title4");
                        crv.endRow();
                        crv.endTable();

                        // Second table: job number, job date and time on the first row, then
                        // report number and allocation target date and time on the second. Each
                        // date and time pair is split from one column with ToShortDateString and
                        // ToShortTimeString, so both formats follow the current culture.
                        crv.beginTable(1, 0, 0, 730);
                        crv.beginRow();
                        crv.cellDataNoWrap(0, "<b>Job No.: </b>" + lJobId.ToString().Trim(),"coldata");
                        crv.cellDataNoWrap(0, "<b>Job Date :</b> " + CF.dateTimeOf(r["jobdate"]).ToShortDateString().Trim(), "coldata");                        
                        crv.cellDataNoWrap(0, "<b>Time : </b>" + CF.dateTimeOf(r["jobdate"]).ToShortTimeString().Trim(), "coldata");

                        crv.endRow();

                        crv.beginRow();
                        crv.cellDataNoWrap(0, "<b>Report No.: </b>" + CF.stringOf(r["ReportNumber"]).Trim(),  "coldata");
                        // TargetDate comes from the latest visit's allocation, so after a
                        // reallocation the slip shows the newest target rather than the first one.
                        crv.cellDataNoWrap(0, "<b>Allocated Date :</b> " + CF.dateTimeOf(r["TargetDate"]).ToShortDateString().Trim(), "coldata");
                        crv.cellDataNoWrap(0, "<b>Time : </b>" + CF.dateTimeOf(r["TargetDate"]).ToShortTimeString().Trim(), "coldata");
                        crv.endRow();

                        crv.beginRow();
                        // This row holds two side-by-side columns. beginCol(2) opens the customer
                        // column with a nested 430-wide table, and beginCol() further down opens
                        // the company column with a 300-wide one. Since 430 + 300 = 730, the two
                        // match the outer table width. The row is closed only after both columns
                        // have ended.
                        crv.beginCol(2);
                        crv.beginTable(0, 0, 0, 430);


                        crv.beginRow();
                        crv.cellData(3, "<b>Customer Name : </b>" + CF.stringOf(driCustomer["CustomerName"]),"coldata");
                        crv.endRow();

                        string sAddressAndPhone1, sAddressAndPhone2;

                        // Address lines are joined with <br>, area and zone share one line, and
                        // Landmark gets its own label. For address 12 Main St, city Town, area
                        // East, zone Z1 and no landmark, the cell reads 12 Main St<br>Town<br>East
                        // Z1<br><b>Landmark : </b>.
                        sAddressAndPhone1 = CF.stringOf(driCustomer["address"]) + "<br>" +
                                    CF.stringOf(driCustomer["city"]) + "<br>" +
                                    CF.stringOf(driCustomer["area"]) + " " +
                                    CF.stringOf(driCustomer["zone"]) + "<br><b>Landmark : </b>" + CF.stringOf(driCustomer["Landmark"]);

                        crv.beginRow();
                        crv.cellData("left","top",2,0,"<b>Address : </b>" + sAddressAndPhone1,"coldata");

                        crv.beginRow();
                        // The four numbers are joined with two spaces each whether or not they are
                        // empty. A customer with only Mobile1 therefore gets that number followed
                        // by six spaces.
                        sAddressAndPhone2 = CF.stringOf(driCustomer["Mobile1"]) + "  " +
                                            CF.stringOf(driCustomer["Mobile2"]) + "  " +
                                            CF.stringOf(driCustomer["Phone1"]) + "  " +
                                            CF.stringOf(driCustomer["Phone2"]);
                        crv.cellData(3, "<b>Phone No. : </b>" + sAddressAndPhone2, "coldata");

                        crv.beginRow();
                        crv.cellData(3,"<b>Email : </b>" + CF.stringOf(driCustomer["email"]),"coldata");

                        crv.endRow();


                        crv.endRow();
                        crv.endTable();
                        crv.endCol();
                        

                        crv.beginCol();

                        
                        // The machine row is looked up by job id here, and only its
                        // InstallationDate is used, in the right-hand column further down. A null
                        // row prints a blank value after the colon.
                        DataRow driMac = bl.getMacByJobId(lJobId);
                        crv.beginTable(0, 0, 0, 300);


                        // The company block is rebuilt for every job. Address and City are joined
                        // by a space, Phones and email are appended on new lines only when
                        // non-empty, and web is always appended after a <br>. With Phones empty
                        // and email set, it gives Address City<br>Email : value<br>web. With no
                        // company row, both strings stay empty and the cells below print blank.
                        DataRow driCompany = bl.getCompany();
                        string sCompanyName = "";
                        string sCompanyAdress = "";
                        if (driCompany != null)
                        {
                            sCompanyName = CF.stringOf(driCompany["Company"]);
                            sCompanyAdress = CF.stringOf(driCompany["Address"]);
                            sCompanyAdress = sCompanyAdress + " " + CF.stringOf(driCompany["City"]);
                            string sPhone = "";
                            sPhone = CF.stringOf(driCompany["Phones"]);
                            if (sPhone != "") sCompanyAdress = sCompanyAdress + "<br>Phones : " + sPhone;
                            sPhone = CF.stringOf(driCompany["email"]);
                            if (sPhone != "") sCompanyAdress = sCompanyAdress + "<br>Email : " + sPhone;
                            sCompanyAdress = sCompanyAdress + "<br>"+ CF.stringOf(driCompany["web"]);
                        }

                        crv.beginRow();
                        // A bold company name, an &nbsp; spacer row and the address make up the
                        // right-hand column.
                        crv.cellData(3, "<B>" + sCompanyName + "</B>", "coldata");
                        crv.endRow();
                        crv.beginRow();
                        crv.cellData(3, "&nbsp;", "coldata");
                        crv.endRow();
                        crv.beginRow();
                        crv.cellData(3, sCompanyAdress, "coldata");
                        crv.endRow();
                        crv.endTable();
                        crv.endCol();




                        crv.endRow();

                        crv.beginRow();
                        // Full-width message row: the configured SRMessage snippet with
                        // %%TechName%% replaced by the underlined name of the technician from the
                        // latest allocation. The ?? "" keeps the cell text a string when no
                        // replaced text comes back.
                        crv.cellData(3,bl.getSnippetReplaced("SRMessage","%%TechName%%","<U>" + CF.stringOf(bl.getEmployeeName(CF.longOf(r["TechnicianCode"]))) + "</U>") ?? "", "coldata");
                        crv.endRow();

                        crv.beginCol(2);
                        // Left column of the second two-column row, 430 wide to line up with the
                        // customer table above, holding the complaint and the blank writing areas.
                        crv.beginTableMaxHeight(1, 0, 0, 430);


                        crv.beginRow();
                        // Nature of complaint joins part and MainComplaint with " - " and puts
                        // detail on the next line.
                        crv.cellData("left","top",0,0, "<b>Nature of Complaint : </b>" + CF.stringOf(r["part"]) + " - " + CF.stringOf(r["MainComplaint"]) + "<br>" +
                                                                                        CF.stringOf(r["detail"]) + "<br>","coldata");

                        crv.endRow();


                        // These rows carry only a label and a fixed run of <br> tags, leaving
                        // blank space on the printed slip for handwritten entries. Changing the
                        // number of tags changes the height of each writing area.
                        crv.beginRow();
                        crv.cellData("left", "top", 0, 0, "<b>Service Rendered : </b><br><br><Br><Br><br><br><br><br><br><br><br>", "coldata");
                        crv.endRow();
                        crv.beginRow();
                        crv.cellData("left", "top", 0, 0, "<b>Spares Replaced : </b><br><br><Br><Br><br>", "coldata");
                        crv.endRow();
                        crv.beginRow();
                        crv.cellData("left", "top", 0, 0, "<b>Technician Remarks : </b><br><br><Br><Br><br>", "coldata");
                        crv.endRow();
                        crv.beginRow();
                        crv.cellData("left", "top", 0, 0, "<b>Customer Remarks : </b><br><br><Br><Br><br><br><br><p align='center'>Customers Signature with Seal</p>", "coldata");
                        crv.endRow();

                        crv.endTable();
                        crv.endCol();


                        crv.beginCol();
                        // Right column, 300 wide to match the company table above, listing the
                        // installation date, the observation questions and the technician sign-off
                        // labels.
                        crv.beginTableMaxHeight(0, 1, 0, 300);
                        crv.beginRow();
                        crv.cellDataNoWrap(1, "Installation Date", "coldata");
                        if (driMac == null)
                            crv.cellDataNoWrap(1, ":&nbsp;", "coldataborderbottom");
                        else
                            crv.cellDataNoWrap(1, ":" + CF.dateTimeOf(driMac["InstallationDate"]).ToShortDateString(), "coldataborderbottom");
                        crv.endRow();

                        // Observation questions for the job are printed in the order returned. A
                        // heading appears only when Qtype differs from the previous row's value,
                        // which starts at 0. Qtype 2 gets Technical Observations, 3 gets Error
                        // Display, and any other type gets no heading. For Qtypes 2, 2, 3 the
                        // headings appear before the first and third rows, while an order such as
                        // 2, 3, 2 would repeat the first heading.
                        DataTable dtTechObservation = bl.getTechObservationQuestions(lJobId);
                        int iq = 0;
                        foreach (DataRow row in dtTechObservation.Rows)
                        {
                            if (CF.intOf(row["Qtype"]) != iq)
                            {
                                iq = CF.intOf(row["Qtype"]);
                                if (iq == 2)
                                {
                                    crv.beginRow();
                                    crv.cellData("top","left",3,200,"<b>Technical Observations: </b>","coldata");
                                    crv.endRow();
                                }
                                else if (iq==3)
                                {
                                    crv.beginRow();
                                    crv.cellData(3,"<b>Error Display: </b>","coldata");
                                    crv.endRow();
                                }
                                
                            }
                            // Each question row holds the question text, an underlined answer
                            // cell, and the question's Suffix aligned at the end.
                            crv.beginRow();
                            crv.cellDataNoWrap(1, row["Question"].ToString(), "coldata");
                            string s = "";                            
                            if (s == "")
                            {
                                crv.cellDataNoWrap(0, "&nbsp;", "coldataborderbottom");
                            }
                            else
                            {
                                crv.cellDataNoWrap(0, ":" + s, "coldataborderbottom");
                            }
                            crv.cellData("center", "right", 0, 0, row["Suffix"].ToString(), "coldata");
                            crv.endRow();                            
                        }

                        // Technician name and signature are printed only as labels, to be filled
                        // in by hand.
                        crv.beginRow();
                        crv.cellData(3,"Technician Name: ","coldata");
                        crv.endRow();
                        crv.beginRow();
                        crv.cellData(3,"Technician Sign: </b>","coldata");
                        crv.endRow();




                        crv.endTable();
                        crv.endCol();
                        crv.endRow();
                        crv.endTable();

                        // A page break after each job puts every slip on its own page, while all
                        // slips accumulate in the one viewer that is shown once after the branch.
                        crv.PageBreak();
                    }
                }
                else if (CF.intOf(bl.getConfiguration("JobSlipType")) == 1)
                {
                    DataRow drCompany;

                    drCompany = bl.getCompany();
                    foreach (long jobId in pJobIds)
                    {

                        lJobId = jobId;
                        DataRow driCustomer = bl.getCustomerByJob(lJobId);
                        // Same query as type 0 plus jr.UpdatedBy, aliased AttendedBy and shown as
                        // COMPLAINT ATND through getUserById, and jr.MachineId, which selects the
                        // machine row for this slip.
                        sqlstr = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.part,jr.MainComplaint,jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId" +
                                " FROM JobRegister jr(nolock) " +
                                " LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) " +
                                " WHERE jr.JobId=" + lJobId.ToString();
                        r = bl.fillDataRow(sqlstr);
                        string sAttendName;
                        sAttendName = bl.getUserById(CF.longOf(r["AttendedBy"]));
                        long lMachineId;
                        lMachineId = CF.longOf(r["MachineId"]);


                        DataRow driCompany = bl.getCompany();
                        string sCompanyName = "";
                        string sCompanyAdress = "";
                        if (driCompany != null)
                        {
                            sCompanyName = CF.stringOf(driCompany["Company"]);
                            sCompanyAdress = CF.stringOf(driCompany["Address"]);
                            sCompanyAdress = sCompanyAdress + " " + CF.stringOf(driCompany["City"]);
                            string sPhone = "";
                            sPhone = CF.stringOf(driCompany["Phones"]);
                            if (sPhone != "") sCompanyAdress = sCompanyAdress + "<br>Phones : " + sPhone;
                            sPhone = CF.stringOf(driCompany["email"]);
                            if (sPhone != "") sCompanyAdress = sCompanyAdress + "<br>Email : " + sPhone;
                            sCompanyAdress = sCompanyAdress + "<br>" + CF.stringOf(driCompany["web"]);
                        }

                        crv.beginTable(0, 0, 0, 730);
                        crv.beginRow();
                        // The company name sits between two empty cells, the second one styled
                        // colcurrency.
                        crv.cellData(2, 1, 0, "", "coldata");
                        crv.cellData(1, sCompanyName, "title1");
                        crv.cellData(2, 1, 0, "", "colcurrency");
                        crv.endRow();
                        crv.beginRow();
                        crv.cellData(1, sCompanyAdress, "title4");
                        crv.endRow();
                        crv.endTable();


                        // Bordered outer table, 730 wide, holding the heading, the customer and
                        // job-facts columns, the complaint table and the feedback section. It
                        // stays open until the signature row and is closed just before the page
                        // break.
                        crv.beginTable(1, 0, 2, 730);

                        crv.beginRow();
                        crv.cellDataNoWrap(3, "<b>FIELD JOB REPORT</b>", "rowheadcenter");
                        crv.endRow();

                        crv.beginRow();
                        crv.beginCol(2);
                        crv.beginTable(0, 0, 0, 430);

                        crv.beginRow();
                        crv.cellData(0, "<b>Customer Name : </b>" + CF.stringOf(driCustomer["CustomerName"]), "coldata");

                        crv.endRow();

                        string sAddressAndPhone1, sAddressAndPhone2;

                        sAddressAndPhone1 = CF.stringOf(driCustomer["address"]) + "<br>" +
                                    CF.stringOf(driCustomer["city"]) + "<br>" +
                                    CF.stringOf(driCustomer["area"]) + " " +
                                    CF.stringOf(driCustomer["zone"]) + "<br><b>Landmark : </b>" + CF.stringOf(driCustomer["Landmark"]);

                        crv.beginRow();
                        crv.cellData("left", "top", 2, 0, "<b>Address : </b>" + sAddressAndPhone1, "coldata");

                        crv.beginRow();
                        sAddressAndPhone2 = CF.stringOf(driCustomer["Mobile1"]) + "  " +
                                            CF.stringOf(driCustomer["Mobile2"]) + "  " +
                                            CF.stringOf(driCustomer["Phone1"]) + "  " +
                                            CF.stringOf(driCustomer["Phone2"]);
                        crv.cellData(3, "<b>Phone No. : </b>" + sAddressAndPhone2, "coldata");

                        crv.beginRow();
                        crv.cellData(3, "<b>Email : </b>" + CF.stringOf(driCustomer["email"]), "coldata");

                        crv.endRow();


                        crv.endRow();
                        crv.endTable();
                        crv.endCol();



                        crv.beginCol();
                        crv.beginTable(0, 0, 0, 300);
                        crv.beginRow();
                        // Right-hand column of job facts. TIME and COMPLAINT DATE both come from
                        // jobdate, and COMPLAINT COMPLETE is printed with no value.
                        crv.cellDataNoWrap(0, "<b>JOB NO.: </b>" + lJobId.ToString().Trim(), "coldata");
                        crv.endRow();

                        crv.beginRow();
                        crv.cellDataNoWrap(0, "<b>TIME : </b>" + CF.dateTimeOf(r["jobdate"]).ToShortTimeString().Trim(), "coldata");
                        crv.endRow();
                        crv.beginRow();
                        // Techniciancode here and TechnicianCode elsewhere both resolve, because
                        // DataRow lookup by column name falls back to a case-insensitive match
                        // when no exact match exists.
                        crv.cellDataNoWrap(0, "<b>TECHNICIAN NAME : </b>" + bl.getEmployeeName(CF.longOf(r["Techniciancode"])), "coldata");
                        crv.endRow();
                        crv.beginRow();
                        crv.cellDataNoWrap(0, "<b>COMPLAINT DATE :</b> " + CF.dateTimeOf(r["jobdate"]).ToShortDateString().Trim(), "coldata");
                        crv.endRow();
                        crv.beginRow();
                        crv.cellDataNoWrap(0, "<b>COMPLAINT ATND:</b> " + sAttendName, "coldata");
                        crv.endRow();
                        crv.beginRow();
                        crv.cellDataNoWrap(0, "<b>COMPLAINT TARGET :</b> " + CF.dateTimeOf(r["TargetDate"]).ToShortDateString().Trim(), "coldata");
                        crv.endRow();
                        crv.beginRow();
                        crv.cellDataNoWrap(0, "<b>COMPLAINT COMPLETE :</b> ", "coldata");
                        crv.endRow();
                        crv.endTable();
                        crv.endCol();

                        crv.endRow();


                        // The machine is looked up by the MachineId stored on the job, not by job
                        // id as in type 0.
                        DataTable dtMac = bl.getMac(lMachineId);

                        crv.beginRow();
                        crv.beginCol(3);
                        crv.beginTable(1, 0, 0, 730);
                        crv.beginRow();
                        crv.cellDataNoWrap(6, "<b>COMPLAINT:</b>", "coldata");
                        crv.endRow();


                        crv.beginRow();
                        // Six header cells whose width arguments add up to the table width: 80 +
                        // 50 + 100 + 200 + 200 + 100 = 730.
                        crv.cellData(0, 0, 80, "MODEL No.", "coldatabold");
                        crv.cellData(0, 0, 50, "SERIAL NUMBER", "coldatabold");
                        crv.cellData(0, 0, 100, "PUR DATE", "coldatabold");
                        crv.cellData(0, 0, 200, "NATURE OF COMPLAINT", "coldatabold");
                        crv.cellData(0, 0, 200, "ACTION TAKEN", "coldatabold");
                        crv.cellData(0, 0, 100, "STATUS", "coldatabold");
                        crv.endRow();
                        crv.beginRow();
                        // When a machine row exists, the first row's model, serial number and
                        // installation date fill their cells, and the complaint text goes under
                        // NATURE OF COMPLAINT. ACTION TAKEN and STATUS stay blank, with STATUS
                        // padded by <br> tags for height. Otherwise a single cell holds only the
                        // padding; its second argument is 6, the number of header cells.
                        if (dtMac != null && dtMac.Rows.Count > 0)
                        {
                            crv.cellData(0, 0, 80, CF.stringOf(dtMac.Rows[0]["ModelName"]) + "&nbsp;", "coldata");
                            crv.cellData(0, 0, 50, CF.stringOf(dtMac.Rows[0]["SerialNum"]) + "&nbsp;", "coldata");                            
                            crv.cellData(0, 0, 100, CF.dateTimeOf(dtMac.Rows[0]["InstallationDate"]).ToShortDateString() + "&nbsp;", "coldata");
                            crv.cellData(0, 0, 200, CF.stringOf(r["part"]) + "-" + CF.stringOf(r["MainComplaint"]) + "<br>" +
                                                    CF.stringOf(r["detail"]), "coldata");
                            crv.cellData(0, 0, 200, "&nbsp;", "coldata");
                            crv.cellData(0, 0, 100, "<br><br><br><br><br><br>", "coldata");
                        }
                        else
                        {
                            crv.cellData(0, 6, 100, "<br><br><br><br><br><br>", "coldata");
                        }

                        crv.endRow();

                        crv.endTable();
                        crv.endCol();
                        crv.endRow();


                        crv.beginRow();
                        crv.cellDataNoWrap(3, "<b>DESCRIPTION OF REPAIR:</b><br><br><br><br>", "coldata");
                        crv.endRow();

                        crv.beginRow();
                        crv.cellDataNoWrap(3, "<b>CUSTOMER FEEDBACK:</b><br>", "coldata");
                        crv.endRow();

                        crv.beginRow();
                        crv.beginCol(3);
                        crv.beginTable(0, 0, 0, 730);

                        crv.beginRow();
                        // Rating rows: a 230-wide label plus five 100-wide cells gives 230 + 5 ×
                        // 100 = 730. The suggestions row reaches the same total with a 230 label
                        // and one 500-wide cell.
                        crv.cellData(0, 0, 230, "1. Product Performance", "coldata");
                        crv.cellData(0, 0, 100, "Excellent :", "coldata");
                        crv.cellData(0, 0, 100, "Good :", "coldata");
                        crv.cellData(0, 0, 100, "Avg :", "coldata");
                        crv.cellData(0, 0, 100, "Poor :", "coldata");
                        crv.cellData(0, 0, 100, "", "coldata");
                        crv.endRow();

                        crv.beginRow();
                        crv.cellData(0, 0, 230, "2. After Sales Service", "coldata");
                        crv.cellData(0, 0, 100, "Excellent :", "coldata");
                        crv.cellData(0, 0, 100, "Good :", "coldata");
                        crv.cellData(0, 0, 100, "Avg :", "coldata");
                        crv.cellData(0, 0, 100, "Poor :", "coldata");
                        crv.cellData(0, 0, 100, "", "coldata");
                        crv.endRow();

                        crv.beginRow();
                        crv.cellData(0, 0, 230, "3. Any suggestions / Feed back :<br><Br><Br>", "coldata");
                        crv.cellData(0, 5, 500, "", "coldata");
                        crv.endRow();

                        crv.endTable();
                        crv.endCol();
                        crv.endRow();

                        crv.beginRow();
                        // Closing rows: a satisfaction line, then customer and engineer signature
                        // labels separated by an empty cell.
                        crv.cellData(0, 3, 0, "Product serviced upto my satisfaction:<br><Br><Br>", "coldata");
                        crv.endRow();
                        crv.beginRow();
                        crv.cellData(0, 0, 0, "<b>Customers Signature and Date:</b><br><Br><Br>", "coldata");
                        crv.cellData(0, 0, 0, "", "coldata");
                        crv.cellData(0, 0, 0, "<b>Service Engineer sign:</b><br><Br><Br>", "coldata");
                        crv.endRow();


                        crv.endTable();

                        crv.PageBreak();
                    }
                }
                else if (CF.intOf(bl.getConfiguration("JobSlipType")) == 2)
                {
                    DataRow drCompany;
                    drCompany = bl.getCompany();
                    foreach (long jobId in pJobIds)
                    {

                        lJobId = jobId;
                        DataRow driCustomer = bl.getCustomerByJob(lJobId);
                        sqlstr = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.part,jr.MainComplaint,jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId" +
                                " FROM JobRegister jr(nolock) " +
                                " LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) " +
                                " WHERE jr.JobId=" + lJobId.ToString();
                        r = bl.fillDataRow(sqlstr);
                        string sAttendName;
                        sAttendName = bl.getUserById(CF.longOf(r["AttendedBy"]));
                        long lMachineId;
                        lMachineId = CF.longOf(r["MachineId"]);

                        DataRow driCompany = bl.getCompany();
                        string sCompanyName = "";
                        string sCompanyAdress = "";
                        if (driCompany != null)
                        {
                            sCompanyName = CF.stringOf(driCompany["Company"]);
                            sCompanyAdress = CF.stringOf(driCompany["Address"]);
                            sCompanyAdress = sCompanyAdress + " " + CF.stringOf(driCompany["City"]);
                            string sPhone = "";
                            sPhone = CF.stringOf(driCompany["Phones"]);
                            if (sPhone != "") sCompanyAdress = sCompanyAdress + "<br>Phones : " + sPhone;
                            sPhone = CF.stringOf(driCompany["email"]);
                            if (sPhone != "") sCompanyAdress = sCompanyAdress + "<br>Email : " + sPhone;
                            sCompanyAdress = sCompanyAdress + "<br>" + CF.stringOf(driCompany["web"]);
                        }

                        crv.beginTable(0, 0, 0, 730);
                        crv.beginRow();
                        // The header row has three cells: the logo, built from StartupPath as in
                        // type 0, the centred JOB ORDER title, and the job number in the
                        // colcurrency style.
                        crv.cellData(1, 1, 0, "<img src=\"" +System.Windows.Forms.Application.StartupPath.Replace('\\', '/') + "/logoleft.jpg\">", "coldata");
                        crv.cellData(1, "<center><u>JOB ORDER</u></center>", "title1");
                        crv.cellData(1, 1, 0, "<b>No.: </b>" + lJobId.ToString().Trim(), "colcurrency");
                        crv.endRow();
                        crv.beginRow();
                        crv.beginCol(3);
                        // Nested bordered table, 720 wide, with two 350-wide cells: company on the
                        // left, customer on the right, 350 + 350 = 700.
                        crv.beginTable(1, 0, 2, 720);


                        crv.beginRow();
                        crv.cellData(0, 0, 350, "<B>" + sCompanyName + "</B><br>"+ sCompanyAdress, "coldata");
                        // Customer name, address, landmark, all four phone numbers and email are
                        // packed into one cell with <br> breaks.
                        crv.cellData(0, 0, 350, "<b>Customer Name & Address  </b><br>" + CF.stringOf(driCustomer["CustomerName"]) + "<br>" +
                                                CF.stringOf(driCustomer["address"]) + "<br>" +
                                                CF.stringOf(driCustomer["city"]) + "<br>" +
                                                CF.stringOf(driCustomer["area"]) + " " +
                                                CF.stringOf(driCustomer["zone"]) + "<br><b>Landmark : </b>" + CF.stringOf(driCustomer["Landmark"])
                                                + "<br><b>Phone No. : </b>" + CF.stringOf(driCustomer["Mobile1"]) + "  " +
                                            CF.stringOf(driCustomer["Mobile2"]) + "  " +
                                            CF.stringOf(driCustomer["Phone1"]) + "  " +
                                            CF.stringOf(driCustomer["Phone2"]) + "<br> <b>Email : </b>" + CF.stringOf(driCustomer["email"])

                                                , "coldata");
                        crv.endRow();
                        crv.endTable();
                        crv.endCol();
                        crv.endRow();

                        crv.beginRow();
                        crv.beginCol(3);
                        crv.beginTable(0, 0, 0, 720);
                        crv.beginRow();
                        // Five cells with underlined labels. Date and Time In both come from
                        // jobdate, Checked by from the allocation's Helper2Code, and Attended by
                        // from its technician. Time Out is left blank.
                        crv.cellData(0, "<br><b><u>Date</u></b><br>" + CF.dateTimeOf(r["jobdate"]).ToShortDateString().Trim() + "<br>", "coldata");
                        crv.cellData(0, "<br><b><u>Checked by</u></b><br>" + bl.getEmployeeName(CF.longOf(r["Helper2Code"])) + "<br>", "coldata");
                        crv.cellData(0, "<br><b><u>Attended by</u></b><br>" + bl.getEmployeeName(CF.longOf(r["Techniciancode"])) + "<br>", "coldata");
                        crv.cellData(0, "<br><b><u>Time In</u></b><br>" + CF.dateTimeOf(r["jobdate"]).ToShortTimeString().Trim() + "<br>", "coldata");
                        crv.cellData(0, "<br><b><u>Time Out</u></b><br>&nbsp;<br>", "coldata");
                        crv.endRow();
                        crv.endTable();
                        crv.endCol();
                        crv.endRow();

                        DataTable dtMac = bl.getMac(lMachineId);

                        crv.beginRow();
                        crv.beginCol(3);
                        crv.beginTable(1, 0, 0, 720);
                        crv.beginRow();
                        // Seven 90-wide header cells, 630 in total. Only Model and Make are
                        // filled, from MacDescription and BrandName, and when no machine row comes
                        // back the value row has no cells at all.
                        crv.cellData(0, 0, 90, "Bus", "coldatabold");
                        crv.cellData(0, 0, 90, "Truck", "coldatabold");
                        crv.cellData(0, 0, 90, "Model", "coldatabold");
                        crv.cellData(0, 0, 90, "Make", "coldatabold");
                        crv.cellData(0, 0, 90, "Sl. No.", "coldatabold");
                        crv.cellData(0, 0, 90, "KM", "coldatabold");
                        crv.cellData(0, 0, 90, "END. HOURS", "coldatabold");
                        crv.endRow();
                        crv.beginRow();
                        if (dtMac != null && dtMac.Rows.Count > 0)
                        {
                            crv.cellData(0, 0, 90, "&nbsp;", "coldata");
                            crv.cellData(0, 0, 90, "&nbsp;", "coldata");
                            crv.cellData(0, 0, 90, CF.stringOf(dtMac.Rows[0]["MacDescription"]), "coldata");
                            crv.cellData(0, 0, 90, CF.stringOf(dtMac.Rows[0]["BrandName"]), "coldata");
                            crv.cellData(0, 0, 90, "&nbsp;", "coldata");
                            crv.cellData(0, 0, 90, "&nbsp;", "coldata");
                            crv.cellData(0, 0, 90, "&nbsp;", "coldata");
                        }
                        crv.endRow();

                        crv.endTable();
                        crv.endCol();
                        crv.endRow();



                        crv.beginRow();
                        crv.beginCol(3);
                        crv.beginTable(1, 0, 0, 720);
                        crv.beginRow();
                        crv.cellData(2, "MACHINE FAULT", "coldatabold");
                        crv.cellData(2, "REMEDIAL ACTION", "coldatabold");
                        crv.endRow();
                        crv.beginRow();
                        // A long run of <br> tags under the MACHINE FAULT and REMEDIAL ACTION
                        // headers gives the handwritten area its height. The next row is a yes/no
                        // checklist spaced out with &nbsp; runs.
                        crv.cellData(4, "<br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br>", "coldata");
                        crv.endRow();
                        crv.beginRow();
                        crv.cellData(4, "FUEL  Yes/No  &nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;Spare Wheel  Yes/No&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;Jack & Handle  Yes/No&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;Tool Kit Yes/No  ", "coldata");
                        crv.endRow();
                        crv.endTable();
                        crv.endCol();
                        crv.endRow();


                        crv.beginRow();
                        // Authorisation text with space for a signature. The outer table opened at
                        // the header is closed right after it, before the page break.
                        crv.cellData(3, "Promised Deliver On:<br>I hereby authorise the jobs described to be executed using necessary materials. I agree upon the conditions mentioned in the estimate.<br><br><Br><Br>Signature", "coldata");
                        crv.endRow();
                        crv.endTable();

                        crv.PageBreak();
                    }
                }
                else if (CF.intOf(bl.getConfiguration("JobSlipType")) == 3)
                {
                    AccDataSet.dtJobReportDataTable dtR = new AccDataSet.dtJobReportDataTable();
                    DataRow drCompany;
                    drCompany = bl.getCompany();
                    // Declared outside the loop, so the company name and address passed as report
                    // parameters are those read during the last job. With no jobs, or with no
                    // company row, both stay empty.
                    string CompanyName="", CompanyAdress="";
                    foreach (long jobId in pJobIds)
                    {

                        lJobId = jobId;
                        DataRow driCustomer = bl.getCustomerByJob(lJobId);
                        // The query adds JobType, which JobType.getJobType turns into the text
                        // stored in the row.
                        sqlstr = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.part,jr.MainComplaint,jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId " +
                            ",JobType" + 
                                " FROM JobRegister jr(nolock) " +
                                " LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) " +
                                " WHERE jr.JobId=" + lJobId.ToString();
                        r = bl.fillDataRow(sqlstr);
                        string sAttendName;
                        sAttendName = bl.getUserById(CF.longOf(r["AttendedBy"]));
                        long lMachineId;
                        lMachineId = CF.longOf(r["MachineId"]);

                        drCompany = bl.getCompany();
                        if (drCompany != null)
                        {
                            CompanyName = CF.stringOf(drCompany["Company"]);
                            CompanyAdress = CF.stringOf(drCompany["Address"]);
                            CompanyAdress = CompanyAdress + " " + CF.stringOf(drCompany["City"]);
                            string sPhone = "";
                            sPhone = CF.stringOf(drCompany["Phones"]);
                            if (sPhone != "") CompanyAdress = CompanyAdress + "\nPhones : " + sPhone;
                            sPhone = CF.stringOf(drCompany["email"]);
                            if (sPhone != "") CompanyAdress = CompanyAdress + "\nEmail : " + sPhone;
                            CompanyAdress = CompanyAdress + "\n" + CF.stringOf(drCompany["web"]);
                        }                        

                        // A job whose customer row is null adds no data row, so that job is
                        // missing from the report while the others still print.
                        if (driCustomer != null)
                        {
                            string addr, custCAndP, CustANdP;
                            addr = CF.stringOf(driCustomer["address"]) + "\n" +
                                        CF.stringOf(driCustomer["city"]) + "\n" +
                                        CF.stringOf(driCustomer["area"]) + " " +
                                        CF.stringOf(driCustomer["zone"]) + "\nLandmark : " + CF.stringOf(driCustomer["Landmark"]);

                            custCAndP = CF.stringOf(driCustomer["Mobile1"]) + "  " +
                                                CF.stringOf(driCustomer["Mobile2"]) + "  " +
                                                CF.stringOf(driCustomer["Phone1"]) + "  " +
                                                CF.stringOf(driCustomer["Phone2"]);
                            CustANdP = addr;
                            // When getMac returns no row for the job's machine, a blank row is
                            // added so the machine values come out empty.
                            DataTable dtMac = bl.getMac(lMachineId);
                            if (dtMac.Rows.Count == 0) dtMac.Rows.Add(dtMac.NewRow());
                            string MacDesc = CF.stringOf(dtMac.Rows[0]["MacDescription"]);
                            string SerialNo = CF.stringOf(dtMac.Rows[0]["SerialNum"]);
                            string ModelName = CF.stringOf(dtMac.Rows[0]["ModelName"]);
                            string InstDate = CF.stringOf(dtMac.Rows[0]["InstallationDate"]);                            
                            

                            // Values are positional, in the table's column order. Here the first
                            // values are the job id, customer code, name, contact person, the
                            // address block and the joined phone numbers. Machine description,
                            // serial and model sit at positions 15 to 17, and the three
                            // getQuestionAnswerByMachineId answers at 18 to 20.
                            // DataRowCollection.Add throws when given more values than columns,
                            // and columns beyond the values given get their defaults.
                            dtR.Rows.Add(lJobId, CF.stringOf(driCustomer["CustCode"]),
                                        CF.stringOf(driCustomer["CustomerName"]), CF.stringOf(driCustomer["contactperson"]), 
                                        CustANdP, custCAndP,"",
                                        CF.dateTimeOf(r["JobDate"]).ToShortDateString(), "", 
                                        JobType.getJobType(CF.intOf(r["JobType"])), "", "", "", "", MacDesc, SerialNo, ModelName,
                                        bl.getQuestionAnswerByMachineId(lMachineId, "Sys Volt"),
                                        bl.getQuestionAnswerByMachineId(lMachineId, "Batt AH"),
                                        bl.getQuestionAnswerByMachineId(lMachineId, "Load Connected"), "", "", "",InstDate
                            );
                        }
                    }

                    // ReportTitle and ReportSubTitle carry the company name and the multi-line
                    // address into the report.
                    List<KeyValue> l = new List<KeyValue>();
                    l.Add(new KeyValue("ReportTitle", CompanyName));
                    l.Add(new KeyValue("ReportSubTitle", CompanyAdress));

                    // The viewer loads the rptJobReport3 rdlc by resource name and binds dtR to
                    // the AccDataSet_dtJobReport data source. ShowDialog blocks until the window
                    // closes. The return then leaves the method without reaching crv.end() and
                    // crv.Show(), so the begun HTML viewer is never shown for this type.
                    frmReportViewer frm = new frmReportViewer("ServiceCentre.rptJobReport3.rdlc", "AccDataSet_dtJobReport", dtR,l, true);
                    frm.ShowDialog();
                    return;
                }
                else if (CF.intOf(bl.getConfiguration("JobSlipType")) == 4)
                {
                    AccDataSet.dtJobReportDataTable dtR = new AccDataSet.dtJobReportDataTable();
                    DataRow drCompany;
                    drCompany = bl.getCompany();
                    string CompanyAdress="";
                    foreach (long jobId in pJobIds)
                    {

                        lJobId = jobId;
                        DataRow driCustomer = bl.getCustomerByJob(lJobId);
                        sqlstr = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.part,jr.MainComplaint,jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId " +
                            ",JobType" + 
                                " FROM JobRegister jr(nolock) " +
                                " LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) " +
                                " WHERE jr.JobId=" + lJobId.ToString();
                        r = bl.fillDataRow(sqlstr);
                        string sAttendName;
                        sAttendName = bl.getUserById(CF.longOf(r["AttendedBy"]));
                        long lMachineId;
                        lMachineId = CF.longOf(r["MachineId"]);                        

                        drCompany = bl.getCompany();
                        if (drCompany != null)
                        {
                            CF.stringOf(drCompany["Company"]);
                            CompanyAdress = CF.stringOf(drCompany["Address"]);
                            CompanyAdress = CompanyAdress + " " + CF.stringOf(drCompany["City"]);
                            string sPhone = "";
                            sPhone = CF.stringOf(drCompany["Phones"]);
                            if (sPhone != "") CompanyAdress = CompanyAdress + "Phones : " + sPhone;
                            sPhone = CF.stringOf(drCompany["email"]);
                            if (sPhone != "") CompanyAdress = CompanyAdress + "Email : " + sPhone;
                            CompanyAdress += CF.stringOf(drCompany["web"]);
                        }
                        

                        if (driCustomer != null)
                        {
                            string addr, custCAndP, CustANdP;
                            // The address block here stops at area, because zone and landmark
                            // travel in their own columns at positions 21 and 22.
                            addr = CF.stringOf(driCustomer["address"]) + "\n" +
                                        CF.stringOf(driCustomer["city"]) + "\n" +
                                        CF.stringOf(driCustomer["area"]);

                            custCAndP = CF.stringOf(driCustomer["Mobile1"]) + "  " +
                                                CF.stringOf(driCustomer["Mobile2"]) + "  " +
                                                CF.stringOf(driCustomer["Phone1"]) + "  " +
                                                CF.stringOf(driCustomer["Phone2"]);
                            CustANdP = addr;

                            DataTable dtMac = bl.getMac(lMachineId);
                            // Same blank-row fallback as in type 3, so Rows[0] exists even when
                            // the job has no machine.
                            if (dtMac.Rows.Count == 0) dtMac.Rows.Add(dtMac.NewRow());
                            string MacDesc = CF.stringOf(dtMac.Rows[0]["MacDescription"]);
                            string SerialNo = CF.stringOf(dtMac.Rows[0]["SerialNum"]);
                            string ModelName = CF.stringOf(dtMac.Rows[0]["ModelName"]);                            

                            

                            // Position 12 carries part, MainComplaint and detail joined by spaces,
                            // where type 3 passes an empty string. The rdlc for each type reads
                            // the columns that its own branch fills.
                            dtR.Rows.Add(lJobId, CF.stringOf(driCustomer["CustCode"]),
                                        CF.stringOf(driCustomer["CustomerName"]), CF.stringOf(driCustomer["contactperson"]),
                                        CustANdP, custCAndP, "",
                                        CF.dateTimeOf(r["JobDate"]).ToShortDateString(), "",
                                        JobType.getJobType(CF.intOf(r["JobType"])), "", CF.stringOf(r["part"]) + " " +
                                                            CF.stringOf(r["MainComplaint"]) + " " +
                                                            CF.stringOf(r["detail"]), "", "", MacDesc, SerialNo, ModelName,
                                        bl.getQuestionAnswerByMachineId(lMachineId, "Sys Volt"),
                                        bl.getQuestionAnswerByMachineId(lMachineId, "Batt AH"),
                                        bl.getQuestionAnswerByMachineId(lMachineId, "Load Connected"),
                                        CF.stringOf(driCustomer["Landmark"]),
                                        CF.stringOf(driCustomer["zone"]),
                                        CF.stringOf(driCustomer["email"])
                            );

                        }
                    }
                    

                    List<KeyValue> l = new List<KeyValue>();

                    // Same viewer call as type 3, but with the rptJobReport4 rdlc and no
                    // parameters.
                    frmReportViewer frm = new frmReportViewer("ServiceCentre.rptJobReport4.rdlc", "AccDataSet_dtJobReport", dtR, l, true);
                    frm.ShowDialog();
                    return;
                }
                else if (CF.intOf(bl.getConfiguration("JobSlipType")) == 5)
                {
                    DataRow drCompany;
                    drCompany = bl.getCompany();
                    string CompanyAdress="";

                    foreach (long jobId in pJobIds)
                    {
                        AccDataSet.dtJobReportDataTable dtR = new AccDataSet.dtJobReportDataTable();
                        lJobId = jobId;
                        DataRow driCustomer = bl.getCustomerByJob(lJobId);
                        // Adds jr.CommittedOn, which becomes the commit date passed as the last
                        // value of the row.
                        sqlstr = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.CommittedOn,jr.part,jr.MainComplaint,jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId " +
                            ",JobType" + 
                                " FROM JobRegister jr(nolock) " +
                                " LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) " +
                                " WHERE jr.JobId=" + lJobId.ToString();
                        r = bl.fillDataRow(sqlstr);
                        string sAttendName;
                        sAttendName = bl.getUserById(CF.longOf(r["AttendedBy"]));
                        long lMachineId;
                        lMachineId = CF.longOf(r["MachineId"]);                       
                        drCompany = bl.getCompany();
                        if (drCompany != null)
                        {
                            CF.stringOf(drCompany["Company"]);
                            CompanyAdress = CF.stringOf(drCompany["Address"]);
                            CompanyAdress = CompanyAdress + " " + CF.stringOf(drCompany["City"]);
                            string sPhone = "";
                            sPhone = CF.stringOf(drCompany["Phones"]);
                            if (sPhone != "") CompanyAdress = CompanyAdress + "\nPhones : " + sPhone;
                            sPhone = CF.stringOf(drCompany["email"]);
                            if (sPhone != "") CompanyAdress = CompanyAdress + "\nEmail : " + sPhone;
                            CompanyAdress = CompanyAdress + "\n" + CF.stringOf(drCompany["web"]);
                        }                        

                        if (driCustomer != null)
                        {
                            string addr, custCAndP, custPhone, CustANdP;
                            // Address lines are joined by \n, with Zone and Landmark on their own
                            // labelled lines.
                            addr = CF.stringOf(driCustomer["address"]) + "\n" +
                                        CF.stringOf(driCustomer["city"]) + "\n" +
                                        CF.stringOf(driCustomer["area"]) + "\nZone : " + CF.stringOf(driCustomer["zone"]) +                                        
                                        "\nLandmark : " + CF.stringOf(driCustomer["Landmark"]);
                                                
                            // Mobile numbers are separated by a tab and a slash, and the landline
                            // numbers go into a separate value. Types 3 and 4, by contrast, join
                            // all four numbers into one.
                            custCAndP = CF.stringOf(driCustomer["Mobile1"]) + "\t  /" + CF.stringOf(driCustomer["Mobile2"]);                                        
                            custPhone = CF.stringOf(driCustomer["Phone1"]) + "  " + CF.stringOf(driCustomer["Phone2"]);

                            CustANdP = addr;
                            string email;
                            email = CF.stringOf(driCustomer["email"]);
                    
                            DataTable dtMac = bl.getMac(lMachineId);
                            if (dtMac.Rows.Count == 0) dtMac.Rows.Add(dtMac.NewRow());
                            string MacDesc = CF.stringOf(dtMac.Rows[0]["MacDescription"]);
                            string SerialNo = CF.stringOf(dtMac.Rows[0]["SerialNum"]);
                            string ModelName = CF.stringOf(dtMac.Rows[0]["ModelName"]);
                            string InstDate = CF.dateTimeOf(dtMac.Rows[0]["InstallationDate"]).ToShortDateString();                    

                            string AttendName = CF.stringOf(bl.getEmployeeName(CF.longOf(r["TechnicianCode"])));
                            string BrandName = CF.stringOf(dtMac.Rows[0]["BrandName"]);

                            // Remarks combine MainComplaint and detail with tabs. MainComplaint No
                            // display and detail Blank give " Main Complaint:No display-\t\tDetail
                            // Blank".
                            string remarks = " Main Complaint:" + CF.stringOf(r["MainComplaint"]) + "-\t\tDetail " + CF.stringOf(r["detail"]);

                            string CommitDate = CF.dateTimeOf(r["CommittedOn"]).ToShortDateString();
                            // Positional row for this layout: the two phone values at 6 and 7,
                            // remarks at 12, technician name at 14, model and serial at 17 and 18,
                            // and the battery and load answers at 20 and 21. Email, installation
                            // date, brand and commit date are the last four of 26 values.
                            dtR.Rows.Add(lJobId, CF.stringOf(driCustomer["CustCode"]),
                                        CF.stringOf(driCustomer["CustomerName"]), CF.stringOf(driCustomer["contactperson"]),
                                        CustANdP, custCAndP, custPhone,
                                        CF.dateTimeOf(r["JobDate"]).ToShortDateString(), "",
                                        "", "", remarks,
                                        "", AttendName, "", "", ModelName, SerialNo, "",
                                        bl.getQuestionAnswerByMachineId(lMachineId, "Batt AH"),
                                        bl.getQuestionAnswerByMachineId(lMachineId, "Load Connected"),
                                        "",
                                        CF.stringOf(driCustomer["email"]),InstDate,BrandName,CommitDate
                            );

                        }

                        List<KeyValue> l = new List<KeyValue>();
                        string v = AppValues.AppPath + "\\companylogo.jpg";
                        if (System.IO.File.Exists(v))
                        {
                            l.Add(new KeyValue("logopath", "file:///" + v));
                        }

                        frmReportViewer frm = new frmReportViewer("ServiceCentre.rptJobReport5.rdlc", 
                                            "AccDataSet_dtJobReport", dtR, l, true);
                        frm.ShowDialog();
                    }
                    return;
                }
                else if (CF.intOf(bl.getConfiguration("JobSlipType")) == 6)
                {
                    DataRow drCompany;
                    drCompany = bl.getCompany();
                    string CompanyName = "", CompanyAdress = "";
                    foreach (long jobId in pJobIds)
                    {
                        AccDataSet.dtJobReportDataTable dtR = new AccDataSet.dtJobReportDataTable();

                        lJobId = jobId;
                        DataRow driCustomer = bl.getCustomerByJob(lJobId);
                        // The \r\n pieces only break the SQL text across lines. The Machines join
                        // adds BrandName to the job row, although the report row takes BrandName
                        // from the getMac result.
                        sqlstr = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.CommittedOn,jr.part,jr.MainComplaint, ma.BrandName,jr.contractid,\r\n" +
                                "jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId         \r\n" +
                                ",JobType " +
                                " FROM JobRegister jr(nolock) LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) LEFT JOIN Machines ma(NoLOCK) on ma.MachineId=jr.MachineId " +
                                " WHERE jr.JobId=" + lJobId.ToString();
                        r = bl.fillDataRow(sqlstr);
                        string sAttendName;
                        sAttendName = bl.getUserById(CF.longOf(r["AttendedBy"]));
                        long lMachineId;
                        lMachineId = CF.longOf(r["MachineId"]);
                        long lContractId;
                        lContractId = CF.longOf(r["ContractId"]);                        

                        drCompany = bl.getCompany();
                        if (drCompany != null)
                        {
                            CompanyName = CF.stringOf(drCompany["Company"]);
                            CompanyAdress = CF.stringOf(drCompany["Address"]);
                            CompanyAdress = CompanyAdress + " " + CF.stringOf(drCompany["City"]);
                            string sPhone = "";
                            sPhone = CF.stringOf(drCompany["Phones"]);
                            if (sPhone != "") CompanyAdress = CompanyAdress + "\nPhones : " + sPhone;
                            sPhone = CF.stringOf(drCompany["email"]);
                            if (sPhone != "") CompanyAdress = CompanyAdress + "\nEmail : " + sPhone;
                            CompanyAdress = CompanyAdress + "\n" + CF.stringOf(drCompany["web"]);
                        }

                        if (driCustomer != null)
                        {
                            string addr, custCAndP, custPhone, CustANdP;
                            // Address parts are joined with spaces on a single line, with Landmark
                            // after a label, in contrast to the \n-separated blocks of types 3 to
                            // 5.
                            addr = CF.stringOf(driCustomer["address"]) + "  " +
                                        CF.stringOf(driCustomer["city"]) + " " +
                                        CF.stringOf(driCustomer["area"]) + " " + CF.stringOf(driCustomer["zone"]) +
                                        "   Landmark : " + CF.stringOf(driCustomer["Landmark"]);
                            custCAndP = CF.stringOf(driCustomer["Mobile1"]) + " / " + CF.stringOf(driCustomer["Mobile2"]);
                            custPhone = CF.stringOf(driCustomer["Phone1"]) + " / " + CF.stringOf(driCustomer["Phone2"]);

                            CustANdP = addr;
                            string email;
                            email = CF.stringOf(driCustomer["email"]);

                            DataTable dtMac = bl.getMac(lMachineId);
                            if (dtMac.Rows.Count == 0) dtMac.Rows.Add(dtMac.NewRow());
                            string MacDesc = CF.stringOf(dtMac.Rows[0]["MacDescription"]);
                            string SerialNo = CF.stringOf(dtMac.Rows[0]["SerialNum"]);
                            string ModelName = CF.stringOf(dtMac.Rows[0]["ModelName"]);
                            
                            bl.getContractByCustomer(lContractId);
                            string BrandName = CF.stringOf(dtMac.Rows[0]["BrandName"]);

                            string sTechName = CF.stringOf(bl.getEmployeeName(CF.longOf(r["TechnicianCode"])));


                            // Positional row of 28 values. The address block is at 5, the mobile
                            // and landline pairs at 9 and 10, and email at 14, 17 and 26. Serial
                            // is at 16, machine description at 18, model at 19, the battery and
                            // load answers at 21 and 22, and brand at 27.
                            dtR.Rows.Add(lJobId, CF.stringOf(driCustomer["CustCode"]),
                                        CF.stringOf(driCustomer["CustomerName"]), CF.stringOf(driCustomer["contactperson"]),
                                        CustANdP, "", "",
                                        CF.dateTimeOf(r["JobDate"]).ToShortDateString(), custCAndP,
                                        custPhone, "", "",
                                        "", email, "", SerialNo, email, MacDesc, ModelName, "",
                                        bl.getQuestionAnswerByMachineId(lMachineId, "Batt AH"),
                                        bl.getQuestionAnswerByMachineId(lMachineId, "Load Connected"),
                                        "", "",
                                        "", email, BrandName,""
                            );

                        }
                        // Parameters for this job: the company name and address as ReportTitle and
                        // ReportSubTitle, plus a fixed subtitle under the separate key
                        // ReportSbTitle.
                        List<KeyValue> l = new List<KeyValue>();
                        l.Add(new KeyValue("ReportTitle", CompanyName));
                        l.Add(new KeyValue("ReportSbTitle", "Evsalor Group of Companies"));
                        l.Add(new KeyValue("ReportSubTitle", CompanyAdress));

                        frmReportViewer frm = new frmReportViewer("ServiceCentre.RptJobReport6.rdlc",
                        "AccDataSet_dtJobReport", dtR, l, true);
                        frm.ShowDialog();
                    }
                    return;
                }
                else if (CF.intOf(bl.getConfiguration("JobSlipType")) == 7)
                {
                    
                    DataRow drCompany;
                    drCompany = bl.getCompany();
                    string CompanyName = "", CompanyAdress = "";
                    foreach (long jobId in pJobIds)
                    {
                        AccDataSet.dtJobReportDataTable dtR = new AccDataSet.dtJobReportDataTable();
                        lJobId = jobId;
                        DataRow driCustomer = bl.getCustomerByJob(lJobId);
                        sqlstr = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.CommittedOn,jr.part,jr.MainComplaint, ma.BrandName,jr.contractid,\r\n" +
                                "jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId         \r\n" +
                                ",JobType " +
                                " FROM JobRegister jr(nolock) LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) LEFT JOIN Machines ma(NoLOCK) on ma.MachineId=jr.MachineId " +
                                " WHERE jr.JobId=" + lJobId.ToString();
                        r = bl.fillDataRow(sqlstr);
                        string sAttendName;
                        sAttendName = bl.getUserById(CF.longOf(r["AttendedBy"]));
                        long lMachineId;
                        lMachineId = CF.longOf(r["MachineId"]);

                        drCompany = bl.getCompany();
                        if (drCompany != null)
                        {
                            CompanyName = CF.stringOf(drCompany["Company"]);
                            CompanyAdress = CF.stringOf(drCompany["Address"]);
                            CompanyAdress = CompanyAdress + " " + CF.stringOf(drCompany["City"]);
                            string sPhone = "";
                            sPhone = CF.stringOf(drCompany["Phones"]);
                            if (sPhone != "") CompanyAdress = CompanyAdress + "\nPhones : " + sPhone;
                            sPhone = CF.stringOf(drCompany["email"]);
                            if (sPhone != "") CompanyAdress = CompanyAdress + "\nEmail : " + sPhone;
                            CompanyAdress = CompanyAdress + "\n" + CF.stringOf(drCompany["web"]);
                        }

                        if (driCustomer != null)
                        {
                            string addr, custCAndP, custPhone, CustANdP;
                            // The address block starts with a newline and the customer name,
                            // followed by labelled address, city, area with zone, and landmark
                            // lines.
                            addr = "\n" + CF.stringOf(driCustomer["CustomerName"]) + 
                                        "\n Address" + CF.stringOf(driCustomer["address"]) + 
                                        "\nCity:" + CF.stringOf(driCustomer["city"]) + 
                                        "\nArea:" + CF.stringOf(driCustomer["area"]) + "Zone: " + CF.stringOf(driCustomer["zone"]) +
                                        "\nLandmark : " + CF.stringOf(driCustomer["Landmark"]);
                            // Mobile and landline pairs carry their own labels and a slash, so a
                            // customer with only Mobile1 set gets "Mobile: " followed by that
                            // number and " / ".
                            custCAndP = "Mobile: " + CF.stringOf(driCustomer["Mobile1"]) + " / " + CF.stringOf(driCustomer["Mobile2"]);
                           
                            custPhone = "Phone:" + CF.stringOf(driCustomer["Phone1"]) + " / " + CF.stringOf(driCustomer["Phone2"]);
                            

                            CustANdP = addr;                             
                            string email;
                            email = "Email:" + CF.stringOf(driCustomer["email"]) ; 

                            DataTable dtMac = bl.getMac(lMachineId);
                            if (dtMac.Rows.Count == 0) dtMac.Rows.Add(dtMac.NewRow());
                            string MacDesc = CF.stringOf(dtMac.Rows[0]["MacDescription"]);
                            string SerialNo = CF.stringOf(dtMac.Rows[0]["SerialNum"]);
                            string ModelName = CF.stringOf(dtMac.Rows[0]["ModelName"]);

                            string BrandName = CF.stringOf(dtMac.Rows[0]["BrandName"]);

                            string sTechName = CF.stringOf(bl.getEmployeeName(CF.longOf(r["TechnicianCode"])));


                            // Positional row of 25 values in which the third value is the whole
                            // address block, already holding the customer name. The labelled email
                            // goes in at 12, 15 and 23, the technician name at 14, model and
                            // serial at 16 and 17, and the battery and load answers at 18 and 19.
                            dtR.Rows.Add(lJobId, CF.stringOf(driCustomer["CustCode"]),
                                        CustANdP, "", "", 
                                        custCAndP, custPhone,
                                        CF.dateTimeOf(r["JobDate"]).ToShortDateString(), "",
                                        "", "", email, "", sTechName, email, ModelName, SerialNo,
                                        bl.getQuestionAnswerByMachineId(lMachineId, "Batt AH"),
                                        bl.getQuestionAnswerByMachineId(lMachineId, "Load Connected"),
                                        "", "", "", email, "",""
                            );

                        }
                        List<KeyValue> l = new List<KeyValue>();
                        l.Add(new KeyValue("ReportTitle", CompanyName));                        
                        string v = AppValues.AppPath + "\\customlogo.jpg";
                        if (System.IO.File.Exists(v))
                        {
                            l.Add(new KeyValue("logopath", "file:///" + v));
                        }

                        frmReportViewer frm = new frmReportViewer("ServiceCentre.RptJobReport7.rdlc",
                        "AccDataSet_dtJobReport", dtR, l, true);
                        frm.ShowDialog();
                    }
                    return;
                }
            }






            // Reached only by types 0 to 2 and by a JobSlipType that matched no branch. It closes
            // what crv.begin() opened and shows the viewer.
            crv.end();
            crv.Show();




        }
    }
    #endregion
}
