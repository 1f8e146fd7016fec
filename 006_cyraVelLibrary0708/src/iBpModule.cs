/*
 * Integer constants 1 to 12 numbering business-profit modules; a static class, so callers use them
 * as plain ints.
 */
namespace cyraVel.Library0708 {
	public static class iBpModule {
		public const int Ics = 1;
		public const int Dcs = 2;
		public const int Expns = 3;
		public const int Income = 4;
		public const int Add44AD = 5;
		public const int Ded44AD = 6;
		public const int Add44AE = 7;
		public const int Ded44AE = 8;
		public const int Add44AF = 9;
		public const int Ded44AF = 10;
		public const int AddBukProf = 11;
		public const int DedBukProf = 12;
	}
}
