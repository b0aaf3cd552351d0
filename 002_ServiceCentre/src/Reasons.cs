/*
 * Works on the static lstReason list: lookups by ID and by case-insensitive text, plus two fill
 * overloads, one for a ComboBox and one for a ToolStripComboBox, either of which can put a blank
 * ID-0 entry first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServiceCentre
{
    public class Reasons
    {
        public static List<ListBoxVal> lstReason;

        public static String getReason(int pReasonId)
        {
            String sVal = "";
            foreach (ListBoxVal lstBox in lstReason)
            {
                if (lstBox.ID == pReasonId)
                {
                    sVal = lstBox.ToString();
                    break;
                }
            }
            return sVal;
        }
        public static int getReasonId(String pReason)
        {
            int ID=0;
            foreach (ListBoxVal lstBox in lstReason)
            {
                if (lstBox.ToString().ToUpper() == pReason.ToUpper())
                {
                    ID = lstBox.ID;
                    break;
                }
            }
            return ID;
        }

        /// <summary>
        /// This overload keeps whatever cmb already holds, so a caller wanting a fresh list must
        /// clear it first, or the blank may not end up at the top.
        /// </summary>
        public static void fillListBox(ref ComboBox cmb,bool addBlank)
        {
            if (addBlank == true) cmb.Items.Add(new ListBoxVal("", 0));

            foreach (ListBoxVal lstBox in lstReason)
            {
                cmb.Items.Add(lstBox);
            }
        }
        public static void fillListBox(ref ToolStripComboBox cmb, bool addBlank)
        {
            // The ToolStrip overload clears before adding, so the blank entry, if requested, is
            // always the first item.
            cmb.Items.Clear();
            if (addBlank == true) cmb.Items.Add(new ListBoxVal("", 0));

            foreach (ListBoxVal lstBox in lstReason)
            {
                cmb.Items.Add(lstBox);
            }
        }
    }
}
