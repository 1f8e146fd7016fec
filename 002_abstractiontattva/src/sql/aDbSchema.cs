namespace abstraction.tattva.sql
{
    using System;

	[Serializable]
	public abstract class aDbSchema<Attr, TableAttr, ColumnAttr> : iDbSchema<Attr, TableAttr, ColumnAttr>
		where Attr : SchemaAttribute
		where TableAttr : TableAttribute
		where ColumnAttr : ColumnAttribute
	{
	    protected Type mSchemaType;
	    protected Attr mSchemaAttr = default(Attr);

	    #region Constructors

	    protected aDbSchema(Type pSchemaType)
	    {
			// The attribute is checked before the type is stored, so a type without the schema
			// attribute throws NotASchema and no schema is built.
			GetSchemaAttribute(pSchemaType);
	        mSchemaType = pSchemaType;
	    }

		protected virtual void GetSchemaAttribute(Type pSchemaType)
		{
			// GetCustomAttribute throws AmbiguousMatchException when more than one matching
			// attribute is applied.
			this.mSchemaAttr = (Attr)Attribute.GetCustomAttribute(pSchemaType, typeof(Attr));

			if(this.mSchemaAttr == null)
				throw new SqlException(ErrorCode.NotASchema);
		}

	    #endregion

	    #region Attributes and Types
		/// <summary>
		/// *Schema* *Type* of the *Schema*.
		/// </summary>
		public virtual Type SchemaType
		{
			get
			{
				return mSchemaType;
			}
		}

		/// <summary>
		/// *Schema* *Attribute* of the *Schema*
		/// </summary>
        public virtual Attr SchemaAttr
		{
			get
			{
				return mSchemaAttr;
			}
		}
		#endregion

        public abstract iDbTable<ColumnAttr, TableAttr, Attr> [] SchemaTables { get; }

		/// <summary>
		/// *Name* of the *Schema*. By default the name of the *Type* 
		/// of the *Schema*.
		/// </summary>
		public virtual String Name
		{
			get
            {
				return SchemaType.Name;
			}
		}

        #region iExpression Members
        /// <summary>
        /// Translate to a DBMS's schema specific syntax. e.g. For Oracle : <c>&lt;UserName&gt;.&lt;SchemaName&gt;</c>
        /// In Sql Server it is simply <c>&lt;UserName&gt;.&lt;SchemaName&gt;</c>
        /// Always get overwritten by DBMS specific implementaions.
        /// </summary>
        /// <param name="pQuery"></param>
        public void Expression(QueryBuilder pQuery)
        {
            // Appends Name as it stands, which by default is the schema type's name, with no
            // quoting.
            pQuery.Builder.Append(Name);
        }

        #endregion
	}
}
