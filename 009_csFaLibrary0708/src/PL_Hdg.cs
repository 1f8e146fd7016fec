/*
 * Defines three profit-and-loss heading codes, 1 to 3, with matching description and value arrays
 * read at index code minus one.
 */
namespace cs_Fa.Library0708 
{
	public static class PL_Hdg
	{
		public const int TPL = 1;
		public const int PL = 2;
		public const int IE = 3;


		public static string[] sPL_Hdg = new string[] { "Trading & PL A/c", "P & L A/c", "Income & Expenditure A/c" };
		public static int[] iPL_Hdg = new int[] { TPL, PL, IE };
	}
}
