using System;

namespace abstraction.tattva.sql
{
    /// <summary>
    /// Encapsulates a set value clause (as in an UPDATE statement)
    /// </summary>
    /// <typeparam name="TSA">Schema Attribute Type</typeparam>
    /// <typeparam name="TTA">Table Attribute Type</typeparam>
    /// <typeparam name="TCA">Column Attribute Type</typeparam>
    [Serializable]
    public class SetValue<TSA, TTA, TCA> : iSetValue
    {
	public SetValue( iColumn pColumn, object pValue)
	{
	    mColumn = pColumn;
	    mValue = pValue;
	}

	protected iColumn mColumn;
	protected object mValue;
	/// <summary>
	/// Produces "column = ?", where the value becomes a parameter; null-equivalent values are sent
	/// as DBNull.
	/// </summary>
	public void Expression(QueryBuilder pQuery)
	{
	    mColumn.Expression(pQuery);
	    pQuery.Builder.Append(Constants.Value.Space);
	    pQuery.Builder.Append(Constants.Value.ConditionalOperators[(int)ConditionalOperator.EQ]);
	    pQuery.Builder.Append(Constants.Value.Space);
	    mColumn.AddColumnValueToParamList(mValue, pQuery);
	}
    }
}
