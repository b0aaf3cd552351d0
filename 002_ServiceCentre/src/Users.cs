/*
 * Maps user IDs to display text and back by scanning the static lstUser list, and fills a ComboBox
 * from it; the list must be assigned before any call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServiceCentre
{
    public class Users
    {
        public static List<ListBoxVal> lstUser;

        public static String getUser(int pUserId)
        {
            String sVal = "";
            foreach (ListBoxVal lstBox in lstUser)
            {
                if (lstBox.ID == pUserId)
                {
                    sVal = lstBox.ToString();
                    break;
                }
            }
            return sVal;
        }
        /// <summary>
        /// The first case-insensitive text match wins; 0 means no entry matched.
        /// </summary>
        public static int getUserId(String pUser)
        {
            int ID=0;
            foreach (ListBoxVal lstBox in lstUser)
            {
                if (lstBox.ToString().ToUpper() == pUser.ToUpper())
                {
                    ID = lstBox.ID;
                    break;
                }
            }
            return ID;
        }

        public static void fillListBox(ref ComboBox cmb,bool addBlank)
        {
            // Clears before the optional blank is added, so the blank always sits at index 0.
            cmb.Items.Clear();
            if (addBlank == true) cmb.Items.Add(new ListBoxVal("", 0));

            foreach (ListBoxVal lstBox in lstUser)
            {
                cmb.Items.Add(lstBox);
            }
        }
    }
}
