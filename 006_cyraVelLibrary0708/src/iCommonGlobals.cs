/*
 * Defines fixed lookup tables as parallel arrays of numeric codes, display texts and, in some
 * classes, export codes, so a code's text is found at the same index in the sibling array. Some
 * arrays start at index 0 with the first code, while others keep a blank at index 0 so they can be
 * indexed by the code itself, and callers must know which layout a class uses. The helper methods
 * scan an array linearly and return an empty string or a default code when nothing matches.
 * AdvTaxDates builds its texts and dates from Constants.SYr and Constants.EYr once, during type
 * initialization.
 */
namespace cyraVel.Library0708
{
    using cyraVel.Common0708;
    using System;

    public static class Sex
    {
        public const int Male = 1;
        public const int Female = 2;
        /// <summary>
        /// iValue and sDesc are zero-based, so code 1 is at index 0, while sXml keeps a blank at
        /// index 0, so sXml[Female] is "F".
        /// </summary>
        public static int[] iValue = new int[] { 1, 2 };
        public static string[] sDesc = new string[] { "Male", "Female" };
        public static string[] sXml = new string[] { "", "M", "F" };

        public static string Decode(object value)
        {
            string str = string.Empty;
            // Only a boxed int matches; a boxed long or a string such as "1" falls through to the
            // empty string, as does any int other than 1 or 2.
            if (value is int)
            {
                switch (((int) value))
                {
                    case 1:
                        return "Male";

                    case 2:
                        return "Fema";
                }
            }
            return str;
        }
    }

    public static class CorrAddrs
    {
        public const int Office = 1;
        public const int Res = 2;
        public const int Both = 3;
        /// <summary>
        /// Texts pair with codes by position, so Both (3) is at index 2.
        /// </summary>
        public static int[] iValue = new int[] { 1, 2, 3 };
        public static string[] sDesc = new string[] { "Office", "Residence", "Office & Residence" };
    }

    public static class RetFilingSec_IT
    {
        public static string[] sSectn = new string[] { "139", "139", "142", "148", "153A" };
        public static int[] iValue = new int[] { 11, 12, 13, 14, 15 };
        public static string[] sDesc = new string[] { "Vol.Before Due Date", "Vol.After Due Date", "Notice u/s 142(1)", "Notice u/s 148", "Notice u/s 153A" };

        public static string GiveCode(string pCurStr)
        {
            string str = string.Empty;
            // Returns the first matching section's code as text; because "139" appears at indexes
            // 0 and 1, GiveCode("139") always yields "11". An unmatched string gives an empty
            // string, and a null argument throws NullReferenceException.
            for (int i = 0; i < sSectn.Length; i++)
            {
                if (pCurStr.Equals(sSectn[i]))
                {
                    str = iValue[i].ToString();
                    break;
                }
            }
            return str;
        }
    }

    public static class RetFilingSec_FBT
    {
        /// <summary>
        /// Index 0 pairs an empty code with an empty text, so GiveDesc("") returns "", the same
        /// result as an unknown code.
        /// </summary>
        public static string[] sValue = new string[] { "", "21", "22", "23", "24" };
        public static string[] sDesc = new string[] { "", "Vol.Before Due Date", "Vol.After Due Date", "Notice u/s 115WD(2)", "Notice u/s 115WG" };

        public static string GiveDesc(string pCurCd)
        {
            string str = string.Empty;
            // The loop bound comes from sDesc while the match reads sValue, so the two arrays must
            // keep the same length; GiveDesc("22") returns "Vol.After Due Date".
            for (int i = 0; i < sDesc.Length; i++)
            {
                if (pCurCd.Equals(sValue[i]))
                {
                    str = sDesc[i];
                    break;
                }
            }
            return str;
        }
    }

    public static class ResdntlStatus
    {
        public const int Resident = 1;
        public const int NonResident = 2;
        public const int NotOrdResident = 3;
        /// <summary>
        /// iRStat, sRStat and sRStatCode are zero-based, while sXml keeps a blank at index 0 so it
        /// can be indexed by the status code: sXml[NonResident] gives "NRI".
        /// </summary>
        public static int[] iRStat = new int[] { 1, 2, 3 };
        public static string[] sRStat = new string[] { "Resident", "Non-Resident", "Not Ordinary Resident" };
        public static string[] sRStatCode = new string[] { "R", "N", "O" };
        public static string[] sXml = new string[] { "", "RES", "NRI", "NOR" };
    }

    public static class STx_Status
    {
        /// <summary>
        /// Codes start at 0, so each code equals its index in sPrnStr and sDesc.
        /// </summary>
        public static int[] iValue = new int[] { 0, 1, 2, 3, 4, 5, 6, 7 };
        public static string[] sPrnStr = new string[] { "Blank", "Ind", "PTNR", "CoP", "CoB", "Trus", "Soc", "Othr" };
        public static string[] sDesc = new string[] { "-", "Individual/Proprietor", "Partnership", "Reg. Public Ltd.Co.", "Reg. Private Ltd.Co.", "Reg. Trust", "Society/Co-op. Society", "Other" };
    }

    public static class STx_SrvcStatus
    {
        public static int[] iValue = new int[] { 1, 2 };
        public static string[] sDesc = new string[] { "Service Provider", "Service Receiver" };
    }

    public static class PayMode
    {
        public const int Cash = 1;
        public const int Cheque = 2;
        public const int Draft = 3;
        public const int PayOrder = 4;
        /// <summary>
        /// Zero-based and parallel: Cheque (2) is sDesc[1].
        /// </summary>
        public static int[] iValue = new int[] { 1, 2, 3, 4 };
        public static string[] sDesc = new string[] { "Cash", "Cheque", "Draft", "Pay Order" };
    }

    public static class STx_OrglRvsd
    {
        public const int Original = 1;
        public const int Revised = 2;
        public static int[] iValue = new int[] { 1, 2 };
        public static string[] sDesc = new string[] { "Original", "Revised" };
    }

    public static class AdvTaxDates
    {
        /// <summary>
        /// Each constant is the index into sDesc and sDate; All (0) has the text "All", while its
        /// sDate entry is 1 April of Constants.SYr.
        /// </summary>
        public const int All = 0;
        public const int Jun15 = 1;
        public const int Sep15 = 2;
        public const int Dec15 = 3;
        public const int Mar15 = 4;
        public const int Mar31 = 5;
        public static int[] iValue = new int[] { 0, 1, 2, 3, 4, 5 };
        /// <summary>
        /// The June, September and December entries use Constants.SYr and the two March entries use
        /// Constants.EYr, and each text matches the sDate entry at the same index.
        /// </summary>
        public static string[] sDesc = new string[] { "All", "15/06/" + Constants.SYr, "15/09/" + Constants.SYr, "15/12/" + Constants.SYr, "15/03/" + Constants.EYr, "31/03/" + Constants.EYr };
        public static DateTime[] sDate = new DateTime[] { new DateTime(Constants.SYr, 4, 1), new DateTime(Constants.SYr, 6, 15), new DateTime(Constants.SYr, 9, 15), new DateTime(Constants.SYr, 12, 15), new DateTime(Constants.EYr, 3, 15), new DateTime(Constants.EYr, 3, 0x1f) };
    }

    public static class QdTypes
    {
        public const int Trdg = 1;
        public const int RawMat = 2;
        public const int FGoods = 3;
        public static int[] iValue = new int[] { 1, 2, 3 };
    }

    public static class QdUnits
    {
        /// <summary>
        /// 0x3e7 is 999, the catch-all code that GetValidCode returns for an unknown unit.
        /// </summary>
        public const int Residual = 0x3e7;
        /// <summary>
        /// Holds 101 through 122 followed by 999, which makes 23 codes that pair by index with the
        /// 23 entries of sDesc.
        /// </summary>
        public static int[] iValue = new int[] { 
            0x65, 0x66, 0x67, 0x68, 0x69, 0x6a, 0x6b, 0x6c, 0x6d, 110, 0x6f, 0x70, 0x71, 0x72, 0x73, 0x74, 
            0x75, 0x76, 0x77, 120, 0x79, 0x7a, 0x3e7
         };
        public static string[] sDesc = new string[] { 
            "Grams", "Kilograms", "Litre", "Kilolitres", "Metre", "Kilometre", "Numbers", "Quintal", "Ton", "Pound", "Milligram", "Carat", "Numbers 1000s", "Kwatt", "Mwatt", "Inch", 
            "Feet", "Sqft", "Acre", "Cubic Ft", "Sq.Metre", "Cubic metre", "Residual"
         };

        /// <summary>
        /// Any code not in the list becomes Residual. Residual is itself in the list, so it maps to
        /// itself.
        /// </summary>
        public static int GetValidCode(int pCode)
        {
            // The linear scan returns 105 unchanged because it is in the list, while 150 or 0
            // falls back to 999.
            int lCode = Residual;
            for (int i = 0; i < iValue.Length; i++)
            {
                if (pCode == iValue[i])
                {
                    lCode = pCode;
                    break;
                }
            }
            return lCode;
        }
    }

    public static class iSalCoCategory
    {
        public const int Govt = 1;
        public const int Public = 2;
        public const int Private = 3;
        public const int Non_Co = 4;
        /// <summary>
        /// Zero-based: Private (3) is sCateg[2].
        /// </summary>
        public static int[] iCateg = new int[] { 1, 2, 3, 4 };
        public static string[] sCateg = new string[] { "Government", "Public", "Private", "Non-Company" };
    }

    public static class iBpSecn44
    {
        public const int Blank = 0;
        public const int AD_44 = 1;
        public const int AE_44 = 2;
        public const int AF_44 = 3;
        /// <summary>
        /// Blank is 0, so each code equals its index, and sBpS44[AE_44] is "44AE".
        /// </summary>
        public static int[] iBpS44 = new int[] { 0, 1, 2, 3 };
        public static string[] sBpS44 = new string[] { "-", "44AD", "44AE", "44AF" };
    }

    public static class iBp44AE
    {
        public const int Heavy = 1;
        public const int Light = 2;
        /// <summary>
        /// Heavy (1) is at index 0 in both arrays.
        /// </summary>
        public static int[] iBpS44 = new int[] { 1, 2 };
        public static string[] sBpS44 = new string[] { "Heavy", "Light" };
    }

    /// <summary>
    /// Unlike the other tables, this class is not static, though all its members are. Codes 100,
    /// 300, 500 and 700 follow Blank, and sDesc and sForm pair with iValue by index.
    /// </summary>
    public class DprctnCateg
    {
        public const int Blank = 0;
        public const int Bldgs = 100;
        public const int Furntr = 300;
        public const int Plant = 500;
        public const int Intangbl = 700;
        public static int[] iValue = new int[] { 0, 100, 300, 500, 700 };
        public static string[] sDesc = new string[] { "", "BUILDINGS", "FURNITURE & FITTINGS", "MACHINERY & PLANT", "INTANGIBLE ASSETS" };
        public static string[] sForm = new string[] { "", "Bldg.", "Furn.", "Mchn.", "Iast." };

        public static string GetDesc(int pBlockNo)
        {
            string str = string.Empty;
            // GetDesc(500) returns "MACHINERY & PLANT"; Blank and any unknown number both give an
            // empty string.
            for (int i = 0; i < iValue.Length; i++)
            {
                if (pBlockNo == iValue[i])
                {
                    str = sDesc[i];
                    break;
                }
            }
            return str;
        }
    }

    public static class iPrsmIncmModule
    {
        public const int AD_44 = 1;
        public const int AE_44 = 2;
        public const int AF_44 = 3;
        /// <summary>
        /// Uses the same numbers as AD_44 to AF_44 in iBpSecn44 but has no blank entry, so code 1
        /// is at index 0 here.
        /// </summary>
        public static int[] iCgModes = new int[] { 1, 2, 3 };
        public static string[] sCgModes = new string[] { "44 AD", "44 AE", "44 AF" };
    }

    public static class iCGMode
    {
        public const int Short_T = 1;
        public const int Long_T = 2;
        public const int Xmpt_Incm = 3;
        public const int Specu_Incm = 4;
        /// <summary>
        /// Specu_Incm has a constant but no entry in iCgModes or sCgModes, so these arrays hold
        /// only the first three modes.
        /// </summary>
        public static int[] iCgModes = new int[] { 1, 2, 3 };
        public static string[] sCgModes = new string[] { "Short Term", "Long Term", "Exempt Income" };

        /// <summary>
        /// Modules not listed default to short term.
        /// </summary>
        public static int GetCgMode(eModules pModule)
        {
            // CgLTN gives Long_T (2), BpSI gives Specu_Incm (4), and an unlisted module such as
            // IFOS gives Short_T (1).
            switch (pModule)
            {
                case eModules.CgLT:
                case eModules.CgLTN:
                    return Long_T;

                case eModules.CgXI:
                case eModules.CgXIN:
                    return Xmpt_Incm;

                case eModules.BpSI:
                    return Specu_Incm;
            }
            return Short_T;
        }
    }

    public static class iCgSpdType
    {
        public const int Shares = 1;
        public const int Property = 2;
        public const int Debentures = 3;
        /// <summary>
        /// The text array comes first here, but the two arrays still pair by index: Property (2) is
        /// at index 1.
        /// </summary>
        public static string[] sCgSpdTypes = new string[] { "Shares", "Property", "Debentures" };
        public static int[] iCgSpdTypes = new int[] { 1, 2, 3 };
    }

    public static class iClubDtls
    {
        public const int Minor = 0;
        public const int Spouse = 1;
        public const int SonsWife = 2;
        public const int Aop = 3;
        public const int Others = 4;
        /// <summary>
        /// Codes start at 0, so sClubg[Spouse] is "Spouse".
        /// </summary>
        public static int[] iClubg = new int[] { 0, 1, 2, 3, 4 };
        public static string[] sClubg = new string[] { "Minor Child", "Spouse", "Son's Wife", "Aop", "Other Persons" };
    }

    public static class ChllnTypes
    {
        /// <summary>
        /// Each save value pairs by index with the show text on the next line, and the Fbt pair
        /// works the same way; the two groups have 7 and 3 entries.
        /// </summary>
        public static string[] sItSaveVals = new string[] { "009Chln_AdvNxt", "009Chln_TdsCur", "009Chln_TdsNxt", "009Chln_SttCur", "009Chln_DivDstrbtn", "009Chln_WltxTxCur", "009Chln_WltxTxNxt" };
        public static string[] sItShowVals = new string[] { "Advance Tax (Next Year)", "Tds (Current Year)", "Tds (Next Year)", "Security Transaction Tax", "Dividend Distribution Tax", "Wealth Tax  (Curr.Year)", "Wealth Tax  (Next Year)" };
        public static string[] sFbtSaveVals = new string[] { "FbtChln_FbtCur", "FbtChln_FbtNxt", "FbtChln_FbtSa" };
        public static string[] sFbtShowVals = new string[] { "FBT (Curr.Yr.- Advance Tax)", "FBT (Next Yr.- Advance Tax)", "FBT (SA)" };
    }

    public static class CategAnxNotes
    {
        public const int Common = 1;
        public const int Salary = 2;
        public const int HProp = 3;
        public const int BProf = 4;
        public const int CGains = 5;
        public const int Ifos = 6;
        public const int Duc6A = 7;
        public const int SofI = 8;
        /// <summary>
        /// Codes 1 to 8 pair with sCategAnxNotes at code minus one; CategPartic below shares codes
        /// 1 to 7 but uses 8 for Challans instead of SofI.
        /// </summary>
        public static int[] iCategAnxNotes = new int[] { 1, 2, 3, 4, 5, 6, 7, 8 };
        public static string[] sCategAnxNotes = new string[] { "Common", "Salary", "House Property", "B & Profession", "Capital Gains", "Ifos", "Duc VIA", "S of I" };
    }

    public static class CategPartic
    {
        public const int Common = 1;
        public const int Salary = 2;
        public const int HProp = 3;
        public const int BProf = 4;
        public const int CGains = 5;
        public const int Ifos = 6;
        public const int Duc6A = 7;
        public const int Challans = 8;
        /// <summary>
        /// Same layout as CategAnxNotes: Challans (8) is sCategPartic[7].
        /// </summary>
        public static int[] iCategPartic = new int[] { 1, 2, 3, 4, 5, 6, 7, 8 };
        public static string[] sCategPartic = new string[] { "Common", "Salary", "House Property", "B & Profession", "Capital Gains", "Ifos", "Duc VIA", "Challans" };
    }
}
