/*
 * Builds customer invoices as HTML pages in a report viewer form, one page per invoice id, in two
 * layouts. Each method creates one frmRepoViewer and calls begin. It then walks the ids with a
 * single BusinessLayer kept open for the whole loop, loading the invoice header row, the company,
 * the detail rows, the customer and any job, contract and machine rows. From these it writes
 * nested tables through matched beginTable/beginRow/beginCol and endCol/endRow/endTable calls, and
 * ends each page with PageBreak. Once the loop finishes, it calls end and shows the viewer. The
 * two layouts run the same lookups in the same order but differ in header, columns, how line tax
 * is obtained and when an invoice is skipped.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.Shared;

namespace ServiceCentre
{
    partial class ReportEngine : IDisposable
    {
        /// <summary>
        /// First layout: a three-by-two grid of company, job, invoice, client, machine and contract
        /// boxes, then a seven-column detail table whose figures are read straight from the stored
        /// detail rows. An invoice with no machine still gets a page; its machine box is simply
        /// empty.
        /// </summary>
        public void CustomerInvoice(List<long> pInvoiceIds)
        {
            // One viewer collects the pages of every invoice in the list. begin is called before
            // any table call and end only after the loop, so all table output falls between the
            // two.
            frmRepoViewer htmlv = new frmRepoViewer();
            htmlv.MdiParent = MdiParent;
            htmlv.ReportWidth = 850;
            htmlv.begin();
            // With warranty false, the header takes the branch with blank side cells. The logo
            // branch runs only when this is set to true.
            bool warranty = false;
            // The detail table is padded with blank rows until its numbered rows reach this count.
            // Pages with few lines therefore keep the same height.
            int maxDetailLine = 20;


            // Every lookup below goes through this one BusinessLayer. The using block disposes it
            // when the loop ends, and also when the early return leaves the method.
            using (BusinessLayer bizLayer = new BusinessLayer())
            {
                // drmac, jdr, cdr and company are declared outside the invoice loop. drmac is
                // cleared for each invoice; jdr and cdr are read only when that invoice has a job
                // or a contract.
                DataRow dr = null, customer;
                DataRow drmac = null, jdr = null, cdr = null, company = null;
                DataTable dtp;
                // machineId is not reset per invoice. It is read only when drmac was set in the
                // same pass, and every branch that sets drmac also sets machineId first.
                long customerId = 0, machineId = 0, jobId = 0, contractId = 0;
                int iCompany = 0;
                foreach (long invID in pInvoiceIds)
                {
                    // The header row supplies the customer, the company number, the job and
                    // contract ids, and the totals printed at the bottom of the page.
                    dr = bizLayer.getCustomerInvoice(invID, eInvoiceType.Customer);
                    if (dr != null)
                    {
                        customerId = CF.longOf(dr["CustomerId"]);
                        // Ref2 selects the company whose details head the page. Any value below 1
                        // falls back to company 1: Ref2 = 0 gives company 1, Ref2 = 3 gives
                        // company 3.
                        iCompany = CF.intOf(dr["Ref2"]);
                        if (iCompany < 1)
                            iCompany = 1;
                        company = bizLayer.getCompanyData(iCompany);
                    }
                    // A missing invoice or a customerId of zero or less returns from the whole
                    // method, not just this invoice. The viewer is never ended or shown.
                    if (dr == null || customerId <= 0)
                        return;
                    // Detail rows for this invoice feed the numbered line table. An invoice with
                    // no rows still prints, with blank padding rows only.
                    dtp = bizLayer.getInvoiceDetail(invID, eInvoiceType.Customer);
                    customer = bizLayer.getCustomer(customerId);
                    // A positive JobId takes precedence: the job branch runs, and the header's
                    // ContractId is then replaced by the job's own ContractId.
                    jobId = CF.longOf(dr["JobId"]);
                    contractId = CF.longOf(dr["ContractId"]);
                    // Clearing drmac keeps the previous invoice's machine from appearing on this
                    // page when no machine is found now.
                    drmac = null;
                    
                        if (jobId > 0)
                        {
                            // The job path reads the machine row and the job row from the job id.
                            // contractId is overwritten from the job row, so the contract box
                            // describes the job's contract rather than the header's.
                            drmac = bizLayer.getMacByJobId(jobId);
                            jdr = bizLayer.getJobDetail(jobId);
                            contractId = CF.longOf(jdr["ContractId"]);
                            machineId = CF.longOf(drmac["MachineId"]);
                        }
                        else if (contractId > 0)
                        {
                            // The contract path uses the first machine listed for the contract,
                            // taking row 0 of the table getMac returns. If the contract lists no
                            // machines, drmac stays null and the machine box is left empty.
                            List<long> lstContractMachines = bizLayer.getContractMachines(contractId);
                            if (lstContractMachines.Count > 0)
                            {
                                machineId = lstContractMachines[0];
                                drmac = bizLayer.getMac(machineId).Rows[0];
                            }
                        }
                        
                        // cdr is fetched under the same contractId > 0 test that later guards the
                        // contract box, so that box reads cdr only after it has been loaded for
                        // this invoice.
                        if (contractId > 0)
                            cdr = bizLayer.getContract(contractId);

                        htmlv.beginTable(0, 0, 0, 730);

                        if (warranty)
                        {
                            htmlv.beginRow();
                            // Backslashes in the startup path become forward slashes so the img
                            // src is written with URL-style separators. The logo file is looked
                            // for in the application's startup folder.
                            htmlv.cellData(2, 1, 0, "<img src=\"" + Application.StartupPath.Replace('\\','/') + "/logoleft.jpg\">", "coldata");
                            htmlv.cellData(1, "<B><U><Center>INVOICE</Center></U></B><br>", "title1");
                            htmlv.cellData(2, 1, 0, "<img src=\"" + Application.StartupPath.Replace('\\', '/') + "/logoleft.jpg\">", "colcurrency");
                            htmlv.endRow();
                        }
                        else
                        {
                            htmlv.beginRow();
                            htmlv.cellData(2, 1, 0, "&nbsp;", "coldata");
                            htmlv.cellData(1, "<B><U><Center>INVOICE</Center></U></B><br>", "title1");
                            htmlv.cellData(2, 1, 0, "&nbsp;", "colcurrency");
                            htmlv.endRow();
                        }
                        htmlv.endTable();
                        // Main grid: the first row holds company, job and invoice-type boxes, the
                        // second holds client, machine and contract boxes, and a third row holds
                        // the job feedback cell. Each box is its own nested table inside a column,
                        // so every begin call needs its matching end call in the same order.
                        htmlv.beginTable(1, 0, 3, 730);
                        htmlv.beginRow();
                        htmlv.beginCol(0, "top");
                        htmlv.beginTable(0, 0, 0, 235);
                        htmlv.beginRow();
                        htmlv.cellData(0, 0, 150, "<b><u>OUR COMPANY NAME:</u></b>", "coldata");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(0, CF.stringOf(company["Company"]), "coldata");
                        htmlv.endRow();
                        // Address text is Address and City joined by a space. Phones and Email
                        // lines are added only when non-empty, and the web value always ends it.
                        // For example, empty Phones and email "x" give "Addr City<br>Email :
                        // x<br>web".
                        string txt = "";
                        txt = CF.stringOf(company["Address"]);
                        txt += " " + CF.stringOf(company["City"]);
                        string whr = "";
                        whr = CF.stringOf(company["Phones"]);
                        if (whr != "")
                            txt += "<br>Phones : " + whr;
                        whr = CF.stringOf(company["email"]);
                        if (whr != "")
                            txt += "<br>Email : " + whr;
                        txt += "<br>" + CF.stringOf(company["web"]);
                        htmlv.beginRow();
                        htmlv.cellData(0, txt, "coldata");
                        htmlv.endRow();
                        htmlv.endTable();
                        htmlv.endCol();
                        htmlv.beginCol(0, "top");
                        htmlv.beginTable(0, 0, 0, 235);
                        htmlv.beginRow();
                        htmlv.cellData(0, 0, 150, "<b><u>JOB DETAIL:</u></b>", "coldata");
                        htmlv.endRow();
                        // Job fields come from jdr only when this invoice has a job. Otherwise
                        // bare labels keep the box's shape, five rows with no Type row.
                        if (jobId > 0)
                        {
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Nature of Complaint:</b><br>"+CF.stringOf(jdr["MainComplaint"]) + "-" + CF.stringOf(jdr["part"]) , "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Job Id : </b>" + CF.stringOf(jdr["JobId"]), "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            // ToShortDateString formats with the current culture, so the printed
                            // date order follows the machine's regional settings.
                            htmlv.cellData(0, "<b>Job Date : </b>" + CF.dateTimeOf(jdr["JobDate"]).ToShortDateString(), "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Report No. : </b>" + CF.stringOf(jdr["Desc2"]), "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Report Date : </b>" + CF.dateTimeOf(jdr["Updated"]).ToShortDateString(), "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Type: </b>" + CF.stringOf(jdr["JobTypeName"]), "coldata");
                            htmlv.endRow();
                        }
                        else
                        {
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Nature of Complaint:</b>", "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Job Id : </b>", "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Job Date : </b>", "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Report No. : </b>", "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Report Date : </b>" , "coldata");
                            htmlv.endRow();
                        }
                        htmlv.endTable();
                        htmlv.endCol();
                        htmlv.beginCol(0, "top");
                        htmlv.beginTable(0, 0, 0, 235);

                        htmlv.beginRow();
                        htmlv.cellData(0, 0, 150, "<b><u>INVOICE TYPE:</u></b>", "coldata");
                        htmlv.endRow();
                        htmlv.beginRow();
                        // This layout prints ServicesInvoiceId as the invoice number, while the
                        // second layout prints InvoiceId.
                        htmlv.cellData(0, "<b>Invoice No. : </b>" + CF.stringOf(dr["ServicesInvoiceId"]), "coldata");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(0, "<b>Date : </b>" + CF.dateTimeOf(dr["InvoiceDate"]).ToShortDateString(), "coldata");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(0, "<b>Raised To:</b><br>", "coldata");
                        htmlv.endRow();

                        htmlv.beginRow();
                        htmlv.cellData(0, "<b>Company Name : </b>", "coldata");
                        htmlv.endRow();

                        htmlv.beginRow();
                        // Month and year both come from InvoiceDate. An invoice dated in March
                        // 2020 prints the name CF.getMonthName gives for 3, then ", 2020".
                        htmlv.cellData(0, "<b>Month Of: </b>" + CF.getMonthName(CF.dateTimeOf(dr["InvoiceDate"]).Month, true) + ", " + CF.dateTimeOf(dr["InvoiceDate"]).Year.ToString(), "coldata");
                        htmlv.endRow();

                        // The call type depends only on jobId. An invoice with neither a job nor a
                        // contract is still labelled Contract.
                        if (jobId > 0)
                        {
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Call Type: </b>Job", "coldata");
                            htmlv.endRow();
                        }
                        else
                        {
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Call Type: </b>Contract", "coldata");
                            htmlv.endRow();
                        }
                        htmlv.endTable();
                        htmlv.endCol();
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.beginCol(0, "top");
                        htmlv.beginTable(0, 0, 0, 235);

                        htmlv.beginRow();
                        htmlv.cellData(0, 0, 150, "<b><u>CLIENT DETAILS :</u></b>", "coldata");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(0, CF.stringOf(customer["CustomerName"]), "coldata");
                        htmlv.endRow();
                        // The contact person gets a row only when it differs from the customer
                        // name, so the same name is not printed twice.
                        if (CF.stringOf(customer["CustomerName"]) != CF.stringOf(customer["ContactPerson"]))
                        {
                            htmlv.beginRow();
                            htmlv.cellData(0, CF.stringOf(customer["ContactPerson"]), "coldata");
                            htmlv.endRow();
                        }
                        htmlv.beginRow();
                        htmlv.cellData(0, CF.stringOf(customer["Address"]), "coldata");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(0, CF.stringOf(customer["Area"]) + " ZONE : " + CF.stringOf(customer["Zone"]), "coldata");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(0, CF.stringOf(customer["Landmark"]), "coldata");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(0, CF.stringOf(customer["City"]), "coldata");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(0, CF.stringOf(customer["Mobile1"]), "coldata");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(0, "&nbsp;", "coldata");
                        htmlv.endRow();

                        htmlv.endTable();
                        htmlv.endCol();
                        // The machine column is always opened and closed, keeping the grid's three
                        // columns. Its inner table is written only when a machine row exists.
                        htmlv.beginCol(0, "top");                        
                        if (drmac != null)
                        {
                            htmlv.beginTable(0, 0, 0, 235);
                            htmlv.beginRow();
                            htmlv.cellData(0, 0, 150, "<b><u>MACHINE DETAILS:</u></b>", "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Type : </b>" + CF.stringOf(drmac["MacDescription"]), "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Brand Name : </b>" + CF.stringOf(drmac["BrandName"]), "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            // Model, serial and capacity are separate business-layer lookups keyed
                            // by the machineId set alongside drmac. Each one is a further query
                            // per invoice.
                            htmlv.cellData(0, "<b>Model No. : </b>" + bizLayer.getQuestionAnswerByMachineId(machineId, 1, 1), "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Serial No. : </b>" + bizLayer.getQuestionAnswerByMachineId(machineId, 2, 1), "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Capacity : </b>" + bizLayer.getQuestionAnswerByMachineId(machineId, 28, 1), "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "&nbsp;", "coldata");
                            htmlv.endRow();

                            htmlv.endTable();
                        }
                        htmlv.endCol();
                        htmlv.beginCol(0, "top");
                        htmlv.beginTable(0, 0, 0, 235);
                        htmlv.beginRow();
                        htmlv.cellData(0, 0, 150, "<b><U>CONTRACT DETAILs :</u></b>", "coldata");
                        htmlv.endRow();
                        // Contract fields are filled only for a positive contractId, which may
                        // have come from the job row. Otherwise the labels print with empty
                        // values.
                        if (contractId > 0)
                        {
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Supported By : </b>" + CF.stringOf(cdr["CallReferredBy"]), "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Type : </b>"  + CF.stringOf(cdr["ConType"]), "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Scheme : </b>" + CF.stringOf(cdr["ConScheme"]), "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Period From : </b>" + CF.dateTimeOf(cdr["ContStartDate"]).ToShortDateString() + " <b>To : </b>" + CF.dateTimeOf(cdr["ContEndDate"]).ToShortDateString(), "coldata");
                            htmlv.endRow();
                        }
                        else
                        {
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Supported By : </b>", "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Type : </b>" , "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Scheme : </b>" , "coldata");
                            htmlv.endRow();
                            htmlv.beginRow();
                            htmlv.cellData(0, "<b>Period From :        To:      </b>", "coldata");
                            htmlv.endRow();
                        }
                        htmlv.endTable();
                        htmlv.endCol();
                        htmlv.endRow();
                        htmlv.beginRow();
                        string inspMsg = "", inspRed = "", redMsg = "", grnMsg = "";
                        int inspJobId = 0;
                        if (jobId > 0)
                        {
                            // getFeedbacks fills the five locals by ref. The feedback cell itself
                            // prints the complaint and part from the job row; DataTable column
                            // lookup ignores case when only one column matches, so mainComplaint
                            // reads the same column as MainComplaint.
                            bizLayer.getFeedbacks(jobId, ref inspMsg, ref inspRed, ref redMsg, ref grnMsg, ref inspJobId);
                            htmlv.cellData(3, "<b>Job Feedback : </b>" + CF.stringOf(jdr["mainComplaint"]) + "-" + CF.stringOf(jdr["part"]), "coldata");
                            htmlv.endRow();
                        }
                        else
                        {
                            htmlv.cellData(3, "<b>Job Feedback : </b>", "coldata");
                            htmlv.endRow();
                        }
                        // This endTable closes the main grid opened above. The three endRow calls
                        // before it close its three rows.
                        htmlv.endTable();

                        // Detail table: a title row, a ruler row, one row per detail line, blank
                        // padding rows, a bottom rule row, then the summary rows. Every row
                        // carries seven cells to match the seven titles.
                        htmlv.beginTable(0, 0, 1, 730);
                        htmlv.beginRow();
                        htmlv.cellData("center", "Left", 0, 60, "S.No", "invdetailtitle");
                        htmlv.cellData("center", "Left", 0, 340, "Description", "invdetailtitle");
                        htmlv.cellData("center", "Left", 0, 80, "Tax","invdetailtitleright");
                        htmlv.cellData("center", "Left", 0, 80, "Quantity", "invdetailtitleright");
                        htmlv.cellData("center", "Left", 0, 80, "Unit", "invdetailtitleright");
                        htmlv.cellData("center", "Left", 0, 80, "Rate", "invdetailtitleright");
                        htmlv.cellData("center", "Right", 0, 80, "Amount", "invdetailtitleright");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellRuler(0, "invdetail");
                        htmlv.cellRuler(0, "invdetail");
                        htmlv.cellRuler(0, "invdetail");
                        htmlv.cellRuler(0, "invdetail");
                        htmlv.cellRuler(0, "invdetail");
                        htmlv.cellRuler(0, "invdetail");
                        htmlv.cellRuler(0, "invdetail");
                        htmlv.endRow();
                        int i = 1;
                        float fGTotal = 0;
                        // Each line is numbered from 1 with i. Tax, Qty, Rate and Amount are
                        // formatted from the stored row and the Unit cell is left blank. The
                        // totals printed further down are read from the invoice header row, not
                        // summed from these rows.
                        foreach (DataRow drd in dtp.Rows)
                        {
                            htmlv.beginRow();
                            htmlv.cellData(0, i.ToString(), "invdetail");
                            htmlv.cellData(0, CF.stringOf(drd["Description"]), "invdetail");
                            htmlv.cellData(0, CF.CurrencyString(drd["Tax"]), "invdetailcurrency");
                            htmlv.cellData(0, CF.CurrencyString(drd["Qty"]), "invdetailcurrency");
                            htmlv.cellData(0, "&nbsp;", "invdetailcurrency");
                            htmlv.cellData(0, CF.CurrencyString(drd["Rate"]), "invdetailcurrency");
                            htmlv.cellData(0, CF.CurrencyString(drd["Amount"]), "invdetailcurrency");
                            fGTotal += CF.CurrencyValue(drd["Amount"]);
                            htmlv.endRow();
                            i++;
                        }
                        int z = maxDetailLine - i;
                        if (z > 0)
                            z = 0;
                            // Padding continues i from the detail loop. With 3 detail rows, i is 4
                            // here and blank rows 4 to 20 are added, 17 in all. With 25 rows, i is
                            // 26 and no padding is written.
                            for (; i <= maxDetailLine; i++)
                            {
                                htmlv.beginRow();
                                htmlv.cellData(0, "&nbsp;", "invdetail");
                                htmlv.cellData(0, "&nbsp;", "invdetail");
                                htmlv.cellData(0, "&nbsp;", "invdetail");
                                htmlv.cellData(0, "&nbsp;", "invdetail");
                                htmlv.cellData(0, "&nbsp;", "invdetail");
                                htmlv.cellData(0, "&nbsp;", "invdetail");
                                htmlv.cellData(0, "&nbsp;", "invdetail");
                                htmlv.endRow();
                            }
                        // The bottom row uses the invdetailbottom class across all seven cells,
                        // giving the table its closing border beneath the line items.
                        htmlv.beginRow();
                        htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                        htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                        htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                        htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                        htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                        htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                        htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                        htmlv.endRow();
                        htmlv.beginRow();
                        // A nested table holds the form, payment and signature blocks, with
                        // NetAmount passed through CF.longOf and then CF.rupees for the amount in
                        // words.
                        htmlv.cellData(7, 4, "<table valign='bottom' border='1' cellspacing='0' cellpadding='10' width='100%'>\r\n                        <tr rowspan='2'><td colspan='2' class='coldatasmall' valign='top'>FORM TYPE :&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;FORM NO :&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; PAYMENT TERMS :\r\n                        <br><br>RUPEES IN WORDS : " + CF.rupees(CF.longOf(dr["NetAmount"])) + "</td></tr><tr rowspan='2'><td align='left'> PREPARED BY </td><td  align='left'> CHECKED BY </td></tr><tr rowspan='2'><td align='left' colspan='2' >AUTHORIZED SIGNATORY</td></tr></table>", "invdetail");
                        // The summary figures come from the invoice header row. The VAT row shows
                        // a blank value, and the SERVICE row shows the header's Tax. The
                        // percentages in both labels are fixed text and are not used in any
                        // calculation here.
                        htmlv.cellData(2, "Total", "invdetail");
                        htmlv.cellData(0, CF.CurrencyString(dr["Amount"]), "invdetailcurrency");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(2, "VAT 12.5%", "invdetail");
                        htmlv.cellData(0, "&nbsp;", "invdetailcurrency");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(2, "SERVICE 12.5%", "invdetail");
                        htmlv.cellData(0, CF.CurrencyString(dr["Tax"]), "invdetailcurrency");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(2, "Transportation", "invdetail");
                        htmlv.cellData(0, CF.CurrencyString(dr["Others"]), "invdetailcurrency");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(2, "Special Discount", "invdetail");
                        htmlv.cellData(0, CF.CurrencyString(dr["Discount"]), "invdetailcurrency");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(2, "&nbsp;", "invdetail");
                        htmlv.cellData(0, "&nbsp;", "invdetailcurrency");
                        htmlv.endRow();
                        htmlv.beginRow();
                        htmlv.cellData(2, "<b>Total</b>", "invdetailbottom");
                        // The final total is the header's NetAmount, right-aligned and bold in the
                        // bottom-styled row.
                        htmlv.cellData(0, "<div align='right'><b>" + CF.CurrencyString(dr["NetAmount"]) + "</b></div>", "invdetailbottom");
                        htmlv.endRow();
                        htmlv.endTable();
                        // A page break after each invoice starts the next invoice on a new page of
                        // the same viewer.
                        htmlv.PageBreak();
                }


            }
            // end is reached only when the loop finishes without the early return.
            htmlv.end();
            // ShowDialog is tried first. If it throws, the same viewer is shown with Show instead,
            // so the finished report is still displayed.
            try
            {
                htmlv.ShowDialog();
            }
            catch (Exception ex)
            {
                htmlv.Show();
            }
        }
        /// <summary>
        /// Second layout: each line's tax is worked out here from quantity, rate and tax percent
        /// instead of being read from the stored row, and the copy is marked ORIGINAL or DUPLICATE.
        /// Unlike the first layout, an invoice with no machine is left out. The viewer is
        /// shown with Show, as an MDI child cannot be modal.
        /// </summary>
        public void CustomerInvoice2(List<long> pInvoiceIds)
        {
            frmRepoViewer htmlv = new frmRepoViewer();
            htmlv.MdiParent = MdiParent;
            htmlv.ReportWidth = 850;
            // As in the first layout, all pages go into this single viewer between begin and end.
            htmlv.begin();
            bool warranty = false;
            int maxDetailLine = 20;


            using (BusinessLayer bizLayer = new BusinessLayer())
            {
                // drmac, jdr, cdr and company live outside the loop. drmac is cleared per
                // invoice; jdr and cdr are read only when that invoice has a job or a contract.
                DataRow dr = null, customer;
                DataRow drmac = null, jdr = null, cdr = null, company = null;
                DataTable dtp;
                long customerId = 0, machineId = 0, jobId = 0, contractId = 0;
                int iCompany = 0;
                // Each id runs the same lookup order as the first layout. The differences are that
                // the contract-machine lookup runs without a contractId check and that an invoice
                // with no machine is skipped.
                foreach (long invID in pInvoiceIds)
                {
                    dr = bizLayer.getCustomerInvoice(invID, eInvoiceType.Customer);
                    if (dr != null)
                    {
                        customerId = CF.longOf(dr["CustomerId"]);
                        // Ref2 below 1 falls back to company 1, exactly as in the first layout.
                        iCompany = CF.intOf(dr["Ref2"]);
                        if (iCompany < 1)
                            iCompany = 1;
                        company = bizLayer.getCompanyData(iCompany);
                    }
                    // A missing invoice or a customerId of zero or less returns from the whole
                    // method, not just this invoice. The viewer is then never ended or shown.
                    if (dr == null || customerId <= 0)
                        return;
                    dtp = bizLayer.getInvoiceDetail(invID, eInvoiceType.Customer);
                    customer = bizLayer.getCustomer(customerId);
                    jobId = CF.longOf(dr["JobId"]);
                    contractId = CF.longOf(dr["ContractId"]);
                    // Clearing drmac makes the skip test below depend only on this invoice's own
                    // job or contract.
                    drmac = null;

                    if (jobId > 0)
                    {
                        // The job path takes the machine, the job row and the job's ContractId,
                        // which replaces the header's contract id.
                        drmac = bizLayer.getMacByJobId(jobId);
                        jdr = bizLayer.getJobDetail(jobId);
                        contractId = CF.longOf(jdr["ContractId"]);
                        machineId = CF.longOf(drmac["MachineId"]);
                    }
                    else
                    {
                        // This lookup runs for every invoice without a job, including a contractId
                        // of zero. Whatever getContractMachines returns then decides whether a
                        // machine is found and the page is printed.
                        List<long> lstContractMachines = bizLayer.getContractMachines(contractId);
                        if (lstContractMachines.Count > 0)
                        {
                            machineId = lstContractMachines[0];
                            drmac = bizLayer.getMac(machineId).Rows[0];
                        }
                    }

                    // cdr is loaded here, but the contract fields are not printed anywhere in this
                    // layout.
                    if (contractId > 0)
                        cdr = bizLayer.getContract(contractId);

                    // With no machine row, from the job or from the contract, this invoice is left
                    // out and the next one is laid out.
                    if (drmac == null)
                        continue;
                    // The header cell adds AppValues.CompanyName under the INVOICE title; the
                    // company block below carries the name from the company row.
                    htmlv.beginTable(0, 0, 0, 730);

                    if (warranty)
                    {
                        htmlv.beginRow();
                        htmlv.cellData(2, 1, 0, "<img src=\"" + Application.StartupPath.Replace('\\', '/') + "/logoleft.jpg\">", "coldata");
                        htmlv.cellData(1, "<U>INVOICE</U><br>" + AppValues.CompanyName, "title1");
                        htmlv.cellData(2, 1, 0, "<img src=\"" + Application.StartupPath.Replace('\\', '/') + "/logoleft.jpg\">", "colcurrency");
                        htmlv.endRow();
                    }
                    else
                    {
                        htmlv.beginRow();
                        htmlv.cellData(2, 1, 0, "&nbsp;", "coldata");
                        htmlv.cellData(1, "<U>INVOICE </U><br>" + AppValues.CompanyName, "title1");
                        htmlv.cellData(2, 1, 0, "&nbsp;", "colcurrency");
                        htmlv.endRow();
                    }
                    htmlv.endTable();
                    // The grid here has two 360-wide boxes side by side: the company on the left
                    // and the "To," customer block on the right.
                    htmlv.beginTable(1, 0, 5, 730);
                    htmlv.beginRow();
                    htmlv.beginCol(0, "top");
                    htmlv.beginTable(0, 0, 0, 360);
                    htmlv.beginRow();
                    htmlv.cellData(3, CF.stringOf(company["Company"]), "coldatabold");
                    htmlv.endRow();
                    string txt = "";
                    txt = CF.stringOf(company["Address"]);
                    txt += " " + CF.stringOf(company["City"]);
                    string whr = "";
                    whr = CF.stringOf(company["Phones"]);
                    if (whr != "")
                        txt += "<br>Phones : " + whr;
                    whr = CF.stringOf(company["email"]);
                    if (whr != "")
                        txt += "<br>Email : " + whr;
                    txt += "<br>" + CF.stringOf(company["web"]);
                    htmlv.beginRow();
                    htmlv.cellData(3, txt, "coldata");
                    htmlv.endRow();
                    htmlv.endTable();
                    htmlv.endCol();
                    htmlv.beginCol(0, "top");
                    htmlv.beginTable(0, 0, 0, 360);
                    htmlv.beginRow();
                    htmlv.cellData(0, "To,", "coldatabold");
                    htmlv.endRow();

                    htmlv.beginRow();
                    htmlv.cellData(0, CF.stringOf(customer["CustomerName"]), "coldatabold");
                    htmlv.endRow();
                    // As in the first layout, the contact person gets a row only when it differs
                    // from the customer name.
                    if (CF.stringOf(customer["CustomerName"]) != CF.stringOf(customer["ContactPerson"]))
                    {
                        htmlv.beginRow();
                        htmlv.cellData(0, CF.stringOf(customer["ContactPerson"]), "coldata");
                        htmlv.endRow();
                    }
                    htmlv.beginRow();
                    htmlv.cellData(0, CF.stringOf(customer["Address"]), "coldata");
                    htmlv.endRow();
                    htmlv.beginRow();
                    htmlv.cellData(0, CF.stringOf(customer["Area"]) + " ZONE : " + CF.stringOf(customer["Zone"]), "coldata");
                    htmlv.endRow();
                    htmlv.beginRow();
                    htmlv.cellData(0, CF.stringOf(customer["Landmark"]), "coldata");
                    htmlv.endRow();
                    htmlv.beginRow();
                    htmlv.cellData(0, CF.stringOf(customer["City"]), "coldata");
                    htmlv.endRow();
                    htmlv.beginRow();
                    htmlv.cellData(0, CF.stringOf(customer["Mobile1"]), "coldata");
                    htmlv.endRow();
                    htmlv.beginRow();
                    htmlv.cellData(0, "&nbsp;", "coldata");
                    htmlv.endRow();

                    htmlv.endTable();
                    htmlv.endCol();
                    htmlv.endRow();
                    htmlv.endTable();
                    // A line break separates the address grid from the invoice number row.
                    htmlv.br();

                    htmlv.beginTable(0, 0, 0, 730);
                    htmlv.beginRow();
                    // This layout prints InvoiceId, and the same value is passed as a string to
                    // getinvoiceTrack to pick the copy label.
                    htmlv.cellData(0, "<b>Invoice No. : </b>" + CF.stringOf(dr["InvoiceId"]), "coldata");
                    htmlv.cellData(0, "<b>Date : </b>" + CF.dateTimeOf(dr["InvoiceDate"]).ToShortDateString(), "coldata");
                    // A getinvoiceTrack result above 1 labels the copy DUPLICATE, and anything
                    // else labels it ORIGINAL. For example, 1 gives ORIGINAL and 2 gives
                    // DUPLICATE.
                    if(bizLayer.getinvoiceTrack(CF.stringOf(dr["InvoiceId"]))>1)
                    {
                        htmlv.cellData(0, "DUPLICATE", "coldataright");
                    }
                    else
                    {
                        htmlv.cellData(0, "ORIGINAL", "coldataright");
                    }
                    htmlv.endRow();
                    htmlv.endTable();

                    // Eight columns: Qty, Rate, Amount, Tax percent, Tax Amount and Net Amount
                    // follow the number and particulars. Every row below, including padding and
                    // the bottom rule, writes eight cells.
                    htmlv.beginTable(0, 0, 1, 730);
                    htmlv.beginRow();
                    htmlv.cellData("center", "Left", 0, 60, "S.No", "invdetailtitle");
                    htmlv.cellData("center", "Left", 0, 340, "Particulars", "invdetailtitle");
                    htmlv.cellData("center", "Left", 0, 80, "Qty", "invdetailtitleright");
                    htmlv.cellData("center", "Left", 0, 80, "Rate", "invdetailtitleright");
                    htmlv.cellData("center", "Right", 0, 80, "Amount", "invdetailtitleright");
                    htmlv.cellData("center", "Left", 0, 80, "Tax", "invdetailtitleright");
                    htmlv.cellData("center", "Left", 0, 80, "Tax Amount", "invdetailtitleright");
                    htmlv.cellData("center", "Right", 0, 80, "Net Amount", "invdetailtitleright");
                    htmlv.endRow();
                    htmlv.beginRow();
                    htmlv.cellRuler(0, "invdetail");
                    htmlv.cellRuler(0, "invdetail");
                    htmlv.cellRuler(0, "invdetail");
                    htmlv.cellRuler(0, "invdetail");
                    htmlv.cellRuler(0, "invdetail");
                    htmlv.cellRuler(0, "invdetail");
                    htmlv.cellRuler(0, "invdetail");
                    htmlv.cellRuler(0, "invdetail");
                    htmlv.endRow();
                    int i = 1;
                    float fGTotal = 0;
                    foreach (DataRow drd in dtp.Rows)
                    {
                        // Line figures are computed here as floats rather than read from the
                        // stored row. With Qty 2, Rate 150 and Tax 12.5, Amount is 300, Tax Amount
                        // is 300 × 12.5 / 100 = 37.5 and Net Amount is 337.5.
                        float fQty = CF.CurrencyValue(drd["Qty"]);
                        float fRate = CF.CurrencyValue(drd["Rate"]);
                        float fAmount = fQty*fRate;
                        float fTax = CF.CurrencyValue(drd["Tax"]);
                        float fTaxAmount=fAmount*fTax/100;
                        float fNetAmount=fAmount+fTaxAmount;
                        htmlv.beginRow();
                        htmlv.cellData(0, i.ToString(), "invdetail");
                        htmlv.cellData(0, CF.stringOf(drd["Description"]), "invdetail");
                        htmlv.cellData(0, CF.CurrencyString(fQty), "invdetailcurrency");
                        htmlv.cellData(0, CF.CurrencyString(fRate), "invdetailcurrency");
                        htmlv.cellData(0, CF.CurrencyString(fAmount), "invdetailcurrency");
                        htmlv.cellData(0, CF.CurrencyString(fTax), "invdetailcurrency");
                        htmlv.cellData(0, CF.CurrencyString(fTaxAmount), "invdetailcurrency");
                        htmlv.cellData(0, CF.CurrencyString(fNetAmount), "invdetailcurrency");
                        // The header totals printed below do not come from fGTotal. They are read
                        // from the header row, so they need not equal the sum of these computed
                        // net amounts.
                        fGTotal += fNetAmount;
                        htmlv.endRow();
                        i++;
                    }
                    int z = maxDetailLine - i;
                    if (z > 0)
                        z = 0;
                    // Padding continues i from the detail loop up to 20 numbered rows. For
                    // example, 5 lines leave i at 6, and blank rows 6 to 20, 15 in all, are added.
                    for (; i <= maxDetailLine; i++)
                    {
                        htmlv.beginRow();
                        htmlv.cellData(0, "&nbsp;", "invdetail");
                        htmlv.cellData(0, "&nbsp;", "invdetail");
                        htmlv.cellData(0, "&nbsp;", "invdetail");
                        htmlv.cellData(0, "&nbsp;", "invdetail");
                        htmlv.cellData(0, "&nbsp;", "invdetail");
                        htmlv.cellData(0, "&nbsp;", "invdetail");
                        htmlv.cellData(0, "&nbsp;", "invdetail");
                        htmlv.cellData(0, "&nbsp;", "invdetail");
                        htmlv.endRow();
                    }
                    htmlv.beginRow();
                    htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                    htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                    htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                    htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                    htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                    htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                    htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                    htmlv.cellData(0, "&nbsp;", "invdetailbottom");
                    htmlv.endRow();
                    htmlv.beginRow();
                    // The same form, payment and signature block as the first layout, with
                    // NetAmount converted by CF.longOf and then CF.rupees for the words.
                    htmlv.cellData(7, 5, "<table valign='bottom' border='1' cellspacing='0' cellpadding='10' width='100%'>\r\n                        <tr rowspan='2'><td colspan='2' class='coldatasmall' valign='top'>FORM TYPE :&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;FORM NO :&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; PAYMENT TERMS :\r\n                        <br><br>RUPEES IN WORDS : " + CF.rupees(CF.longOf(dr["NetAmount"])) + "</td></tr><tr rowspan='2'><td align='left'> PREPARED BY </td><td  align='left'> CHECKED BY </td></tr><tr rowspan='2'><td align='left' colspan='2' >AUTHORIZED SIGNATORY</td></tr></table>", "invdetail");
                    // Summary values come from the invoice header row. The Tax value sits in an
                    // unlabelled row, and the row above it is entirely blank.
                    htmlv.cellData(2, "Total", "invdetail");
                    htmlv.cellData(0, CF.CurrencyString(dr["Amount"]), "invdetailcurrency");
                    htmlv.endRow();
                    htmlv.beginRow();
                    htmlv.cellData(2, "&nbsp;", "invdetail");
                    htmlv.cellData(0, "&nbsp;", "invdetailcurrency");
                    htmlv.endRow();
                    htmlv.beginRow();
                    htmlv.cellData(2, "&nbsp;", "invdetail");
                    htmlv.cellData(0, CF.CurrencyString(dr["Tax"]), "invdetailcurrency");
                    htmlv.endRow();
                    htmlv.beginRow();
                    htmlv.cellData(2, "Transportation", "invdetail");
                    htmlv.cellData(0, CF.CurrencyString(dr["Others"]), "invdetailcurrency");
                    htmlv.endRow();
                    htmlv.beginRow();
                    htmlv.cellData(2, "Special Discount", "invdetail");
                    htmlv.cellData(0, CF.CurrencyString(dr["Discount"]), "invdetailcurrency");
                    htmlv.endRow();
                    htmlv.beginRow();
                    htmlv.cellData(2, "&nbsp;", "invdetail");
                    htmlv.cellData(0, "&nbsp;", "invdetailcurrency");
                    htmlv.endRow();
                    htmlv.beginRow();
                    htmlv.cellData(2, "<b>Total</b>", "invdetailbottom");
                    htmlv.cellData(0, "<div align='right'><b>" + CF.CurrencyString(dr["NetAmount"]) + "</b></div>", "invdetailbottom");
                    htmlv.endRow();
                    htmlv.beginRow();
                    // A final row carries the InvoiceNotes configuration value, placed into the
                    // HTML as is after CF.stringOf.
                    htmlv.cellData(7, "<table border='0' cellspacing='0' cellpadding='0'>\r\n                                    <tr><td valign='top' class='coldatasmall'><b>Note</b></td>\r\n                                    <td class='coldatasmall'>\r\n                                    " + 
                                        CF.stringOf(bizLayer.getConfiguration("InvoiceNotes")) + "\r\n                                    </td>\r\n                                    </tr></table>", "coldatasmall");
                    htmlv.endRow();
                    htmlv.endTable();
                    // Each printed invoice ends with a page break. Skipped invoices add nothing to
                    // the viewer.
                    htmlv.PageBreak();
                }


            }
            // end runs only when the loop completes. The early return for a missing invoice or
            // customer leaves the viewer unended and never shown.
            htmlv.end();
            htmlv.Show();
        }
    }
}
