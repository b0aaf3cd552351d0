/*
 * Splits a column name of the form 'Name|attribute' into two trimmed parts. Without a '|', the
 * whole trimmed name is used and the attribute stays empty.
 */
using System;

namespace ServiceCentre
{
    class SQLColumn
    {
        public string ColumName = "";
        public string ColumnAttribue = "";

        public SQLColumn(string str)
        {
            string loSql = str;

            string[] laStr = loSql.Split('|');

            // Any text after a second '|' is ignored.
            if (laStr.Length > 1)
            {
                ColumName = laStr[0].ToString().Trim();
                ColumnAttribue = laStr[1].ToString().Trim();
            }
            else
            {
                if (laStr.Length > 0)
                {
                    ColumName = laStr[0].ToString().Trim();
                }
                else
                {
                    ColumName = str.Trim();
                }
            }
        }
        

    }
}
