/*
 * Integer constants 1 to 5 numbering sub-modules, used as plain ints.
 */
namespace cyraVel.Library0708 {
	public static class iCgSubModule {
		public const int IndivExps = 1;
		public const int IndivDedn = 2;
		public const int CmnExps = 3;
		public const int DmdGainST = 4;
		public const int DmdGainLT = 5;
	}
}
