/*
 * Sets up a report-selection form. On load it fills the report list and the filter lists, and when
 * a report is picked it turns on only the filter groups and options that report uses. Load builds
 * the report list from fixed names plus the rows of dtReports, then uses one BusinessLayer to fill
 * the technician, area, zone, job type, status, category, machine, complaint, part, contract,
 * brand, location, material and job-detail lists, and selects the first entry in most of them. The
 * selection handler first chooses the source of the technician list, then turns every group and
 * option off and switches some back on by report name, so the form's state depends only on the
 * current choice. Generate stays disabled after load until a report is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace ServiceCentre
{
    public partial class frmReportDatewise1 : Form
    {
        private void frmReportDatewise1_Load(object sender, EventArgs e)
        {
            // Both ends of the range start at the current date and time, so the default range is
            // today.
            dateFrom.Value = DateTime.Now;
            dateTo.Value = DateTime.Now;
            // Generate starts disabled, and only lstReports_SelectedIndexChanged sets it again,
            // through BusinessLayer.buttonControl, once a report is chosen.
            btnGenerate.Enabled = false;
            lstReports.Items.Add("Job");
            lstReports.Items.Add("Customer");
            lstReports.Items.Add("Customer Info");
            // Quotations is offered only when Show_Quotation is non-zero, and the QUOTATIONS case
            // in the selection handler serves it.
            if (ClientConfiguration.Show_Quotation != 0)
            {
                lstReports.Items.Add("Quotations");
            }
            string[] arr;
            foreach (System.Data.DataRow dr in dtReports.Rows)
            {
                // A report name is split on underscores to find a prefix. For example "CD_Job"
                // gives ["CD", "Job"] and its prefix is "CD", while "Stock" gives a one-element
                // array and has no prefix.
                arr = dr["ReportName"].ToString().Split('_');
                if (arr.Length > 1)
                {
                    // A prefixed report is listed only when ClientConfiguration.CustomReports
                    // contains its trimmed prefix. The full name, underscores included, is what
                    // gets listed.
                    if (ClientConfiguration.CustomReports.Contains(arr[0].Trim()))
                    {
                        lstReports.Items.Add(dr["ReportName"].ToString());
                    }
                }
                else
                {
                    // Names without an underscore are listed unconditionally.
                    lstReports.Items.Add(dr["ReportName"].ToString());
                }
            }
            // A single BusinessLayer serves every lookup below and is disposed when the using
            // block ends, after the default selections are made.
            using (BusinessLayer bl = new BusinessLayer())
            {
                DataTable dt = bl.getTecniciansDT();
                // Each ListBoxVal list gets an "ALL" entry with value 0 first, so that setting
                // SelectedIndex to 0 further down picks it.
                lstTechnician.Items.Add(new ListBoxVal("ALL", 0));
                // getTecniciansDT may return null, and in that case the list holds only "ALL".
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        lstTechnician.Items.Add(new ListBoxVal(dr["EmpName"].ToString(), CF.intOf(dr["EmpId"])));
                    }
                }
                lstArea.Items.Add(new ListBoxVal("ALL", 0));
                DataSet ds = new DataSet();
                // getArea fills the DataSet through ref and signals success by its return value,
                // and rows are read from the first table only on true. The mixed-case "COde" still
                // resolves, because DataRow lookup by column name ignores case when no two columns
                // differ only by case.
                if (bl.getArea(ref ds))
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        lstArea.Items.Add(new ListBoxVal(dr["Description"].ToString(), CF.intOf(dr["COde"])));
                    }
                }
                // A fresh DataSet keeps the zone rows from mixing with the area tables loaded into
                // the previous one.
                ds = new DataSet();
                lstZone.Items.Add(new ListBoxVal("ALL", 0));
                if (bl.getZone(ref ds))
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        lstZone.Items.Add(new ListBoxVal(dr["Description"].ToString(), CF.intOf(dr["code"])));
                    }
                }
                // dt is reset so that getJobTypes, which fills it through ref, starts from null.
                // Its rows are only read when the call returns true.
                dt = null;
                lstType.Items.Add(new ListBoxVal("ALL", 0));
                if (bl.getJobTypes(ref dt))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        lstType.Items.Add(new ListBoxVal(dr["JobType"].ToString(), CF.intOf(dr["JobTypeId"])));
                    }
                }
                this.lstPendingType.Items.Clear();
                this.lstPendingType.Items.Add(new ListBoxVal("ALL", 0));
                // All three pending-type entries carry value 0, so only their display text tells
                // Job and Contract apart from ALL.
                this.lstPendingType.Items.Add(new ListBoxVal("Job", 0));
                this.lstPendingType.Items.Add(new ListBoxVal("Contract", 0));
                this.lstStatus.Items.Add(new ListBoxVal("ALL", 0));
                // Status entries come from AppValues.dicJobStatus, with the dictionary key as the
                // value and its text as the label, in the dictionary's enumeration order.
                foreach (KeyValuePair<int, string> kv in AppValues.dicJobStatus)
                {
                    lstStatus.Items.Add(new ListBoxVal(kv.Value, kv.Key));
                }
                lstProfession.Items.Add(new ListBoxVal("ALL", 0));
                DataSet cat = new DataSet();
                if (bl.getCustCategory(ref cat))
                {
                    // When categories load, the list is cleared and "ALL" is added again, so it
                    // holds exactly one "ALL" whether or not the load succeeds.
                    lstProfession.Items.Clear();
                    lstProfession.Items.Add(new ListBoxVal("ALL", 0));
                    foreach (DataRow dr in cat.Tables[0].Rows)
                    {
                        lstProfession.Items.Add(new ListBoxVal(dr["description"].ToString(), CF.intOf(dr["code"])));
                    }
                }
                lstMacType.Items.Add(new ListBoxVal("ALL", 0));
                MacType.fillListBox(ref lstMacType, false);
                // These lists hold plain strings rather than ListBoxVal, so a selected entry is
                // its description text.
                lstComplaint.Items.Add("ALL");
                // fillComboBox adds each Description row from the query. The SQL Server NOLOCK
                // hint reads without taking shared locks, so uncommitted rows can appear.
                bl.fillComboBox("SELECT Description FROM Compliants (Nolock) Order by Description", lstComplaint);
                lstPart.Items.Add("ALL");
                bl.fillComboBox("SELECT Description FROM Parts (Nolock) Order by Description", lstPart);

                // The contract type and scheme lists are rebuilt from the static
                // ContractType.lstConType and ContractScheme.lstConScheme collections, adding the
                // same ListBoxVal instances after "ALL".
                lstConType.Items.Clear();
                lstConType.Items.Add(new ListBoxVal("ALL", 0));
                foreach (ListBoxVal lbi in ContractType.lstConType)
                {
                    lstConType.Items.Add(lbi);
                }
                lstConScheme.Items.Clear();
                lstConScheme.Items.Add(new ListBoxVal("ALL", 0));
                foreach (ListBoxVal lbi in ContractScheme.lstConScheme)
                {
                    lstConScheme.Items.Add(lbi);
                }
                lstBrandName.Items.Clear();
                lstBrandName.Items.Add("ALL");
                bl.fillComboBox("SELECT Description FROM BrandNames (Nolock) Order by Description", lstBrandName);
                lstLocation.Items.Clear();
                lstLocation.Items.Add("ALL");
                bl.fillComboBox("SELECT Description FROM MacLocations (Nolock) Order by Description", lstLocation);
                lstSupportedBy.Items.Clear();
                lstSupportedBy.Items.Add("ALL");
                // "order by 1" sorts by the first selected column, which here is Description.
                bl.fillComboBox("Select Description From SupportedBy (NOLOCK) order by 1", lstSupportedBy);

                lstSubStatus.Items.Clear();
                lstSubStatus.Items.Add("ALL");
                // "ALL" is added before Reasons.fillListBox, so the reasons follow it and index 0
                // stays "ALL".
                Reasons.fillListBox(ref lstSubStatus, false);
                lstMaterials.Items.Clear();
                // Materials use ListBoxValStr, whose value is a string, and "ALL" carries an empty
                // string. For each row, column 1 becomes the label and column 0 the value.
                lstMaterials.Items.Add(new ListBoxValStr("ALL", ""));
                dt = bl.getMaterialsDT();
                if (dt != null)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        lstMaterials.Items.Add(new ListBoxValStr(dr[1].ToString(), dr[0].ToString()));
                    }
                }
                dt = bl.getJobDetailsForReport();
                lstJobDetails.Items.Clear();
                // Job details start with a blank entry of value 0 rather than "ALL". Questions are
                // added only when the table is non-null and has rows.
                lstJobDetails.Items.Add(new ListBoxVal("", 0));
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        lstJobDetails.Items.Add(new ListBoxVal(CF.stringOf(dr["Question"]), CF.intOf(dr["QuestionId"])));
                    }
                }
                // Index 0 selects the first entry, which is "ALL" in every list filled above. The
                // other lists set here are not filled in this method, so their first entry comes
                // from how they were populated elsewhere.
                lstStatus.SelectedIndex = 0;
                lstArea.SelectedIndex = 0;
                lstZone.SelectedIndex = 0;
                lstTechnician.SelectedIndex = 0;
                lstType.SelectedIndex = 0;
                lstSubStatus.SelectedIndex = 0;
                lstProfession.SelectedIndex = 0;
                lstMacType.SelectedIndex = 0;
                lstComplaint.SelectedIndex = 0;
                lstPart.SelectedIndex = 0;
                this.lstConType.SelectedIndex = 0;
                lstConScheme.SelectedIndex = 0;
                lstConStatus.SelectedIndex = 0;
                lstLocation.SelectedIndex = 0;
                lstBrandName.SelectedIndex = 0;
                lstSupportedBy.SelectedIndex = 0;
                lblDateDescription.Text = "Select Date range";
                lstPaymentType.SelectedIndex = 0;
                lstJobLocation.SelectedIndex = 0;
            }
        }

        private void lstReports_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (BusinessLayer b = new BusinessLayer())
            {
                // The report name is compared upper-cased, so any casing of "Vehicle Track"
                // refills the list with employees through fillEmployee, and any other report
                // refills it with technicians. Either way the list is cleared first, so the
                // previous selection in it is lost.
                if (CF.stringOf(lstReports.SelectedItem).ToUpper() == "VEHICLE TRACK")
                {
                    this.lblEmployee.Text = "Employee";
                    this.lstTechnician.Items.Clear();
                    lstTechnician.Items.Add(new ListBoxVal("ALL", 0));
                    b.fillEmployee(ref this.lstTechnician,false);
                }
                else
                {
                    this.lblEmployee.Text = "Technician";
                    this.lstTechnician.Items.Clear();
                    DataTable dt = b.getTecniciansDT();
                    lstTechnician.Items.Add(new ListBoxVal("ALL", 0));
                    if (dt != null)
                    {
                        foreach (DataRow dr in dt.Rows)
                        {
                            lstTechnician.Items.Add(new ListBoxVal(dr["EmpName"].ToString(), CF.intOf(dr["EmpId"])));
                        }
                    }
                }
            }
            // buttonControl receives the selected report's name and decides whether Generate can
            // be used.
            this.btnGenerate.Enabled = BusinessLayer.buttonControl(CF.stringOf(lstReports.SelectedItem), true);
            // Every group, list and option is first turned off and its checkbox cleared, so
            // nothing enabled for the previous report carries over. The switch below then turns on
            // only what the new report uses, and a report with no matching case keeps everything
            // off.
            this.grpDate.Enabled = false;
            this.grpCustomer.Enabled = false;
            this.grpJob.Enabled = false;
            this.grpMac.Enabled = false;
            this.grpContract.Enabled = false;
            this.chkThisBranch.Visible = false;
            this.chkThisBranch.Checked = false;
            this.lstPaymentType.Enabled = false;
            this.lstPendingType.Enabled = false;
            this.chkShowRemark.Visible = false;
            this.lblDateDescription.Text = "Select Date range";
            this.lstTechnician.Enabled = false;
            this.lstMaterials.Enabled = false;
            this.chkSaveAsCSV.Checked = false;
            this.chkSaveAsCSV.Enabled = false;
            this.chkShowSerials.Visible=false;
            this.chkShowSerials.Checked = false;
            // Names are upper-cased and "CD_" is rewritten to "CD " before matching, so a custom
            // report listed as "Cd_Job" becomes "CD JOB". "SS_" names are matched with their
            // underscore, as in "SS_CUSTOMER". The rewrite applies anywhere in the name, not only
            // at the start.
            switch (CF.stringOf(lstReports.SelectedItem).ToUpper().Replace("CD_", "CD "))
            {
                case "CUSTOMER":
                    this.grpCustomer.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;break;
                case "CUSTOMER INFO":
                    this.grpCustomer.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    lstTechnician.Enabled = false;
                    break;
                case "SS_CUSTOMER":
                    this.grpCustomer.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;    
                // For contract reports the date range filters on contract end date, and the label
                // is changed to say so. The technician list is also enabled for these reports.
                case "CONTRACT":
                case "SS_CONTRACT":
                case "CD AMC PENDING":
                case "CD ROUTINE SERVICE":
                    this.grpDate.Enabled = true;
                    this.grpCustomer.Enabled = true;
                    this.grpContract.Enabled = true;
                    lblDateDescription.Text = "Select Contract End date range";
                    this.chkSaveAsCSV.Enabled = true;
                    this.lstTechnician.Enabled = true;
                    break;
                case "COMPLAINT QUANTITY":
                case "SS_COMPLAINT QUANTITY":
                    this.grpDate.Enabled = true;
                    lblDateDescription.Text = "Select Job date range";
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                case "REASON QUANTITY":
                case "SS_REASON QUANTITY":
                    this.grpDate.Enabled = true;
                    lblDateDescription.Text = "Select Job date range";
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                case "SCHEDULE":
                case "SS_CONTRACT SCHEDULE":
                    grpDate.Enabled = true;
                    grpCustomer.Enabled = true;
                    grpContract.Enabled = true;
                    lblDateDescription.Text = "Select Contract Schedule date range";
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                // Job reports open every filter group, the date range filtering on job date, and
                // the technician list.
                case "JOB":
                case "JOB DAILY":
                case "JOBWITHDETAIL":
                case "SS_JOB":
                    this.grpDate.Enabled = true;
                    lblDateDescription.Text = "Select Job date range";
                    this.grpCustomer.Enabled = true;
                    this.grpJob.Enabled = true;
                    this.grpMac.Enabled = true;
                    this.lstTechnician.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                // MACHINE enables the date range, while SS_MACHINE does not, although both open
                // the customer and machine groups.
                case "MACHINE":
                    this.chkSaveAsCSV.Enabled = true;                    
                    this.grpCustomer.Enabled = true;
                    this.grpMac.Enabled = true;
                    this.grpDate.Enabled = true;
                    break;
                case "SS_MACHINE":
                    this.grpCustomer.Enabled = true;
                    this.grpMac.Enabled = true;
                    break;
                case "CUSTOMER FEEDBACKS":
                case "SS_CUSTOMER FEEDBACKS":
                    lblDateDescription.Text = "Select Job date range";
                    this.grpDate.Enabled = true;
                    this.grpCustomer.Enabled = true;
                    // The feedback label and text box are made visible here, and the reset above
                    // does not hide them.
                    this.lblFeedback.Visible = true;
                    this.txtFeedback.Visible = true;
                    break;
                case "TECH REWARDS":
                    lblDateDescription.Text = "Select Job date range";
                    this.grpDate.Enabled = true;
                    break;
                case "CUSTOMER RECEIPTS":
                case "SS_CUSTOMER RECEIPTS":
                    lblDateDescription.Text = "Select Receipt date range";
                    this.grpDate.Enabled = true;
                    // Receipt reports enable the payment type list, and the date range applies to
                    // the receipt date.
                    this.lstPaymentType.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                case "CUSTOM INVOICES":
                    lblDateDescription.Text = "Select Invoice date range";
                    this.grpDate.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                case "CUSTOM INVOICE RECEIPTS":
                    lblDateDescription.Text = "Select Receipt date range";
                    this.grpDate.Enabled = true;
                    this.lstPaymentType.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                case "COMPANY RECEIPTS":
                    lblDateDescription.Text = "Select Receipt date range";
                    this.grpDate.Enabled = true;
                    this.lstPaymentType.Enabled = true;
                    break;
                case "PENDING RECEIPTS":
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                // The pending-type list (ALL, Job or Contract) is enabled only for the customer
                // pending receipts reports.
                case "CUSTOMER PENDING RECEIPTS":
                case "SS_CUSTOMER PENDING RECEIPTS":
                    this.grpCustomer.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    this.lstPendingType.Enabled = true;
                    break;
                case "CUSTOM INVOICE PENDING RECEIPTS":
                    this.grpCustomer.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                case "CONTRACT INVOICES":
                    lblDateDescription.Text = "Select Contract Invoice date range";
                    this.grpDate.Enabled = true;
                    this.grpCustomer.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                // This report gets no filters, so only Generate, as set by buttonControl, applies.
                case "COMPANY PENDING RECEIPTS":
                    break;
                // These three reports share one label that names the purchase date range.
                case "MATERIAL PURCHASE":
                case "PURCHASE VAT":
                case "SALES VAT":
                    lblDateDescription.Text = "Select Purchase date range";
                    this.grpDate.Enabled = true;
                    break;
                case "INVENTORY USED":
                    this.grpCustomer.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                case "MATERIAL ISSUE":
                    lblDateDescription.Text = "Select Issue date range";
                    this.grpDate.Enabled = true;
                    this.lstTechnician.Enabled = true;
                    // Material issue is the only report that enables the materials list, together
                    // with the technician list.
                    this.lstMaterials.Enabled = true;
                    break;
                case "MATERIAL RECEIPT":
                    lblDateDescription.Text = "Select Receipt date range";
                    this.grpDate.Enabled = true;
                    this.lstTechnician.Enabled = true;
                    break;
                // The inventory reports show the serials checkbox, which the reset above hid and
                // cleared.
                case "INVENTORY":
                    this.chkShowSerials.Visible=true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                case "INVENTORY IN-HOUSE":
                    this.chkShowSerials.Visible = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                case "INVENTORY TECHNICIAN":
                    this.lstTechnician.Enabled = true;
                    this.chkShowSerials.Visible = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;                
                case "INVENTORY SALES":
                    this.grpDate.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    this.chkShowSerials.Visible = true;
                    break;
                case "PAYMENTS":
                    lblDateDescription.Text = "Select Payment date range";
                    this.grpDate.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                case "PENDING PAYMENTS":
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                case "CUSTOMER REPLACEMENTS":
                    this.grpDate.Enabled = true;
                    this.grpCustomer.Enabled = true;
                    break;
                case "SERVICE INVOICES":                    
                    this.grpDate.Enabled = true;
                    this.lstTechnician.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                case "SPARE SALE INVOICES":
                    this.grpDate.Enabled = true;
                    this.lstTechnician.Enabled = true;
                    this.grpCustomer.Enabled = true;
                    break;
                // This case enables the technician list, which the top of the handler has already
                // refilled with employees for this report.
                case "VEHICLE TRACK":
                    this.grpDate.Enabled = true;
                    this.lstTechnician.Enabled = true;
                    break;
                case "VEHICLE TRACK SUMMARY":
                    this.grpDate.Enabled = true;
                    break;
                // Upper-casing plus the "CD_" rewrite make a listed name like "CD_Job" land here.
                case "CD JOB":
                    lblDateDescription.Text = "Select Job date range";
                    this.grpDate.Enabled = true;
                    this.grpCustomer.Enabled = true;
                    this.grpJob.Enabled = true;
                    this.grpMac.Enabled = true;
                    lstTechnician.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;

                case "CD CUSTOMER":
                case "CD AMC MATERIAL REPLACEMENT":
                    this.grpCustomer.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;

                case "CD MAINTENANCE":
                    this.grpDate.Enabled = true;
                    this.grpCustomer.Enabled = true;
                    this.grpContract.Enabled = true;
                    // For CD MAINTENANCE the date range filters on maintenance end date, and the
                    // contract group is opened.
                    lblDateDescription.Text = "Select Maintenance End date range";
                    this.chkSaveAsCSV.Enabled = true;
                    break;

                case "CD MACHINE":   
                    this.grpCustomer.Enabled = true;
                    this.grpMac.Enabled = true;
                    this.chkSaveAsCSV.Enabled = true;
                    break;           
                case "CD REASON FOR PENDING":
                    this.grpDate.Enabled = true;
                    lblDateDescription.Text = "Select Job date range";
                    this.chkSaveAsCSV.Enabled = true;
                    break;
                case "CD ZONEWISE CALL STATUS":
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "SMS":
                    this.grpDate.Enabled = true;
                    lblDateDescription.Text = "Select SMS Requested date range";
                    break;
                case "EMAIL":
                    this.grpDate.Enabled = true;
                    lblDateDescription.Text = "Select Email Requested date range";
                    break;
                case "QUOTATIONS":
                    this.grpDate.Enabled = true;
                    this.grpCustomer.Enabled = true;
                    lblDateDescription.Text = "Select Quotation date range";
                    this.chkSaveAsCSV.Enabled = true;
                    break;
            }
            using (BusinessLayer bl = new BusinessLayer())
            {                
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit Dispose (disposing
        /// is true), and the base Form then releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
