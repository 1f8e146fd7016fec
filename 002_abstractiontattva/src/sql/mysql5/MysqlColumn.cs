/*
 * Maps one reflected property to a MySQL column and writes its definition for table creation. The
 * constructor builds the owning MysqlTable from the property's declaring type, and for DateTime
 * properties it makes DateTime.MinValue the null value. GetColumnDefinition appends the quoted
 * name, the SQL type and size, and then either default, unique and not-null clauses for non-key
 * columns or auto-generate for primary keys.
 */
using System;
using System.Reflection;
using System.Text;


namespace abstraction.tattva.sql.mysql5
{
    [Serializable]
    public class MysqlColumn : 
        aDbColumn<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute>
    {
        private MysqlTable                  mMysqlTable;

        public MysqlColumn(PropertyInfo pProp) : base(pProp) 
        {
            // A new MysqlTable is built in each constructor, so every column holds its own table
            // object rather than one shared with its sibling columns.
            mMysqlTable = new MysqlTable(pProp.DeclaringType);

            if (pProp.PropertyType.Equals(Constants.Value.TypeDateTime))
            {
                // DateTime cannot hold null, so MinValue is the value the data attribute treats as
                // null for such properties.
                DataAttr.NullValue = DateTime.MinValue;
            }
        }

        public override iDbTable<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute> DbTable
        { 
            get { return mMysqlTable; } 
        }

        public override void GetColumnDefinition(QueryBuilder pQuery)
        {
            abstraction.tattva.sql.mysql5.MysqlConstants MysqlConstants = abstraction.tattva.sql.mysql5.MysqlConstants.Instance;

            StringBuilder lBuilder = pQuery.Builder;

            // Quoted, so a column named like a reserved word (e.g. Range) can be created.
            lBuilder.Append('`').Append(PropertyInfo.Name).Append('`');
            lBuilder.Append(MysqlConstants.Space);
            lBuilder.Append(Clauses.Value.GetSqlTypes(PropertyInfo.PropertyType));
            // Length and decimals from the data attribute are written right after the base type
            // name, so the type and its size stay together.
            Clauses.Value.WriteSqlType(DataAttr.Length, DataAttr.Decimals, PropertyInfo.PropertyType, lBuilder);

            // Primary key columns get none of the default, unique or not-null clauses; the only
            // thing they can get is auto-generate.
            if (!DbColumnAttr.PrimaryKey)               //columns in table constraint
            {
                if (DbColumnAttr.DefaultValue != null)
                {
                    lBuilder.Append(MysqlConstants.Space);
                    lBuilder.Append(MysqlConstants.Default);
                    lBuilder.Append(MysqlConstants.Space);

                    // The default is added as a query parameter instead of being appended as
                    // literal text.
                    pQuery.AddParameter(DbColumnAttr.DefaultValue);
                }

                if (DbColumnAttr.Unique)
                {
                    lBuilder.Append(MysqlConstants.Space);
                    lBuilder.Append(MysqlConstants.Unique);
                }

                if (DbColumnAttr.NotNull)
                {
                    lBuilder.Append(MysqlConstants.Space);
                    // NOT is looked up in the logical operator table by the enum's integer value,
                    // and together with the spaces and Null it forms NOT NULL.
                    lBuilder.Append(MysqlConstants.LogicalOperators[(int)LogicalOperator.NOT]);
                    lBuilder.Append(MysqlConstants.Space);
                    lBuilder.Append(MysqlConstants.Null);
                }
            }
            else if (DbColumnAttr.AutoGenerate)
            {
                lBuilder.Append(MysqlConstants.Space);
                lBuilder.Append(MysqlConstants.AutoGenerate);
            }
        }
    }
}
