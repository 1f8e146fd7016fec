/*
 * Defines Dr as 0 and Cr as 1, which equal their indexes in both label arrays.
 */
namespace cs_Fa.Library0708 
{
	public static class DrCr
	{
		public const int Dr = 0;
		public const int Cr = 1;

		public static string[] sDrCr = new string[] { "Debit", "Credit" };
		public static int[] iCDrCr = new int[] { 0, 1 };
        public static string[] shortDrCr = new string[] { "Dr", "Cr" };
	}
}
