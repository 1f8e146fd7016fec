/*
 * Maps MySQL's information_schema schema and its SCHEMATA view, and builds a select that finds a
 * schema row by name.
 */
using abstraction.tattva.sql;
using System;

namespace abstraction.tattva.sql.mysql5 {
        /// <summary>
        /// Empty marker type that the MysqlTable attributes on SCHEMATA, TABLES, COLUMNS and
        /// KEY_COLUMN_USAGE name as their schema.
        /// </summary>
        [MysqlSchema()]
        class information_schema {}

        [MysqlTable(typeof(information_schema), DatabaseEngine.MEMORY)]
        class SCHEMATA {

                private static readonly Type sType = typeof(SCHEMATA);

                public static Type Type { get { return sType;  } }

                public const string colSCHEMA_NAME = "SCHEMA_NAME";

                [MysqlColumn()]
                [Data(64)]
                public string SCHEMA_NAME { get { return mSchemaName; } set { mSchemaName = value;  } }

                public static TableSelect<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> 
                        QuerySchema(iDbSchema<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute> pSchema)
                {
                        var lDbTable = new MysqlTable(Type);
                        var lQuery = lDbTable.Selector();

                        // The schema name is escaped with Utilities.EscapeLike, bound as a Literal
                        // parameter inside FnLower, and compared with LK against the SCHEMA_NAME
                        // column.
                        lQuery.Conditions.Add(new Condition(lDbTable.TableColumns[colSCHEMA_NAME], ConditionalOperator.LK, new FnLower(new Literal(Utilities.EscapeLike(pSchema.Name)))));

                        return lQuery;
                }

                private string mSchemaName = string.Empty;

        }
}
