/*
 * Checks input from forms: a name needs a non-blank value, and months worked must parse as an
 * integer from 1 to 12.
 */
using System;

namespace cyraVel.Common0708
{
    /// <summary>
    /// Provides static utility methods for validation.
    /// </summary>
    public static class UtilsValidation
    {
        public static bool IsNameValid(string pName)
        {
            return ((pName != null) && (pName.Trim().Length > 0));
        }

        public static bool IsSalMonthsWorkedValid(string pMonths)
        {
            bool isValid = false;
            if (pMonths != null)
            {
                try
                {
                    // " 6 " is valid, while "13", "abc" or null give false, because conversion
                    // errors are swallowed.
                    int count = Convert.ToInt32(pMonths.Trim());
                    isValid = ((count >= 1) && (count <= 12));
                }
                catch { }
            }
            return isValid;
        }
    }
}
