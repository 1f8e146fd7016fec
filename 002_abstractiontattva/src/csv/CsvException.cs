/*
 * Defines the serializable exception for CSV failures, which carries a CsvErrorCode alongside the
 * message. When it is built from a code alone, the code's name becomes the message. The code is
 * stored and restored under the key CsvErrorCode, so GetObjectData and the serialization
 * constructor must use the same name.
 */
using System;
using System.Runtime.Serialization;

namespace abstraction.tattva.csv
{
    [Serializable]
    public class CsvException : TattvaException
    {
        private CsvErrorCode mErrorCode;
        public CsvException()
        {
        }

        public CsvException(string pMessage) : base(pMessage)
        {
        }

        public CsvException(CsvErrorCode pErrorCode) : this(pErrorCode, pErrorCode.ToString())
        {
        }

        public CsvException(CsvErrorCode pErrorCode, string pMessage) : base(pMessage)
        {
            mErrorCode = pErrorCode;
        }

        protected CsvException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            mErrorCode = (CsvErrorCode)info.GetValue("CsvErrorCode", typeof(CsvErrorCode));
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("CsvErrorCode", mErrorCode);
        }
    }
}
