/*
 * Groups where conditions under one logical operator and, being a condition itself, can be nested
 * inside another group. Expression writes the members in list order, each through its own
 * Expression, inside one pair of brackets; an empty group writes nothing.
 */
using System;
using System.Collections.Generic;

namespace abstraction.tattva.sql
{
    [Serializable()]
    public class Conditions : List<iWhereCondition>, iWhereCondition
    {
        private LogicalOperator mLog;  

        public Conditions() : this(LogicalOperator.AND) { }
        public Conditions(LogicalOperator pLog): base()
        {
            mLog = pLog;
        }
      
        #region iExpression Members

        public void Expression(QueryBuilder pQuery)
        {
            // Operators go only between members: members A, B, C with AND give bracket-open, A,
            // space, the operator text, space, B, the same again for C, then bracket-close.
            if (this.Count > 0)
            {                
                pQuery.Builder.Append(Constants.Value.BracketOpen);
                this[0].Expression(pQuery);
                for (int i = 1; i < this.Count; i++)
                {
                    pQuery.Builder.Append(Constants.Value.Space);
                    pQuery.Builder.Append(Constants.Value.LogicalOperators[(int)mLog]);
                    pQuery.Builder.Append(Constants.Value.Space);
                    this[i].Expression(pQuery);
                }
                pQuery.Builder.Append(Constants.Value.BracketClose);                                
            }
        }

        #endregion
    }
}
