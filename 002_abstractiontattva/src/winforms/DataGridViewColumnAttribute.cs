/*
 * Describes how a property appears as a DataGridView column, with one attribute per named table
 * style, and turns that description into a grid column. DgvcData pairs a property with one of its
 * attributes and sorts by Order. Its CreateColumn builds the column by reflection from ColType,
 * binds it to the property by name, and then applies the width, the combo-box list and the input
 * length.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace abstraction.tattva.winforms
{
    /// <summary>
    /// Describes the grid column a property shows as, one attribute per table style.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class DataGridViewColumnAttribute : TattvaAttribute
    {
        public static Type sType = typeof(DataGridViewColumnAttribute);

        private string mTableStyle;
        private string mHeaderText;
        private bool mValidate;
        private object mInvalidValue;
        private int mWidth = -1;
        private int mOrder;
        private int mInputLength;
        /// <summary>
        /// ColType must be a DataGridViewColumn type with a public parameterless constructor, or
        /// CreateColumn fails.
        /// </summary>
        private Type mColType = typeof(DataGridViewTextBoxColumn);

        public DataGridViewColumnAttribute(string pTableStyle, string pHeaderText)
        {
            mTableStyle = pTableStyle;
            mHeaderText = pHeaderText;
        }

        public string TableStyle { get { return mTableStyle; } }
        public string HeaderText { get { return mHeaderText; } }
        /// <summary>
        /// The property takes part in ValidateGridViewData.
        /// </summary>
        public bool Validate { get { return mValidate; } set { mValidate = value; } }
        public object InvalidValue { get { return mInvalidValue; } set { mInvalidValue = value; } }
        /// <summary>
        /// -1 keeps the grid's default width.
        /// </summary>
        public int Width { get { return mWidth; } set { mWidth = value; } }
        public int Order { get { return mOrder; } set { mOrder = value; } }
        public int InputLength { get { return mInputLength; } set { mInputLength = value; } }
        public Type ColType { get { return mColType; } set { mColType = value; } }
    }

    /// <summary>
    /// A property with its grid column attribute; sorts by Order.
    /// </summary>
    internal class DgvcData : IComparable
    {
        internal PropertyInfo mDgvProp;
        internal DataGridViewColumnAttribute mDgvcAttr;

        internal DgvcData(PropertyInfo pProp, DataGridViewColumnAttribute pAttr)
        {
            mDgvProp = pProp;
            mDgvcAttr = pAttr;
        }

        public int CompareTo(object pOther)
        {
            // Compares Order only; the argument must be a DgvcData or the cast throws, and columns
            // with equal Order have no defined relative order after sorting.
            return mDgvcAttr.Order.CompareTo(((DgvcData)pOther).mDgvcAttr.Order);
        }

        /// <summary>
        /// A combo-box column takes its items from pCmbLists under the property name.
        /// </summary>
        internal DataGridViewColumn CreateColumn(Dictionary<string, Object> pCmbLists, string pDisplayMember, string pValueMember)
        {
            // Instantiates ColType through its parameterless constructor; the cast throws if the
            // type is not a DataGridViewColumn.
            DataGridViewColumn lCol = (DataGridViewColumn)Activator.CreateInstance(mDgvcAttr.ColType);
            // Name and DataPropertyName both take the property name, so the column binds to that
            // property of each row object.
            lCol.Name = mDgvProp.Name;
            lCol.DataPropertyName = mDgvProp.Name;
            lCol.HeaderText = mDgvcAttr.HeaderText;
            if (mDgvcAttr.Width != -1) { lCol.Width = mDgvcAttr.Width; }

            DataGridViewComboBoxColumn lCmb = lCol as DataGridViewComboBoxColumn;
            object lList;
            // Only a combo column that has an entry under its property name gets a data source. A
            // combo column without an entry is left unbound, and pCmbLists must not be null when
            // the column is a combo.
            if (lCmb != null && pCmbLists.TryGetValue(mDgvProp.Name, out lList))
            {
                lCmb.DataSource = lList;
                lCmb.DisplayMember = pDisplayMember;
                lCmb.ValueMember = pValueMember;
            }
            DataGridViewTextBoxColumn lTb = lCol as DataGridViewTextBoxColumn;
            // An InputLength of 0 or less leaves MaxInputLength at the text box column's default.
            if (lTb != null && mDgvcAttr.InputLength > 0) { lTb.MaxInputLength = mDgvcAttr.InputLength; }
            return lCol;
        }
    }
}
