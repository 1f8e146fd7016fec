/*
 * Defines a serializable list of columns that renders itself into a QueryBuilder as a
 * comma-and-space separated list, such as a, b, c. An empty list writes nothing. The second
 * constructor seeds the list with all columns of a table.
 */
using System;
using System.Collections.Generic;

namespace abstraction.tattva.sql
{
    [Serializable]
    public class Columns : List<iColumn>, iExpression
    {
        #region Constructors
        public Columns()
        { }

        public Columns(iTable pTable)
        {
            this.AddRange(pTable.TableColumns.AllColumns);
        }
        #endregion Constructors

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
