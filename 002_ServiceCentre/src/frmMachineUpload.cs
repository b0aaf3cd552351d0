/*
 * Imports machine records from an .xls worksheet in three user steps. Browse picks the workbook
 * path, Load reads the named sheet through the Excel ODBC driver into dt and three lookup tables
 * and shows the rows in the grid, and Save writes them. Save first makes sure every machine type,
 * brand and model found in the sheet has a database row, then sends each sheet row with a
 * non-blank CustomerId to UpdateMachine. The grid is for display only: Save reads dt, so Load must
 * succeed before Save has anything to write.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Data.Odbc;
using System.Threading;

namespace ServiceCentre
{
    public partial class frmMachineUpload : Form
    {
        string selectedPath = "";
        /// <summary>
        /// Set by Browse; an empty value means no file is chosen, and Load then returns at once.
        /// </summary>
        string filename = "";
        /// <summary>
        /// Filled by Load and read by Save's first pass, which adds any missing machine types,
        /// brands and models before the machine rows are written.
        /// </summary>
        DataTable dtMacType = new DataTable();
        DataTable dtBrandName = new DataTable();
        DataTable dtModelName = new DataTable();
        DateTime Updated = new DateTime();
        /// <summary>
        /// Every row read from the sheet; Save walks this table, not the grid.
        /// </summary>
        DataTable dt = new DataTable();
        private long CustomerIdnew;
        public frmMachineUpload()
        {
            InitializeComponent();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The grid is cleared on every Browse, even when the dialog is cancelled.
            dgv.Rows.Clear();
            OpenFileDialog f = new OpenFileDialog();
            f.CheckFileExists = true;
            f.CheckPathExists = true;
            f.Filter = "Excel Files (*.xls)|*.xls";
            f.Title = "Browse Excel file";

            if (f.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                btnLoad.Enabled = true;
                filename = f.FileName;
            }
            else
            {
                // Cancelling clears the path, so a later Load does nothing.
                filename = "";
            }
            txtfilename.Text = filename;
        }

        private void btnLoad_Click(object sender,EventArgs e)
        {
            if (filename == "") return;

            OdbcConnection conn = new OdbcConnection("Driver={Microsoft Excel Driver (*.xls)};DriverId=790;Dbq=" + filename + ";");
            try
            {
                conn.Open();
            }
            catch (OdbcException ex)
            {
                BusinessLayer.showMessageExclamation("Could not open excel sheet\n" + ex.Message);
                return;
            }
            // Clearing the tables keeps a second Load from appending to rows read earlier.
            dt.Clear();
            dtMacType.Clear();
            dtBrandName.Clear();
            dtModelName.Clear();
            // The sheet name is trimmed and any ']' is removed so the name stays inside the
            // brackets. The driver addresses a worksheet as name plus '$', so "Sheet1" becomes
            // [Sheet1$]. The column order here must match the grid's column order, because rows
            // are added by position.
            OdbcDataAdapter da = new OdbcDataAdapter("SELECT CustomerId,BrandName,MachineType,Tonne,ModelName,SerialNo,ODUModel,Outdoorserial,IDUModel,Indoorserial,InstallationDate FROM [" + txtsheetname.Text.Trim().Replace("]", "") + "$]", conn);
            try
            {

                da.Fill(dt);

                da = new OdbcDataAdapter("SELECT DISTINCT MachineType FROM [" + txtsheetname.Text.Trim().Replace("]", "") + "$]", conn);
                da.Fill(dtMacType);

                // Unlike the other two lookups, this query has no DISTINCT, so a brand gets one
                // row for each sheet row that names it.
                da = new OdbcDataAdapter("SELECT   BrandName FROM [" + txtsheetname.Text.Trim().Replace("]", "") + "$]", conn);
                da.Fill(dtBrandName);

                da = new OdbcDataAdapter("SELECT DISTINCT ModelName FROM [" + txtsheetname.Text.Trim().Replace("]", "") + "$]", conn);
                da.Fill(dtModelName);

            }
            catch (OdbcException ex)
            {
                // A wrong sheet name or a missing column in any of the four queries ends up here.
                BusinessLayer.showMessageExclamation("Could not find sheet " + txtsheetname.Text + "\n" + ex.Message);
                conn.Close();
                return;
            }

            foreach (DataRow r in dt.Rows)
            {
                dgv.Rows.Add(r.ItemArray);
            }
            conn.Close();
            // Load stays disabled until the next successful Browse re-enables it.
            btnLoad.Enabled = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {

            int count = 0;
            int count1 = 0;

            // The button is never re-enabled, because the form closes when Save finishes.
            btnSave.Enabled = false;
            RESULTS result;
            using (BusinessLayer bl = new BusinessLayer())
            {

                foreach (DataRow r in dtMacType.Rows)
                {
                    String query = "";
                    query = "Select * from MacType Where MacType='" + CF.stringOf(r["MachineType"]).Replace("'", "''") + "'";
                    System.Data.DataRow dr1 = bl.fillDataRow(query);

                    if (dr1 == (null))
                    {

                        // After the add call the same lookup runs again, so dr1 is read back from
                        // the table.
                        bl.UpdateMacType(CF.stringOf(r["MachineType"]));
                        query = "Select * from MacType Where MacType='" + CF.stringOf(r["MachineType"]).Replace("'", "''") + "'";
                        dr1 = bl.fillDataRow(query);
                    }
                    if (dr1 != (null))
                    {
                        CF.intOf(dr1["MacTypeId"]);
                    }
                }
                foreach (DataRow r in dtBrandName.Rows)
                {
                    string query = "";
                    query = "select * from BrandNames Where Description='" + CF.stringOf(r["BrandName"]).Replace("'", "''") + "'";
                    System.Data.DataRow dr = bl.fillDataRow(query);

                    if (dr == (null))
                    {
                        bl.UpdateBrandName(CF.stringOf(r["BrandName"]));
                    }
                }

                foreach (DataRow r in dtModelName.Rows)
                {

                    string query = "";
                    query = "select * from G_Models Where Description='" + CF.stringOf(r["ModelName"]).Replace("'", "''") + "'";
                    System.Data.DataRow drownt = bl.fillDataRow(query);

                    if (drownt == (null))
                    {
                        bl.UpdateModel(CF.stringOf(r["ModelName"]));
                    }
                }
            }
            // The maximum counts every sheet row, including rows skipped for a blank CustomerId.
            count1 = dt.Rows.Count;
            progressBar1.Maximum = count1;
            progressBar1.Minimum = 0;
            progressBar1.Value = 0;

            foreach (DataRow r in dt.Rows)
            {
                Dictionary<string, object> mh = new Dictionary<string, object>();
                Dictionary<string, object> fl = new Dictionary<string, object>();
                // Rows with a blank CustomerId are skipped and add nothing to count.
                if (CF.stringOf(r["CustomerId"]).Trim() != "")
                {
                    fl.Add("MachineId", 0);
                    fl.Add("CustomerId", CF.stringOf(r["CustomerId"]));
                    int macTypeId = 0;
                    // Looks up the MacTypeId for this row's type name; if several rows come back
                    // the last one wins, and if none come back macTypeId stays 0.
                    using (BusinessLayer bl = new BusinessLayer())
                    {
                        System.Data.DataTable dt1 = bl.getMacType(CF.stringOf(r["MachineType"]));
                        foreach (DataRow r1 in dt1.Rows)
                        {
                            macTypeId = CF.intOf(r1["MacTypeId"]);
                        }
                    }
                    fl.Add("BrandName", CF.stringOf(r["BrandName"]));
                    fl.Add("MachineType", macTypeId);
                
                    fl.Add("Tonne", CF.stringOf(r["Tonne"]));
                    
                    fl.Add("ModelName", CF.stringOf(r["ModelName"]));
                    fl.Add("SerialNum", CF.stringOf(r["SerialNo"]));
                    fl.Add("ODUmodel", CF.stringOf(r["ODUmodel"]));
                    fl.Add("Outdoorserial", CF.stringOf(r["Outdoorserial"]));
                    fl.Add("IDUmodel", CF.stringOf(r["IDUmodel"]));
                    fl.Add("Indoorserial", CF.stringOf(r["Indoorserial"]));
                    // A non-empty cell is parsed and sent as year-month-day text with dashes; an
                    // empty cell sends an empty string.
                    if (CF.stringOf(r["InstallationDate"]) != "")
                    {
                        Updated = CF.dateTimeOf(r["InstallationDate"]);
                        string date = Updated.ToString("yyyy-MM-dd");

                        fl.Add("InstallationDate", date);
                    }
                    else
                    {
                        fl.Add("InstallationDate", "");
                    }
                    fl.Add("Updated", DateTime.Now);
                    using (BusinessLayer bl = new BusinessLayer())
                    {
                        Updated = System.DateTime.Now;
                        result = bl.UpdateMachine(0, fl, ref mh);
                    }

                    // Only successful results raise count and move the bar; failed rows show no
                    // message.
                    if (result == RESULTS.NOERRORS)
                    {
                        count++;
                        progressBar1.Value = count;
                        progressBar1.Refresh();
                    }
                    // Pauses the UI thread for 100 ms whenever count is a multiple of 500.
                    if ((count % 500) == 0)
                    {
                        Thread.Sleep(100);
                    }


                }
            }
            // The number reported is the count of successful writes, not the number of rows in the
            // sheet.
            BusinessLayer.showMessageExclamation(count.ToString() + " Machines data have been successfully updated.");
            this.Close();

        }

        /// <summary>
        /// Empty handler that the designer wires to the grid; removing it also means removing that
        /// subscription in InitializeComponent, and the same holds for the three handlers below.
        /// </summary>
        private void dgv_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void txtfilename_TextChanged(object sender, EventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }
    }
}
