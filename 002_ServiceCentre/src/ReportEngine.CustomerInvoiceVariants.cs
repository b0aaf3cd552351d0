/*
 * Lays out customer invoices as HTML in an MDI report viewer, one printed page per invoice id in
 * the order the ids are given. Both methods open one viewer, fetch each invoice's header, company
 * profile, detail lines and customer through a single BusinessLayer, and append tables to the
 * viewer's HTML. The table calls must stay balanced, with each beginTable, beginRow and beginCol
 * closed in order. The viewer is finished with end() and shown only after the loop completes.
 * CustomerInvoice3 uses a twelve-row item grid with a tax-declaration footer, while
 * CustomerInvoice2WithUnit uses a twenty-row grid with a unit column, a summary column and an
 * ORIGINAL/DUPLICATE mark.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
namespace ServiceCentre
{
    partial class ReportEngine : IDisposable
    {
        /// <summary>
        /// Builds one viewer holding every invoice in pInvoiceIds, each followed by a page break.
        /// If any invoice is missing or has no customer, the method returns early, and the viewer
        /// is neither finished nor shown, even for invoices already appended.
        /// </summary>
        public void CustomerInvoice3(List<long> pInvoiceIds)
        {
            // The viewer shares this engine's MDI parent. Its report width of 850 gives room for
            // the 730-wide tables used below, and begin() must run before any table is added.
            frmRepoViewer frm=new frmRepoViewer();
            frm.MdiParent=MdiParent;
            frm.ReportWidth=850;
            frm.begin();

            // Detail lines are padded with blank rows up to this count, so the item grid on each
            // invoice is at least twelve rows tall.
            int CnMaxTrows = 12; // the maximum table rows allowed on a page

            // One BusinessLayer serves every lookup for every invoice and is disposed after the
            // loop, before the viewer is finished.
            using (BusinessLayer BL = new BusinessLayer())
            {
                // These are declared outside the loop, so a value set for one invoice stays until
                // a later invoice overwrites it.
                DataRow InvoiceDataRow, MachineDataRow = null, JobCardDataRow = null;
                DataTable InvoiceDetail;
                long CustomerId = 0;
                long JobCardID = 0;
                long ContractId=0;
                long MachineId=0;
                int CompanyType = 0;
                DataRow CompanyData = null;

                foreach (long pInvoiceId in pInvoiceIds)
                {
                    InvoiceDataRow = BL.getCustomerInvoice(pInvoiceId, eInvoiceType.Customer);
                    if (InvoiceDataRow!=null)
                    {
                        CustomerId = CF.longOf(InvoiceDataRow["CustomerId"]);
                        // Ref2 picks which company profile heads the invoice. Any value below 1
                        // falls back to profile 1, so a Ref2 of 0 gives company type 1.
                        CompanyType = CF.intOf(InvoiceDataRow["Ref2"]);
                        if (CompanyType < 1)
                            CompanyType = 1;
                        CompanyData = BL.getCompanyData(CompanyType);
                    }
                    // This return leaves the whole method, not just this invoice, so later ids are
                    // never processed and frm.end() and frm.Show() are skipped.
                    if (InvoiceDataRow == null || CustomerId <= 0) return;

                    InvoiceDetail = BL.getInvoiceDetail(pInvoiceId, eInvoiceType.Customer);

                    DataRow CustomerDataRow = BL.getCustomer(CustomerId);
                    JobCardID = CF.longOf(InvoiceDataRow["JobId"]);
                    ContractId = CF.longOf(InvoiceDataRow["ContractId"]);
                    // A job card takes precedence: its machine is used, and its ContractId
                    // replaces the one read from the invoice header.
                    if (JobCardID > 0)
                    {
                        MachineDataRow = BL.getMacByJobId(JobCardID);
                        JobCardDataRow = BL.getJobDetail(JobCardID);
                        ContractId = CF.longOf(JobCardDataRow["ContractId"]);
                        MachineId = CF.longOf(MachineDataRow["MachineId"]);
                    }
                    else if (ContractId > 0)
                    {
                        // Without a job card, the first machine listed for the contract is used.
                        // If the contract has no machines, the machine row keeps whatever it held
                        // before.
                        List<long> MachineIds = BL.getContractMachines(ContractId);
                        if (MachineIds.Count > 0)
                        {
                            MachineId = MachineIds[0];
                            MachineDataRow = BL.getMac(MachineId).Rows[0];
                        }
                    }
                    if (ContractId>0)
                        BL.getContract(ContractId);

                    // Sixteen line breaks leave blank space at the top of each invoice before the
                    // title row.
                    frm.sHtml +="<br><br><br><br><br><br><br><br><br><br><br><br><br><br><br><br>";

                    // The title row centres "INVOICE" and the profile's company name between two
                    // filler cells.
                    frm.beginTable(0, 0, 0, 730);
                    frm.beginRow();
                    frm.cellData(2, 1, 0, "&nbsp;", "coldata");
                    frm.cellData(1, "INVOICE<br>" + CF.stringOf(CompanyData["Company"]), "title1");
                    frm.cellData(2, 1, 0, "&nbsp;", "colcurrency");
                    frm.endRow();
                    frm.endTable();


                    frm.beginTable(1, 0, 1, 730);
                    frm.beginRow();

                    string sCompanyAddress = "<b>" + CF.stringOf(CompanyData["Company"]) + "</b><br>";
                    // The seller block joins Address and City, adds the Phones and Email lines
                    // only when they are non-empty, and ends with the web entry on its own line.
                    sCompanyAddress = CF.stringOf(CompanyData["Address"]);
                    sCompanyAddress += " " + CF.stringOf(CompanyData["City"]);
                    string sTemp = "";
                    sTemp = CF.stringOf(CompanyData["Phones"]);
                    if (sTemp != "")
                    {
                        sCompanyAddress += "<br>Phones : " + sTemp;
                    }
                    sTemp = CF.stringOf(CompanyData["email"]);
                    if (sTemp != "")
                    {
                        sCompanyAddress += "<br>Email : " + sTemp;
                    }
                    sCompanyAddress += "<br>" + CF.stringOf(CompanyData["web"]);

                    frm.cellData(2, 0, 360, sCompanyAddress, "coldata");

                    // The right-hand column nests a 365-wide grid of reference boxes. Only the
                    // invoice number and date are filled; the other boxes print labels only.
                    frm.beginCol(2, 2, "top");
                    frm.beginTable(1, 0, 0, 365);
                    frm.beginRow();
                    frm.cellData(0, 0, 180, "Invoice No.<br><B>" + CF.stringOf(InvoiceDataRow["InvoiceNumber"]) + "</b>", "coldata");
                    // ToShortDateString formats the date with the current culture's short date
                    // pattern.
                    frm.cellData(0, 0, 180, "Dated<br><b>" + CF.dateTimeOf(InvoiceDataRow["InvoiceDate"]).ToShortDateString()+"</b>", "coldata");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(0, 0, 180, "Delivery Note<br>", "coldata");
                    frm.cellData(0, 0, 180, "Mode/Terms of Payment<br>", "coldata");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(0, 0, 180, "Supplier's Ref.<br>", "coldata");
                    frm.cellData(0, 0, 180, "Other Reference(s)<br>", "coldata");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(0, 0, 180, "Buyer's Order No.<br>", "coldata");
                    frm.cellData(0, 0, 180, "Dated<br>", "coldata");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(0, 0, 180, "Despatch Document No.<br>", "coldata");
                    frm.cellData(0, 0, 180, "Dated<br>", "coldata");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(0, 0, 180, "Despatched through<br>", "coldata");
                    frm.cellData(0, 0, 180, "Dated<br>", "coldata");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(2, 2, 180, "Terms of Delivery<br><br><br><Br>", "coldata");
                    frm.endRow();
                    frm.endTable();
                    frm.endCol();
                    frm.endRow();



                    // The buyer block stacks name, address, area, landmark, city and first mobile
                    // number, each on its own line, in one cell below the seller and reference
                    // blocks.
                    frm.beginRow();
                    frm.cellData(0, "Buyer<br>" + 
                        CF.stringOf(CustomerDataRow["CustomerName"]) +
                        "<br>" +CF.stringOf(CustomerDataRow["Address"]) +
                        "<br>" + CF.stringOf(CustomerDataRow["Area"]) +
                        "<br>" + CF.stringOf(CustomerDataRow["Landmark"]) +
                        "<br>" + CF.stringOf(CustomerDataRow["City"]) +
                        "<br>" + CF.stringOf(CustomerDataRow["Mobile1"]) +
                        "<br>", "coldata");
                    frm.endRow();
                    frm.endTable();

                    // The item table is drawn over the invoice_back.jpg background image.
                    frm.beginTable(0, 0, 1, 730, "invoice_back.jpg");


                    frm.beginRow();
                    // There are eight header columns. The ruler row, each item row and each
                    // padding row below must also have eight cells, so the columns stay aligned.
                    frm.cellData("center", "Left", 0, 60, "S.No", "invdetailtitle");
                    frm.cellData("center", "Left", 0, 260, "Description", "invdetailtitle");
                    frm.cellData("center", "Left", 0, 80, "Quantity", "invdetailtitleright");
                    frm.cellData("center", "Left", 0, 80, "Rate", "invdetailtitleright");
                    frm.cellData("center", "Left", 0, 80, "per", "invdetailtitleright");
                    frm.cellData("center", "Left", 0, 80, "Tax", "invdetailtitleright");
                    frm.cellData("center", "Left", 0, 80, "Tax Amount", "invdetailtitleright");
                    frm.cellData("center", "Right", 0, 80, "Amount", "invdetailtitleright");
                    frm.endRow();

                    frm.beginRow();
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");

                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.endRow();
                    // This counter starts at 1 and serves both as the S.No printed on each line
                    // and as the running row count used for padding.
                    int mnCheckRowCount = 1;
                    float mnTotalAmount=0;
                    foreach (DataRow InvoiceDetailRow in InvoiceDetail.Rows)
                    {
                        float mnQty = CF.CurrencyValue(InvoiceDetailRow["Qty"]);
                        float mnRate = CF.CurrencyValue(InvoiceDetailRow["Rate"]);
                        // Each line is computed from its own Qty, Rate and Tax percent. For
                        // example, qty 2, rate 150 and tax 5 give an amount of 300, a tax amount
                        // of 15 and a net of 315.
                        float mnAmount=mnQty * mnRate;

                        float mnTax = CF.CurrencyValue(InvoiceDetailRow["Tax"]);
                        float mnTaxAmount = mnAmount * mnTax / 100.0F;

                        float mnNetAmount = mnAmount + mnTaxAmount;

                        frm.beginRow();

                        frm.cellData(0,mnCheckRowCount.ToString(),"invdetail");
                        frm.cellData(0,CF.stringOf(InvoiceDetailRow["Description"]), "invdetail");
                        // Qty and Rate are formatted straight from the detail columns, and the
                        // "per" column shows the line's unit.
                        frm.cellData(0,CF.CurrencyString(InvoiceDetailRow["Qty"]), "invdetailcurrency");
                        frm.cellData(0, CF.CurrencyString(InvoiceDetailRow["Rate"]), "invdetailcurrency");
                        frm.cellData(0,CF.stringOf(InvoiceDetailRow["unit"]), "invdetailcurrency");
                        frm.cellData(0, CF.CurrencyString(mnTax), "invdetailcurrency");
                        frm.cellData(0, CF.CurrencyString(mnTaxAmount), "invdetailcurrency");
                        frm.cellData(0, CF.CurrencyString(mnNetAmount), "invdetailcurrency");
                        mnTotalAmount += CF.CurrencyValue(mnNetAmount);
                        frm.endRow();
                        mnCheckRowCount += 1;
                    }
                    int mLines = CnMaxTrows - mnCheckRowCount;
                    if (mLines > 0)
                        mLines = 0;



                    // The grid is padded up to CnMaxTrows rows. With 3 items the counter reaches
                    // 4, so rows 4 to 12 are added blank, nine in all. With 12 or more items
                    // nothing is added and the table grows.
                    while (mnCheckRowCount <= CnMaxTrows)
                    {
                        frm.beginRow();
                        frm.cellData(0, "&nbsp;", "invdetail");
                        frm.cellData(0,"&nbsp;", "invdetail");
                        frm.cellData(0,"&nbsp;","invdetail");
                        frm.cellData(0,"&nbsp;","invdetail");
                        frm.cellData(0,"&nbsp;","invdetail");
                        frm.cellData(0,"&nbsp;","invdetail");

                        frm.cellData(0,"&nbsp;","invdetail");
                        frm.cellData(0,"&nbsp;","invdetail");

                        frm.endRow();
                        mnCheckRowCount += 1;
                    }

                    // The "Round off" row prints the header's Others value in the amount column.
                    frm.beginRow();
                    frm.cellData(0, "&nbsp;", "invdetail");
                    frm.cellData(0, "Round off", "invdetail");
                    frm.cellData(0, "&nbsp;", "invdetail");
                    frm.cellData(0, "&nbsp;", "invdetail");
                    frm.cellData(0, "&nbsp;", "invdetail");
                    frm.cellData(0, "&nbsp;", "invdetail");
                    frm.cellData(0, "&nbsp;", "invdetail");
                    frm.cellData(0, CF.CurrencyString(InvoiceDataRow["Others"]), "invdetailcurrency");
                    mnTotalAmount += CF.CurrencyValue(InvoiceDataRow["Others"]);
                    frm.endRow();
                    // The discount row appears only when the header's Discount is non-zero.
                    if (CF.CurrencyValue(InvoiceDataRow["Discount"]) != 0)
                    {
                        frm.beginRow();
                        frm.cellData(0, "&nbsp;", "invdetail");
                        frm.cellData(0, "Discount", "invdetail");
                        frm.cellData(0, "&nbsp;", "invdetail");
                        frm.cellData(0, "&nbsp;", "invdetail");
                        frm.cellData(0, "&nbsp;", "invdetail");
                        frm.cellData(0, "&nbsp;", "invdetail");
                        frm.cellData(0, "&nbsp;", "invdetail");
                        frm.cellData(0, CF.CurrencyString(InvoiceDataRow["Discount"]), "invdetailcurrency");
                        mnTotalAmount += CF.CurrencyValue(InvoiceDataRow["Discount"]);
                        frm.endRow();
                    }
                    frm.beginRow();
                    frm.cellData(0, "&nbsp;", "invdetailbottom");
                    frm.cellData(0, "<b>Total</b>", "invdetailbottom");
                    frm.cellData(0, "&nbsp;", "invdetailbottom");
                    frm.cellData(0, "&nbsp;", "invdetailbottom");
                    frm.cellData(0, "&nbsp;", "invdetailbottom");
                    frm.cellData(0, "&nbsp;", "invdetailbottom");
                    frm.cellData(0, "&nbsp;", "invdetailbottom");
                    // The Total cell prints the NetAmount stored on the invoice header; it is not
                    // summed from the rows above.
                    frm.cellData(0, "<div align='right'><b>" + CF.CurrencyString(InvoiceDataRow["NetAmount"]) + "</b></div>", "invdetailbottom");
                    frm.endRow();
                    frm.endTable();

                    frm.beginTable(1, 0, 1, 730);
                    frm.beginRow();
                    frm.beginCol();
                    frm.beginTable(0, 0,0, 728);
                    frm.beginRow();
                    // The amount in words comes from CF.rupees, applied to the value CF.longOf
                    // returns for the header's NetAmount.
                    frm.cellData(0, 5, "Amount Chargeable (in words)<br><br>" + 
                        CF.rupees(CF.longOf(InvoiceDataRow["NetAmount"]))+
                        @"<br><br><br><br><br>", "coldata");
                    frm.cellData("top", "right", 1, 0, "E.&O.E", "coldataright");
                    frm.endRow();
                    // The tax registration numbers come from BL.getCompany(), a separate lookup
                    // from the profile chosen by Ref2 above.
                    DataRow CompanyRow = BL.getCompany();
                    frm.beginRow();
                    frm.cellData(0, 3, "Company's VAT TIN   :" +
                                        CF.stringOf(CompanyRow["TaxInfo1"]) +
                                        " <br>Company's CST No.  :" +
                                        CF.stringOf(CompanyRow["TaxInfo2"]) +
                                         " <br>Declaration<br>We declare that this invoice shows the actual price of<br>the goods described and that all particulars are true<br>and correct.", "coldata");

                    // The signatory box names AppValues.CompanyName, not the company of the
                    // profile selected for this invoice.
                    frm.cellData(0, 3, @"<table border='1' cellspacing='0' cellpadding='0' width='380px'><tr><td><b>for " +AppValues.CompanyName + @"</b><br><br><br><br>Authorised Signatory</td></tr></table>", "coldataright");
                    frm.endRow();
                    frm.endTable();
                    frm.endCol();
                    frm.endRow();
                    frm.endTable();
                    // Each invoice ends with a page break, so every invoice starts on a new
                    // printed page.
                    frm.PageBreak();
                }
            }
            // Trailing space is added once after all invoices. end() runs only after every invoice
            // is in sHtml, and before Show().
            frm.sHtml+="<br><br><br><br><br>";
            frm.end();
            frm.Show();
        }

        /// <summary>
        /// Builds one viewer for all the given invoices, with a unit column and a right-hand
        /// summary of stored totals. An invoice that resolves to no machine is skipped, and a
        /// missing invoice or customer ends the method before the viewer is shown.
        /// </summary>
        public void CustomerInvoice2WithUnit(List<long> pInvoiceIds)
        {
            frmRepoViewer frm=new frmRepoViewer();
            frm.MdiParent=MdiParent;
            frm.ReportWidth=850;
            frm.begin();
            // isLogo chooses between two title rows. Because it is set to false here, the plain
            // heading row is the one laid out.
            bool isLogo = false;//true if logo has to be printed.

            // Up to twenty item rows are padded per invoice, more than CustomerInvoice3 allows.
            int CnMaxTrows = 20; // the maximum table rows allowed on a page

            using (BusinessLayer BL = new BusinessLayer())
            {
                DataRow InvoiceDataRow, MacDataRow = null, JobCardDataRow = null;
                DataTable InvoiceDetail;
                long CustomerId = 0;
                long JobCardID = 0;
                long ContractId = 0;
                long MachineId = 0;
                int CompanyType = 0;
                DataRow CompanyData = null;

                foreach (long pInvoiceId in pInvoiceIds)
                {
                    InvoiceDataRow = BL.getCustomerInvoice(pInvoiceId, eInvoiceType.Customer);
                    if (InvoiceDataRow != null)
                    {
                        CustomerId = CF.longOf(InvoiceDataRow["CustomerId"]);
                        CompanyType = CF.intOf(InvoiceDataRow["Ref2"]);
                        if (CompanyType < 1)
                            CompanyType = 1;
                        CompanyData = BL.getCompanyData(CompanyType);
                    }
                    // As in CustomerInvoice3, this return abandons the remaining ids and skips
                    // end() and Show().
                    if (InvoiceDataRow == null || CustomerId <= 0) return;

                    InvoiceDetail = BL.getInvoiceDetail(pInvoiceId, eInvoiceType.Customer);

                DataRow CustomerDataRow = BL.getCustomer(CustomerId);
                    JobCardID = CF.longOf(InvoiceDataRow["JobId"]);
                    ContractId = CF.longOf(InvoiceDataRow["ContractId"]);
                    // The machine row is cleared for each invoice, so the skip test below reflects
                    // only this invoice's lookups.
                    MacDataRow = null;
                    if (JobCardID > 0)
                    {
                        MacDataRow = BL.getMacByJobId(JobCardID);
                        JobCardDataRow = BL.getJobDetail(JobCardID);
                        ContractId = CF.longOf(JobCardDataRow["ContractId"]);
                        MachineId = CF.longOf(MacDataRow["MachineId"]);
                    }
                    else
                    {
                        // This branch also runs when ContractId is 0. The machine row is set only
                        // if BL returns at least one machine, in which case the first is used.
                        List<long> Machines = BL.getContractMachines(ContractId);
                        if (Machines.Count > 0)
                        {
                            MachineId = Machines[0];
                            MacDataRow = BL.getMac(MachineId).Rows[0];
                        }
                    }
                    if (ContractId>0)
                        BL.getContract(ContractId);
                    // An invoice that resolves to no machine, neither from the job card nor from
                    // the contract, is left out and the next one is laid out.
                    if (MacDataRow == null)
                        continue;


                    frm.beginTable(0, 0,0, 730);

                    if (isLogo)
                    {
                        frm.beginRow();
                        // Application.StartupPath has its backslashes turned into forward slashes,
                        // so the img src is a slash-separated path to logoleft.jpg in the startup
                        // folder. Both side cells use the same image.
                        frm.cellData(2, 1, 0, "<br><img src=\"" + Application.StartupPath.Replace('\\', '/') + @"/logoleft.jpg"">", "coldata");
                        frm.cellData(1, "<U><B><center>INVOICE</center></B></U><br>" + AppValues.CompanyName, "title1");
                        frm.cellData(2, 1, 0, "<img src=\"" + Application.StartupPath.Replace('\\', '/') + @"/logoleft.jpg"">", "colcurrency");
                        frm.endRow();
                    }
                    else
                    {
                        frm.beginRow();
                        frm.cellData(2, 1, 0, "&nbsp;", "coldata");
                        frm.cellData(1, "<U>INVOICE </U><br>" + AppValues.CompanyName, "title1");
                        frm.cellData(2, 1, 0, "&nbsp;", "colcurrency");
                        frm.endRow();
                    }
                    frm.endTable();

                    // A two-column table follows, with the seller's profile and contact lines on
                    // the left and the "To," buyer block on the right.
                    frm.beginTable(1, 0, 5, 730);
                    frm.beginRow();
                    frm.beginCol(0, "top");
                    frm.beginTable(0, 0, 0, 360);
                    frm.beginRow();
                    frm.cellData(3, CF.stringOf(CompanyData["Company"]), "coldatabold");
                    frm.endRow();
                    string sTemp = "";
                    sTemp = CF.stringOf(CompanyData["Address"]);
                    sTemp += " " + CF.stringOf(CompanyData["City"]);
                    string Temp2 = "";
                    Temp2 = CF.stringOf(CompanyData["Phones"]);
                    if (Temp2 != "")
                    {
                        sTemp += "<br>Phones : " + Temp2;
                    }
                    Temp2 = CF.stringOf(CompanyData["email"]);
                    if (Temp2 != "")
                    {
                        sTemp += "<br>Email : " + Temp2;
                    }
                    sTemp += "<br>" + CF.stringOf(CompanyData["web"]);
                    frm.beginRow();
                    frm.cellData(3, sTemp, "coldata");
                    frm.endRow();
                    frm.endTable();
                    frm.endCol();
                    frm.beginCol(0,"top");
                    frm.beginTable(0, 0, 0, 360);


                    frm.beginRow();
                    frm.cellData(0, "To,", "coldatabold");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(0, CF.stringOf(CustomerDataRow["CustomerName"]), "coldatabold");
                    frm.endRow();
                    // The contact person gets a row only when it differs from the customer name,
                    // so an identical name is not printed twice.
                    if (CF.stringOf(CustomerDataRow["CustomerName"]) != CF.stringOf(CustomerDataRow["ContactPerson"]))
                    {
                        frm.beginRow();
                        frm.cellData(0, CF.stringOf(CustomerDataRow["ContactPerson"]), "coldata");
                        frm.endRow();
                    }
                    frm.beginRow();
                    frm.cellData(0, CF.stringOf(CustomerDataRow["Address"]), "coldata");
                    frm.endRow();
                    frm.beginRow();
                    // Area and zone share a single line, joined by " ZONE : ".
                    frm.cellData(0, CF.stringOf(CustomerDataRow["Area"]) + " ZONE : " + CF.stringOf(CustomerDataRow["Zone"]), "coldata");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(0, CF.stringOf(CustomerDataRow["Landmark"]), "coldata");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(0, CF.stringOf(CustomerDataRow["City"]), "coldata");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(0, CF.stringOf(CustomerDataRow["Mobile1"]), "coldata");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(0, "&nbsp;", "coldata");
                    frm.endRow();
                    frm.endTable();
                    frm.endCol();

                    frm.endRow();
                    frm.endTable();
                    frm.br();

                    frm.beginTable(0, 0, 0, 730);
                    frm.beginRow();
                    // This layout prints the InvoiceId column as the invoice number, where
                    // CustomerInvoice3 prints InvoiceNumber.
                    frm.cellData(0,"<b>Invoice No. : </b>" + CF.stringOf(InvoiceDataRow["InvoiceId"]), "coldata");
                    frm.cellData(0,"<b>Date : </b>" + CF.dateTimeOf(InvoiceDataRow["InvoiceDate"]).ToShortDateString(), "coldata");
                    // When BL.getinvoiceTrack returns more than 1 for this invoice id, the copy is
                    // marked DUPLICATE. A return of 1 or less, including 0, marks it ORIGINAL.
                    if (BL.getinvoiceTrack(CF.stringOf(InvoiceDataRow["InvoiceId"]))>1)
                        frm.cellData(0,"DUPLICATE", "coldataright");
                    else
                        frm.cellData(0,"ORIGINAL", "coldataright");
                    frm.endRow();
                    frm.endTable();

                    frm.beginTable(0, 0, 1, 730);

                    // There are nine header columns, and the ruler, item, padding and closing rows
                    // each supply nine cells to match.
                    frm.beginRow();
                    frm.cellData("center","Left", 0, 60, "S.No", "invdetailtitle");
                    frm.cellData("center","Left", 0, 290, "Particulars", "invdetailtitle");
                    frm.cellData("center","Left", 0, 50, "Unit", "invdetailtitleright");
                    frm.cellData("center","Right", 0, 80, "Qty", "invdetailtitleright");
                    frm.cellData("center","Right", 0, 80, "Rate", "invdetailtitleright");
                    frm.cellData("center","Right", 0, 80, "Amount", "invdetailtitleright");
                    frm.cellData("center","Left", 0, 80, "Tax", "invdetailtitleright");
                    frm.cellData("center","Left", 0, 80, "Tax Amount", "invdetailtitleright");
                    frm.cellData("center","Right", 0, 80, "Net Amount", "invdetailtitleright");
                    frm.endRow();

                    frm.beginRow();
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.cellRuler(0,"invdetail");
                    frm.endRow();
                    int mnCheckRowCount = 1;
                    float mnTotalAmount=0;
                    foreach (DataRow InvoiceDetailRow in InvoiceDetail.Rows)
                    {
                        float mnQty=CF.CurrencyValue(InvoiceDetailRow["Qty"]);
                        float mnRate = CF.CurrencyValue(InvoiceDetailRow["Rate"]);
                        // Amount, tax and net follow the same formula as CustomerInvoice3. For
                        // example, qty 4, rate 25 and tax 12 give an amount of 100, a tax of 12
                        // and a net of 112. Unlike CustomerInvoice3, the parsed Qty and Rate
                        // values are shown here, along with the Amount column.
                        float mnAmount=mnQty * mnRate;
                        float mnTax = CF.CurrencyValue(InvoiceDetailRow["Tax"]);
                        float mnTaxAmount = mnAmount * mnTax / 100.0F;
                        float mnNetAmount = mnAmount + mnTaxAmount;

                        frm.beginRow();
                        frm.cellData(0,mnCheckRowCount.ToString(), "invdetail");
                        frm.cellData(0,CF.stringOf(InvoiceDetailRow["Description"]), "invdetail");
                        frm.cellData(0,CF.stringOf(InvoiceDetailRow["unit"]), "invdetail");
                        frm.cellData(0,CF.CurrencyString(mnQty), "invdetailcurrency");
                        frm.cellData(0,CF.CurrencyString(mnRate), "invdetailcurrency");
                        frm.cellData(0,CF.CurrencyString(mnAmount), "invdetailcurrency");
                        frm.cellData(0,CF.CurrencyString(mnTax), "invdetailcurrency");
                        frm.cellData(0,CF.CurrencyString(mnTaxAmount), "invdetailcurrency");
                        frm.cellData(0,CF.CurrencyString(mnNetAmount), "invdetailcurrency");
                        mnTotalAmount += mnNetAmount;

                        frm.endRow();
                        mnCheckRowCount += 1;
                    }
                    int mLines = CnMaxTrows - mnCheckRowCount;
                    if (mLines > 0)
                        mLines = 0;
                    // Padding here stops at twenty rows. For example, 5 items leave the counter at
                    // 6, so rows 6 to 20 are added blank, fifteen in all.
                    while (mnCheckRowCount <= CnMaxTrows)
                    {
                        frm.beginRow();
                        frm.cellData(0,"&nbsp;","invdetail");
                        frm.cellData(0,"&nbsp;","invdetail");
                        frm.cellData(0,"&nbsp;","invdetail");
                        frm.cellData(0,"&nbsp;","invdetail");
                        frm.cellData(0,"&nbsp;","invdetail");
                        frm.cellData(0,"&nbsp;","invdetail");
                        frm.cellData(0,"&nbsp;","invdetail");
                        frm.cellData(0,"&nbsp;","invdetail");
                        frm.cellData(0,"&nbsp;","invdetail");
                        frm.endRow();
                        mnCheckRowCount += 1;
                    }

                    // A closing row drawn with the invdetailbottom style ends the item grid before
                    // the footer.
                    frm.beginRow();
                    frm.cellData(0,"&nbsp;","invdetailbottom");
                    frm.cellData(0,"&nbsp;","invdetailbottom");
                    frm.cellData(0,"&nbsp;","invdetailbottom");
                    frm.cellData(0,"&nbsp;","invdetailbottom");
                    frm.cellData(0,"&nbsp;","invdetailbottom");
                    frm.cellData(0,"&nbsp;","invdetailbottom");
                    frm.cellData(0,"&nbsp;","invdetailbottom");
                    frm.cellData(0,"&nbsp;","invdetailbottom");
                    frm.cellData(0,"&nbsp;","invdetailbottom");
                    frm.endRow();

                    frm.beginRow();
                    // The left footer block nests a bordered table with form type, form number and
                    // payment-term labels, the net amount in words, and boxes for preparer,
                    // checker and authorised signatory.
                    frm.cellData(7, 6, @"<table valign='bottom' border='1' cellspacing='0' cellpadding='10' width='100%'>
                        <tr rowspan='2'><td colspan='2' class='coldatasmall' valign='top'>FORM TYPE :&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;FORM NO :&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp; PAYMENT TERMS :
                        <br><br>RUPEES IN WORDS : " + CF.rupees(CF.longOf(InvoiceDataRow["NetAmount"])) + "</td></tr><tr rowspan='2'><td align='left'> PREPARED BY </td><td  align='left'> CHECKED BY </td></tr><tr rowspan='2'><td align='left' colspan='2' >AUTHORIZED SIGNATORY</td></tr></table>", "invdetail");
                    // The summary column prints values stored on the invoice header in a fixed
                    // order: Amount as Total, then Tax with no label, Others as Transportation,
                    // Discount as Special Discount, and NetAmount as the bold Total. None of these
                    // are recomputed from the detail lines.
                    frm.cellData(2, "Total", "invdetail");
                    frm.cellData(0, CF.CurrencyString(InvoiceDataRow["Amount"]), "invdetailcurrency");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(2, "&nbsp;", "invdetail");
                    frm.cellData(0, "&nbsp;", "invdetailcurrency");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(2, "&nbsp;","invdetail");
                    frm.cellData(0, "&nbsp;","invdetailcurrency");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(2, "&nbsp;", "invdetail");
                    frm.cellData(0, CF.CurrencyString(InvoiceDataRow["Tax"]), "invdetailcurrency");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(2, "Transportation", "invdetail");
                    frm.cellData(0, CF.CurrencyString(InvoiceDataRow["Others"]), "invdetailcurrency");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(2, "Special Discount", "invdetail");
                    frm.cellData(0, CF.CurrencyString(InvoiceDataRow["Discount"]), "invdetailcurrency");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(2, "&nbsp;", "invdetail");
                    frm.cellData(0, "&nbsp;", "invdetailcurrency");
                    frm.endRow();
                    frm.beginRow();
                    frm.cellData(2, "<b>Total</b>", "invdetailbottom");
                    frm.cellData(0, "<div align='right'><b>" + CF.CurrencyString(InvoiceDataRow["NetAmount"]) + "</b></div>", "invdetailbottom");
                    frm.endRow();

                    frm.beginRow();
                    // The configuration entry InvoiceNotes is placed into the HTML as-is, so any
                    // markup it holds is rendered.
                    frm.cellData(7, "<table border='0' cellspacing='0' cellpadding='0'>" +
                                    @"<tr><td valign='top' class='coldatasmall'><b>Note</b></td>
                                    <td class='coldatasmall'>" + CF.stringOf(BL.getConfiguration("InvoiceNotes")) + @"
                                    </td>
                                    </tr></table>", "coldatasmall");
                    frm.endRow();

                    frm.endTable();

                    // A page break after each invoice keeps every invoice on its own printed page.
                    frm.PageBreak();
                }
            }
            // Unlike CustomerInvoice3, no trailing space is added before the viewer is finished
            // and shown.
            frm.end();
            frm.Show();
        }
    }
}
