#region

using System;
using System.Reflection;

#endregion
namespace cyraVel.Common0708
{
    /// <summary>
    /// Specifies that the attribute has a new Decode(Type, object) method which will be called
    /// when decoding it. This method is expected to be static.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DecodeAttribute : Attribute
    {
        private const string sMethodName = "Decode";

        private Type mType;

        /// <summary>
        /// Calls a public static method named Decode on the given type and returns its result as a
        /// string; the type must declare one with a single parameter, or the lookup returns null
        /// and the call throws.
        /// </summary>
        public static string Decode(Type pType, object pValue)
        {
            MethodInfo mi = pType.GetMethod(sMethodName, BindingFlags.Static | BindingFlags.Public);
            return (string)mi.Invoke(null, new object[] { pValue });
        }

        #region constructors
        /// <summary>
        /// The type given here is the one whose static Decode method is used for the property.
        /// </summary>
        public DecodeAttribute(Type pType)
        {
            mType = pType;
        }
        #endregion

        #region properties
        public Type Type
        {
            get { return mType; }
        }
        #endregion
    }

}
