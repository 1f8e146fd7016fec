namespace abstraction.tattva
{
    using System;

    /// <summary>
    /// To find out whether a <c>Property</c> 
    /// is in a list of values
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property)]
    public class ContainsAttribute : TattvaAttribute
    {
        /// <summary>
        /// Cached Type used when looking up this attribute by reflection.
        /// </summary>
        public static readonly Type Type = typeof(ContainsAttribute);
    }
}
