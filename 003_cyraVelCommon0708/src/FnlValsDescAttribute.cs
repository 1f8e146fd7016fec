/*
 * Lets public static fields be tagged with a description, a group and an index, then collects the
 * tagged fields of a type into a sortable list. GetFnlValsDesc scans a type by reflection, wraps
 * each tagged field and its attribute in a FnlValsDesc, and appends it to the caller's collection.
 * CompareTo orders entries by group and then by index, so sorting the collection keeps each group
 * together. Each ListViewItem or TreeNode built from an entry carries that entry in Tag, so a
 * selected item leads back to its field and its string value.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace cyraVel.Common0708
{
    /// <summary>
    /// Only fields can carry this attribute, and with the default AllowMultiple of false a field
    /// holds at most one.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class FnlValsDescAttribute : Attribute
    {
        private string mDesc = String.Empty;
        private string mGroup = String.Empty;
        private int mIndex = 0;

        /// <summary>
        /// Group defaults to empty and Index to 0, so entries tagged only with a description fall
        /// into the same empty group.
        /// </summary>
        public FnlValsDescAttribute(string pDesc)
            : this(pDesc, String.Empty)
        {
        }
        public FnlValsDescAttribute(string pDesc, string pGroup)
            :this(pDesc,pGroup,0)
        {
        }
        public FnlValsDescAttribute(string pDesc, string pGroup, int pIndex)
        {
            mDesc = pDesc;
            mGroup = pGroup;
            mIndex = pIndex;
        }

        public string Desc
        {
            get { return mDesc; }
        }

        public string Group
        {
            get { return mGroup; }
        }

        public int Index
        {
            get { return mIndex; }
        }
    }

    public class FnlValsDesc : IComparable
    {
        private FnlValsDescAttribute mAttr;
        private FieldInfo mField;

        /// <summary>
        /// Only public static fields are examined, so tagged instance or non-public fields are
        /// skipped. Entries are appended in the order reflection returns them. The collection is
        /// neither cleared nor sorted here, so call Sort afterwards to order it by group and index.
        /// </summary>
        public static void GetFnlValsDesc(Type pType, FnlValsDescColl lCollection)
        {
            BindingFlags _flgs = BindingFlags.Static | BindingFlags.Public;
            foreach (FieldInfo _Fld in pType.GetFields(_flgs))
            {
                Type _at = typeof(FnlValsDescAttribute);
                FnlValsDescAttribute _attr = (FnlValsDescAttribute)System.Attribute.GetCustomAttribute(_Fld, _at);
                if (_attr != null)
                {
                    lCollection.Add(new FnlValsDesc(_attr, _Fld));
                }
            }
        }

        public FnlValsDesc(FnlValsDescAttribute pAttr, FieldInfo pField)
        {
            mAttr = pAttr;
            mField = pField;
        }

        public FnlValsDescAttribute Attribute
        {
            get { return mAttr; }
        }

        public FieldInfo Field
        {
            get { return mField; }
        }

        /// <summary>
        /// Reads the static field with a null target. A field whose value is not a string makes the
        /// cast throw, and a null value comes back as null.
        /// </summary>
        public string GetValue()
        {
            return (string)mField.GetValue(null);
        }

        public ListViewItem Lvi()
        {
            ListViewItem _lvi = new ListViewItem(mAttr.Desc);
            _lvi.Tag = this;
            return _lvi;
        }

        public ListViewItem Lvi(ListViewGroup pGroup)
        {
            ListViewItem _lvi = new ListViewItem(mAttr.Desc,pGroup);
            _lvi.Tag = this;
            return _lvi;
        }

        /// <summary>
        /// Unlike Lvi, this adds the new node to pNode's children itself and also returns it, so
        /// callers must not add it a second time.
        /// </summary>
        public TreeNode TreeNode(TreeNode pNode)
        {
            TreeNode _tn = new TreeNode( mAttr.Desc);
            _tn.Tag = this;
            pNode.Nodes.Add(_tn);
            return _tn;
        }


        /// <summary>
        /// Group is compared with culture-aware string comparison, and ties are broken by Index.
        /// For example, ("A",2) sorts after ("A",1) but before ("B",0). Any argument that is not a
        /// FnlValsDesc, null included, makes this instance sort after it.
        /// </summary>
        public int CompareTo(Object obj)
        {
            int _res = 0;
            if (obj is FnlValsDesc)
            {
                FnlValsDesc _fv = (FnlValsDesc)obj;
                _res = mAttr.Group.CompareTo(_fv.Attribute.Group);
                if (_res == 0)
                {
                    _res = mAttr.Index.CompareTo(_fv.Attribute.Index);
                }
            }
            else _res = 1;
            return _res;
        }


    }

    public class FnlValsDescColl : System.Collections.Generic.List<FnlValsDesc>
    {
        public FnlValsDescColl() : base() { }
    }
}
