/*
 * Sets up a report-selection form. On load it fills the report list from a fixed set of names, an
 * optional Job Daily entry and the rows of dtReports. It then fills every filter list from
 * BusinessLayer lookups, static collections and SQL text, and puts each list on its first item.
 * When the user picks a report, the technician list is rebuilt and the Generate button is set from
 * BusinessLayer.buttonControl. Every filter group and option is then put into a common reset
 * state, and a switch on the upper-cased report name turns on only the filters that report uses.
 * DropDownWidth widens a combo box's drop-down to fit its longest item text.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

#endregion

namespace ServiceCentre
{
    #region frmReportDatewise
    public partial class frmReportDatewise : Form
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this form; it starts true and
        /// nothing in this file changes it.
        /// </summary>
        public static bool isClosed = true;

        #region frmReportDatewise_Load

        /// <summary>
        /// Works in three stages: report names first, then all filter lookups inside one
        /// try/finally, then index 0 is selected in each list at the end. The selection has to come
        /// last because each list must already hold its entries.
        /// </summary>
        private void frmReportDatewise_Load(object sender, System.EventArgs e)
        {
            // From is today and To is tomorrow, and both keep the current time of day. For
            // example, opening the form at 10:30 gives a range from today 10:30 to tomorrow 10:30.
            dateFrom.Value = System.DateTime.Now;
            dateTo.Value = System.DateTime.Now.AddDays(1);
            // Generate stays off until a report is picked, because only
            // lstReports_SelectedIndexChanged sets it from BusinessLayer.buttonControl.
            btnGenerate.Enabled = false;

            // Each fixed name, once upper-cased, has to match a case label in the selection
            // handler's switch for any filter to be enabled; for example, "Customer Info" becomes
            // "CUSTOMER INFO". A name with no matching case leaves every group in the reset state.
            lstReports.Items.Add("Job");
            lstReports.Items.Add("Regular Service");
            lstReports.Items.Add("Customer Info");
            lstReports.Items.Add("ActiveCustomer");
            lstReports.Items.Add("InActiveCustomer");
            lstReports.Items.Add("Machine");
            lstReports.Items.Add("Contract");
            lstReports.Items.Add("Schedule");
            lstReports.Items.Add("TCRReceipts");
            lstReports.Items.Add("Customer Feedbacks");
            lstReports.Items.Add("Tech Rewards");
            lstReports.Items.Add("Customer Receipts");
            lstReports.Items.Add("Customer Pending Receipts");
            lstReports.Items.Add("Material Purchase");
            lstReports.Items.Add("Material Issue");
            lstReports.Items.Add("Material Receipt");
            lstReports.Items.Add("Inventory");
            lstReports.Items.Add("Inventory In-house");
            lstReports.Items.Add("Inventory Sales");
            lstReports.Items.Add("Inventory Technician");
            lstReports.Items.Add("Inventory Used");
            lstReports.Items.Add("Payments");
            lstReports.Items.Add("Pending Payments");
            lstReports.Items.Add("Customer Replacements");
            lstReports.Items.Add("Service Invoices");
            lstReports.Items.Add("Spare Sale Invoices");
            lstReports.Items.Add("Vehicle Track Summary");
            lstReports.Items.Add("Vehicle Track");
            lstReports.Items.Add("SMS");
            lstReports.Items.Add("EMAIL");

            // Job Daily is offered only under this client flag. It matches the "JOB DAILY" case,
            // which enables the same filters as Job.
            if (ClientConfiguration.ShowJobDailyReport)
            {
                lstReports.Items.Add("Job Daily"); 
            }

            // dtReports must already be set and hold a ReportName column when the form loads, or
            // reading its Rows throws. Names with an underscore are filtered by the text before
            // the first underscore; names without one are always added.
            foreach (System.Data.DataRow c in dtReports.Rows)
            {
                // Split cuts at every underscore, but only arr[0] is tested. For example,
                // "SS_Customer_Old" gives arr[0] = "SS", and the row is listed only if
                // CustomReports contains "SS".
                string[] arr = c["ReportName"].ToString().Split('_');
                if (arr.Length > 1)
                {
                    if (ClientConfiguration.CustomReports.Contains(arr[0].Trim()))
                    {
                        lstReports.Items.Add(c["ReportName"].ToString()); 
                    }
                }
                else
                {
                    // A name with no underscore gives a one-element array and is added with no
                    // configuration check.
                    lstReports.Items.Add(c["ReportName"].ToString());  
                }
            }

            // One BusinessLayer serves every lookup below. The finally block disposes it even when
            // a lookup throws; the exception then leaves Load with the later lists unfilled and no
            // index selected.
            BusinessLayer blayer = new BusinessLayer();
            {
                try
                {
                    System.Data.DataTable dtTechnician;
                    dtTechnician = blayer.getTecniciansDT();
                    // Each list gets its "ALL" entry with value 0 before any rows, so the index 0
                    // selected at the end of Load lands on it.
                    lstTechnician.Items.Add(new ListBoxVal("ALL", 0));
                    // A null table leaves the list holding only "ALL" instead of throwing in the
                    // loop.
                    if (dtTechnician != null)
                    {
                        foreach (System.Data.DataRow dr in dtTechnician.Rows)
                        {
                            lstTechnician.Items.Add(
                                new ListBoxVal(dr["EmpName"].ToString(), CF.intOf(dr["EmpId"])));
                        }
                    }

                    System.Data.DataTable dtHelper;
                    dtHelper = blayer.getHelperDT();
                    lstHelper.Items.Add(new ListBoxVal("ALL", 0));
                    if (dtHelper != null)
                    {
                        foreach (System.Data.DataRow dr in dtHelper.Rows)
                        {
                            lstHelper.Items.Add(
                                new ListBoxVal(dr["EmpName"].ToString(), CF.intOf(dr["EmpId"])));
                        }
                    }

                    // area
                    lstArea.Items.Add(new ListBoxVal("ALL", 0));
                    // The DataSet is passed by ref, and its Tables[0] rows are read only when
                    // getArea returns true. The column names "COde" and "code" are used as they
                    // stand in the data.
                    System.Data.DataSet ds = new System.Data.DataSet();

                    if (blayer.getArea(ref ds))
                    {
                        System.Data.DataTable area = ds.Tables[0];

                        foreach (System.Data.DataRow c in area.Rows)
                        {
                            lstArea.Items.Add(new ListBoxVal(c["Description"].ToString(), CF.intOf(c["COde"])));
                        }
                    }

                    // zone
                    lstZone.Items.Add(new ListBoxVal("ALL", 0));
                    // A new DataSet replaces the area one before the zone lookup, and the loop
                    // reads Tables[0] of whatever getZone leaves in it.
                    ds = new System.Data.DataSet();
                    if (blayer.getZone(ref ds))
                    {
                        System.Data.DataTable area = ds.Tables[0];
                        foreach (System.Data.DataRow c in area.Rows)
                        {
                            lstZone.Items.Add(new ListBoxVal(c["Description"].ToString(), CF.intOf(c["code"])));
                        }
                    }

                    // dtTechnician is reused as a scratch table for job types, materials, job
                    // details and suppliers. Here it is cleared and passed by ref to getJobTypes,
                    // and only a true result lets the loop read it.
                    dtTechnician = null;

                    // job type
                    lstType.Items.Add(new ListBoxVal("ALL", 0));

                    if (blayer.getJobTypes(ref dtTechnician))
                    {
                        foreach (System.Data.DataRow c in dtTechnician.Rows)
                        {
                            lstType.Items.Add(new ListBoxVal(c["JobType"].ToString(), CF.intOf(c["JobTypeId"])));
                        }
                    }

                    // All three pending types carry value 0, so code reading this list can tell
                    // them apart only by their text.
                    lstPendingType.Items.Clear();
                    lstPendingType.Items.Add(new ListBoxVal("ALL", 0));
                    lstPendingType.Items.Add(new ListBoxVal("Job", 0));
                    lstPendingType.Items.Add(new ListBoxVal("Contract", 0));

                    // status
                    lstStatus.Items.Add(new ListBoxVal("ALL", 0));

                    // Each job status is listed with its dictionary text shown and its key as the
                    // value, in the order the dictionary enumerates.
                    foreach (System.Collections.Generic.KeyValuePair<int, string> a in AppValues.dicJobStatus)
                    {
                        lstStatus.Items.Add(new ListBoxVal(a.Value, a.Key));
                    }


                    // Customer profession

                    lstProfession.Items.Add(new ListBoxVal("ALL", 0));
                    DropDownWidth(lstProfession);

                    ds = new System.Data.DataSet();
                    // On success the list is cleared and "ALL" is added again before the
                    // categories, so the list holds exactly one "ALL" whether or not the lookup
                    // succeeds.
                    if (blayer.getCustCategory(ref ds))
                    {
                        lstProfession.Items.Clear();
                        lstProfession.Items.Add(new ListBoxVal("ALL", 0));
                        foreach (DataRow dr in ds.Tables[0].Rows)
                        {
                            lstProfession.Items.Add(new ListBoxVal(dr["description"].ToString(), CF.intOf(dr["code"])));
                        }
                    }

                    // macType
                    lstMacType.Items.Add(new ListBoxVal("ALL", 0));
                    // The list is passed by ref, after "ALL", so the machine types follow the
                    // "ALL" entry.
                    MacType.fillListBox(ref lstMacType, false);

                    // complaint, part
                    lstComplaint.Items.Add("ALL");
                    // Here "ALL" is a plain string rather than a ListBoxVal. Index 0 of the
                    // complaint and part lists is therefore text, and the remaining entries come
                    // from the SQL passed to fillComboBox.
                    blayer.fillComboBox("SELECT Description FROM Compliants (Nolock) Order by Description", lstComplaint);
                    lstPart.Items.Add("ALL");
                    blayer.fillComboBox("SELECT Description FROM Parts (Nolock) Order by Description", lstPart);

                    //Contract Type
                    lstConType.Items.Clear();
                    // Contract types are cleared, then "ALL" is added, then every entry of the
                    // static ContractType.lstConType follows in its stored order; contract schemes
                    // below are built the same way.
                    lstConType.Items.Add(new ListBoxVal("ALL", 0));
                    foreach (ListBoxVal c in ContractType.lstConType)
                    {
                        lstConType.Items.Add(c);
                    }

                    //Contract Scheme
                    lstConScheme.Items.Clear();
                    lstConScheme.Items.Add(new ListBoxVal("ALL", 0));
                    foreach (ListBoxVal c in ContractScheme.lstConScheme)
                    {
                        lstConScheme.Items.Add(c);
                    }

                    // brand name, model name, location, support by
                    lstBrandName.Items.Clear();
                    lstBrandName.Items.Add("ALL");
                    blayer.fillComboBox("SELECT Description FROM BrandNames (Nolock) Order by Description", lstBrandName);

                    lstModelName.Items.Clear();
                    lstModelName.Items.Add("ALL");
                    blayer.fillComboBox("SELECT ModelNames FROM Machines (Nolock) Order by Description", lstModelName);

                    lstLocation.Items.Clear();
                    lstLocation.Items.Add("ALL");
                    // Rows with an empty Description are excluded from the location list.
                    blayer.fillComboBox("SELECT Description FROM MacLocations (Nolock)" +
                        "Where Description != '' Order by Description", lstLocation);
                    DropDownWidth(lstLocation);

                    lstSupportedBy.Items.Clear();
                    lstSupportedBy.Items.Add("ALL");
                    // "order by 1" sorts on the first selected column, which is Description.
                    blayer.fillComboBox("Select Description From SupportedBy (NOLOCK) order by 1", lstSupportedBy);

                    lstSubStatus.Items.Clear();
                    lstSubStatus.Items.Add("ALL");
                    // Reasons.fillListBox appends after the plain "ALL" string, so index 0 is that
                    // string.
                    Reasons.fillListBox(ref lstSubStatus, false);

                    // Materials
                    lstMaterials.Items.Clear();
                    // Materials use ListBoxValStr with a string key. "ALL" has an empty key, and
                    // the rows are read by column position: dr[1] is the shown text and dr[0] is
                    // the key.
                    lstMaterials.Items.Add(new ListBoxValStr("ALL", ""));
                    dtTechnician = blayer.getMaterialsDT();
                    if (dtTechnician != null)
                    {
                        foreach (DataRow dr in dtTechnician.Rows)
                        {
                            lstMaterials.Items.Add(new ListBoxValStr(dr[1].ToString(), dr[0].ToString()));
                        }
                    }


                    // Job Details.

                    dtTechnician = blayer.getJobDetailsForReport();
                    lstJobDetails.Items.Clear();
                    // Job details start with a blank entry of value 0 instead of "ALL". Rows are
                    // added only when the table is non-null and has at least one row.
                    lstJobDetails.Items.Add(new ListBoxVal("", 0));
                    if (dtTechnician != null && dtTechnician.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow dr in dtTechnician.Rows)
                        {
                            lstJobDetails.Items.Add(new ListBoxVal(CF.stringOf(dr["Question"]), CF.intOf(dr["QuestionId"])));
                        }
                    }

                    // Supplier

                    dtTechnician = blayer.getSupplierDT();
                    lstSupplier.Items.Clear();
                    lstSupplier.Items.Add("ALL");
                    lstSupplier.Items.Add(new ListBoxVal("", 0));
                    DropDownWidth(lstSupplier);
                    if (dtTechnician != null && dtTechnician.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow dr in dtTechnician.Rows)
                        {
                            // Suppliers are read by column position like the materials: dr[1] is
                            // the text and dr[0] is the key.
                            lstSupplier.Items.Add(new ListBoxValStr(dr[1].ToString(), dr[0].ToString()));
                        }
                    }

                    // Every list filled above starts with an "ALL" or blank entry, so index 0
                    // exists for each of them. lstConStatus, lstPaymentType and lstJobLocation get
                    // no items in this method, so they must already hold at least one item, or
                    // setting index 0 throws ArgumentOutOfRangeException.
                    lstStatus.SelectedIndex = 0;
                    lstArea.SelectedIndex = 0;
                    lstZone.SelectedIndex = 0;
                    lstTechnician.SelectedIndex = 0;
                    lstHelper.SelectedIndex = 0;
                    lstType.SelectedIndex = 0;
                    lstSubStatus.SelectedIndex = 0;
                    lstProfession.SelectedIndex = 0;
                    lstMacType.SelectedIndex = 0;
                    lstComplaint.SelectedIndex = 0;
                    lstPart.SelectedIndex = 0;
                    lstConType.SelectedIndex = 0;
                    lstConScheme.SelectedIndex = 0;
                    lstConStatus.SelectedIndex = 0;
                    lstLocation.SelectedIndex = 0;
                    lstBrandName.SelectedIndex = 0;
                    lstModelName.SelectedIndex = 0;
                    lstSupplier.SelectedIndex = 0;
                    lstSupportedBy.SelectedIndex = 0;
                    // This label text is the same default that the selection handler restores
                    // before each report's case.
                    lblDateDescription.Text = "Select Date range";
                    lstPaymentType.SelectedIndex = 0;
                    lstPendingType.SelectedIndex = 0;
                    lstMaterials.SelectedIndex = 0;
                    lstJobLocation.SelectedIndex = 0;
                }
                finally
                {
                    if (blayer != null)
                    {
                        blayer.Dispose();
                    }

                }


            }
        }


        #endregion

        #region DropDownWidth

        /// <summary>
        /// Starts from the combo's current DropDownWidth and measures each item's ToString text in
        /// the combo's Font with TextRenderer. The width is raised whenever an item is wider and is
        /// never reduced. For example, a width of 121 with items measuring 80 and 150 ends at 150.
        /// The final width is returned, but the callers in this file ignore it.
        /// </summary>
        private int DropDownWidth(ComboBox myCombo)
        {
            int maxWidth = myCombo.DropDownWidth;
            int temp = 0;

            foreach (var obj in myCombo.Items)
            {
                temp = TextRenderer.MeasureText(obj.ToString(), myCombo.Font).Width;
                if (temp > maxWidth)
                {
                    maxWidth = temp;
                    myCombo.DropDownWidth = maxWidth;
                }
            }
            return maxWidth;
        }

        #endregion

        #region lstReports_SelectedIndexChanged

        /// <summary>
        /// Runs on every report pick. It rebuilds the technician list, sets Generate, resets all
        /// filter controls, and then enables only what the chosen report's case turns on. The order
        /// matters, because each case relies on the reset having disabled everything first.
        /// </summary>
        private void lstReports_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // This BusinessLayer lives only while the technician list is rebuilt, and the using
            // block disposes it afterwards.
            using (BusinessLayer blayer = new BusinessLayer())
            {

                // Only the exact name Vehicle Track, in any letter case, switches the list to
                // employees. "Vehicle Track Summary" does not match, so it gets the technician
                // list.
                if (CF.stringOf(lstReports.SelectedItem).ToUpper() == "VEHICLE TRACK")
                {
                    lblEmployee.Text = "Employee";
                    // Clear also drops the user's previous technician choice. After this point the
                    // list has no selected item unless a case below selects one, as Inventory
                    // Technician does.
                    lstTechnician.Items.Clear();
                    lstTechnician.Items.Add(new ListBoxVal("ALL", 0));

                    // Employees are appended by ref after the "ALL" entry, and the label changes
                    // to "Employee" to match.
                    blayer.fillEmployee(ref lstTechnician, false); ;
                }
                else
                {
                    lblEmployee.Text = "Technician";
                    lstTechnician.Items.Clear();
                    System.Data.DataTable dtTechnician = blayer.getTecniciansDT();
                    lstTechnician.Items.Add(new ListBoxVal("ALL", 0));
                    if (dtTechnician != null)
                    {
                        foreach (System.Data.DataRow dr in dtTechnician.Rows)
                        {
                            lstTechnician.Items.Add(
                                new ListBoxVal(dr["EmpName"].ToString(), CF.intOf(dr["EmpId"])));
                        }
                    }
                }

            } // end using

            // The Generate state depends only on the report name passed to buttonControl, not on
            // which filters the switch enables below.
            btnGenerate.Enabled = BusinessLayer.buttonControl(CF.stringOf(lstReports.SelectedItem), true);

            // Everything a case may turn on is first turned off here, and the few lists that some
            // cases disable individually are turned back on. This undoes, for these controls, what
            // the previous report's case set. CSV export is unchecked and disabled, and the
            // serials option is hidden and unchecked.
            grpDate.Enabled = false;
            grpCustomer.Enabled = false;
            grpJob.Enabled = false;
            grpMac.Enabled = false;
            grpContract.Enabled = false;
            // chkThisBranch is hidden and unchecked for every report; only the contract cases show
            // it again, relabelled "Machine Detail".
            chkThisBranch.Visible = false;
            chkThisBranch.Checked = false;
            lstPaymentType.Enabled = false;
            lstPendingType.Enabled = false;
            chkShowRemark.Visible = false;
            lblDateDescription.Text = "Select Date range";
            lstTechnician.Enabled = false;
            lstHelper.Enabled = false;
            lstMaterials.Enabled = false;
            lstSupplier.Enabled = false;
            lstMacType.Enabled = true;
            label19.Enabled = true;
            lstLocation.Enabled = true;
            label9.Enabled = true;
            label23.Enabled = true;
            lstArea.Enabled = true;
            lstProfession.Enabled = true;
            lstZone.Enabled = true;
            lstBrandName.Enabled = true;
            chkSaveAsCSV.Checked = false;
            chkSaveAsCSV.Enabled = false;
            chkShowSerials.Visible = false;
            chkShowSerials.Checked = false;


            // The key is upper-cased and "CD_" is replaced by "CD ", so a custom name such as
            // "Cd_Job" reaches case "CD JOB". "SS_" names keep their underscore; for example,
            // "SS_Job" becomes "SS_JOB". A key with no case keeps the reset state.
            switch (CF.stringOf(lstReports.SelectedItem).ToUpper().Replace("CD_", "CD "))
            {
                case "CUSTOMER":
                    grpCustomer.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "CUSTOMER INFO":
                case "ACTIVECUSTOMER":
                case "INACTIVECUSTOMER":
                    grpCustomer.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    lstTechnician.Enabled = false;
                    break;
                case "TECHNICIAN SCHEDULE INCENTIVES":
                    grpDate.Enabled = true;
                    lstTechnician.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "TECHNICIAN CONSCHEDULE":
                    grpCustomer.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    lstTechnician.Enabled = true;
                    break;
                case "SS_CUSTOMER":
                    grpCustomer.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                // The contract reports filter on contract end date, as the label says, and reuse
                // chkThisBranch as a "Machine Detail" option.
                case "CONTRACT":
                case "SS_CONTRACT":
                case "CD AMC PENDING":
                case "CD ROUTINE SERVICE":
                    grpDate.Enabled = true;
                    grpCustomer.Enabled = true;
                    grpContract.Enabled = true;
                    chkThisBranch.Enabled = true;
                    chkThisBranch.Visible = true;
                    chkThisBranch.Text = "Machine Detail";
                    lblDateDescription.Text = "Select Contract End date range";
                    chkSaveAsCSV.Enabled = true;
                    lstTechnician.Enabled = true;
                    break;
                case "COMPLAINT QUANTITY":
                case "SS_COMPLAINT QUANTITY":
                    grpDate.Enabled = true;
                    lblDateDescription.Text = "Select Job date range";
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "REASON QUANTITY":
                case "SS_REASON QUANTITY":
                    grpDate.Enabled = true;
                    lblDateDescription.Text = "Select Job date range";
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "SCHEDULE":
                case "SS_CONTRACT SCHEDULE":
                    grpDate.Enabled = true;
                    grpCustomer.Enabled = true;
                    grpContract.Enabled = true;
                    lblDateDescription.Text = "Select Contract Schedule date range";
                    chkSaveAsCSV.Enabled = true;
                    break;
                // The job reports are the only cases that enable all four groups together with
                // both the technician and helper lists.
                case "REGULAR SERVICE":
                case "JOB":
                case "JOB DAILY":
                case "JOBWITHDETAIL":
                case "SS_JOB":
                    grpDate.Enabled = true;
                    lblDateDescription.Text = "Select Job date range";
                    grpCustomer.Enabled = true;
                    grpJob.Enabled = true;
                    grpMac.Enabled = true;
                    lstTechnician.Enabled = true;
                    lstHelper.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                // Machine does not set a date label, so the label keeps the reset text "Select
                // Date range".
                case "MACHINE":
                    chkSaveAsCSV.Enabled = true;
                    grpCustomer.Enabled = true;
                    grpMac.Enabled = true;
                    grpDate.Enabled = true;
                    chkShowSerials.Visible = true;
                    break;
                case "MACHINE PURCHASE":
                    chkSaveAsCSV.Enabled = true;
                    // These controls are turned off here and are turned back on by the reset
                    // for later reports.
                    lstMacType.Enabled = false;
                    label19.Enabled = false;
                    lstLocation.Enabled = false;
                    label9.Enabled = false;
                    label23.Enabled = false;
                    lstSupplier.Enabled = false;
                    grpMac.Enabled = true;
                    grpDate.Enabled = true;
                    chkShowSerials.Visible = true;
                    break;
                case "SS_MACHINE":
                    grpCustomer.Enabled = true;
                    grpMac.Enabled = true;
                    break;
                case "EMIDETAILS":
                    grpDate.Enabled = true;
                    grpCustomer.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                // Feedback reports show the feedback text box but leave CSV export disabled.
                case "CUSTOMER FEEDBACKS":
                case "SS_CUSTOMER FEEDBACKS":
                    lblDateDescription.Text = "Select Job date range";
                    grpDate.Enabled = true;
                    grpCustomer.Enabled = true;
                    lblFeedback.Visible = true;
                    txtFeedback.Visible = true;
                    break;
                case "TCRRECEIPTS":
                    grpCustomer.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    lstTechnician.Enabled = true;
                    lstHelper.Enabled = true;
                    grpDate.Enabled = true;
                    break;
                case "TECH REWARDS":
                    lblDateDescription.Text = "Select Job date range";
                    grpDate.Enabled = true;
                    break;
                // Receipts filter on receipt date and payment type, and the customer group is used
                // only through its remaining lists.
                case "CUSTOMER RECEIPTS":
                case "SS_CUSTOMER RECEIPTS":
                    lblDateDescription.Text = "Select Receipt date range";
                    grpCustomer.Enabled = true;
                    // These three lists are turned off one by one and are turned back on by the
                    // reset for other reports that use grpCustomer.
                    lstArea.Enabled = false;
                    lstProfession.Enabled = false;
                    lstZone.Enabled = false;
                    grpDate.Enabled = true;
                    lstPaymentType.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;

                case "CUSTOM INVOICES":
                    lblDateDescription.Text = "Select Invoice date range";
                    grpDate.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "CUSTOM INVOICE RECEIPTS":
                    lblDateDescription.Text = "Select Receipt date range";
                    grpDate.Enabled = true;
                    lstPaymentType.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "COMPANY RECEIPTS":
                    lblDateDescription.Text = "Select Receipt date range";
                    grpDate.Enabled = true;
                    lstPaymentType.Enabled = true;
                    break;
                case "PENDING RECEIPTS":
                    chkSaveAsCSV.Enabled = true;
                    break;
                // Pending receipts use lstPendingType instead of a date range, so grpDate stays
                // disabled.
                case "CUSTOMER PENDING RECEIPTS":
                case "SS_CUSTOMER PENDING RECEIPTS":
                    grpCustomer.Enabled = true;
                    grpCustomer.Enabled = true;
                    lstArea.Enabled = false;
                    lstProfession.Enabled = false;
                    lstZone.Enabled = false;
                    chkSaveAsCSV.Enabled = true;
                    lstPendingType.Enabled = true;
                    break;
                case "CUSTOM INVOICE PENDING RECEIPTS":
                    grpCustomer.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "CONTRACT INVOICES":
                    lblDateDescription.Text = "Select Contract Invoice date range";
                    grpDate.Enabled = true;
                    grpCustomer.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                // This case changes nothing, so Company Pending Receipts runs with every group in
                // its reset state.
                case "COMPANY PENDING RECEIPTS":
                    break;
                case "MATERIAL PURCHASE":
                    lblDateDescription.Text = "Select Purchase date range";
                    grpDate.Enabled = true;
                    lstMaterials.Enabled = true;
                    lstSupplier.Enabled = true;
                    label23.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    chkShowSerials.Visible = true;
                    break;
                case "PURCHASE VAT":
                case "SALES VAT":
                    lblDateDescription.Text = "Select Purchase date range";
                    grpDate.Enabled = true;
                    break;
                case "INVENTORY USED":
                    grpDate.Enabled = true;
                    grpCustomer.Enabled = true;
                    lstMaterials.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "MATERIAL ISSUE":
                    lblDateDescription.Text = "Select Issue date range";
                    grpDate.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    lstTechnician.Enabled = true;
                    lstHelper.Enabled = true;
                    lstMaterials.Enabled = true;
                    chkShowSerials.Visible = true;
                    break;
                case "MATERIAL RECEIPT":
                    lblDateDescription.Text = "Select Receipt date range";
                    grpDate.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    lstTechnician.Enabled = true;
                    chkShowSerials.Visible = true;
                    break;
                // Inventory enables the machine group but turns off its type, location and
                // supplier controls, so only the remaining machine filters apply.
                case "INVENTORY":
                case "INVENTORY IN MACHINES":
                    chkShowSerials.Visible = true;
                    lstMacType.Enabled = false;
                    label19.Enabled = false;
                    lstLocation.Enabled = false;
                    label9.Enabled = false;
                    label23.Enabled = false;
                    lstSupplier.Enabled = false;
                    grpMac.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "INVENTORY IN-HOUSE":
                    chkSaveAsCSV.Enabled = true;
                    break;
                // Index 0 is selected again because the rebuild at the top of the handler cleared
                // lstTechnician's selection.
                case "INVENTORY TECHNICIAN":
                    lstTechnician.Enabled = true;
                    lstTechnician.SelectedIndex = 0;
                    lstMaterials.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    lstHelper.Enabled = true;
                    break;
                case "INVENTORY SALES":
                    grpDate.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    grpCustomer.Enabled = true;
                    lstArea.Enabled = false;
                    lstProfession.Enabled = false;
                    lstZone.Enabled = false;
                    chkShowSerials.Visible = true;
                    break;
                case "INVENTORY SALES IN MACHINES":
                    grpDate.Enabled = true;

                    chkSaveAsCSV.Enabled = true;
                    grpMac.Enabled = true;
                    grpCustomer.Enabled = true;
                    lstArea.Enabled = false;
                    lstProfession.Enabled = false;
                    lstZone.Enabled = false;
                    lstMacType.Enabled = false;
                    label19.Enabled = false;
                    lstLocation.Enabled = false;
                    label9.Enabled = false;
                    label23.Enabled = false;
                    chkShowSerials.Visible = true;
                    break;
                // Payments use the machine group mainly for lstSupplier; machine type, brand and
                // location are switched off.
                case "PAYMENTS":
                    lblDateDescription.Text = "Select Payment date range";
                    grpMac.Enabled = true;
                    lstMacType.Enabled = false;
                    // lstBrandName is turned off here and is turned back on by the reset.
                    lstBrandName.Enabled = false;
                    lstSupplier.Enabled = true;
                    lstLocation.Enabled = false;
                    grpDate.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "PENDING PAYMENTS":
                    grpMac.Enabled = true;
                    lstMacType.Enabled = false;
                    lstBrandName.Enabled = false;
                    lstSupplier.Enabled = true;
                    lstLocation.Enabled = false;
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "CUSTOMER REPLACEMENTS":
                    grpCustomer.Enabled = true;
                    lstTechnician.Enabled = true;
                    lstMaterials.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "SERVICE INVOICES":
                    grpDate.Enabled = true;
                    lstTechnician.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "SPARE SALE INVOICES":
                    grpDate.Enabled = true;
                    lstTechnician.Enabled = true;
                    grpCustomer.Enabled = true;
                    break;
                // For this report the technician list has just been rebuilt with employees, so
                // enabling it filters by employee.
                case "VEHICLE TRACK":
                    grpDate.Enabled = true;
                    lstTechnician.Enabled = true;
                    break;
                case "VEHICLE TRACK SUMMARY":
                    grpDate.Enabled = true;
                    break;
                // CD Job enables the same groups as Job but leaves the helper list disabled.
                case "CD JOB":
                    grpDate.Enabled = true;
                    lblDateDescription.Text = "Select Job date range";
                    grpCustomer.Enabled = true;
                    grpJob.Enabled = true;
                    grpMac.Enabled = true;
                    lstTechnician.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "CD CUSTOMER":
                case "CD AMC MATERIAL REPLACEMENT":
                    grpCustomer.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "CD MAINTENANCE":
                    grpDate.Enabled = true;
                    grpCustomer.Enabled = true;
                    grpContract.Enabled = true;
                    lblDateDescription.Text = "Select Maintenance End date range";
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "CD MACHINE":
                    grpCustomer.Enabled = true;
                    grpMac.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "CD REASON FOR PENDING":
                    grpDate.Enabled = true;
                    lblDateDescription.Text = "Select Job date range";
                    chkSaveAsCSV.Enabled = true;
                    break;
                case "CD ZONEWISE CALL STATUS":
                    chkSaveAsCSV.Enabled = true;
                    break;
                // SMS and EMAIL filter by the date the message was requested.
                case "SMS":
                    grpDate.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    this.lblDateDescription.Text = "Select SMS Requested date range";
                    break;
                case "EMAIL":
                    grpDate.Enabled = true;
                    chkSaveAsCSV.Enabled = true;
                    this.lblDateDescription.Text = "Select Email Requested date range";
                    break;
            }

            // The quotation case is checked only when Show_Quotation is non-zero, on the
            // upper-cased name without the "CD_" replacement. When the flag is zero, "Quotations"
            // keeps the reset state.
            if (ClientConfiguration.Show_Quotation!=0)
            {
                switch (CF.stringOf(lstReports.SelectedItem).ToUpper())
                {
                    case "QUOTATIONS":
                        grpDate.Enabled = true;
                        grpCustomer.Enabled = true;
                        this.lblDateDescription.Text = "Select Quotation date range";
                        chkSaveAsCSV.Enabled = true;
                        break;
                }
            }

            using (BusinessLayer blayer = new BusinessLayer())
            {
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }


        #endregion

    }
    #endregion

}
