/*
 * Resolves IDs to text and text to IDs against the static lstPriority list, and copies its entries
 * into a ComboBox; the list must hold data before use.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServiceCentre
{
    public class Priority
    {
        public static List<ListBoxVal> lstPriority;

        public static String getPriority(int pPriorityId)
        {
            String sVal = "";
            foreach (ListBoxVal lstBox in lstPriority)
            {
                if (lstBox.ID == pPriorityId)
                {
                    sVal = lstBox.ToString();
                    break;
                }
            }
            return sVal;
        }

        /// <summary>
        /// Case is ignored because both sides go through ToUpper; a name with no matching entry
        /// yields 0.
        /// </summary>
        public static int getPriorityId(String pPriority)
        {
            int ID=0;
            foreach (ListBoxVal lstBox in lstPriority)
            {
                if (lstBox.ToString().ToUpper() == pPriority.ToUpper())
                {
                    ID = lstBox.ID;
                    break;
                }
            }
            return ID;
        }

        public static void fillListBox(ref ComboBox cmb)
        {
            // Clearing first keeps the box in step with the list.
            cmb.Items.Clear();
            foreach (ListBoxVal lstBox in lstPriority)
            {
                cmb.Items.Add(lstBox);
            }
        }
    }
}
