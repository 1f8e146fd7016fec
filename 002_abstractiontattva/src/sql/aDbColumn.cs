/*
 * Maps a property of a data class to a database column. It reads the property's DataAttribute and
 * column attribute when constructed, and fails with SqlException if either is absent. In queries
 * the column writes itself as schema.table.column; in a column definition it writes a name, SQL
 * type, size and constraints. The owning table is left to subclasses. Values pass through one null
 * rule, IsNullValue, which decides when DBNull is sent, when a key becomes an IsNull test and when
 * a change counts.
 */
using System;
using System.Reflection;

namespace abstraction.tattva.sql
{
    /// <summary>
    /// Abstract implementation of a database column
    /// </summary>
    /// <typeparam name="TCA">Column Attribute subclass</typeparam>
    /// <typeparam name="TTA">Table Attribute subclass</typeparam>
    /// <typeparam name="TSA">Schema Attribute</typeparam>
    [Serializable]
    public abstract class aDbColumn<TCA, TTA, TSA> : iDbColumn<TCA, TTA, TSA>
	where TCA : ColumnAttribute
	where TTA : TableAttribute 
	where TSA : SchemaAttribute
    {
	/// <summary>
	/// Both attributes are checked before the property is stored, so a property lacking either
	/// never yields a column.
	/// </summary>
	protected aDbColumn( PropertyInfo pProp )
	{
	    GetDataAttribute(pProp);
	    GetColumnAttribute(pProp);
	    mProp = pProp;
	}
	     
	private void GetDataAttribute(PropertyInfo pProp)
	{
	    mDataAttr = (DataAttribute)Attribute.GetCustomAttribute(pProp, DataAttribute.Type);

	    if( mDataAttr == null )
	    {
		throw new SqlException(ErrorCode.DataAttributeNotDefined,
			pProp.DeclaringType.Name + "." + pProp.Name );
	    }
	}

	protected virtual void GetColumnAttribute(PropertyInfo pProp)
	{
	    mColumnAttr = (TCA)Attribute.GetCustomAttribute(pProp, typeof(TCA));

	    if( mColumnAttr == null )
	    {
		throw new SqlException(ErrorCode.NotAColumn);
	    }
	}

	private PropertyInfo mProp;
	public virtual PropertyInfo PropertyInfo
	{
	    get { return mProp; }
	}
	/// <summary>
	/// Falls back to the property name when the attribute's alias is null or empty.
	/// </summary>
	public virtual string Alias
	{
	    get
	    {
		string lT = ColumnAttr.Alias;

		if (lT == null || string.Empty.Equals(lT))
		{
		    lT = this.Name;
		}

		return lT;
	    }
	}
	public virtual string Name
	{
	    get
	    {
		return this.PropertyInfo.Name;
	    }
	}
	private DataAttribute mDataAttr;
	public abstract iDbTable<TCA, TTA, TSA> DbTable
	{
	    get;
	}
	private TCA mColumnAttr;
	public virtual TCA DbColumnAttr
	{
	    get { return mColumnAttr; }
	}
	public virtual ColumnAttribute ColumnAttr
	{
	    get { return mColumnAttr; }
	}
	public virtual DataAttribute DataAttr
	{
	    get { return mDataAttr; }
	}
	public virtual void Expression(QueryBuilder pQuery)
	{
	    Constants lC = Constants.Value;
	    System.Text.StringBuilder lB = pQuery.Builder;
	    lB.Append(this.DbTable.DbSchema.Name);
	    lB.Append(lC.Dot);
	    lB.Append(this.DbTable.Name);
	    lB.Append(lC.Dot);
	    lB.Append(this.Name);
	}
	public Type ExpressionType
	{
	    get { return this.PropertyInfo.PropertyType; }
	}
	public string ExprName
	{
	    get { return this.PropertyInfo.Name; }
	}
	/// <summary>
	/// Writes the property name, a space, the mapped type and the size suffix. Then, as the
	/// attribute asks, it adds the Default part with its value as a query parameter, the Unique
	/// part and the NOT Null part. Primary key columns get none of these three.
	/// </summary>
	public virtual void GetColumnDefinition(QueryBuilder pQuery)
	{
	    Constants lC = Constants.Value;
	    System.Text.StringBuilder lB = pQuery.Builder;

	    lB.Append(this.PropertyInfo.Name);
	    lB.Append(lC.Space);
	    lB.Append(Clauses.Value.GetSqlTypes(this.PropertyInfo.PropertyType));

	    Clauses.Value.WriteSqlType(DataAttr.Length, DataAttr.Decimals,
		PropertyInfo.PropertyType, lB);

	    //Consumer may generate append further clauses.
	    if( ! DbColumnAttr.PrimaryKey )
	    {
		if( DbColumnAttr.DefaultValue != null )
		{
		    lB.Append(lC.Space);
		    lB.Append(lC.Default);
		    lB.Append(lC.Space);
		    pQuery.AddParameter(DbColumnAttr.DefaultValue);
		}
		if( DbColumnAttr.Unique )
		{
		    lB.Append(lC.Space);
		    lB.Append(lC.Unique);
		}
		if( DbColumnAttr.NotNull )
		{
		    lB.Append(lC.Space);
		    lB.Append(lC.LogicalOperators[ (int)LogicalOperator.NOT ]);
		    lB.Append(lC.Space);
		    lB.Append(lC.Null);
		}
	    }
	}
	/// <summary>
	/// For DateTime properties only MinValue and MaxValue count as null, and DataAttr.NullValue is
	/// not consulted. For other types, null or a value equal to NullValue counts, so with a
	/// NullValue of 0 an int 0 is sent as DBNull.
	/// </summary>
	public virtual bool IsNullValue( object pObject )
	{
	    bool lRetVal = false;
	    if( PropertyInfo.PropertyType.Equals(Constants.Value.TypeDateTime) )
	    {
		if( DateTime.MaxValue.Equals(pObject) || DateTime.MinValue.Equals(pObject) )
		{
		    lRetVal = true;
		}
	    }
	    else
	    {
		lRetVal = pObject == null || object.Equals(pObject, DataAttr.NullValue);
	    }

	    return lRetVal;
	}
	public virtual object SetValue(object pObject)
	{
	    if( IsNullValue( pObject) )
	    {
		return DBNull.Value;
	    }

	    return pObject;
	}
	public virtual void AddObjectColumnValueToParamList(object pObject, QueryBuilder pQuery)
	{
	    AddColumnValueToParamList(GetColumnValue(pObject), pQuery);
	}
	public virtual void AddColumnValueToParamList( object pColumnValue, QueryBuilder pQuery)
	{
	    if (IsNullValue(pColumnValue))
	    {
		pQuery.AddParameter(DBNull.Value);
	    }
	    else
	    {
		pQuery.AddParameter(pColumnValue);
	    }
	}
	public virtual object GetColumnValue(object pObject)
	{
	    return PropertyInfo.GetGetMethod().Invoke(pObject, new object[] {});
	}
	/// <summary>
	/// Two values that both count as null are unchanged even if they differ, such as MinValue and
	/// MaxValue for a DateTime. Otherwise object.Equals decides, so null followed by 5 is a change.
	/// </summary>
	public virtual bool Changed( object pOldValue, object pNewValue )
	{
	    bool lRetVal = false;
	    if( ! ( IsNullValue(pOldValue) && IsNullValue(pNewValue)))
	    {
		if( ! object.Equals(pOldValue, pNewValue))
		{
		    lRetVal = true;
		}
	    }

	    return lRetVal;
	}

    }
}
