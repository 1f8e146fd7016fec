/*
 * Renders ALTER TABLE schema.table DROP COLUMN name for an existing column described by a
 * ColumnStructure, taking the schema, table and column names from its Column record.
 */
using System.Text;

namespace abstraction.tattva.sql.mysql5
{
  internal class MysqlColumnDrop : iDefine
  {
    private ColumnStructure mOldCol;

    public MysqlColumnDrop(ColumnStructure lOldCol)
    {
      mOldCol = lOldCol;
    }

    public void Expression(QueryBuilder pQuery)
    {
      Constants lConstants = Constants.Value;
      StringBuilder lBuilder = pQuery.Builder;

      lBuilder.Append(lConstants.Alter);
      lBuilder.Append(lConstants.Space);
      lBuilder.Append(lConstants.Table);
      lBuilder.Append(lConstants.Space);
      // The names are appended exactly as stored, without the backquotes that TableInsert puts
      // around column names.
      lBuilder.Append(mOldCol.Column.TABLE_SCHEMA);
      lBuilder.Append(lConstants.Dot);
      lBuilder.Append(mOldCol.Column.TABLE_NAME);
      lBuilder.Append(lConstants.Space);
      lBuilder.Append(lConstants.Drop);
      lBuilder.Append(lConstants.Space);
      lBuilder.Append(lConstants.Column);
      lBuilder.Append(lConstants.Space);
      lBuilder.Append(mOldCol.Column.COLUMN_NAME);
    }
 }
}
