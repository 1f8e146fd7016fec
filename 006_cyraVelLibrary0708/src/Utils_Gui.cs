/*
 * Provides static WinForms helpers for text boxes, DataGridView cells and tab controls, plus
 * shared key combinations and a warning logger. The autocomplete methods form one path. The
 * single-column overload wraps its column in an array. The array overload checks whether the
 * current cell lies in one of the columns, then configures the editing text box through a private
 * overload. AddAutoCompleteItem grows the caller's suggestion list, which can later be passed in
 * again as the item array.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

using log4net;

namespace cyraVel.Library0708
{
    public static class Utils_Gui
    {

        /// <summary>
        /// Inserts the selected list value and a line break at the caret, replacing any selection.
        /// It then returns the box text with all leading and trailing "\r\n" pairs removed and one
        /// "\r\n" added, or "" if nothing is left. For example, "\r\nA\r\n\r\n" returns "A\r\n".
        /// Only the returned string is trimmed; the box keeps its text.
        /// </summary>
        public static string AddAnexNotes(TextBox tbAnxNotes, ListBox lbxAnnexList)
        {
            tbAnxNotes.SelectedText = (string)lbxAnnexList.SelectedValue + "\r\n";

            // To avoid additional \r\n 's due to user selecting any of the PGB heding div in the list box
            string lAnnxNotes = tbAnxNotes.Text;
            // Removes only whole two-character pairs, so a lone "\r" or "\n" at either end stays.
            while (lAnnxNotes.EndsWith("\r\n"))
                lAnnxNotes = lAnnxNotes.Substring(0, lAnnxNotes.Length - 2);
            while (lAnnxNotes.StartsWith("\r\n"))
                lAnnxNotes = lAnnxNotes.Substring(2, lAnnxNotes.Length - 2);

            return (lAnnxNotes + (lAnnxNotes.Length == 0 ? "" : "\r\n")).ToString(); ;
        }

        #region GUI utils for handling data displayed on DataGridView

        /// <summary>
        /// Returns null when the grid is null or has no current cell.
        /// </summary>
        public static DataGridViewColumn GetCurrentColumnInDgv(DataGridView dgv)
        {
            DataGridViewColumn currColumn = null;
            if ((dgv != null) && (dgv.CurrentCell != null))
            {
                currColumn = dgv.Columns[dgv.CurrentCell.ColumnIndex];
            }
            return currColumn;
        }

        public static void SetAutoCompleteItemsInTextBox(
            DataGridViewColumn pColumn, DataGridViewEditingControlShowingEventArgs e, 
            string[] lItems, bool pSetAutoComplete)
        {
            DataGridViewColumn[] lDlvCols = { pColumn };
            SetAutoCompleteItemsInTextBox(lDlvCols, e, lItems, pSetAutoComplete);
        }

        /// <summary>
        /// Acts only when the editing control is a text box. If the current cell's column is in
        /// pColumns, pSetAutoComplete decides whether suggestions are on. For any other column they
        /// are switched off. The grid can reuse one editing control across columns, so without this
        /// it would keep suggesting in unlisted columns.
        /// </summary>
        public static void SetAutoCompleteItemsInTextBox(
            DataGridViewColumn[] pColumns, DataGridViewEditingControlShowingEventArgs e, 
            string[] lItems, bool pSetAutoComplete)
        {
            bool lSetAutoComplete = false;
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl lCtrl = (DataGridViewTextBoxEditingControl)e.Control;
                if (pColumns != null && pColumns.Length > 0)
                {
                    for (int i = 0; i < pColumns.Length; i++)
                    {
                        DataGridViewColumn pColumn = pColumns[i];
                        if (pColumn.DataGridView != null && pColumn.DataGridView.CurrentCell != null)
                        {
                            if (e.Control is DataGridViewTextBoxEditingControl
                                && pColumn.DataGridView.Columns[pColumn.DataGridView.CurrentCell.ColumnIndex] == pColumn)
                            {
                                lSetAutoComplete = true;
                                SetAutoCompleteItemsInTextBox(lCtrl, lItems, pSetAutoComplete);
                                break;
                            }
                        }
                    }
                }
                if (!lSetAutoComplete)
                {
                    SetAutoCompleteItemsInTextBox(lCtrl, lItems, false);
                }
            }
        }

        private static void SetAutoCompleteItemsInTextBox(TextBox lBox, string[] lItems)
        {
            SetAutoCompleteItemsInTextBox(lBox, lItems, true);
        }

        /// <summary>
        /// Enabling sets SuggestAppend over a custom source and appends lItems to what the source
        /// already holds. Disabling sets the mode to None and leaves the source unchanged.
        /// </summary>
        private static void SetAutoCompleteItemsInTextBox(TextBox lBox, string[] lItems, 
            bool pSetAutoComplete)
        {

            if (pSetAutoComplete)
            {
                lBox.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
                lBox.AutoCompleteSource = AutoCompleteSource.CustomSource;
                lBox.AutoCompleteCustomSource.AddRange(lItems);
            }
            else
            {
                lBox.AutoCompleteMode = AutoCompleteMode.None;
            }
        }

        /// <summary>
        /// Runs only for a cell within grid bounds, in particColumn, with a non-null manager.
        /// AddNewParticItem receives the cell text, pCategPartic and an array copy of the list. The
        /// text joins pParticList only when that call returns true.
        /// </summary>
        public static void AddAutoCompleteItem(iClientDataManager pDataMgr, DataGridView dgv, DataGridViewCellEventArgs e,
            DataGridViewColumn particColumn, List<string> pParticList, int pCategPartic)
        {
            int colIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;
            if (colIndex >= 0 && colIndex < dgv.Columns.Count && rowIndex >= 0 && rowIndex < dgv.Rows.Count)
            {
                DataGridViewColumn currColumn = dgv.Columns[colIndex];
                if (pDataMgr != null)
                    if (currColumn != null)
                        if (currColumn == particColumn)
                        {
                            DataGridViewRow currRow = dgv.Rows[rowIndex];
                            if (currRow != null)
                            {
                                DataGridViewCell currCell = dgv[colIndex, rowIndex];
                                if (currColumn == particColumn)
                                {
                                    string particName = (string)currCell.Value;
                                    if (pDataMgr.AddNewParticItem(particName, pCategPartic, pParticList.ToArray()))
                                    {
                                        pParticList.Add(particName);
                                    }
                                }
                            }
                        }
            }
        }

        /// <summary>
        /// Calls Show on each tab page from last to first while layout is suspended.
        /// ResumeLayout(false) then resumes layout without forcing an immediate pass.
        /// </summary>
        public static void CycleThroughTabPages(TabControl tabControl)
        {
            tabControl.SuspendLayout();
            for (int i = tabControl.TabPages.Count - 1; i >= 0; i--)
            {
                tabControl.TabPages[i].Show();
            }
            tabControl.ResumeLayout(false);
        }

        /// <summary>
        /// Grid cell events report header cells with index -1, so this check and the row check
        /// below reject them.
        /// </summary>
        public static bool IsValidDgvColumnIndex(DataGridView dgv, int colIndex)
        {
            return colIndex >= 0 && colIndex < dgv.Columns.Count;
        }

        public static bool IsValidDgvRowIndex(DataGridView dgv, int rowIndex)
        {
            return rowIndex >= 0 && rowIndex < dgv.Rows.Count;
        }

        #endregion

        #region Some common global Keys Combinations

        /// <summary>
        /// Ctrl+S and Ctrl+Shift+S as combined Keys flags, for comparing with a KeyData value.
        /// </summary>
        public const Keys KeysSaveFnl = (Keys.S | Keys.Control);
        public const Keys KeysSaveCtr = (Keys.S | Keys.Shift | Keys.Control);


        /// <summary>
        /// One shared log4net logger, named "GUI WARNING", for all callers.
        /// </summary>
        public static ILog WARNLOGGER = LogManager.GetLogger("GUI WARNING");

        #endregion

    }
}
