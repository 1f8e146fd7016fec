/*
 * Renders INSERT INTO table (columns) VALUES (values) for a single object. Column names and values
 * both come from the table's column list, in the same order.
 */
using System;

namespace abstraction.tattva.sql
{
  /// <summary>
  /// Insert data into database.
  /// </summary>
  [Serializable]
  public class TableInsert<TSA, TTA, TCA> : iInsUpdDel
    where TSA : SchemaAttribute
    where TTA : TableAttribute
    where TCA : ColumnAttribute
  {
    iDbTable<TCA, TTA, TSA> mTable;
    Object mObject;

    public TableInsert(iDbTable<TCA, TTA, TSA> pTable, Object pObject)
    {
      Utilities.CheckNullArgument(pObject, "pObject");
      // The object's runtime type must be exactly the table's mapped type, so an instance of a
      // subclass is rejected with DiffTypes.
      if (!pTable.TableType.Equals(pObject.GetType()))
      {
        throw new SqlException(ErrorCode.DiffTypes); 
      }

      mTable = pTable;
      mObject = pObject;
    }

    #region iExpression Members

    public void Expression(QueryBuilder pQuery)
    {
        Constants lConstants = Constants.Value;

        pQuery.Builder.Append(lConstants.Insert);
        pQuery.Builder.Append(lConstants.Space);
        pQuery.Builder.Append(lConstants.Into);
        pQuery.Builder.Append(lConstants.Space);
        mTable.Expression(pQuery);
        pQuery.Builder.Append(lConstants.Space);

        // columns
        pQuery.Builder.Append(lConstants.BracketOpen);
        
        // Each column name is enclosed in backquote characters written directly, not taken from
        // Constants.
        if (mTable.TableColumns.Count > 0)
        {
          pQuery.Builder.Append('`').Append(mTable.TableColumns[0].Name).Append('`');

          for (int i = 1; i < mTable.TableColumns.Count; i++)
          {
            iColumn lColumn = mTable.TableColumns[i];
            pQuery.Builder.Append(lConstants.Comma);
            pQuery.Builder.Append(lConstants.Space);
            pQuery.Builder.Append('`').Append(lColumn.Name).Append('`');
          }

          pQuery.Builder.Append(lConstants.BracketClose);
          pQuery.Builder.Append(lConstants.Space);

          // data
          pQuery.Builder.Append(lConstants.Values);
          pQuery.Builder.Append(lConstants.Space);
          pQuery.Builder.Append(lConstants.BracketOpen);
          
          // Values are emitted by walking the same column list as the names above, so the nth
          // value lines up with the nth name; each column is handed mObject and pQuery to emit its
          // own value.
          mTable.TableColumns[0].AddObjectColumnValueToParamList(mObject, pQuery);

          for (int i = 1; i < mTable.TableColumns.Count; i++)
          {
              iColumn lColumn = mTable.TableColumns[i];
              pQuery.Builder.Append(lConstants.Comma);
              pQuery.Builder.Append(lConstants.Space);
              lColumn.AddObjectColumnValueToParamList(mObject, pQuery);
          }
        }

        // Closes the VALUES list; the column list is closed inside the if above.
        pQuery.Builder.Append(lConstants.BracketClose);
    }

    #endregion
  }

}
