/*
 * Reports exceptions either in a message box or in a log file next to the executable. The short
 * DisplayErrorMessages overloads fill in default captions and prefixes and pass on to the full
 * overload, which adds the message of each exception in the inner-exception chain, one per line.
 * GetAllExceptionInfo writes the type, source, message and stack trace for the whole chain, and
 * LogErrorMessages appends that text to the log. The DataGridView handlers answer a grid's
 * DataError event by putting a type default into the bad cell, or by refusing the edit when no
 * default exists.
 */
#region

using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

#endregion

namespace cyraVel.Common0708
{
    /// <summary>
    /// Provides static utility methods for reporting errors.
    /// </summary>
    public static class UtilsErrors
    {
        public static void DisplayErrorMessages(string pErrMsg)
        {
            DisplayErrorMessages(pErrMsg, Messages.Err_Caption_Gen);
        }

        public static void DisplayErrorMessages(string pErrMsg, string pCaption)
        {
            DisplayErrorMessages(pErrMsg, pCaption, null);
        }

        public static void DisplayErrorMessages(Exception pExc)
        {
            DisplayErrorMessages(Messages.Err_Prefix_Gen, Messages.Err_Caption_Gen, pExc);
        }

        /// <summary>
        /// Displays the prefix message followed by the messages of the exception chain.
        /// </summary>
        public static void DisplayErrorMessages(string pPrefixMsg, string pCaption, Exception pExc)
        {
            StringBuilder sb = new StringBuilder();
            // A null prefix is skipped, so the box can show only exception messages. With a null
            // exception, only the prefix is shown.
            if (pPrefixMsg != null)
            {
                sb.Append(pPrefixMsg);
                sb.Append('\n');
            }
            if (pExc != null)
            {
                GetMessages(sb, pExc);
            }

            MessageBox.Show(sb.ToString(), pCaption, MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        public static string GetMessages(Exception pExc)
        {
            StringBuilder sb = new StringBuilder();
            GetMessages(sb, pExc);
            return sb.ToString();
        }

        public static void GetMessages(StringBuilder pBuilder, Exception pExc)
        {
            // Recurses through InnerException, so an outer and an inner exception give two lines,
            // outer first, with no trailing newline.
            pBuilder.Append(pExc.Message);
            Exception ie = pExc.InnerException;
            if (ie != null)
            {
                pBuilder.Append('\n');
                GetMessages(pBuilder, ie);
            }
        }

        public static string GetAllExceptionInfo(Exception pExc)
        {
            StringBuilder sb = new StringBuilder();
            GetAllExceptionInfo(sb, pExc, true);
            return sb.ToString();
        }
        public static void GetAllExceptionInfo(StringBuilder pBuilder, Exception pExc, bool pHeader)
        {
            // Only the outermost exception gets the ===== line with the current date. Inner ones
            // follow directly, without a header.
            if (pHeader)
            {
                pBuilder.Append("==========");
                pBuilder.Append(DateTime.Now.ToLongDateString());
                pBuilder.Append('\n');
            }


            pBuilder.Append(pExc.GetType().FullName);
            pBuilder.Append('-');
            pBuilder.Append(pExc.Source);
            pBuilder.Append('\n');

            pBuilder.Append(pExc.Message);
            pBuilder.Append('\n');
            pBuilder.Append(pExc.StackTrace);
            pBuilder.Append('\n');


            Exception ie = pExc.InnerException;
            if (ie != null)
            {
                GetAllExceptionInfo(pBuilder, ie, false);
            }

        }

        public static void LogErrorMessages(Exception pExc)
        {

            // FileMode.Append creates the file if needed and writes at its end. For app.exe,
            // entries go to app.exe.log and build up across runs.
            StreamWriter sw = new StreamWriter(new FileStream(Application.ExecutablePath + ".log", FileMode.Append));
            StringBuilder sb = new StringBuilder();
            UtilsErrors.GetAllExceptionInfo(sb, pExc, true);
            sw.Write(sb.ToString());
            sw.Close();
        }

        public static void DgvDataErrorEvent(DataGridView dgv,
            DataGridViewDataErrorEventArgs e)
        {
            {

                // Indexes outside the grid, such as -1 for a header cell, are ignored and the
                // event is left unchanged.
                if ((e.ColumnIndex >= 0) && (e.ColumnIndex < dgv.Columns.Count) &&
                    (e.RowIndex >= 0) && (e.RowIndex < dgv.Rows.Count))
                {
                    
                    DgvDataErrorEvent(dgv, e, UtilsGeneral.GetDefaultValueForType(dgv[e.ColumnIndex, e.RowIndex].ValueType ));
                }

            }
        }

        public static void DgvDataErrorEvent(DataGridView dgv,
            DataGridViewDataErrorEventArgs e, object pDefaultValue)
        {
            {
                DataGridViewColumn col = dgv.Columns[e.ColumnIndex];
                object value = dgv[e.ColumnIndex, e.RowIndex].Value;

                // The cell's current value is replaced by the given default before deciding what
                // to do.
                value = pDefaultValue;


                // A null default, which GetDefaultValueForType returns for unsupported types,
                // keeps the user in the cell with a message. Otherwise the default is written into
                // the cell and the error is cleared.
                if (value == null)
                {
                    e.Cancel = true;
                    e.ThrowException = false;
                    MessageBox.Show("This Value is NOT Valid  !!  Correct it to Proceed . . .");
                }
                else
                {
                    e.Cancel = false;
                    e.ThrowException = false;
                    dgv[e.ColumnIndex, e.RowIndex].Value = value;
                }
            }
        }



    }


}
