#region

using System;

#endregion

namespace cyraVel.Common0708
{
    /// <summary>
    /// Provides static utility methods for double.
    /// </summary>
    public static class UtilsDouble
    {
        public static bool CheckExactValue(double dblvalue, decimal exactVal)
        {

            // The double is rounded to 4 decimals before comparing, so 1.23449 compares equal to
            // 1.2345m.
            return exactVal.Equals(Convert.ToDecimal(Math.Round(dblvalue, 4)));

        }
        /// <summary>
        /// Returns 0 for empty or non-numeric text.
        /// </summary>
        public static double GiveDouble(string pText)
        {
            double dbl = 0;

            if (UtilsString.IsDouble(pText))
            {
                try
                {
                    dbl = Convert.ToDouble(pText);
                }
                catch
                {
                    //a silent catch, should not ordinarily happen since
                    //IsDouble ensures no FormatException !!
                }
            }
            return dbl;
        }

        public static bool IsDiffZero(double pOne, double pTwo)
        {
            // Going through decimal compares at decimal precision; a value outside decimal's range
            // throws OverflowException.
            return (Convert.ToDecimal(pOne) - Convert.ToDecimal(pTwo)) == 0;
        }
    }
}
