/*
 * Holds the table of taxpayer status codes and converts a one-letter status index into codes and
 * text. The static constructor fills the table once, and its three columns are reached through the
 * code, indx and text constants. The generic lookups scan the table row by row for the index
 * letter, while the form-specific mappings use fixed if chains that never read the table.
 */
using cyraVel.Common0708;
using System;
using System.Collections.Generic;

namespace cyraVel.Library0708
{
	public class Status
	{
		static Status()
		{
			// Each index letter appears once, but the four trust rows share code 08.
			string[ , ] _status = new string[ 15, 3 ]
				{
					{ "01", "I", "Individual" },
					{ "02", "N", "Non-specified HUF" },
					{ "03", "H", "Specified HUF" },
					{ "04", "4", "Liable to Form 4A" },
					{ "05", "B", "Firm-Business" },
					{ "06", "P", "Firm-Profession" },
					{ "07", "A", "Association of Person" },
					{ "08", "G", "Charitable Trust" },
					{ "08", "D", "Definite Trust" },
					{ "08", "E", "Discritionary Trust" },
					{ "08", "W", "Trust by Will" },
					{ "11", "C", "Co-operative Society" },
					{ "12", "L", "Public Company" },
					{ "13", "T", "Private Company" },
					{ "15", "O", "Other than Domestic Co." }
				};

			status = _status;
		}

		public const int code = 0;
		public const int indx = 1;
		public const int text = 2;

		/// <summary>
		/// All lists every index letter in table order; these strings are letter sets tested with
		/// IsStatusTrue.
		/// </summary>
		public const string All = "INH4BPAGDEWCLTO";
		public const string Firms = "BP";
		public const string Company = "LTO";
		public const string PvtTrust = "DEW";

		public const string Huf = "HN";
		public const string Indiv = "I";

		public static string[ , ] status;

		/// <summary>
		/// Substring test: IsStatusTrue("T", Company) finds "T" at position 1 in "LTO" and returns
		/// true. An empty indxStatus also returns true, since IndexOf of an empty string is 0.
		/// </summary>
		public static bool IsStatusTrue( string indxStatus, string trueStatus )
		{
			return trueStatus.IndexOf( indxStatus ) > -1;
		}

		/// <summary>
		/// GetStatusCdTxt("L") returns "12-Public Company"; an unknown letter returns an empty
		/// string, and null throws NullReferenceException.
		/// </summary>
		public static string GetStatusCdTxt( string sStatNdx )
		{
			for ( int i = 0 ; i < status.GetLength( 0 ) ; i++ )
			{
				if ( sStatNdx.Equals( status[ i, indx ] ) )
				{
					return status[ i, code ] + "-" + status[ i, text ];
				}
			}

			return "";
		}

		public static string GetStatusTxt( string sStatNdx )
		{
			for ( int i = 0 ; i < status.GetLength( 0 ) ; i++ )
			{
				if ( sStatNdx.Equals( status[ i, indx ] ) )
				{
					return status[ i, text ];
				}
			}

			return "";
		}

		/// <summary>
		/// All trust letters give "08", so the code alone cannot recover the letter.
		/// </summary>
		public static string GetStatusCd( string sStatNdx )
		{
			for ( int i = 0 ; i < status.GetLength( 0 ) ; i++ )
			{
				if ( sStatNdx.Equals( status[ i, indx ] ) )
				{
					return status[ i, code ];
				}
			}

			return "";
		}

		/// <summary>
		/// Anything other than B, P or C, including unknown letters and null, yields "5".
		/// </summary>
		public static string GetStatusCd_F5( string sStatNdx )
		{
			string valRetrn = "5";

			if ( sStatNdx == "B" || sStatNdx == "P" )
				valRetrn = "1";
			else if ( sStatNdx == "C" )
				valRetrn = "4";

			return valRetrn;
		}

		public static string GetStatusCd_F6( string pStatNdx )
		{
			string value = "";

			if ( pStatNdx == "L" )
				value = "6";
			else if ( pStatNdx == "T" )
				value = "7";

			return value;
		}

		public static string GetStatusFbtCoCd( string sStatNdx )
		{
			string valRetrn = "2";

			if ( sStatNdx == "L" || sStatNdx == "T" )
				valRetrn = "1";

			return valRetrn;
		}

		public static string GetStatusForm2( string sStatNdx )
		{
			string valRetrn = "5";

			if ( sStatNdx == "I" )
				valRetrn = "1";
			else if ( sStatNdx == "H" || sStatNdx == "N" )
				valRetrn = "2";
			else if ( sStatNdx == "B" || sStatNdx == "P" )
				valRetrn = "3";
			else if ( sStatNdx == "C" )
				valRetrn = "4";

			return valRetrn;
		}

		/// <summary>
		/// Letters A, 4, L, T and O have no entry here and return an empty string.
		/// </summary>
		public static string GetStatusForm3( string sStatNdx )
		{
			string valRetrn = "";

			if ( sStatNdx == "I" )
				valRetrn = "01";
			else if ( sStatNdx == "H" || sStatNdx == "N" )
				valRetrn = "03";
			else if ( sStatNdx == "B" )
				valRetrn = "05";
			else if ( sStatNdx == "P" )
				valRetrn = "06";
			else if ( sStatNdx == "C" )
				valRetrn = "11";
			else if ( sStatNdx == "G" || sStatNdx == "D" || sStatNdx == "E" || sStatNdx == "W" )
				valRetrn = "08";

			return valRetrn;
		}

		/// <summary>
		/// Each item's text is "code-text" and its value is the index letter; the final order
		/// depends on ListControlItem's own comparison.
		/// </summary>
		public static List<ListControlItem> GetListControlItems()
		{
			List<ListControlItem> items = new List<ListControlItem>();
			for ( int nL = 0 ; nL < status.GetLength( 0 ) ; nL++ )
			{
				items.Add( new ListControlItem( status[ nL, code ] + "-" + status[ nL, text ], status[ nL, indx ] ) );
			}

			items.Sort();
			return items;
		}
	}
}
