/*
 * Writes a list of tables by letting each table render itself, with a comma and space between
 * entries; an empty list writes nothing, and a single table gets no separator.
 */
using System;
using System.Collections.Generic;

namespace abstraction.tattva.sql
{
    /// <summary>
    /// Comma-separated list of the tables a query reads from.
    /// </summary>
    [Serializable]
    public class Tables : List<iTable>, iExpression
    {
        #region iExpression Members
        public void Expression(QueryBuilder pQuery)
        {
            for (int i = 0; i < Count; i++)
            {
                if (i > 0)
                {
                    pQuery.Builder.Append(Constants.Value.Comma);
                    pQuery.Builder.Append(Constants.Value.Space);
                }
                this[i].Expression(pQuery);
            }
        }
        #endregion iExpression Members
    }
}
