/*
 * Accounting-system codes as integer constants, with parallel arrays pairing each code index with
 * its display name.
 */
namespace sellaVex.Library
{
    public static class AccgSystem
    {
        public const int None       = 0;
        public const int Cash       = 1;
        public const int Merc       = 2;

        public static int[] iAccgSystem     = new int[] {0, 1, 2};
        public static string[] sAccgSystem  = new string[] { "None", "Cash", "Mercantile" };
    }
}
