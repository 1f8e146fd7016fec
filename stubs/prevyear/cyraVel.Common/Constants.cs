// Stand-in for the previous year's release (cyraVel.Common of 2006-07), which cannot be had:
// only the member the migration reads.
namespace cyraVel.Common
{
	public static class Constants
	{
		/// <summary>
		/// Short form of the previous assessment year; the previous release is installed in
		/// folder "I" + ShortYear beside this year's.
		/// </summary>
		public const string ShortYear = "0607";
	}
}
