/*
 * Builds a printable job card, estimate and bill for each job id in a list and shows them together
 * in a report viewer. The work runs in two passes, each with its own BusinessLayer. The first pass
 * makes sure every job has a report number, asking the user for any that are missing and saving
 * them. The second pass writes each job's page: it reads the customer, the job register with its
 * latest allocation, company details, machine and materials, then emits nested tables through
 * paired begin and end calls on the viewer. The viewer's begin must come before any table output,
 * and its end must come before Show.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using renlaTra;

namespace ServiceCentre
{
    partial class ReportEngine:IDisposable
    {
        /// <summary>
        /// Set only by the constructor that takes a form. After the parameterless constructor it
        /// stays null, and the viewer is then given a null MdiParent.
        /// </summary>
        Form MdiParent;
        public ReportEngine()
        {            
        }

        public ReportEngine(Form pMdiParent)
        {
            MdiParent = pMdiParent;
        }


        /// <summary>
        /// Report numbers are settled before any page is built, so the later query on desc2 already
        /// sees numbers typed in during this call. An empty list opens a viewer with no pages.
        /// </summary>
        public void JobEstimate(List<long> pJobIds)
        {
            // These locals are shared by both loops, and pJobId always holds the job currently
            // being handled.
            long pJobId = 0;
            DataRow drplist;
            string sJobRepNo = "";
            InputBoxDialog LForm;
            string sql;
            using (BusinessLayer ob = new BusinessLayer())
            {
                

                foreach (long lng in pJobIds)
                {

                    pJobId = lng;
                    // An empty string from getJobReportNumber means the job has no report number
                    // yet, and only then is the user prompted.
                    sJobRepNo = ob.getJobReportNumber(pJobId);
                    if (sJobRepNo == "")
                    {
                        LForm = new InputBoxDialog();
                        LForm.FormPrompt = "Enter report number for Job Id : " + pJobId.ToString();
                        LForm.FormCaption = "Report Number";
                        // ShowDialog is modal, so the loop waits here until the user closes the
                        // dialog.
                        LForm.ShowDialog();
                        if (LForm.DialogResult == DialogResult.Cancel)
                        {
                            BusinessLayer.showMessageExclamation("Report Cancelled.");
                            // Leaving here stops the whole report before any viewer is created,
                            // but numbers already saved for earlier jobs in the list stay saved.
                            return ;
                        }
                        sJobRepNo = LForm.InputResponse;
                        // The typed number is stored right away, so a later cancel on another job
                        // does not undo it.
                        ob.UpdateJobReportNumber(pJobId, sJobRepNo);
                    }
                }
            }
            



            frmRepoViewer ofrmRepoViewer = new frmRepoViewer();
            ofrmRepoViewer.MdiParent = MdiParent ;
            ofrmRepoViewer.ReportWidth = 850;
            // begin has to run before the first beginTable, because every call below writes into
            // the document it starts.
            ofrmRepoViewer.begin();
            using (BusinessLayer ob = new BusinessLayer())
            {
                DataRow drp;
                foreach (long lng in pJobIds)
                {
                    
                    pJobId = lng;
                    // The customer row feeds the right-hand block of the first section.
                    drp = ob.getCustomerByJob(pJobId);

                    // The join picks the JobAllocation row with the highest VisitId for this job,
                    // so the technician shown comes from the latest visit. Because it is a LEFT
                    // JOIN, the job row still comes back when no allocation exists, and
                    // TechnicianCode is then empty. desc2 is read back under the name
                    // ReportNumber.
                    sql = "SELECT ja.*, jr.desc2 as [ReportNumber],jr.jobdate,jr.part,jr.MainComplaint,jr.detail,jr.MachineId FROM JobRegister jr(nolock)  LEFT JOIN JobAllocation ja(NOLOCK) ON ja.JobId=jr.JobId and VisitId=(SELECT MAX(visitid) from JobAllocation (nolock) where jobid=jr.jobid)  WHERE jr.JobId=" + pJobId.ToString();;
                    drplist = ob.fillDataRow(sql);
                    ofrmRepoViewer.beginTable(0, 0, 0, 730);
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellData(3, "<U>JOB CARD  / ESTIMATE / BILL</U><br>", "title1");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.endTable();


                    // This outer table holds the body of the page as rows of two columns: company
                    // beside customer, job details beside machine details, and remarks beside
                    // materials.
                    ofrmRepoViewer.beginTable(1, 0, 0, 730);
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.beginCol();

                    ofrmRepoViewer.beginTable(0, 0, 0, 360);
                    // The company row is read again for every job. When it is null, the name and
                    // address cells print empty.
                    DataRow drpCompany = ob.getCompany();
                    string sComName = "";
                    string sComAddress = "";
                    if (drpCompany != null)
                    {
                        sComName = CF.stringOf(drpCompany["Company"]);
                        sComAddress = CF.stringOf(drpCompany["Address"]);
                        sComAddress = sComAddress + " " + CF.stringOf(drpCompany["City"]);
                        string lcs = "";
                        lcs = CF.stringOf(drpCompany["Phones"]);

                        // The Phones and Email lines are added only when they have a value, but
                        // the web value is always appended after a line break. Example: Phones
                        // "123" and an empty email give "address city<br>Phones : 123<br>"
                        // followed by the web value.
                        if (lcs != "")
                        {
                            sComAddress = sComAddress + "<br>Phones : " + lcs;
                        }
                        lcs = CF.stringOf(drpCompany["email"]);
                        if (lcs != "")
                        {
                            sComAddress = sComAddress + "<br>Email : " + lcs;
                        }
                        sComAddress = sComAddress + "<br>" + CF.stringOf(drpCompany["web"]);
                        
                    }
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellData(3, "<B>" + sComName + "</B>", "coldata");
                    ofrmRepoViewer.endRow();

                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellData(3, "&nbsp;", "coldata");
                    ofrmRepoViewer.endRow();

                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellData(3, sComAddress, "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.endTable();
                    ofrmRepoViewer.endCol();
                    ofrmRepoViewer.beginCol();


                    ofrmRepoViewer.beginTable(0, 0, 0, 430);
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellData(3, "<b>Customer Name : </b>" + CF.stringOf(drp["CustomerName"]), "coldata");
                    ofrmRepoViewer.endRow();
                    // Address, city and the area-zone pair each go on their own line, with area
                    // and zone separated by a single space.
                    string scusaddress = CF.stringOf(drp["address"]) + "<br>" + CF.stringOf(drp["city"]) + "<br>" + CF.stringOf(drp["area"]) + " " + CF.stringOf(drp["zone"]) + "<br><b>Landmark : </b>" + CF.stringOf(drp["Landmark"]);

                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellData("left", "top", 2, 0, "<b>Address : </b>" + scusaddress, "coldata");
                    ofrmRepoViewer.beginRow();
                    // All four numbers are joined with two spaces whether or not they are empty,
                    // so missing ones leave extra gaps.
                    string sPhone = CF.stringOf(drp["Mobile1"]) + "  " + CF.stringOf(drp["Mobile2"]) + "  " + CF.stringOf(drp["Phone1"]) + "  " + CF.stringOf(drp["Phone2"]);
                    ofrmRepoViewer.cellData(3, "<b>Phone No. : </b>" + sPhone, "coldata");
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellData(3, "<b>Email : </b>" + CF.stringOf(drp["email"]), "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.endTable();
                    ofrmRepoViewer.endCol();
                    ofrmRepoViewer.endRow();

                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.beginCol();

                    ofrmRepoViewer.beginTable(0, 0, 0, 320);
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellDataNoWrap(0, "<B><u>JOB DETAILS</b></u>", "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.beginRow();
                    // Part and main complaint come from the job register row and are shown as
                    // "part - complaint".
                    ofrmRepoViewer.cellDataNoWrap(0, "<b>Nature of Complaint: </b>" + CF.stringOf(drplist["part"])+" - " + CF.stringOf(drplist["MainComplaint"]), "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellDataNoWrap(0, "<b>Job ID: </b>" + pJobId.ToString().Trim(), "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.beginRow();
                    // ToShortDateString follows the current culture's short date pattern.
                    ofrmRepoViewer.cellDataNoWrap(0, "<b>Job Date :</b> " + CF.dateTimeOf(drplist["jobdate"]).ToShortDateString().Trim(), "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.beginRow();
                    // The technician code from the latest allocation is turned into a long and
                    // looked up to get the employee's name.
                    ofrmRepoViewer.cellDataNoWrap(0, "<b>Job Allocated To : </b>" + CF.stringOf(ob.getEmployeeName(CF.longOf(drplist["TechnicianCode"]))), "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellDataNoWrap(0, "<b>Report No.: </b>" + CF.stringOf(drplist["ReportNumber"]).Trim(), "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.beginRow();
                    // Type and closing date are printed as fixed text, to be marked by hand on
                    // paper.
                    ofrmRepoViewer.cellDataNoWrap(0, "<b>Type :</b> Chargeable   /   WARRANTY   /   AMC ", "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellDataNoWrap(0, "<b>Job Closed : D/T </b>", "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.endTable();
                    ofrmRepoViewer.endCol();
                    // MachineId comes from the job register row and selects the machine whose type
                    // and brand are printed.
                    long lgMacId = CF.longOf(drplist["MachineId"]);
                    DataTable dtmac = ob.getMac(lgMacId);
                    if (dtmac.Rows.Count == 0) dtmac.Rows.Add(dtmac.NewRow());
                    ofrmRepoViewer.beginCol();
                    ofrmRepoViewer.beginTable(0, 0, 0, 320);
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellDataNoWrap(0, "<B><u>MACHINE DETAILS</b></u>", "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.beginRow();
                    // When getMac returns no row for the job's MachineId, a blank row is added
                    // above so the type and brand come out empty.
                    ofrmRepoViewer.cellData(0,0,90, "<B>TYPE : </B>" + CF.stringOf(dtmac.Rows[0]["MacDescription"]), "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellData(0,0,90, "<B>BRAND NAME : </B>" + CF.stringOf(dtmac.Rows[0]["BrandName"]), "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.beginRow();
                    // Model, serial and capacity are printed as labels only, with no value after
                    // them.
                    ofrmRepoViewer.cellData(0,0,90, "<B>MODEL No. : </B>", "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellData(0, 0, 90, "<B>SERIAL No. : </B>", "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellData(0, 0, 90, "<B>CAPACITY : </B>", "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.endTable();
                    ofrmRepoViewer.endCol();

                    ofrmRepoViewer.endRow();

                    ofrmRepoViewer.beginRow();
                    // The run of line breaks leaves blank writing space above the agreement text
                    // and the customer signature line.
                    ofrmRepoViewer.cellData(0, "<B><u>REMARKS :</B></U><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br>Agreed for the services.<br><br><br><br><B><U>Customer Signature</b></u><br><Br><Br><Br>", "coldata");
                    ofrmRepoViewer.endCol();
                    ofrmRepoViewer.beginCol();
                    // The material grid has five columns with widths 30, 110, 60, 60 and 60: line
                    // number, name, then quantity, rate and amount, which are left blank.
                    ofrmRepoViewer.beginTable(1, 0, 0);
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellData(0, 0, 30, "&nbsp;", "coldatabold");
                    ofrmRepoViewer.cellData(0, 0, 110, "Material Required ", "coldatabold");
                    ofrmRepoViewer.cellData(0, 0, 60, "Qty" , "coldatabold");
                    ofrmRepoViewer.cellData(0, 0, 60, "Rate", "coldatabold");
                    ofrmRepoViewer.cellData(0, 0, 60, "Amount", "coldatabold");
                    ofrmRepoViewer.endRow();
                    // getMaterialsDT is called without a job id, so every job's page lists the
                    // materials in the same way.
                    DataTable dtmat = ob.getMaterialsDT();
                    int i=1;
                    string smatname="";
                    // Lines 1 to 31 always print. Line i shows the Description of table row i-1 only
                    // when the table has at least i rows; otherwise it stays blank. Example: with
                    // 5 rows, lines 1 to 5 get names and lines 6 to 31 are blank.
                    for (i = 1; i <= 31; i++)
                    {
                        smatname = "&nbsp;";
                        if (dtmat.Rows.Count >= i)
                        {
                            DataRow drow = dtmat.Rows[i - 1];
                            smatname = CF.stringOf(drow["Description"]);
                        }
                        ofrmRepoViewer.beginRow();
                        ofrmRepoViewer.cellData(0, 0, 30, i.ToString(), "coldata");
                        ofrmRepoViewer.cellData(0, 0, 110, smatname, "coldata");
                        ofrmRepoViewer.cellData(0, 0, 60, "&nbsp;", "coldata");
                        ofrmRepoViewer.cellData(0, 0, 60, "&nbsp;", "coldata");
                        ofrmRepoViewer.cellData(0, 0, 60, "&nbsp;", "coldata");
                        ofrmRepoViewer.endRow();
                    }
                    ofrmRepoViewer.beginRow();
                    // The grand total cell is left blank to be filled in by hand, and so is the
                    // amount in words below it.
                    ofrmRepoViewer.cellData(2, "GRAND TOTAL", "coldata");
                    ofrmRepoViewer.cellData(3, "&nbsp;", "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.endTable();
                    ofrmRepoViewer.endCol();
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.beginRow();
                    ofrmRepoViewer.cellData(2, "RUPEES IN WORDS:<br><Br><br>", "coldata");
                    ofrmRepoViewer.endRow();
                    ofrmRepoViewer.endTable();

                    // Each job ends with a page break, so every job card starts on a new page.
                    ofrmRepoViewer.PageBreak();
                }
            }


            // end closes the document that begin opened, and only after that does Show display the
            // viewer.
            ofrmRepoViewer.end();
            ofrmRepoViewer.Show();
        }
    }
}
