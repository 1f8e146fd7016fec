/*
 * Holds the CSV settings as mutable strings: field separator, record separator and field encloser,
 * defaulting to comma, CRLF and a double quote. CsvSerializer derives from this class, so the
 * settings are set on a serializer itself. They are read when writing and handed to the stream
 * reader when reading.
 */
namespace abstraction.tattva.csv
{
    public class CsvConfig
    {
        public const string DefaultFieldSeparator = ",";
        public const string DefaultRecordSeparator = "\r\n";
        public const string DefaultFieldEncloser = "\"";

        private string mSeparator = DefaultFieldSeparator;
        public string Separator
        {
            get
            {
                return mSeparator;
            }
            set
            {
                mSeparator = value;
            }
        }

        private string mRecordSep = DefaultRecordSeparator;
        public string RecordSeparator
        {
            get
            {
                return mRecordSep;
            }
            set
            {
                mRecordSep = value;
            }
        }

        private string mFieldEncl = DefaultFieldEncloser;
        public string FieldEncloser
        {
            get
            {
                return mFieldEncl;
            }
            set
            {
                mFieldEncl = value;
            }
        }
    }
}
