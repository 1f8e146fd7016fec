/*
 * Writes several expressions as one bracketed list. For a, b and c it appends BracketOpen, a,
 * Comma and Space, b, Comma and Space, c, BracketClose, while an empty array appends nothing. The
 * constructor rejects a null array or any null element.
 */
using System;
using System.Text;
namespace abstraction.tattva.sql
{
    [Serializable]
    public class MultipleExpressions : iExpression
    {
	public MultipleExpressions( iExpression[] pExprs)
	{
	    Utilities.CheckNullArgument(pExprs, "pExprs");
	    for( int i = 0; i < pExprs.Length; i++)
	    {
		Utilities.CheckNullArgument(pExprs[i], "pExprs[" + i + "]");
	    }
	    mExprs = pExprs;
	}

	private iExpression[] mExprs = new iExpression[]{};

	public void Expression(QueryBuilder pQuery)
	{
	    StringBuilder lB = pQuery.Builder;
	    Constants lC = Constants.Value;
	    if (mExprs.Length > 0)
	    {
		lB.Append(lC.BracketOpen);
		mExprs[0].Expression(pQuery);

		for(int i = 1; i < mExprs.Length; i++)
		{
		    lB.Append(lC.Comma).Append(lC.Space);
		    mExprs[i].Expression(pQuery);
		}
		lB.Append(lC.BracketClose);
	    }
	}
    }
}
