/*
 * Marks a class as a MySQL schema and exposes typeof of itself through a cached static property.
 */
using System;

namespace abstraction.tattva.sql.mysql5
{
    [Serializable]
    [AttributeUsage(AttributeTargets.Class)]
    public class MysqlSchemaAttribute : SchemaAttribute
    {
        private static readonly Type sType = typeof(MysqlSchemaAttribute);
        public static Type Type { get { return sType; } }

        public MysqlSchemaAttribute()
        {
        }
    }
}
