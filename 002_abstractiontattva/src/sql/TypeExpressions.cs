/*
 * Defines a serializable list of typed expressions that renders into a QueryBuilder separated by a
 * comma and space, writing nothing when empty. TableSelect uses it as the SELECT column list.
 * ConstructDataTable reads each entry's name and type from it.
 */
using System;
using System.Collections.Generic;

namespace abstraction.tattva.sql
{
    [Serializable]
    public class TypeExpressions : List<iTypeExpression>, iExpression
    {
        public TypeExpressions()
        { }

        public TypeExpressions(iTable pTable)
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
