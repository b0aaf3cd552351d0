/*
 * Prints an indoor job sheet for one job in one of eight layouts, chosen by the numeric
 * "IndoorJobType" configuration value. Each layout loads four things through one BusinessLayer:
 * the job row joined to its latest JobAllocation visit, the customer for the job, the company
 * record and the first machine row. It then formats them. Layout 0 writes HTML into a
 * frmRepoViewer through nested begin/end table, row and column calls and shows it without
 * blocking. Layouts 1 to 7 put one positional row into an AccDataSet.dtJobReport table and open a
 * named RDLC report modally, with KeyValue parameters for titles, logo or technician.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
namespace ServiceCentre
{
    internal partial class ReportEngine :IDisposable
    {
        /// <summary>
        /// Builds and shows the job sheet for pJobId. The four string parameters appear only in
        /// layout 0, as the accessories, spares estimate, labour charges and warranty values;
        /// layouts 1 to 7 read everything from the database. The setting is fetched again by each
        /// else-if test, so a value of 7 costs eight getConfiguration calls before its branch runs.
        /// </summary>
        public void JobSlipIndoor(long pJobId, string pAccessories, string pSpares
          , string pLabour,string pwarranty)
        {
            // Every branch copies pJobId into jobid before it builds any SQL, so this initial 0
            // never reaches a query.
            long jobid = 0;
            DataRow r;
            string sql;
            // r1 is created and begun for every layout, but only layout 0 and unmatched settings
            // reach r1.end() and r1.Show(). Branches 1 to 7 return before that, so r1 is
            // never shown for them.
            frmRepoViewer r1 = new frmRepoViewer();
            // The viewer gets the same MDI parent as this engine, so when shown it opens as a
            // child of that window. Its ReportWidth of 750 is wider than the 600 width that layout
            // 0 gives to its tables.
            r1.MdiParent = this.MdiParent;
            r1.ReportWidth = 750;
            r1.begin();
            // One BusinessLayer serves every lookup below. The returns in layouts 1 to 7 sit
            // inside this using block, so bl is disposed on those paths as well, after the modal
            // report window closes.
            using (BusinessLayer bl = new BusinessLayer())
            {
                // CF.intOf turns the stored setting into a number, and 0 selects the HTML job
                // sheet. A setting outside 0 to 7 matches none of the tests below.
                if (CF.intOf(bl.getConfiguration("IndoorJobType")) == 0)
                {
                    bl.getCompany();
                    jobid = pJobId;
                    DataRow customerdr = bl.getCustomerByJob(jobid);
                    // The left join keeps the job row even when the job has no allocation, and
                    // then the ja columns come back null. The subquery limits ja to the highest
                    // VisitId for this job, so ja.* describes the latest visit: with visits 1, 2
                    // and 3, only visit 3's columns appear. The id is a long, so its ToString is
                    // digits only.
                    sql = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.part,jr.MainComplaint,jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId,jr.CommittedOn " +
                    "FROM JobRegister jr(nolock)  LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)  " +
                    "WHERE jr.JobId=" + jobid.ToString();
                    r = bl.fillDataRow(sql);
                    bl.getUserById(CF.longOf(r["AttendedBy"]));
                    // MachineId from the job row is the key that getMac uses further down for the
                    // product block.
                    long machineid = CF.longOf(r["MachineId"]);
                    DataRow companydr = bl.getCompany();
                    string companyname = "";
                    string companyaddress = "";
                    // When getCompany finds no company row, companyname and companyaddress stay
                    // empty and the header cells print blank.
                    if (companydr != null)
                    {
                        companyname = CF.stringOf(companydr["Company"]);
                        companyaddress = CF.stringOf(companydr["Address"]);
                        // Phones and email are each added on a new HTML line only when not empty,
                        // while web is always appended after a <br>. Example: Address "A", City
                        // "C", Phones "P", empty email and web "W" give "A C<br>Phones : P<br>W".
                        companyaddress = companyaddress + " " + CF.stringOf(companydr["City"]);
                        string caddr = "";
                        caddr = CF.stringOf(companydr["Phones"]);
                        if (caddr != "")
                        {
                            companyaddress = companyaddress + "<br>Phones : " + caddr;
                        }
                        caddr = CF.stringOf(companydr["email"]);
                        if (caddr != "")
                        {
                            companyaddress = companyaddress + "<br>Email : " + caddr;
                        }
                        companyaddress = companyaddress + "<br>" + CF.stringOf(companydr["web"]);
                    }
                    // The header table puts the logo image and the company name in title1 style on
                    // the first row, then the composed address in title4 style on the second.
                    r1.beginTable(0, 0, 0, 600);
                    r1.beginRow();
                    // Backslashes in the start-up folder become forward slashes so the path can
                    // sit in the img src attribute. The image is read from logoleft.jpg in that
                    // folder.
                    r1.cellData(2, 1, 0, "<img src=\"" + Application.StartupPath.Replace('\\', '/') + "/logoleft.jpg\">", "coldata");
                    r1.cellData(1, companyname??"", "title1");
                    r1.endRow();
                    r1.beginRow();
                    r1.cellData(1, companyaddress, "title4");
                    r1.endRow();
                    r1.endTable();
                    // blank space
                    r1.beginTable(0, 0, 0, 600);
                    r1.beginRow();
                    r1.cellData(3, "&nbsp;", "coldata");
                    r1.beginRow();
                    // A single row carries the job date in the current culture's short date form
                    // on the left, the "JOB SHEET" title in the centre and the job number on the
                    // right.
                    r1.cellData(1, 1, 0, "<b>DATE :</b>" + CF.dateTimeOf(r["jobdate"]).ToShortDateString().Trim(), "coldata");
                    r1.cellData(1, "JOB SHEET", "title1");
                    r1.cellData(1, "<b>Job No. :</b>" + jobid.ToString().Trim(), "coldataright");
                    r1.endRow();
                    r1.endTable();
                    //Begin customer part
                    r1.beginTable(1, 0, 2, 600);
                    r1.beginRow();
                    // The outer row holds two columns. The customer table, 300 wide, goes on the
                    // left, and the machine table, also 300 wide, goes on the right, both inside
                    // the 600-wide outer table.
                    r1.beginCol(2);
                    //Customer begins here
                    r1.beginTable(0, 0, 0, 300);
                    r1.beginRow();
                    // The customer fields print straight from customerdr. The address cell stacks
                    // address, city, then area with zone, then landmark, on separate HTML lines.
                    r1.cellData(0, "<b>Customer Name : </b>" + CF.stringOf(customerdr["CustomerName"]), "coldata");
                    r1.endRow();
                    r1.beginRow();
                    r1.cellData("left", "top", 2, 0, "<b>Address : </b>" + CF.stringOf(customerdr["address"]) + "<br>" + CF.stringOf(customerdr["city"]) + "<br>"
                        + CF.stringOf(customerdr["area"]) + " " + CF.stringOf(customerdr["zone"])
                        + "<br><b>Landmark : </b>" + CF.stringOf(customerdr["Landmark"]), "coldata");
                    r1.beginRow();
                    // All four numbers are joined with slashes even when some are empty. Example:
                    // only Mobile1 "M" set gives "M///".
                    r1.cellData(3, "<b>Phone No. : </b>" + CF.stringOf(customerdr["Mobile1"]) + "/" + CF.stringOf(customerdr["Mobile2"])
                        + "/" + CF.stringOf(customerdr["Phone1"]) + "/" + CF.stringOf(customerdr["Phone2"]), "coldata");
                    r1.beginRow();
                    r1.cellData(3, "<b>Email : </b>" + CF.stringOf(customerdr["email"]), "coldata");
                    r1.endRow();
                    r1.endRow();
                    r1.endTable();
                    r1.endCol();
                    // getMac returns a table, and only its first row feeds the product, brand,
                    // model, serial and date lines.
                    DataTable machine = bl.getMac(machineid);
                    r1.beginCol(2);
                    r1.beginTable(0, 0, 0, 300);
                    r1.beginRow();
                    // The trailing "&nbsp;" keeps each cell from collapsing when the value is
                    // empty.
                    r1.cellData(0, "PRODUCT : " + CF.stringOf(machine.Rows[0]["MacDescription"]) + "&nbsp;", "coldata");
                    r1.endRow();
                    r1.beginRow();
                    r1.cellData(0, "BRAND:" + CF.stringOf(machine.Rows[0]["BrandName"]) + "&nbsp;", "coldata");
                    r1.endRow();
                    r1.beginRow();
                    r1.cellData(0, "MODEL : " + CF.stringOf(machine.Rows[0]["ModelName"]) + "&nbsp;", "coldata");
                    r1.endRow();
                    r1.beginRow();
                    r1.cellData(0, "SERIAL : " + CF.stringOf(machine.Rows[0]["SerialNum"]) + "&nbsp;", "coldata");
                    r1.endRow();
                    r1.beginRow();
                    // The "Date of Purc" line shows the machine's InstallationDate column in short
                    // date form.
                    r1.cellData(0, "Date of Purc : " + CF.dateTimeOf(machine.Rows[0]["InstallationDate"]).ToShortDateString() + "&nbsp;", "coldata");
                    r1.endRow();
                    r1.beginRow();
                    r1.cellData(0, "Date of Make: " + CF.dateTimeOf(machine.Rows[0]["Phone"]).ToShortDateString() + "&nbsp;", "coldata");
                    r1.endRow();
                    r1.beginRow();
                    // The warranty line prints the caller's pwarranty text, not a value from the
                    // machine row.
                    r1.cellData(0, "Warranty : " + pwarranty, "coldata");
                    r1.endRow();
                    r1.endTable();
                    r1.endCol();
                    //Machine ends here line
                    r1.endRow();
                    r1.beginRow();
                    // These label cells use no-wrap, and the "<br><br>&nbsp;" gives each row a
                    // fixed minimum height for handwritten entries.
                    r1.cellDataNoWrap(2, "<b>Customer COMPLAINT :</b><br><br>&nbsp;<br>", "coldata");
                    // The complaint value is the part, a dash and the main complaint, then the
                    // detail on the next line. Example: part "P", complaint "C" and detail "D"
                    // give "P-C<br>D".
                    r1.cellDataNoWrap(2, CF.stringOf(r["part"]) + "-"
                      + CF.stringOf(r["MainComplaint"]) + "<br>"
                      + CF.stringOf(r["detail"]), "coldata");
                    r1.endRow();
                    r1.beginRow();
                    r1.cellDataNoWrap(2, "<b>Accessories    :</b><br><br>&nbsp;", "coldata");
                    // The accessories, labour and spares values are the caller's strings placed in
                    // the value column. The Remarks row below gets an empty value cell.
                    r1.cellDataNoWrap(2, pAccessories, "coldata");
                    r1.endRow();

                    r1.beginRow();
                    r1.cellDataNoWrap(2, "<b>Remarks    :</b><br><br>&nbsp;", "coldata");
                    r1.cellDataNoWrap(2, "", "coldata");
                    r1.endRow();
                    r1.beginRow();
                    r1.cellDataNoWrap(2, "<b>Labour Charges     :</b><br><br>&nbsp;", "coldata");
                    r1.cellDataNoWrap(2, pLabour, "coldata");
                    r1.endRow();
                    r1.beginRow();
                    r1.cellDataNoWrap(2, "<b>Estimate Due Date     :</b><br><br>&nbsp;", "coldata");
                    // The estimate due date is the job's CommittedOn, shown in short date form.
                    r1.cellDataNoWrap(2, CF.dateTimeOf(r["Committedon"]).ToShortDateString(), "coldata");
                    r1.endRow();
                    r1.beginRow();
                    r1.cellDataNoWrap(2, "<b>Estimate for spare     :</b><br><br>&nbsp;", "coldata");
                    r1.cellDataNoWrap(2, pSpares, "coldata");
                    r1.endRow();
                    r1.beginRow();
                    // This spacer row of four line breaks separates the charge rows from the
                    // signature block.
                    r1.cellDataNoWrap(2, "&nbsp;", "coldata");
                    r1.cellDataNoWrap(2, "<br><br><br><br>", "coldata");
                    r1.endRow();
                    r1.beginRow();
                    // The signature block spans four columns and nests a table of five cells:
                    // customer signature, a receipt line ending with the company name, a
                    // tested-and-received line, the delivery date and a fixed closing cell.
                    r1.beginCol(4);
                    r1.beginTable(1, 0, 3, 600);
                    r1.cellData(0, "Signature of Customer :", "coldatatop");
                    r1.cellDataNoWrap(0, "Received the equipment<br><Br><br>" + companyname, "coldata");
                    r1.cellData(0, "Received the equipment Fully Tested and found in Good Condition", "coldata");
                    r1.cellData(0, "Date of Delivery", "coldata");
                    r1.cellData(0, "Electronics", "coldata");
                    r1.endTable();
                    r1.endCol();
                    r1.endRow();
                    r1.endTable();
                    // PageBreak closes the sheet, so anything added to the viewer after it starts
                    // on a new page. r1.end() and r1.Show() after the if chain finish and display
                    // the document.
                    r1.PageBreak(); 
                }
                else if(CF.intOf(bl.getConfiguration("IndoorJobType"))==1)
                {
                    bl.getCompany();
                    string companyname = "";
                    string companyaddress = "";
                   jobid = pJobId;
                   // Layouts 1 to 7 each create a fresh typed table and fill at most one row. They
                   // hand it to frmReportViewer under the data-source name AccDataSet_dtJobReport,
                   // which is the name the report definition binds to.
                   AccDataSet.dtJobReportDataTable rp1 = new AccDataSet.dtJobReportDataTable();


                    jobid = pJobId;
                    DataRow customerdr = bl.getCustomerByJob(jobid);
                    // Besides the latest-visit allocation join used in layout 0, this query
                    // left-joins Machines for BrandName and selects contractid and JobType. A
                    // missing machine therefore still returns the job row.
                    sql = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.CommittedOn,jr.part,jr.MainComplaint, ma.BrandName,jr.contractid,\r\n                                jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId         \r\n                                ,JobType \r\n                                FROM JobRegister jr(nolock) LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) LEFT JOIN Machines ma(NoLOCK)on ma.MachineId=jr.MachineId  " +
                    "WHERE jr.JobId=" + jobid.ToString();
                    r = bl.fillDataRow(sql);
                    bl.getUserById(CF.longOf(r["AttendedBy"]));
                    long machineid = CF.longOf(r["MachineId"]);
                    DataRow companydr = bl.getCompany();
                    if (companydr != null)
                    {
                        companyname = CF.stringOf(companydr["Company"]);
                        companyaddress = CF.stringOf(companydr["Address"]);
                        companyaddress = companyaddress + " " + CF.stringOf(companydr["City"]);
                        string caddr = "";
                        caddr = CF.stringOf(companydr["Phones"]);
                        if (caddr != "")
                        {
                            companyaddress = companyaddress + "\nPhones : " + caddr;
                        }
                        caddr = CF.stringOf(companydr["email"]);
                        if (caddr != "")
                        {
                            companyaddress = companyaddress + "\nEmail : " + caddr;
                        }
                        companyaddress = companyaddress + "\n" + CF.stringOf(companydr["web"]);
                    }
                    // Without a customer row nothing is added to rp1, so the report opens over an
                    // empty table while the ReportTitle parameter is still set.
                    if (customerdr != null)
                    {
                        // Name and address parts are packed into one text with \n breaks. Example:
                        // name N, address A, city C, area R, zone Z and landmark L give "N\n
                        // AddressA\nCity:CArea:R   Zone: Z\nLandmark : L".
                        string custAdd = CF.stringOf(customerdr["CustomerName"]) + "\n Address"+CF.stringOf(customerdr["address"]) + "\nCity:" + CF.stringOf(customerdr["city"])
                            +"Area:"+ CF.stringOf(customerdr["area"]) + "   Zone: " + CF.stringOf(customerdr["zone"])
                            + "\nLandmark : " + CF.stringOf(customerdr["Landmark"]);
                        string custPMobile = CF.stringOf(customerdr["Mobile1"]) + " / " + CF.stringOf(customerdr["Mobile2"]);
                        string custPPhone = CF.stringOf(customerdr["Phone1"]) + " / " + CF.stringOf(customerdr["Phone2"]);
                        //Begin customer part
                        
                        string custEmail =CF.stringOf(customerdr["email"]);
                        DataTable machine = bl.getMac(machineid);
                       string mName = CF.stringOf(machine.Rows[0]["MacDescription"]);
                        string serailNo = CF.stringOf(machine.Rows[0]["SerialNum"]);
                        string model = CF.stringOf(machine.Rows[0]["ModelName"]);
                        string brand = CF.stringOf(machine.Rows[0]["BrandName"]);
                        // TechnicianCode comes from the latest visit's allocation columns (ja.*),
                        // and getEmployeeName turns it into the printed name.
                        string technicianName= CF.stringOf(bl.getEmployeeName(CF.longOf(r["TechnicianCode"])));
                        // Rows.Add fills columns by position in the typed table's column order, so
                        // the place of each value decides which report field shows it. Here 25
                        // values are passed, and any later columns take their defaults. Passing
                        // more values than the table has columns throws ArgumentException. The
                        // getQuestionAnswerByMachineId calls send the machine id and a question
                        // label, and their results fill positions 18 and 19.
                        rp1.Rows.Add(jobid, CF.stringOf(customerdr["CustCode"]), custAdd, "", "", custPMobile, 
                            custPPhone, CF.dateTimeOf(r["JobDate"]).ToShortDateString(), 
                            "", "", "", custEmail, "", technicianName, custEmail, model, 
                            serailNo, bl.getQuestionAnswerByMachineId(machineid,"Batt AH"),
                            bl.getQuestionAnswerByMachineId(machineid,"Load Connected"), "",
                            "", "", custEmail, "", "");
                    }
                    // Only the company name is passed, as ReportTitle.
                    var rptParam = new List<KeyValue>();
                    rptParam.Add(new KeyValue("ReportTitle", companyname));
                 
                    // The first argument picks this layout's report definition by its
                    // namespace-qualified name. ShowDialog blocks until the user closes the
                    // viewer.
                    var ff = new frmReportViewer("ServiceCentre.RptIndoorJobReport1.rdlc", "AccDataSet_dtJobReport", rp1, rptParam, true);
                    ff.ShowDialog();
                    // This return skips r1.end() and r1.Show(), so only the RDLC viewer
                    // appears.
                    return;
                }
                else if (CF.intOf(bl.getConfiguration("IndoorJobType")) == 2)
                {
                    bl.getCompany();
                    string companyname = "";
                    string companyaddress = "";
                    // Layout 2 uses the widest row of all the layouts, with 31 values, and its
                    // query brings in job type, call status, allocating user and priority text.
                    AccDataSet.dtJobReportDataTable rp1 = new AccDataSet.dtJobReportDataTable();
                    jobid = pJobId;
                    DataRow customerdr = bl.getCustomerByJob(jobid);
                    // The inner joins to JobType, JobStatus and Priority mean a job
                    // missing any of these links returns no row. The extra JobAllocation join (J)
                    // is a left join limited to the latest visit. The left join to Logins keeps the row
                    // when AllocatedBy has no matching login.
                    sql = "SELECT ja.*,jr.Completed, jr.desc2 as [ReportNumber],jr.jobdate,jr.CommittedOn,jr.part,jr.MainComplaint,jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId " +
                     "            ,JT.JobType,JS.Description as callSt,LS.UserId,Pri.Description as Priority\r\n                            " +
                    "FROM JobRegister jr(nolock)  LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) " +
                    "inner join JobType JT (Nolock) on JT.JobTypeId=JR.JobType" +
                    "\r\n                            inner join JobStatus JS(Nolock) on JR.JobStatus=JS.JobStatusId" +
                    "\r\n                            left join JobAllocation J (Nolock)on  JR.JobId = J.JobId and J.VisitId = ja.VisitId " +
                    "\r\n                            left join Logins LS(nolock) on J.AllocatedBy=LS.LoginId" +
                    "\r\n                            inner join Priority Pri (nolock) on jr.priority=Pri.Priority" +
                    "             WHERE jr.JobId=" + jobid.ToString();

                    

                    // The inner joins in the query above can leave fillDataRow with no matching
                    // row for this job.
                    r = bl.fillDataRow(sql);
                    bl.getUserById(CF.longOf(r["AttendedBy"]));
                    long machineid = CF.longOf(r["MachineId"]);
                    DataRow companydr = bl.getCompany();
                    if (companydr != null)
                    {
                        companyname = CF.stringOf(companydr["Company"]);
                        companyaddress = CF.stringOf(companydr["Address"]);
                        companyaddress = companyaddress + " " + CF.stringOf(companydr["City"]);
                        string caddr = "";
                        caddr = CF.stringOf(companydr["Phones"]);
                        if (caddr != "")
                        {
                            companyaddress = companyaddress + "\nPhones : " + caddr;
                        }
                        caddr = CF.stringOf(companydr["email"]);
                        if (caddr != "")
                        {
                            companyaddress = companyaddress + "\nEmail : " + caddr;
                        }
                        companyaddress = companyaddress + "\n" + CF.stringOf(companydr["web"]);
                    }
                    if (customerdr != null)
                    {
                        //Begin customer part
                        string custAdd = CF.stringOf(customerdr["address"]) + "\n" + CF.stringOf(customerdr["city"]) + "\n"
                            + CF.stringOf(customerdr["area"]) + "\nZone : " + CF.stringOf(customerdr["zone"])
                            + "\nLandmark : " + CF.stringOf(customerdr["Landmark"]);
                        // Mobiles are joined with a tab, two spaces and a slash, and land lines
                        // with two spaces. Example: "M1" and "M2" give "M1\t  /M2".
                        string custPMobile = CF.stringOf(customerdr["Mobile1"]) + "\t  /" + CF.stringOf(customerdr["Mobile2"]);
                        string custPPhone = CF.stringOf(customerdr["Phone1"]) + "  " + CF.stringOf(customerdr["Phone2"]);
                        
                        // custEmail holds the packed address block and fills column 5. The
                        // customer's e-mail is custEmail2, placed at column 23.
                        string custEmail = custAdd;
                        string custEmail2 =CF.stringOf(customerdr["email"]);
                        DataTable machine = bl.getMac(machineid);
                        string mName = CF.stringOf(machine.Rows[0]["MacDescription"]);
                        string serailNo = CF.stringOf(machine.Rows[0]["SerialNum"]);
                        string model = CF.stringOf(machine.Rows[0]["ModelName"]);
                        string instDate = CF.dateTimeOf(machine.Rows[0]["InstallationDate"]).ToShortDateString();
                        string technicianName = CF.stringOf(bl.getEmployeeName(CF.longOf(r["TechnicianCode"])));
                        string brand = CF.stringOf(machine.Rows[0]["BrandName"]);
                        // The equipment condition combines complaint and detail. Example:
                        // complaint "M" and detail "D" give " Main Complaint: M-\n Detail:  D".
                        string eqpmCondition = " Main Complaint: " + CF.stringOf(r["MainComplaint"])
                             + "-\n Detail:  " + CF.stringOf(r["detail"]);
                        string commited = CF.dateTimeOf(r["CommittedOn"]).ToShortDateString();
                        string completed = CF.dateTimeOf(r["Completed"]).ToShortDateString();
                        string jobType = CF.stringOf(r["JobType"]);
                        string callStatus = CF.stringOf(r["callSt"]);
                        string macDetail1 = CF.stringOf(customerdr["MacDetail1"]);
                        string macDetail2 = CF.stringOf(customerdr["MacDetail2"]);
                        string macDetail3 = CF.stringOf(customerdr["MacDetail3"]);
                        // The contract dates come from the customer row here, whereas layouts 4
                        // and 5 read them from a separate contract lookup.
                        string contractDate = CF.dateTimeOf(customerdr["ContractDate"]).ToShortDateString();
                        string contStartDate = CF.dateTimeOf(customerdr["ContStartDate"]).ToShortDateString();
                        string contEndDate = CF.dateTimeOf(customerdr["ContEndDate"]).ToShortDateString();
                        string userId = CF.stringOf(r["UserId"]);
                        string priority = CF.stringOf(r["Priority"]);
                        string remarks = CF.stringOf(machine.Rows[0]["Remarks"]);
                        // The same typed table holds different data at the same position across
                        // layouts: column 3 is the customer name here but the packed address block
                        // in layout 1. Serial and model fill 16 and 17, the contract dates 27 to
                        // 29, and userId fills both 30 and 31.
                        rp1.Rows.Add(jobid, CF.stringOf(customerdr["CustCode"]), CF.stringOf(customerdr["CustomerName"]),CF.stringOf(customerdr["contactperson"]), custEmail, custPMobile,
                            custPPhone,CF.dateTimeOf(r["JobDate"]).ToShortDateString(), completed, jobType, "", eqpmCondition,
                            callStatus, technicianName, mName, serailNo, model, macDetail1, macDetail2, macDetail3, "", priority, custEmail2,
                            instDate, brand, commited, contractDate, contStartDate, contEndDate, userId, userId);
                    }
                    var rptParam = new List<KeyValue>();
                    string logopath = AppValues.AppPath + "\\companylogo.jpg";
                    if (File.Exists(logopath))
                    {
                        rptParam.Add(new KeyValue("logopath", "file:///" + logopath));
                    }
                    var ff = new frmReportViewer("ServiceCentre.rptJobReport5.rdlc", "AccDataSet_dtJobReport", rp1, rptParam, true);
                    ff.ShowDialog();
                    return;
                }
                else if (CF.intOf(bl.getConfiguration("IndoorJobType")) == 3)
                {
                    AccDataSet.dtJobReportDataTable rp1 = new AccDataSet.dtJobReportDataTable();
                    string companyname = "";
                    // companyprofile collects the company's Profile text so it can be passed as
                    // ReportProfile alongside the title and subtitle.
                    string companyaddress = "", companyprofile = "";
                    jobid = pJobId;
                    DataRow customerdr = bl.getCustomerByJob(jobid);
                    sql = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.CommittedOn,jr.part,jr.MainComplaint,jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId "+
                        "            ,JobType"+
                    "            FROM JobRegister jr(nolock)  LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)  WHERE jr.JobId=" + jobid.ToString();
                    r = bl.fillDataRow(sql);
                    bl.getUserById(CF.longOf(r["AttendedBy"]));
                    long machineid = CF.longOf(r["MachineId"]);
                    DataRow companydr = bl.getCompany();
                    if (companydr != null)
                    {
                        companyname = CF.stringOf(companydr["Company"]);
                        companyaddress = CF.stringOf(companydr["Address"]);
                        companyaddress = companyaddress + " " + CF.stringOf(companydr["City"]);
                        string caddr = "";
                        caddr = CF.stringOf(companydr["Phones"]);
                        if (caddr != "")
                        {
                            // The RDLC layouts break the address with \n rather than <br>, because
                            // this text goes into report parameters and fields, not HTML.
                            companyaddress = companyaddress + "\nPhones : " + caddr;
                        }
                        caddr = CF.stringOf(companydr["email"]);
                        if (caddr != "")
                        {
                            // Unlike Phones, the e-mail stays on the same line after a space.
                            // Example: Phones "P", email "E" and web "W" end the address with
                            // "\nPhones : P Email : E\nW".
                            companyaddress = companyaddress + " Email : " + caddr;
                        }
                        companyaddress = companyaddress + "\n" + CF.stringOf(companydr["web"]);
                        companyprofile = CF.stringOf(companydr["Profile"]);
                    }
                    if (customerdr != null)
                    {
                        //Begin customer part
                        string custAdd = CF.stringOf(customerdr["address"]) + "\n" + CF.stringOf(customerdr["city"]) + "\n"
                            + CF.stringOf(customerdr["area"]) + "\nZone : " + CF.stringOf(customerdr["zone"]);
                        string custPMobile = CF.stringOf(customerdr["Mobile1"]) + "\t  /" + CF.stringOf(customerdr["Mobile2"]);
                        string custPPhone = CF.stringOf(customerdr["Phone1"]) + "  " + CF.stringOf(customerdr["Phone2"]);
                        // The job date and time go into one string: the short date, then " Time
                        // :", then the short time from the same JobDate value.
                        string time = CF.dateTimeOf(r["JobDate"]).ToShortDateString()+" Time :"+CF.dateTimeOf(r["JobDate"]).ToShortTimeString();
                        string custEmail = custAdd;
                        string custAddress2 = CF.stringOf(customerdr["email"]);
                        DataTable machine = bl.getMac(machineid);
                        string mName = CF.stringOf(machine.Rows[0]["MacDescription"]);
                        string serailNo = CF.stringOf(machine.Rows[0]["SerialNum"]);
                        string MacNumber = CF.stringOf(machine.Rows[0]["MacNumber"]);
                        string model = CF.stringOf(machine.Rows[0]["ModelName"]);
                        string warrantyISDate = CF.stringOf(machine.Rows[0]["WarrantyStart"]);
                        string instDate =CF.dateTimeOf(machine.Rows[0]["InstallationDate"]).ToShortDateString();
                        string technicianName = CF.stringOf(bl.getEmployeeName(CF.longOf(r["TechnicianCode"])));
                        string radio = CF.stringOf(machine.Rows[0]["BrandName"]);
                        string contractType = CF.stringOf(r["MainComplaint"]) + "-\t\tDetail "+CF.stringOf(r["detail"]);
                        string commitedDate = CF.dateTimeOf(r["CommittedOn"]).ToShortDateString();
                        
                        // This row has 26 values. Column 10 is the job-type text from
                        // JobType.getJobType, the landmark fills both 11 and 21, and model and
                        // serial fill 16 and 17, the reverse of layout 2's order.
                        rp1.Rows.Add(jobid, 
                            CF.stringOf(customerdr["CustCode"])
                            , CF.stringOf(customerdr["CustomerName"])
                            , "", custEmail
                            , custPMobile
                            , "", time
                            , ""
                            , JobType.getJobType(CF.intOf(r["JobType"]))
                            , CF.stringOf(customerdr["Landmark"])
                            , CF.stringOf(r["part"]) + " " + CF.stringOf(r["MainComplaint"])
                            , "", technicianName
                            , mName, model, serailNo, bl.getQuestionAnswerByMachineId(machineid, "Sys Volt")
                            , bl.getQuestionAnswerByMachineId(machineid, "Batt AH"), bl.getQuestionAnswerByMachineId(machineid, "Load Connected")
                            ,CF.stringOf(customerdr["Landmark"]), CF.stringOf(customerdr["zone"]), CF.stringOf(customerdr["email"])
                        , instDate, radio, commitedDate);
                    }
                    var rptParam = new List<KeyValue>();
                    rptParam.Add(new KeyValue("ReportTitle", companyname));
                    rptParam.Add(new KeyValue("ReportSubTitle", companyaddress));
                    rptParam.Add(new KeyValue("ReportProfile", companyprofile));
                    // This layout's logo file is customlogo.jpg. It is added as logopath only when
                    // the file is present.
                    string logopath = AppValues.AppPath + "\\customlogo.jpg";
                    if (File.Exists(logopath))
                    {
                        rptParam.Add(new KeyValue("logopath", "file:///" + logopath));
                    }
                    var ff = new frmReportViewer("ServiceCentre.RptInJobReport3.rdlc", "AccDataSet_dtJobReport", rp1, rptParam, true);
                    ff.ShowDialog();
                    return;
                }
                else if (CF.intOf(bl.getConfiguration("IndoorJobType")) == 4)
                {
                    AccDataSet.dtJobReportDataTable rp1 = new AccDataSet.dtJobReportDataTable();
                    bl.getCompany();
                    string companyname = "";
                    string companyaddress = "";
                    jobid = pJobId;
                    DataRow customerdr = bl.getCustomerByJob(jobid);
                    

                    sql = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.Contractid,jr.jobdate,jr.CommittedOn,jr.part,jr.MainComplaint,ma.BrandName,jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId " +
                    "            ,JobType" +
                    "            FROM JobRegister jr(nolock)  LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) LEFT JOIN Machines ma(NoLOCK)on ma.MachineId=jr.MachineId  WHERE jr.JobId=" + jobid.ToString();
                    r = bl.fillDataRow(sql);
                    bl.getUserById(CF.longOf(r["AttendedBy"]));
                    long machineid = CF.longOf(r["MachineId"]);
                    // ContractId from the job row is the key passed to getGcCont, so this layout
                    // shows the contract recorded on the job.
                    long contractid= CF.longOf(r["ContractId"]);
                    DataRow companydr = bl.getCompany();
                    if (companydr != null)
                    {
                        companyname = CF.stringOf(companydr["Company"]);
                        companyaddress = CF.stringOf(companydr["Address"]);
                        companyaddress = companyaddress + " " + CF.stringOf(companydr["City"]);
                        string caddr = "";
                        caddr = CF.stringOf(companydr["Phones"]);
                        if (caddr != "")
                        {
                            companyaddress = companyaddress + "\nPhones : " + caddr;
                        }
                        caddr = CF.stringOf(companydr["email"]);
                        if (caddr != "")
                        {
                            companyaddress = companyaddress + "\nEmail : " + caddr;
                        }
                        companyaddress = companyaddress + "\n" + CF.stringOf(companydr["web"]);
                    }
                    if (customerdr != null)
                    {
                        // Contract Type and Date is Here
                        string contractType="",st="";
                        //Begin customer part
                        string custAdd = CF.stringOf(customerdr["address"]) + "\n" + CF.stringOf(customerdr["city"]) + "\n"
                            + CF.stringOf(customerdr["area"]) + "\nZone : " + CF.stringOf(customerdr["zone"]);
                        string landmark = CF.stringOf(customerdr["Landmark"]);
                        string custPMobile = CF.stringOf(customerdr["Mobile1"]) + "\t  /" + CF.stringOf(customerdr["Mobile2"]);
                        string custPPhone = CF.stringOf(customerdr["Phone1"]) + "  " + CF.stringOf(customerdr["Phone2"]);
                        string custEmail = custAdd;
                        string custAddress2 = CF.stringOf(customerdr["email"]);
                        DataTable machine = bl.getMac(machineid);
                        string mName = CF.stringOf(machine.Rows[0]["MacDescription"]);
                        string serailNo = CF.stringOf(machine.Rows[0]["SerialNum"]);
                        string MacNumber = CF.stringOf(machine.Rows[0]["MacNumber"]);
                        string model = CF.stringOf(machine.Rows[0]["ModelName"]);
                        string warrantyISDate = CF.stringOf(machine.Rows[0]["WarrantyStart"]);
                        string instDate = CF.stringOf(machine.Rows[0]["InstallationDate"]);
                        instDate = CF.dateTimeOf(machine.Rows[0]["InstallationDate"]).ToShortDateString();
                        // When getGcCont returns no rows, contractType and st stay empty.
                        // Otherwise the first row gives "Type:" plus Contype, and a range "S -- E"
                        // built from its start and end dates in short form.
                        DataTable dt = bl.getGcCont(contractid);
                        if (dt.Rows.Count != 0)
                        {
                            contractType = "Type:"+CF.stringOf(dt.Rows[0]["Contype"]);
                            st = CF.dateTimeOf(dt.Rows[0]["ContStartDate"]).ToShortDateString() + " -- " + CF.dateTimeOf(dt.Rows[0]["ContEndDate"]).ToShortDateString();
                        }
                       string date =CF.dateTimeOf(r["JobDate"]).ToShortDateString();
                        string technicianName = CF.stringOf(bl.getEmployeeName(CF.longOf(r["TechnicianCode"])));
                        string brandName = CF.stringOf(machine.Rows[0]["BrandName"]);
                        string mc = CF.stringOf(r["MainComplaint"]);
                        string commitedDate = CF.dateTimeOf(r["CommittedOn"]).ToShortDateString();

                        // This row has 28 values. The serial number fills columns 13 and 16, the
                        // machine description 15 and 22, the contract type 11 and the contract
                        // date range 27.
                        rp1.Rows.Add(jobid,
                            CF.stringOf(customerdr["CustCode"])
                            , CF.stringOf(customerdr["CustomerName"])
                            , CF.stringOf(customerdr["ContactPerson"]), custEmail
                            , custPMobile, "", date
                            , "", "", contractType
                            , mc
                            ,serailNo , technicianName,mName,serailNo, model
                            , bl.getQuestionAnswerByMachineId(machineid, "Sys Volt"), bl.getQuestionAnswerByMachineId(machineid, "Batt AH"), bl.getQuestionAnswerByMachineId(machineid, "Load Connected")
                            , CF.stringOf(customerdr["Landmark"]),mName, CF.stringOf(customerdr["email"])
                            , instDate, brandName, commitedDate, st, "");
                    }
                    var rptParam = new List<KeyValue>();
                    rptParam.Add(new KeyValue("ReportTitle", companyname));
                    // ReportSbTitle and ReportSubTitle are two distinct parameter names. The first
                    // receives a fixed literal, and the second receives the composed company
                    // address.
                    rptParam.Add(new KeyValue("ReportSbTitle", "Evsalor Group of Companies"));
                    rptParam.Add(new KeyValue("ReportSubTitle", companyaddress));
                    var ff = new frmReportViewer("ServiceCentre.RptInJobReport4.rdlc", "AccDataSet_dtJobReport", rp1, rptParam, true);
                    ff.ShowDialog();
                    return;

                }
                else if (CF.intOf(bl.getConfiguration("IndoorJobType")) == 5)
                {
                    AccDataSet.dtJobReportDataTable rp1 = new AccDataSet.dtJobReportDataTable();
                    bl.getCompany();
                    string companyname = "";
                    string companyaddress = "";
                    string contractType="", endDate="";
                    jobid = pJobId;
                    DataRow customerdr = bl.getCustomerByJob(jobid);
                    sql = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.CommittedOn,jr.part,jr.MainComplaint, ma.BrandName,jr.contractid,\r\n                                jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId         \r\n                                ,JobType \r\n                                FROM JobRegister jr(nolock) LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) LEFT JOIN Machines ma(NoLOCK)on ma.MachineId=jr.MachineId  " +
                    "WHERE jr.JobId=" + jobid.ToString();
                    r = bl.fillDataRow(sql);
                    bl.getUserById(CF.longOf(r["AttendedBy"]));
                    long machineid = CF.longOf(r["MachineId"]);
                    long contractid = CF.longOf(r["ContractId"]);
                    DataRow companydr = bl.getCompany();
                    if (companydr != null)
                    {
                        companyname = CF.stringOf(companydr["Company"]);
                        companyaddress = CF.stringOf(companydr["Address"]);
                        // This layout puts City on its own line after Address and appends only
                        // Phones, leaving out e-mail and web.
                        companyaddress = companyaddress + " \n" + CF.stringOf(companydr["City"]);
                        string caddr = "";
                        caddr = CF.stringOf(companydr["Phones"]);
                        if (caddr != "")
                        {
                            companyaddress = companyaddress + "\n Phones : " + caddr;
                        }
                    }
                    if (customerdr != null)
                    {
                        //Begin customer part
                        string custAdd = CF.stringOf(customerdr["address"]) + " City:" + CF.stringOf(customerdr["city"])
                            + "  Area:" + CF.stringOf(customerdr["area"])+ "  Zone:" + CF.stringOf(customerdr["zone"])
                            + "  Landmark : " + CF.stringOf(customerdr["Landmark"]);
                        // The two mobiles share a line, then a line break, then the two land
                        // lines. Example: "M1", "M2", "P1" and "P2" give "M1   M2 \nP1   P2".
                        string custPMobile = CF.stringOf(customerdr["Mobile1"]) + "   " 
                            + CF.stringOf(customerdr["Mobile2"]) + " \n" + CF.stringOf(customerdr["Phone1"])
                            +"   "  + CF.stringOf(customerdr["Phone2"]);
                        
                        
                        string custAddress2 = custAdd;
                        string custEmail = CF.stringOf(customerdr["email"]);
                        DataTable machine = bl.getMac(machineid);
                        string mName = CF.stringOf(machine.Rows[0]["MacDescription"]);
                        string serailNo = CF.stringOf(machine.Rows[0]["SerialNum"]);
                        // Unlike layout 4, the contract is found through the machine with
                        // getContractByMachine. endDate receives the start and end dates joined by
                        // " - ", and stays empty when no contract row exists.
                        DataTable dt = bl.getContractByMachine(machineid);
                        if (dt.Rows.Count != 0)
                        {
                            contractType =CF.stringOf(dt.Rows[0]["ConType"]);
                            endDate =CF.dateTimeOf(dt.Rows[0]["ContStartDate"]).ToShortDateString()+" - "+ CF.dateTimeOf(dt.Rows[0]["ContEndDate"]).ToShortDateString();
                        }
                        string eqpmcondition = CF.stringOf(r["MainComplaint"]) + "-\nDetail " + CF.stringOf(r["detail"]);
                        // radio joins brand and model. Example: brand "B" and model "X" give "B
                        // Model: X".
                        string radio = CF.stringOf(machine.Rows[0]["BrandName"])+ "     Model: " + CF.stringOf(machine.Rows[0]["ModelName"]);
                        string technicianName = CF.stringOf(bl.getEmployeeName(CF.longOf(r["TechnicianCode"])));
                        // This row has 28 values. The packed address is column 5, the e-mail fills
                        // 17 and 26, the machine description 18, brand with model 25 and the
                        // contract range the last position.
                        rp1.Rows.Add(jobid, CF.stringOf(customerdr["CustCode"]), CF.stringOf(customerdr["CustomerName"])
                            , CF.stringOf(customerdr["contactperson"])
                            , custAdd, custPMobile, "", CF.dateTimeOf(r["JobDate"]).ToShortDateString(), ""
                            , "", contractType
                            , eqpmcondition
                            , ""
                            , technicianName,""
                            , serailNo, custEmail
                            , mName
                            ,""
                            , ""
                            , bl.getQuestionAnswerByMachineId(machineid, "Batt AH"), bl.getQuestionAnswerByMachineId(machineid, "Load Connected")
                            , ""
                            , "",radio,custEmail
                            , "", endDate);
                    }
                    var rptParam = new List<KeyValue>();
                    rptParam.Add(new KeyValue("ReportTitle", companyname));
                    rptParam.Add(new KeyValue("ReportSbTitle", "Evsalor Group of Companies"));
                    rptParam.Add(new KeyValue("ReportSubTitle", companyaddress));
                    var ff = new frmReportViewer("ServiceCentre.RptJobReport6.rdlc", "AccDataSet_dtJobReport", rp1, rptParam, true);
                    ff.ShowDialog();
                    return;

                }
                else if (CF.intOf(bl.getConfiguration("IndoorJobType")) == 6)
                {
                    AccDataSet.dtJobReportDataTable rp1 = new AccDataSet.dtJobReportDataTable();
                    bl.getCompany();
                    string companyname = "";
                    string companyaddress = "";
                    jobid = pJobId;
                    DataRow customerdr = bl.getCustomerByJob(jobid);
                     sql="";
                    // JobStatus is left-joined, so a status id with no match still returns the job
                    // row, and Status comes back null.
                    sql = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.part,jr.MainComplaint,jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId " +
                        "            ,JobType,js.Description as[Status]" +
                    "            FROM JobRegister jr(nolock)  LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)  LEFT JOIN JobStatus js(NOLOCK) ON js.JobStatusId = jr.JobStatus  WHERE jr.JobId=" + jobid.ToString();
                    r = bl.fillDataRow(sql);
                    bl.getUserById(CF.longOf(r["AttendedBy"]));
                    long machineid = CF.longOf(r["MachineId"]);
                    DataRow companydr = bl.getCompany();
                    if (companydr != null)
                    {
                        companyname = CF.stringOf(companydr["Company"]);
                        companyaddress = CF.stringOf(companydr["Address"]);
                        companyaddress = companyaddress + " " + CF.stringOf(companydr["City"]);
                        string caddr = "";
                        caddr = CF.stringOf(companydr["Phones"]);
                        if (caddr != "")
                        {
                            companyaddress = companyaddress + "\nPhones : " + caddr;
                        }
                        caddr = CF.stringOf(companydr["email"]);
                        if (caddr != "")
                        {
                            companyaddress = companyaddress + "\nEmail : " + caddr;
                        }
                        companyaddress = companyaddress + "\n" + CF.stringOf(companydr["web"]);
                    }
                    if (customerdr != null)
                    {
                        //Begin customer part
                        string custAdd = CF.stringOf(customerdr["address"]) + "\n" + CF.stringOf(customerdr["city"]) + "\n"
                           + CF.stringOf(customerdr["area"]) + " " + CF.stringOf(customerdr["zone"])
                           + "\nLandmark : " + CF.stringOf(customerdr["Landmark"]);
                        string custPMobile = CF.stringOf(customerdr["Mobile1"])+ "  " + CF.stringOf(customerdr["Mobile2"])
                            + "  "+CF.stringOf(customerdr["Phone1"]) + "  " + CF.stringOf(customerdr["Phone2"]);
                       
                        string custAddress2 = custAdd;
                        DataTable machine = bl.getMac(machineid);
                        string desc2 = CF.stringOf(machine.Rows[0]["MacDescription"]);
                        string serailNo = CF.stringOf(machine.Rows[0]["SerialNum"]);
                        string model = CF.stringOf(machine.Rows[0]["ModelName"]);
                        // The complaint text puts the main complaint first and the part second.
                        // Example: complaint "C" and part "P" give "C-P".
                        string part = CF.stringOf(r["mainComplaint"]) + "-" + CF.stringOf(r["part"]);
                        string technicianName = CF.stringOf(bl.getEmployeeName(CF.longOf(r["TechnicianCode"])));
                        string status = CF.stringOf(r["Status"]);
                        // The installation date is passed as CF.stringOf text rather than a
                        // ToShortDateString value, unlike layouts 2 to 5.
                        string installationDate=CF.stringOf(machine.Rows[0]["InstallationDate"]);
                        // This row has 30 values. The status fills columns 13 and 30, the job-type
                        // text 10, the installation date 28, and columns 21 to 27 stay empty.
                        rp1.Rows.Add(jobid, CF.stringOf(customerdr["CustCode"]), CF.stringOf(customerdr["CustomerName"])
                            , CF.stringOf(customerdr["contactperson"])
                            , custAddress2, custPMobile, "", CF.dateTimeOf(r["JobDate"]).ToShortDateString(), ""
                         , JobType.getJobType(CF.intOf(r["JobType"])),"", part, status
                            , technicianName
                            ,desc2
                            ,serailNo,model
                         , bl.getQuestionAnswerByMachineId(machineid, "Sys Volt"), bl.getQuestionAnswerByMachineId(machineid, "Batt AH"), bl.getQuestionAnswerByMachineId(machineid, "Load Connected")
                            , "", "", "", "", "", ""
                            , "",installationDate, "", status);
                    }
                    var rptParam = new List<KeyValue>();
                    // Only the optional logo, jobreportlogo.jpg, is passed as a parameter here; no
                    // title or address parameter is added.
                    string logopath = AppValues.AppPath + "\\jobreportlogo.jpg";
                    if (File.Exists(logopath))
                    {
                        rptParam.Add(new KeyValue("logopath", "file:///" + logopath));
                    }
                    var ff = new frmReportViewer("ServiceCentre.rptJobReport8.rdlc", "AccDataSet_dtJobReport", rp1, rptParam, true);
                    ff.ShowDialog();
                    return;

                }
                else if (CF.intOf(bl.getConfiguration("IndoorJobType")) == 7)
                {
                    AccDataSet.dtJobReportDataTable rp1 = new AccDataSet.dtJobReportDataTable();
                    bl.getCompany();
                    string companyname = "";
                    string companyaddress = "";
                    jobid = pJobId;
                    long pJob = pJobId;
                    DataRow customerdr = bl.getCustomerByJob(jobid);
                    // The Employee join on the latest visit's TechnicianCode brings EmpName into
                    // the job row. This layout therefore takes the technician's name from the
                    // query, not from getEmployeeName.
                    sql = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.part,jr.MainComplaint,jr.detail,jr.UpdatedBy as [AttendedBy],jr.MachineId " +
                        "            ,JobType,Emp.EmpName " +
                    "            FROM JobRegister jr(nolock)  LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid) left join Employee Emp (NOLOCK) ON ja.TechnicianCode=Emp.EmpId WHERE jr.JobId=" + jobid.ToString();
                   
                    r = bl.fillDataRow(sql);
                    bl.getUserById(CF.longOf(r["AttendedBy"]));
                    long machineid = CF.longOf(r["MachineId"]);
                    // The name goes through CF.sqlStringOf and is passed as the TechName
                    // parameter, not as a row column.
                    string name =CF.sqlStringOf(r["EmpName"]);
                    DataRow companydr = bl.getCompany();
                    if (companydr != null)
                    {
                        companyname = CF.stringOf(companydr["Company"]);
                        companyaddress = CF.stringOf(companydr["Address"]);
                        companyaddress = companyaddress + " " + CF.stringOf(companydr["City"]);
                        string caddr = "";
                        caddr = CF.stringOf(companydr["Phones"]);
                        if (caddr != "")
                        {
                            companyaddress = companyaddress + "\nPhones : " + caddr;
                        }
                        caddr = CF.stringOf(companydr["email"]);
                        if (caddr != "")
                        {
                            companyaddress = companyaddress + "\nEmail : " + caddr;
                        }
                        companyaddress = companyaddress + "\n" + CF.stringOf(companydr["web"]);
                    }
                    if (customerdr != null)
                    {
                        //Begin customer part
                        string custAdd = CF.stringOf(customerdr["address"]) + "\n" + CF.stringOf(customerdr["city"]) + "\n"
                           + CF.stringOf(customerdr["area"]) + " " + CF.stringOf(customerdr["zone"])
                           + "\nLandmark : " + CF.stringOf(customerdr["Landmark"]);
                        string custPMobile = CF.stringOf(customerdr["Mobile1"])+ "  " + CF.stringOf(customerdr["Mobile2"])
                       + "  "+CF.stringOf(customerdr["Phone1"]) + "  " + CF.stringOf(customerdr["Phone2"]);
                        
                        string custAddress2 = custAdd;
                        DataTable machine = bl.getMac(machineid);
                        string desc2 = CF.stringOf(machine.Rows[0]["MacDescription"]);
                        string serailNo = CF.stringOf(machine.Rows[0]["SerialNum"]);
                        string model = CF.stringOf(machine.Rows[0]["ModelName"]);
                        string installationDate = CF.stringOf(machine.Rows[0]["InstallationDate"]);
                        // pJob holds the same value as pJobId. This row has 24 values, columns 11
                        // to 14 are left empty, and the installation date is the last value.
                        rp1.Rows.Add(pJob, CF.stringOf(customerdr["CustCode"]), CF.stringOf(customerdr["CustomerName"])
                            , CF.stringOf(customerdr["contactperson"])
                            , custAddress2, custPMobile, "", CF.dateTimeOf(r["JobDate"]).ToShortDateString(), ""
                            , JobType.getJobType(CF.intOf(r["JobType"])), "", "", ""
                            , ""
                         , desc2, serailNo, model
                            , bl.getQuestionAnswerByMachineId(machineid, "Sys Volt"), bl.getQuestionAnswerByMachineId(machineid, "Batt AH"), bl.getQuestionAnswerByMachineId(machineid, "Load Connected"),
                            "", "", "", installationDate);
                    }
                    var rptParam = new List<KeyValue>();
                    
                    rptParam.Add(new KeyValue("ReportTitle", companyname));
                    rptParam.Add(new KeyValue("ReportSubTitle", companyaddress));
                    rptParam.Add(new KeyValue("TechName",name));
                    // This uses rptJobReport3.rdlc, a different definition from the
                    // RptInJobReport3.rdlc used by layout 3.
                    var ff = new frmReportViewer("ServiceCentre.rptJobReport3.rdlc", "AccDataSet_dtJobReport", rp1, rptParam, true);
                    ff.ShowDialog();
                    return;
                }

            // For layout 0, end finishes the HTML document and Show opens the viewer without
            // blocking. The method then leaves the using block and disposes bl while the viewer
            // stays open.
            r1.end();
            r1.Show();
            }
        }
    }
}
