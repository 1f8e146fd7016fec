/*
 * Defines three balance-sheet style codes, 1 to 3, with matching description and value arrays read
 * at index code minus one.
 */
namespace cs_Fa.Library0708 
{
	public 	class BalSheetStyle
	{
		public const int Detailed = 1;
		public const int Summarised = 2;
        public const int Annexures = 3;

        public static string[] sDesc = 
			new string[] { "Detailed" , "Summarised", "Annexures" };

		public static int[] iValue = 
			new int[] { Detailed, Summarised, Annexures };
	}
}
