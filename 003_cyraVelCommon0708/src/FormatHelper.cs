/*
 * Gathers static helpers for the WinForms forms: character whitelists for input checks,
 * char-to-byte conversion, Indian-style digit grouping, content tests for values and controls,
 * rounding, and building or reading SQL literal text. Num2Pic is the main display path. It turns
 * any value into a double through hasPrintContent, groups it with inIndianKrncy, and then reparses
 * the grouped text to pick a zero or negative style. The file also holds RestoreOptions, a
 * serializable set of restore switches whose properties are marked with CheckBoxAttribute.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Globalization;
using System.Text;

namespace cyraVel.Common0708 {
    /// <summary>
    /// All three restore flags start as true. Each public field and its property share the same
    /// storage, so setting either one changes both. mFilename has no property and so carries no
    /// CheckBoxAttribute.
    /// </summary>
    [Serializable]
    public  class RestoreOptions 
    {
        public String  mFilename = String.Empty;
        public Boolean mRestoreTax  = true ;
        public Boolean mRestoreBilling = true ;
        public Boolean mRestoreReports = true ;
        [abstraction.tattva.winforms.CheckBoxAttribute()]
        public Boolean RestoreTax
        {
            get { return this.mRestoreTax; }
            set { this.mRestoreTax = value; }
        }
        [abstraction.tattva.winforms.CheckBoxAttribute()]
        public Boolean RestoreBilling
        {
            get { return this.mRestoreBilling; }
            set { this.mRestoreBilling = value; }
        }
        [abstraction.tattva.winforms.CheckBoxAttribute()]
        public Boolean RestoreReports
        {
            get { return this.mRestoreReports; }
            set { this.mRestoreReports = value; }
        }
  }

    
    
    
    
    
    public class FormatHelper
    {

        /// <summary>
        /// These are whitelists for isValidString. The numeric list admits '-' and '.' at any
        /// position, so it checks single characters only, not the shape of a number.
        /// </summary>
        public static String alphaNumeric = "0123456789abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        public static String alphaUpper = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        public static String alphaLower = "abcdefghijklmnopqrstuvwxyz";
        public static String alpha = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
        public static String numeric = "0123456789-.";
        public static String phone = "0123456789 -()";

        /// <summary>
        /// Matches zero to seven ASCII letters or digits, so an empty string also matches.
        /// </summary>
        public static Regex  rgxCustCd = new Regex("^[a-zA-Z0-9]{0,7}$");

        /************************************************************************/
        /* Converts string into Byte Array  						            */

        /************************************************************************/
        public static byte[] String2Byte(string src)
        {
            // Writes one byte per char. Convert.ToByte throws OverflowException for any char above
            // 255, and a null src throws before the loop.
            byte[] dest = new byte[src.Length];

            char[] str = src.ToCharArray();
            for (int i = 0; i < src.Length; i++)
            {
                dest[i] = System.Convert.ToByte(str[i]);
            }

            return dest;
        }

        /************************************************************************/
        /* Converts Byte array into string      		                        */

        /************************************************************************/
        public static string Byte2String(byte[] src)
        {
            // The inverse of String2Byte: each byte becomes the char with the same code, so
            // strings made only of chars 0–255 survive a round trip.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(src.Length);
            foreach (byte b in src)
                sb.Append(System.Convert.ToChar(b));
            return sb.ToString();
        }

        public static string[] ArrayOfLines(string str)
        {
            // Removing CR first means both CRLF and LF line endings split on LF. Text that ends
            // with a newline gives a final empty element.
            str = str.Replace("\r", "");
            return str.Split("\n".ToCharArray());
        }
        
        /// <summary>
        /// A quoted ',' in a custom format is a literal comma, and any iComa other than 0 or 1 uses
        /// the 2-2-3 pattern. For 1234567: iComa 0 gives "1234567", iComa 1 gives "1234,567", and
        /// iComa 2 gives "12,34,567". Digits beyond the pattern go to the leftmost group, so
        /// 1234567890 gives "123,45,67,890". Literal commas before the first digit are stripped by
        /// the trim and the loop.
        /// </summary>
        public static string inIndianKrncy(double dVal, int iComa) {
            string sResult = string.Empty;
            string strFormat = "";
            switch (iComa)
            {
                case 0: strFormat = "0"; break;
                case 1: strFormat = "########','##0"; break;
                case 2:
                default: strFormat = "##','##','##','##0"; break;
            }
            
      	    
            // For negatives the stray commas sit after the sign, which TrimStart cannot reach. For
            // -1234 the formatted text "-,,1,234" becomes "-,1,234" on one pass of the loop and
            // "-1,234" on the next.
            sResult = dVal.ToString(strFormat).TrimStart(",".ToCharArray());
            while (sResult.IndexOf("-,") != -1) sResult = sResult.Replace("-,", "-");
            return sResult;
        }
        /// <summary>
        /// Uses the same groupings as the two-argument overload, but every pattern carries exactly
        /// two decimals. For example, 1234567.456 with iComa 2 gives "12,34,567.46". The decimal
        /// point follows the current culture.
        /// </summary>
        public static string inIndianKrncy(double dVal, int iComa, int decimals)
        {
            string sResult = string.Empty;
            string strFormat = "";
            switch (iComa)
            {
                case 0: strFormat = "0.00"; break;
                case 1: strFormat = "########','##0.00"; break;
                case 2:
                default: strFormat = "##','##','##','##0.00"; break;
            }
            

            sResult = dVal.ToString(strFormat).TrimStart(",".ToCharArray());
            while (sResult.IndexOf("-,") != -1) sResult = sResult.Replace("-,", "-");
            return sResult;
        }

        /// <summary>
        /// Returns true for empty text and stops at the first char not found in validStr. A null
        /// text or validStr throws.
        /// </summary>
        public static Boolean isValidString(string text, string validStr)
        {
            Boolean iResult = true;
            char [] chrStr = text.ToCharArray();
            for (int i = 0; i < text.Length && iResult != false; i++)
            {
                if (validStr.IndexOf(chrStr[i]) == -1 ) iResult = false;
            }
            return iResult;
        }

        /// <summary>
        /// Null, empty and whitespace-only strings all count as having no content.
        /// </summary>
        public static Boolean hasContent(string str)
        {
            if (str == null || str.Trim().Equals("")) return false;
            else return true;
        }

        /// <summary>
        /// DBNull is empty, strings go to the string overload, and double, int or float values
        /// count only when non-zero. Every other type, including decimal and long, counts as
        /// content. A null value throws at GetType.
        /// </summary>
        public static Boolean hasContent(Object value)
        {
            if (value.GetType().Equals(typeof(DBNull))) return false;
            else if (value.GetType().Equals(typeof(string))) return hasContent(value.ToString());
            else if (value.GetType().Equals(typeof(Double)) || value.GetType().Equals(typeof(int))|| value.GetType().Equals(typeof(float)))
            {
                double dVal = Double.Parse(value.ToString());
                return dVal != 0;
            }
            else return true;
        }

        /// <summary>
        /// Uses exact type matches, so subclasses of TextBox or ComboBox, and every other control,
        /// report no content. A DropDownList combo is judged by SelectedValue, while an editable
        /// combo is judged by its typed Text.
        /// </summary>
        public static Boolean hasContent(Control ctl) 
        {
            Boolean bContent = false;
            Type t = ctl.GetType();
            if (t.Equals(typeof(System.Windows.Forms.TextBox)))
            {
                bContent = !((System.Windows.Forms.TextBox)ctl).Text.Trim().Equals("");
            }
            else if (t.Equals(typeof(System.Windows.Forms.ComboBox)))
            {
                switch(((System.Windows.Forms.ComboBox)ctl).DropDownStyle)
                {
                    case ComboBoxStyle.DropDownList:
                        bContent = ((System.Windows.Forms.ComboBox)ctl).SelectedValue != null
                            && hasContent(((System.Windows.Forms.ComboBox)ctl).SelectedValue.ToString());
                        break;
                    case ComboBoxStyle.DropDown:
                    case ComboBoxStyle.Simple:
                        bContent = hasContent(((System.Windows.Forms.ComboBox)ctl).Text);
                        break;
                }
            }

            return bContent;
        }

        /// <summary>
        /// Blank text gives 0, and anything else goes to double.Parse, which throws FormatException
        /// on non-numeric text.
        /// </summary>
        public static double hasPrintContent(string val)
        {
            val = val.Trim();
            if (hasContent(val)) return double.Parse(val);
            return 0;
        }

        /// <summary>
        /// Blank text becomes "0". Otherwise the untrimmed text is parsed, and double.Parse's
        /// default style allows the surrounding whitespace.
        /// </summary>
        public static double GiveDbl(object oVal)
        {
            string sTmp = oVal.ToString().Trim().Equals(string.Empty)?"0":oVal.ToString();
            return double.Parse(sTmp);
        }
        public static String GiveDblAsStr(String sValue)
        {
            System.Globalization.NumberFormatInfo oNf = new NumberFormatInfo();
            
            // "N2" rounds to two decimals but adds group separators. The reparse and the ToString
            // call with a fresh NumberFormatInfo then drop those separators and any trailing
            // zeros. For example, "1234.567" becomes "1,234.57" and then "1234.57", while "2.5"
            // comes back as "2.5". An empty input gives "0".
            String sRes = !sValue.Equals("") ? double.Parse(sValue).ToString("N2") : "0";
            oNf.NumberGroupSeparator = "";
            sRes = (sValue.Equals("")) ? "0" : double.Parse(sRes).ToString(oNf);
            return sRes;
        }
        public static String GiveIntAsStr(String sValue)
        {
            System.Globalization.NumberFormatInfo oNf = new NumberFormatInfo();

            // The same two steps as GiveDblAsStr but with "N0", which rounds to a whole number.
            // For example, "1234.6" becomes "1,235" and then "1235".
            String sRes = !sValue.Equals("") ? double.Parse(sValue).ToString("N0") : "0";
            oNf.NumberGroupSeparator = "";
            sRes = (sValue.Equals("")) ? "0" : double.Parse(sRes).ToString(oNf);
            return sRes;
        }

        /// <summary>
        /// Rounds half away from zero to iScale decimals, with negatives handled through the
        /// positive value. Floor keeps one extra digit, and only that digit decides the rounding;
        /// later digits are cut off. For example, 1.25 at scale 1 gives dd=100 and 125, so the
        /// digit is 5. That gives 120+10=130, and 130/100 is 1.3, so -1.25 becomes -1.3.
        /// </summary>
        public static double Rounding(double dValue, int iScale)
        {
            if (dValue < 0) return -Rounding(-dValue, iScale);
            double dd = Math.Pow(10,iScale+1);
            dValue = Math.Floor(dValue * dd);
            int iDigit = (int)(((long) dValue ) % 10) ;
            dValue = (dValue - iDigit)
                   + (iDigit < 5 ? 0 : 10);
            dValue = dValue / dd;
            return dValue; 
        }

        /// <summary>
        /// These overloads fill in the defaults of eZeroStyle.Zero and eNegativeStyle.Dash for
        /// whole-number output.
        /// </summary>
        public static string Num2Pic(object oVal, int iNoOfComa)
        {
            return Num2Pic(oVal,iNoOfComa,eZeroStyle.Zero,eNegativeStyle.Dash);
        }

        public static string Num2Pic(object oVal, int iNoOfComa, eZeroStyle zs)
        {
            return Num2Pic(oVal, iNoOfComa, zs, eNegativeStyle.Dash);
        }

        public static string Num2Pic(object oVal, int iNoOfComa, eNegativeStyle ns)
        {
            return Num2Pic(oVal, iNoOfComa, eZeroStyle.Zero, ns);
        }

        public static string Num2Pic(object oVal, int iNoOfComa, eZeroStyle zs, eNegativeStyle ns)
        {
            // The zero and sign tests use the reparsed grouped text, so they see the rounded
            // value. With iComa 0, 0.4 formats as "0" and takes the zero style, so Dash gives
            // "--". For "-1234" with iComa 2, the text "-1,234" parses to -1234, and Bracket then
            // drops the leading '-' to give "(1,234)". eZeroStyle.Zero leaves "0" untouched.
            string sResult = inIndianKrncy(hasPrintContent(oVal.ToString()), iNoOfComa);
            
            double d = Convert.ToDouble(sResult);
            if (d == 0)
            {
                switch (zs)
                {
                    case eZeroStyle.Dash: sResult = "--"; break;
                    case eZeroStyle.Nil: sResult = "- NIL -"; break;
                    case eZeroStyle.Blank: sResult = ""; break;
                }
            }
            else if (d < 0)
            {
                switch (ns)
                {
                    case eNegativeStyle.Dash: break;
                    case eNegativeStyle.Bracket: sResult = "(" + sResult.Substring(1) + ")"; break;
                }
            }
            return sResult;
        }


        /// <summary>
        /// Overloads that take iDecimal fill in the same defaults but send the value to the
        /// two-decimal formatting path.
        /// </summary>
        public static string Num2Pic(object oVal, int iNoOfComa, int iDecimal)
        {
            return Num2Pic(oVal, iNoOfComa, iDecimal, eZeroStyle.Zero, eNegativeStyle.Dash);
        }

        public static string Num2Pic(object oVal, int iNoOfComa, int iDecimal, eZeroStyle zs)
        {
            return Num2Pic(oVal, iNoOfComa, iDecimal, zs, eNegativeStyle.Dash);
        }

        public static string Num2Pic(object oVal, int iNoOfComa, int iDecimal, eNegativeStyle ns)
        {
            return Num2Pic(oVal, iNoOfComa, iDecimal, eZeroStyle.Zero, ns);
        }

        public static string Num2Pic(object oVal, int iNoOfComa, int iDecimal, eZeroStyle zs, eNegativeStyle ns)
        {
            // The same flow as the whole-number Num2Pic, but with two decimals. Here 0.004 formats
            // as "0.00" and so gets the zero style, while -5.5 with Bracket becomes "(5.50)".
            string sResult = inIndianKrncy(hasPrintContent(oVal.ToString()), iNoOfComa, iDecimal);

            double d = Convert.ToDouble(sResult);
            if (d == 0)
            {
                switch (zs)
                {
                    case eZeroStyle.Dash: sResult = "--"; break;
                    case eZeroStyle.Nil: sResult = "- NIL -"; break;
                    case eZeroStyle.Blank: sResult = ""; break;
                }
            }
            else if (d < 0)
            {
                switch (ns)
                {
                    case eNegativeStyle.Dash: break;
                    case eNegativeStyle.Bracket: sResult = "(" + sResult.Substring(1) + ")"; break;
                }
            }
            return sResult;
        }
        public static string convertForSql(string str)
        {
            // Backslashes are doubled before quotes are escaped, so the backslash added for a
            // quote is not doubled again. For example, O'Neil becomes O\'Neil.
            str = str.Replace("\\", "\\\\");
            str = str.Replace("'", "\\'");
            return str;
        }

        /// <summary>
        /// A DateTime becomes a quoted yyyy-MM-dd date without the time, DBNull becomes an unquoted
        /// null, and an int is left bare. Every other type, including double and long, is quoted
        /// and escaped from ToString. A null obj throws at GetType.
        /// </summary>
        public static string convertForQuerySql(object obj)
        {
            string value = "";
            if (obj.GetType().Equals(typeof(DateTime)))
            {
                value = "'" + FormatHelper.convertForSql(((DateTime)obj).ToString("yyyy-MM-dd")) + "'";
            }
            else if (obj.GetType().Equals(typeof(DBNull)))
            {
                value = "null";
            }
            else if (obj.GetType().Equals(typeof(string)))
            {
                value = "'" + FormatHelper.convertForSql(obj.ToString()) + "'";
            }
            else if (obj.GetType().Equals(typeof(int)))
            {
                value = "" + ((int)obj);
            }
            else
            {
                value = "'" + FormatHelper.convertForSql(obj.ToString()) + "'";
            }

            return value;
        }

        /// <summary>
        /// Maps a .NET type to a one-letter code, and any unlisted type falls back to "s", which
        /// returns plain ToString. The "t" time code cannot be reached from this overload.
        /// </summary>
        public static string convertFromQuerySql(object value, Type dataType)
        {
            string datatype = "s";
            if (dataType.Equals(typeof(DateTime)))
            {
                datatype = "d";
            }
            else if (dataType.Equals(typeof(double)))
            {
                datatype = "n";
            }
            else if (dataType.Equals(typeof(Int64)))
            {
                datatype = "l";
            }
            else if (dataType.Equals(typeof(int)))
            {
                datatype = "i";
            }
            return convertFromQuerySql(value, datatype);
        }

        /// <summary>
        /// DBNull gives "" for every code except the default one. In the default case
        /// DBNull.ToString also returns an empty string.
        /// </summary>
        public static string convertFromQuerySql(object value, string datatype)
        {
            string s = "";
            switch (datatype)
            {
                case "d":
                    {
                        if (value.GetType().Equals(typeof(DBNull))) break;

                        if (value.GetType().Equals(typeof(DateTime)))
                        {
                            DateTime dt = (DateTime)value;
                            s = dt.ToString("dd/MM/yyyy");
                        }
                        else
                        {
                            // Non-DateTime values are parsed with a fresh DateTimeFormatInfo whose
                            // short date pattern is set to day/month/year, and the result is
                            // reprinted as dd/MM/yyyy.
                            DateTimeFormatInfo dtfi = new DateTimeFormatInfo();
                            dtfi.ShortDatePattern = "dd/MM/yyyy";
                            DateTime dt = DateTime.Parse(value.ToString(), dtfi);
                            s = dt.ToString("dd/MM/yyyy");
                        }
                        break;
                    }
                // Works like "d", but with hours and minutes on a 24-hour clock.
                case "t":
                    {
                        if (value.GetType().Equals(typeof(DBNull))) break;

                        if (value.GetType().Equals(typeof(DateTime)))
                        {
                            s = ((DateTime)value).ToString("HH:mm");
                        }
                        else
                        {
                            DateTimeFormatInfo dtfi = new DateTimeFormatInfo();
                            dtfi.ShortTimePattern = "HH:mm";
                            DateTime dt = DateTime.Parse(value.ToString(), dtfi);
                            s = dt.ToString("HH:mm");
                        }
                        break;
                    }
                case "i":
                case "l":
                    {
                        if (value.GetType().Equals(typeof(DBNull))) break;
                        NumberFormatInfo oNf = new NumberFormatInfo();
                        // Rounds to a whole number and removes grouping, as GiveIntAsStr does. The
                        // blank check matches only the string "", so whitespace-only text still
                        // reaches double.Parse.
                        s = !value.Equals("") ? double.Parse(value.ToString()).ToString("N0") : "";
                        oNf.NumberGroupSeparator = "";
                        s = !value.Equals("") ? double.Parse(s).ToString(oNf) : "";
                        break;
                    }
                case "n":
                    {
                        if (value.GetType().Equals(typeof(DBNull))) break;
                        NumberFormatInfo oNf = new NumberFormatInfo();
                        // Rounds to two decimals, then reprints without grouping or trailing
                        // zeros, so 12.5 gives "12.5" and 3.456 gives "3.46".
                        s = !value.Equals("") ? double.Parse(value.ToString()).ToString("N2") : "";
                        oNf.NumberGroupSeparator = "";
                        s = (value.Equals("")) ? "" : double.Parse(s).ToString(oNf);
                        break;
                    }
                default:
                    {
                        // Covers "s" and any unknown code by returning ToString unchanged.
                        s = value.ToString();
                        break;
                    }
            }

            return s;
        }

    }
}
