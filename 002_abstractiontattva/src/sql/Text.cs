/*
 * Wraps a string in its own type so query code can tell it apart from a plain string. Implicit
 * conversions let it stand in for a string and back. TextConverter, attached through the
 * TypeConverter attribute, converts only between Text and string, so component-model conversion
 * works for the wrapper.
 */
using System;
using System.ComponentModel;

namespace abstraction.tattva.sql
{
    [Serializable, TypeConverter(typeof(TextConverter))]
    public class Text
    {
        private string mText = string.Empty;

        /// <summary>
        /// Reads TextValue directly, so converting a null Text throws NullReferenceException.
        /// </summary>
        public static implicit operator string(Text pTxt)
        {
            return pTxt.TextValue;
        }

        /// <summary>
        /// A null string gives a Text whose TextValue is null rather than empty.
        /// </summary>
        public static implicit operator Text(string pStr)
        {
            return new Text(pStr);
        }

        public Text()
        { }

        public Text(string pStr)
        {
            mText = pStr;
        }

        public string TextValue
        {
            get
            {
                return mText;
            }
            set
            {
                mText = value;
            }
        }

        public override string ToString()
        {
            return mText;
        }
    }

    public class TextConverter : TypeConverter
    {
        private static readonly Type sStringType = typeof(string);

        /// <summary>
        /// Only string is accepted as a source; every other type returns false without asking the
        /// base converter.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            bool result = false;
            if (sourceType.Equals(sStringType))
            {
                result = true;
            }
            return result;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            bool result = false;
            if (destinationType.Equals(sStringType))
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns null for null or non-string input rather than throwing.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            Text result = null;
            if (value != null && value.GetType().Equals(sStringType))
            {
               result = new Text((string)value);
            }
            return result;
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // The cast throws InvalidCastException when value is not a Text; a null value or a
            // non-string target returns null.
            Text lText = (Text)value;          
            object result = null;
            if (lText != null && destinationType.Equals(sStringType))
            {
                result = lText.TextValue;
            }
            return result;
        }
    }
}
