/*
 * Maps rows of MySQL's information_schema.KEY_COLUMN_USAGE view, each naming a column that belongs
 * to a key constraint and, for foreign keys, the referenced schema, table and column.
 * ColumnStructures in COLUMNS.cs runs this class's select and attaches each row, through
 * KeyColumnUsageColl, to the column whose COLUMN_NAME it carries. Any column holding such a row is
 * left out of SimpleColumns and so out of IntegrateNonKeyColumns.
 */
using abstraction.tattva.sql;
using System;
using System.Collections.Generic;

namespace abstraction.tattva.sql.mysql5 {
    [MysqlTable(typeof(information_schema), DatabaseEngine.MEMORY)]
    class KEY_COLUMN_USAGE
    {
            /// <summary>
            /// The type handed to MysqlTable when QueryColumnsForTable builds the table to select
            /// from.
            /// </summary>
            internal static Type Type = typeof(KEY_COLUMN_USAGE);

        /// <summary>
        /// Looked up in TableColumns to build the two filters; they match the TABLE_SCHEMA and
        /// TABLE_NAME property names.
        /// </summary>
        internal const string col_TABLE_SCHEMA = "TABLE_SCHEMA";
        internal const string col_TABLE_NAME = "TABLE_NAME";

        private string mTableSchema = string.Empty;
        private string mTableName = string.Empty;
        private string mColumnName = string.Empty;
        private string mConstraintSchema = string.Empty;
        private string mConstraintName = string.Empty;
        private string mReferencedTableSchema = string.Empty;
        private string mReferencedTableName = string.Empty;
        private string mReferencedColumnName = string.Empty;

        /// <summary>
        /// Selects the key rows for one table; both sides are lowered, so names match regardless of
        /// case, and escaped, so underscores and percent signs match only themselves.
        /// </summary>
        public static TableSelect<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> QueryColumnsForTable(
                iDbTable<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> pTable)
        {
                var lDbTable = new MysqlTable(Type);
                var lQuery = lDbTable.Selector();

                lQuery.Conditions.Add(new Condition(new FnLower(lDbTable.TableColumns[col_TABLE_SCHEMA]),
                        ConditionalOperator.LK, new FnLower(new Literal(Utilities.EscapeLike(pTable.DbSchema.Name)))));

                lQuery.Conditions.Add(new Condition(new FnLower(lDbTable.TableColumns[col_TABLE_NAME]),
                        ConditionalOperator.LK, new FnLower(new Literal(Utilities.EscapeLike(pTable.Name)))));

                return lQuery;
        }

        [MysqlColumn()]
        [Data(64)]
        public string TABLE_SCHEMA { get { return mTableSchema; } set { mTableSchema = value;  } }

        [MysqlColumn()]
        [Data(64)]
        public string TABLE_NAME { get { return mTableName; } set { mTableName = value;  } }

        /// <summary>
        /// ColumnStructures matches rows to columns by this value alone; a name with no column row
        /// for the same table makes its dictionary lookup throw KeyNotFoundException.
        /// </summary>
        [Data(64)]
        [MysqlColumn()]
        public string COLUMN_NAME { get { return mColumnName; } set { mColumnName = value;  } }

        [Data(64)]
        [MysqlColumn()]
        public string CONSTRAINT_SCHEMA { get { return mConstraintSchema; } set { mConstraintSchema = value;  } }

        [MysqlColumn()]
        [Data(64)]
        public string CONSTRAINT_NAME { get { return mConstraintName; } set { mConstraintName = value;  } }

        [Data(64)]
        [MysqlColumn()]
        public string REFERENCED_TABLE_SCHEMA { get { return mReferencedTableSchema; } set { mReferencedTableSchema = value;  } }

        [Data(64)]
        [MysqlColumn()]
        public string REFERENCED_TABLE_NAME { get { return mReferencedTableName; } set { mReferencedTableName = value;  } }

        [Data(64)]
        [MysqlColumn()]
        public string REFERENCED_COLUMN_NAME { get { return mReferencedColumnName; } set { mReferencedColumnName = value;  } }

    }

    /// <summary>
    /// All key usage rows for one column, held by ColumnStructure; it adds nothing to List.
    /// </summary>
    class KeyColumnUsageColl : List<KEY_COLUMN_USAGE>
    {
    }
}
