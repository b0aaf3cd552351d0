/*
 * Gates the application on a licence key that is bound to this machine and carries an expiry date,
 * kept per user in the registry. isAuthenticated first checks any stored key through MChkLic1. If
 * that fails, InputLicense shows the machine code from GetClientSystemKey in an InputBoxDialog,
 * checks the 24-character key the user types, stores it, and isAuthenticated then checks the
 * stored key again. The machine code comes from WMI readings of the C: volume serial, the
 * processor ID and the first disk drive, plus two-character prefixes of the constructor's keys,
 * and is scrambled by Device2Server. MChk2 decodes a key into a 15-character machine part and a
 * 5-character date part, and Log writes errors as encrypted text.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Management;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace renlaTra
{
    #region clsLicense

    /// <summary>
    /// One instance serves one client and product pair: the constructor fixes the identifiers, and
    /// every check, prompt and registry access reads them afterwards.
    /// </summary>
    public class clsLicense
    {
        #region Private properties

        /// <summary>
        /// Subkey path under HKEY_CURRENT_USER used for both reading and writing keys. The value
        /// name is _clientCode, so several products can share this subkey without overwriting each
        /// other.
        /// </summary>
        private string _keyLocation = "Software\\mt\\key";

        /// <summary>
        /// Client ID + Product Short Name
        /// </summary>
        private string _clientCode = "";

        /// <summary>
        /// Client ID
        /// </summary>
        private string _clientID = "";

        /// <summary>
        /// Product-key prefix that sits right after the volume serial and the client ID in the raw
        /// system string, so it lands inside the 15 characters that GetClientSystemKey keeps.
        /// </summary>
        private string _prodKeyCode = "";

        #endregion Private properties

        #region Constructor

        /// <summary>
        /// Both key arguments need at least two characters, or Substring throws before the object
        /// exists. pProdShortName is appended whole, so different short names give separate
        /// registry values for the same client.
        /// </summary>
        public clsLicense(string pClientKey, string pClientProdKey, string pProdShortName)
        {
            _clientID = pClientKey.Substring(0, 2);
            _prodKeyCode = pClientProdKey.Substring(0, 2);
            _clientCode = _clientID + pProdShortName;
        }

        #endregion Constructor

        #region Private methods

        #region >> GetSpecificHardDrive
        /// <summary>
        /// Returns an 8-character code taken from the first disk drive WMI reports: its Model
        /// followed by its MediaType, with punctuation and spaces stripped, then padded or cut to
        /// 8.
        /// </summary>
        private string GetSpecificHardDrive()
        {

            ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from Win32_DiskDrive");
            ArrayList hdCollection = new ArrayList();
            string uniqueKey = string.Empty;

            foreach (ManagementObject share in searcher.Get())
            {
                HardDrive hd = new HardDrive();

                // A drive whose Model or MediaType is null makes ToString throw. The empty catch
                // then skips only that drive, so the remaining drives can still supply the first
                // entry.
                try
                {
                    hd.Model = share.GetPropertyValue("Model").ToString();
                    hd.Type = share.GetPropertyValue("MediaType").ToString();

                    hdCollection.Add(hd);

                    uniqueKey = uniqueKey + hd.Model.ToString() + hd.Type.ToString() + "|";
                }
                catch { }
            }

            char[] arraySplitOn = { '|' };

            // Splitting on '|' with RemoveEmptyEntries leaves one entry per drive that was read.
            // Only entry [0] is used, so at least one drive must have been read; otherwise the
            // indexing throws out of this method.
            string[] hdTypes = uniqueKey.Split(arraySplitOn, StringSplitOptions.RemoveEmptyEntries);

            uniqueKey = ReplaceStandardChar(hdTypes[0].ToString());

            if (uniqueKey.Length > 0)
            {
                // Appending zeros before cutting makes the result exactly 8 characters. For
                // example, Model "XY 12-3" with MediaType "Fixed hard disk media" cleans to
                // "XY123Fixedharddiskmedia" and becomes "XY123Fix"; a cleaned value of "AB"
                // becomes "AB000000". Letter case is kept here and only uppercased later in
                // Device2Server.
                uniqueKey = (uniqueKey + "00000000").Substring(0, 8);
            }
            else
            {
                uniqueKey = "00000000";
            }

            return uniqueKey;
        }
        #endregion >> GetSpecificHardDrive

        #region >> GetVolumeLable
        /// <summary>
        /// Reads the VolumeSerialNumber of logical disk C: and strips punctuation. Unlike the
        /// processor and drive parts, this value is neither padded nor truncated, so its length
        /// decides how much of the later parts reaches the 15-character system string.
        /// </summary>
        private string GetVolumeLable()
        {
            string _disk = "C";
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + _disk + ":\"");
            disk.Get();

            string serialNo = ReplaceStandardChar(disk["VolumeSerialNumber"].ToString());
            return serialNo;
        }

        #endregion

        #region GetProcessorID
        private string GetProcessorID()
        {
            string processorID = "";
            // Any WMI failure, including an empty result that makes chipTypes[0] throw, is turned
            // into an empty string, which the padding step below replaces with "00000000".
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select ProcessorID from Win32_Processor");
                foreach (ManagementObject share in searcher.Get())
                {
                    // With several processors every ID is appended, but only the first non-empty
                    // one survives the split below.
                    processorID = processorID + share["ProcessorID"].ToString() + "|";
                }

                char[] arraySplitOn = { '|' };

                string[] chipTypes = processorID.Split(arraySplitOn, StringSplitOptions.RemoveEmptyEntries);

                processorID = ReplaceStandardChar(chipTypes[0].ToString());
            }
            catch (Exception)
            {
                processorID = string.Empty;
            }

            // Forces exactly 8 characters, so the processor part has a fixed width in
            // GetClientSystemKey whatever WMI returned.
            if (processorID.Length > 0)
            {
                processorID = (processorID + "00000000").Substring(0, 8);
            }
            else
            {
                processorID = "00000000";
            }
            return processorID;
        }

        #endregion

        #region >> ReplaceStandardChar
        /// <summary>
        /// Removes spaces and a fixed set of punctuation characters. Letters, digits and every
        /// other character pass through unchanged, and case is not altered.
        /// </summary>
        private string ReplaceStandardChar(string stringToClean)
        {
            string textAfterClean = stringToClean;
            textAfterClean = textAfterClean.Replace(" ", string.Empty);
            textAfterClean = textAfterClean.Replace(".", string.Empty);
            textAfterClean = textAfterClean.Replace("+", string.Empty);
            textAfterClean = textAfterClean.Replace("-", string.Empty);
            textAfterClean = textAfterClean.Replace("/", string.Empty);
            textAfterClean = textAfterClean.Replace("-", string.Empty);
            textAfterClean = textAfterClean.Replace("=", string.Empty);
            textAfterClean = textAfterClean.Replace("(", string.Empty);
            textAfterClean = textAfterClean.Replace(")", string.Empty);
            textAfterClean = textAfterClean.Replace("_", string.Empty);
            textAfterClean = textAfterClean.Replace("&", string.Empty);
            textAfterClean = textAfterClean.Replace("#", string.Empty);
            textAfterClean = textAfterClean.Replace("@", string.Empty);
            textAfterClean = textAfterClean.Replace("%", string.Empty);
            textAfterClean = textAfterClean.Replace("^", string.Empty);
            textAfterClean = textAfterClean.Replace("|", string.Empty);
            textAfterClean = textAfterClean.Replace("<", string.Empty);
            textAfterClean = textAfterClean.Replace(">", string.Empty);
            textAfterClean = textAfterClean.Replace("?", string.Empty);
            textAfterClean = textAfterClean.Replace(",", string.Empty);
            textAfterClean = textAfterClean.Replace(":", string.Empty);
            textAfterClean = textAfterClean.Replace(";", string.Empty);
            textAfterClean = textAfterClean.Replace("|", string.Empty);
            textAfterClean = textAfterClean.Replace("'", string.Empty);
            textAfterClean = textAfterClean.Replace("$", string.Empty);
            textAfterClean = textAfterClean.Replace(",", string.Empty);

            return textAfterClean;
        }
        #endregion >> ReplaceStandardChar

        /// <summary>
        /// Builds the machine code shown to the user and compared against keys. The raw readings
        /// are cut to 15 characters, scrambled by Device2Server into 16, and formatted as four
        /// groups of four separated by dashes, which gives 19 characters.
        /// </summary>
        private string GetClientSystemKey()
        {
            // The processor and drive parts are always 8 characters each and the two prefixes 2
            // each, so the string has at least 20 characters and the cut below cannot fail. With
            // an 8-character volume serial, the 15 kept characters are serial(8) + client(2) +
            // product(2) + the first 3 of the processor ID.
            string xStr = GetVolumeLable() + _clientID + _prodKeyCode + GetProcessorID() + GetSpecificHardDrive();
            xStr = xStr.Substring(0, 15);

            // Device2Server requires exactly 15 characters, each a digit or letter once
            // uppercased. A character outside 0-9 and A-Z makes IndexOf return -1 and Substring
            // throw.
            xStr = Device2Server(xStr);

            return (xStr.Substring(0, 4) + "-" + xStr.Substring(4, 4) + "-" + xStr.Substring(8, 4) + "-" + xStr.Substring(12, 4));
        }

        /// <summary>
        /// Encodes a 23-character key into 24 characters. It shifts every character along the
        /// 36-symbol alphabet by a random offset, puts the shifted symbol for that offset in front,
        /// then writes the result into 4 rows of 6 and reads it back column by column. MChk2
        /// reverses each step.
        /// </summary>
        private string Server2Device(string xStr) //17
        {
            //Server key into device key
            if (xStr.Length != 23)
            {
                throw new Exception("Wrong Server Key.");
            }
            else
            {
                //Eliminate '-' character
                xStr = xStr.ToUpper().Replace("-", string.Empty);

                //GenerateDate data string
                string xRawString = string.Empty;

                // Character codes 48-57 and 65-90 give "0123456789" followed by "A" to "Z": 36
                // symbols, where a symbol's index is its value in the shift arithmetic.
                for (int i = 48; i <= 57; i++)
                {
                    xRawString = xRawString + Convert.ToChar(i);
                }

                for (int i = 65; i <= 90; i++)
                {
                    xRawString = xRawString + Convert.ToChar(i);
                }

                //Rotate xRawString
                string xChoppedString = string.Empty;
                Random r = new Random(DateTime.Now.Millisecond);
                // The offset j falls between 1 and 34. xChoppedString is the alphabet rotated to
                // start at j, so xChoppedString[0] is the symbol that encodes the offset itself.
                int j = r.Next(1, xRawString.Length - 1);

                for (int i = 0; i < xRawString.Length; i++)
                {
                    xChoppedString = xChoppedString + xRawString.Substring(j, 1);
                    j++;

                    if (j >= xRawString.Length)
                    {
                        j = 0;
                    }
                }

                //Build up xEncris
                string xEncris = xChoppedString.Substring(0, 1);

                for (int i = 0; i < 23; i++)
                {
                    // Maps each input symbol at index n to the symbol at (n + j) mod 36. For
                    // example, with j = 11, '1' becomes 'C' and 'Y' (34) becomes 'J' (45 - 36 = 9?
                    // no: 45 wraps to 9, which is '9').
                    xEncris = xEncris + xChoppedString.Substring(xRawString.IndexOf(xStr.Substring(i, 1)), 1);
                }

                string xTrackServerKey = xEncris;
                xTrackServerKey = xEncris.Substring(0, 24);

                // 1 2 3 4 5 6
                // 1 2 3 4 5 6
                // 1 2 3 4 5 6
                // 1 2 3 4 5 6
                //
                // THEN OUTPUT BY COLUMN.
                char[,] _serverKey = {
     	 	 	 	 	 {'1','2','3','4','5','6'},
     	 	 	 	 	 {'1','2','3','4','5','6'},
     	 	 	 	 	 {'1','2','3','4','5','6'},
     	 	 	 	 	 {'1','2','3','4','5','6'}
     	 	 };

                System.Char[] NewArray3 = (System.Char[])xTrackServerKey.ToCharArray();

                int k = 1;
                // Fills the 4x6 grid row by row with the 24 characters, so character k lands at
                // row k/6, column k%6.
                for (int l = 0; l <= 3; l++)
                {
                    for (int z = 0; z <= 5; z++)
                    {
                        _serverKey[l, z] = (Char)NewArray3.GetValue(k - 1);
                        k++;
                    }
                }

                string[] _ServerKeyChar = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };

                // Reads the grid column by column. Output position 4*c + r holds input character
                // 6*r + c; this transposition is the one MChk2 undoes.
                for (int i = 0; i <= 5; i++)
                {
                    _ServerKeyChar[i] = string.Empty;

                    for (int j1 = 0; j1 <= 3; j1++)
                    {
                        _ServerKeyChar[i] = _ServerKeyChar[i] + _serverKey[j1, i];
                    }
                }

                string finalKey = _ServerKeyChar[0] + _ServerKeyChar[1] + _ServerKeyChar[2] +
                      _ServerKeyChar[3] + _ServerKeyChar[4] + _ServerKeyChar[5];

                return finalKey;
            }
        }

        /// <summary>
        /// Decodes a 24-character key, with dashes removed, back into the 23 characters
        /// Server2Device started from. Callers take characters 0-14 as the machine part and 15-19
        /// as the date part. An input shorter than 24 characters makes the grid fill throw.
        /// </summary>
        private string MChk2(string xStr)
        {
            //Server key into device key
            xStr = xStr.ToUpper().Replace("-", string.Empty);

            char[,] _serverKey = {
    	 	 	 	 	 {'1','2','3','4','5','6'},
    	 	 	 	 	 {'1','2','3','4','5','6'},
    	 	 	 	 	 {'1','2','3','4','5','6'},
    	 	 	 	 	 {'1','2','3','4','5','6'}
    	 	 };

            Char[] NewArray3 = (System.Char[])xStr.ToCharArray();

            int k = 1;
            // Fills the grid column by column, so character k goes to row k%4, column k/4. Reading
            // rows 0-3 below restores the order the encoder had before its column-wise read.
            for (int z = 0; z <= 5; z++)
            {
                for (int l = 0; l <= 3; l++)
                {
                    _serverKey[l, z] = (Char)NewArray3.GetValue(k - 1);
                    k++;
                }
            }

            string[] _ServerKeyChar = new string[] { "", "", "", "", "", "" };

            for (int i = 0; i <= 3; i++)
            {
                _ServerKeyChar[i] = "";

                for (int j1 = 0; j1 <= 5; j1++)
                {
                    _ServerKeyChar[i] = _ServerKeyChar[i] + _serverKey[i, j1];
                }
            }

            xStr = _ServerKeyChar[0] + _ServerKeyChar[1] + _ServerKeyChar[2] + _ServerKeyChar[3];

            //GenerateDate data string
            string xRawString = string.Empty;

            for (int i = 48; i <= 57; i++)
            {
                xRawString = xRawString + Convert.ToChar(i);
            }

            for (int i = 65; i <= 90; i++)
            {
                xRawString = xRawString + Convert.ToChar(i);
            }

            //Rotate xRawString
            string xChoppedString = "";
            // The first restored character is the offset symbol. Its alphabet index is the shift j
            // the encoder used, so the rotation below rebuilds the same rotated alphabet.
            int j = xRawString.IndexOf(xStr.Substring(0, 1));
            int k1;

            for (k1 = 0; k1 < 36; k1++)
            {
                xChoppedString = xChoppedString + xRawString.Substring(j, 1);
                j++;

                if (j >= xRawString.Length)
                {
                    j = 0;
                }
            }

            // Drops the offset symbol and keeps the 23 encoded characters.
            xStr = xStr.Substring(1, 23);
            //Build up xEncris
            string xEncris = string.Empty;

            for (int i = 0; i < 23; i++)
            {
                // Reverses the shift by finding the character in the rotated alphabet and taking
                // the plain alphabet symbol at that position, i.e. index (n - j) mod 36. For
                // example, with j = 5, 'C' (12) sits at rotated index 7 and decodes to '7'.
                xEncris = xEncris + xRawString.Substring(xChoppedString.IndexOf(xStr.Substring(i, 1)), 1);
            }

            return xEncris;
        }

        /// <summary>
        /// Scrambles a 15-character code into 16 characters and is deterministic: the shift is the
        /// index of the input's own first character, that character is prefixed, and the 16
        /// characters are transposed through a 4x4 grid. MChkLic1 relies on this to compare keys,
        /// because equal inputs always give equal outputs.
        /// </summary>
        private string Device2Server(string xStr)
        {
            // The length is checked before uppercasing and dash removal, so a dash inside the 15
            // characters would shorten the string and make the loop below throw.
            if (xStr.Length != 15)
            {
                throw new Exception("Wrong Server Key.");
            }
            else
            {
                //Eliminate '-' character
                xStr = xStr.ToUpper().Replace("-", string.Empty);

                //GenerateDate data string
                string xRawString = string.Empty;

                for (int i = 48; i <= 57; i++)
                {
                    xRawString = xRawString + Convert.ToChar(i);
                }

                for (int i = 65; i <= 90; i++)
                {
                    xRawString = xRawString + Convert.ToChar(i);
                }

                //Rotate xRawString
                string xChoppedString = string.Empty;
                // The shift equals the first character's index, so the prefixed xChoppedString[0]
                // is always that first character unchanged. For example, input starting "2A" has
                // shift 2 and encodes to "2" + "4" + "C"...
                int j = xRawString.IndexOf(xStr.Substring(0, 1));

                for (int i = 0; i < 36; i++)
                {
                    xChoppedString = xChoppedString + xRawString.Substring(j, 1);
                    j++;

                    if (j >= xRawString.Length)
                    {
                        j = 0;
                    }
                }

                //Build up xEncris
                string xEncris = xChoppedString.Substring(0, 1);

                // Each symbol with index n becomes the symbol at (n + shift) mod 36. With shift 2,
                // 'Y' (34) wraps to '0'.
                for (int i = 0; i < 15; i++)
                {
                    xEncris = xEncris + xChoppedString.Substring(xRawString.IndexOf(xStr.Substring(i, 1)), 1);
                }

                string xTrackServerKey = xEncris;
                xTrackServerKey = xEncris.Substring(0, 16);

                // 1 2 3 4
                // 1 2 3 4
                // 1 2 3 4
                // 1 2 3 4
                //
                // THEN OUTPUT BY COLUMN.
                char[,] _ServerKey = {
     	 	 	 	 	 {'1','2','3','4','5','6'},
     	 	 	 	 	 {'1','2','3','4','5','6'},
     	 	 	 	 	 {'1','2','3','4','5','6'},
     	 	 	 	 	 {'1','2','3','4','5','6'}
     	 	 };

                System.Char[] NewArray3 = (System.Char[])xTrackServerKey.ToCharArray();

                int k = 1;
                // Writes the 16 characters row by row into 4x4 cells of a grid that has 6 columns;
                // columns 4 and 5 are never read.
                for (int l = 0; l <= 3; l++)
                {
                    for (int z = 0; z <= 3; z++)
                    {
                        _ServerKey[l, z] = (Char)NewArray3.GetValue(k - 1);
                        k++;
                    }
                }

                string[] _ServerKeyChar = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };

                // Reads column by column, so the output is e0 e4 e8 e12 e1 e5 e9 e13 e2 e6 e10 e14
                // e3 e7 e11 e15, where e is the shifted string.
                for (int i = 0; i <= 3; i++)
                {
                    _ServerKeyChar[i] = string.Empty;

                    for (int j1 = 0; j1 <= 3; j1++)
                    {
                        _ServerKeyChar[i] = _ServerKeyChar[i] + _ServerKey[j1, i];
                    }
                }

                return _ServerKeyChar[0] + _ServerKeyChar[1] + _ServerKeyChar[2] + _ServerKeyChar[3];
            }
        }

        /// <summary>
        /// Inverse of Device2Server: it undoes the 4x4 transposition by filling columns and reading
        /// rows, takes the shift from the first character, drops that character, and unshifts the
        /// remaining 15 back into the original code. The input must have at least 16 characters
        /// once dashes are removed.
        /// </summary>
        private string Server2DeviceShort(string xStr)
        {
            //Server key into device key
            xStr = xStr.ToUpper().Replace("-", string.Empty);

            char[,] _ServerKey = {
 	 	 	 	 	 {'1','2','3','4','5','6'},
 	 	 	 	 	 {'1','2','3','4','5','6'},
 	 	 	 	 	 {'1','2','3','4','5','6'},
 	 	 	 	 	 {'1','2','3','4','5','6'}
 	 	 };

            Char[] NewArray3 = (System.Char[])xStr.ToCharArray();

            int k = 1;
            for (int z = 0; z <= 3; z++)
            {
                for (int l = 0; l <= 3; l++)
                {
                    _ServerKey[l, z] = (Char)NewArray3.GetValue(k - 1);
                    k++;
                }
            }

            string[] _ServerKeyChar = new string[] { "", "", "", "" };

            for (int i = 0; i <= 3; i++)
            {
                _ServerKeyChar[i] = "";

                for (int j1 = 0; j1 <= 3; j1++)
                {
                    _ServerKeyChar[i] = _ServerKeyChar[i] + _ServerKey[i, j1];
                }
            }

            xStr = _ServerKeyChar[0] + _ServerKeyChar[1] + _ServerKeyChar[2] + _ServerKeyChar[3];

            //GenerateDate data string
            string xRawString = string.Empty;

            for (int i = 48; i <= 57; i++)
            {
                xRawString = xRawString + Convert.ToChar(i);
            }

            for (int i = 65; i <= 90; i++)
            {
                xRawString = xRawString + Convert.ToChar(i);
            }

            //Rotate xRawString
            string xChoppedString = string.Empty;
            int j = xRawString.IndexOf(xStr.Substring(0, 1));
            int k1;

            for (k1 = 0; k1 < 36; k1++)
            {
				xChoppedString = xChoppedString + xRawString.Substring(j, 1);
                j++;

                if (j >= xRawString.Length)
                {
                    j = 0;
                }
            }

			xStr = xStr.Substring(1, 15);

            //Build up xEncris
            string xEncris = string.Empty;

            for (int i = 0; i < 15; i++)
            {
				xEncris = xEncris + xRawString.Substring(xChoppedString.IndexOf(xStr.Substring(i, 1)), 1);
            }

            return xEncris;
        }

        /// <summary>
        /// Encodes a date as a two-digit day, a month letter (month + 64, so 1 gives 'A' and 12
        /// gives 'L') and the year minus 2000. Day 7 gives "07", month 3 gives 'C', and year 2000 +
        /// n contributes n.
        /// </summary>
        private string BMBsDateToString(DateTime pDate)
        {
            int xDay = pDate.Day;

            return xDay.ToString().PadLeft(2, '0') + Convert.ToChar(pDate.Month + 64) + (pDate.Year - 2000);
        }

        /// <summary>
        /// Reverses BMBsDateToString for a 5-character string: characters 0-1 are the day,
        /// character 2 is the month letter minus 64, and characters 3-4 plus 2000 are the year. The
        /// text is built as year-month-day and parsed by Convert.ToDateTime, so the result is
        /// midnight of that day.
        /// </summary>
        private DateTime BMStringToDate(string pBmsDate)
        {
            return Convert.ToDateTime((Convert.ToInt32(pBmsDate.Substring(3, 2)) + 2000).ToString() + "-" + (Convert.ToInt32(Convert.ToChar(pBmsDate.Substring(2, 1))) - 64) + "-" + pBmsDate.Substring(0, 2));
        }

        /// <summary>
        /// Returns the value as text, or an empty string when the subkey or value is missing.
        /// OpenSubKey returns null for a missing subkey and the next call throws, so every failure
        /// is logged and reported the same way as "no key".
        /// </summary>
        private string GetKeyValue(string pKeyLocation, string pKeyName)
        {
            try
            {
                RegistryKey xKeyLocation = Registry.CurrentUser;
                xKeyLocation = xKeyLocation.OpenSubKey(pKeyLocation);
                object xValue = xKeyLocation.GetValue(pKeyName);

                return xValue.ToString();
            }
            catch (Exception ex)
            {
                Log(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// CreateSubKey opens the subkey or creates it, so the first write also creates the path.
        /// Any exception is logged and reported as false rather than thrown.
        /// </summary>
        private bool SetKeyValue(string pKeyLocation, string pKeyName, object pValue)
        {
            bool xResult = true;

            try
            {
                RegistryKey xRegKey = Registry.CurrentUser;
                RegistryKey xR = xRegKey.CreateSubKey(pKeyLocation);
                xR.SetValue(pKeyName, pValue);
            }
            catch (Exception ex)
            {
                Log(ex.Message);
                xResult = false;
            }

            return xResult;
        }

        /// <summary>
        /// Prompts once for a key and stores it only if MChkLic1 accepts it for this machine and
        /// date. Cancel or a wrong length returns false silently; a key that fails validation shows
        /// a warning. Only SecurityException is caught here, so other errors reach the caller.
        /// </summary>
        private bool InputLicense()
        {
            string keyValue = "";

            try
            {
                // The prompt includes the formatted machine code, so the user can pass it on to
                // get a key for this machine.
                keyValue = renlaTra.InputBoxDialog.InputBox("Please input your product key" + GetClientSystemKey() + "\r\nhere.", "Valid Product/License Key", "");

                // Accepts the key with or without dashes and in any case. After this step a valid
                // key has exactly 24 characters, the length MChk2 expects.
                keyValue = keyValue.Trim().ToUpper().ToString().Replace("-", "");
                if (keyValue.Length != 24)
                {
                    return false;
                }

                if (MChkLic1(keyValue))
                {
                    return SetKeyValue(_keyLocation, _clientCode, keyValue.ToString());
                }
                else
                {
                    MessageBox.Show("Incorrect product key, please contact Contoso Ltd on 555 0100.", "Valid Product/License Key", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
			catch (SecurityException ex)
            {
                Log(ex.Message);
                MessageBox.Show("Permission denied while attempting to access the registry, please contact Contoso Ltd on 555 0100.", "Valid Product/License Key", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return false;
        }

        /// <summary>
        /// Validates pKeyValue, or the stored registry value when pKeyValue is empty. The decoded
        /// machine part is scrambled with Device2Server and compared with this machine's code
        /// without dashes, and the date part must not have passed. Every exception ends in false
        /// after a message box.
        /// </summary>
        private bool MChkLic1(string pKeyValue)
        {
            try
            {
                string xValue = string.Empty;

                // An empty argument means "check what is stored", which is how isAuthenticated
                // calls it; InputLicense passes the freshly typed key instead.
                if (pKeyValue == string.Empty)
                {
                    xValue = GetKeyValue(_keyLocation, _clientCode);
                }
                else
                {
                    xValue = pKeyValue;
                }

                if (xValue == null || xValue == string.Empty)
                {
                    return false;
                }

                // Both sides pass through the deterministic Device2Server, so this equals
                // comparing the key's 15 decoded characters with the machine's 15 raw characters.
                // The date from characters 15-19 is compared at midnight against the current time,
                // so a key stops validating once its encoded day begins.
                if (Device2Server(MChk2(xValue).Substring(0, 15)) == GetClientSystemKey().Replace("-", string.Empty))
                {
                    //Check date
                    if (BMStringToDate(MChk2(xValue).Substring(15, 5)) >= System.DateTime.Now)
                    {
                        return true;
                    }
                    else
                    {
                        // Clears the stored key so later runs go straight to the prompt instead of
                        // re-checking an expired key. For a key being typed in, this also clears
                        // any older stored value.
                        SetKeyValue(_keyLocation, _clientCode, "");
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            catch (SecurityException ex)
            {
                Log(ex.Message);
                MessageBox.Show("Permission denied while attempting to access the registry, please contact Contoso Ltd on 555 0100.", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }

            return false;
        }

        #endregion Private methods

        /// <summary>
        /// Returns true when a stored key is valid. Otherwise it prompts once, and accepts the new
        /// key only if reading it back from the registry also validates, which confirms the write
        /// took effect. Any exception shows a message and returns false.
        /// </summary>
        public bool isAuthenticated()
        {
            bool retValue = false;
            try
            {
                if (MChkLic1(string.Empty))
                {
                    return true;
                }
                else
                {
                    if (!InputLicense())
                    {
                        MessageBox.Show("Please contact Contoso Ltd on 555 0100 with the 'Client Key' below:\r\n\r\nClient Key: ", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else
                    {
                        // Re-validates from the registry rather than trusting InputLicense's
                        // result, so a key that was validated but not persisted is still refused.
                        if (MChkLic1(string.Empty))
                        {
                            MessageBox.Show("Client Authentication Successful. \r\n\r\nThank you.", "Valid Product/License Key", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
            }

            return retValue;
        }

        /// <summary>
        /// Appends two lines per call to m_Error.Log in the process's current working directory: a
        /// timestamp, then the message encrypted by Encrypt, which only Decrypt can turn back into
        /// text.
        /// </summary>
        public static void Log(string errorText)
        {
            string logFile = "./m_Error.Log";
            StreamWriter log = new StreamWriter(logFile, true);
            log.WriteLine(DateTime.Now.ToShortDateString() + "." + DateTime.Now.ToLongTimeString());
            log.WriteLine(Encrypt(errorText));
            log.Close();
            log.Dispose();
        }

        /// <summary>
        /// Encrypt a string. Return a encrypted cipher Text
        /// </summary>
        /// <param name="plainText">String to be encrypted</param>
        /// <returns></returns>
        public static string Encrypt(string plainText)
        {
            return Encrypt(plainText, "YOUR_PASSPHRASE", "YOUR_SALT", "SHA1", 2, "YOUR_16_CHAR_IV_", 256);
        }

        /// <summary>
        /// Derives a 256-bit key from the passphrase and salt with PasswordDeriveBytes (the given
        /// hash, 2 iterations), encrypts the UTF-8 text with Rijndael in CBC mode, and returns
        /// Base64. The same arguments in Decrypt recover the text.
        /// </summary>
        private static string Encrypt(string plainText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
            byte[] plainTextBytes = Encoding.UTF8.GetBytes(plainText);
            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            // keySize / 8 turns 256 bits into a 32-byte key request. The init vector string must
            // encode to 16 ASCII bytes to match Rijndael's default 128-bit block.
            byte[] keyBytes = password.GetBytes(keySize / 8);
            System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged();
            symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;
            System.Security.Cryptography.ICryptoTransform encryptor = symmetricKey.CreateEncryptor(keyBytes, initVectorBytes);
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((Stream)memoryStream, encryptor, System.Security.Cryptography.CryptoStreamMode.Write);

            cryptoStream.Write(plainTextBytes, 0, plainTextBytes.Length);
            // Writes the final padded block into the memory stream. Without this call, ToArray
            // would miss the last block and the text could not be decrypted.
            cryptoStream.FlushFinalBlock();

            byte[] cipherTextBytes = memoryStream.ToArray();
            memoryStream.Close();
            cryptoStream.Close();

            string cipherText = Convert.ToBase64String(cipherTextBytes);
            return cipherText;
        }

        /// <summary>
        /// Decrypt a string. Return a DecryptedText
        /// </summary>
        /// <param name="input">String to be decrypted</param>
        /// <returns></returns>
        public static string Decrypt(string input)
        {
            return Decrypt(input, "YOUR_PASSPHRASE", "YOUR_SALT", "SHA1", 2, "YOUR_16_CHAR_IV_", 256);
        }

        /// <summary>
        /// Mirror of the private Encrypt: the same key derivation and IV, but a decryptor reading
        /// from the Base64-decoded bytes. Different parameters or text that is not Base64 make it
        /// throw.
        /// </summary>
        private static string Decrypt(string cipherText, string passPhrase, string saltValue, string hashAlgorithm, int passwordIterations, string initVector, int keySize)
        {
            byte[] initVectorBytes = Encoding.ASCII.GetBytes(initVector);
            byte[] saltValueBytes = Encoding.ASCII.GetBytes(saltValue);
            byte[] cipherTextBytes = Convert.FromBase64String(cipherText);
            PasswordDeriveBytes password = new PasswordDeriveBytes(passPhrase, saltValueBytes, hashAlgorithm, passwordIterations);
            byte[] keyBytes = password.GetBytes(keySize / 8);
            System.Security.Cryptography.RijndaelManaged symmetricKey = new System.Security.Cryptography.RijndaelManaged();
            symmetricKey.Mode = System.Security.Cryptography.CipherMode.CBC;
            System.Security.Cryptography.ICryptoTransform decryptor = symmetricKey.CreateDecryptor(keyBytes, initVectorBytes);
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(cipherTextBytes);
            System.Security.Cryptography.CryptoStream cryptoStream = new System.Security.Cryptography.CryptoStream((Stream)memoryStream, decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
            // The buffer is as long as the ciphertext, which padding makes at least as long as the
            // plaintext. decryptedByteCount then limits the decoded string to the bytes actually
            // produced.
            byte[] plainTextBytes = new byte[cipherTextBytes.Length];
            int decryptedByteCount = cryptoStream.Read(plainTextBytes, 0, plainTextBytes.Length);

            memoryStream.Close();
            cryptoStream.Close();

            string plainText = Encoding.UTF8.GetString(plainTextBytes, 0, decryptedByteCount);
            return plainText;
        }
    }
    #endregion

    /// <summary>
    /// Plain holder for one drive's WMI readings; GetSpecificHardDrive fills Model and Type for
    /// each drive it reads.
    /// </summary>
    public class HardDrive
    {
        public HardDrive()
        {
        }

        private string model;

        public string Model
        {
            get { return model; }
            set { model = value; }
        }
        private string type;
        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        private string sn;
        public string SerialNo
        {
            get { return sn; }
            set { sn = value; }
        }
    }

    /// <summary>
    /// Modal text prompt used by InputLicense. Values set on its properties before showing are
    /// copied into the controls on Load, and the typed text is exposed through InputResponse after
    /// the dialog closes.
    /// </summary>
    public class InputBoxDialog : System.Windows.Forms.Form
    {
        Label lMain;
        Button bOk;
        Button bCancel;
        TextBox tbInput;
        // Required designer variable.
        private System.ComponentModel.Container components = null;
        private string fCaption = string.Empty;
        private string fPrompt = string.Empty;
        private string fResponse = string.Empty;
        private string fValue = string.Empty;
        public InputBoxDialog()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Displays a String entry dialog box.
        /// </summary>
        public static string InputBox(string prompt, string title, string defaultValue)
        {
            // The properties must be set before ShowDialog, because InputBoxDialog_Load copies
            // them into the controls when the form first loads.
            InputBoxDialog form = new InputBoxDialog();
            form.FormPrompt = prompt;
            form.FormCaption = title;
            form.DefaultValue = defaultValue;
            // Blocks until OK or Cancel closes the form. On Cancel, or when the window is closed,
            // InputResponse keeps its initial empty string, which callers treat as no input.
            form.ShowDialog();

            string result = form.InputResponse;
            form.Close();

            return result;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lMain = new System.Windows.Forms.Label();
            this.bOk = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.tbInput = new System.Windows.Forms.TextBox();
            this.SuspendLayout();

            // 
            // lMain
            // 
            this.lMain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right));
            this.lMain.BackColor = System.Drawing.SystemColors.Control;
            this.lMain.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lMain.Location = new System.Drawing.Point(12, 9);
            this.lMain.Name = "lMain";
            this.lMain.Size = new System.Drawing.Size(302, 82);
            this.lMain.TabIndex = 3;

            // 
            // bOk
            // 
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bOk.Location = new System.Drawing.Point(326, 24);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(64, 24);
            this.bOk.TabIndex = 1;
            this.bOk.Text = "&Ok";
            this.bOk.Click += new System.EventHandler(OK);

            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.bCancel.Location = new System.Drawing.Point(326, 56);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(64, 24);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "&Cancel";
            this.bCancel.Click += new System.EventHandler(Cancel);

            // 
            // tbInput
            // 
            this.tbInput.Location = new System.Drawing.Point(8, 100);
            this.tbInput.Name = "tbInput";
            this.tbInput.Size = new System.Drawing.Size(379, 20);
            this.tbInput.TabIndex = 0;
            this.tbInput.Text = "";

            // 
            // InputBoxDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(398, 128);
            this.Controls.Add(this.tbInput);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOk);
            this.Controls.Add(this.lMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputBoxDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InputBox";
            this.Load += new System.EventHandler(InputBoxDialog_Load);
            this.ResumeLayout(false);

        }

        public string FormCaption
        {
            get
            {
                return fCaption;
            }

            set
            {
                fCaption = value;
            }
        }

        public string FormPrompt
        {
            get
            {
                return fPrompt;
            }

            set
            {
                fPrompt = value;
            }
        }

        public string InputResponse
        {
            get
            {
                return fResponse;
            }

            set
            {
                fResponse = value;
            }
        }

        public string DefaultValue
        {
            get
            {
                return fValue;
            }

            set
            {
                fValue = value;
            }
        }

        /// <summary>
        /// Runs once when the dialog first shows. It fills the controls from the stored fields and
        /// selects the default text so that typing replaces it.
        /// </summary>
        private void InputBoxDialog_Load(System.Object sender, System.EventArgs e)
        {
            tbInput.Text = fValue;
            lMain.Text = fPrompt;
            this.Text = fCaption;

            tbInput.SelectionStart = 0;
            tbInput.SelectionLength = tbInput.Text.Length;
            tbInput.Focus();
        }

        /// <summary>
        /// Stores the typed text before closing so that InputBox can still read it through
        /// InputResponse after ShowDialog returns.
        /// </summary>
        private void OK(object sender, System.EventArgs e)
        {
            InputResponse = tbInput.Text;
            Close();
        }

        /// <summary>
        /// Closes without touching InputResponse, so the caller receives an empty string.
        /// </summary>
        private void Cancel(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
