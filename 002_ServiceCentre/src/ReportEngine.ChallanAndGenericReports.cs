/*
 * Builds printable reports in a viewer window and exports query results to CSV files. Each report
 * method creates a frmRepoViewer, calls begin, emits nested table, row and cell calls in matched
 * open and close pairs, then calls end and Show. Delivery challans are put together invoice by
 * invoice from BusinessLayer lookups, one page each. The generic reports page a SQL result or a
 * DataTable by counting rows against a limit set by the paper size. Column names from SQL results
 * may carry a '|' suffix, which SQLColumn splits off to give clean header text and to choose right
 * alignment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Windows.Forms;

namespace ServiceCentre
{
    partial class ReportEngine:IDisposable
    {
        /// <summary>
        /// Prints one delivery challan page per invoice id, in list order, showing the company
        /// branch, the customer and the item quantities. All pages go into a single viewer, which
        /// is ended and shown only after the last id.
        /// </summary>
        public void CustomerDCWithUnit(List<long> pInvoiceIds)
        {
            frmRepoViewer frm = new frmRepoViewer();
            // Giving the viewer the engine's MDI parent opens the report as a child window of that
            // same container.
            frm.MdiParent = this.MdiParent;

            frm.ReportWidth = 850;

            frm.begin();

            bool firstpage = true;
            // Item tables are padded with blank rows up to this count so that every challan has
            // the same height. An invoice with more items than this gets no padding and a taller
            // table.
            int maxrow = 25;
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataRow drinvoice;
                DataRow drcustomer;

                DataRow drMachine = null;
                DataRow drJob = null;
                DataRow drCompany = null;

                DataTable dtinvoicedetail;

                // These values are declared outside the loop, so each invoice overwrites them.
                // machineid and drMachine keep the previous invoice's values when neither the job
                // branch nor the contract branch below sets them.
                long customerid = 0;
                long jobid = 0;
                long contractid = 0;
                long machineid = 0;
                int branchId = 0;

                foreach (long invoiceid in pInvoiceIds)
                {
                    drinvoice = bl.getCustomerInvoice(invoiceid, eInvoiceType.Customer);

                    if (drinvoice != null)
                    {
                        customerid = CF.longOf(drinvoice["CustomerId"]);

                        // The branch comes from the invoice's Ref2 field, and any value below 1
                        // falls back to branch 1. The company row is reloaded for each invoice, so
                        // each page carries its own branch's header.
                        branchId = CF.intOf(drinvoice["Ref2"]);
                        if (branchId < 1)
                        {
                            branchId = 1;
                        }
                        
                        drCompany = bl.getCompanyData(branchId);

                    }

                    // Leaving here ends the whole method, so the viewer is never ended or shown
                    // for any id in the list. customerid keeps its value between passes, so an
                    // unknown invoice after a good one is caught by its missing row.
                    if (drinvoice == null || customerid <= 0)
                    {
                        return;
                    }


                    // Get Invoice Details
                    dtinvoicedetail = bl.getInvoiceDetail(invoiceid, eInvoiceType.Customer);

                    drcustomer = bl.getCustomer(customerid);

                    jobid = CF.longOf(drinvoice["JobId"]);
                    contractid = CF.longOf(drinvoice["ContractId"]);


                    // An invoice tied to a job takes its machine and contract from the job record,
                    // replacing the ContractId stored on the invoice. Otherwise, a contract-only
                    // invoice uses the first machine listed for that contract, and no machine is
                    // looked up when that list is empty.
                    if (jobid > 0)
                    {
                        drMachine = bl.getMacByJobId(jobid);
                        drJob = bl.getJobDetail(jobid);
                        contractid = CF.longOf(drJob["ContractId"]);
                        machineid = CF.longOf(drMachine["MachineId"]);
                    }
                    else if (contractid > 0)
                    {
                        List<long> mcList = bl.getContractMachines(contractid);

                        if (mcList.Count > 0)
                        {
                            machineid = mcList[0];
                            drMachine = bl.getMac(machineid).Rows[0];
                        }
                    }
                    
                    // The contract row is fetched only when a contract id was found by either
                    // route above.
                    DataRow drContract = null;

                    if (contractid > 0)
                    {
                        drContract = bl.getContract(contractid);
                    }
                    

                    // The title table of every page, closed by the endTable below.
                    frm.beginTable(0, 0, 0, 730);

                    if (firstpage == true)
                    {
                        frm.beginRow();
                        frm.cellData(1, "<U><center><B>DELIVERY CHALLAN</B><center></U><br>", "title1");
                        frm.endRow();
                    }
                    else
                    {
                        frm.beginRow();
                        frm.cellData(2, 1, 0, "&nbsp;", "coldata");
                        frm.cellData(1, "<U>DELIVERY CHALLAN </U><br>" + AppValues.CompanyName, "title1");
                        frm.cellData(2, 1, 0, "&nbsp;", "colcurrency");
                        frm.endRow();
                    }

                    frm.endTable();

                    // This outer table holds two side-by-side columns, each with its own 360-wide
                    // inner table: the issuing company on the left and the customer on the right.
                    // Every begin call in this block is closed before the next block starts.
                    frm.beginTable(1, 0, 5, 730);

                    frm.beginRow();
                    frm.beginCol(0,"top");
                    


                    // Company Address WIll come here
                    frm.beginTable(0, 0, 0, 360);
                    frm.beginRow();
                    frm.cellData(3, CF.stringOf(drCompany["Company"]), "coldatabold");
                    frm.endRow();

                    // The company text joins address and city with a space. It adds Phones and
                    // Email lines only when those fields are non-empty, and it always ends with
                    // the web field, even when that field is blank.
                    string sCustInfo = "";
                    sCustInfo = CF.stringOf(drCompany["Address"])  ;
                    sCustInfo = sCustInfo + " " + CF.stringOf(drCompany["City"]);

                    string _ph = "";
                    _ph = CF.stringOf(drCompany["Phones"]);
                    if (_ph != "")
                    {
                        sCustInfo = sCustInfo + "<br>Phones : " + _ph;
                    }

                    _ph = CF.stringOf(drCompany["email"]);
                    if (_ph != "")
                    {
                        sCustInfo = sCustInfo + "<br>Email : " + _ph;
                    }

                    sCustInfo = sCustInfo + "<br>" + CF.stringOf(drCompany["web"]);

                    frm.beginRow();
                    frm.cellData(3, sCustInfo, "coldata");
                    frm.endRow();
                    frm.endTable();

                    frm.endCol();

                    frm.beginCol(0, "top");


                    frm.beginTable(0, 0, 0, 360);
                    frm.beginRow();
                    frm.cellData(0, "To,", "coldatabold");
                    frm.endRow();

                    frm.beginRow();
                    frm.cellData(0, CF.stringOf(drcustomer["CustomerName"]), "coldatabold");
                    frm.endRow();

                    // The contact person gets a line only when it differs from the customer name,
                    // so a customer recorded as its own contact is not printed twice.
                    if (CF.stringOf(drcustomer["CustomerName"]) != CF.stringOf(drcustomer["ContactPerson"]))
                    {
                        frm.beginRow();
                        frm.cellData(0, CF.stringOf(drcustomer["ContactPerson"]), "coldata");
                        frm.endRow();
                    }

                    frm.beginRow();
                    frm.cellData(0, CF.stringOf(drcustomer["Address"]), "coldata");
                    frm.endRow();

                    frm.beginRow();
                    frm.cellData(0, CF.stringOf(drcustomer["Area"]) + " ZONE : " + CF.stringOf(drcustomer["Zone"]), "coldata");
                    frm.endRow();

                    frm.beginRow();
                    frm.cellData(0, CF.stringOf(drcustomer["Landmark"]), "coldata");
                    frm.endRow();

                    frm.beginRow();
                    frm.cellData(0, CF.stringOf(drcustomer["City"]), "coldata");
                    frm.endRow();

                    
                    frm.beginRow();
                    frm.cellData(0, CF.stringOf(drcustomer["Mobile1"]), "coldata");
                    frm.endRow();
                    

                    frm.beginRow();
                    frm.cellData(0, "&nbsp;", "coldata");
                    frm.endRow();


                    frm.endTable();

                    frm.endCol();

                    frm.endRow();

                    frm.endTable();
                    frm.br();
                    
                    

                    // This reference row shows the DC number, the invoice date in the current
                    // culture's short date format, and the purchase-order number held in Ref1,
                    // right aligned.
                    frm.beginTable(0, 0, 0, 730);
                    
                    frm.beginRow();
                    frm.cellData(0, "<b>DC No. : </b>" + CF.stringOf(drinvoice["DCNumber"]), "coldata");
                    frm.cellData(0, "<b>Date : </b>" + CF.dateTimeOf(drinvoice["InvoiceDate"]).ToShortDateString(), "coldata");
                    frm.cellData(0, "<b>PO No.:</b>" + CF.stringOf(drinvoice["Ref1"]), "coldataright");
                    frm.endRow();

                    frm.endTable();

                    
                    frm.beginTable(0, 0, 1, 730);


                    frm.beginRow();
                    frm.cellData("center", "Left", 0, 60, "S.No", "invdetailtitle");
                    frm.cellData("center", "Left", 0, 290, "Particulars", "invdetailtitle");
                    frm.cellData("center", "Left", 0, 50, "Unit", "invdetailtitleright");
                    frm.cellData("center", "Right", 0, 80, "Qty", "invdetailtitleright");

                    frm.endRow();

                    // One ruler cell under each of the four headings; the count must match the
                    // heading row above.
                    frm.beginRow();
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.endRow();

                    // lonRow numbers the items from 1. After the loop it is one past the last
                    // item, which is where the blank padding starts.
                    int lonRow = 1;
                    float lonTotal = 0;

                    foreach (DataRow drinvid in dtinvoicedetail.Rows)
                    {
                        float lonQty = CF.CurrencyValue(drinvid["Qty"]);
                        float lonRate = CF.CurrencyValue(drinvid["Rate"]);
                        float lonAmount = lonQty * lonRate;
                        float lonTaxPer = CF.CurrencyValue(drinvid["Tax"]);
                        float lonTaxAmount = lonAmount * lonTaxPer / 100;
                        float lonNetAmount = lonAmount + lonTaxAmount;

                        frm.beginRow();
                        frm.cellData(0, lonRow.ToString(), "invdetail");
                        frm.cellData(0, CF.stringOf(drinvid["Description"]), "invdetail");
                        frm.cellData(0, CF.stringOf(drinvid["unit"]), "invdetail");
                        frm.cellData(0, CF.CurrencyString(lonQty), "invdetailcurrency");
                        lonTotal = lonTotal + lonNetAmount;

                        frm.endRow();

                        lonRow = lonRow + 1;
                    }

                    // Worked example: 3 items leave lonRow at 4, so rows 4 to 25 are written
                    // blank, giving 25 body rows. With 30 items lonRow is 31 and this loop does
                    // nothing.
                    while (lonRow <= maxrow)
                    {
                        frm.beginRow();
                        frm.cellData(0, "&nbsp;", "invdetail");
                        frm.cellData(0, "&nbsp;", "invdetail");
                        frm.cellData(0, "&nbsp;", "invdetail");
                        frm.cellData(0, "&nbsp;", "invdetail");
                        frm.endRow();

                        lonRow = lonRow + 1;
                    }

                    frm.beginRow();
                    frm.cellData(0, "&nbsp;", "invdetailbottom");
                    frm.cellData(0, "&nbsp;", "invdetailbottom");
                    frm.cellData(0, "&nbsp;", "invdetailbottom");
                    frm.cellData(0, "&nbsp;", "invdetailbottom");
                    frm.endRow();


                    frm.endTable();

                    frm.beginTable(0, 0, 0, 700);

                    frm.beginRow();
                    frm.cellData(0, "Delivery At:", "coldatabold");
                    frm.endRow();
                    
                    frm.beginRow();
                    // Newlines in the stored delivery address become line breaks, so a multi-line
                    // address keeps its layout in the page markup.
                    frm.cellData(0, CF.stringOf(drinvoice["DeliveryAddress"]).Replace("\n", "<br>"), "coldata");
                    frm.endRow();

                    frm.endTable();

                    
                    // Each challan ends with a page break, so every invoice starts its own page.
                    // The last invoice is also followed by a break.
                    frm.PageBreak();
    
                }
            }

            // This is reached only when every id had an invoice row and a customer id above zero.
            frm.end();
            frm.Show();
        }


        /// <summary>
        /// Runs the SQL through BusinessLayer and prints the first result table as a paged grid,
        /// repeating the company name, the report title and the column headings on every page. When
        /// the query returns no table or no rows, a message is shown instead and the viewer is
        /// never displayed.
        /// </summary>
        public void ReportBySql(string sql, string ReportTitle, ReportSize pReportSize)
        {


            int lonTableWidth = 0;
            int lonReportWidth = 0;
            int lonReportMaxRow = 0;
            
            // Each size sets the table width, the viewer width and the number of rows allowed per
            // page.
            switch (pReportSize)
            {
                case ReportSize.A4:
                    lonTableWidth = 800;
                    lonReportWidth = 850;
                    lonReportMaxRow = AppValues.A4MaxRow;
                    break;
                case ReportSize.A4LS:
                    lonTableWidth = 1100;
                    lonReportWidth = 1150;
                    lonReportMaxRow = AppValues.A4LSMaxRow;
                    break;
                case ReportSize.A3LS:
                    lonTableWidth = 2000;
                    lonReportWidth = 1198;
                    lonReportMaxRow = AppValues.A3LSMaxRow;
                    break;
                default:
                    lonTableWidth = 800;
                    lonReportWidth = 850;
                    lonReportMaxRow = AppValues.A4MaxRow;
                    break;
            }



            frmRepoViewer frm = new frmRepoViewer();
            frm.MdiParent = this.MdiParent;
            frm.ReportWidth = lonReportWidth;

            frm.begin();
            

            // Starting the counter above the limit forces the heading block to be written before
            // the first data row.
            int lonCounter = lonReportMaxRow + 1;

            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(sql);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    int loncol = 0;

                    loncol = ds.Tables[0].Columns.Count;

                    foreach (DataRow drrow in ds.Tables[0].Rows)
                    {
                        if (lonCounter > lonReportMaxRow) //max line
                        {
                            frm.beginTable(0, 1, 0, lonTableWidth);

                            frm.beginTableHead();

                            frm.beginRow();
                            frm.cellData(loncol, AppValues.CompanyName, "title2");
                            frm.endRow();

                            frm.beginRow();
                            frm.cellData(loncol, ReportTitle, "title4");
                            frm.endRow();

                            frm.beginRow(); frm.cellRuler(loncol); frm.endRow();

                            frm.beginRow();
                            foreach (DataColumn locol in ds.Tables[0].Columns)
                            {
                                // A column named like 'Amount|right' is headed 'Amount' and right
                                // aligned, and the attribute match ignores case. Names without '|'
                                // stay left aligned under their full trimmed name.
                                SQLColumn solcol = new SQLColumn(locol.ToString());
                                if (solcol.ColumnAttribue.ToLower() == "right")
                                {                                    
                                    frm.cellHead(0, solcol.ColumName,"coldatabold dataright");
                                }
                                else
                                {
                                    frm.cellHead(0, solcol.ColumName, "coldatabold");
                                }
                            }
                            frm.endRow();

                            frm.beginRow(); frm.cellRuler(loncol); frm.endRow();

                            frm.endTableHead();

                            // The heading block is five rows (company, title, ruler, column names,
                            // ruler), so the counter restarts at 5 and those rows count toward the
                            // page limit.
                            lonCounter = 5;

                        }

                        frm.beginTableBody();
                        frm.beginRow();
                        int i = 0;
                        foreach (object loobj in drrow.ItemArray)
                        {
                            // Values are paired with columns by position, since ItemArray follows
                            // the table's column order.
                            SQLColumn solcol = new SQLColumn(ds.Tables[0].Columns[i].ColumnName);
                            if (solcol.ColumnAttribue.ToLower() == "right")
                            {
                                frm.cellData(0, CF.stringOf(loobj),"coldatasmall dataright");
                            }
                            else
                            {
                                frm.cellData(0, CF.stringOf(loobj),"coldatasmall");
                            }

                            
                            i = i + 1;
                        }

                        frm.endRow();

                        lonCounter = lonCounter + 1;


                        // Worked example with a limit of 40: the counter goes from 5 after the
                        // headings to 41 after the 36th data row. That closes the table and breaks
                        // the page, and the next row reopens a table with fresh headings.
                        if (lonCounter > lonReportMaxRow)
                        {
                            frm.endTableBody();
                        
                            frm.endTable();
                            
                            frm.PageBreak();
                        }


                    }

                    // If the last row filled the page exactly, the table was already closed at
                    // that break. Otherwise the open table is closed here, so each beginTable gets
                    // one endTable.
                    if (lonCounter <= lonReportMaxRow)
                    {
                        frm.endTableBody();
                        frm.endTable();
                    }

                    frm.end();
                    frm.Show();
                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }
            }

        }


        /// <summary>
        /// Uses the same paging scheme as ReportBySql over a table supplied by the caller instead
        /// of a query. Headings use the raw column names, no head or body sections are emitted, and
        /// every value is left aligned.
        /// </summary>
        public void ReportByDataTable(DataTable dt, string ReportTitle, ReportSize pReportSize)
        {


            int lonTableWidth = 0;
            int lonReportWidth = 0;
            int lonReportMaxRow = 0;

            switch (pReportSize)
            {
                case ReportSize.A4:
                    lonTableWidth = 800;
                    lonReportWidth = 850;
                    lonReportMaxRow = AppValues.A4MaxRow;
                    break;
                case ReportSize.A4LS:
                    lonTableWidth = 1100;
                    lonReportWidth = 1150;
                    lonReportMaxRow = AppValues.A4LSMaxRow;
                    break;
                case ReportSize.A3LS:
                    lonTableWidth = 2000;
                    lonReportWidth = 1150;
                    lonReportMaxRow = AppValues.A3LSMaxRow;
                    break;
                default:
                    lonTableWidth = 800;
                    lonReportWidth = 850;
                    lonReportMaxRow = AppValues.A4MaxRow;
                    break;
            }


            frmRepoViewer frm = new frmRepoViewer();
            frm.MdiParent = this.MdiParent;
            frm.ReportWidth = lonReportWidth;

            frm.begin();


            int lonCounter = lonReportMaxRow + 1;


            if (dt.Rows.Count > 0)
            {
                int loncol = 0;

                loncol = dt.Columns.Count;

                foreach (DataRow drrow in dt.Rows)
                {
                    if (lonCounter > lonReportMaxRow) //max line
                    {
                        frm.beginTable(0, 1, 0, lonTableWidth);

                        frm.beginRow();
                        frm.cellData(loncol, AppValues.CompanyName, "title2");
                        frm.endRow();

                        frm.beginRow();
                        frm.cellData(loncol, ReportTitle, "title4");
                        frm.endRow();

                        frm.beginRow(); frm.cellRuler(loncol); frm.endRow();

                        frm.beginRow();
                        foreach (DataColumn locol in dt.Columns)
                        {
                            frm.cellData(0, locol.ToString(), "coldatabold");
                        }
                        frm.endRow();

                        frm.beginRow(); frm.cellRuler(loncol); frm.endRow();


                        // Five heading rows were written, so the page count resumes at 5, as in
                        // ReportBySql.
                        lonCounter = 5;

                    }

                    frm.beginRow();
                    foreach (object loobj in drrow.ItemArray)
                    {
                        frm.cellData(0, CF.stringOf(loobj), "coldatasmall");
                    }

                    frm.endRow();

                    lonCounter = lonCounter + 1;


                    if (lonCounter > lonReportMaxRow)
                    {
                        frm.endTable();

                        frm.PageBreak();
                    }


                }

                // This closes the last table only when the final row did not already close it at a
                // page break.
                if (lonCounter <= lonReportMaxRow)
                {
                    frm.endTable();
                }


                frm.end();
                frm.Show();
            }
            else
            {
                BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
            }


        }



        /// <summary>
        /// Only A4, A4LS and A3LS get their own widths and row limits in the report methods. A5,
        /// A5LS and A3 fall to the default case and use the A4 values.
        /// </summary>
        public enum ReportSize
        {
            A4, A4LS,A5,A5LS,A3,A3LS
        }

        /// <summary>
        /// The shorter overloads pass empty strings, so the CSV starts with a company name line
        /// instead of a title.
        /// </summary>
        public void SaveAsCSV(string pModuleName, string sql)
        {
            SaveAsCSV(pModuleName, sql, "");
        }


        /// <summary>
        /// With a title but no subtitle, the title line takes the place of the company name line.
        /// </summary>
        public void SaveAsCSV(string pModuleName, string sql, string reportTitle)
        {
            SaveAsCSV(pModuleName, sql, reportTitle, "");
        }

        /// <summary>
        /// Asks the user for a file, runs the SQL and writes the first result table as CSV with
        /// every field in double quotes. The output is optional heading lines, one column-name
        /// line, then one line per row. Nothing is written when the dialog is cancelled, the name
        /// is blank or the query returns no rows.
        /// </summary>
        public void SaveAsCSV(string pModuleName, string sql, string reportTitle, string reportSubTitle)
        {
            SaveFileDialog newFile = new SaveFileDialog();
            newFile.CheckPathExists = true;
            newFile.DefaultExt = "CSV";
            newFile.OverwritePrompt = true;
            // The suggested name is the module name plus the day and month without zero padding,
            // for example Jobs_7_3 for day 7 of month 3. DefaultExt adds .CSV when the user types
            // no extension.
            newFile.FileName = pModuleName + "_" + DateTime.Now.Day + "_" + DateTime.Now.Month;
            if (newFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string fileName = newFile.FileName;

            if (fileName.Trim() == "")
            {
                return;
            }


            using (BusinessLayer bl = new BusinessLayer())
            {
                DataSet ds = bl.fillDataset(sql);
                // The file is created only after rows are confirmed, so an empty result leaves the
                // chosen file untouched.
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {

                    FileInfo file = new FileInfo(fileName);
                    // CreateText replaces an existing file's contents, so the overwrite prompt
                    // above is the user's only warning.
                    StreamWriter sw = file.CreateText();

                    int columncounter = ds.Tables[0].Columns.Count;

                    string columStrings = "";

                    // The company line is written only when both title and subtitle are exactly
                    // empty. The next two checks trim first, so a title of only spaces suppresses
                    // the company line and is itself skipped.
                    if (reportTitle == "" && reportSubTitle == "")
                    {
                        sw.WriteLine("\"" + AppValues.CompanyName + "\"");
                    }
                    if (reportTitle.Trim() != "")
                    {
                        sw.WriteLine("\"" + reportTitle + "\"");
                    }
                    if (reportSubTitle.Trim() != "")
                    {
                        sw.WriteLine("\"" + reportSubTitle + "\"");
                    }

                    foreach (DataColumn locol in ds.Tables[0].Columns)
                    {
                        // Header text drops any '|' attribute suffix, matching the grid headings
                        // of ReportBySql.
                        SQLColumn solcol = new SQLColumn(locol.ToString());

                        columStrings = columStrings + "\"" + solcol.ColumName.ToString() + "\",";

                    }

                    // Each field ends with a quote and then a comma, so TrimEnd removes only the
                    // final separator.
                    columStrings = columStrings.TrimEnd(',');
                    sw.WriteLine(columStrings);


                    foreach (DataRow drrow in ds.Tables[0].Rows)
                    {
                        columStrings = "";

                        foreach (object loobj in drrow.ItemArray)
                        {
                            // Every value is wrapped in double quotes, so a comma inside a value
                            // stays within one field.
                            columStrings = columStrings + "\"" + CF.stringOf(loobj) + "\",";
                        }

                        columStrings = columStrings.TrimEnd(',');
                        
                        sw.WriteLine(columStrings);
                    }

                    sw.Close();

                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }

            }

        }

        /// <summary>
        /// Shows caller-supplied markup in an 850-wide viewer. A non-empty first part is followed
        /// by a page break so that the second part starts a new page, and the second part is always
        /// appended. The flag is passed to the viewer's constructor.
        /// </summary>
        public void Agreement(string html, string html2, bool pPrintOnly)
        {
            frmRepoViewer frm = new frmRepoViewer(pPrintOnly);
            frm.MdiParent = this.MdiParent;

            frm.ReportWidth = 850;

            frm.begin();

            if (html != "")
            {
                frm.sHtml += html;
                frm.PageBreak();
            }

            frm.sHtml += html2;

            frm.end();
            frm.Show();


        }

        /// <summary>
        /// Single-part version at 550 wide. When html is empty, the viewer is begun but never ended
        /// or shown, so nothing appears.
        /// </summary>
        public void Agreement(string html, bool pPrintOnly)
        {
            frmRepoViewer frm = new frmRepoViewer(pPrintOnly);
            frm.MdiParent = this.MdiParent;

            frm.ReportWidth = 550;

            frm.begin();

            if (html != "")
            {
                frm.sHtml += html;
                frm.PageBreak();

                frm.end();
                frm.Show();
            }



        }

        /// <summary>
        /// Writes a caller-supplied table to CSV after the same file dialog as SaveAsCSV, but with
        /// no heading lines and no quoting. Column names go out as they are, and commas inside
        /// values become spaces so that each value stays one field.
        /// </summary>
        public void SaveAsCSVByDataTable(string pModuleName, DataTable dt)
        {
            SaveFileDialog newFile = new SaveFileDialog();
            newFile.CheckPathExists = true;
            newFile.DefaultExt = "CSV";
            newFile.OverwritePrompt = true;
            newFile.FileName = pModuleName + "_" + DateTime.Now.Day + "_" + DateTime.Now.Month;
            if (newFile.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string fileName = newFile.FileName;

            if (fileName.Trim() == "")
            {
                return;
            }


            using (BusinessLayer bl = new BusinessLayer())
            {
                if (dt.Rows.Count > 0)
                {

                    FileInfo file = new FileInfo(fileName);
                    StreamWriter sw = file.CreateText();

                    int columncounter = dt.Columns.Count;

                    string columStrings = "";

                    foreach (DataColumn locol in dt.Columns)
                    {
                        columStrings = columStrings + locol.ToString() + ",";

                    }
                    // Only one trailing comma is removed: the separator added after the last
                    // column.
                    if (columStrings.EndsWith(","))
                    {
                        columStrings = columStrings.Substring(0, columStrings.Length - 1);
                    }
                    sw.WriteLine(columStrings);


                    foreach (DataRow drrow in dt.Rows)
                    {
                        columStrings = "";

                        foreach (object loobj in drrow.ItemArray)
                        {
                            columStrings = columStrings + CF.stringOf(loobj).Replace(',', ' ') + ",";
                        }

                        if (columStrings.EndsWith(","))
                        {
                            columStrings = columStrings.Substring(0, columStrings.Length - 1);
                        }
                        
                        sw.WriteLine(columStrings);
                    }

                    sw.Close();

                }
                else
                {
                    BusinessLayer.showMessageExclamation("No data available for the selected criteria..");
                }

            }

        }


        /// <summary>
        /// With an empty body, disposing the engine does no work in this method.
        /// </summary>
        public void Dispose()
        {

        }
    }
}
