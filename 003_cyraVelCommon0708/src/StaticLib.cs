using System;
using System.Collections;
namespace cyraVel.Common0708
{
		
	public class AIR_Codes
	{
		public const int iCode = 0;
		public const int iText = 1;
		

		/// <summary>
		/// Row 0 is a blank entry, which Names() lists as " - " with an empty value. Codes stay
		/// strings to keep leading zeros, e.g. "003" shows as "003 - Purchase of Mutual Funds".
		/// </summary>
		public static string[,] AirList  = {{"", ""}
	  ,{"001", "Cash Deposits"}
	  ,{"002", "Payment by Credit Card"}
	  ,{"003", "Purchase of Mutual Funds"}
	  ,{"004", "Acquiring Bonds or Debentures"}
	  ,{"005", "Acquiring shares"}
	  ,{"006", "Purchase of Immovable Property"}
	  ,{"007", "Sale of Immovable Property"}
	  ,{"008", "Investment in RBI Bonds"}};
		public static ArrayList Names()
		{
			ArrayList list = new ArrayList();
			for (int i = 0; i < AirList.GetLength (0); ++i)
			{
				string name = AirList[i, iCode] + " - " + AirList[i, iText];
				list.Add(new ListControlItem(name, AirList[i, iCode]));
			}
			return list;
		}
	}
	public class States
	{
		public const int iCode = 0;
		public const int iText = 1;
        /// <summary>
        /// Rows follow name order, not code order, so 33, 35 and 34 sit among the others. Row 0 is
        /// a placeholder the lookups skip. Codes must parse as whole numbers in Int16 range, and
        /// lookups only ever find the first row of a duplicated code.
        /// </summary>
        public static string[,] state = {{"0", "--"}
			   ,{"01", "Andaman & Nicobar Islands"}
			   ,{"02", "Andhra Pradesh"}
			   ,{"03", "Arunachal Pradesh"}
			   ,{"04", "Assam"}
			   ,{"05", "Bihar"}
			   ,{"06", "Chandigarh"}
               ,{"33", "Chhatishgarh"}
			   ,{"07", "Dadra & Nagar Haveli"}
			   ,{"08", "Daman & Diu"}
			   ,{"09", "Delhi"}
			   ,{"10", "Goa"}
			   ,{"11", "Gujarat"}
			   ,{"12", "Haryana"}
			   ,{"13", "Himachal Pradesh"}
			   ,{"14", "Jammu & Kashmir"}
               ,{"35", "Jharkhand"}
			   ,{"15", "Karnataka"}
			   ,{"16", "Kerala"}
			   ,{"17", "Lakhswadeep"}
			   ,{"18", "Madhya Pradesh"}
			   ,{"19", "Maharashtra"}
			   ,{"20", "Manipur"}
			   ,{"21", "Meghalaya"}
			   ,{"22", "Mizoram"}
			   ,{"23", "Nagaland"}
			   ,{"24", "Orissa"}
			   ,{"25", "Pondicherry"}
			   ,{"26", "Punjab"}
			   ,{"27", "Rajasthan"}
			   ,{"28", "Sikkim"}
			   ,{"29", "Tamilnadu"}
			   ,{"30", "Tripura"}
			   ,{"34", "Uttaranchal"}
			   ,{"31", "Uttar Pradesh"}
			   ,{"32", "West Bengal"}
			   ,{"99", "Other"}
		};
		/// <summary>
		/// Item values are ints, so "07" is stored as 7 and the placeholder as 0.
		/// </summary>
		public static ArrayList Names()
		{
			ArrayList list = new ArrayList();
			for (int i = 0; i < state.GetLength (0); ++i)
			{
				string name = state[i, iText];
				list.Add(new ListControlItem(name,Int32.Parse(state[i, iCode])));
			}
			return list;
		}
		public static string GetName(int pCd, bool pBlankSpace)
		{
			string strName = "";
			// Starting at 1 skips the placeholder; an unmatched code returns an empty string,
			// without the trailing space.
			for (int i = 1 ; i < state.GetLength (0) ; ++i)
			{
				int iXmlCode = Convert.ToInt16(state[i, iCode]);
				if (pCd == iXmlCode) 
				{
					strName = state[i, iText] + (pBlankSpace ? " " : "");
					break;
				}
			}
			return strName;
		}
        //convert xml code into string code for printing( as couldnt store 0 in ComboBox )
        public static string GetXml_Cd(string pStringCd)
        {
            // Turns a stored number back into the two-digit code, e.g. "7" gives 7 and then "07".
            // Convert.ToInt16 throws on text that is not a whole number.
            string strXmlCd = "";
            if(UtilsString.HasContent(pStringCd))
            {
                int iCd = Convert.ToInt16(pStringCd);
                strXmlCd = GetXmlCd(iCd);
            }
            return strXmlCd;
        }
        // get the string code for generating in XML also
		public static string GetXmlCd(int pCd)
		{
			string strXmlCd = "";
            // Code 0, or any code not in the table, gives an empty string.
            for (int i = 1 ; i < state.GetLength (0) ; ++i)
			{
				int iXmlCode = Convert.ToInt16(state[i, iCode]);
				if (pCd == iXmlCode) 
				{
					strXmlCd = state[i, iCode];
					break;
				}
			}
			return strXmlCd;
		}
	}

	/// <summary>
	/// Stored values are 0 blank, 1 No, 2 Yes. sNoYes[i] pairs with iNoYes[i], so both arrays must
	/// keep the same order.
	/// </summary>
	public static class iYesNo
	{
		#region AC
		/// <summary>
		/// No , Yes
		/// </summary>
		#endregion
			#region CONSTANTS
		public const int Blank = 0;
		public const int No = 1;
		public const int Yes = 2;
		/// <summary>
		/// Only a boxed Int32 decodes; Blank, other numbers and other types such as the string "2"
		/// give an empty string.
		/// </summary>
		public static string Decode(Object value)
		{
			string res = string.Empty;
			if (value is Int32)
			{
				switch ((int)value)
				{
					case No:
						res = "No";
						break;
					case Yes:
						res = "Yes";
						break;
					default:
						break;
				}
			}
			return res;
		}
		#endregion
		#region properties
		/// <summary>
		/// Each get builds a new array, so a caller may change the result without affecting others.
		/// </summary>
		public static string[] sNoYes
		{
			get
			{
				string[] halfstradd = {"No","Yes"};
				return halfstradd;
			}
		}
		public static int[] iNoYes
		{
			get
			{
				int[] halflstadd= {No, Yes};
				return halflstadd;
			}
		}
		#endregion

		public static ArrayList ListYesNo(bool pBlank)
		{
			ArrayList alYesNo = new ArrayList();
			// Values here are the strings "0", "1" and "2", unlike the int values in
			// States.Names().
			if(pBlank) alYesNo.Add(new ListControlItem("-","0"));
			alYesNo.Add(new ListControlItem(sNoYes[0],iNoYes[0].ToString()));
			alYesNo.Add(new ListControlItem(sNoYes[1],iNoYes[1].ToString()));
			return alYesNo;
		}
	}

    public static class FbtRetSectn
    {
        #region AC
        /// <summary>
        /// 21, 22, 23
        /// </summary>
        #endregion
        #region CONSTANTS
        public const int Blank = 0;
        public const int I115WD_1 = 1;
        public const int I115WD_2 = 2;
        public const int I115WH = 3;
        #endregion
        #region properties
        public static string[] sSectn
        {
            get
            {
                // Indexed by the constants above, e.g. sSectn[I115WH] is "23"; Blank maps to an
                // empty string.
                string[] halfstradd = { "", "21", "22", "23" };
                return halfstradd;
            }
        }
        #endregion
    }

	public class ModuleDesc
	{
		/// <summary>
		/// Slots run from 0 to 124; slots never assigned, such as 0, 20 and 22, stay null. An index
		/// of 125 or more would throw in the static constructor and make the class unusable.
		/// </summary>
		public static string[] ModuDesc = new string[125];
		static ModuleDesc()
		{
            // Assignment order does not matter; each line sets only its own slot.
            ModuDesc[3] = "File #";
            ModuDesc[1] = "Admin";
            ModuDesc[2] = "Reference";
            ModuDesc[4] = "Mst Group";
            ModuDesc[5] = "Mst Client";
            ModuDesc[6] = "Mst Gen Info";
            ModuDesc[7] = "Mst Particular";
            ModuDesc[8] = "Mst Annexure Note";
            ModuDesc[9] = "Salary";
            ModuDesc[10] = "Hp Sop";
            ModuDesc[11] = "Hp Ohp";
            ModuDesc[12] = "B & P";
            ModuDesc[13] = "S of Firms";
            ModuDesc[14] = "S of URF";
            ModuDesc[15] = "Speculation";
            ModuDesc[16] = "Partner / Beneficiary";
            ModuDesc[17] = "Presumtive Income";
            ModuDesc[18] = "C Gain";
            ModuDesc[19] = "Cg LT";
            ModuDesc[21] = "Cg XI";
            ModuDesc[23] = "Cg ST";
            ModuDesc[25] = "Cg DI";
            ModuDesc[27] = "Cg Cur";
            ModuDesc[28] = "Cg Nxt";
            ModuDesc[29] = "Ifos";
            ModuDesc[30] = "Income claimed Exempt";
            ModuDesc[31] = "Exempt u/s 11 (CT)";
            ModuDesc[32] = "Duc 6A";
            ModuDesc[33] = "Tax Paid";
            ModuDesc[34] = "Advance Tax Paid";
            ModuDesc[35] = "Advance Tax Calculation";
            ModuDesc[37] = "Challans";
            ModuDesc[38] = "Agriculture / Aop";
            ModuDesc[39] = "Association of persons";
            ModuDesc[40] = "Minor";
            ModuDesc[41] = "UnAbsorbed Loss";
            ModuDesc[42] = "Schedule of Section 71";
            ModuDesc[96] = "Fringe Benefit Tax";
            ModuDesc[43] = "List - Documents Attached";
            ModuDesc[44] = "List - Exempt Income";
            ModuDesc[48] = "Other";
            ModuDesc[49] = "Reports";
            ModuDesc[50] = "S of I";
            ModuDesc[51] = "Report MIS";
            ModuDesc[52] = "Report Income Summary";
            ModuDesc[53] = "Report File Index";
            ModuDesc[54] = "Report Tel Directory";
            ModuDesc[55] = "Report B'day List";
            ModuDesc[56] = "Report Return Filing";
            ModuDesc[58] = "Report Income-Tax Refund List";
            ModuDesc[60] = "Report Pre-Defined";
            ModuDesc[61] = "Reports Time Sheet";
            ModuDesc[71] = "Other Forms";
            ModuDesc[72] = "Lgin / Logout";
            ModuDesc[73] = "User Parameter";
            ModuDesc[74] = "Inward / Outward";
            ModuDesc[75] = "O/p File maintenance";
            ModuDesc[76] = "Mailing";
            ModuDesc[77] = "Labelling";
            ModuDesc[78] = "Appointments";
            ModuDesc[79] = "Library";
            ModuDesc[80] = "Staff Master";
            ModuDesc[82] = "Billing";
            ModuDesc[83] = "Report Bill Register";
            ModuDesc[84] = "Report Pending Bill Register";
            ModuDesc[85] = "Report Fees Reminder Letter";
            ModuDesc[86] = "Report Clients not Billed List";
            ModuDesc[88] = "Receipts";
            ModuDesc[89] = "Report Receipt Register";
            ModuDesc[90] = "Bill Receipts Adjustments";
            ModuDesc[91] = "Mst Billing Company";
            ModuDesc[92] = "Mst Billing Particular";
            ModuDesc[93] = "Mst Billing Category";
            ModuDesc[94] = "Service Tax Charged";
            ModuDesc[95] = "Service Tax Collected";
            ModuDesc[100] = "Mst Service Tax";
            ModuDesc[101] = "Service Tax Challan";
            ModuDesc[102] = "Service Tax Return";
            ModuDesc[103] = "FA Master Group";
            ModuDesc[104] = "FA Master Account";
            ModuDesc[105] = "FA Master Narrations";
            ModuDesc[106] = "FA Client Group";
            ModuDesc[107] = "FA Client Account";
            ModuDesc[108] = "FA Client Transactions";
            ModuDesc[109] = "FA Client Miscellaneous";
            ModuDesc[110] = "FA Client Bank Reconciliation";
            ModuDesc[111] = "FA - Trial Balance";
            ModuDesc[112] = "FA - P & L A/c";
            ModuDesc[113] = "FA - Bal. Sheet";
            ModuDesc[114] = "FA - General Ledger";
            ModuDesc[115] = "FA - Account Summary";
            ModuDesc[116] = "FA - Cost Centre Summary";
            ModuDesc[117] = "FA - Statement Forming part of A/c";
            ModuDesc[121] = "Lock File #";
            ModuDesc[122] = "Change File #";
            ModuDesc[123] = "Migration";
            ModuDesc[124] = "All";


			
		}
	}
}
