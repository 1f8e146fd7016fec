/*
 * Declares a serializable marker attribute for properties that carries no data; its static Type
 * returns the cached attribute type for reflection lookups.
 */
using System;

namespace abstraction.tattva
{
    [Serializable, AttributeUsage(AttributeTargets.Property)]
    public class MasterDataAttribute : TattvaAttribute
    {
        private static readonly Type sType = typeof(MasterDataAttribute);
        public static Type Type
        {
            get
            {
                return sType;
            }
        }

        public MasterDataAttribute()
        { }
    }
}
