/*
 * Factory for report pages. Without a width, the layout's numeric value is used, so Portrait gives
 * 80 and Landscape gives 132.
 */
namespace abstraction.reporting
{
	public class Reporting
	{
		private static bool sGlobalReplacement = true;
		public static bool GlobalReplacement
		{ 
			get
			{
				return sGlobalReplacement; 
			}
			set
			{
				sGlobalReplacement = value; 
			}
		}

		public static iPage NewReport()
		{
			return Reporting.NewReport(RPageLayout.Portrait);
		}
		public static iPage NewReport(RPageLayout pl)
		{
			return Reporting.NewReport(pl, (int)pl);
		}
		public static iPage NewReport(RPageLayout pl, int width)
		{
			return new RPage(pl, width);
		}		
	}
}
