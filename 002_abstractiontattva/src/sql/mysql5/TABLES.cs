/*
 * Maps rows of MySQL's information_schema.TABLES view by schema and table name, and builds a
 * select that finds the row for a given table.
 */
using abstraction.tattva.sql;
using System;

namespace abstraction.tattva.sql.mysql5
{
    [MysqlTable(typeof(information_schema), DatabaseEngine.MEMORY)]
    class TABLES
    {
        private static readonly Type sType = typeof(TABLES);

        public static Type Type { get { return sType;  } }

        /// <summary>
        /// Looked up in TableColumns to build the filters; they match the property names below.
        /// </summary>
        public const string col_TABLE_SCHEMA = "TABLE_SCHEMA";
        public const string col_TABLE_NAME = "TABLE_NAME";

        [Data(64)]
        [MysqlColumn()]
        public string TABLE_SCHEMA { get { return mTableSchema; } set { mTableSchema = value;  } }

        [Data(64)]
        [MysqlColumn()]
        public string TABLE_NAME { get { return mTableName; } set { mTableName = value;  } }

        /// <summary>
        /// Wraps the TABLE_SCHEMA and TABLE_NAME columns and the names taken from pTable in
        /// FnLower. Each name is escaped with Utilities.EscapeLike and bound as a Literal
        /// parameter, then compared with LK.
        /// </summary>
        public static TableSelect<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> 
                QueryTables(iDbTable<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> pTable)
        {
                var lDbTable = new MysqlTable(Type);
                var lQuery = lDbTable.Selector();

                lQuery.Conditions.Add(new Condition(new FnLower(lDbTable.TableColumns[col_TABLE_SCHEMA]),
                        ConditionalOperator.LK, new FnLower(new Literal(Utilities.EscapeLike(pTable.DbSchema.Name)))));

                lQuery.Conditions.Add(new Condition(new FnLower(lDbTable.TableColumns[col_TABLE_NAME]), 
                        ConditionalOperator.LK, new FnLower(new Literal(Utilities.EscapeLike(pTable.Name)))));

                return lQuery;
        }

        private string mTableSchema = string.Empty;
        private string mTableName = string.Empty;
    }
}
