using System;
using System.Text;

namespace abstraction.tattva.sql
{
  /// <summary>
  /// Insert data into database using a select as a source.
  /// </summary>
  [Serializable]
  public class TableInsertAsSelect<TSA, TTA, TCA> : iInsUpdDel
    where TSA : SchemaAttribute
    where TTA : TableAttribute
    where TCA : ColumnAttribute
  {
    iDbTable<TCA, TTA, TSA> mTargetTable;
    iSelect mSelect;
    iExpression[] mTargetCols = null;

    /// <summary>
    /// Insert rows in database given a destination and a select.
    /// Columns not indicated in the select will default to null.
    /// </summary>
    /// <param name="pDbTable">The destination table for the insert.</param>
    /// <param name="pSelect">The select as a source of the inserting data</param>
    public TableInsertAsSelect(iDbTable<TCA, TTA, TSA> pDbTable, iSelect pSelect)
      : this(pDbTable, null, pSelect)
    {
    }

    /// <summary>
    /// Insert rows in database given a destination and a select.
    /// Explicit column mapping. Columns not indicated in pTargetCols will default to null.
    /// </summary>
    /// <param name="pDbTable">The destination table for the insert.</param>
    /// <param name="pTargetCols">The Database columns for columnns in the select (in same order).</param>
    /// <param name="pSelect">The select as a source of the inserting data</param>
    public TableInsertAsSelect(iDbTable<TCA, TTA, TSA> pDbTable, iExpression[] pTargetCols, iSelect pSelect)
    {
      mTargetTable = pDbTable;
      mSelect = pSelect;
      mTargetCols = pTargetCols;
    }

    #region iExpression Members

    /// <summary>
    /// Produces "INSERT INTO table (cols) (SELECT ...)".
    /// </summary>
    public void Expression(QueryBuilder pQuery)
    {
      StringBuilder builder = pQuery.Builder;

      Constants lConstants = Constants.Value;

      builder.Append(lConstants.Insert);
      builder.Append(lConstants.Space);
      builder.Append(lConstants.Into);
      builder.Append(lConstants.Space);
      mTargetTable.Expression(pQuery);
      builder.Append(lConstants.Space);

      // Without explicit targets, the select's expression names become the insert column names, so
      // they must match table columns.
      if (mTargetCols == null)
      {
        if (mSelect.Columns.Count > 0)
        {
          // columns
          builder.Append(lConstants.BracketOpen);
          builder.Append(mSelect.Columns[0].ExprName);

          for (int i = 1; i < mSelect.Columns.Count; i++)
          {
              builder.Append(lConstants.Comma);
              builder.Append(lConstants.Space);
              builder.Append(mSelect.Columns[i].ExprName);
          }

          builder.Append(lConstants.BracketClose);
          builder.Append(lConstants.Space);
        }
      }
      else if (mTargetCols.Length > 0)
      {
        // columns
        builder.Append(lConstants.BracketOpen);
        mTargetCols[0].Expression(pQuery);

        // Runs up to the select's column count, not the length of mTargetCols, so both must hold
        // the same number of entries.
        for (int i = 1; i < mSelect.Columns.Count; i++)
        {
          builder.Append(lConstants.Comma);
          builder.Append(lConstants.Space);

          mTargetCols[i].Expression(pQuery);
        }

        builder.Append(lConstants.BracketClose);
        builder.Append(lConstants.Space);
      }

      // The select is always wrapped in brackets after the optional column list.
      builder.Append(lConstants.BracketOpen);
      mSelect.Expression(pQuery);
      builder.Append(lConstants.BracketClose);
    }

    #endregion
  }

}
