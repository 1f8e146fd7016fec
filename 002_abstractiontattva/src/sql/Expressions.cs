/*
 * Defines a serializable list of arbitrary SQL expressions that renders them into a QueryBuilder
 * separated by a comma and space, writing nothing when empty. TableSelect uses it for the ORDER BY
 * list. The second constructor seeds it with all columns of a table.
 */
using System;
using System.Collections.Generic;

namespace abstraction.tattva.sql
{
    [Serializable]
    public class Expressions : List<iExpression>, iExpression
    {
        public Expressions()
        { }

        public Expressions(iTable pTable)
        {
            this.AddRange(pTable.TableColumns.AllColumns);
        }

        #region iExpression Members

        public void Expression(QueryBuilder pQuery)
        {
            if (Count > 0)
            {
                this[0].Expression(pQuery);
                for (int i = 1; i < Count; i++)
                {
                    pQuery.Builder.Append(Constants.Value.Comma);
                    pQuery.Builder.Append(Constants.Value.Space);
                    this[i].Expression(pQuery);
                }
            }
        }
        #endregion iExpression Members
    }
}
