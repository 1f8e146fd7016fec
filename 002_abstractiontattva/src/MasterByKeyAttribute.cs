/*
 * Marks a property with a tattva attribute allowed only on properties, and exposes its Type
 * through a cached static field.
 */
using System;

namespace abstraction.tattva
{
    [AttributeUsage(AttributeTargets.Property)]
    public class MasterByKeyAttribute : TattvaAttribute
    {
        private static readonly Type sType = typeof(MasterByKeyAttribute);
        public static Type Type { get { return sType; } }

        public MasterByKeyAttribute() : base() { }
    }
}
