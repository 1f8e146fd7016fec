/*
 * Defines the root exception of the library, with the usual message, inner-exception and
 * serialization constructors.
 */
using System;
using System.Runtime.Serialization;

namespace abstraction.tattva
{
    /// <summary>
    /// Base of this library's exceptions.
    /// </summary>
    [Serializable]
    public class TattvaException : Exception
    {
        public TattvaException() { }

        public TattvaException(string pMessage) : base(pMessage) { }

        public TattvaException(string pMessage, Exception pInner) : base(pMessage, pInner) { }

        /// <summary>
        /// Used when deserializing; subclasses chain to it and then read their own extra fields.
        /// </summary>
        protected TattvaException(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }
    }
}
