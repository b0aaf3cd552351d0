/*
 * Translates between IDs and text for the ListBoxVal entries in lstMacType and appends those
 * entries to a ComboBox, optionally after a blank one.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServiceCentre
{
    public class MacType
    {
        public static List<ListBoxVal> lstMacType;

        public static String getMacType(int pMacTypeId)
        {
            String sVal = "";
            foreach (ListBoxVal lstBox in lstMacType)
            {
                if (lstBox.ID == pMacTypeId)
                {
                    sVal = lstBox.ToString();
                    break;
                }
            }
            return sVal;
        }
        public static int getMacTypeId(String pMacType)
        {
            int ID=0;
            foreach (ListBoxVal lstBox in lstMacType)
            {
                if (lstBox.ToString().ToUpper() == pMacType.ToUpper())
                {
                    ID = lstBox.ID;
                    break;
                }
            }
            return ID;
        }

        /// <summary>
        /// Does not clear cmb, so items already in it stay, and a second call adds every entry
        /// again.
        /// </summary>
        public static void fillListBox(ref ComboBox cmb, bool addBlank)
        {
            // The optional blank entry goes first with ID 0, which is also what getMacTypeId
            // returns when no name matches, so choosing the blank maps back to 0.
            if (addBlank == true) cmb.Items.Add(new ListBoxVal("", 0));
            foreach (ListBoxVal lstBox in lstMacType)
            {
                cmb.Items.Add(lstBox);
            }

        }
    }
}
