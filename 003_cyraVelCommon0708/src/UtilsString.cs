/*
 * String checks and conversions for text boxes and SQL patterns: content and number tests,
 * DOS-to-SQL wildcard mapping, and newline normalisation.
 */
#region

using System.ComponentModel;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

#endregion

namespace cyraVel.Common0708
{
    /// <summary>
    /// Provides static utility methods for strings.
    /// </summary>
    public static class UtilsString
    {
        public const string NewLineStr = "\r\n";
        #region Fields
        private const string StrZero = "0";
        #endregion

        public static string ReplaceDosWithSqlWildCardChars(string pString)
        {
            StringBuilder sb = new StringBuilder(pString);
            // "a*b?" becomes "a%b_".
            sb.Replace('*', '%');
            sb.Replace('?', '_');
            return sb.ToString();
        }

        public static string CorrectNewLineChars(string pString)
        {
            // Only a \n not preceded by \r is replaced, so "a\nb\r\nc" becomes "a\r\nb\r\nc"
            // without doubling the existing pair.
            return Regex.Replace(pString, @"(?<!\r)\n", NewLineStr);
        }

        public static bool HasContent(string pString)
        {
            // Null, empty and whitespace-only strings all count as having no content.
            return ((pString != null) && (!string.Empty.Equals(pString.Trim())));
        }

        public static bool HasDate(string pString)
        {
            bool lBool = false;
            if ((HasContent(pString)) && (!pString.Equals(UtilsDate.DateFormatUI_ddmmyyyy)))
            {
                lBool = true;
            }
            return lBool;
        }
        public static bool IsDouble(string pText)
        {
            bool lIsDouble = false;

            if (HasContent(pText))
            {
                try
                {
                    // Parsed with the current culture; any exception counts as not a number.
                    System.Convert.ToDouble(pText);
                    lIsDouble = true;
                }
                catch
                {
                }
            }

            return lIsDouble;
        }

        public static void ValidatingDoubleTextBox(TextBox sender, CancelEventArgs e)
        {
            string lText = sender.Text.Trim();
            // Blank text becomes "0", and non-numeric text keeps the focus. In every case the box
            // ends up holding the trimmed text, so "  12.5 " becomes "12.5".
            if (!IsDouble(lText))
            {
                if (HasContent(lText))
                {
                    e.Cancel = true;
                }
                else
                {
                    lText = StrZero;
                }
            }
            sender.Text = lText;
        }

    }
}
