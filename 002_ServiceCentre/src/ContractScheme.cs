/*
 * Looks up and lists the ListBoxVal items in the static lstConScheme list. The list must be
 * assigned before either method runs, or the foreach loops throw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServiceCentre
{
    public class ContractScheme
    {
        public static List<ListBoxVal> lstConScheme;

        public static String getConType(int pConSchemeId)
        {
            // Returns the empty string when no entry has the given ID.
            String sVal = "";
            foreach (ListBoxVal lstBox in lstConScheme)
            {
                if (lstBox.ID == pConSchemeId)
                {
                    sVal = lstBox.ToString();
                    break;
                }
            }
            return sVal;
        }

        public static void fillListBox(ref ComboBox cmb)
        {
            cmb.Items.Clear();
            foreach (ListBoxVal lstBox in lstConScheme)
            {
                cmb.Items.Add(lstBox);
            }
        }
    }
}
