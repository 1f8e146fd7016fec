namespace abstraction.tattva.sql
{
    using System;

    /// <summary>
    /// Attribute for a *Column* in a *Table*
    /// </summary>
    [Serializable]
    public abstract class ColumnAttribute : SqlAttribute
    {
        private bool mPrimKey;
        private bool mUnique;
        private object mDefVal;
        private bool mNotNull;
        private System.Type mReference;
        private ReferenceRule mRefUpd;
        private ReferenceRule mRefDel;
        private int mRefId;

        /// <summary>
        /// Static lookup type. Subclasses declare their own Type, which hides this one.
        /// </summary>
        public static Type Type
        {
            get
            {
                return sType;
            }
        }

        public ColumnAttribute()
        {
        }

        /// <summary>
        /// Constructor for a *Column* that refers to another *Table*
        /// </summary>
        /// <param name="pRefType"></param>
        /// <param name="pUpdate"></param>
        /// <param name="pDelete"></param>
        protected ColumnAttribute(Type pRefType, ReferenceRule pUpdate, ReferenceRule pDelete)
        {
            mReference = pRefType;
            mRefUpd = pUpdate;
            mRefDel = pDelete;
        }

        /// <summary>
        /// Gets the referenced *Type*.
        /// </summary>
        public Type Reference
        {
            get
            {
                return mReference;
            }
        }

        /// <summary>
        /// Gets or Sets whether the *Column* is a Wether this *Column* is a Primary key of the *Table*
        /// </summary>
        public bool PrimaryKey
        {
            get
            {
                return mPrimKey;
            }
            set
            {
                mPrimKey = value;
            }
        }

        /// <summary>
        /// Gets or Sets whether the entity must be unique in a *Table*
        /// </summary>
        public bool Unique
        {
            get
            {
                return mUnique;
            }
            set
            {
                mUnique = value;
            }
        }

        /// <summary>
        /// Gets or Sets the default value of the *Column*
        /// </summary>
        public object DefaultValue
        {
            get
            {
                return mDefVal;
            }
            set
            {
                mDefVal = value;
            }
        }

        /// <summary>
        /// Gets or Sets whether the *Column* can be null.
        /// </summary>
        public bool NotNull
        {
            get
            {
                return mNotNull;
            }
            set
            {
                mNotNull = value;
            }
        }

        /// <summary>
        /// Reference Id of the *Column*
        /// </summary>
        public int RefId
        {
            get
            {
                return mRefId;
            }
            set
            {
                mRefId = value;
            }
        }

        /// <summary>
        /// Gets or Sets the Reference Rule for Update.
        /// </summary>
        public ReferenceRule RefRuleUpdate
        {
            get
            {
                return mRefUpd;
            }
            set
            {
                mRefUpd = value;
            }
        }

        /// <summary>
        /// Gets or Sets the Reference Rule for Delete.
        /// </summary>
        public ReferenceRule RefRuleDelete
        {
            get
            {
                return mRefDel;
            }
            set
            {
                mRefDel = value;
            }
        }

        /// <summary>
        /// Whether the column is to be included in the query
        /// By default this property is set to *true*
        /// </summary>
        public bool IncludeInQueryBuilding
        {
            get
            {
                return mIncludeInQueryBuilding;
            }
            set
            {
                mIncludeInQueryBuilding = value;
            }
        }

        /// <summary>
        /// Starts true, so every column takes part in query building unless it is turned off.
        /// </summary>
        private bool mIncludeInQueryBuilding = true;

        static readonly Type sType = typeof (ColumnAttribute);
    }
}
