using System;

namespace abstraction.tattva.sql
{
    /// <summary>
    /// Common base for table and column attributes. Alias stays null unless it is set.
    /// </summary>
    [Serializable]
    public abstract class SqlAttribute : TattvaAttribute
    {
        /// <summary>
        /// Alias name of the *Table* or *Column*.
        /// </summary>
        private String mAlias;

        /// <summary>
        /// Gets or Sets the Alias Name.
        /// </summary>
        public String Alias
        {
            get
            {
                return mAlias;
            }
            set
            {
                mAlias = value;
            }
        }
    }
}
