/*
 * Each class pairs display text with codes by index: entry i of sDesc describes entry i of iValue
 * or sValue.
 */
namespace cyraVel.Library0708
{
	public static class DdctrType
	{
		public const int Govt=1;
		public const int Othrs=2;
		/// <summary>
		/// Both arrays must keep equal length and order when adding an entry.
		/// </summary>
		public static string[] sDesc = new string[]{"Government","Others"};
		public static int[] iValue = new int[]{Govt,Othrs};
	}

	public static class PartyStatus
	{
		public const int Company=1;
		public const int Firm=4;
		public const int I_Huf_Gt=6;
		public const int I_Huf_Lt=8;
		public const int CoSoc_LA=10;
		public static string[] sDesc = new string[]{"Company","Firm","I/Huf > 10 Lac","I/Huf upto 10 Lac","Cop.Socty/LA"};
		/// <summary>
		/// Codes skip numbers, so Firm=4 sits at index 1; find a code by searching iValue, not by
		/// indexing with it.
		/// </summary>
		public static int[] iValue = new int[]{Company,Firm,I_Huf_Gt,I_Huf_Lt,CoSoc_LA};
	}

	public static class TdsFormNo
	{
		public const int F24=1;
		public const int F26=4;
		public const int F27=6;
		public const int F27e=8;
		public static string[] sDesc = new string[]{"Form 24","Form 26Q","Form 27","Form 27e"};
		public static int[] iValue = new int[]{F24,F26,F27,F27e};
	}
	public static class TdsSection
	{
		public const string S193="193";
		public const string S194="194";
		public const string S195="195";
		public const string S196="196";
		public static string[] sDesc = new string[]{S193,S194,S195,S196};
		/// <summary>
		/// Text and value arrays hold identical strings.
		/// </summary>
		public static string[] sValue = new string[]{S193,S194,S195,S196};
	}
}
