/*
 * Wraps a display string and a value so list controls and grid combo columns can bind to them
 * through the property names ListDisplay and ListValue. Equality and hashing use only the value,
 * so Contains and Remove match items with the same value even when their text differs. Sorting
 * uses only the display text. The static helpers read the control's current DataSource as an
 * IList, change it in place, and rebind it through the Assign methods. Those methods leave the
 * DataSource null whenever the list is empty.
 */
#region

using System;
using System.Collections;
using System.Windows.Forms;

#endregion

namespace cyraVel.Common0708
{
    /// <summary>
    /// Represents a display/value pair for populating list controls
    /// like ComboBox, ListBox, DataGridView's ComboBoxColumn etc.
    /// </summary>
    public class ListControlItem : IComparable
    {
        #region constants
        /// <summary>
        /// These must match the property names below exactly, because they are passed to
        /// DisplayMember and ValueMember as strings.
        /// </summary>
        private const string cListDisplay = "ListDisplay";
        private const string cListValue = "ListValue";
        #endregion

        #region fields
        private string mListDisplay;
        private object mListValue;
        private static readonly Type sType = typeof(ListControlItem);
        #endregion

        #region constructors
        public ListControlItem(string pDisplay, object pValue)
        {
            mListDisplay = pDisplay;
            mListValue = pValue;
        }
        #endregion

        #region properties
        /// <summary>
        /// Returns the string that is displayed in the ListControl.
        /// </summary>
        public string ListDisplay
        {
            get { return mListDisplay; }

        }

        /// <summary>
        /// Returns the object that is assigned to the value member in the ListControl.
        /// </summary>
        public object ListValue
        {
            get { return mListValue; }

        }
        #endregion

        //Returns the "Display" value of this instance.
        public override string ToString()
        {
            return ListDisplay;
        }

        public bool Equals(ListControlItem pItem)
        {
            // Compares values only, so ("A", 1) equals ("B", 1). ListValue must not be null or
            // this throws.
            return ListValue.Equals(pItem.ListValue);
        }

        public override bool Equals(object obj)
        {
            // Only the exact ListControlItem type gets the value comparison; subclasses and other
            // types fall back to reference equality.
            if (sType.Equals(obj.GetType()))
            {
                return Equals((ListControlItem)obj);
            }
            else
            {
                return base.Equals(obj);
            }
        }

        public override int GetHashCode()
        {
            return ListValue.GetHashCode();
        }

        public int CompareTo(object obj)
        {
            if (sType.Equals(obj.GetType()))
            {
                // Objects of any other type compare as equal (0) to this item.
                return ListDisplay.CompareTo(((ListControlItem)obj).ListDisplay);
            }
            return 0;
        }

        /// <summary>
        /// Binds <see cref="IList">list</see> having objects of type
        /// <see cref="ListControlItem">ListControlObject</see> to a
        /// <see cref="ListControl">ListControl</see>.
        /// </summary>
        public static void AssignListToListControl(ListControl lctl, IList pList)
        {
            // Clearing first makes rebinding the same list take effect. An empty list leaves the
            // DataSource null, and the Add methods below then start a new ArrayList.
            lctl.DataSource = null;
            if (pList.Count > 0)
            {
                lctl.DataSource = pList;
                lctl.DisplayMember = cListDisplay;
                lctl.ValueMember = cListValue;
            }
        }

        /// <summary>
        /// Binds <see cref="IList">list</see> having objects of type
        /// <see cref="ListControlItem">ListControlObject</see> to a
        /// <see cref="DataGridViewComboBoxColumn">DataGridViewComboBoxColumn</see>.
        /// </summary>
        public static void AssignListToDgvcCombo(DataGridViewComboBoxColumn dgv, IList pList)
        {
            dgv.DataSource = null;
            if (pList.Count > 0)
            {
                dgv.DataSource = pList;
                dgv.DisplayMember = cListDisplay;
                dgv.ValueMember = cListValue;
            }
        }

        public static void AddListControlItemToDgvcCombo(DataGridViewComboBoxColumn dgv,
            ListControlItem pItem, bool pDuplicate)
        {
            IList lList = (IList)dgv.DataSource;
            if (lList == null)
            {
                lList = new ArrayList();
            }
            // With pDuplicate false, an item whose value is already present is not added, and the
            // column is left unchanged.
            if (pDuplicate || (!lList.Contains(pItem)))
            {
                lList.Add(pItem);
                AssignListToDgvcCombo(dgv, lList);
            }
        }

        public static void AddListControlItemToAssignedList(ListControl lctl,
            string pDisplay, object pValue, bool pDuplicate)
        {
            AddListControlItemToAssignedList(lctl, new ListControlItem(pDisplay, pValue), pDuplicate);
        }
        public static void AddListControlItemToAssignedList(ListControl lctl, 
            ListControlItem pItem, bool pDuplicate)
        {
            // The bound list is changed in place, so it must accept Add. The ArrayList fallback
            // covers a control with nothing bound.
            IList lList = (IList)lctl.DataSource;
            if (lList == null)
            {
                lList = new ArrayList();
            }
            if (pDuplicate ||( ! lList.Contains(pItem)))
            {
                lList.Add(pItem);
                AssignListToListControl(lctl, lList);
            }
        }

        public static void RemoveListControlItemFromAssignedList(ListControl lctl,
            string pDisplay, object pValue)
        {
            RemoveListControlItemFromAssignedList(lctl, new ListControlItem(pDisplay, pValue));
        }
        public static void RemoveListControlItemFromAssignedList(ListControl lctl,
            ListControlItem pItem)
        {
            IList lList = (IList)lctl.DataSource;
            // Expects a list to be bound already. Matching is by value, so the display text passed
            // in does not matter.
            if (lList.Contains(pItem))
            {
                lList.Remove(pItem);
                AssignListToListControl(lctl, lList);
            }
        }
        public static void ClearListFromListControl(ListControl lctl)
        {
            IList lList = (IList)lctl.DataSource;
            if (lList != null && lList.Count >0)
            {
                // After clearing, rebinding the empty list leaves the DataSource null.
                lList.Clear();
                AssignListToListControl(lctl, lList);
            }
        }

        
    }
}
