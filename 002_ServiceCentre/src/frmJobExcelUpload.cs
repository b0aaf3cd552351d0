/*
 * A Windows form that imports service jobs from an .xls worksheet. Browse picks the file and
 * empties the grid and the four shared tables. Load reads the named sheet through the ODBC Excel
 * driver into dt, plus three DISTINCT lookups (area and zone pairs, states, zone codes), and shows
 * the rows in the grid. Save sends the distinct zones, areas and states to BusinessLayer, reloads
 * the state list, then walks each sheet row: it reopens a job matched by CustomerId, or finds or
 * creates the customer and then adds a machine and a job. Save reads only what Load filled, so
 * Load must run first for the chosen file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace ServiceCentre
{
    public class frmJobExcelUpload : Form
    {
        string selectedPath = "";
        /// <summary>
        /// Path picked in Browse; an empty string means no file is selected, and Load then returns
        /// without doing anything.
        /// </summary>
        string filename = "";
        /// <summary>
        /// Zone, state and area codes for the row Save is working on; they are reset to 0 before
        /// each row's lookup, so a row whose lookup fails gets 0, not the previous row's code.
        /// </summary>
        long Zonecode1 = 0;
        long Statecode1 = 0;
        long Areacode1 = 0;
        /// <summary>
        /// Zone code returned by the database for an area name during Save's area pass.
        /// </summary>
        long Zonecode2 = 0;
        long StateCode = 0;

        /// <summary>
        /// Distinct values from the sheet, filled by Load and emptied by Browse. DataAdapter.Fill
        /// appends rows, so filling twice without a clear would duplicate them.
        /// </summary>
        DataTable dtArea = new DataTable();
        DataTable dtState = new DataTable();
        DataTable dtZone = new DataTable();

        /// <summary>
        /// Every sheet row, with columns in the same order as Load's SELECT list.
        /// </summary>
        DataTable dt = new DataTable();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.TextBox txtfilename;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtsheetname;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgv;
        /// <summary>
        /// Grid columns match the SELECT in Load in both order and count, 20 of each, so a row's
        /// ItemArray can be added to the grid by position.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerId;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Address;
        private System.Windows.Forms.DataGridViewTextBoxColumn Landmark;
        private System.Windows.Forms.DataGridViewTextBoxColumn Area;
        private System.Windows.Forms.DataGridViewTextBoxColumn City;
        private System.Windows.Forms.DataGridViewTextBoxColumn State;
        private System.Windows.Forms.DataGridViewTextBoxColumn ZoneCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn PinCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mobile3;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeofCustomer;
        private System.Windows.Forms.DataGridViewTextBoxColumn Staff;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn Duration;
        private System.Windows.Forms.DataGridViewTextBoxColumn InstallationDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn jobtype;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastServiceDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn LastServiceTime;

        public frmJobExcelUpload()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes text fit inside a single-quoted SQL literal by doubling backslashes and single
        /// quotes; null becomes empty. Example: O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Returns the value unquoted when it parses as an invariant-culture decimal
        /// (NumberStyles.Float: sign, decimal point, exponent and surrounding spaces), otherwise as
        /// an escaped quoted string. Examples: 9876543210 stays as is; 98-765 becomes '98-765'; an
        /// empty value becomes ''.
        /// </summary>
        private static string SqlNumber(string value)
        {
            decimal number;
            if (decimal.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number))
                return value;
            return "'" + SqlText(value) + "'";
        }

        private void btnLoad_Click_1(object sender, EventArgs e)
        {
            // No file has been chosen, or Browse was cancelled.
            if (this.filename == "")
            {
                return;
            }
            // The chosen workbook path goes straight into the Dbq part of the ODBC connection
            // string.
            OdbcConnection con = new OdbcConnection("Driver={Microsoft Excel Driver (*.xls)};DriverId=790;Dbq=" + filename + ";");
            try
            {
                con.Open();
            }
            catch (OdbcException oe1)
            {
                BusinessLayer.showMessageExclamation("Could not open excel sheet\n" + oe1.Message);
                return;
            }
            // Excel ODBC addresses a worksheet as [name$]. A missing sheet or a missing column
            // raises OdbcException, which the catch below reports.
            OdbcDataAdapter odbcDataAdapter = new OdbcDataAdapter("SELECT CustomerId,CustomerName,Address,Landmark,Area,City,State,ZoneCode,PinCode,Mobile,Mobile2,Mobile3,TypeofCustomer,Staff,SerialNum,Duration,InstallationDate,jobtype,LastServiceDate,LastServiceTime" +
      " FROM [" + txtsheetname.Text.Trim() + "$]", con);
            try
            {
                odbcDataAdapter.Fill(this.dt);

                // An area listed with two different zone codes gives two rows here.
                odbcDataAdapter = new OdbcDataAdapter("SELECT DISTINCT Area,ZoneCode FROM [" + txtsheetname.Text.Trim() + "$]", con);

                odbcDataAdapter.Fill(this.dtArea);

                odbcDataAdapter = new OdbcDataAdapter("SELECT DISTINCT State FROM [" + txtsheetname.Text.Trim() + "$]", con);

                odbcDataAdapter.Fill(this.dtState);

                odbcDataAdapter = new OdbcDataAdapter("SELECT DISTINCT ZoneCode FROM [" + txtsheetname.Text.Trim() + "$]", con);

                odbcDataAdapter.Fill(this.dtZone);
            }
            catch (OdbcException oe1)
            {
                BusinessLayer.showMessageExclamation("Could not find sheet " + txtsheetname.Text + "\n" + oe1.Message);
                con.Close();
                return;
            }

            // Works only because dt's column order matches the grid's columns.
            foreach (DataRow dr in dt.Rows)
            {
                dgv.Rows.Add(dr.ItemArray);
            }
            con.Close();
            // Only Browse turns this back on, so a file is loaded once and the appending Fill
            // calls don't duplicate rows.
            this.btnLoad.Enabled = false;

        }

        private void btnSave_Click_1(object sender, EventArgs e)
        {
            long custcode = 0;
            long machineid = 0;
            long jobcode = 0;
            DataSet dsState = new DataSet();

            int reopenjob = 0;
            int newjob = 0;
            int ins = 0;
            int up = 0;
            int newarea = 0;
            RESULTS res1;

            // Disabled before any write so a second click can't start another pass; nothing in
            // this method turns it back on, and a finished run closes the form.
            btnSave.Enabled = false;
            using (BusinessLayer bl = new BusinessLayer())
            {
                // Each distinct zone code is sent with code 0 and the current time. A result other
                // than 1 stops the whole save before any customer row is touched.
                foreach (DataRow dr1 in dtZone.Rows)
                {
                    int res = bl.UpdateZone(0, dr1[0].ToString().Trim(), CF.stringOfDateTime(DateTime.Now), ref ins);
                    if (res != 1)
                    {
                        BusinessLayer.showMessageExclamation("Error occured while Creating ZoneCode");
                        return;
                    }
                }

                // Zone codes for each area are looked up by area name from the database, not taken
                // from the sheet. UpdateArea runs once per returned zone, and an area with no
                // returned zone is passed over.
                foreach (DataRow dr2 in dtArea.Rows)
                {
                    DataTable dt1 = bl.getZoneCodeForArea(CF.stringOf(dr2["Area"]));
                    foreach (DataRow dr1 in dt1.Rows)
                    {
                        Zonecode2 = CF.intOf(dr1["ZoneCode"]);
                        int res = bl.UpdateArea(0, Zonecode2, dr2[0].ToString().Trim(), CF.stringOfDateTime(DateTime.Now), ref newarea);
                        if (res != 1)
                        {
                            BusinessLayer.showMessageExclamation("Error occured while Creating AreaCode");
                            return;
                        }
                    }
                }

                foreach (DataRow dr3 in dtState.Rows)
                {
                    // Runs after the zone and area passes; the same rule applies, and any result
                    // other than 1 aborts the save.
                    int res = bl.UpdateState(0, dr3[0].ToString().Trim(), CF.stringOfDateTime(DateTime.Now), ref up);
                    if (res != 1)
                    {
                        BusinessLayer.showMessageExclamation("Error occured while Creating StateCode");
                        return;
                    }
                }
                // Read after the state pass so that states added just now are in dsState for the
                // per-row match below.
                bl.getState(ref dsState);
            }
            int jobserviceno = 0;
            jobserviceno = dt.Rows.Count;
            // The bar counts reopened plus new jobs only, so rows that are skipped or fail leave
            // it short of the maximum.
            progressBar1.Maximum = jobserviceno;
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;


            foreach (DataRow dr in dt.Rows)
            {
                // True means the row goes on to the customer, machine and job steps; it becomes
                // false only when an existing job is reopened.
                bool isexistcustid = true;
                custcode = 0;
                machineid = 0;




                Dictionary<string, object> values = new Dictionary<string, object>();
                Dictionary<string, object> results = new Dictionary<string, object>();

                // A blank CustomerId skips the reopen check and goes straight to the customer
                // path.
                if (CF.stringOf(dr["CustomerId"]).Trim() != "")
                {

                    using (BusinessLayer bl1 = new BusinessLayer())
                    {
                        // When checkCustomId is true but jobregister has no row with that
                        // customjobid, jobnumber stays 0 and the row falls through to the customer
                        // path.
                        if (bl1.checkCustomId(CF.stringOf(dr["CustomerId"])) == true)
                        {
                            long jobnumber = 0;

                            DataRow drjobreopen = null;
                            string cmdtext = "";
                            // The id is escaped with SqlText because it is inlined into the query.
                            cmdtext = "SELECT * from jobregister Where customjobid ='" + SqlText(CF.stringOf(dr["CustomerId"])) + "'";


                            drjobreopen = bl1.fillDataRow(cmdtext);

                            if (drjobreopen != null)
                                jobnumber = CF.longOf(drjobreopen["JobId"]);



                            if (jobnumber > 0)
                            {
                                bl1.setExcelJobReOpen(jobnumber);
                                isexistcustid = false;
                                reopenjob++;
                                progressBar1.Value = newjob + reopenjob;
                                progressBar1.Refresh();

                            }


                        }
                        else
                        {
                            isexistcustid = true;

                        }
                    }

                }




                // Reached for new rows and for rows whose CustomerId matched no existing job.
                if (isexistcustid == true)
                {

                    // Rows without a customer name or area are skipped entirely and are not
                    // counted in the summary.
                    if (CF.stringOf(dr["CustomerName"]).Trim() != ""
                        && CF.stringOf(dr["Area"]).Trim() != "")
                    {
                        DataRow drgetcust = null;
                        using (BusinessLayer bl2 = new BusinessLayer())
                        {
                            // When several rows come back, the last one's codes win; when none
                            // come back, both codes stay 0.
                            DataTable dt1 = bl2.getAreaZoneCodeForExel(CF.stringOf(dr["Area"]));
                            Zonecode1 = 0;
                            Areacode1 = 0;
                            foreach (DataRow dr1 in dt1.Rows)
                            {
                                Zonecode1 = CF.intOf(dr1["ZoneCode"]);
                                Areacode1 = CF.intOf(dr1["AreaCode"]);
                            }
                            // The sheet's state, added by name above, gives the customer's state code.
                            Statecode1 = 0;
                            // The match is an exact, case-sensitive string compare. Only the sheet
                            // side is trimmed, and the last matching row wins.
                            if (dsState.Tables.Count > 0)
                                foreach (DataRow st in dsState.Tables[0].Rows)
                                    if (CF.stringOf(st["description"]) == CF.stringOf(dr["State"]).Trim())
                                        Statecode1 = CF.intOf(st["code"]);

                            //chek customer exist
                            string cmdtextcst = "";

                            // An existing customer must match on name, Mobile1, area, zone and
                            // pin. SqlNumber leaves numeric mobiles and pins unquoted, so a mobile
                            // of 9876543210 gives Mobile1=9876543210, and a blank one gives
                            // Mobile1=''.
                            cmdtextcst = "Select * from Customer where CustomerName='" + SqlText(CF.stringOf(dr["CustomerName"]))
                             + "' AND Mobile1=" + SqlNumber((CF.stringOf(dr["Mobile"])).ToString()) + " AND AreaCode=" + Areacode1 + " AND ZoneCode=" + Zonecode1 + " AND pinno=" + SqlNumber(CF.stringOf(dr["PinCode"]));



                            drgetcust = bl2.fillDataRow(cmdtextcst);
                            if (drgetcust != null)
                                custcode = CF.longOf(drgetcust["CustCode"]);
                        }

                        // No match was found, so a customer is created with code 0. If
                        // UpdateCustomer does not return NOERRORS, custcode stays 0 and the
                        // machine and job steps below are skipped.
                        if (custcode <= 0)
                        {
                            values.Add("CustCode", custcode);
                            values.Add("CustomerNo", (CF.stringOf(dr["CustomerId"])).Trim());
                            values.Add("CustomerName", (CF.stringOf(dr["CustomerName"])).Trim());
                            values.Add("CustomerType", (CF.stringOf(dr["TypeofCustomer"])).Trim());
                            values.Add("CustCat", 0);
                            values.Add("detail", CF.stringOf(dr["Staff"]).Trim());
                            values.Add("ContactPerson", "");
                            values.Add("Mobile1", CF.stringOf(dr["Mobile"]).Trim());
                            values.Add("Mobile2", CF.stringOf(dr["Mobile2"]).Trim());
                            // The sheet's third mobile number is stored as Phone1.
                            values.Add("Phone1", CF.stringOf(dr["Mobile3"]).Trim());
                            int relationid = 0;
                            values.Add("relationid", relationid);
                            values.Add("dob", "");

                            values.Add("Zone", Zonecode1);
                            values.Add("Area", Areacode1);
                            values.Add("StateCode", Statecode1);
                            values.Add("Address", CF.stringOf(dr["Address"]));
                            values.Add("Landmark", CF.stringOf(dr["Landmark"]));
                            values.Add("City", CF.stringOf(dr["City"]));
                            values.Add("PinCode", CF.stringOf(dr["PinCode"]).Trim());

                            values.Add("email", "");
                            values.Add("Updated", System.DateTime.Now);


                            using (BusinessLayer bl3 = new BusinessLayer())
                            {

                                // The results dictionary is reused for the machine call, so keys
                                // from this call stay in it.
                                res1 = bl3.UpdateCustomer(custcode, values, ref results);
                            }
                            if (res1
                                    == RESULTS.NOERRORS)
                                custcode = CF.longOf(CF.getValueforKey("custcode", results).ToString());

                        }

                        //machine details added from here 
                        DataRow drgetmachi = null;


                        using (BusinessLayer bl4 = new BusinessLayer())
                        {
                        }
                        using (BusinessLayer bl5 = new BusinessLayer())
                        {
                        }
                        if (drgetmachi != null)
                            machineid = CF.longOf(drgetmachi["MachineId"]);


                        // A machine and job are added only when the row has a serial number,
                        // duration or job type.
                        if (CF.stringOf(dr["SerialNum"]) != "" || CF.stringOf(dr["Duration"]) != ""
                            || CF.stringOf(dr["jobtype"]) != "")
                        {
                            if (machineid <= 0 && custcode > 0)
                            {
                                // These keys go into the same dictionary, which still holds the
                                // customer fields when a customer was just created and is empty
                                // when one was found. All of them are passed to UpdateMachine
                                // together.
                                values.Add("MachineId", 0);
                                values.Add("CustomerId", custcode);
                                values.Add("BrandName", "Brightline");
                                values.Add("MachineType", 3);
                                values.Add("ModelName", "24x7 725");
                                values.Add("MacLocation", "Office");
                                values.Add("SerialNum", CF.stringOf(dr["SerialNum"]));
                                values.Add("Duration", CF.stringOf(dr["Duration"]));


                                // The installation date is sent as yyyy-MM-dd text.
                                DateTime ins1 = CF.dateTimeOf(dr["InstallationDate"]);
                                string installationdate = ins1.ToString("yyyy-MM-dd");
                                values.Add("InstallationDate", installationdate);



                                using (BusinessLayer bl6 = new BusinessLayer())
                                {
                                    res1 = bl6.UpdateMachine
                                       (0, values, ref results);
                                }
                                // The new machine id is read from results only on NOERRORS;
                                // otherwise machineid stays 0 and no job is written.
                                if (res1 == RESULTS.NOERRORS)
                                    machineid = CF.longOf(CF.getValueforKey("machineid", results).ToString());

                                //machine details complted here 
                                //from here adding Jobs
                                int jobtype2 = 0;
                                string jobtype1 = "";
                                jobtype1 = CF.stringOf(dr["jobtype"]);
                                // Matching ignores case: Regular Service maps to 3 and
                                // Installation to 9. None or any other text maps to 0.
                                jobtype1 = jobtype1.ToLower();

                                if (jobtype1 == "regular service")
                                {
                                    jobtype2 = 3;
                                }
                                else if (jobtype1 == "installation")
                                {
                                    jobtype2 = 9;
                                }
                                else if (jobtype1 == "none")
                                {
                                    jobtype2 = 0;
                                }
                                else
                                {
                                    jobtype2 = 0;
                                }


                                // Both ids must be positive, so a failed customer or machine
                                // insert skips the job.
                                if (custcode > 0 && machineid > 0)
                                {
                                    using (BusinessLayer bl7 = new BusinessLayer())
                                    {
                                        jobcode = 0;
                                        Dictionary<string, object> resultsjob = new Dictionary<string, object>();
                                        Dictionary<string, object> valuesjob = new Dictionary<string, object>();
                                        valuesjob.Add("customerid", custcode);
                                        valuesjob.Add("machineid", machineid);
                                        valuesjob.Add("Jobcode", jobcode);
                                        // The date part of LastServiceDate and the time part of
                                        // LastServiceTime are joined as current-culture short
                                        // strings and parsed again. The same value is also used
                                        // for committedon, updated and Completed.
                                        valuesjob.Add("jobdate", CF.dateTimeOf((CF.dateTimeOf(dr["LastServiceDate"])).ToShortDateString() + " " + (CF.dateTimeOf(dr["LastServiceTime"])).ToShortTimeString()));
                                        valuesjob.Add("jobtype", jobtype2);
                                        valuesjob.Add("contractid", 0);
                                        valuesjob.Add("conschedule", "");
                                        valuesjob.Add("part", "");
                                        valuesjob.Add("compliant", "GENERAL SERVICE");
                                        valuesjob.Add("detail", "");
                                        valuesjob.Add("reason", "");
                                        valuesjob.Add("committedon", CF.dateTimeOf((CF.dateTimeOf(dr["LastServiceDate"])).ToShortDateString() + " " + (CF.dateTimeOf(dr["LastServiceTime"])).ToShortTimeString()));
                                        valuesjob.Add("UpdatedBy", AppValues.LoginId.ToString());
                                        valuesjob.Add("updated", CF.dateTimeOf((CF.dateTimeOf(dr["LastServiceDate"])).ToShortDateString() + " " + (CF.dateTimeOf(dr["LastServiceTime"])).ToShortTimeString()));
                                        valuesjob.Add("Completed", CF.dateTimeOf((CF.dateTimeOf(dr["LastServiceDate"])).ToShortDateString() + " " + (CF.dateTimeOf(dr["LastServiceTime"])).ToShortTimeString()));
                                        valuesjob.Add("isduplicate", "");
                                        valuesjob.Add("specialattention", "");
                                        // An empty customjobid means the reopen query in this
                                        // method, which matches customjobid to the sheet's
                                        // CustomerId, will not find jobs written here.
                                        valuesjob.Add("customjobid", "");

                                        valuesjob.Add("jobstatus", 99);

                                        RESULTS re = bl7.UpdateJob(valuesjob, ref resultsjob);
                                        if (re == RESULTS.NOERRORS)
                                        {
                                            if (resultsjob.Count > 0)
                                            {
                                                jobcode = CF.longOf(CF.getValueforKey("jobcode", resultsjob));
                                            }

                                            // Counted only when UpdateJob returns NOERRORS.
                                            newjob++;
                                            progressBar1.Value = newjob + reopenjob;
                                            progressBar1.Refresh();
                                        }

                                        // Pauses the UI thread for 100 ms each time newjob is a
                                        // multiple of 500. Because newjob doesn't change on
                                        // failure, every failed job while newjob is 0 also pauses.
                                        if (newjob % 500 == 0)
                                        {
                                            Thread.Sleep(100);
                                        }
                                    }
                                }

                            }
                        }
                    }

                }

            }
            string sss = "";

            // Rows that were skipped or failed are not in either count. The form closes once the
            // message is dismissed.
            sss = (reopenjob + " Existing Jobs And " + newjob.ToString() + " New Job have been successfully updated.");

            BusinessLayer.showMessageExclamation(sss);
            Close();

        }



       private void frmJobExcelUpload_Load(object sender, EventArgs e)
        {

        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Everything is cleared before the dialog opens, so cancelling still leaves the grid
            // and tables empty.
            dgv.Rows.Clear();
            dt.Clear();
            dtArea.Clear();
            dtState.Clear();
            dtZone.Clear();
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.CheckFileExists = true;
            fdlg.CheckPathExists = true;
            // Limited to .xls to match the (*.xls) driver named in Load.
            fdlg.Filter = "Excel Files (*.xls)|*.xls";
            fdlg.Title = "Browse Excel file";

            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                this.btnLoad.Enabled = true;
                this.filename = fdlg.FileName;
            }
            else
            {
                // A cancelled dialog clears the path, so Load does nothing until a file is picked.
                this.filename = "";
            }

            txtfilename.Text = this.filename;
        }
  


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Only designer components are released here; the DataTable fields are not
				// disposed.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.txtfilename = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtsheetname = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.CustomerId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Address = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Landmark = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Area = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.City = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.State = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ZoneCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PinCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mobile = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mobile2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Mobile3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TypeofCustomer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Staff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerialNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Duration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InstallationDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.jobtype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastServiceDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LastServiceTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(3, 455);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(1270, 23);
            this.progressBar1.TabIndex = 13;
            this.progressBar1.Visible = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(652, 7);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 12;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click_1);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(266, 8);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(51, 23);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(571, 7);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 10;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click_1);
            // 
            // txtfilename
            // 
            this.txtfilename.Location = new System.Drawing.Point(64, 10);
            this.txtfilename.Name = "txtfilename";
            this.txtfilename.ReadOnly = true;
            this.txtfilename.Size = new System.Drawing.Size(196, 20);
            this.txtfilename.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "File Name : ";
            // 
            // txtsheetname
            // 
            this.txtsheetname.Location = new System.Drawing.Point(404, 9);
            this.txtsheetname.Name = "txtsheetname";
            this.txtsheetname.Size = new System.Drawing.Size(125, 20);
            this.txtsheetname.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(323, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Sheet Name : ";
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CustomerId,
            this.CustomerName,
            this.Address,
            this.Landmark,
            this.Area,
            this.City,
            this.State,
            this.ZoneCode,
            this.PinCode,
            this.Mobile,
            this.Mobile2,
            this.Mobile3,
            this.TypeofCustomer,
            this.Staff,
            this.SerialNum,
            this.Duration,
            this.InstallationDate,
            this.jobtype,
            this.LastServiceDate,
            this.LastServiceTime});
            this.dgv.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgv.Location = new System.Drawing.Point(3, 38);
            this.dgv.Name = "dgv";
            this.dgv.Size = new System.Drawing.Size(1270, 411);
            this.dgv.TabIndex = 6;
            // 
            // CustomerId
            // 
            this.CustomerId.HeaderText = "CustomerId";
            this.CustomerId.Name = "CustomerId";
            // 
            // CustomerName
            // 
            this.CustomerName.HeaderText = "CustomerName";
            this.CustomerName.Name = "CustomerName";
            // 
            // Address
            // 
            this.Address.HeaderText = "Address";
            this.Address.Name = "Address";
            // 
            // Landmark
            // 
            this.Landmark.HeaderText = "Landmark";
            this.Landmark.Name = "Landmark";
            // 
            // Area
            // 
            this.Area.HeaderText = "Area";
            this.Area.Name = "Area";
            // 
            // City
            // 
            this.City.HeaderText = "City";
            this.City.Name = "City";
            // 
            // State
            // 
            this.State.HeaderText = "State";
            this.State.Name = "State";
            // 
            // ZoneCode
            // 
            this.ZoneCode.HeaderText = "ZoneCode";
            this.ZoneCode.Name = "ZoneCode";
            // 
            // PinCode
            // 
            this.PinCode.HeaderText = "PinCode";
            this.PinCode.Name = "PinCode";
            // 
            // Mobile
            // 
            this.Mobile.HeaderText = "Mobile";
            this.Mobile.Name = "Mobile";
            // 
            // Mobile2
            // 
            this.Mobile2.HeaderText = "Mobile2";
            this.Mobile2.Name = "Mobile2";
            // 
            // Mobile3
            // 
            this.Mobile3.HeaderText = "Mobile3";
            this.Mobile3.Name = "Mobile3";
            // 
            // TypeofCustomer
            // 
            this.TypeofCustomer.HeaderText = "TypeofCustomer";
            this.TypeofCustomer.Name = "TypeofCustomer";
            // 
            // Staff
            // 
            this.Staff.HeaderText = "Staff";
            this.Staff.Name = "Staff";
            // 
            // SerialNum
            // 
            this.SerialNum.HeaderText = "SerialNum";
            this.SerialNum.Name = "SerialNum";
            // 
            // Duration
            // 
            this.Duration.HeaderText = "Duration";
            this.Duration.Name = "Duration";
            // 
            // InstallationDate
            // 
            this.InstallationDate.HeaderText = "InstallationDate";
            this.InstallationDate.Name = "InstallationDate";
            // 
            // jobtype
            // 
            this.jobtype.HeaderText = "jobtype";
            this.jobtype.Name = "jobtype";
            // 
            // LastServiceDate
            // 
            this.LastServiceDate.HeaderText = "LastServiceDate";
            this.LastServiceDate.Name = "LastServiceDate";
            // 
            // LastServiceTime
            // 
            this.LastServiceTime.HeaderText = "LastServiceTime";
            this.LastServiceTime.Name = "LastServiceTime";
            // 
            // frmJobExcelUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1278, 483);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.txtfilename);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtsheetname);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgv);
            this.Name = "frmJobExcelUpload";
            this.Text = "frmJobExcelUpload";
            this.Load += new System.EventHandler(this.frmJobExcelUpload_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
