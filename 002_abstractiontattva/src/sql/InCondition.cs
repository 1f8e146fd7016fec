/*
 * Renders an IN or NOT IN list into a QueryBuilder from a left-hand expression and a list of value
 * expressions. Raw values are wrapped as Literals by GetExpressions, and setting NotIn switches
 * the operator text.
 */
using System;
using System.Collections.Generic;

namespace abstraction.tattva.sql
{
  /// <summary>
  /// Create an In list
  /// </summary>
  [Serializable]
  public class InCondition : iWhereCondition
  {
    private Boolean mNotIn = false;
    private iExpression mClause;

    /// <summary>
    /// Wraps each element of lItems in a Literal, keeping the array order; an empty array gives an
    /// empty result.
    /// </summary>
    public static iExpression[] GetExpressions(Array lItems)
    {
      List<iExpression> lExpressions = new List<iExpression>();
      foreach (Object lItem in lItems)
      {
        lExpressions.Add( new Literal( lItem ) );
      }

      return lExpressions.ToArray();
    }

    public Boolean NotIn { get { return mNotIn; } set { mNotIn = value; } }

    public InCondition(iExpression pClause, Array pValues) : this(pClause, GetExpressions(pValues))
    {

    }

    /// <summary>
    /// The empty default is replaced by the constructor argument, which Expression also tolerates
    /// being null.
    /// </summary>
    iExpression[] mValues = new iExpression[0];

    public InCondition(iExpression pClause, iExpression[] pValues)
    {
      mClause = pClause;
      mValues = pValues;
    }
    #region iExpression Members

    public void Expression(QueryBuilder pQuery)
    {
      // With no values nothing is appended at all, not even the left-hand clause. With values 1
      // and 2 the output is the clause, the In operator text, then (1, 2).
      if (mValues != null && mValues.Length > 0)
      {
        mClause.Expression(pQuery);
        pQuery.Builder.Append(Constants.Value.Space);
        pQuery.Builder.Append(mNotIn ? Constants.Value.ConditionalOperators[(int)ConditionalOperator.NotIn] : Constants.Value.ConditionalOperators[(int)ConditionalOperator.In]);
        pQuery.Builder.Append(Constants.Value.Space);
        pQuery.Builder.Append(Constants.Value.BracketOpen);
        mValues[0].Expression(pQuery);
        for (int i = 1; i < mValues.Length; i++)
        {
          pQuery.Builder.Append(Constants.Value.Comma);
          pQuery.Builder.Append(Constants.Value.Space);

          mValues[i].Expression(pQuery);
        }
        pQuery.Builder.Append(Constants.Value.BracketClose);
      }
    }

    #endregion
  }
}
