/*
 * Maps between IDs and display text for the ListBoxVal items in lstRelation in both directions,
 * and loads them into a ComboBox; the list must be assigned before any call or the loops throw.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServiceCentre
{
    public class CustomerRelation
    {
        public static List<ListBoxVal> lstRelation;

        public static String getRelation(int pRelationId)
        {
            String sVal = "";
            foreach (ListBoxVal lstBox in lstRelation)
            {
                if (lstBox.ID == pRelationId)
                {
                    sVal = lstBox.ToString();
                    break;
                }
            }
            return sVal;
        }
        /// <summary>
        /// Compares ToUpper of both sides, so "abc" finds an entry shown as "ABC"; the first match
        /// wins, and 0 comes back when none matches.
        /// </summary>
        public static int getRelationId(String pRelation)
        {
            int ID=0;
            foreach (ListBoxVal lstBox in lstRelation)
            {
                if (lstBox.ToString().ToUpper() == pRelation.ToUpper())
                {
                    ID = lstBox.ID;
                    break;
                }
            }
            return ID;
        }

        public static void fillListBox(ref ComboBox cmb)
        {
            cmb.Items.Clear();
            foreach (ListBoxVal lstBox in lstRelation)
            {
                cmb.Items.Add(lstBox);
            }
        }
    }
}
