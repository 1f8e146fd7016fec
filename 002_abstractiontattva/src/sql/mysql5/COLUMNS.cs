/*
 * Reads a MySQL table's column and key metadata from information_schema and reconciles its
 * ordinary columns with the columns declared on the mapped table. COLUMNS maps one row of the
 * COLUMNS view and orders rows by schema, table and ordinal position. ColumnStructure pairs such a
 * row with the KEY_COLUMN_USAGE rows that name the same column. ColumnStructures runs both queries
 * through a MysqlExecutor when it is built, merges the results by column name and sorts them.
 * IntegrateNonKeyColumns then compares the unkeyed columns with the table's SimpleColumns and
 * issues add, modify and drop definitions through the same executor.
 */
using abstraction.tattva.sql;
using System;
using System.Collections.Generic;
using System.Linq;

namespace abstraction.tattva.sql.mysql5 {
    /// <summary>
    /// One database column and its key usage rows; sorting follows the wrapped COLUMNS row.
    /// </summary>
    class ColumnStructure : IComparable
    {
        /// <summary>
        /// Merges the rows by COLUMN_NAME and returns them sorted. A key row naming a column
        /// missing from pColumns makes the indexer throw KeyNotFoundException, and if two column
        /// rows share a name the later one wins. Empty inputs give an empty array.
        /// </summary>
        public static ColumnStructure[] Organize(COLUMNS[] pColumns, KEY_COLUMN_USAGE[] pKeyColumns)
        {
            var lDict = new Dictionary<string, ColumnStructure>();

            foreach (COLUMNS cl in pColumns)
            {
                lDict[cl.COLUMN_NAME] = new ColumnStructure(cl);
            }

            foreach (KEY_COLUMN_USAGE kcu in pKeyColumns)
            {
                    var lStruct = lDict[kcu.COLUMN_NAME];

                    lStruct.KeyColumns.Add(kcu);
            }

            var lList = new List<ColumnStructure>(lDict.Values);
            lList.Sort();

            return lList.ToArray();
        }


        private COLUMNS mColumn;
        private KeyColumnUsageColl mKeyColumns = new KeyColumnUsageColl();

        /// <summary>
        /// Leaves Column null, so CompareTo on such an instance throws NullReferenceException.
        /// </summary>
        public ColumnStructure() {}

        public ColumnStructure(COLUMNS pColumn)
        {
            mColumn = pColumn;
        }

        public COLUMNS Column { get { return mColumn; } }
        public KeyColumnUsageColl KeyColumns { get { return mKeyColumns; } }

        public int CompareTo(object obj)
        {
            if (obj is ColumnStructure)
            {
                return CompareTo((ColumnStructure)obj);
            }

            return 1;
        }

        /// <summary>
        /// Delegates to COLUMNS.CompareTo, so structures sort by the schema, table and ordinal
        /// position of their rows.
        /// </summary>
        public int CompareTo(ColumnStructure pStruct)
        {
            return Column.CompareTo(pStruct.Column);
        }

    }

    class ColumnStructures : List<ColumnStructure>
    {
        private MysqlExecutor mExe;
        private iDbTable<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> mTable;

        /// <summary>
        /// Runs both selects at once, so building the list needs a working executor. It then does
        /// the same name-keyed merge as Organize, with the same KeyNotFoundException for a key row
        /// whose column is absent.
        /// </summary>
        public ColumnStructures(MysqlExecutor pExe, iDbTable<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> lTable)
        {
            mExe = pExe;
            mTable = lTable;

            COLUMNS[] lcolumns = (COLUMNS[])mExe.ExecuteSelect(COLUMNS.QueryColumnsForTable(mTable));
            KEY_COLUMN_USAGE[] lkeyColumns = (KEY_COLUMN_USAGE[])mExe.ExecuteSelect(KEY_COLUMN_USAGE.QueryColumnsForTable(mTable));
            var lDict = new Dictionary<string, ColumnStructure>();

            foreach (COLUMNS cl in lcolumns)
            {
                var lStr = new ColumnStructure(cl);
                lDict[cl.COLUMN_NAME] = lStr;
            }

            foreach (KEY_COLUMN_USAGE kcu in lkeyColumns)
            {
                var lStruct = lDict[kcu.COLUMN_NAME];

                lStruct.KeyColumns.Add(kcu);
            }

            AddRange(lDict.Values);
            Sort();
        }

        /// <summary>
        /// Model columns missing from the database are added, matching names whose MySQL type or
        /// nullability differ are modified, and database columns absent from the model are dropped,
        /// in that order. Example: model {a, b} and database {b, d} with b's type changed give ADD
        /// a, MODIFY b, then a drop of d.
        /// </summary>
        public void IntegrateNonKeyColumns()
        {
            // Only database columns without any key take part, so keyed columns are neither
            // compared nor dropped here.
            var lArray = SimpleColumns();
            var lCols = mTable.TableColumns.SimpleColumns;
            // Model columns keyed by Name; matched entries are removed, so what remains afterwards
            // is the set to add.
            var lDict = new Dictionary<string, iColumn>();

            foreach (iColumn lCol in lCols)
            {
                    lDict[lCol.Name] = lCol;
            }

            {
                var lTypeDiff = new List<iColumn>();

                {
                    var lColl = new List<ColumnStructure>();

                        foreach (var lCol in lArray)
                        {
                                iColumn lFound = null;
                                
                                if (lDict.TryGetValue(lCol.Column.COLUMN_NAME, out lFound))
                                {
                                        lDict.Remove(lCol.Column.COLUMN_NAME);

                                        bool lNotEqual = false;
                                        // Because of the short-circuit, nullability is checked
                                        // only when the types agree.
                                        lNotEqual = lNotEqual || !((MysqlClauses)MysqlClauses.Instance).GetMysqlColumnType(lFound).Equals((string)lCol.Column.COLUMN_TYPE);
                                        // A difference is when the database reports nullable and
                                        // the model says NotNull, or the reverse.
                                        lNotEqual = lNotEqual || (lCol.Column.IsNullable == lFound.ColumnAttr.NotNull);

                                        if (lNotEqual)
                                        {
                                            lTypeDiff.Add(lFound);
                                        }
                                }
                                else
                                {
                                        lColl.Add(lCol);
                                }
                        }

                        // The cast throws InvalidCastException for any model column that is not a
                        // MysqlColumn.
                        foreach (var lcl in lDict.Values) {
                            var lCDdl = new ColumnDdl<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(DdlType.ADD, (MysqlColumn)lcl);
                            mExe.ExecuteDefine(lCDdl);
                        }

                        foreach (var lcl in lTypeDiff)
                        {
                            var lCDdl = new ColumnDdl<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>(DdlType.MODIFY, (MysqlColumn)lcl);
                            mExe.ExecuteDefine(lCDdl);
                        }

                        foreach (var lcl in lColl)
                        {
                                var lMysqlColDrop = new MysqlColumnDrop(lcl);
                                mExe.ExecuteDefine(lMysqlColDrop);
                        }
                }
            }
        }

        /// <summary>
        /// A column qualifies when it has no key usage rows and its COLUMN_KEY is neither PRI nor
        /// MUL; an empty COLUMN_KEY passes, while PRI fails even with no key rows.
        /// </summary>
        public ColumnStructure[] SimpleColumns()
        {
                var lList = new List<ColumnStructure>();
                string lKeyEntity;

                foreach (var lCol in this)
                {
                        lKeyEntity = lCol.Column.COLUMN_KEY;

                        if (lCol.KeyColumns == null || lCol.KeyColumns.Count == 0)
                        {
                                if (!"PRI".Equals(lKeyEntity) && !"MUL".Equals(lKeyEntity))
                                {
                                        lList.Add(lCol);
                                }
                        }
                }

                return lList.ToArray();
        }

    }

    [MysqlTable(typeof(information_schema), DatabaseEngine.MEMORY)]
    class COLUMNS : IComparable
    {

            internal static Type Type = typeof(COLUMNS);

            internal const string col_TABLE_SCHEMA = "TABLE_SCHEMA";
            internal const string col_TABLE_NAME = "TABLE_NAME";

            internal const string IS_NULLABLE_YES = "YES";
            internal const string IS_NULLABLE_NO = "NO";

            private string mTableSchema = string.Empty;
            private string mTableName = string.Empty;
            private string mColumnName = string.Empty;
            /// <summary>
            /// Stays -1 until set, so an unfilled row sorts before position 1 of the same schema
            /// and table.
            /// </summary>
            private long mOrdinalPosition = -1;
            private string mColumnDefault = string.Empty;
            private string mIsNullable = string.Empty;
            private string mColumnType = string.Empty;
            private string mDataType = string.Empty;
            private long mCharMaxLen;
            private long mNumericPrecision;
            private long mNumericScale;
            private string mColumnKey = string.Empty;
            private string mExtra = string.Empty;

            /// <summary>
            /// Wraps both columns and both names in FnLower; each name is escaped with
            /// Utilities.EscapeLike and bound as a Literal parameter before the LK comparison.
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

            [Data(64)]
            [MysqlColumn()]
            public string TABLE_SCHEMA { get { return mTableSchema; } set { mTableSchema = value;  } }

            [Data(64)]
            [MysqlColumn()]
            public string TABLE_NAME { get { return mTableName; } set { mTableName = value;  } }

            [Data(64)]
            [MysqlColumn()]
            public string COLUMN_NAME { get { return mColumnName; } set { mColumnName = value;  } }

            [Data(21)]
            [MysqlColumn()]
            public long ORDINAL_POSITION { get { return mOrdinalPosition; } set { mOrdinalPosition = value;  } }

            [Data(64)]
            [MysqlColumn()]
            public string COLUMN_DEFAULT { get { return mColumnDefault; } set { mColumnDefault = value;  } }

            [Data(3)]
            [MysqlColumn()]
            public string IS_NULLABLE { get { return mIsNullable; } set { mIsNullable = value;  } }

            /// <summary>
            /// True only for exactly YES; NO, an empty string or other casing give false.
            /// </summary>
            public bool IsNullable {
                get
                {
                    return IS_NULLABLE_YES.Equals(IS_NULLABLE);
                }
            }

            [Data(-1)]
            [MysqlColumn()]
            public Text COLUMN_TYPE { get { return (Text)mColumnType; } set { mColumnType = (string)value;  } }

            [Data(64)]
            [MysqlColumn()]
            public string DATA_TYPE { get { return mDataType; } set { mDataType = value;  } }

            [Data(21, NullValue = 0)]
            [MysqlColumn()]
            public long CHARACTER_MAXIMUM_LENGTH { get { return mCharMaxLen; } set { mCharMaxLen = value;  } }

            [Data(21, NullValue = 0)]
            [MysqlColumn()]
            public long NUMERIC_PRECISION { get { return mNumericPrecision; } set { mNumericPrecision = value;  } }

            [Data(21, NullValue = 0)]
            [MysqlColumn()]
            public long NUMERIC_SCALE { get { return mNumericScale; } set { mNumericScale = value;  } }

            [Data(21)]
            [MysqlColumn()]
            public string COLUMN_KEY { get { return mColumnKey; } set { mColumnKey = value;  } }

            [Data(20)]
            [MysqlColumn()]
            public string Extra { get { return mExtra; } set { mExtra = value;  } }

            /// <summary>
            /// Any argument that is not a COLUMNS, null included, yields 1, so this row orders
            /// after it.
            /// </summary>
            public int CompareTo(object obj)
            {
                    if (obj is COLUMNS)
                    {
                            return CompareTo((COLUMNS)obj);
                    }

                    return 1;
            }

            /// <summary>
            /// Compares schema, then table, then ordinal position, each only on a tie. Example:
            /// rows of one table at positions 3 and 1 give a positive result, so position 1 sorts
            /// first.
            /// </summary>
            public int CompareTo(COLUMNS lColumn)
            {
                    int lDiff = TABLE_SCHEMA.CompareTo(lColumn.TABLE_SCHEMA);

                    if (lDiff == 0)
                    {
                            lDiff = TABLE_NAME.CompareTo(lColumn.TABLE_NAME);
                            if (lDiff == 0)
                            {
                                    lDiff = ORDINAL_POSITION.CompareTo(lColumn.ORDINAL_POSITION);
                            }
                    }

                    return lDiff;
            }
    }
}
