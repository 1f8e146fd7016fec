using System;

namespace abstraction.tattva.sql
{
    /// <summary>
    /// Encapsulates an SQL "lower" function
    /// </summary>
    [Serializable]
    public class FnLower : Function
    {
	public FnLower(iTypeExpression pClause) : base(pClause){}

	/// <summary>
	/// Creates the SQL below :
	/// 
	/// <code>
	/// LOWER ( EXPRESSION )
	/// </code>
	/// 
	/// 
	/// </summary>
	/// <param name="pQuery"></param>
	public override void Expression( QueryBuilder pQuery )
	{
	    // Parameters[0] must exist; only the first parameter is used.
	    pQuery.Builder.Append(Constants.Value.FnLower);
	    pQuery.Builder.Append(Constants.Value.BracketOpen);
	    Parameters[0].Expression(pQuery);
	    pQuery.Builder.Append(Constants.Value.BracketClose);
	}

	public override Type ExpressionType
	{
	    get { return Constants.Value.TypeString; }
	}
    }
}
