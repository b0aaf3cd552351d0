using System;
using System.Windows.Forms;
using renlaTra;

namespace ServiceCentre
{
    static class Program
    {
        /// <summary>Set by frmModuleSelect: "ADD" or "EDIT", "" when no choice was made.</summary>
        public static string SELECTEDMODULE = "";
        /// <summary>Caption of the chosen database, set by frmDBSelect; the main window's title.</summary>
        public static string AppTitleName = "";
        /// <summary>City that a new customer of frmJobRegister2 starts with: the company's city.</summary>
        public static string defaultCity = "";

        /// <summary>
        /// Loads the client configuration, lets the user choose the database (and module) where
        /// the configuration asks for it, signs the user in and opens the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            using (BusinessLayer bl = new BusinessLayer())
            {
                bl.LoadClientConfig();
            }

            if (ClientConfiguration.MultiDb)
            {
                using (frmDBSelect f = new frmDBSelect())
                {
                    f.ShowDialog();
                }
                if (ClientConfiguration.SelectedDB == "") return;
            }

            if (CF.boolOf(ClientConfiguration.ModuleSelect))
            {
                using (frmModuleSelect f = new frmModuleSelect())
                {
                    f.ShowDialog();
                }
                if (SELECTEDMODULE == "") return;
            }

            if (!SignIn()) return;
            Application.Run(new frmMain());
        }

        /// <summary>
        /// Asks for user id and password until they are right; an empty user id ends the program.
        /// On success the session values that the screens read are loaded.
        /// </summary>
        static bool SignIn()
        {
            using (BusinessLayer bl = new BusinessLayer())
            {
                while (true)
                {
                    string userId = InputBoxDialog.InputBox("User Id", AppValues.msgCaption, "");
                    if (userId.Trim() == "") return false;
                    string password = InputBoxDialog.InputBox("Password", AppValues.msgCaption, "");

                    int loginId = bl.CheckLogin(userId, password);
                    if (loginId >= 0)
                    {
                        AppValues.LoginId = loginId;
                        AppValues.AllowedFunctions = bl.getAllowedFunctions(loginId);
                        System.Data.DataRow company = bl.getCompany();
                        if (company != null) defaultCity = CF.stringOf(company["City"]);
                        AppValues.InvoicePrefix = bl.getConfiguration("InvoicePrefix");
                        AppValues.JobIdPrefix = bl.getConfiguration("JobIdPrefix");
                        bl.initMasters();
                        return true;
                    }
                    BusinessLayer.showMessageExclamation("Invalid user id or password.");
                }
            }
        }
    }
}
