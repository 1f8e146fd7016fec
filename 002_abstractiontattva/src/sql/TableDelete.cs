/*
 * Builds a DELETE FROM statement for one table, adding WHERE only when conditions exist. Built
 * from a table alone, it starts with no conditions, though callers can add them through
 * Conditions. Built from a table and an object, it matches each key column against that object's
 * value.
 */
using System;
using System.Text;

namespace abstraction.tattva.sql
{
    /// <summary>
    /// Encapsulates a DELETE statment
    /// </summary>
    /// <typeparam name="TSA">Schema Attribute</typeparam>
    /// <typeparam name="TTA">Table Attribute</typeparam>
    /// <typeparam name="TCA">Column Attribute</typeparam>
    [Serializable]
    public class TableDelete<TSA, TTA, TCA> : iDelete
	where TSA : SchemaAttribute 
	where TTA : TableAttribute 
	where TCA : ColumnAttribute
    {
	public TableDelete( iDbTable<TCA, TTA, TSA > pTable )
	{
	    Utilities.CheckNullArgument(pTable, "pTable");
	    mTable = pTable;
	}

	public TableDelete( iDbTable<TCA, TTA, TSA> pTable, object pObject ) : this(pTable)
	{
	    Utilities.CheckNullArgument(pObject, "pObject");

	    iColumn[] lCols = mTable.TableColumns.KeyColumns;
	    
	    foreach( iColumn lCol in lCols )
	    {
		object lO = lCol.GetColumnValue(pObject);
		// A key value that the column treats as null, such as a DateTime at MinValue, becomes an
		// IsNull test rather than an equality with a literal, since equality with NULL never
		// matches in SQL.
		if( lCol.IsNullValue( lO ) )
		{
		    mConditions.Add(new IsNull(lCol));
		}
		else
		{
		    mConditions.Add(new Condition( lCol, ConditionalOperator.EQ, new Literal(lO)));
		}
	    }
	}

	private iDbTable<TCA, TTA, TSA> mTable;
	public iTable Table
	{
	    get { return mTable; }
	}

	protected Conditions mConditions = new Conditions();

	public Conditions Conditions
	{
	    get { return mConditions; }
	}

	public void Expression(QueryBuilder pQuery)
	{
	    Constants lC = Constants.Value;
	    StringBuilder lB = pQuery.Builder;
	    lB.Append(lC.Delete);
	    lB.Append(lC.Space);
	    lB.Append(lC.From);
	    lB.Append(lC.Space);
	    mTable.Expression(pQuery);

	    if( mConditions.Count > 0 )
	    {
		lB.Append(lC.Space);
		lB.Append(lC.Where);
		lB.Append(lC.Space);
		mConditions.Expression(pQuery);
	    }
	}
    }
}
