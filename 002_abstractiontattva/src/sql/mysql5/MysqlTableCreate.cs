/*
 * Writes a MySQL CREATE TABLE statement into the query's StringBuilder in a fixed order: the table
 * name, each column's definition, an optional named primary-key constraint, the foreign keys, then
 * the ENGINE clause. The table object supplies its name, columns, foreign keys and engine. This
 * class only orders the parts and puts separators between them.
 */
using System.Text;

namespace abstraction.tattva.sql.mysql5
{
  /// <summary>
  /// CREATE TABLE schema.table (columns, primary key, foreign keys) ENGINE engine.
  /// </summary>
  internal class MysqlTableCreate : iDefine
  {
    private iDbTable<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> mTable;

    public MysqlTableCreate(iDbTable<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> pTable)
    {
      // Checked once here so that Expression can use mTable without null checks.
      Utilities.CheckNullArgument(pTable, "pTable");
      mTable = pTable;
    }

    /// <summary>
    /// Key columns carry no constraints of their own (MysqlColumn): the PRIMARY KEY constraint is written here.
    /// </summary>
    public void Expression(QueryBuilder pQuery)
    {
      MysqlConstants lConstants = MysqlConstants.Instance;
      StringBuilder lBuilder = pQuery.Builder;

      lBuilder.Append(lConstants.Create);
      lBuilder.Append(lConstants.Space);
      lBuilder.Append(lConstants.Table);
      lBuilder.Append(lConstants.Space);
      mTable.Expression(pQuery);
      lBuilder.Append(lConstants.Space);
      lBuilder.Append(lConstants.BracketOpen);

      iColumn[] lCols = mTable.TableColumns.AllColumns;
      for (int i = 0; i < lCols.Length; i++)
      {
        if (i > 0)
        {
          lBuilder.Append(lConstants.Comma);
          lBuilder.Append(lConstants.Space);
        }
        lCols[i].GetColumnDefinition(pQuery);
      }

      iColumn[] lKeys = mTable.TableColumns.KeyColumns;
      // A table with no key columns gets no constraint clause; the comma before the clause is
      // written only in this branch, so no stray separator is left.
      if (lKeys.Length > 0)
      {
        lBuilder.Append(lConstants.Comma);
        lBuilder.Append(lConstants.Space);
        lBuilder.Append(lConstants.Constraint);
        lBuilder.Append(lConstants.Space);
        // The constraint name is the prefix joined directly to the bare table name, with no
        // schema.
        lBuilder.Append(lConstants.PKeyPrefix);
        lBuilder.Append(mTable.Name);
        lBuilder.Append(lConstants.Space);
        lBuilder.Append(lConstants.PrimaryKey);
        lBuilder.Append(lConstants.Space);
        lBuilder.Append(lConstants.BracketOpen);
        for (int i = 0; i < lKeys.Length; i++)
        {
          if (i > 0)
          {
            lBuilder.Append(lConstants.Comma);
            lBuilder.Append(lConstants.Space);
          }
          // Key column names are backtick-quoted by hand here rather than through the column's own
          // rendering.
          lBuilder.Append('`').Append(lKeys[i].Name).Append('`');
        }
        lBuilder.Append(lConstants.BracketClose);
      }

      // Nothing is written between the preceding part and the foreign keys, so any separator must
      // come from ForeignKeys.Expression itself.
      mTable.ForeignKeys.Expression(pQuery);
      lBuilder.Append(lConstants.BracketClose);
      lBuilder.Append(lConstants.Space);
      lBuilder.Append(lConstants.Engine);
      lBuilder.Append(lConstants.Space);
      // The engine enum member's name is used as the engine text.
      lBuilder.Append(mTable.TableAttr.Engine.ToString());
    }
  }
}
