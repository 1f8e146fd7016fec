/*
 * Builds a fixed in-memory table of coded parameters and hands it out as one shared array. Each
 * row pairs a category code and a counter with a value name and a value kept as text. The static
 * constructor creates every row once, in source order, in an ArrayList, then copies them into the
 * typed array that MasterData returns by reference. Readers get the raw text, or DblValue and
 * IntValue, which parse it on each read. This class never changes the table after the constructor
 * ends, but the returned array and each row's setters let callers change it for every other
 * reader.
 */
using System;
using System.Collections;

namespace cyraVel.Library0708
{
	/// <summary>
	/// Lets the runtime serializers write and read each row's four fields; the static table belongs
	/// to no instance, so it is not carried along and is rebuilt by the static constructor in each
	/// process.
	/// </summary>
	[Serializable]
	public class ParamSlab
	{
		/// <summary>
		/// Category code shared by the rows whose counters come in blocks of six; as a public const
		/// its text is copied into any other assembly that uses it at compile time, so changing it
		/// means rebuilding those callers as well.
		/// </summary>
		public const string SlbNscCode = "052NSCAcc";
		/// <summary>
		/// The one table shared by every caller; it is assigned only inside the static constructor,
		/// which the runtime finishes before any other code can read it.
		/// </summary>
		private static ParamSlab[] sMasterData;

		/// <summary>
		/// Runs once, before any static member is read or any instance is made, and creates every
		/// row in the table, so a new parameter means a new row in this body. If anything here
		/// throws, the type cannot be used and later accesses throw TypeInitializationException.
		/// </summary>
		static ParamSlab()
		{
			// Placeholder that the assignment at the end of this body replaces; no code outside
			// this constructor can read it.
			sMasterData = new ParamSlab[] {};
			// Rows are gathered in an untyped list so they can be appended one at a time; their
			// order here becomes the order of the final array, which matters to any scan that
			// stops at its first match.
			ArrayList vAl = new ArrayList();
			// One variable is reused for every row; each new expression makes a separate object,
			// so overwriting the variable after Add leaves rows already in the list unchanged.
			ParamSlab vSe = null;


			// Arguments go in the order category code, counter, value name, value text; the value
			// is stored as a string and parsed only when DblValue or IntValue is read. This
			// category has a single row with counter 1.
			vSe = new ParamSlab("01ConvA", 1, "ConvAllc", "800");
			vAl.Add(vSe);

			// Rows of one category share the code and are told apart by the counter, which here
			// runs 1 to 4; the code and counter together identify a row.
			vSe = new ParamSlab("01CRA", 1, "RAE_MpcSal1", "20");
			vAl.Add(vSe);
			vSe = new ParamSlab("01CRA", 2, "RAE_MpcSal2", "60");
			vAl.Add(vSe);
			vSe = new ParamSlab("01CRA", 3, "RAE_OpcSal1", "15");
			vAl.Add(vSe);
			vSe = new ParamSlab("01CRA", 4, "RAE_OpcSal2", "50");
			vAl.Add(vSe);

			vSe = new ParamSlab("01EF", 1, "EF_Max", "1000");
			vAl.Add(vSe);

			// Whole-number values are written as bare digits with no separators, which is the form
			// IntValue accepts: an optional sign, digits and surrounding white space.
			vSe = new ParamSlab("01GRAT", 1, "GRT_RtrdA1", "350000");
			vAl.Add(vSe);
			vSe = new ParamSlab("01GRAT", 2, "GRT_RtrdA2", "250000");
			vAl.Add(vSe);
			vSe = new ParamSlab("01GRAT", 3, "GRT_RtrdA3", "100000");
			vAl.Add(vSe);

			vSe = new ParamSlab("01HRA", 1, "HRA_PC_Sal1", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("01HRA", 2, "HRA_PC_Sal2", "50");
			vAl.Add(vSe);
			vSe = new ParamSlab("01HRA", 3, "HRA_PC_Sal3", "40");
			vAl.Add(vSe);

			vSe = new ParamSlab("01LvEncsh", 1, "LvE_Month", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("01LvEncsh", 2, "LvE_Max", "300000");
			vAl.Add(vSe);

			vSe = new ParamSlab("01MC", 1, "MC_R_GT_HP16", "1600");
			vAl.Add(vSe);
			vSe = new ParamSlab("01MC", 2, "MC_R_LT_HP16", "1200");
			vAl.Add(vSe);
			vSe = new ParamSlab("01MC", 3, "MC_E_GT_HP16", "600");
			vAl.Add(vSe);
			vSe = new ParamSlab("01MC", 4, "MC_E_LT_HP16", "400");
			vAl.Add(vSe);
			vSe = new ParamSlab("01MC", 5, "MC_CHAUFR_Y", "600");
			vAl.Add(vSe);

			vSe = new ParamSlab("01ReMed", 1, "RMed_Max", "15000");
			vAl.Add(vSe);

			vSe = new ParamSlab("01RFQ", 1, "RFQ_MpcFH", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("01RFQ", 2, "RFQ_MpcSal", "20");
			vAl.Add(vSe);
			vSe = new ParamSlab("01RFQ", 3, "RFQ_OpcFH", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("01RFQ", 4, "RFQ_OpcSal", "15");
			vAl.Add(vSe);

			vSe = new ParamSlab("01Rtrnch", 1, "Rtrnch1", "50000");
			vAl.Add(vSe);

			vSe = new ParamSlab("01StdDed", 1, "StdDed_Max1", "150000");
			vAl.Add(vSe);
			vSe = new ParamSlab("01StdDed", 2, "StdDed_Max2", "500000");
			vAl.Add(vSe);
			vSe = new ParamSlab("01StdDed", 3, "StdDed_Slb1", "30000");
			vAl.Add(vSe);
			vSe = new ParamSlab("01StdDed", 4, "StdDed_Pc1", "40");
			vAl.Add(vSe);
			vSe = new ParamSlab("01StdDed", 5, "StdDed_Slb2", "30000");
			vAl.Add(vSe);
			vSe = new ParamSlab("01StdDed", 6, "StdDed_Slb3", "20000");
			vAl.Add(vSe);

			vSe = new ParamSlab("01VR", 1, "VR_Max1", "500000");
			vAl.Add(vSe);

			vSe = new ParamSlab("02Sop", 1, "02SopSlb1", "30000");
			vAl.Add(vSe);
			vSe = new ParamSlab("02Sop", 2, "02SopSlb2", "150000");
			vAl.Add(vSe);
			vSe = new ParamSlab("02Sop", 3, "02SopPc1", "9");
			vAl.Add(vSe);
			vSe = new ParamSlab("02Sop", 4, "02SopPc2", "30");
			vAl.Add(vSe);

			// "0" parses to 0 through both DblValue and IntValue, so this row holds a real zero
			// rather than marking an absent value.
			vSe = new ParamSlab("03Bp", 1, "Bp1", "0");
			vAl.Add(vSe);

			vSe = new ParamSlab("03BpDcs", 1, "BpDcs_35A", "14");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 2, "BpDcs_35AB1", "3");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 3, "BpDcs_35AB2", "6");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 4, "BpDcs_35DDA", "5");
			vAl.Add(vSe);
			// "2.5" reads through DblValue as 2.5; reading it through IntValue throws
			// FormatException because Int32 parsing allows no decimal point.
			vSe = new ParamSlab("03BpDcs", 5, "BpDcs_35D1", "2.5");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 6, "BpDcs_35D2", "5");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 7, "BpDcs_35D3", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 8, "BpDcs_35D4", "5");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 9, "BpDcs_35_2AA", "125");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 10, "BpDcs_35_2AB", "150");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 11, "BpDcs_I2P", "12");
			vAl.Add(vSe);

			// Still category "03BpDcs": the counter carries on from 11 to 12 instead of
			// restarting, so these twelve rows stay distinct from the eleven above. They form two
			// groups of six, each with three Slb names followed by three Pc names.
			vSe = new ParamSlab("03BpDcs", 12, "BpDcsSBR_B_Slb1", "100000");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 13, "BpDcsSBR_B_Slb2", "200000");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 14, "BpDcsSBR_B_Slb3", "50000");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 15, "BpDcsSBR_B_Pc1", "90");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 16, "BpDcsSBR_B_Pc2", "60");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 17, "BpDcsSBR_B_Pc3", "40");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 18, "BpDcsSBR_P_Slb1", "75000");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 19, "BpDcsSBR_P_Slb2", "150000");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 20, "BpDcsSBR_P_Slb3", "50000");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 21, "BpDcsSBR_P_Pc1", "90");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 22, "BpDcsSBR_P_Pc2", "60");
			vAl.Add(vSe);
			vSe = new ParamSlab("03BpDcs", 23, "BpDcsSBR_P_Pc3", "40");
			vAl.Add(vSe);

			// Counters 1 and 5 both hold "4000000" but are separate objects, so changing one
			// leaves the other as it is.
			vSe = new ParamSlab("03PI_44", 1, "03PI_44ADMax", "4000000");
			vAl.Add(vSe);
			vSe = new ParamSlab("03PI_44", 2, "03PI_44ADPc", "8");
			vAl.Add(vSe);
			vSe = new ParamSlab("03PI_44", 3, "03PI_44AEHvy", "3500");
			vAl.Add(vSe);
			vSe = new ParamSlab("03PI_44", 4, "03PI_44AECrg", "3150");
			vAl.Add(vSe);
			vSe = new ParamSlab("03PI_44", 5, "03PI_44AFMax", "4000000");
			vAl.Add(vSe);
			vSe = new ParamSlab("03PI_44", 6, "03PI_44AFPc", "5");
			vAl.Add(vSe);

			// Counters 1 to 27 run without gaps and follow the ascending numeric suffixes of the
			// value names. The values rise with the counter, from 100 at counter 1 to 551 at
			// counter 27.
			vSe = new ParamSlab("04LT_IndxCost", 1, "CG_NdxC1981", "100");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 2, "CG_NdxC1982", "109");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 3, "CG_NdxC1983", "116");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 4, "CG_NdxC1984", "125");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 5, "CG_NdxC1985", "133");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 6, "CG_NdxC1986", "140");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 7, "CG_NdxC1987", "150");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 8, "CG_NdxC1988", "161");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 9, "CG_NdxC1989", "172");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 10, "CG_NdxC1990", "182");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 11, "CG_NdxC1991", "199");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 12, "CG_NdxC1992", "223");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 13, "CG_NdxC1993", "244");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 14, "CG_NdxC1994", "259");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 15, "CG_NdxC1995", "281");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 16, "CG_NdxC1996", "305");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 17, "CG_NdxC1997", "331");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 18, "CG_NdxC1998", "351");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 19, "CG_NdxC1999", "389");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 20, "CG_NdxC2000", "406");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 21, "CG_NdxC2001", "426");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 22, "CG_NdxC2002", "447");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 23, "CG_NdxC2003", "463");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 24, "CG_NdxC2004", "480");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 25, "CG_NdxC2005", "497");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 26, "CG_NdxC2006", "519");
			vAl.Add(vSe);
			vSe = new ParamSlab("04LT_IndxCost", 27, "CG_NdxC2007", "551");
			vAl.Add(vSe);

			// Value names here begin with digits, so code that treats a name as an identifier
			// cannot assume it starts with a letter.
			vSe = new ParamSlab("051FPnsn", 1, "051FPnsn1", "3");
			vAl.Add(vSe);
			vSe = new ParamSlab("051FPnsn", 2, "051FPnsn2", "15000");
			vAl.Add(vSe);

			vSe = new ParamSlab("051Gift", 1, "051Gift56_2v1", "25000");
			vAl.Add(vSe);
			vSe = new ParamSlab("051Gift", 2, "051Gift56_2v2", "50000");
			vAl.Add(vSe);

			vSe = new ParamSlab("051LIC", 1, "051LIC_Mn1", "60000");
			vAl.Add(vSe);
			vSe = new ParamSlab("051LIC", 2, "051LIC_Mn2", "20000");
			vAl.Add(vSe);
			vSe = new ParamSlab("051LIC", 3, "051LIC1_3", "3");
			vAl.Add(vSe);
			vSe = new ParamSlab("051LIC", 4, "051LIC_PcYr1", "50");
			vAl.Add(vSe);
			vSe = new ParamSlab("051LIC", 5, "051LIC_PcRnl", "15");
			vAl.Add(vSe);

			vSe = new ParamSlab("051UtiMf", 1, "051UtiMf1", "60000");
			vAl.Add(vSe);
			vSe = new ParamSlab("051UtiMf", 2, "051UtiMf2", "50");
			vAl.Add(vSe);

			// These 36 rows share the category in SlbNscCode and use counters in blocks of six.
			// The tens digit goes from 1 to 6 as the blocks advance and the ones digit runs 1 to 6
			// within a block, so counter 34 is the fourth row of the third block. Tax_Code here is
			// a label repeated across all six rows of a block, not a unique name, so a lookup by
			// Tax_Code alone would match six rows.
			vSe = new ParamSlab(SlbNscCode, 11, "1/4/1996", "12.40");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 12, "1/4/1996", "13.90");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 13, "1/4/1996", "15.60");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 14, "1/4/1996", "17.50");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 15, "1/4/1996", "19.70");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 16, "1/4/1996", "22.40");
			vAl.Add(vSe);
			// The second block starts at 21, not 17, so counters 17 to 20 are never used. A block
			// and position can be recovered by integer division: 26 / 10 = 2 and 26 % 10 = 6.
			vSe = new ParamSlab(SlbNscCode, 21, "1/1/1999", "11.83");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 22, "1/1/1999", "13.23");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 23, "1/1/1999", "14.80");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 24, "1/1/1999", "16.54");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 25, "1/1/1999", "18.51");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 26, "1/1/1999", "20.69");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 31, "15/1/2000", "11.30");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 32, "15/1/2000", "12.58");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 33, "15/1/2000", "14.00");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 34, "15/1/2000", "15.58");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 35, "15/1/2000", "17.35");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 36, "15/1/2000", "19.31");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 41, "1/3/2001", "9.72");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 42, "1/3/2001", "10.67");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 43, "1/3/2001", "11.71");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 44, "1/3/2001", "12.85");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 45, "1/3/2001", "14.10");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 46, "1/3/2001", "15.47");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 51, "1/3/2002", "9.20");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 52, "1/3/2002", "10.05");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 53, "1/3/2002", "10.97");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 54, "1/3/2002", "11.98");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 55, "1/3/2002", "13.09");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 56, "1/3/2002", "14.29");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 61, "1/3/2003", "8.16");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 62, "1/3/2003", "8.83");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 63, "1/3/2003", "9.55");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 64, "1/3/2003", "10.33");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 65, "1/3/2003", "11.17");
			vAl.Add(vSe);
			vSe = new ParamSlab(SlbNscCode, 66, "1/3/2003", "12.08");
			vAl.Add(vSe);

			// From here most categories hold one or two rows. The names carry a "062_" prefix
			// while the categories use "06_"; nothing derives one from the other, so both are
			// typed by hand for each row.
			vSe = new ParamSlab("06_80CCC", 1, "062_80CCC1", "100000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80CCD", 1, "062_80CCD1", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80CCD", 2, "062_80CCD2", "100000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80D", 1, "062_80D1", "10000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80D", 2, "062_80D2", "5000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80DD", 1, "062_80DD1", "50000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80DD", 2, "062_80DD2", "75000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80DDB", 1, "062_80DDB1", "40000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80DDB", 2, "062_80DDB2", "20000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80E", 1, "062_80E1", "100");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80G1", 1, "062_80G11", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80G1", 2, "062_80G12", "50");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80G2", 1, "062_80G21", "50");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80G3", 1, "062_80G31", "100");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80GG", 1, "062_80GG1", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80GG", 2, "062_80GG2", "25");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80GG", 3, "062_80GG3", "2000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80GGA", 1, "062_80GGA1", "100");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80GGB", 1, "062_80GGB1", "100");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80GGC", 1, "062_80GGC1", "100");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80HHB", 1, "062_80HHB1", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80HHBA", 1, "062_80HHBA1", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80HHC", 1, "062_80HHC1", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80HHD", 1, "062_80HHD1", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80HHE", 1, "062_80HHE1", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80HHF", 1, "062_80HHF1", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80IC", 1, "062_80IC1", "100");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80JJA", 1, "062_80JJA1", "100");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80JJAA", 1, "062_80JJAA1", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80LA", 1, "062_80LA1", "100");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80O", 1, "062_80O1", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80P", 1, "062_80P1", "50000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80P", 2, "062_80P2", "100000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80QQB", 1, "062_80QQB1", "300000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80R", 1, "062_80R1", "15");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80RR", 1, "062_80RR1", "15");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80RRA", 1, "062_80RRA1", "15");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80RRB", 1, "062_80RRB1", "300000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80U", 1, "062_80U1", "50000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80U", 2, "062_80U2", "75000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_88CRH", 1, "062_88CRH1", "20000");
			vAl.Add(vSe);

			// This category uses counters 1, 2, 12 and 13 with nothing from 3 to 11, so a counter
			// must be matched by value, not taken as an array position or a count of rows.
			vSe = new ParamSlab("06_80C", 1, "061_80C1", "100000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80C", 2, "061_80cLIP1", "20");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80C", 12, "061_80cPpf", "70000");
			vAl.Add(vSe);
			vSe = new ParamSlab("06_80C", 13, "061_80cInfra", "30000");
			vAl.Add(vSe);
			// The array is not sorted by category: "06_80C" comes after "06_88CRH", and the "Fbt"
			// codes come after the "SI_" codes. Finding a category therefore means scanning the
			// whole array, not a binary search.
			vSe = new ParamSlab("Byl_Tax", 1, "Byl_SrvcTaxPc", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("Byl_Tax", 2, "Byl_EduCessPc", "2");
			vAl.Add(vSe);
			// Within each name family the values rise with the counter: 15, 45, 75, 100 for the Co
			// rows at counters 1 to 4, and 30, 60, 100 for the Oth rows at counters 5 to 7.
			vSe = new ParamSlab("SI_AdvTxQtr08", 1, "2008AdvTxCo_Pc1", "15");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_AdvTxQtr08", 2, "2008AdvTxCo_Pc2", "45");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_AdvTxQtr08", 3, "2008AdvTxCo_Pc3", "75");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_AdvTxQtr08", 4, "2008AdvTxCo_Pc4", "100");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_AdvTxQtr08", 5, "2008AdvTxOth_Pc1", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_AdvTxQtr08", 6, "2008AdvTxOth_Pc2", "60");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_AdvTxQtr08", 7, "2008AdvTxOth_Pc3", "100");
			vAl.Add(vSe);
			// "SI_Sec234" and "SI_Sec234C" below are separate codes; a match on the shorter code
			// as a prefix would pull in both.
			vSe = new ParamSlab("SI_Sec234", 1, "SI_Sec234APc", "1");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234", 2, "SI_Sec234BPc1", "1");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234", 3, "SI_Sec234BPc2", "90");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234", 4, "SI_Sec234BSlb1", "5000");
			vAl.Add(vSe);
			// Rows named with "_O_" take counters 1 to 8, and those named with "_Co_" take 11 to
			// 19, so counters 9 and 10 are unused in this category.
			vSe = new ParamSlab("SI_Sec234C", 1, "SI_Sec234CPc1", "1");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 2, "SI_Sec234CSlb1", "5000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 3, "SI_Sec234C_O_Pc1", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 4, "SI_Sec234C_O_Pc2", "60");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 5, "SI_Sec234C_O_Pc3", "100");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 6, "SI_Sec234C_O_Pc4", "3");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 7, "SI_Sec234C_O_Pc5", "3");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 8, "SI_Sec234C_O_Pc6", "1");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 11, "SI_Sec234C_Co_Pc1", "15");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 12, "SI_Sec234C_Co_Pc2", "45");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 13, "SI_Sec234C_Co_Pc3", "75");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 14, "SI_Sec234C_Co_Pc4", "100");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 15, "SI_Sec234C_Co_Pc5", "3");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 16, "SI_Sec234C_Co_Pc6", "3");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 17, "SI_Sec234C_Co_Pc7", "3");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 18, "SI_Sec234C_Co_Pc8", "1");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_Sec234C", 19, "SI_Sec234C_Co_Pc9", "80");
			vAl.Add(vSe);

			// This category and the two that follow repeat the same eleven names apart from their
			// leading digits, each with counters 1 to 11. A caller picks a set by category code,
			// so editing a value in one set leaves the matching row in the others unchanged.
			vSe = new ParamSlab("SI_SurChrgCur", 1, "2006SurChg_Slb1Idvl", "1000000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgCur", 2, "2006SurChg_Slb1Co", "0");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgCur", 3, "2006SurChg_Pc1Idvl", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgCur", 4, "2006SurChg_Pc1Co", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgCur", 5, "2006SurChg_Pc2Co", "2.5");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgCur", 6, "2006SurChg_Slb2MrglIdvl", "1037310");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgCur", 7, "2006SurChg_Slb2MrglWmn", "1036790");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgCur", 8, "2006SurChg_Slb2MrglSnr", "1035520");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgCur", 9, "2006SurChg_Slb3TaxIdvl", "250000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgCur", 10, "2006SurChg_Slb3TaxWmn", "246500");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgCur", 11, "2006SurChg_Slb3TaxSnr", "238000");
			vAl.Add(vSe);

			// Every value here equals the row with the same counter in "SI_SurChrgCur".
			vSe = new ParamSlab("SI_SurChrgNxt", 1, "2007SurChg_Slb1Idvl", "1000000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgNxt", 2, "2007SurChg_Slb1Co", "0");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgNxt", 3, "2007SurChg_Pc1Idvl", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgNxt", 4, "2007SurChg_Pc1Co", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgNxt", 5, "2007SurChg_Pc2Co", "2.5");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgNxt", 6, "2007SurChg_Slb2MrglIdvl", "1037310");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgNxt", 7, "2007SurChg_Slb2MrglWmn", "1036790");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgNxt", 8, "2007SurChg_Slb2MrglSnr", "1035520");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgNxt", 9, "2007SurChg_Slb3TaxIdvl", "250000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgNxt", 10, "2007SurChg_Slb3TaxWmn", "246500");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrgNxt", 11, "2007SurChg_Slb3TaxSnr", "238000");
			vAl.Add(vSe);

			// Only counter 2 differs from the two sets above, "10000000" here against "0" there.
			// That is the largest whole value in the table, and it still fits in Int32, whose
			// maximum is 2147483647.
			vSe = new ParamSlab("SI_SurChrg08", 1, "2008SurChg_Slb1Idvl", "1000000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrg08", 2, "2008SurChg_Slb1Co", "10000000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrg08", 3, "2008SurChg_Pc1Idvl", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrg08", 4, "2008SurChg_Pc1Co", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrg08", 5, "2008SurChg_Pc2Co", "2.5");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrg08", 6, "2008SurChg_Slb2MrglIdvl", "1037310");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrg08", 7, "2008SurChg_Slb2MrglWmn", "1036790");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrg08", 8, "2008SurChg_Slb2MrglSnr", "1035520");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrg08", 9, "2008SurChg_Slb3TaxIdvl", "250000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrg08", 10, "2008SurChg_Slb3TaxWmn", "246500");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_SurChrg08", 11, "2008SurChg_Slb3TaxSnr", "238000");
			vAl.Add(vSe);

			// Each of these two categories holds a single row with counter 1, so the category code
			// alone selects the value.
			vSe = new ParamSlab("SI_EduCessCur", 1, "2007EduCss_Pc1", "2");
			vAl.Add(vSe);

			vSe = new ParamSlab("SI_EduCess08", 1, "2008EduCss_Pc1", "3");
			vAl.Add(vSe);

			// "SI_TaxCo_Cur" and "SI_TaxCo_Nxt" are listed without a blank line between them but
			// are separate categories; each has counters 1 to 4 with the same four values.
			vSe = new ParamSlab("SI_TaxCo_Cur", 1, "2006TxPc1_L", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCo_Cur", 2, "2006TxPc1_T", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCo_Cur", 3, "2006TxPc1_O", "40");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCo_Cur", 4, "2006TxSlab1_Co", "0");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCo_Nxt", 1, "2007TxPc1_L", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCo_Nxt", 2, "2007TxPc1_T", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCo_Nxt", 3, "2007TxPc1_O", "40");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCo_Nxt", 4, "2007TxSlab1_Co", "0");
			vAl.Add(vSe);

			vSe = new ParamSlab("SI_TaxCo_08", 1, "2008TxPc1_L", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCo_08", 2, "2008TxPc1_T", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCo_08", 3, "2008TxPc1_O", "40");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCo_08", 4, "2008TxSlab1_Co", "0");
			vAl.Add(vSe);

			vSe = new ParamSlab("SI_TaxFm_Cur", 1, "2006TxPc1_B", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxFm_Cur", 2, "2006TxPc1_P", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxFm_Cur", 3, "2006TxSlab1_Fm", "0");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxFm_Nxt", 1, "2007TxPc1_B", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxFm_Nxt", 2, "2007TxPc1_P", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxFm_Nxt", 3, "2007TxSlab1_Fm", "0");
			vAl.Add(vSe);

			vSe = new ParamSlab("SI_TaxFm_08", 1, "2008TxPc1_B", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxFm_08", 2, "2008TxPc1_P", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxFm_08", 3, "2008TxSlab1_Fm", "0");
			vAl.Add(vSe);

			// Counters in this category start at 2 and run to 11; no row with counter 1 exists, so
			// a lookup for it finds nothing.
			vSe = new ParamSlab("SI_TaxIv_Cur", 2, "2006TxSlabTot_I", "3");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Cur", 3, "2006TxSlab1_I", "100000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Cur", 4, "2006TxSlab1Wmn", "135000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Cur", 5, "2006TxSlab1Snr", "185000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Cur", 6, "2006TxSlab2_I", "150000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Cur", 7, "2006TxSlab2Snr", "185000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Cur", 8, "2006TxSlab3_I", "250000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Cur", 9, "2006TxPc1_I", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Cur", 10, "2006TxPc2_I", "20");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Cur", 11, "2006TxPc3_I", "30");
			vAl.Add(vSe);

			vSe = new ParamSlab("SI_TaxIv_Nxt", 2, "2007TxSlabTot_I", "3");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Nxt", 3, "2007TxSlab1_I", "100000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Nxt", 4, "2007TxSlab1Wmn", "135000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Nxt", 5, "2007TxSlab1Snr", "185000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Nxt", 6, "2007TxSlab2_I", "150000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Nxt", 7, "2007TxSlab2Snr", "185000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Nxt", 8, "2007TxSlab3_I", "250000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Nxt", 9, "2007TxPc1_I", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Nxt", 10, "2007TxPc2_I", "20");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_Nxt", 11, "2007TxPc3_I", "30");
			vAl.Add(vSe);

			vSe = new ParamSlab("SI_TaxIv_08", 2, "2008TxSlabTot_I", "3");
			vAl.Add(vSe);
			// This set differs from the two above at counters 3, 4, 5 and 7, for example "110000"
			// here against "100000" at counter 3; counters 2, 6 and 8 to 11 hold the same values.
			vSe = new ParamSlab("SI_TaxIv_08", 3, "2008TxSlab1_I", "110000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_08", 4, "2008TxSlab1Wmn", "145000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_08", 5, "2008TxSlab1Snr", "195000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_08", 6, "2008TxSlab2_I", "150000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_08", 7, "2008TxSlab2Snr", "195000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_08", 8, "2008TxSlab3_I", "250000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_08", 9, "2008TxPc1_I", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_08", 10, "2008TxPc2_I", "20");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxIv_08", 11, "2008TxPc3_I", "30");
			vAl.Add(vSe);

			// As in the sets above, counters start at 2, here running to 8. The "_Cur", "_Nxt" and
			// "_08" sets of this category hold identical values.
			vSe = new ParamSlab("SI_TaxCs_Cur", 2, "2006TxSlabTot_C", "3");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_Cur", 3, "2006TxSlab1_C", "0");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_Cur", 4, "2006TxSlab2_C", "10000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_Cur", 5, "2006TxSlab3_C", "20000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_Cur", 6, "2006TxPc1_C", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_Cur", 7, "2006TxPc2_C", "20");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_Cur", 8, "2006TxPc3_C", "30");
			vAl.Add(vSe);

			vSe = new ParamSlab("SI_TaxCs_Nxt", 2, "2007TxSlabTot_C", "3");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_Nxt", 3, "2007TxSlab1_C", "0");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_Nxt", 4, "2007TxSlab2_C", "10000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_Nxt", 5, "2007TxSlab3_C", "20000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_Nxt", 6, "2007TxPc1_C", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_Nxt", 7, "2007TxPc2_C", "20");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_Nxt", 8, "2007TxPc3_C", "30");
			vAl.Add(vSe);

			vSe = new ParamSlab("SI_TaxCs_08", 2, "2008TxSlabTot_C", "3");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_08", 3, "2008TxSlab1_C", "0");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_08", 4, "2008TxSlab2_C", "10000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_08", 5, "2008TxSlab3_C", "20000");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_08", 6, "2008TxPc1_C", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_08", 7, "2008TxPc2_C", "20");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxCs_08", 8, "2008TxPc3_C", "30");
			vAl.Add(vSe);

			// The "Nxt" set below has a fifth row that this set lacks, and counter 3 differs,
			// "7.5" here against "10" there. Code that switches between the two sets must allow
			// for a counter that exists in only one of them.
			vSe = new ParamSlab("SI_TaxOthrsCur", 1, "2006TaxPc_Lotry", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxOthrsCur", 2, "2006TaxPc_Margnl", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxOthrsCur", 3, "2006TaxPc_BukProf", "7.5");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxOthrsCur", 4, "2006TaxPc_Lt", "20");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxOthrsNxt", 1, "2007TaxPc_Lotry", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxOthrsNxt", 2, "2007TaxPc_Margnl", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxOthrsNxt", 3, "2007TaxPc_BukProf", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxOthrsNxt", 4, "2007TaxPc_Lt", "20");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxOthrsNxt", 5, "2007TaxPc_AnonyDontn", "30");
			vAl.Add(vSe);

			vSe = new ParamSlab("SI_TaxOthrs08", 1, "2008TaxPc_Lotry", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxOthrs08", 2, "2008TaxPc_Margnl", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxOthrs08", 3, "2008TaxPc_BukProf", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxOthrs08", 4, "2008TaxPc_Lt", "20");
			vAl.Add(vSe);
			vSe = new ParamSlab("SI_TaxOthrs08", 5, "2008TaxPc_AnonyDontn", "30");
			vAl.Add(vSe);

			// Each of these rows has its own category code, "Fbt01" to "Fbt09", with a counter
			// equal to that code's numeric suffix. Selecting by category therefore gives one row,
			// and the counter narrows nothing further.
			vSe = new ParamSlab("Fbt01", 1, "FbtTaxPc", "30");
			vAl.Add(vSe);
			vSe = new ParamSlab("Fbt02", 2, "FbtSurChrgPc", "10");
			vAl.Add(vSe);
			vSe = new ParamSlab("Fbt03", 3, "FbtEdCessPc", "2");
			vAl.Add(vSe);
			vSe = new ParamSlab("Fbt04", 4, "Fbt_Sec115WJ_Pc1", "1");
			vAl.Add(vSe);
			vSe = new ParamSlab("Fbt05", 5, "Fbt_Sec115WJ_Pc2", "1");
			vAl.Add(vSe);
			vSe = new ParamSlab("Fbt06", 6, "Fbt_Sec115WJ_Pc3", "1");
			vAl.Add(vSe);
			vSe = new ParamSlab("Fbt07", 7, "Fbt_Sec115WJ_Pc4", "1");
			vAl.Add(vSe);
			vSe = new ParamSlab("Fbt08", 8, "Fbt_Sec115WK_Pc1", "1");
			vAl.Add(vSe);
			vSe = new ParamSlab("Fbt09", 9, "2007FbtSurChrgPc2", "2.5");
			vAl.Add(vSe);

			// Kept in its own category "FbtN01" with counter 1; a match on "Fbt" as a prefix would
			// also return this row along with those above.
			vSe = new ParamSlab("FbtN01", 1, "FbtEdCessPc_Nxt", "3");
			vAl.Add(vSe);

			// Copies the list into a ParamSlab[] of the same length and order; ToArray(Type)
			// returns a plain Array, hence the cast. MasterData returns the full table only once
			// this assignment has run.
			sMasterData = (ParamSlab[]) vAl.ToArray(typeof(ParamSlab));

		} // static MasterData

		/// <summary>
		/// Returns the shared array itself, not a copy, so every call gets the same object; writing
		/// an element, or calling a row's setters, changes what all later callers read.
		/// </summary>
		[abstraction.tattva.MasterData()]
		public static ParamSlab[] MasterData
		{
			get { return sMasterData; }
		} // MasterData

		/// <summary>
		/// Stores the four arguments as given, with no checks. Null text, a repeated category and
		/// counter, or a value that will not parse are all accepted here and show up only when
		/// DblValue or IntValue is read.
		/// </summary>
		public ParamSlab(string pCatgory_Code, int pCatgory_Ctr,
			string pTax_Code, string pTax_Value)
		{
			this.Catgory_Code = pCatgory_Code;
			this.Catgory_Ctr = pCatgory_Ctr;
			this.Tax_Code = pTax_Code;
			this.Tax_Value = pTax_Value;
		} // ParamSlab - constructor

		/// <summary>
		/// Leaves both code strings and the value null and the counter 0; DblValue and IntValue
		/// then return 0, because Convert turns a null string into 0 instead of throwing.
		/// </summary>
		public ParamSlab()
		{
		} // ParamSlab - constructor

		/// <summary>
		/// Rows of one group share this code; together with Catgory_Ctr it identifies a row.
		/// </summary>
		private string mCatgory_Code;
		public string Catgory_Code
		{
			get { return mCatgory_Code; }
			set { mCatgory_Code = value; }
		} // Catgory_Code

		/// <summary>
		/// Counter within the category. Counters are not contiguous and can start above 1, as in
		/// "06_80C", "SI_TaxIv_Cur" and the block-numbered SlbNscCode rows.
		/// </summary>
		private int mCatgory_Ctr;
		public int Catgory_Ctr
		{
			get { return mCatgory_Ctr; }
			set { mCatgory_Ctr = value; }
		} // Catgory_Ctr

		/// <summary>
		/// Value name. In the SlbNscCode rows the same text repeats across each block of six.
		/// </summary>
		private string mTax_Code;
		public string Tax_Code
		{
			get { return mTax_Code; }
			set { mTax_Code = value; }
		} // Tax_Code

		/// <summary>
		/// Raw value text, parsed afresh on every read of DblValue or IntValue; both whole numbers
		/// and decimals with a '.' separator occur in the table.
		/// </summary>
		private string mTax_Value;
		public string Tax_Value
		{
			get { return mTax_Value; }
			set { mTax_Value = value; }
		} // Tax_Value


		/// <summary>
		/// Parses with the invariant culture so '.' is the decimal point whatever the current
		/// culture is: "12.40" gives 12.4. Text that is not a number throws FormatException.
		/// </summary>
		public double DblValue
		{
			get { return Convert.ToDouble(this.Tax_Value, System.Globalization.CultureInfo.InvariantCulture); }
		} // DblValue
		/// <summary>
		/// Uses Convert.ToInt32, which parses with the current culture and accepts only an optional
		/// sign and digits: "800" gives 800, while "2.5" or "12.40" throws FormatException. It
		/// suits only rows whose value is a whole number.
		/// </summary>
		public int IntValue
		{
			get { return Convert.ToInt32(this.Tax_Value); }
		} // IntValue

	} // class ParamSlab
} // namespace
