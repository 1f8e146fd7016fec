// Stand-in for OpenOffice's CLI-UNO base types: uno.Any (the UNO "any" value) and
// uno.util.Bootstrap (connection to the office process). There is no office here: Bootstrap hands
// out the in-process stand-in office of Office.cs.
using System;

namespace uno
{
    /// <summary>
    /// A typed value passed to and from UNO properties
    /// </summary>
    public struct Any
    {
        private object mValue;

        public Any(bool pValue) : this(typeof(bool), pValue) { }
        public Any(string pValue) : this(typeof(string), pValue) { }
        public Any(int pValue) : this(typeof(int), pValue) { }
        public Any(short pValue) : this(typeof(short), pValue) { }
        public Any(float pValue) : this(typeof(float), pValue) { }

        public Any(Type pType, object pValue)
        {
            mValue = pValue;
        }

        public object Value
        {
            get { return mValue; }
        }
    }
}

namespace uno.util
{
    public static class Bootstrap
    {
        /// <summary>
        /// Returns the context of the (stand-in) office; every caller shares the one desktop
        /// </summary>
        public static unoidl.com.sun.star.uno.XComponentContext bootstrap()
        {
            return unoidl.standin.ServiceManager.Instance;
        }
    }
}
