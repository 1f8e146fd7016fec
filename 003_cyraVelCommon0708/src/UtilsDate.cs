/*
 * Handles dates as dd/MM/yyyy text in date entry controls, and defines the current and next
 * financial years, each running from 1 April to 31 March. The string "dd/mm/yyyy" serves as a
 * placeholder meaning no date. EnterDate clears it when a control gets focus, LeaveDate puts it
 * back into a blank control, and the conversion methods map it to and from DateTime.MinValue
 * (DateBad). The static constructor fills the exclusive end dates and sets the day-first pattern
 * on the shared format info used for parsing and formatting.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;

#endregion

namespace cyraVel.Common0708
{
    /// <summary>
    /// Provides static utility methods for dates.
    /// </summary>
    public static class UtilsDate
    {
        public static DateTimeFormatInfo DateFormatFI_ddmmyyyy =new DateTimeFormatInfo();
        #region constants
        /// <summary>
        /// Used as literal text for an empty date, never as a format pattern.
        /// </summary>
        public const string DateFormatUI_ddmmyyyy = "dd/mm/yyyy";
        public const string DateFormatFM_ddmmyyyy = "dd/MM/yyyy";
        public const string DateFormatXml_yyyymmdd = "yyyy-MM-dd";
        
        public static readonly DateTime DateBad = DateTime.MinValue;

        /// <summary>
        /// Field initializers run before the static constructor, so these dates already exist when
        /// it computes the next-day ends.
        /// </summary>
        public static readonly DateTime CurrFinStart = new DateTime(Constants.PYr, 4, 1);
        public static readonly DateTime CurrFinEnd = new DateTime(Constants.SYr, 3, 31);
        public static readonly DateTime CurrFinEnd_NextDay ;

        public static readonly DateTime NextFinStart = new DateTime(Constants.SYr, 4, 1);
        public static readonly DateTime NextFinEnd = new DateTime(Constants.EYr, 3, 31);
        public static readonly DateTime NextFinEnd_NextDay;


        public static readonly string CurrFinStartStr = CurrFinStart.ToString(DateFormatFM_ddmmyyyy);
        public static readonly string CurrFinEndStr = CurrFinEnd.ToString(DateFormatFM_ddmmyyyy);
        public static readonly string NextFinStartStr = NextFinStart.ToString(DateFormatFM_ddmmyyyy);
        public static readonly string NextFinEndStr = NextFinEnd.ToString(DateFormatFM_ddmmyyyy);
        /// <summary>
        /// Starts on 1 April, seven years before Constants.SYr.
        /// </summary>
        public static readonly DateTime NscMinDate = new DateTime(Constants.SYr - 7, 4, 1);
        #endregion

        static UtilsDate()
        {
            CurrFinEnd_NextDay=CurrFinEnd.AddDays(1);
            NextFinEnd_NextDay=NextFinEnd.AddDays(1);
            DateFormatFI_ddmmyyyy.ShortDatePattern=DateFormatFM_ddmmyyyy;
        }
        /// <summary>
        /// Returns <c>true</c> if the date lies between start date and end date of a financial year range.
        /// </summary>
        /// <param name="lDate">The date to check.</param>
        /// <param name="pYearMode">1 for current, otherwise next.</param>
        public static bool DateInFinYearRange(DateTime lDate, int pYearMode)
        {
            DateTime ldt_Start;
            DateTime ldt_End;
            if (pYearMode == 1)
            {
                ldt_Start = CurrFinStart;
                ldt_End = CurrFinEnd_NextDay;
            }
            else
            {
                ldt_Start = NextFinStart;
                ldt_End = NextFinEnd_NextDay;
            }

            // The end is the day after 31 March and is exclusive, so any time on 31 March is
            // inside. 31 Mar 23:59 passes; 1 Apr 00:00 does not.
            return ((lDate >= ldt_Start) && (lDate < ldt_End));
        }

        public static void ValidatingDate(object sender, CancelEventArgs e)
        {
            Control c = (Control)sender;
            // An empty control keeps the focus, while the placeholder is accepted as it is.
            if( c.Text.Equals(string.Empty))
            {
                e.Cancel=true;
                return;
            }
            if (!c. Text.Equals(DateFormatUI_ddmmyyyy))
            {
                try
                {
                    // A parsable entry is rewritten in dd/MM/yyyy form. An unparsable one shows an
                    // error and keeps the focus.
                    DateTime ldt = DateTime.Parse(c.Text, DateFormatFI_ddmmyyyy);
                    c.Text = ldt.ToString(DateFormatFM_ddmmyyyy, DateFormatFI_ddmmyyyy);
                }
                catch (FormatException)
                {
                    MessageBox.Show(Messages.Gen_InvalidDate, Messages.Gui_HdgValidationError,
MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                }
            }
        }

        public static string DateToString(DateTime pDate)
        {
            return DateToString(pDate, DateFormatFM_ddmmyyyy);
        }

        public static string DateToXml(DateTime pDate)
        {
            return DateToXml(pDate, false);
        }
        public static string DateToXml(DateTime pDate, bool pBlank)
        {
            string str= DateToString(pDate, DateFormatXml_yyyymmdd);
            // With pBlank true, DateBad, which DateToString renders as the placeholder, becomes an
            // empty string instead.
            str = pBlank && (str == DateFormatUI_ddmmyyyy) ? "" : str;
            return str;
        }
        public static string DateToString(DateTime pDate, string pFormat)
        {
            
            string dateStr = DateFormatUI_ddmmyyyy;
            // DateTime.MinValue is rendered as the placeholder rather than as a date.
            if (!DateBad.Equals(pDate))
            {
                dateStr = pDate.ToString(pFormat, DateFormatFI_ddmmyyyy);
            }
            return dateStr;
        }

        public static DateTime StringToDate(string pDateStr)
        {
            DateTime date = DateBad;

            if ((!DateFormatUI_ddmmyyyy.Equals(pDateStr)) &&
                (!string.Empty.Equals(pDateStr)))
            {
                try
                {
                    // Placeholder, empty or unparsable text all give DateBad, because parse errors
                    // are swallowed.
                    date = DateTime.Parse(pDateStr, DateFormatFI_ddmmyyyy);
                }
                catch { }
            }
            return date;
        }
        /// <summary>
        /// Returns empty string if default value
        /// </summary>
        public static string ValidStringDate(string pDateStr)
        {
            return pDateStr == DateFormatUI_ddmmyyyy ? "" : pDateStr;
            
        }

        public static bool HasDate(DateTime pDate)
        {
            return ((!DateBad.Equals(pDate)) && (!DateFormatUI_ddmmyyyy.Equals(pDate)));
        }

        public static void EnterDate(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            if (c.Text.Equals(DateFormatUI_ddmmyyyy))
            {
                c.Text = string.Empty;
            }
        }

        public static void LeaveDate(object sender, EventArgs e)
        {
            Control c = (Control)sender;
            if (c.Text.Trim().Equals(string.Empty))
            {
                c.Text = DateFormatUI_ddmmyyyy;
            }
        }


    }
}
