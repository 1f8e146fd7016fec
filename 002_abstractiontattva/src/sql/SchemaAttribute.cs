/*
 * Declares the abstract serializable base for schema-level SQL attributes, exposing its cached
 * Type for reflection lookups.
 */
using System;

namespace abstraction.tattva.sql
{
    [Serializable]
    public abstract class SchemaAttribute : SqlAttribute
    {
        private static readonly Type sType = typeof(SchemaAttribute);
        public static Type Type
        {
            get
            {
                return sType;
            }
        }

        protected SchemaAttribute()
        { }
    }
}
