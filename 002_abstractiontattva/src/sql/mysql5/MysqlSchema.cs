/*
 * Builds a MySQL schema from a schema type by turning each of its public properties into a table
 * of that property's type. When the MysqlTable constructor throws SqlException for a property,
 * that property is skipped without error. SchemaTables calls MysqlTables each time it is read, so
 * the list is rebuilt on every access.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace abstraction.tattva.sql.mysql5
{
    [Serializable]
    public class MysqlSchema :
        aDbSchema<MysqlSchemaAttribute, MysqlTableAttribute, MysqlColumnAttribute>
    {
        public MysqlSchema(Type pSchemaType) : base(pSchemaType) { }

        public override iDbTable<MysqlColumnAttribute, MysqlTableAttribute, MysqlSchemaAttribute>[] SchemaTables
        {
            get
            {
                return MysqlTables().ToArray();
            }
        }

        public List<MysqlTable> MysqlTables()
        {
            List<MysqlTable> lTables = new List<MysqlTable>();

            PropertyInfo[] lProps = SchemaType.GetProperties();
            foreach (PropertyInfo prop in lProps)
            {
                try
                {
                    MysqlTable dbTable = new MysqlTable(prop.PropertyType);
                    lTables.Add(dbTable);
                }
                catch (SqlException)
                {
                }
            }

            return lTables;
        }
    }
}
