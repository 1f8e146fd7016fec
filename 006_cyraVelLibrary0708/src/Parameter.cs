/*
 * Declares Parameter, a partial class implementing iParameterObject. Most of it is a long table of
 * string code constants. Within each group, a short prefix constant usually shares its leading
 * characters with the codes that follow it. The class also holds separator characters with
 * char-array wrappers and the private state of one instance. The class carries a MysqlTable
 * attribute naming cs0708 and the default DatabaseEngine value, and is marked [Serializable], so
 * .NET binary serialization writes every instance field. No method is declared here: the constants
 * are build-time values read by whatever code names them, and the fields hold ten strings, a bool,
 * two ints, a double and an EventHandler.
 */
using System;
using abstraction.tattva;
using abstraction.tattva.sql.mysql5;

namespace cyraVel.Library0708 
{
    [MysqlTable(typeof(cs0708), default(DatabaseEngine))]
    [Serializable]
    public partial class Parameter : iParameterObject
    { 
        #region Constants  
        /// <summary>
        /// Each value here is a const, so it is fixed at build time in every assembly that names
        /// it; changing one means rebuilding those assemblies or they keep the old text. Every code
        /// from here down to pfcSalPrqOthers begins with "01", so a two-character test on "01"
        /// selects all of them together.
        /// </summary>
        public const string pcSalAllcPrefix = "01Al";
        public const string pcSalPrqPrefix = "01Pq";
        /// <summary>
        /// The value "01_Mn" is the leading text of every code from pfcSalHra through
        /// pfcSalAllwc10. That covers both those with an underscore after "Mn", such as
        /// "01_Mn_HRA", and those without, such as "01_MnOthers". pfcSal_Salry ("01_Salary") starts
        /// with "01_" but not with "01_Mn", so it stays outside that group.
        /// </summary>
        public const string pcSalMnOthrPrefix = "01_Mn";
        /// <summary>
        /// The six codes from pfcSalPrqRfq to pfcSalPrqOthers begin with this value, "01Prk".
        /// pcSalPrqPrefix holds "01Pq", which none of those six begins with, so a lookup for that
        /// group has to use "01Prk".
        /// </summary>
        public const string pcSalPqOthrPrefix = "01Prk";
        /// <summary>
        /// Worked check: "01DdnOthers" starts with "01Ddn", but it shares only "01" with "01_Mn"
        /// and "01Prk", so exactly one of the three longer salary prefixes covers it.
        /// </summary>
        public const string pcSalDdnOthrPrefix = "01Ddn";

        public const string pfcSalDdnOthr = "01DdnOthers";

        /// <summary>
        /// None of the longer "01" prefix values above is a leading part of "01_Salary", so apart
        /// from the bare "01" this code is found only by its full value.
        /// </summary>
        public const string pfcSal_Salry = "01_Salary";

        public const string pfcSalHra = "01_Mn_HRA";
        public const string pfcSalGrat = "01_Mn_Gratuity";
        public const string pfcSalVolRet = "01_Mn_VolRtrmnt";
        public const string pfcSalLvEncash = "01_Mn_LvEncshmnt";
        public const string pfcSalCmmtdPnsn = "01_Mn_CmmtdPnsn";
        public const string pfcSalRtrnchmt = "01_Mn_Rtrncmnt";
        public const string pfcSalConvAllc = "01_Mn_ConvncAllwc";
        public const string pfcSalOthers = "01_MnOthers";
        public const string pfcSalAllwc10 = "01_MnAllwc10";

        public const string pfcSalPrqRfq = "01PrkRFQ";
        public const string pfcSalPrqCra = "01PrkCRA";
        public const string pfcSalPrqEduF = "01PrkEF";
        public const string pfcSalPrqMCar = "01PrkMC";
        public const string pfcSalPrqMedReImb = "01PrkMedReImb";
        public const string pfcSalPrqOthers = "01PrkOthers";


        /// <summary>
        /// pcSopPrefix "02S1" and pcOhpPrefix "02O1" differ only in their third character: an S
        /// against the letter O, not the digit zero. A test on "0201" therefore matches neither.
        /// Each prefix leads the two codes declared after it.
        /// </summary>
        public const string pcSopPrefix = "02S1";
        
        /// <summary>
        /// Both codes put an underscore after the four-character prefix, and the "02O1" pair below
        /// repeats the same "_IntBC" and "_Others" endings. The suffix alone does not say which
        /// group a code belongs to.
        /// </summary>
        public const string pfcSopDedIntBC = "02S1_IntBC";
        public const string pfcSopDedOther = "02S1_Others";

        public const string pcOhpPrefix = "02O1";
        
        public const string pfcOhpDedIntBC = "02O1_IntBC";
        public const string pfcOhpDedOther = "02O1_Others";

        /// <summary>
        /// The value "0301" leads all twenty-one codes from pfcBpPLNetCnsldtd to pfcBpPLOthrIncm.
        /// Endings such as "_44AD", "_44AE" and "_44AF" recur under "0306" and "0316", so only the
        /// four leading digits tell these apart. Inside this block "0301_44B" is the leading text
        /// of "0301_44BB", "0301_44BBA" and "0301_44BBB".
        /// </summary>
        public const string pcBpPLPrefix = "0301";

        public const string pfcBpPLNetCnsldtd = "0301_NetCnsldtd";
        public const string pfcBpPLSpecIncm = "0301_SpecI";
        public const string pfcBpPLDprctn = "0301_Dprctn";
        public const string pfcBpPL_R7A = "0301_PlR7A";
        public const string pfcBpPL_R7B = "0301_PlR7B";
        public const string pfcBpPL_R7C = "0301_PlR7C";
        public const string pfcBpPL44AD = "0301_44AD";
        public const string pfcBpPL44AE = "0301_44AE";
        public const string pfcBpPL44AF = "0301_44AF";
        public const string pfcBpPL44B = "0301_44B";
        public const string pfcBpPL44BB = "0301_44BB";
        public const string pfcBpPL44BBA = "0301_44BBA";
        public const string pfcBpPL44BBB = "0301_44BBB";
        public const string pfcBpPL44D = "0301_44D";
        public const string pfcBpPL44DA = "0301_44DA";
        public const string pfcBpPLXIIG = "0301_XIIG";
        public const string pfcBpPL1st = "0301_1st";
        public const string pfcBpPLAgriI = "0301_XmptAgriI";
        public const string pfcBpPLFirmIncm = "0301_XmptFirmIncm";
        public const string pfcBpPLAopBoi = "0301_XmptAopBoi";
        public const string pfcBpPLOthrIncm = "0301_XmptOthrIncm";

        /// <summary>
        /// pcBpIcsPrefix "0302" leads only pfcBpIcsOthers, whose value "0302IcsOthers" has no
        /// underscore after the digits. pcBpDcsPrefix "0303" leads the nine pfcBpDcs codes declared
        /// further down, including "0303DcsDpr", which likewise has none.
        /// </summary>
        public const string pcBpIcsPrefix = "0302";

        public const string pcBpDcsPrefix = "0303";

        public const string pfcBpIcsOthers = "0302IcsOthers";

        /// <summary>
        /// The codes from "0304_Expenses" through "0313_DednBukProp" have no matching prefix
        /// constant, so each is identified only by its full value. A test on "03" alone would match
        /// them together with every other "03" code here, including "03Spf_10_2A".
        /// </summary>
        public const string pfcBpExpns = "0304_Expenses";
        public const string pfcBpIncms = "0305_Incomes";

        public const string pfcBp44AD = "0306_44AD";
        public const string pfcBp44AE = "0306_44AE";
        public const string pfcBp44AF = "0306_44AF";

        public const string pfcBpAdd44 = "0307_Addn44";
        public const string pfcBpDed44 = "0308_Dedn44";

        public const string pfcBpAddBukP = "0312_AddnBukProp";
        public const string pfcBpDedBukP = "0313_DednBukProp";

        /// <summary>
        /// The value "0315" leads the four codes after it. Their endings nest in pairs: "0315_10AA"
        /// also starts with "0315_10A", and "0315_10BA" with "0315_10B". Any match finer than the
        /// four-digit prefix must therefore compare whole values.
        /// </summary>
        public const string pcBpDedn10Prefix = "0315";
        public const string pfcBpDedn10_A = "0315_10A";
        public const string pfcBpDedn10_AA = "0315_10AA";
        public const string pfcBpDedn10_B = "0315_10B";
        public const string pfcBpDedn10_BA = "0315_10BA";

        /// <summary>
        /// The value "0316" leads the twelve codes from pfcBpG44_AD to pfcBpG_Othrs. Worked
        /// example: "0316_44B" is the leading text of "0316_44BB", "0316_44BBA" and "0316_44BBB",
        /// and "0316_44D" of "0316_44DA". Only whole-value equality separates these codes.
        /// </summary>
        public const string pcBpGain44 = "0316";
        public const string pfcBpG44_AD = "0316_44AD";
        public const string pfcBpG44_AE = "0316_44AE";
        public const string pfcBpG44_AF = "0316_44AF";
        public const string pfcBpG44_B = "0316_44B";
        public const string pfcBpG44_BB = "0316_44BB";
        public const string pfcBpG44_BBA = "0316_44BBA";
        public const string pfcBpG44_BBB = "0316_44BBB";
        public const string pfcBpG44_D = "0316_44D";
        public const string pfcBpG44_DA = "0316_44DA";
        public const string pfcBpG44_XiiG = "0316_XiiG";
        public const string pfcBpG44_1st = "0316_1stS";
        public const string pfcBpG_Othrs = "0316_GnOthr";

        /// <summary>
        /// The value "0317" leads the seven codes after it. The next block's "0318" leads just one
        /// code, pfcBpNonPL.
        /// </summary>
        public const string pcBp_Di = "0317";
        public const string pfcBpDi33_AB = "0317_33AB";
        public const string pfcBpDi33_ABA = "0317_33ABA";
        public const string pfcBpDi35_ABB = "0317_35ABB";
        public const string pfcBpDi41 = "0317_41";
        public const string pfcBpDi72_A = "0317_72A";
        public const string pfcBpDi80_HHD = "0317_80HHD";
        public const string pfcBpDi80_IA = "0317_80IA";

        /// <summary>
        /// "0319_NonPL_Ie" in the next block also contains "NonPL", but it begins "0319", so a
        /// leading-text test on "0318" does not reach it.
        /// </summary>
        public const string pcBpNonPL = "0318";
        public const string pfcBpNonPL = "0318_NonPL";

        /// <summary>
        /// The value "0319" leads the seventeen codes from pfcBpAD_Ecs to pfcBpAD_10ba. A test on
        /// "0319_Ded_10a" returns six codes, not five: the Stp, Ehtp, Ftz, Epz and Sez ones plus
        /// "0319_Ded_10aa". Likewise "0319_Ded_10b" also matches "0319_Ded_10ba".
        /// </summary>
        public const string pcBp_AD = "0319";
        public const string pfcBpAD_Ecs = "0319_Ecs";
        public const string pfcBpAD_ExpXmpt = "0319_ExpXmpt";
        public const string pfcBpAD_Dpr32_1i = "0319_Dpr32_1i";
        
        public const string pfcBpAD_28_44DA = "0319_28_44DA";
        public const string pfcBpAD_23MsMed = "0319_23MsMed";
        public const string pfcBpAD_NonPL_Ie = "0319_NonPL_Ie";
        public const string pfcBpAD_Ded32_1iii = "0319_Ded32_1iii";
        public const string pfcBpAD_35AC = "0319_Ded_35AC";
        public const string pfcBpAD_DedOthr = "0319_DedOthr";
        public const string pfcBpAD_10aStp = "0319_Ded_10aStp";
        public const string pfcBpAD_10aEhtp = "0319_Ded_10aEhtp";
        public const string pfcBpAD_10aFtz = "0319_Ded_10aFtz";
        public const string pfcBpAD_10aEpz = "0319_Ded_10aEpz";
        public const string pfcBpAD_10aSez = "0319_Ded_10aSez";
        public const string pfcBpAD_10aa = "0319_Ded_10aa";
        public const string pfcBpAD_10b = "0319_Ded_10b";
        public const string pfcBpAD_10ba = "0319_Ded_10ba";

        /// <summary>
        /// These nine codes come after the "0319" block in the source but begin with "0303", so
        /// they fall under pcBpDcsPrefix. Declaration order changes neither a const value nor which
        /// prefix matches it.
        /// </summary>
        public const string pfcBpDcs_35A = "0303_35A";
        public const string pfcBpDcs_35AB = "0303_35AB";
        public const string pfcBpDcs_35D = "0303_35D";
        public const string pfcBpDcs_35DDA = "0303_35DDA";
        public const string pfcBpDcs_Int2P = "0303_Int2P";
        public const string pfcBpDcs_40b = "0303_40b";
        public const string pfcBpDcs_Donatn = "0303_Donatn";
        public const string pfcBpDcsDprctn = "0303DcsDpr";
        public const string pfcBpDcsOthers = "0303_Others";

        /// <summary>
        /// The value "0320" leads the six codes after it. "0320_35_1_1" through "0320_35_1_4"
        /// differ only in their last character, and "0320_35_2AA" and "0320_35_2AB" in their last
        /// letter.
        /// </summary>
        public const string pcBp_35 = "0320";
        public const string pfcBp35_1_1 = "0320_35_1_1";
        public const string pfcBp35_1_2 = "0320_35_1_2";
        public const string pfcBp35_1_3 = "0320_35_1_3";
        public const string pfcBp35_1_4 = "0320_35_1_4";
        public const string pfcBp35_2AA = "0320_35_2AA";
        public const string pfcBp35_2AB = "0320_35_2AB";

        /// <summary>
        /// The value "0321" leads every code from pfcBpOi_36InsDmg to pfcBpOi_43bDrLvEncsh,
        /// forty-eight in all. After "0321_" their text begins "36" (fifteen codes), "37" (eight),
        /// "40" (eight), "40a" (five) or "43b" (twelve). Among the codes here, a test on "0321_40"
        /// returns thirteen, because the "40a" codes also start with "0321_40".
        /// </summary>
        public const string pcBp_Oi = "0321";

        public const string pfcBpOi_36InsDmg = "0321_36InsDmg";
        public const string pfcBpOi_36InsHlth = "0321_36InsHlth";
        public const string pfcBpOi_36EyBonus = "0321_36EyBonus";
        public const string pfcBpOi_36IntBc = "0321_36IntBc";
        public const string pfcBpOi_36ZeroCb = "0321_36ZeroCb";
        public const string pfcBpOi_36Rpf = "0321_36Rpf";
        public const string pfcBpOi_36Asf = "0321_36Asf";
        public const string pfcBpOi_36Gratty = "0321_36Gratty";
        public const string pfcBpOi_36OthrF = "0321_36OthrF";
        public const string pfcBpOi_36BdDebt = "0321_36BdDebt";
        public const string pfcBpOi_36ProvBdd = "0321_36ProvBdd";
        public const string pfcBpOi_36SpclRsrv = "0321_36SpclRsrv";
        public const string pfcBpOi_36FlyPlng = "0321_36FlyPlng";
        public const string pfcBpOi_36Esi = "0321_36Esi";
        public const string pfcBpOi_36OthrDa = "0321_36OthrDa";

        public const string pfcBpOi_37Prsnl = "0321_37Prsnl";
        public const string pfcBpOi_37Advtsmt = "0321_37Advtsmt";
        public const string pfcBpOi_37FineL = "0321_37FineL";
        public const string pfcBpOi_37FineOthr = "0321_37FineOthr";
        public const string pfcBpOi_37Offns = "0321_37Offns";
        public const string pfcBpOi_37Contgnt = "0321_37Contgnt";
        public const string pfcBpOi_37NotTI = "0321_37NotTI";
        public const string pfcBpOi_37OthrNa = "0321_37OthrNa"; 
  
        public const string pfcBpOi_40ProvChap = "0321_40ProvChap";
        public const string pfcBpOi_40Stt = "0321_40Stt";
        public const string pfcBpOi_40Fbt = "0321_40Fbt";
        public const string pfcBpOi_40OnProfit = "0321_40OnProfit";
        public const string pfcBpOi_40Wtx = "0321_40Wtx";
        public const string pfcBpOi_40Isbc = "0321_40Isbc";
        public const string pfcBpOi_40OthrDa = "0321_40OthrDa";
        public const string pfcBpOi_40PrvsYr = "0321_40PrvsYr";

        public const string pfcBpOi_40aPersn = "0321_40aPersn";
        public const string pfcBpOi_40aXcs20K = "0321_40aXcs20K";
        public const string pfcBpOi_40aGraty = "0321_40aGraty";
        public const string pfcBpOi_40aAopBoi = "0321_40aAopBoi";
        public const string pfcBpOi_40aOthrDa = "0321_40aOthrDa";

        public const string pfcBpOi_43bTdcf = "0321_43bTdcf";
        public const string pfcBpOi_43bPfSf = "0321_43bPfSf";
        public const string pfcBpOi_43bBonus = "0321_43bBonus";
        public const string pfcBpOi_43bLoanInt = "0321_43bLoanInt";
        public const string pfcBpOi_43bIntBank = "0321_43bIntBank";
        public const string pfcBpOi_43bLvEncsh = "0321_43bLvEncsh";

        /// <summary>
        /// Each "43bDr" code repeats one of the six "43b" endings with "Dr" inserted after "43b",
        /// as in "0321_43bTdcf" and "0321_43bDrTdcf". Because "Dr" comes before the ending,
        /// "0321_43bTdcf" is not a leading part of its partner, but "0321_43b" leads all twelve.
        /// </summary>
        public const string pfcBpOi_43bDrTdcf = "0321_43bDrTdcf";
        public const string pfcBpOi_43bDrPfSf = "0321_43bDrPfSf";
        public const string pfcBpOi_43bDrBonus = "0321_43bDrBonus";
        public const string pfcBpOi_43bDrLoanInt = "0321_43bDrLoanInt";
        public const string pfcBpOi_43bDrIntBank = "0321_43bDrIntBank";
        public const string pfcBpOi_43bDrLvEncsh = "0321_43bDrLvEncsh";

        /// <summary>
        /// The value "0331" leads the eighteen codes after it, in "A", "D" and "M" groups of eight,
        /// six and four. pfcBpBukA_Othr is "0331_AOthr", with no underscore after the A. A test on
        /// "0331_A_" therefore finds seven of the eight A codes, while "0331_A" finds all eight.
        /// </summary>
        public const string pcBpBuk_AD = "0331";
        
        public const string pfcBpBukA_ItxPd = "0331_A_ItxPd";
        public const string pfcBpBukA_Rsrve = "0331_A_Rsrve";
        public const string pfcBpBukA_ProvUL = "0331_A_ProvUL";
        public const string pfcBpBukA_ProvLosSc = "0331_A_ProvLosSc";
        public const string pfcBpBukA_DivPd = "0331_A_DivPd";
        public const string pfcBpBukA_Exp10 = "0331_A_Exp10";
        public const string pfcBpBukA_Dprctn = "0331_A_Dprctn";
        public const string pfcBpBukA_Othr = "0331_AOthr";
        
        public const string pfcBpBukD_WthdrwRsrv = "0331_D_WthdrwRsrv";
        public const string pfcBpBukD_Xmpt10 = "0331_D_Xmpt10";
        public const string pfcBpBukD_WthdrwRrDpr = "0331_D_WthdrwRrDpr";
        public const string pfcBpBukD_UnabsDpr = "0331_D_UnabsDpr";
        public const string pfcBpBukD_SickIndlCo = "0331_D_SickIndlCo";
        public const string pfcBpBukD_Othr = "0331_D_Othr";

        public const string pfcBpBukM_PrvYrTx115 = "0331_M_PrvYrTx115";
        public const string pfcBpBukM_PrvYrTxNrml = "0331_M_PrvYrTxNrmlg";

        public const string pfcBpBukM_PlSch6 = "0331_M_PlSch6";
        public const string pfcBpBukM_PlChngeAgm = "0331_M_PlChngeAgm";

        /// <summary>
        /// This value begins "03Sp", which none of the four-character "03" prefixes above covers.
        /// Only a two-character "03" test groups it with the business codes.
        /// </summary>
        public const string pfcSpfXmpt10_2A = "03Spf_10_2A";

        /// <summary>
        /// Letter case matters among the capital-gains prefixes. This value is "04StD", while
        /// pcCgDmdGnStPre is "04STDg". Under a case-sensitive ordinal comparison "04STDg_50B" does
        /// not start with "04StD", but under a case-insensitive one it does, so the kind of
        /// comparison decides whether the two groups stay apart. The same holds for "04LtD" and
        /// "04LTDg".
        /// </summary>
        public const string pcCgStDedPre = "04StD";
        
        /// <summary>
        /// "04STCG" and "04LTCG" start with "04" but with neither "04StD", "04LtD", "04STDg" nor
        /// "04LTDg", even ignoring case, because their fifth character is C where the prefixes have
        /// D. "04LTCG" is itself the leading text of pfcCgLTXmpt's "04LTCG_Xmpt".
        /// </summary>
        public const string pfcCgST = "04STCG";
        public const string pfcCgLT = "04LTCG";
        public const string pfcCgLTXmpt = "04LTCG_Xmpt";

        /// <summary>
        /// These values begin "ST_" with no "04" in front, so no "04" prefix constant is a leading
        /// part of them. Worked example: "ST_54" leads "ST_54B", "ST_54D", "ST_54EC", "ST_54ED",
        /// "ST_54F", "ST_54G" and "ST_54GA", and "ST_54G" leads "ST_54GA", so each must be matched
        /// by its whole value.
        /// </summary>
        public const string pfcCgSt_54 = "ST_54";
        public const string pfcCgSt_54B = "ST_54B";
        public const string pfcCgSt_54D = "ST_54D";
        public const string pfcCgSt_54EC = "ST_54EC";
        public const string pfcCgSt_54ED = "ST_54ED";
        public const string pfcCgSt_54F = "ST_54F";
        public const string pfcCgSt_54G = "ST_54G";
        public const string pfcCgSt_54GA = "ST_54GA";
        public const string pfcCgSt_Othrs = "ST_Othrs";

        /// <summary>
        /// All nine codes here start with the full "04STDg" followed by an underscore. Eight reuse
        /// the endings of the "ST_" codes above, "_54" through "_54GA", and one adds "_50B". The
        /// same nesting of "_54" inside "_54B" and the rest applies after the prefix.
        /// </summary>
        public const string pcCgDmdGnStPre = "04STDg";
        public const string pfcCgDmdGnSt_50B = "04STDg_50B";
        public const string pfcCgDmdGnSt_54 = "04STDg_54";
        public const string pfcCgDmdGnSt_54B = "04STDg_54B";
        public const string pfcCgDmdGnSt_54D = "04STDg_54D";
        public const string pfcCgDmdGnSt_54EC = "04STDg_54EC";
        public const string pfcCgDmdGnSt_54ED = "04STDg_54ED";
        public const string pfcCgDmdGnSt_54F = "04STDg_54F";
        public const string pfcCgDmdGnSt_54G = "04STDg_54G";
        public const string pfcCgDmdGnSt_54GA = "04STDg_54GA";

        /// <summary>
        /// None of the "LT_" codes below begins with "04LtD", just as none of the "ST_" codes
        /// begins with "04StD". pfcCgLt_11_1A ("LT_11_1A") has no "ST_" counterpart, so the two
        /// lists differ by one code.
        /// </summary>
        public const string pcCgLtDedPre = "04LtD";

        public const string pfcCgLt_54 = "LT_54";
        public const string pfcCgLt_54B = "LT_54B";
        public const string pfcCgLt_54D = "LT_54D";
        public const string pfcCgLt_54EC = "LT_54EC";
        public const string pfcCgLt_54ED = "LT_54ED";
        public const string pfcCgLt_54F = "LT_54F"; 
        public const string pfcCgLt_54G = "LT_54G";
        public const string pfcCgLt_54GA = "LT_54GA";
        public const string pfcCgLt_11_1A = "LT_11_1A";
        public const string pfcCgLt_Othrs = "LT_Othrs";

        /// <summary>
        /// The nine "04LTDg" codes match the "04STDg" block one for one, with LT in place of ST and
        /// the same endings from "_50B" to "_54GA".
        /// </summary>
        public const string pcCgDmdGnLtPre = "04LTDg";
        public const string pfcCgDmdGnLt_50B = "04LTDg_50B";
        public const string pfcCgDmdGnLt_54 = "04LTDg_54";
        public const string pfcCgDmdGnLt_54B = "04LTDg_54B";
        public const string pfcCgDmdGnLt_54D = "04LTDg_54D";
        public const string pfcCgDmdGnLt_54EC = "04LTDg_54EC";
        public const string pfcCgDmdGnLt_54ED = "04LTDg_54ED";
        public const string pfcCgDmdGnLt_54F = "04LTDg_54F";
        public const string pfcCgDmdGnLt_54G = "04LTDg_54G";
        public const string pfcCgDmdGnLt_54GA = "04LTDg_54GA";

        /// <summary>
        /// "051" leads all twenty-six codes from pfcIfosLotry to pfcIfosOthers, and pcIfosPrefixDed
        /// "052" leads the four after them. "051Gift56_2v" is the leading text of "051Gift56_2v2",
        /// so these two need whole-value comparison.
        /// </summary>
        public const string pcIfosPrefixIncm = "051";
        public const string pcIfosPrefixDed = "052";

        public const string pfcIfosLotry = "051Lotry";
        public const string pfcIfosHorse = "051HRace";
        public const string pfcIfosDebInt = "051DebInt";
        public const string pfcIfosSecInt = "051SecInt";
        public const string pfcIfosFdInt = "051FDInt";
        public const string pfcIfosLoanInt = "051LoanInt";
        public const string pfcIfosNscEncshd = "051NscEnc";
        public const string pfcIfosNscAcc = "051NscAcc";
        public const string pfcIfosLic = "051Lic";
        public const string pfcIfosUtiMf = "051UtiMF";
        public const string pfcIfosFmlyPnsn = "051FPnsn";
        public const string pfcIfosGiftTax = "051Gift56_2v";
        public const string pfcIfosGiftTax2 = "051Gift56_2v2";
        public const string pfcIfosVc12 = "051VolCon12";
        public const string pfcIfosVccTrust = "051VcCorpusTrust";
        public const string pfcIfosAnymsDontn = "051AnymsDontn";
        public const string pfcIfosGovtSec = "051GovtSec";
        public const string pfcIfosBnkInt = "051BnkInt";
        public const string pfcIfosInfraB = "051InfraB";
        public const string pfcIfosHsgFinInt = "051HsgFinInt";
        public const string pfcIfosIntFinCoDeposit = "051DepFH";
        public const string pfcIfosIntHsgBDeposit = "051DepHB";
        public const string pfcIfosOthrInt = "051OthrInt";
        public const string pfcIfosDivNotXmptd = "051DivNotXmptd";
        public const string pfcIfosRentalIncm = "051RentalIncm";
        public const string pfcIfosOthers = "051Others";

        public const string pfcIfosIntPd = "052IntPd";
        public const string pfcIfosExpI = "052ExpI";
        public const string pfcIfosDprctn = "052Dprctn";
        public const string pfcIfosExpHr = "052ExpHrace";

        /// <summary>
        /// The value "06" is the leading text of every code from "061_80cLIP" to "066_Rlf90",
        /// thirty-three in all, since "061", "062", "065" and "066" all start with it. No other
        /// value in the class begins with "06", so a test on it selects exactly these codes.
        /// </summary>
        public const string pfDed6aPrefix = "06";
        /// <summary>
        /// pfD6a_80cPrefix holds "061" and leads five codes. pfD6aPrefix, declared after it, holds
        /// "062" and leads twenty-six; despite its shorter name, it is not the wider prefix. The
        /// wider "06" is pfDed6aPrefix.
        /// </summary>
        public const string pfD6a_80cPrefix = "061";
        public const string pfcD6a_80c_Lip = "061_80cLIP";
        public const string pfcD6a_80c_Ppf = "061_80cPPF";
        public const string pfcD6a_80c_Infra = "061_80cISB";
        public const string pfcD6a_80c_NscIntAcc = "061_80cANSC";
        public const string pfcD6a_80c_Others = "061_80cOTHRS";

        public const string pfD6aPrefix = "062";
        public const string pfcD6a_80CCC = "062_80CCC";
        public const string pfcD6a_80CCD = "062_80CCD";
        public const string pfcD6a_80D = "062_80D";
        public const string pfcD6a_80DD = "062_80DD";
        public const string pfcD6a_80DDB = "062_80DDB";
        public const string pfcD6a_80E = "062_80E";
        /// <summary>
        /// Under "062", the value "062_80G" is the leading text of "062_80G1", "062_80G2",
        /// "062_80G3", "062_80GG", "062_80GGA", "062_80GGB" and "062_80GGC". Likewise "062_80D"
        /// leads "062_80DD" and "062_80DDB", so each code is told apart only by exact match.
        /// </summary>
        public const string pfcD6a_80G = "062_80G";
        public const string pfcD6a_80G1 = "062_80G1";
        public const string pfcD6a_80G2 = "062_80G2";
        public const string pfcD6a_80G3 = "062_80G3";
        public const string pfcD6a_80GG = "062_80GG";
        public const string pfcD6a_80GGA = "062_80GGA";
        public const string pfcD6a_80GGB = "062_80GGB";
        public const string pfcD6a_80GGC = "062_80GGC";
        public const string pfcD6a_80IA = "062_80IA";
        public const string pfcD6a_80IAB = "062_80IAB";
        public const string pfcD6a_80IB = "062_80IB";
        public const string pfcD6a_80IC = "062_80IC";
        public const string pfcD6a_80JJA = "062_80JJA";
        public const string pfcD6a_80JJAA = "062_80JJAA";
        public const string pfcD6a_80LA = "062_80LA";
        public const string pfcD6a_80P = "062_80P";
        public const string pfcD6a_80QQB = "062_80QQB";
        public const string pfcD6a_80RRB = "062_80RRB";
        public const string pfcD6a_80U = "062_80U";
        public const string pfcD6a_88E = "062_88E";

        /// <summary>
        /// "065" and "066" each lead exactly one code, pfcD6a89 and pfcD6a90.
        /// </summary>
        public const string pcD6a89Prefix = "065";
        public const string pfcD6a89 = "065_Rlf89";


        public const string pcD6a90Prefix = "066";
        public const string pfcD6a90 = "066_Rlf90";

        /// <summary>
        /// "071" leads the eleven codes after it. Worked example: PrmMinorSt20 is "071_STG", which
        /// is the leading text of PrmMinorSt10's "071_STG10", so a leading-text test on the first
        /// also returns the second. The long-term pair "071_LTG10" and "071_LTG20" do not nest this
        /// way.
        /// </summary>
        public const string PrmMinorPrefix = "071";

        public const string PrmMinorSop = "071_SOP";
        public const string PrmMinorOhp = "071_OHP";
        public const string PrmMinorBp = "071_BP";
        public const string PrmMinorSpf = "071_SP"; 
        public const string PrmMinorSpec = "071_SI";
        public const string PrmMinorSt10 = "071_STG10";
        public const string PrmMinorSt20 = "071_STG";
        public const string PrmMinorLt10 = "071_LTG10";
        public const string PrmMinorLt20 = "071_LTG20";
        public const string PrmMinorIfos = "071_IFOS";
        public const string PrmMinorD6a = "071_VIA";

        /// <summary>
        /// This prefix holds "072", but the six codes after it begin "Xi". They share no leading
        /// characters with "072", so a test on it matches none of them, and each is named by its
        /// full value.
        /// </summary>
        public const string pcXmptIPrefix = "072";
        public const string pfcXmptIPpfInt = "Xi01PPFInt";
        public const string pfcXmptIOthrInt = "XiOthrInt";
        public const string pfcXmptIDivIncm = "Xi02DivIncm";
        public const string pfcXmptIUtiIncm = "Xi03UtiIncm";
        public const string pfcXmptMtlFund = "Xi04MFIncm";
        public const string pfcXmptIOthers = "Xi19Others";

        /// <summary>
        /// "073" leads the eleven codes after it, and pcX11_DmdIncm "074" leads the eight that
        /// follow. Those eight include pfcAgriIncm, pfcAopIncm and pfcChp7Incm, whose values also
        /// begin "074_" even though their names lack the X11 stem.
        /// </summary>
        public const string pcX11Prefix = "073";
        public const string pfcX11_15pc = "073_AF_15";
        public const string pfcX11_1 = "073_AD_11_1";
        public const string pfcX11_Spcfc11_2 = "073_AA_SP11";
        public const string pfcX11AmtSpent = "073_AS_CT";
        public const string pfcX11AmtDmdSpent = "073_ADS_EYr"; 
        public const string pfcX11_1a = "073_11_1a";
        public const string pfcX11_1c = "073_11_1c";
        public const string pfcX11_1d = "073_11_1d";
        public const string pfcX11_ChrRlgs = "073_ChrRlgs";
        public const string pfcX11_13a = "073_13a";
        public const string pfcX11Others = "073_Othrs";

        public const string pcX11_DmdIncm = "074";
        public const string pfcX11Add_11_1B = "074_11_1B";
        public const string pfcX11Add_11_3 = "074_11_3";
        public const string pfcX11Add_13 = "074_13";
        public const string pfcX11Add_12_2 = "074_12_2";
        public const string pfcX11Add_Othrs = "074_Others"; 

        public const string pfcAgriIncm = "074_AgrIncm"; 
        public const string pfcAopIncm = "074_AopIncm";
        public const string pfcChp7Incm = "074_Chp7Incm";

        /// <summary>
        /// From "081" to "086", each three-digit prefix leads the codes declared right after it.
        /// "081" leads four, and "082", "083", "084", "085" and "086" lead one each.
        /// </summary>
        public const string pcTxTdsPrefix = "081";
        public const string pfcTxTdsSal = "081_Salary";
        public const string pfcTxTdsHpO = "081_HPO";
        public const string pfcTxTdsBp = "081_BP";
        public const string pfcTxTdsOthers = "081_Others";

        public const string pcTxAdvPrefix = "082";
        public const string pfcTxAdvCur = "082_AdvTax";

        public const string pcTxSaPrefix = "083";
        public const string pfcTxSa = "083_SaTax";

        public const string pcTxS234Prefix = "084";
        public const string pfcTxS234_AB = "084_234AB";

        public const string pcPrprdByPrefix = "085";
        public const string pfcPrprdBy = "085_PriprdBy";

        public const string pcTxTcsPrefix = "086";
        public const string pfcTxTcs = "086_Tcs";

        /// <summary>
        /// "009" leads the seven "009Chln_" codes after it. pfcTdsSalary ("010_…") and
        /// PrmSTxChllnCurr ("09Chln_…") have different leading digits, so no "009" test reaches
        /// them, though the latter also contains "Chln_".
        /// </summary>
        public const string pfcChllnPrefixIt = "009";
        public const string pfcChllnAdvNext = "009Chln_AdvNxt";
        public const string pfcChllnTdsCurr = "009Chln_TdsCur";
        public const string pfcChllnTdsNext = "009Chln_TdsNxt";
        public const string pfcChllnSttCurr = "009Chln_SttCur";
        public const string pfcChllnDivDstrbtn = "009Chln_DivDstrbtn";
        public const string pfcChllnWTaxCurr = "009Chln_WltxTxCur";
        public const string pfcChllnWTaxNext = "009Chln_WltxTxNxt";

        public const string pfcTdsSalary = "010_TdsSalary";

        /// <summary>
        /// "Fbt" is the leading text of the three "FbtChln_" codes and also of every code in the
        /// "Fbt" block further down. It even leads pcFbtPrefixCal, pcFbtPrefixMisc and
        /// pcFbtPrefixRetDtls, so it is the widest grouping of all those values.
        /// </summary>
        public const string pfcChllnPrefixFbt = "Fbt";
        public const string pfcChllnFbtCurr = "FbtChln_FbtCur";
        public const string pfcChllnFbtNext = "FbtChln_FbtNxt"; 
        public const string pfcChllnFbtSa = "FbtChln_FbtSa";

        /// <summary>
        /// "ATC" leads the eleven "ATC_" codes after it. No other value in the class begins with
        /// it.
        /// </summary>
        public const string pcAdvTxCalPrefix = "ATC";

        public const string PrmAdvTxCalSal = "ATC_SAL";
        public const string PrmAdvTxCalHp = "ATC_HP";
        public const string PrmAdvTxCalBp = "ATC_BP";
        public const string PrmAdvTxCalStN = "ATC_ST_Nrml";
        public const string PrmAdvTxCalSt10 = "ATC_ST_Spcl";
        public const string PrmAdvTxCalLt10 = "ATC_LT10";
        public const string PrmAdvTxCalLt20 = "ATC_LT20";
        public const string PrmAdvTxCalOs = "ATC_OS";
        public const string PrmAdvTxCalEstIncm = "ATC_EI";
        public const string PrmAdvTxCal6a = "ATC_6A1";
        public const string PrmAdvTxCalTds = "ATC_TDS";

        /// <summary>
        /// The single values PrmTdsSecInt, PrmRefrncePrefix, pfcNil, pcOthrFormPrefix and
        /// pfcCoDstrbtdProfit share no leading text with each other or with any prefix above.
        /// </summary>
        public const string PrmTdsSecInt = "94A";
        
        public const string PrmRefrncePrefix = "REF";

        public const string pfcNil = "NIL";

        public const string pcOthrFormPrefix = "FOI";

        public const string pfcCoDstrbtdProfit = "CoDstrbtdProf";

        public const string PrmSTxChllnCurr = "09Chln_STaxCur";

        /// <summary>
        /// "STxCd" and the six "STxR0" prefixes differ in their fourth character from the "STx_"
        /// and "STxPd_" codes further down, so none of them is a leading part of those.
        /// PrmSTxBlankPFixCd is the digit string "100", and no value here begins with it.
        /// </summary>
        public const string PrmSTxPrefixSTxCd = "STxCd";
        public const string PrmSTxBlankPFixCd = "100";

        public const string PrmSTxPrefixPyMn = "STxR01";
        public const string PrmSTxPrefixPyOthr = "STxR02";
        public const string PrmSTxPrefixCrCnvt = "STxR03";
        public const string PrmSTxPrefixCrECess = "STxR04";
        public const string PrmSTxPrefixCrIsd = "STxR05";
        public const string PrmSTxPrefixECssRcvd = "STxR06";

        public const string EditAmountNo = "N";

        /// <summary>
        /// Both values are lowercase. Under a case-sensitive comparison "prm" does not match the
        /// "Prm…" constant names, whose values such as "071_SOP" are unrelated to it.
        /// </summary>
        public const string DataGridPrefix = "dg";
        public const string PropertyGridPrefix = "prm";

        /// <summary>
        /// These static readonly arrays wrap the const separators declared below them. Const values
        /// are fixed at compile time, so the arrays hold ';' and '|' even though their initializers
        /// come first. They have the char[] shape String.Split takes: "a;b|c" split with
        /// SubParamConfigSeparatorArray gives "a" and "b|c", and splitting "b|c" with
        /// SubParamValuesSeparatorArray gives "b" and "c".
        /// </summary>
        public static readonly char[] DataGridConfigSeparatorArray = new char[] { DataGridConfigSeparator };
        public static readonly char[] SubParamConfigSeparatorArray = new char[] { SubParamConfigSeparator };
        public static readonly char[] SubParamValuesSeparatorArray = new char[] { SubParamValuesSeparator }; 

        /// <summary>
        /// DataGridConfigSeparator and SubParamConfigSeparator are both ';', so text split on one
        /// splits the same way on the other. Giving either a new value changes only the users of
        /// that name and of its array.
        /// </summary>
        public const char DataGridConfigSeparator = ';';

        public const char SubParamConfigSeparator = ';';
        public const char SubParamValuesSeparator = '|';

        /// <summary>
        /// These one-letter values differ from both separators, so they can stand next to ';' or
        /// '|' in one string without being taken as a split point.
        /// </summary>
        public const string SubParamFixedValues = "F";
        public const string SubParamVariableValues = "V";

        /// <summary>
        /// The service-tax codes from here on have no shared prefix constant. They begin "STx_",
        /// "TxAmt_", "STxPd_", "ECsPd_", "ECsPd2_", "OA_", "ChlnNo_", "ChlnDt_", "CrCnvt",
        /// "CrEcss", "IsdSTx" or "IsdECs". "ECsPd_Cash" is not a leading part of "ECsPd2_Cash",
        /// because their sixth characters differ: '_' against '2'.
        /// </summary>
        public const string pfcST_STx_Srvc = "STx_Srvc";
        public const string pfcST_STx_Advnc = "STx_Advnc";
        public const string pfcST_STx_Eqvlnt = "STx_Eqvlnt";
        public const string pfcST_STx_XmptXport = "STx_XmptXport";
        public const string pfcST_STx_XmptOthr = "STx_XmptOthr";
        public const string pfcST_STx_XmptAgent = "STx_XmptAgent";
        public const string pfcST_STx_Abtmnt = "STx_Abtmnt";
        public const string pfcST_STx_TxblVal = "STx_TxblVal";
        public const string pfcST_STx_Val_5 = "STx_Val_5";
        public const string pfcST_STx_Val_8 = "STx_Val_8";
        public const string pfcST_STx_Val_10 = "STx_Val_10";
        public const string pfcST_STx_Val_12 = "STx_Val_12";
        public const string pfcST_STx_OthrRate = "STx_OthrRate";
        public const string pfcST_STx_OthrVal = "STx_OthrVal";
        public const string pfcST_STx_STxPybl = "STx_STxPybl";
        public const string pfcST_STx_ECssPybl = "STx_ECssPybl";
        public const string pfcST_STx_ECss2Pybl = "STx_ECss2Pybl";
        public const string pfcST_TxAmt_Srvc = "TxAmt_Srvc";
        public const string pfcST_TxAmt_Eqvlnt = "TxAmt_Eqvlnt";
        public const string pfcST_TxAmt_Xport = "TxAmt_Xport";
        public const string pfcST_TxAmt_Xmpt = "TxAmt_Xmpt";
        public const string pfcST_TxAmt_Agent = "TxAmt_Agent";
        public const string pfcST_TxAmt_Abtmnt = "TxAmt_Abtmnt";
        public const string pfcST_TxAmt_NetTxbl = "TxAmt_NetTxbl";
        public const string pfcST_STxPd_Cash = "STxPd_Cash";
        public const string pfcST_STxPd_Cenvat = "STxPd_Cenvat";
        public const string pfcST_STxPd_Rule6_3 = "STxPd_Rule6_3";
        public const string pfcST_STxPd_Rule6_4A = "STxPd_Rule6_4A";
        public const string pfcST_ECsPd_Cash = "ECsPd_Cash";
        public const string pfcST_ECsPd_Cenvat = "ECsPd_Cenvat";
        public const string pfcST_ECsPd_Rule6_3 = "ECsPd_Rule6_3";
        public const string pfcST_ECsPd_Rule6_4A = "ECsPd_Rule6_4A";
        public const string pfcST_ECsPd2_Cash = "ECsPd2_Cash";
        public const string pfcST_ECsPd2_Cenvat = "ECsPd2_Cenvat";
        public const string pfcST_ECsPd2_Rule6_3 = "ECsPd2_Rule6_3";
        public const string pfcST_ECsPd2_Rule6_4A = "ECsPd2_Rule6_4A";
        public const string pfcST_OA_RvnuCash = "OA_RvnuCash";
        public const string pfcST_OA_RvnuCr = "OA_RvnuCr";
        public const string pfcST_OA_ECssCash = "OA_ECssCash";
        public const string pfcST_OA_ECssCr = "OA_ECssCr";
        public const string pfcST_OA_ECss2Cash = "OA_ECss2Cash";
        public const string pfcST_OA_ECss2Cr = "OA_ECss2Cr";
        public const string pfcST_OA_IntPd = "OA_IntPd";
        public const string pfcST_OA_PnltyPd = "OA_PnltyPd";
        public const string pfcST_OA_73APd = "OA_73APd";
        public const string pfcST_OA_OthrAmt = "OA_OthrAmt";
        /// <summary>
        /// Challan numbers and dates come in four numbered pairs, "ChlnNo_1" to "ChlnNo_4" and
        /// "ChlnDt_1" to "ChlnDt_4". Each value ends in its slot digit, so "ChlnNo_" leads four
        /// codes and "Chln" eight.
        /// </summary>
        public const string pfcST_ChlnNo_1 = "ChlnNo_1";
        public const string pfcST_ChlnDt_1 = "ChlnDt_1";
        public const string pfcST_ChlnNo_2 = "ChlnNo_2";
        public const string pfcST_ChlnDt_2 = "ChlnDt_2";
        public const string pfcST_ChlnNo_3 = "ChlnNo_3";
        public const string pfcST_ChlnDt_3 = "ChlnDt_3";
        public const string pfcST_ChlnNo_4 = "ChlnNo_4";
        public const string pfcST_ChlnDt_4 = "ChlnDt_4";
        /// <summary>
        /// The CrCnvt codes pair a bare-stem opening and closing value, "CrCnvt_Opng" and
        /// "CrCnvt_ClsgBal", with a "T_" list and a "U_" list. Each list has six codes ending in
        /// "Tot". "CrCnvt_" therefore selects only the opening and closing pair, while "CrCnvt"
        /// alone selects all fourteen.
        /// </summary>
        public const string pfcST_CrCnvt_Opng = "CrCnvt_Opng";
        public const string pfcST_CrCnvtT_Input = "CrCnvtT_Input";
        public const string pfcST_CrCnvtT_CGoods = "CrCnvtT_CGoods";
        public const string pfcST_CrCnvtT_ISrvcs = "CrCnvtT_ISrvcs";
        public const string pfcST_CrCnvtT_ISD = "CrCnvtT_ISD";
        public const string pfcST_CrCnvtT_IUT = "CrCnvtT_IUT";
        public const string pfcST_CrCnvtT_Tot = "CrCnvtT_Tot";
        public const string pfcST_CrCnvtU_Pymnt = "CrCnvtU_Pymnt";
        public const string pfcST_CrCnvtU_ECss = "CrCnvtU_ECss";
        public const string pfcST_CrCnvtU_Xcise = "CrCnvtU_Xcise";
        public const string pfcST_CrCnvtU_ClrncIG = "CrCnvtU_ClrncIG";
        public const string pfcST_CrCnvtU_IUT = "CrCnvtU_IUT";
        public const string pfcST_CrCnvtU_Tot = "CrCnvtU_Tot";
        public const string pfcST_CrCnvt_ClsgBal = "CrCnvt_ClsgBal";
        /// <summary>
        /// The CrEcss opening and closing values have no underscore after the stem, unlike the
        /// CrCnvt pair. Its "U_" list holds five codes against six under "T_". "CrEcss" leads all
        /// thirteen.
        /// </summary>
        public const string pfcST_CrEcssOpng = "CrEcssOpng";
        public const string pfcST_CrEcssT_Input = "CrEcssT_Input";
        public const string pfcST_CrEcssT_CGoods = "CrEcssT_CGoods";
        public const string pfcST_CrEcssT_ISrvc = "CrEcssT_ISrvc";
        public const string pfcST_CrEcssT_ISD = "CrEcssT_ISD";
        public const string pfcST_CrEcssT_IUT = "CrEcssT_IUT";
        public const string pfcST_CrEcssT_Tot = "CrEcssT_Tot";
        public const string pfcST_CrEcssU_Srvcs = "CrEcssU_Srvcs";
        public const string pfcST_CrEcssU_Goods = "CrEcssU_Goods";
        public const string pfcST_CrEcssU_ClrncIG = "CrEcssU_ClrncIG";
        public const string pfcST_CrEcssU_IUT = "CrEcssU_IUT";
        public const string pfcST_CrEcssU_Tot = "CrEcssU_Tot";
        public const string pfcST_CrEcssClsgBal = "CrEcssClsgBal";
        /// <summary>
        /// IsdSTx and IsdECs each hold five codes with the same endings: Opng, ISrvc, Dstrbtd,
        /// NotElgbl and ClsgBal. They differ only in the stem before the underscore.
        /// </summary>
        public const string pfcST_IsdSTx_Opng = "IsdSTx_Opng";
        public const string pfcST_IsdSTx_ISrvc = "IsdSTx_ISrvc";
        public const string pfcST_IsdSTx_Dstrbtd = "IsdSTx_Dstrbtd";
        public const string pfcST_IsdSTx_NotElgbl = "IsdSTx_NotElgbl";
        public const string pfcST_IsdSTx_ClsgBal = "IsdSTx_ClsgBal";
        public const string pfcST_IsdECs_Opng = "IsdECs_Opng";
        public const string pfcST_IsdECs_ISrvc = "IsdECs_ISrvc";
        public const string pfcST_IsdECs_Dstrbtd = "IsdECs_Dstrbtd";
        public const string pfcST_IsdECs_NotElgbl = "IsdECs_NotElgbl";
        public const string pfcST_IsdECs_ClsgBal = "IsdECs_ClsgBal";

        /// <summary>
        /// This prefix is "UP" in capitals, while the codes from UpAx_PryntOnNewPg onward start
        /// "Up". "UpAx_PryntNsc" begins with "UP" only under a case-insensitive comparison.
        /// </summary>
        public const string PrmUsrParaPrefix = "UP";

        /// <summary>
        /// The "Up" codes are grouped by the two letters after "Up" and before the underscore: Ax,
        /// Si, Fc, Bl, Fi, Fa and Mc. Most values equal their constant's name. The exceptions are
        /// UpSi_PryntSch71Tot, whose value ends "Tots"; UpSi_PryntFirmName, whose value is
        /// "UpSi_FirmsNameOnSofI"; and UpFi_ItrZero. Searches by value must use the values, not the
        /// names.
        /// </summary>
        public const string UpAx_PryntOnNewPg = "UpAx_PryntOnNewPg";
        public const string UpAx_PryntNsc = "UpAx_PryntNsc";
        public const string UpAx_PryntDocsAList = "UpAx_PryntDocsAList";
        public const string UpAx_PryntUnAbLoss = "UpAx_PryntUnAbLoss";
        public const string UpAx_PryntGenEncl = "UpAx_PryntGenEncl";

        public const string UpSi_DefoChoys = "UpSi_DefoChoys";
        public const string UpSi_LockChoys = "UpSi_LockChoys";
        public const string UpSi_PryntFyleNo = "UpSi_PryntFyleNo";
        public const string UpSi_PryntBnkNm = "UpSi_PryntBnkNm";
        public const string UpSi_PryntLastYrDtl = "UpSi_PryntLastYrDtl";
        public const string UpSi_PryntSch71Tot = "UpSi_PryntSch71Tots";
        public const string UpSi_Ask234C = "UpSi_Ask234C";
        public const string UpSi_234CSimple = "UpSi_234CSimple";
        public const string UpSi_Prynt112Ltg = "UpSi_Prynt112Ltg";
        public const string UpSi_AdjLtIL_BL = "UpSi_AdjLtIL_BL";
        public const string UpSi_PryntFirmName = "UpSi_FirmsNameOnSofI";

        public const string UpFc_SaChllnLnNo = "UpFc_SaChllnLnNo";
        public const string UpFc_TdsChllnLnNo = "UpFc_TdsChllnLnNo";
        public const string UpFc_TelNoOnRet = "UpFc_TelNoOnRet";

        public const string UpBl_Pg_FH = "UpBl_Pg_FH";
        public const string UpBl_FileNo = "UpBl_FileNo";
        public const string UpBl_FinYrOnBill = "UpBl_FinYrOnBill";

        public const string UpFi_Profession = "UpFi_Profession";
        public const string UpFi_SigngBy = "UpFi_SigngBy";
        public const string UpFi_PtnrProp = "UpFi_PtnrProp";
        public const string UpFi_MmbrshpNo = "UpFi_MmbrshpNo";
        public const string UpFi_Place = "UpFi_Place";
        /// <summary>
        /// This value is the one-character text "0", so it matches no "Up" or "UP" leading-text
        /// test and no other code here.
        /// </summary>
        public const string UpFi_ItrZero = "0";

        public const string UpFa_GL_AccNewPg = "UpFa_GL_AccNewPg";
        public const string UpFa_PL_GrpHdg = "UpFa_PL_GrpHdg";

        public const string UpMc_IndexCost = "UpMc_IndexCost";
        public const string UpMc_SrvcTaxPc = "UpMc_SrvcTaxPc";
        public const string UpMc_EduCessPc = "UpMc_EduCessPc";
        public const string UpMc_HghrEC_Pc = "UpMc_HghrEC_Pc";
        public const string UpMc_Cg_Nve = "UpMc_Cg_Nve";

        /// <summary>
        /// These three prefixes are "Fbt" plus one letter. Ten codes below start "FbtM". "FbtR"
        /// leads three: "FbtRetDtls" and also "FbtRprOthr" and "FbtRprPsngr". pfcF_RprArcrft's
        /// value is "FbtArcrft", so it falls under neither "FbtR" nor a "FbtRpr" test.
        /// </summary>
        public const string pcFbtPrefixCal = "FbtI";
        public const string pcFbtPrefixMisc = "FbtM";
        public const string pcFbtPrefixRetDtls = "FbtR";

        public const string pfcF_FreeTckt = "FbtFreeTckt";
        public const string pfcF_Asf = "FbtAsf";
        public const string pfcF_Entrtnmt = "FbtEntrtnmt";
        public const string pfcF_HspOthr = "FbtHspOthr";
        public const string pfcF_HspHotl = "FbtHspHotl";
        public const string pfcF_HspArcrft = "FbtHspArcrft";
        public const string pfcF_HspShip = "FbtHspShip";
        public const string pfcF_Confrnc = "FbtConfrnc";
        public const string pfcF_SlPrmtn = "FbtSlPrmtn";
        public const string pfcF_EyeWlfr = "FbtEyeWlfr";
        /// <summary>
        /// "FbtCnvy" is this code's full value and also the leading text of the three conveyance
        /// codes after it, so it needs whole-value matching to stay apart from them.
        /// </summary>
        public const string pfcF_CnvyOthr = "FbtCnvy";
        public const string pfcF_CnvyCnstrctn = "FbtCnvyCnstrctn";
        public const string pfcF_CnvyPharma = "FbtCnvyPharma";
        public const string pfcF_CnvySoftwr = "FbtCnvySoftwr";
        public const string pfcF_HtlOthr = "FbtHtlOthr";
        public const string pfcF_HtlPharma = "FbtHtlPharma";
        public const string pfcF_HtlSoftwr = "FbtHtlSoftwr";
        public const string pfcF_HtlArcrft = "FbtHtlArcrft";
        public const string pfcF_HtlShip = "FbtHtlShip";
        public const string pfcF_RprOthr = "FbtRprOthr";
        public const string pfcF_RprPsngr = "FbtRprPsngr";
        public const string pfcF_RprArcrft = "FbtArcrft";
        public const string pfcF_Tele = "FbtTele";
        public const string pfcF_GustHs = "FbtGustHs";
        public const string pfcF_Fstvl = "FbtFstvl";
        public const string pfcF_ClubHlth = "FbtClubHlth";
        public const string pfcF_ClubOthr = "FbtClubOthr";
        public const string pfcF_Gift = "FbtGift";
        public const string pfcF_Schlrshp = "FbtSchlrshp";
        public const string pfcF_Tour = "FbtTour";
        /// <summary>
        /// "FbtM44ABa" and "FbtM44ABc" differ only in their final lowercase letter. "FbtM_Emplyee"
        /// is the leading text of "FbtM_EmplyeeI", "FbtM_EmplyeeO" and "FbtM_EmplyeeTot", so only
        /// exact comparison separates those four.
        /// </summary>
        public const string pfcF_44AA = "FbtM44AA";
        public const string pfcF_44ABa = "FbtM44ABa";
        public const string pfcF_44ABc = "FbtM44ABc";
        public const string pfcF_PE_I = "FbtMPE_I";
        public const string pfcF_PE_OI = "FbtMPE_OI";
        public const string pfcF_Emplyee = "FbtM_Emplyee"; 
        public const string pfcF_SeprtBuks = "FbtM_SeprtBuks"; 
        public const string pfcF_EmplyeeI = "FbtM_EmplyeeI"; 
        public const string pfcF_EmplyeeO = "FbtM_EmplyeeO"; 
        public const string pfcF_EmplyeeTot = "FbtM_EmplyeeTot"; 
        public const string pfcF_RetDtls = "FbtRetDtls";

        /// <summary>
        /// "ItBs" leads every code from pfcBS_CptlAthrsd to pfcBS_xCashBal. "ItPl", "ItOi" and
        /// "ItQd" each lead their own block below. pcItQdPrefix and pcQD_Prefix hold the same
        /// value.
        /// </summary>
        public const string pcItBsPrefix = "ItBs"; 
        public const string pcItPlPrefix = "ItPl";
        public const string pcItOiPrefix = "ItOi";
        public const string pcItCfPrefix = "ItCf";
        public const string pcItQdPrefix = "ItQd";

        /// <summary>
        /// These sub-prefixes overlap ordinary codes. "ItBsA" is the leading text of the four
        /// "ItBsAdv" codes, and "ItBsB" of "ItBsBalCash" and "ItBsBalBank". A test on them returns
        /// those codes too.
        /// </summary>
        public const string pcBS_PrefixLaib = "ItBsA";
        public const string pcBS_PrefixAsst = "ItBsB";
        public const string pcBS_PrefixXtra = "ItBsX";

        /// <summary>
        /// "ItBsCptl" is the leading text of "ItBsCptlAthrsd" and "ItBsCptlSAM", so these three
        /// need whole-value matching.
        /// </summary>
        public const string pfcBS_CptlAthrsd = "ItBsCptlAthrsd";
        public const string pfcBS_Cptl = "ItBsCptl";
        public const string pfcBS_CptlSAM = "ItBsCptlSAM";

        public const string pfcBS_RsrvReval = "ItBsRsrvReval";
        public const string pfcBS_RsrvCaptl = "ItBsRsrvCaptl";
        public const string pfcBS_RsrvStatry = "ItBsRsrvStatry";
        public const string pfcBS_RsrvRdmtn = "ItBsRsrvRdmtn";
        public const string pfcBS_RsrvSecPrm = "ItBsRsrvSecPrm";
        public const string pfcBS_RsrvDebRdm = "ItBsRsrvDebRdm";
        public const string pfcBS_RsrvGnrl = "ItBsRsrvGnrl";
        public const string pfcBS_RsrvPL = "ItBsRsrvPL";
        public const string pfcBS_RsrvOthr = "ItBsRsrvOthr";

        public const string pfcBS_SlDeb = "ItBsSlDeb";
        public const string pfcBS_SlFc = "ItBsSlFc";
        public const string pfcBS_SlRBnk = "ItBsSlRBnk";
        public const string pfcBS_SlROthr = "ItBsSlROthr";

        public const string pfcBS_UlLtBnk = "ItBsUlLtBnk";
        public const string pfcBS_UlLtOthr = "ItBsUlLtOthr";
        public const string pfcBS_UlStBnk = "ItBsUlStBnk";
        public const string pfcBS_UlStOthr = "ItBsUlStOthr";
        public const string pfcBS_DfrdTax = "ItBsDfrdTax";

        /// <summary>
        /// Some balance-sheet values use stems their names lack. pfcBS_Gross is "ItBsFaGross",
        /// pfcBS_Dprctn is "ItBsFaDpr" and pfcBS_CWinP is "ItBsFaCWinP", and the pfcBS_Prv values
        /// spell "Prov". A test on "ItBsFa" selects exactly these three.
        /// </summary>
        public const string pfcBS_Gross = "ItBsFaGross";
        public const string pfcBS_Dprctn = "ItBsFaDpr";
        public const string pfcBS_CWinP = "ItBsFaCWinP";

        public const string pfcBS_IvLiQtd = "ItBsIvLiQtd";
        public const string pfcBS_IvLiUQtd = "ItBsIvLiUQtd";
        public const string pfcBS_IvTiEqty = "ItBsIvTiEqty";
        public const string pfcBS_IvTiPrfc = "ItBsIvTiPrfc";
        public const string pfcBS_IvTiDeb = "ItBsIvTiDeb";

        public const string pfcBS_StkStore = "ItBsStkStore";
        public const string pfcBS_StkRawM = "ItBsStkRawM";
        public const string pfcBS_StkSip = "ItBsStkSip";
        public const string pfcBS_StkFgTg = "ItBsStkFgTg";
        public const string pfcBS_SDrSix = "ItBsSDrSix";
        public const string pfcBS_SDrOthr = "ItBsSDrOthr";

        public const string pfcBS_BalCash = "ItBsBalCash";
        public const string pfcBS_BalBank = "ItBsBalBank";

        public const string pfcBS_OthrCAsst = "ItBsOthrCAsst";
        public const string pfcBS_AdvSCo = "ItBsAdvSCo";
        public const string pfcBS_AdvRcvrbl = "ItBsAdvRcvrbl";
        public const string pfcBS_AdvDepost = "ItBsAdvDepost";
        public const string pfcBS_AdvRvnuA = "ItBsAdvRvnuA"; 

        public const string pfcBS_ClSndryCr = "ItBsClSndryCr";
        public const string pfcBS_ClLsdAsst = "ItBsClLsdAsst";
        public const string pfcBS_ClUnpdDiv = "ItBsClUnpdDiv";
        public const string pfcBS_ClUnpdMd = "ItBsClUnpdMd";
        public const string pfcBS_ClUnpdCm = "ItBsClUnpdCm";
        public const string pfcBS_ClIntAccrd = "ItBsClIntAccrd";
        public const string pfcBS_ClIntUndue = "ItBsClIntUndue";

        public const string pfcBS_PrvIt = "ItBsProvIt";
        public const string pfcBS_PrvFbt = "ItBsProvFbt";
        public const string pfcBS_PrvWt = "ItBsProvWt";
        public const string pfcBS_PrvLSG = "ItBsProvLSG";
        public const string pfcBS_PrvOthr = "ItBsProvOthr";

        public const string pfcBS_PrvPDiv = "ItBsProvPDiv";
        public const string pfcBS_PrvTDiv = "ItBsProvTDiv";

        public const string pfcBS_MiscExp = "ItBsMiscExp";
        public const string pfcBS_DfrdTxA = "ItBsDfrdTxA";
        public const string pfcBS_PlAcc = "ItBsPLacc";

        /// <summary>
        /// The pfcBS_x names carry an x that their values lack, for example "ItBsTotSDr", so none
        /// of them begins with "ItBsX". "ItBsBalCash" and "ItBsCashBal" are separate values with
        /// the same words in swapped order.
        /// </summary>
        public const string pfcBS_xTotSDr = "ItBsTotSDr";
        public const string pfcBS_xTotSCr = "ItBsTotSCr";
        public const string pfcBS_xTotSinT = "ItBsTotSinT";

        public const string pfcBS_xCashBal = "ItBsCashBal";

        /// <summary>
        /// As in the balance sheet, "ItPlA" also leads "ItPlAudtFee", "ItPlAdvrtsmnt" and the four
        /// "ItPlApp" codes. "ItPlB" leads "ItPlBadDebts" and "ItPlBalBfd". The pfcPL_x codes, such
        /// as "ItPlGRcpts", do not begin with "ItPlX".
        /// </summary>
        public const string pcPL_PrefixIncm = "ItPlA";
        public const string pcPL_PrefixExps = "ItPlB";
        public const string pcPL_PrefixXtra = "ItPlX";

        public const string pfcPL_Sales = "ItPlSales";
        public const string pfcPL_TxRued = "ItPlTxRued";
        public const string pfcPL_TxRstx = "ItPlTxRstx";
        public const string pfcPL_TxRvat = "ItPlTxRvat";
        public const string pfcPL_TxRothr = "ItPlTxRothr";
        public const string pfcPL_OiRent = "ItPlOiRent";
        public const string pfcPL_OiComsn = "ItPlOiComsn";
        public const string pfcPL_OiDiv = "ItPlOiDiv";
        public const string pfcPL_OiInt = "ItPlOiInt";
        public const string pfcPL_OiPonFa = "ItPlOiPonFa";
        public const string pfcPL_OiPonSTT = "ItPlOiPonSTT";
        public const string pfcPL_OiPonInv = "ItPlOiPonInv";
        public const string pfcPL_OiPonCf = "ItPlOiPonCf";
        public const string pfcPL_OiAgri = "ItPlOiAgri";
        public const string pfcPL_OiOthr = "ItPlOiOthr";
        public const string pfcPL_ClsgStk = "ItPlClsgStk";
        public const string pfcPL_OpngStk = "ItPlOpngStk";
        public const string pfcPL_Purchs = "ItPlPurchase";
        public const string pfcPL_TxPcd = "ItPlTxPcd";
        public const string pfcPL_TxPcvd = "ItPlTxPcvd";
        public const string pfcPL_TxPsad = "ItPlTxPsad";
        public const string pfcPL_TxPued = "ItPlTxPued";
        public const string pfcPL_TxPstx = "ItPlTxPstx";
        public const string pfcPL_TxPvat = "ItPlTxPvat";
        public const string pfcPL_TxPothr = "ItPlTxPothr";
        public const string pfcPL_FrghtIn = "ItPlFrghtIn";
        public const string pfcPL_CnsmptnSSP = "ItPlConsmptnSSP";
        public const string pfcPL_Power = "ItPlPower";
        public const string pfcPL_Rent = "ItPlRent";
        public const string pfcPL_ReprBldg = "ItPlRepairBldg";
        public const string pfcPL_ReprMchnry = "ItPlRepairMchnry";
        /// <summary>
        /// The eleven codes from pfcPL_C2eSalWgs to pfcPL_C2eFbt are the only values starting
        /// "ItPlC2e", and the four after them the only ones starting "ItPlIns". Either text selects
        /// its group exactly.
        /// </summary>
        public const string pfcPL_C2eSalWgs = "ItPlC2eSalWgs";
        public const string pfcPL_C2eBonus = "ItPlC2eBonus";
        public const string pfcPL_C2eRme = "ItPlC2eRme";
        public const string pfcPL_C2eLvEncsh = "ItPlC2eLnEncsh";
        public const string pfcPL_C2eLvTB = "ItPlC2eLvTB";
        public const string pfcPL_C2eAsf = "ItPlC2eAsf";
        public const string pfcPL_C2eRpf = "ItPlC2eRpf";
        public const string pfcPL_C2eRgf = "ItPlC2eRgf";
        public const string pfcPL_C2eOthrF = "ItPlC2eOthrF";
        public const string pfcPL_C2eOthrB = "ItPlC2eOthrB";
        public const string pfcPL_C2eFbt = "ItPlC2eFbt";
        public const string pfcPL_InsMdcl = "ItPlInsMdcl";
        public const string pfcPL_InsLife = "ItPlInsLife";
        public const string pfcPL_InsKeym = "ItPlInsKeym";
        public const string pfcPL_InsOthr = "ItPlInsOthr";
        public const string pfcPL_WSWlfr = "ItPlWSwelfare";
        public const string pfcPL_Entrtnmt = "ItPlEntrtnmt";
        public const string pfcPL_Hsptlty = "ItPlHsptlty";
        public const string pfcPL_Confrnc = "ItPlConfrnc";
        public const string pfcPL_SalePrmtn = "ItPlSalesPromtn";
        public const string pfcPL_Advtsmt = "ItPlAdvrtsmnt";
        public const string pfcPL_Commssn = "ItPlCommssn";
        public const string pfcPL_Hotel = "ItPlHotel";
        public const string pfcPL_TravelExp = "ItPlTavelExp";
        public const string pfcPL_Convy = "ItPlConvy";
        public const string pfcPL_Tele = "ItPlTele";
        public const string pfcPL_GustHs = "ItPlGustHs";
        public const string pfcPL_Club = "ItPlClub";
        public const string pfcPL_Fstvl = "ItPlFstvl";
        public const string pfcPL_Schlrshp = "ItPlSchlrshp";
        public const string pfcPL_Gift = "ItPlGift";
        public const string pfcPL_Donatn = "ItPlDonatn";
        /// <summary>
        /// The "ItPlRtP" codes and the "ItPlTxP" codes above first differ at their fifth character,
        /// so a leading-text test longer than "ItPl" never mixes the two groups.
        /// </summary>
        public const string pfcPL_RtPued = "ItPlRtPued";
        public const string pfcPL_RtPstx = "ItPlRtPstx";
        public const string pfcPL_RtPvat = "ItPlRtPvat";
        public const string pfcPL_RtPcss = "ItPlRtPcss";
        public const string pfcPL_RtPothr = "ItPlRtPothr";
        public const string pfcPL_AudtFee = "ItPlAudtFee";
        public const string pfcPL_OthrExp = "ItPlOthrExp";
        public const string pfcPL_BadDebts = "ItPlBadDebts"; 
        public const string pfcPL_ProvsnBD = "ItPlProvBadD"; 
        public const string pfcPL_OthrProv = "ItPlOthrProv";
        public const string pfcPL_Int = "ItPlInterest";
        public const string pfcPL_Dprctn = "ItPlDprctn";
        public const string pfcPL_ProvCurTx = "ItPlProvCurTx";
        public const string pfcPL_ProvFbt = "ItPlProvFbt";
        public const string pfcPL_ProvDfrdTx = "ItPlProvDfrdTx";
        public const string pfcPL_BalBfd = "ItPlBalBfd";
        public const string pfcPL_AppRSrpls = "ItPlAppRSrpls";
        public const string pfcPL_AppPDiv = "ItPlAppPDiv";
        public const string pfcPL_AppTxDiv = "ItPlAppTxDiv";
        public const string pfcPL_AppDivEYr = "ItPlAppDivEYr";
        public const string pfcPL_xGrssRcpts = "ItPlGRcpts";
        public const string pfcPL_xGrssPrft = "ItPlGProfit";
        public const string pfcPL_xExpnses = "ItPlExpns";
        public const string pfcPL_xNetPrft = "ItPlNetProfit";

        /// <summary>
        /// "ItOi" leads every code from pfcOI_AccgMthd to pfcOI_IE_DrCr. "ItOiPlDvtn" is the
        /// leading text of "ItOiPlDvtn2", and "ItOiAcgMthd" of "ItOiAcgMthdChng", so those pairs
        /// need whole-value matching.
        /// </summary>
        public const string pfcOI_AccgMthd = "ItOiAcgMthd";
        public const string pfcOI_AccgMthdChngs = "ItOiAcgMthdChng";
        public const string pfcOI_PlDvtn = "ItOiPlDvtn";

        public const string pfcOI_ClsgStkRM = "ItOiClsgStkRM";
        public const string pfcOI_ClsgStkFG = "ItOiClsgStkFG";
        public const string pfcOI_CStkValnChngs = "ItOiCSValnChngs";
        
        public const string pfcOI_PlDvtn2 = "ItOiPlDvtn2";
        public const string pfcOI_Sec28Itms = "ItOiSec28Itms"; 
        public const string pfcOI_PrfrmaCr = "ItOiPrfrmaCr";
        public const string pfcOI_EscltnClaim = "ItOiEscltnClaim";
        public const string pfcOI_IncmOI = "ItOiIncmOI";
        public const string pfcOI_CaptlRcpt = "ItOiCaptlRcpt";

        public const string pfcOI_CrUed = "ItOiCrUed";
        public const string pfcOI_CrStx = "ItOiCrStx";
        public const string pfcOI_CrVat = "ItOiCrVat";
        public const string pfcOI_CrOthr = "ItOiCrOthr";

        public const string pfcOI_PG33 = "ItOiPG33"; 
        public const string pfcOI_Tax41 = "ItOiTax41";
        public const string pfcOI_IE_DrCr = "ItOiIE_DrCr"; 


        /// <summary>
        /// This repeats pcItQdPrefix's value "ItQd", and every code below adds an underscore after
        /// it. "ItQd_RM_" leads eight codes and "ItQd_FP_" leads six.
        /// </summary>
        public const string pcQD_Prefix = "ItQd";

        /// <summary>
        /// "ItQd_Trdgs" begins with "ItQd_Trdg", as the five trading codes below do, so a test on
        /// that text returns six codes. pfcQD_RawMs and pfcQD_FGoods share neither "RM_" nor "FP_"
        /// with their groups.
        /// </summary>
        public const string pfcQD_Trdgs = "ItQd_Trdgs";
        public const string pfcQD_RawMs = "ItQd_RawMs";
        public const string pfcQD_FGoods = "ItQd_FGoods";

        public const string pfcQD_TrdgOpngS = "ItQd_TrdgOpngS";
        public const string pfcQD_TrdgPrchs = "ItQd_TrdgPrchs";
        public const string pfcQD_TrdgSales = "ItQd_TrdgSales";
        public const string pfcQD_TrdgClsgS = "ItQd_TrdgClsgS";
        public const string pfcQD_TrdgXces = "ItQd_TrdgXces";

        public const string pfcQD_RM_OpngS = "ItQd_RM_OpngS";
        public const string pfcQD_RM_Prchs = "ItQd_RM_Prchs";
        public const string pfcQD_RM_Cnsmptn = "ItQd_RM_Cnsmptn";
        public const string pfcQD_RM_Sales = "ItQd_RM_Sales";
        public const string pfcQD_RM_ClsgS = "ItQd_RM_ClsgS";
        public const string pfcQD_RM_YldFP = "ItQd_RM_YldFP";
        public const string pfcQD_RM_YldPc = "ItQd_RM_YldPc";
        public const string pfcQD_RM_Xces = "ItQd_RM_Xces";

        public const string pfcQD_FP_OpngS = "ItQd_FP_OpngS";
        public const string pfcQD_FP_Prchs = "ItQd_FP_Prchs";
        public const string pfcQD_FP_QtyMfrd = "ItQd_FP_QtyMfrd";
        public const string pfcQD_FP_Sales = "ItQd_FP_Sales";
        public const string pfcQD_FP_ClsgS = "ItQd_FP_ClsgS";
        public const string pfcQD_FP_Xces = "ItQd_FP_Xces";

        #endregion

        #region Member variables

        /// <summary>
        /// Unlike everything above, these fields belong to each instance. The ten strings start as
        /// null, the bool as false and the ints and double as zero until something assigns them.
        /// </summary>
        private string mP_Code;
        private string mP_Items;
        private string mP_Sections;
        private string mP_Status; 
        private string mP_Fix_Cd;
        private string mP_Edit_Desc;
        private string mP_Edit_Amt;
        private string mP_Option_YN;
        private string mP_Option_Desc;
        private string mP_Acc_Option;
        private bool mParticColumn;
        private int mDgvcWidth; 
        private int mOrderField;

        /// <summary>
        /// A binary double stores most decimal amounts approximately: 0.1 + 0.2 gives
        /// 0.30000000000000004, not 0.3. Equality tests on summed amounts can therefore fail.
        /// </summary>
        private double mAmount;

        /// <summary>
        /// Holds zero, one or many subscribers as one multicast delegate, with null meaning none.
        /// The class is [Serializable] and this field has no [NonSerialized], so binary
        /// serialization writes the delegate and its targets. It throws SerializationException if a
        /// target's type is not serializable.
        /// </summary>
        private EventHandler mChangedHandler;

        #endregion
    }
}
