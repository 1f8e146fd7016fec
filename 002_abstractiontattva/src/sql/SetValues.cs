/*
 * Collects column/value assignments and renders them comma-separated into a QueryBuilder, each one
 * rendered by its own SetValue.
 */
using System;
using System.Collections.Generic;

namespace abstraction.tattva.sql
{
  [Serializable]
  public class SetValues<TSA, TTA, TCA> : List<iSetValue>, iSetValues
    where TSA : SchemaAttribute
    where TTA : TableAttribute
    where TCA : ColumnAttribute
  {
    public SetValues()
      : base()
    {
    }

    /// <summary>
    /// Wraps the column and value in a SetValue of the same three attribute types before adding it
    /// to the list.
    /// </summary>
    public void Add(iColumn pColumn, object pValue)
    {
        Add(new SetValue<TSA, TTA, TCA>(pColumn, pValue));
    }

    #region iExpression Members

    public void Expression(QueryBuilder pQuery)
    {
      // An empty list appends nothing.
      if (this.Count > 0)
      {
        this[0].Expression(pQuery);

        for (int i = 1; i < this.Count; i++)
        {
          pQuery.Builder.Append(Constants.Value.Comma);
          pQuery.Builder.Append(Constants.Value.Space);

          this[i].Expression(pQuery);
        }
      }
    }

    #endregion
  }
}
