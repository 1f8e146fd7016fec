/*
 * Provides one shared set of SQL tokens, keywords, type names and function names for composing
 * statements. Callers reach it through Constants.Value because the constructor is protected. Most
 * entries are protected internal instance fields, readable only from this assembly or from
 * subclasses. The constructor builds lookup arrays that map each ConditionalOperator,
 * LogicalOperator and ReferenceRule value to its SQL text, using the enum value cast to int as the
 * index.
 */
using System;

namespace abstraction.tattva.sql
{
    public class Constants
    {
        protected internal char Space = ' ';
        protected internal char Comma = ',';
        protected internal char QuoteSingle = '\'';
        protected internal char Dot = '.';
        protected internal string As = "AS";

        protected internal char BracketOpen = '(';
        protected internal char BracketClose = ')';
        protected internal char Underscore = '_';
        protected internal string Null = "NULL";

        /// <summary>
        /// QueryBuilder.AddParameter writes this marker followed by the parameter's index, e.g. ?0
        /// for the first value.
        /// </summary>
        protected internal char Parameter = '?';

        #region SELECT
        protected internal string Select = "SELECT";
        protected internal string From = "FROM";
        protected internal string Where = "WHERE";
        protected internal string GroupBy = "GROUP BY";
        protected internal string Having = "HAVING";
        protected internal string OrderBy = "ORDER BY";
        protected internal char Star = '*';
        #endregion SELECT

        #region CREATE
        protected internal string Create = "CREATE";
        /// <summary>
        /// The schema keyword is written as DATABASE.
        /// </summary>
        protected internal string Schema = "DATABASE";
        protected internal string Drop = "DROP";
        protected internal string Table = "TABLE";

        protected internal string Default = "DEFAULT";
        protected internal string Unique = "UNIQUE";
        protected internal string AutoGenerate = "AUTO_GENERATE";
        protected internal string Constraint = "CONSTRAINT";
        protected internal string PrimaryKey = "PRIMARY KEY";
        protected internal string ForeignKey = "FOREIGN KEY";

        protected internal string Distinct = "DISTINCT";
        protected internal string References = "REFERENCES";

        /// <summary>
        /// Each array is indexed by casting the matching enum value to int and is filled in the
        /// constructor; for example, ConditionalOperators[(int)ConditionalOperator.NotEqual] gives
        /// &lt;&gt;.
        /// </summary>
        public string[] ConditionalOperators;
        public string[] LogicalOperators;
        protected internal string[] ReferenceRules;

        /// <summary>
        /// Name prefixes for primary key and foreign key constraints.
        /// </summary>
        protected internal string PKeyPrefix = "PK_";
        protected internal string RefPrefix = "FK_";
        #endregion CREATE

        #region INSERT
        protected internal string Insert = "INSERT";
        protected internal string Into = "INTO";
        protected internal string Values = "VALUES";
        #endregion INSERT

        #region UPDATE
        protected internal string Update = "UPDATE";
        protected internal string Set = "SET";
        #endregion UPDATE

        #region DELETE
        protected internal string Delete = "DELETE";
        protected internal string On = "ON";
        #endregion DELETE

        #region ALTER
        protected internal string Alter = "ALTER";
        protected internal string Add = "ADD";
        protected internal string Modify = "MODIFY";
        protected internal string Column = "COLUMN";
        #endregion

        #region Types

        #region CLR - DbTypes
        /// <summary>
        /// SQL column type names; the Type fields that follow name CLR types, among them this
        /// library's own Text class.
        /// </summary>
        protected internal string SqlInteger = "INTEGER";
        protected internal string SqlLong = "BIGINT";
        protected internal string SqlVarchar = "VARCHAR";
        protected internal string SqlNumeric = "NUMERIC";
        protected internal string SqlText = "TEXT";
        protected internal string SqlCharacter = "CHAR";
        protected internal string SqlDateTime = "DATETIME";
        #endregion CLR - DbTypes

        protected internal Type TypeInteger = typeof(int);
        protected internal Type TypeLong = typeof(long);
        protected internal Type TypeString = typeof(string);
        protected internal Type TypeDouble = typeof(double);
        protected internal Type TypeCharacter = typeof(char);
        /// <summary>
        /// Text is the library's string wrapper, which QueryBuilder unwraps to its string before
        /// storing a parameter.
        /// </summary>
        protected internal Type TypeText = typeof(Text);
        protected internal Type TypeDateTime = typeof(DateTime);
        #endregion Types

        #region Functions
        protected internal string FnLower = "lower";
        protected internal string FnUpper = "upper";
        protected internal string FnSubstring = "substring";
        protected internal string FnMax = "max";
        protected internal string FnMin = "min";
        #endregion Functions

        /// <summary>
        /// Created once on first use of the class and shared by every caller. The fields are not
        /// readonly, so a change made through Value affects every later use.
        /// </summary>
        private static Constants sValue = new Constants();
        public static Constants Value
        {
            get
            {
                return sValue;
            }
        }

        /// <summary>
        /// Arrays are sized from each enum's value count, so every enum value must lie between 0
        /// and count-1. A value that is given no text here stays null in its array.
        /// </summary>
        protected Constants()
        {
            ConditionalOperators = new string[Enum.GetValues(typeof(ConditionalOperator)).Length];
            ConditionalOperators[(int)ConditionalOperator.Equal] = "=";
            ConditionalOperators[(int)ConditionalOperator.NotEqual] = "<>";
            ConditionalOperators[(int)ConditionalOperator.GreaterThan] = ">";
            ConditionalOperators[(int)ConditionalOperator.LessThan] = "<";
            ConditionalOperators[(int)ConditionalOperator.GreaterThanEqualTo] = ">=";
            ConditionalOperators[(int)ConditionalOperator.LessThanEqualTo] = "<=";
            ConditionalOperators[(int)ConditionalOperator.Like] = "LIKE BINARY";
            ConditionalOperators[(int)ConditionalOperator.In] = "IN";
            ConditionalOperators[(int)ConditionalOperator.Is] = "IS";
            ConditionalOperators[(int)ConditionalOperator.NotLike] = "NOT LIKE BINARY";
            ConditionalOperators[(int)ConditionalOperator.NotIn] = "NOT IN";

            LogicalOperators = new string[Enum.GetValues(typeof(LogicalOperator)).Length];
            LogicalOperators[(int)LogicalOperator.AND] = "AND";
            LogicalOperators[(int)LogicalOperator.OR] = "OR";
            LogicalOperators[(int)LogicalOperator.NOT] = "NOT";
        
            ReferenceRules = new string[Enum.GetValues(typeof(ReferenceRule)).Length];
            ReferenceRules[(int)ReferenceRule.Cascade] = "CASCADE";
            ReferenceRules[(int)ReferenceRule.Restrict] = "RESTRICT";
            ReferenceRules[(int)ReferenceRule.SetNull] = "SET NULL";
            ReferenceRules[(int)ReferenceRule.NoAction] = "NO ACTION";
          }
    }
}
