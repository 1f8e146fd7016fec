/*
 * Adds an AutoGenerate flag and a MySQL-specific static Type handle to the general column
 * attribute. Plain columns use the public parameterless constructor. Columns that refer to another
 * table use MysqlReferenceColumnAttribute, whose public constructor passes the referenced type and
 * the update and delete rules on, because MysqlColumnAttribute offers that constructor only to
 * subclasses.
 */
using System;
using abstraction.tattva.sql;

namespace abstraction.tattva.sql.mysql5
{
    /// <summary>
    /// *Attribute* for a *Column* in a *MySql* *Table*
    /// </summary>
    [Serializable]
    public class MysqlColumnAttribute : ColumnAttribute
    {
        private bool mAutoGen;

        /// <summary>
        /// Hides ColumnAttribute.Type, so MysqlColumnAttribute.Type yields this derived type rather
        /// than the base one.
        /// </summary>
        public static Type Type
        {
            get
            {
                return sType;
            }
        }

        public MysqlColumnAttribute()
        {
        }

        protected MysqlColumnAttribute(Type pRefType, ReferenceRule pUpdate, ReferenceRule pDelete) : base(pRefType, pUpdate, pDelete)
        {
        }

        /// <summary>
        /// Determines whether the *Column* is an auto-generated *Column* or not.
        /// </summary>
        public bool AutoGenerate
        {
            get
            {
                return mAutoGen;
            }
            set
            {
                mAutoGen = value;
            }
        }

        private static readonly Type sType = typeof (MysqlColumnAttribute);
    }

    [Serializable]
    public class MysqlReferenceColumnAttribute : MysqlColumnAttribute
    {
        public MysqlReferenceColumnAttribute(Type pRefType, ReferenceRule pUpdate, ReferenceRule pDelete) : base(pRefType, pUpdate, pDelete)
        {
        }
    }
}
