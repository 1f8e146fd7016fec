/*
 * Converts non-negative numbers into words using the Indian grouping of crores, lacs, thousands
 * and hundreds. NumberInWordsChlln splits a value into those groups, and each group of at most two
 * digits is named from the FiguresInWords enum. The results go into NumberInWords fields, and its
 * ToString joins them with their place names. For a Double, the whole part and the rounded
 * fraction become two NumberInWords held by NumberInWordsDecimal, which joins them with a
 * connecting phrase such as "And Paise".
 */
namespace cyraVel.Library0708
{
		
    using System;
    using System.Text;

	/// <summary>
	/// Holds the word form of each place group of one number; a group that was zero stays null and
	/// ToString skips it, so zero itself yields an empty string.
	/// </summary>
	public class NumberInWords
	{
        /// <summary>
        /// Units and tens hold the single-digit words of the last two digits, so 45 gives "Four"
        /// and "Five", while unitstens holds the whole "Forty Five".
        /// </summary>
        internal String units;
        internal String tens;
        internal String unitstens;
        internal String hundreds;
        internal String thousands;
        internal String lacs;
        internal String crores;

        public String Units
        {
            get
            {
                return this.units;
            }
        }
        public String Tens
        {
            get
            {
                return this.tens;
            }
        }
        public String UnitsTens
        {
            get
            {
                return this.unitstens;
            }
        }
        public String Hundreds
        {
            get
            {
                return this.hundreds;
            }
        }
        public String Thousands
        {
            get
            {
                return this.thousands;
            }
        }
        public String Lacs
        {
            get
            {
                return this.lacs;
            }
        }
        public String Crores
        {
            get
            {
                return this.crores;
            }
        }

        /// <summary>
        /// Builds the text from largest to smallest place; for example 123456789 gives "Twelve
        /// Crores Thirty Four Lacs Fifty Six Thousand Seven Hundred Eighty Nine".
        /// </summary>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            this.StringGen( sb, this.crores, "Crore", "s" );
            this.StringGen( sb, this.lacs, "Lac", "s" );
            this.StringGen( sb, this.thousands, "Thousand", "" );
            this.StringGen( sb, this.hundreds, "Hundred", "" );
            this.StringGen( sb, this.unitstens, "", "" );
            return sb.ToString().Trim();
        }

        private void
        StringGen(StringBuilder sb, String value, String place, String plural)
        {
            // The plural suffix is dropped only when the group is exactly "One", so "One Lac" but
            // "Two Lacs".
            if ( null != value )
                sb.Append(" " + value + " " + place + ( !value.Equals("One") ? plural : "" ) );
        }
    }

    /// <summary>
    /// Pairs the words for a whole number with the words for its fraction digits; decimals stays
    /// null when the fraction rounded to zero.
    /// </summary>
    public class NumberInWordsDecimal
    {
        internal NumberInWords wholenum;
        internal NumberInWords decimals;
        internal String decimalString = "And Paise";

        public NumberInWords WholeNum
        {
            get
            {
                return wholenum;
            }
        }
        public NumberInWords Decimals
        {
            get
            {
                return decimals;
            }
        }

        public String
        ToString(String decimalString)
        {
            if (null == decimalString)
                decimalString = String.Empty;
            StringBuilder sb = new StringBuilder(this.wholenum.ToString());
            // The fraction and joining text are appended only when a nonzero fraction exists, so
            // 12.00 reads just "Twelve".
            if (null != this.decimals)
                sb.Append(" " + decimalString + " " + decimals);
            return sb.ToString();
        }

        public override String ToString()
        {
            // Example: 1250.50 gives "One Thousand Two Hundred Fifty And Paise Fifty", or the
            // caller's joining text in place of "And Paise".
            return this.ToString(this.decimalString);
        }
    }

    public class NumberInWordsChlln
    {
		private enum FiguresInWords : long
		{
			Zero		= 0,
			One			= 1,
			Two			= 2,
			Three		= 3,
			Four		= 4,
			Five		= 5,
			Six			= 6,
			Seven		= 7,
			Eight		= 8,
			Nine		= 9,
			Ten			= 10,
			Eleven		= 11,
			Twelve		= 12,
			Thirteen	= 13,
			Fourteen	= 14,
			Fifteen		= 15,
			Sixteen		= 16,
			Seventeen	= 17,
			Eighteen	= 18,
			Nineteen	= 19,

			Twenty		= 20,
			Thirty		= 30,
			Forty		= 40,
			Fifty		= 50,
			Sixty		= 60,
			Seventy		= 70,
			Eighty		= 80,
			Ninety		= 90,

			Hundred		= 100,
			Thousand	= 1000,
			Lac			= 100000,
			Crore		= 10000000,
		}
        /// <summary>
        /// Figures2WordsIndianLimit is one crore; groups at or above it are handed back to the
        /// Int64 overload rather than the two-digit namer.
        /// </summary>
        private static Int64 Figures2WordsIndianLimit = 10000000,
                              OneLac = 100000, OneThousand = 1000, OneHundred = 100,
                              Ten = 10, Zero = 0;

        public static NumberInWordsDecimal Figures2WordsIndian(Double value)
        {
            return Figures2WordsIndian(value, String.Empty);
        }
        /// <summary>
        /// Uses zero decimal places, so no fraction part is ever produced.
        /// </summary>
        public static NumberInWordsDecimal Figures2WordsIndian(Int32 value)
        {
            return Figures2WordsIndian(value, 0, String.Empty);
        }

        public static NumberInWordsDecimal
        Figures2WordsIndian( Double value, String decimalString )
        {
            return Figures2WordsIndian(value, 2, decimalString);
        }

        public static NumberInWordsDecimal Figures2WordsIndian(
        Double value, Int32 decimalPlaces, String decimalString )
        {
            if (null == decimalString)
                decimalString = String.Empty;
            // Rounded first, so a fraction that rounds up to a whole carries into the whole number.
            value = Math.Round(value, decimalPlaces);
            Int64 numval = Convert.ToInt64( Math.Floor(value) );
            NumberInWordsDecimal nw = new NumberInWordsDecimal();
            // An empty joining text keeps the default "And Paise".
            if (decimalString.Length > 0)
                nw.decimalString = decimalString;
            nw.wholenum = NumberInWordsChlln.Figures2WordsIndian( numval );
            // With 2 places, 1250.50 leaves 0.5, times 100 gives 50, which Convert rounds to the
            // nearest whole number before naming.
            Int64 decimals =  Convert.ToInt16(
               ( value - numval ) * Math.Pow(10, decimalPlaces) );
            if ( decimals != 0 )
                nw.decimals = Figures2WordsIndian( decimals );
            return nw;
        }

        public static NumberInWords Figures2WordsIndian( Int64 value )
        {
            NumberInWords nw = new NumberInWords();
            // A negative Double also lands here, since Math.Floor makes it negative.
            if ( value < 0 )
                throw new ArgumentOutOfRangeException(
                   "Zero or Positive Values Only : " + value + " !!" );

            Int64 remainder;
            Int64 quotient = Math.DivRem(
                value, NumberInWordsChlln.Figures2WordsIndianLimit, out remainder );

            // The crore count is converted by recursion, so it may exceed 99; 1500000000 gives a
            // crore group of "One Hundred Fifty".
            if ( quotient > 0 )
				nw.crores = NumberInWordsChlln.Figures2WordsIndian(
                      Convert.ToInt64(value/NumberInWordsChlln.Figures2WordsIndianLimit) ).ToString();

			// Each step below peels off one place with DivRem and leaves the rest in remainder;
			// below one crore the lac and thousand quotients are at most 99 and the hundreds
			// quotient at most 9, which fits Figures2Words2Digits.
			if ( remainder >= NumberInWordsChlln.OneLac )
			{
				quotient = Math.DivRem( remainder,
				NumberInWordsChlln.OneLac, out remainder );
				nw.lacs = NumberInWordsChlln.Figures2Words2Digits(quotient);
			}

            if ( remainder >= NumberInWordsChlln.OneThousand )
            {
				quotient = Math.DivRem(remainder,
				    NumberInWordsChlln.OneThousand, out remainder);
				nw.thousands = NumberInWordsChlln.Figures2Words2Digits(quotient);
            }

            if ( remainder >= NumberInWordsChlln.OneHundred )
            {
				quotient = Math.DivRem(remainder,
				    NumberInWordsChlln.OneHundred, out remainder);
				nw.hundreds = NumberInWordsChlln.Figures2Words2Digits(quotient);
            }

            // When the last two digits are zero, the method returns here and tens and units stay
            // null.
            if ( remainder > NumberInWordsChlln.Zero )
                nw.unitstens = NumberInWordsChlln.Figures2Words2Digits(remainder);
            else
                return nw; // unitstens

            if ( remainder >= NumberInWordsChlln.Ten )
            {
                quotient = Math.DivRem(remainder,
                    NumberInWordsChlln.Ten, out remainder);
				nw.tens = NumberInWordsChlln.Figures2Words2Digits(quotient);
            }

            if ( remainder > NumberInWordsChlln.Zero )
                nw.units = NumberInWordsChlln.Figures2Words2Digits(remainder);
            return nw;
        }

        /// <summary>
        /// Names a value from 0 to 99; any value in the enum, such as 0 to 20 or an exact ten, is
        /// named directly.
        /// </summary>
        private static string Figures2Words2Digits(Int64 value)
        {
            if ( value < 0 || value > 99 )
                throw new ArgumentOutOfRangeException(
                  "Valid Range : 0 to 99 Only !!" );

            if ( Enum.IsDefined(typeof(FiguresInWords), value) )
                return ( (FiguresInWords)value ).ToString();

            Int64 remainder = 0;
            // For 45, DivRem gives 4 with remainder 5; multiplying by ten gives 40, so the result
            // is "Forty Five".
            value = Math.DivRem(value, NumberInWordsChlln.Ten, out remainder);
            value *= NumberInWordsChlln.Ten;

            String str = String.Empty;
            str += ( (FiguresInWords)value ).ToString();
            str += " " + ( (FiguresInWords)remainder ).ToString();
            return str;
        }


    }
}
