/*
 * Defines six distinct int codes, 1 to 6, as constants; they are plain values, not bit flags.
 */
namespace cyraVel.Common0708
{
    public static class TaxPaidMode
    {
        public const int ItAst = 1;
        public const int ItChln = 2;
        public const int FbtChln = 3;
        public const int SrvcTax = 4;
        public const int DstrbtdProf = 5;
        public const int TdsSalary = 6;
    }
}
