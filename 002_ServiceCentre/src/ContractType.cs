/*
 * Keeps the static lstConType list of ListBoxVal items, maps an ID to its ToString text, and
 * copies every entry into a ComboBox; the list must be set before any call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServiceCentre
{
    public class ContractType
    {
        public static List<ListBoxVal> lstConType;

        public static String getConType(int pConTypeId)
        {
            String sVal = "";
            foreach (ListBoxVal lstBox in lstConType)
            {
                if (lstBox.ID == pConTypeId)
                {
                    sVal = lstBox.ToString();
                    break;
                }
            }
            return sVal;
        }

        public static void fillListBox(ref ComboBox cmb)
        {
            // Clearing first means repeated calls leave one copy of each entry.
            cmb.Items.Clear();
            foreach (ListBoxVal lstBox in lstConType)
            {
                cmb.Items.Add(lstBox);
            }
        }
    }
}
