/*
 * Carries a database error as an exception tagged with an ErrorCode. GetObjectData stores the code
 * as an int under the key "ErrorCode", and the deserialization constructor reads it back under the
 * same key, so the two must agree.
 */
using System;
using System.Runtime.Serialization;

namespace abstraction.tattva.sql
{
    /// <summary>
    /// A database error, tagged with an ErrorCode that survives serialization (it crosses .NET Remoting).
    /// </summary>
    [Serializable]
    public class SqlException : TattvaException
    {
        private ErrorCode mErrorCode;

        /// <summary>
        /// With no message given, the enum member's name becomes the message; an undefined value
        /// gives its number.
        /// </summary>
        public SqlException(ErrorCode pErrorCode) : this(pErrorCode, pErrorCode.ToString()) { }

        public SqlException(ErrorCode pErrorCode, string pMessage) : base(pMessage)
        {
            mErrorCode = pErrorCode;
        }

        public SqlException(ErrorCode pErrorCode, Exception pInner) : this(pErrorCode, pErrorCode.ToString(), pInner) { }

        public SqlException(ErrorCode pErrorCode, string pMessage, Exception pInner) : base(pMessage, pInner)
        {
            mErrorCode = pErrorCode;
        }

        protected SqlException(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
        {
            // Casting the stored int back does not check that it is a defined ErrorCode member.
            mErrorCode = (ErrorCode)pInfo.GetInt32("ErrorCode");
        }

        public ErrorCode ErrorCode
        {
            get { return mErrorCode; }
        }

        public override void GetObjectData(SerializationInfo pInfo, StreamingContext pContext)
        {
            // The base data is written first so that the message and inner exception survive
            // alongside the code.
            base.GetObjectData(pInfo, pContext);
            pInfo.AddValue("ErrorCode", (int)mErrorCode);
        }
    }
}
