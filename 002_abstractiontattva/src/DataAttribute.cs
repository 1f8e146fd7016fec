/*
 * Declares a serializable property attribute that records a field length, optional decimals, a
 * null-substitute value and a repository width. The length is fixed by the constructor. The other
 * settings are set as named arguments. The static Type property returns the cached attribute type
 * for reflection lookups.
 */
using System;

namespace abstraction.tattva
{
    [Serializable, AttributeUsage(AttributeTargets.Property)]
    public class DataAttribute : TattvaAttribute
    {
        private static readonly Type sType = typeof(DataAttribute);
        public static Type Type
        {
            get
            {
                return sType;
            }
        }

        #region CDataAttribute Constructors
        private int mLength = -1;
        private int mDecimals;
        private object mNullVal;
        /// <summary>
        /// -1 means no width was set, which makes RepoWidth fall back to Length.
        /// </summary>
        private int mRepoWidth = -1;
        private bool mNotNull;

        public DataAttribute(int pLength)
        {
            mLength = pLength;
        }

        public int Length
        {
            get
            {
                return mLength;
            }
        }
        public int Decimals
        {
            get
            {
                return mDecimals;
            }
            set
            {
                mDecimals = value;
            }
        }
        public object NullValue
        {
            get {
                return mNullVal;
            }
            set {
                mNullVal = value;
            }
        }
        /// <summary>
        /// Falls back to Length while no width was set, so Data(20) alone reports 20. Setting -1
        /// again restores that fallback.
        /// </summary>
        public int RepoWidth
        {
            get 
            {
                if (mRepoWidth == -1)
                {
                    return mLength;
                }
                return mRepoWidth;
            }
            set 
            {
                mRepoWidth = value;
            }
        }
        [Obsolete]
        public bool NotNull 
        {
            get { return mNotNull; }
            set { mNotNull = value; }
        }
        #endregion CDataAttribute Constructors
    }
}
