/*
 * Turns loosely typed values from data rows, text boxes and list items into numbers, booleans,
 * dates and money, returning 0, false, "" or 1900-01-01 when a value is null, DBNull, blank or
 * unreadable. The SQL text helpers are built on those conversions, so a blank date still yields a
 * valid date literal. The list helpers read the selected item of, or search the items in, a
 * ComboBox, ToolStripComboBox or ListBox. The client-configuration helpers look a name up in a
 * ConfigName/ConfigValue table and fall back to the caller's default. No state is kept beyond two
 * read-only values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace ServiceCentre
{
    /// <summary>
    /// Common functions: null-safe conversions, the text that values take inside SQL strings,
    /// money formatting and the helpers for list boxes, dictionaries and the client configuration.
    /// Dates go into SQL as 'yyyy-MM-dd' (with ' HH:mm:ss' where a time is kept).
    /// </summary>
    public static class CF
    {
        /// <summary>
        /// Invariant culture, so "1.5" parses and formats the same whatever the machine's regional
        /// settings.
        /// </summary>
        private static readonly CultureInfo inv = CultureInfo.InvariantCulture;
        /// <summary>
        /// Fallback that dateTimeOf returns for blank or unreadable input; sqlDateOf turns it into
        /// "1900-01-01".
        /// </summary>
        private static readonly DateTime noDate = new DateTime(1900, 1, 1);

        #region Conversions
        /// <summary>
        /// Null and DBNull become ""; other values are formatted with the invariant culture, so 1.5
        /// gives "1.5" and never "1,5".
        /// </summary>
        public static string stringOf(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            return Convert.ToString(value, inv);
        }

        /// <summary>
        /// A whitespace-only string counts as empty, like null and DBNull; the converters below
        /// check this before anything else.
        /// </summary>
        private static bool isNull(object value)
        {
            return value == null || value == DBNull.Value || (value is string && ((string)value).Trim() == "");
        }

        /// <summary>
        /// Blank input and booleans both return defaultValue; anything else goes through intOf, so
        /// unreadable text gives 0 and not the default.
        /// </summary>
        public static int isNullValue(object value, int defaultValue)
        {
            if (isNull(value) || value is bool) return defaultValue;
            return intOf(value);
        }

        /// <summary>
        /// Strings are tried as a whole number first, then as a decimal truncated toward zero, so
        /// "12.7" gives 12 and "-3.9" gives -3; NumberStyles.Any also accepts grouping, so "1,234"
        /// gives 1234. Unreadable text gives 0.
        /// </summary>
        public static long longOf(object value)
        {
            if (isNull(value)) return 0;
            if (value is Enum) return Convert.ToInt64(value);
            if (value is bool) return (bool)value ? 1 : 0;
            if (value is string)
            {
                long l;
                if (long.TryParse((string)value, NumberStyles.Any, inv, out l)) return l;
                double d;
                if (double.TryParse((string)value, NumberStyles.Any, inv, out d)) return (long)d;
                return 0;
            }
            // Non-string values such as a decimal from a data row pass through double; a type
            // Convert cannot handle lands in the catch and gives 0.
            try { return (long)Convert.ToDouble(value, inv); }
            catch (Exception) { return 0; }
        }

        public static int intOf(object value)
        {
            return (int)longOf(value);
        }

        /// <summary>
        /// "true" and "yes" in any letter case count as true; other text is read as a number, so
        /// "1" or "2" give true while "false", "no" and "0" give false.
        /// </summary>
        public static bool boolOf(object value)
        {
            if (isNull(value)) return false;
            if (value is bool) return (bool)value;
            string s = stringOf(value).Trim().ToLower();
            if (s == "true" || s == "yes") return true;
            return longOf(value) != 0;
        }

        /// <summary>The value a bit column takes in SQL text: 1 or 0.</summary>
        public static int getBoolValue(object value)
        {
            return boolOf(value) ? 1 : 0;
        }

        /// <summary>
        /// An empty or unreadable value gives 1900-01-01, SQL Server's zero date, which a date
        /// picker also accepts.
        /// </summary>
        public static DateTime dateTimeOf(object value)
        {
            if (isNull(value)) return noDate;
            if (value is DateTime) return (DateTime)value;
            DateTime dt;
            // The invariant culture is tried first so that ISO-style text reads the same on any
            // machine; text that only the current culture understands is tried second.
            if (DateTime.TryParse(stringOf(value), inv, DateTimeStyles.None, out dt)) return dt;
            if (DateTime.TryParse(stringOf(value), out dt)) return dt;
            return noDate;
        }
        #endregion

        #region SQL text
        /// <summary>Text placed inside quotes in SQL: each quote doubled.</summary>
        public static string sqlStringOf(object value)
        {
            return stringOf(value).Replace("'", "''");
        }

        /// <summary>
        /// Date part only, with any time dropped; a blank value gives "1900-01-01" rather than an
        /// empty literal.
        /// </summary>
        public static string sqlDateOf(object value)
        {
            return dateTimeOf(value).ToString("yyyy-MM-dd", inv);
        }

        /// <summary>
        /// Date and time to the second in 24-hour form; a blank value gives midnight of 1900-01-01.
        /// </summary>
        public static string strdbSmallDateTime(object value)
        {
            return dateTimeOf(value).ToString("yyyy-MM-dd HH:mm:ss", inv);
        }

        /// <summary>
        /// Date and time to the millisecond, so that a stored Updated value read back compares
        /// equal; an empty value gives an empty string.
        /// </summary>
        public static string stringOfDateTime(object value)
        {
            // Unlike the two helpers above, a blank value gives "" here instead of the 1900 date.
            if (isNull(value)) return "";
            return dateTimeOf(value).ToString("yyyy-MM-dd HH:mm:ss.fff", inv);
        }
        #endregion

        #region Money
        /// <summary>
        /// Text is trimmed and parsed with the invariant culture, which treats a comma as a
        /// grouping separator, so "1,5" reads as 15; unreadable text or an unconvertible value
        /// gives 0.
        /// </summary>
        public static float CurrencyValue(object value)
        {
            if (isNull(value)) return 0;
            if (value is string)
            {
                float f;
                if (float.TryParse(((string)value).Trim(), NumberStyles.Any, inv, out f)) return f;
                return 0;
            }
            try { return Convert.ToSingle(value, inv); }
            catch (Exception) { return 0; }
        }

        public static string CurrencyString(object value)
        {
            // Always two decimals, so 12.5 gives "12.50" and a blank value "0.00".
            return CurrencyValue(value).ToString("0.00", inv);
        }

        /// <summary>
        /// Index 0 is empty so that round numbers such as 20 or 300 end without a trailing unit
        /// word.
        /// </summary>
        private static readonly string[] ones = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven",
            "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen",
            "Seventeen", "Eighteen", "Nineteen" };
        private static readonly string[] tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty",
            "Seventy", "Eighty", "Ninety" };

        /// <summary>
        /// Follows the Indian grouping: below 20 from ones, below 100 tens plus ones, then
        /// hundreds, thousands below 1,00,000, lakhs below 1,00,00,000, and crores, each step
        /// recursing on quotient and remainder. Trim removes the gap a zero remainder leaves.
        /// Example 150000: words(1) "One" + " Lakh " + words(50000) "Fifty Thousand" gives "One
        /// Lakh Fifty Thousand".
        /// </summary>
        private static string words(long n)
        {
            if (n < 20) return ones[n];
            if (n < 100) return (tens[n / 10] + " " + ones[n % 10]).Trim();
            if (n < 1000) return (ones[n / 100] + " Hundred " + words(n % 100)).Trim();
            if (n < 100000) return (words(n / 1000) + " Thousand " + words(n % 1000)).Trim();
            if (n < 10000000) return (words(n / 100000) + " Lakh " + words(n % 100000)).Trim();
            return (words(n / 10000000) + " Crore " + words(n % 10000000)).Trim();
        }

        /// <summary>An amount in words in the Indian system (lakh, crore), ending in "Only".</summary>
        public static string rupees(long amount)
        {
            // words(0) is empty, so zero is answered here; a negative amount is spelled from its
            // absolute value with "Minus" in front, so -105 gives "Minus One Hundred Five Only".
            if (amount == 0) return "Zero Only";
            return (amount < 0 ? "Minus " : "") + words(Math.Abs(amount)) + " Only";
        }
        #endregion

        #region List boxes
        /// <summary>
        /// Only these three control types are read; any other object counts as having no selection.
        /// </summary>
        private static object selectedOf(object list)
        {
            if (list is ComboBox) return ((ComboBox)list).SelectedItem;
            if (list is ToolStripComboBox) return ((ToolStripComboBox)list).SelectedItem;
            if (list is ListBox) return ((ListBox)list).SelectedItem;
            return null;
        }

        /// <summary>
        /// An unknown control gives an empty array, so the searches below find nothing.
        /// </summary>
        private static System.Collections.IList itemsOf(object list)
        {
            if (list is ComboBox) return ((ComboBox)list).Items;
            if (list is ToolStripComboBox) return ((ToolStripComboBox)list).Items;
            if (list is ListBox) return ((ListBox)list).Items;
            return new object[0];
        }

        /// <summary>Id of the selected ListBoxVal (or ListBoxBigId); 0 when nothing is selected.</summary>
        public static int getIdFromListBox(object list)
        {
            // A ListBoxBigId's id is cast to int here; getBigIdFromListBox returns it without that
            // cast.
            object item = selectedOf(list);
            if (item is ListBoxVal) return ((ListBoxVal)item).ID;
            if (item is ListBoxBigId) return (int)((ListBoxBigId)item).ID;
            return 0;
        }

        public static long getBigIdFromListBox(object list)
        {
            object item = selectedOf(list);
            if (item is ListBoxBigId) return ((ListBoxBigId)item).ID;
            if (item is ListBoxVal) return ((ListBoxVal)item).ID;
            return 0;
        }

        /// <summary>Code of the selected ListBoxValStr; "" when nothing is selected.</summary>
        public static string getCodeFromListBox(object list)
        {
            ListBoxValStr item = selectedOf(list) as ListBoxValStr;
            return item == null ? "" : item.Code;
        }

        /// <summary>The shown text of the item that has this id; "" when none has.</summary>
        public static string getValueFromListBox(object list, int id)
        {
            // The first item of either id type whose id matches wins, and its ToString text is
            // returned.
            foreach (object item in itemsOf(list))
            {
                if ((item is ListBoxVal && ((ListBoxVal)item).ID == id)
                    || (item is ListBoxBigId && ((ListBoxBigId)item).ID == id))
                    return item.ToString();
            }
            return "";
        }

        /// <summary>The shown text of the item that has this code; "" when none has.</summary>
        public static string getValueFromListBox(object list, string code)
        {
            foreach (object item in itemsOf(list))
            {
                // The code comparison is exact and case-sensitive, and the first match wins.
                if (item is ListBoxValStr && ((ListBoxValStr)item).Code == code)
                    return item.ToString();
            }
            return "";
        }
        #endregion

        #region Dictionaries
        /// <summary>
        /// A missing key or a null dictionary gives "" rather than null, so the result can go
        /// straight into stringOf or the converters.
        /// </summary>
        public static object getValueforKey(string key, Dictionary<string, object> dic)
        {
            object value;
            if (dic != null && dic.TryGetValue(key, out value)) return value;
            return "";
        }

        public static string getValueforKey(string key, Dictionary<string, string> dic)
        {
            string value;
            if (dic != null && dic.TryGetValue(key, out value)) return value;
            return "";
        }

        /// <summary>
        /// Linear scan that returns the key of the first entry, in enumeration order, whose value
        /// equals the text, or 0 when none does; unlike getValueforKey, dic must not be null here.
        /// </summary>
        public static int getKeyforValue(string value, Dictionary<int, string> dic)
        {
            foreach (KeyValuePair<int, string> kv in dic)
                if (kv.Value == value) return kv.Key;
            return 0;
        }

        public static string getKeyforValue(string value, Dictionary<string, string> dic)
        {
            foreach (KeyValuePair<string, string> kv in dic)
                if (kv.Value == value) return kv.Key;
            return "";
        }
        #endregion

        #region Client configuration
        /// <summary>
        /// Row names are trimmed and both sides lower-cased, so a row "ShowAccounts " matches
        /// "showaccounts". The first matching row wins, and null means the name is absent, which
        /// the typed readers below turn into their defaults.
        /// </summary>
        private static string getClientConfigValue(ref DataTable dtConfig, string name)
        {
            foreach (DataRow dr in dtConfig.Rows)
            {
                if (stringOf(dr["ConfigName"]).Trim().ToLower() == name.ToLower())
                    return stringOf(dr["ConfigValue"]).Trim();
            }
            return null;
        }

        /// <summary>
        /// An absent or blank entry reads as false; otherwise boolOf applies, so "yes" or "1"
        /// switch it on.
        /// </summary>
        public static bool getClientConfigValueBool(ref DataTable dtConfig, string name)
        {
            return boolOf(getClientConfigValue(ref dtConfig, name));
        }

        public static int getClientConfigValueInt(ref DataTable dtConfig, string name, int defaultValue)
        {
            // An absent or blank entry gives defaultValue; text that is present but not a number
            // gives 0.
            string value = getClientConfigValue(ref dtConfig, name);
            return isNull(value) ? defaultValue : intOf(value);
        }

        public static string getClientConfigValueString(ref DataTable dtConfig, string name, string defaultValue)
        {
            // Only an absent name takes defaultValue; a row whose value is blank returns "".
            return getClientConfigValue(ref dtConfig, name) ?? defaultValue;
        }
        #endregion

        #region Dates and keys
        /// <summary>Month name: the full name ("January") when pFullName, else the short one ("Jan").</summary>
        public static string getMonthName(int month, bool pFullName)
        {
            // Names come from the invariant culture, so they are English whatever the machine's
            // language.
            DateTimeFormatInfo f = inv.DateTimeFormat;
            return pFullName ? f.GetMonthName(month) : f.GetAbbreviatedMonthName(month);
        }

        public static string getMonthName(DateTime date, bool pFullName)
        {
            return getMonthName(date.Month, pFullName);
        }

        /// <summary>
        /// Enter moves the focus from the field that has it to the next field of allFields (a
        /// comma list of control names in the panel), passing over the readOnlyFields.
        /// </summary>
        public static void panelFieldsNavigator(Control panel, string allFields, string readOnlyFields)
        {
            // Names are split on commas without trimming, so neither list may have spaces after
            // its commas.
            List<string> fields = new List<string>(allFields.Split(','));
            List<string> readOnly = new List<string>(readOnlyFields.Split(','));
            // The current field is the first listed one whose control, found through nested
            // containers, holds the focus; when none does, the index is -1 and the search starts
            // at the first field.
            int current = fields.FindIndex(f => panel.Controls.Find(f, true).Length > 0
                && panel.Controls.Find(f, true)[0].ContainsFocus);
            // Absent, read-only, disabled or hidden fields are passed over; when no later field
            // qualifies, the focus stays where it is.
            for (int i = current + 1; i < fields.Count; i++)
            {
                Control[] next = panel.Controls.Find(fields[i], true);
                if (next.Length > 0 && !readOnly.Contains(fields[i]) && next[0].Enabled && next[0].Visible)
                {
                    next[0].Focus();
                    return;
                }
            }
        }

        /// <summary>Escape closes the form.</summary>
        public static void checkKeys(Form form, Keys key)
        {
            // Any other key is ignored.
            if (key == Keys.Escape) form.Close();
        }
        #endregion
    }
}
