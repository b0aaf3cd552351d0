/*
 * Resolves job-type IDs to text and text back to IDs by scanning the static lstJobType list, and
 * fills a ComboBox from it; the list must hold data before any call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ServiceCentre
{
    public class JobType
    {
        public static List<ListBoxVal> lstJobType;

        /// <summary>
        /// A linear scan that stops at the first entry whose ID matches and returns its ToString
        /// text, or "" if none does.
        /// </summary>
        public static String getJobType(int pJobTypeId)
        {
            String sVal = "";
            foreach (ListBoxVal lstBox in lstJobType)
            {
                if (lstBox.ID == pJobTypeId)
                {
                    sVal = lstBox.ToString();
                    break;
                }
            }
            return sVal;
        }

        /// <summary>
        /// A null pJobType throws on ToUpper; otherwise returns 0 when no entry matches.
        /// </summary>
        public static int getJobTypeId(String pJobType)
        {
            int ID = 0;
            foreach (ListBoxVal lstBox in lstJobType)
            {
                if (lstBox.ToString().ToUpper() == pJobType.ToUpper())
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
            foreach (ListBoxVal lstBox in lstJobType)
            {
                cmb.Items.Add(lstBox);
            }
        }
    }
}
