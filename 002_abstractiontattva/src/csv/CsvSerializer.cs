/*
 * Writes arrays of T to a stream as UTF-8 CSV and reads them back, with one column per public
 * instance property marked with CsvAttribute. The constructor gathers those properties once, and
 * Serialize and Deserialize both walk them in the same order, so a field is tied to its property
 * only by its position. Separator, record separator and encloser come from the inherited
 * CsvConfig. Deserialize passes the serializer itself to CsvStreamReader, so both directions share
 * one configuration. HeaderLine must agree between writer and reader, because the reader skips the
 * first record without checking it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;

namespace abstraction.tattva.csv
{
    public class CsvSerializer<T> : CsvConfig where T : new()
    {
        /// <summary>
        /// When true, Serialize writes a header record and Deserialize discards the first record;
        /// it is false by default.
        /// </summary>
        private bool mHeaderLine;
        private PropertyInfo[] mCsvProps = new PropertyInfo[] { };
        private Type pParseType = typeof(T);

        public CsvSerializer()
        {
            // Column order is the order in which GetProperties returns the marked properties; a
            // type with no marked property leaves mCsvProps as the empty array.
            PropertyInfo[] lArrPropInfo = typeof(T).GetProperties(BindingFlags.Instance | BindingFlags.Public);
            List<PropertyInfo> lListCsvProps = new List<PropertyInfo>();
            foreach (PropertyInfo lPropInfo in lArrPropInfo)
            {
                CsvAttribute lAttr = (CsvAttribute)Attribute.GetCustomAttribute(lPropInfo, typeof(CsvAttribute));
                if(lAttr!=null) {
                    lListCsvProps.Add(lPropInfo);
                }
                mCsvProps = lListCsvProps.ToArray();
            }
        }

        protected PropertyInfo[] CsvProps
        {
            get
            {
                return mCsvProps;
            }
        }

        public Type ParseType {
            get {
                return pParseType;
            }
        }

        public bool HeaderLine
        {
            get
            {
                return mHeaderLine;
            }
            set
            {
                mHeaderLine = value;
            }
        }

        public void Serialize(T[] pItems, Stream pDstStream)
        {
            // The whole text is built in memory and written with one Write call; the stream is
            // neither flushed nor closed here, so the caller keeps ownership of it.
            StringBuilder lCsv = new StringBuilder();
            // A header line of the property names first, as Deserialize skips one when HeaderLine is set.
            if (mHeaderLine)
            {
                // Header names go through Enclose like values, so a name holding a separator still
                // stays one field.
                lCsv.Append(string.Join(Separator, Array.ConvertAll(mCsvProps, p => Enclose(p.Name)))).Append(RecordSeparator);
            }
            // Convert.ToString gives an empty string for a null property value, which Deserialize
            // later reads back as the type's default.
            foreach (T lItem in pItems)
            {
                // Values in the current culture, as Deserialize converts them back.
                lCsv.Append(string.Join(Separator, Array.ConvertAll(mCsvProps, p => Enclose(Convert.ToString(p.GetValue(lItem, null)))))).Append(RecordSeparator);
            }
            byte[] lBytes = Encoding.UTF8.GetBytes(lCsv.ToString());
            pDstStream.Write(lBytes, 0, lBytes.Length);
        }

        /// <summary>
        /// Encloses a field where CsvStreamReader needs it to read the field back: a separator,
        /// encloser or line break inside it; an encloser inside is doubled.
        /// </summary>
        private string Enclose(string pField)
        {
            // With an empty FieldEncloser nothing is ever enclosed. Example with separator , and
            // encloser ": the field a"b,c holds both, so it is written as "a""b,c".
            if (FieldEncloser.Length > 0 && (pField.Contains(Separator) || pField.Contains(FieldEncloser) || pField.Contains(RecordSeparator)))
            {
                return FieldEncloser + pField.Replace(FieldEncloser, FieldEncloser + FieldEncloser) + FieldEncloser;
            }
            return pField;
        }

        public T[] Deserialize(Stream pSrcStream)
        {
            List<T> lListResult = new List<T>();
            iCsvStreamReader lCsvReader = new CsvStreamReader(pSrcStream, this);
            if (mHeaderLine)
            {
                // The header record is thrown away unread, whatever it contains.
                lCsvReader.ReadRecord();
            }
            while (lCsvReader.MoreRecords)
            {
                T lCurrRecord = new T();
                string[] lCurrRecordAtts = lCsvReader.ReadRecord();
                // Extra fields are ignored, and properties past the last field keep the value new
                // T() gave them; the record a,b read into three properties sets only the first
                // two.
                int length = Math.Min(lCurrRecordAtts.Length, mCsvProps.Length);
                for (int i = 0; i < length; i++)
                {
                    string lCurrRecordAtt = lCurrRecordAtts[i];
                    PropertyInfo lCurrProp = mCsvProps[i];
                    if (lCurrRecordAtt.Equals(string.Empty))
                    {
                        lCurrRecordAtt = GetDefaultValueStringForType(lCurrProp);
                    }
                    try
                    {
                        // ChangeType parses with the current culture. A property without a public
                        // setter makes GetSetMethod return null, and that failure also ends up in
                        // the catch below as a FormatException.
                        lCurrProp.GetSetMethod().Invoke(lCurrRecord, new object[] {Convert.ChangeType(lCurrRecordAtt, lCurrProp.PropertyType)});
                    }
                    catch (Exception lEx)
                    {
                        // A field that cannot be converted stops the read with an error naming it,
                        // so no record is lost without notice.
                        throw new FormatException("CSV field " + lCurrProp.Name + " cannot be read from \"" + lCurrRecordAtt + "\"", lEx);
                    }
                }
                // Empty records are dropped.
                if (lCurrRecordAtts.Length > 0)
                {
                    lListResult.Add(lCurrRecord);
                }
            }
            return lListResult.ToArray();
        }

        /// <summary>
        /// An empty field becomes 0 for int, double and long, and DateTime.MinValue written in the
        /// current culture for DateTime, which ChangeType then parses back; any other type gets the
        /// empty string, which a string property takes as is.
        /// </summary>
        private string GetDefaultValueStringForType(PropertyInfo lProp)
        {
            if (lProp.PropertyType.Equals(typeof(int)) || lProp.PropertyType.Equals(typeof(double)) || lProp.PropertyType.Equals(typeof(long)))
            {
                return "0";
            }
            else if (lProp.PropertyType.Equals(typeof(DateTime)))
            {
                DateTime lDateTimeMin = DateTime.MinValue;
                return lDateTimeMin.ToString();
            }
            return string.Empty;
        }
    }
}
