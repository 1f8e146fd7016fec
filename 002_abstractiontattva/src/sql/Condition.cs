/*
 * Renders a binary SQL condition as (left) operator (right) into a QueryBuilder, with each side an
 * expression and the operator text looked up from Constants.
 */
using System;

namespace abstraction.tattva.sql
{
  /// <summary>
  /// Conditions are conditions. SQL conditions. They are used in criterion and join clauses.
  /// </summary>
  [Serializable]
  public class Condition : iWhereCondition
  {
    protected iExpression mClause1 = null;
    protected ConditionalOperator mOperator;
    protected iExpression mClause2 = null;

    /// <summary>
    /// A raw value on the right is wrapped in a Literal, so it renders through the same Expression
    /// path as any other operand.
    /// </summary>
    public Condition(iExpression pClause, ConditionalOperator pOp, object pValue) : this(pClause, pOp, new Literal(pValue))
    {
    }

    public Condition(iExpression pClause1, ConditionalOperator pOp, iExpression pClause2)
    {
      mClause1 = pClause1;
      mOperator = pOp;
      mClause2 = pClause2;
    }

    #region iExpression Members

    public void Expression(QueryBuilder pQuery)
    {
      pQuery.Builder.Append(Constants.Value.BracketOpen);

      mClause1.Expression(pQuery);

      pQuery.Builder.Append(Constants.Value.BracketClose);
      pQuery.Builder.Append(Constants.Value.Space);

      // The enum value is used as an index, so ConditionalOperators must list its entries in the
      // same order as ConditionalOperator.
      pQuery.Builder.Append(Constants.Value.ConditionalOperators[(int)mOperator]);

      pQuery.Builder.Append(Constants.Value.Space);
      pQuery.Builder.Append(Constants.Value.BracketOpen);

      mClause2.Expression(pQuery);

      pQuery.Builder.Append(Constants.Value.BracketClose);
    }

    #endregion

  }
}
