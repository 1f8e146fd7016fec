/*
 * Declares ConstSaveKys, a static class of string constants grouped under comment headings and
 * #region blocks, plus the ServerState and long-backed eAccessMngmnt enums. Nothing here executes:
 * there are no methods, no mutable state and no call order. Some constants carry
 * FnlValsDescAttribute with a label, a group name and an order number; the rest are bare values.
 * Because the fields are const, each value is compiled into every caller, so a changed string
 * reaches another assembly only after that assembly is rebuilt. String == is ordinal and
 * case-sensitive, so suffixes like HP and Hp form different keys.
 */
using System;
using System.Collections.Generic;

namespace cyraVel.Common0708
{
    /// <summary>
    /// Holds only const fields, so it has no instances and no state; callers see the string values,
    /// which in several places differ from the field names, as with Bp_GtDprctnIT holding
    /// FnlOrg_BpDpr.
    /// </summary>
    public static class ConstSaveKys
    {
        //Final:Sal
        [cyraVel.Common0708.FnlValsDescAttribute("Salary (Org)", "Salary", 1)]
        public const string FnlOrgSal = "FnlOrg_Sal";
        /// <summary>
        /// This and the other Sal_ keys without a FnlValsDescAttribute get no label, group or
        /// order; in the Salary group only FnlOrgSal (order 1) and rpSKySal_Tds (order 2) are
        /// tagged.
        /// </summary>
        public const string rpSKySal_GIAUS = "Sal_GIAUS";
        /// <summary>
        /// The value spells ProfTax while the field name says ProTax, so text matched against these
        /// keys has to use Sal_ProfTax.
        /// </summary>
        public const string rpSKySal_ProTax = "Sal_ProfTax";
        /// <summary>
        /// Written without the namespace prefix used on FnlOrgSal; inside cyraVel.Common0708 both
        /// spellings resolve to the same attribute type.
        /// </summary>
        [FnlValsDescAttribute("Salary (Tds)", "Salary", 2)]
        public const string rpSKySal_Tds = "Sal_Tds";
        public const string rpSKySal_Prqs = "Sal_Prqs";
        public const string rpSKySal_WoAllce = "Sal_WoAllce";
        public const string rpSKySal_Allce10 = "Sal_Allce10";
        public const string rpSKySal_ProfitIlOfS = "Sal_ProfitIlOfS";
        public const string rpSKySal_AllceNotXmpt = "Sal_AllceNotXmpt";

        //Final:Hp
        [FnlValsDescAttribute("HP SOP", "Hp", 1)]
        public const string FnlOrgHpS = "FnlOrg_HpS";
        /// <summary>
        /// Group "Hp" runs orders 1, 2 and 3 over FnlOrgHpS, FnlOrgHpO and Hp_Tds, so the tagged
        /// set is not picked out by the FnlOrg prefix alone.
        /// </summary>
        [FnlValsDescAttribute("HP OHP", "Hp", 2)]
        public const string FnlOrgHpO = "FnlOrg_HpO";
        /// <summary>
        /// The value starts HpO_ although the field starts Hp_, so a prefix search for Hp_ does not
        /// find it.
        /// </summary>
        [FnlValsDescAttribute("OHP (Tds)", "Hp", 3)]
        public const string Hp_Tds = "HpO_Tds";

        //Final:BP
        [FnlValsDescAttribute("B & P (Org)", "B & Prof", 1)]
        public const string FnlOrgBp = "FnlOrg_BP";
        /// <summary>
        /// Untagged despite its FnlOrg prefix; the "B &amp; Prof" orders 1 to 7 go to FnlOrgBp,
        /// FnlOrgBpSpf, FnlOrgBpUrf, FnlOrgBpPi, FnlOrgSpecI, Bp_Tds and Bp_GtDprctnIT.
        /// </summary>
        public const string FnlOrgBpBukProf = "FnlOrg_BpBukProf";
        [FnlValsDescAttribute("SPofFirm (Org)", "B & Prof", 2)]
        public const string FnlOrgBpSpf = "FnlOrg_BpSPF";
        /// <summary>
        /// The values put an underscore after Bp (Bp_Spf_...), which the field names BpSpf10_2A and
        /// BpSpf_Dedn don't have.
        /// </summary>
        public const string BpSpf10_2A = "Bp_Spf_10_2A";
        public const string BpSpf_Dedn = "Bp_Spf_Dedn";
        [FnlValsDescAttribute("ShrOfURF (Org)", "B & Prof", 3)]
        public const string FnlOrgBpUrf = "FnlOrg_BpURF";
        [FnlValsDescAttribute("Prsmtv.Incm (Org)", "B & Prof", 4)]
        public const string FnlOrgBpPi = "FnlOrg_BpPI";
        public const string BpPi_44AD = "BpPi_44AD";
        public const string BpPi_44AE = "BpPi_44AE";
        public const string BpPi_44AF = "BpPi_44AF";
        [FnlValsDescAttribute("Spec.Incm.(Org)", "B & Prof", 5)]
        public const string FnlOrgSpecI = "FnlOrg_SI";
        /// <summary>
        /// Pairs with FnlOrgSpecI through the shared SI suffix, FnlCal_SI against FnlOrg_SI; no
        /// FnlCal_ constant in this class carries the attribute.
        /// </summary>
        public const string FnlCalSpecI = "FnlCal_SI";
        public const string FnlCalBpBukProf = "FnlCal_BpBukProf";
        [FnlValsDescAttribute("B&P Tds (Org)", "B & Prof", 6)]
        public const string Bp_Tds = "Bp_Tds";
        public const string Bp_OrgSBR = "Bp_CalSBR";
        public const string Bp_CalSBR = "Bp_CalSBR";
        public const string Bp_SecTranIncm = "Bp_SecTranIncm";
        /// <summary>
        /// Three keys end in SecTranIncm under different prefixes, Bp_SecTranIncm, Si_SecTranIncm
        /// here and Tot_SecTranIncm below, so the suffix alone does not identify one key.
        /// </summary>
        public const string BpSi_SecTranIncm = "Si_SecTranIncm";
        /// <summary>
        /// The three BpSi_Spc_ fields hold values beginning SpcI_, not BpSi_.
        /// </summary>
        public const string BpSi_Spc_NetPL = "SpcI_NetPL";
        public const string BpSi_Spc_Addn = "SpcI_Addn";
        public const string BpSi_Spc_Dedn = "SpcI_Dedn";
        public const string Bp_TSecTranIncm = "Tot_SecTranIncm";
        /// <summary>
        /// The base value BpTotBukP gets _Add and _Ded appended for the next two keys, e.g.
        /// BpTotBukP + _Add = BpTotBukP_Add.
        /// </summary>
        public const string Bp_TBukP = "BpTotBukP";
        public const string Bp_TBukP_Add = "BpTotBukP_Add";
        public const string Bp_TBukP_Ded = "BpTotBukP_Ded";
        public const string Bp_SpfAuto = "Bp_SpfAutoPick";
        public const string Bp_40bCalcltd = "Bp40b_Calctd";
        /// <summary>
        /// From here to Bp_GtOthrIncm the values begin BpGT_ with an uppercase T, except the
        /// BpGtBukA_ and BpGtBukD_ blocks.
        /// </summary>
        public const string Bp_GtNetPL = "BpGT_NetPL";
        public const string Bp_GtNetSI = "BpGT_NetSI";
        public const string Bp_GtIcs = "BpGT_Ics";
        public const string Bp_GtIncm44 = "BpGT_PlIncm44";
        public const string Bp_GtXmptI = "BpGT_XmptI";
        public const string Bp_GtBal6 = "BpGT_Bal6";
        public const string Bp_GtDrPlOhi = "BpGT_ExpDrPlOhi";
        public const string Bp_GtDrPlXi = "BpGT_ExpDrPlXi";
        public const string Bp_GtTot9 = "BpGT_Tot9";
        public const string Bp_GtAdjPL10 = "BpGT_AdjPL10";
        public const string Bp_GtDprctnPL = "BpGT_DprcnPL";
        public const string Bp_GtDpr32_1i = "BpGT_Dprcn32_1i";
        public const string Bp_GtDpr_12c = "BpGT_Dprcn12c";
        /// <summary>
        /// The field carries _13 but the value is BpGT_PlAftrDpr with no number.
        /// </summary>
        public const string Bp_GtPlAftrDpr_13 = "BpGT_PlAftrDpr";
        public const string Bp_GtDisaPl36 = "BpGT_DisaPl36";
        public const string Bp_GtDisaPl37 = "BpGT_DisaPl37";
        public const string Bp_GtDisaPl40 = "BpGT_DisaPl40";
        public const string Bp_GtDisaPl40A = "BpGT_DisaPl40A";
        public const string Bp_GtDrPl43B = "BpGT_DrPl43B";
        public const string Bp_Gt23Meda = "BpGT_23Meda";
        public const string Bp_GtDi41 = "BpGT_Di41";
        public const string Bp_GtDiBal = "BpGT_DiBal";
        public const string Bp_Gt28_44Da = "BpGT_28_44Da";
        public const string Bp_GtNonPL = "BpGT_NonPL";
        public const string Bp_GtTot24 = "BpGT_Tot24";
        public const string Bp_Gt32_1iii = "BpGT_32_1iii";
        public const string Bp_GtDed35 = "BpGT_Ded35";
        public const string Bp_Gt40PrvsYr = "BpGT_40PrvsYr";
        public const string Bp_GtDisa43B = "BpGT_Disa43B";
        public const string Bp_Gt35ACa = "BpGT_35ACa";
        public const string Bp_Gt35ACb = "BpGT_35ACb";
        public const string Bp_Gt35ACc = "BpGT_35ACc";
        public const string Bp_GtOthrDed = "BpGT_OthrDed";
        public const string Bp_GtTot31 = "BpGT_Tot31";
        public const string Bp_GtIncm32 = "BpGT_Incm32";
        public const string Bp_GtGain44 = "BpGT_Gain44";
        public const string Bp_GtPlB4Ded = "BpGT_PlB4Ded";
        public const string Bp_GtDed10A = "BpGT_Ded10A";
        public const string Bp_GtDed10AA = "BpGT_Ded10AA";
        public const string Bp_GtDed10B = "BpGT_Ded10B";
        public const string Bp_GtDed10BA = "BpGT_Ded10BA";
        /// <summary>
        /// The value puts an underscore before 10 (BpGT_Ded_10), so a prefix search for BpGT_Ded10
        /// matches the four lettered keys above but not this one.
        /// </summary>
        public const string Bp_GtDed10 = "BpGT_Ded_10";
        public const string Bp_GtNetBP36 = "BpGT_NetBP36";
        public const string Bp_GtRule7 = "BpGT_Rule7";
        public const string Bp_GtAftrRule7 = "BpGT_AftrRule7";
        /// <summary>
        /// These values start BpGtBukA_, with a lowercase t and no underscore after Bp, so an
        /// ordinal prefix search for BpGT_ skips all eight of them.
        /// </summary>
        public const string Bp_GtBukA_ItxPd = "BpGtBukA_ItxPd";
        public const string Bp_GtBukA_Rsrve = "BpGtBukA_Rsrve";
        public const string Bp_GtBukA_ProvUL = "BpGtBukA_ProvUL";
        public const string Bp_GtBukA_ProvLosSc = "BpGtBukA_ProvLosSc";
        public const string Bp_GtBukA_DivPd = "BpGtBukA_DivPd";
        public const string Bp_GtBukA_Exp10 = "BpGtBukA_Exp10";
        public const string Bp_GtBukA_Dprctn = "BpGtBukA_Dprctn";
        public const string Bp_GtBukA_Othr = "BpGtBukA_Othr";
        /// <summary>
        /// Six BpGtBukD_ keys follow the eight BpGtBukA_ ones; both blocks end with an _Othr key.
        /// </summary>
        public const string Bp_GtBukD_WthdrwRsrv = "BpGtBukD_WthdrwRsrv";
        public const string Bp_GtBukD_Xmpt10 = "BpGtBukD_Xmpt10";
        public const string Bp_GtBukD_WthdrwRrDpr = "BpGtBukD_WthdrwRrDpr";
        public const string Bp_GtBukD_UnabsDpr = "BpGtBukD_UnabsDpr";
        public const string Bp_GtBukD_SickIndlCo = "BpGtBukD_SickIndlCo";
        public const string Bp_GtBukD_Othr = "BpGtBukD_Othr";
        public const string Bp_GtOthrIncm = "BpGT_OthrIncm";
        /// <summary>
        /// Tagged as order 7 of "B &amp; Prof"; its value FnlOrg_BpDpr follows the FnlOrg_ pattern
        /// rather than the Bp_Gt field name.
        /// </summary>
        [FnlValsDescAttribute("Dprctn. (Org)", "B & Prof", 7)]
        public const string Bp_GtDprctnIT = "FnlOrg_BpDpr";
        /// <summary>
        /// Untagged, yet its value FnlOrg_Dpr_CYrBal shares the FnlOrg_ prefix with tagged keys, so
        /// whether a key is tagged can't be read from its value.
        /// </summary>
        public const string FnlOrgDprCYrBal = "FnlOrg_Dpr_CYrBal";
        //-Totals-
        public const string Bp_DprTot_Opng = "DprTot_Opng";
        /// <summary>
        /// The DprTot_ values drop the Bp_ prefix that the field names carry.
        /// </summary>
        public const string Bp_DprTot_AddB = "DprTot_AddB";
        public const string Bp_DprTot_Ded = "DprTot_Ded";
        public const string Bp_DprTot_Ded2 = "DprTot_Ded2";
        public const string Bp_DprTot_OAD = "DprTot_OAD";
        public const string Bp_DprTot_AddA = "DprTot_AddA";
        public const string Bp_DprTot_Dpr1 = "DprTot_Dpr1";
        public const string Bp_DprTot_Dpr2 = "DprTot_Dpr2";
        public const string Bp_DprTot_Dpr3 = "DprTot_Dpr3";
        public const string Bp_DprTot_TDpr = "DprTot_TDpr";
        public const string Bp_DprTot_Asset = "DprTot_Asset";
        public const string Bp_DprTot_DonHlf = "DprTot_DonHlf";
        public const string Bp_DprTot_Exptr = "DprTot_Exptr";
        public const string Bp_DprTot_AdtlD_BS = "DprTot_AD_BS";
        public const string Bp_DprTot_AdtlD_AS = "DprTot_AD_AS";
        public const string Bp_DprTot_GnL_50 = "DprTot_GnL_50";
        public const string Bp_DprTot_ClsgB = "DprTot_ClsgB";
        /// <summary>
        /// The suffixes Bldg, PM, Furn, Ia and Shp recur below under DprTotGL_, so DprTot_PM and
        /// DprTotGL_PM are separate keys.
        /// </summary>
        public const string Bp_DprTot_Bldg = "DprTot_Bldg";
        public const string Bp_DprTot_PM = "DprTot_PM";
        public const string Bp_DprTot_Furn = "DprTot_Furn";
        public const string Bp_DprTot_Ia = "DprTot_Ia";
        public const string Bp_DprTot_Shp = "DprTot_Shp";
        public const string Bp_DprTotGL_Bldg = "DprTotGL_Bldg";
        public const string Bp_DprTotGL_PM = "DprTotGL_PM";
        public const string Bp_DprTotGL_Furn = "DprTotGL_Furn";
        public const string Bp_DprTotGL_Ia = "DprTotGL_Ia";
        public const string Bp_DprTotGL_Shp = "DprTotGL_Shp";
        /// <summary>
        /// The field names include Blk but the values don't: Bp_DprAnyBlk_PM holds DprAny_PM.
        /// </summary>
        public const string Bp_DprAnyBlk_PM = "DprAny_PM";
        public const string Bp_DprAnyBlk_Othr = "DprAny_Othr";
        public const string Bp_DprAny_DprSmry = "DprAny_DprSmry";
        public const string Bp_DprAny_GL50 = "DprAny_GL50";

        #region GainFns

        //Final:ST
        [FnlValsDescAttribute("S Term (Org)", "C Gain", 1)]
        public const string FnlOrgSTerm = "FnlOrg_ST";
        /// <summary>
        /// The value reorders the parts, ST_10pcTot rather than ST_Tot10pc; likewise ST_TotNorm
        /// holds ST_NrmlTot.
        /// </summary>
        public const string ST_Tot10pc = "ST_10pcTot";
        public const string ST_TotNorm = "ST_NrmlTot";
        /// <summary>
        /// Five base values, CGST_Q15J, CGST_Q15S, CGST_Q15D, CGST_Q15M and CGST_Q31M, which the
        /// next two sets extend by suffix.
        /// </summary>
        public const string ST_Qtr15J = "CGST_Q15J";
        public const string ST_Qtr15S = "CGST_Q15S";
        public const string ST_Qtr15D = "CGST_Q15D";
        public const string ST_Qtr15M = "CGST_Q15M";
        public const string ST_Qtr31M = "CGST_Q31M";
        /// <summary>
        /// Each value is a base value plus _Nrml, e.g. CGST_Q15J + _Nrml = CGST_Q15J_Nrml, giving
        /// five more keys.
        /// </summary>
        public const string ST_Qtr15J_Nrml = "CGST_Q15J_Nrml";
        public const string ST_Qtr15S_Nrml = "CGST_Q15S_Nrml";
        public const string ST_Qtr15D_Nrml = "CGST_Q15D_Nrml";
        public const string ST_Qtr15M_Nrml = "CGST_Q15M_Nrml";
        public const string ST_Qtr31M_Nrml = "CGST_Q31M_Nrml";
        /// <summary>
        /// The same five bases with _111A appended, e.g. CGST_Q31M_111A; across the three sets
        /// there are fifteen such keys.
        /// </summary>
        public const string ST_Qtr15J_111A = "CGST_Q15J_111A";
        public const string ST_Qtr15S_111A = "CGST_Q15S_111A";
        public const string ST_Qtr15D_111A = "CGST_Q15D_111A";
        public const string ST_Qtr15M_111A = "CGST_Q15M_111A";
        public const string ST_Qtr31M_111A = "CGST_Q31M_111A";

        /// <summary>
        /// Two values spell out more than the field names: ST_TotImprvCost holds ST_TotImprvmtCost
        /// and ST_TotDedn holds ST_TotDedctn.
        /// </summary>
        public const string ST_TotSale = "ST_TotSale";
        public const string ST_TotCost = "ST_TotCost";
        public const string ST_TotImprvCost = "ST_TotImprvmtCost";
        public const string ST_TotExpnse = "ST_TotExpnse";
        public const string ST_TotDedn = "ST_TotDedctn";
        public const string ST_TotDmdIncm = "ST_TotDmdIncm";
        public const string ST_TLossIgnrd = "ST_TLossIgnrd";

        /// <summary>
        /// This triple mirrors LT_SsTotSale, LT_SsNetW and LT_SsDed below with only the ST_/LT_
        /// prefix swapped; the field name ends Dedn but the value ends Ded.
        /// </summary>
        public const string ST_SsTotSale = "ST_SsTotSale";
        public const string ST_SsNetW = "ST_SsNetW";
        public const string ST_SsDedn = "ST_SsDed";

        //Final:DMD
        [FnlValsDescAttribute("Dmd.Incm.(Org)", "C Gain", 2)]
        public const string FnlOrgSTDeemI = "FnlOrg_STDeemI";
        /// <summary>
        /// Untagged; only FnlOrgSTDeemI of this pair is in group "C Gain".
        /// </summary>
        public const string FnlOrgST_WthDeemI = "FnlOrg_ST_WthDeemI";

        //Final:LT
        [FnlValsDescAttribute("LT Indx.Gn.(Org)", "C Gain", 3)]
        public const string FnlOrgLTIndxGn = "FnlOrg_LTIndxGn";
        /// <summary>
        /// Same five suffixes as the CGST_ set but with prefix CGLT_; there are no _Nrml or _111A
        /// variants here.
        /// </summary>
        public const string LT_Qtr15J = "CGLT_Q15J";
        public const string LT_Qtr15S = "CGLT_Q15S";
        public const string LT_Qtr15D = "CGLT_Q15D";
        public const string LT_Qtr15M = "CGLT_Q15M";
        public const string LT_Qtr31M = "CGLT_Q31M";
        /// <summary>
        /// LT_Prprty and LT_Shre hold five totals each, but spellings differ, LT_PrprtyTotExpnse
        /// against LT_ShreTotExpns, so swapping Prprty for Shre in a value does not always give the
        /// other key.
        /// </summary>
        public const string LT_PrprtyTotSale = "LT_PrprtyTotSale";
        public const string LT_PrprtyTotICost = "LT_PrprtyTotICost";
        public const string LT_PrprtyTotExpnse = "LT_PrprtyTotExpnse";
        public const string LT_PrprtyTotImprv = "LT_PrprtyTotImprvmt";
        public const string LT_PrprtyTotDedn = "LT_PrprtyTotDed";
        public const string LT_ShreTotSale = "LT_ShreTotSale";
        public const string LT_ShreTotICost = "LT_ShreTotICost";
        public const string LT_ShreTotExpns = "LT_ShreTotExpns";
        public const string LT_ShreTotImprv = "LT_ShreTotImprvmt";
        public const string LT_ShreTotDedn = "LT_ShreTotDed";
        /// <summary>
        /// Mirrors ST_TotDmdIncm with the LT_ prefix.
        /// </summary>
        public const string LT_TotDmdIncm = "LT_TotDmdIncm";
        //Final:X11
        [FnlValsDescAttribute("LT Xmpt.(Org)", "C Gain", 3)]
        public const string FnlOrgXmptLt = "FnlOrg_XLT";
        /// <summary>
        /// The value FnlOrg_LtNYr reorders the parts of the field name.
        /// </summary>
        public const string FnlOrgNxtYrLt = "FnlOrg_LtNYr";
        //Final:LT:SS
        public const string LT_SsTotSale = "LT_SsTotSale";
        /// <summary>
        /// Counterparts of ST_SsTotSale, ST_SsNetW and ST_SsDed, differing only in the prefix.
        /// </summary>
        public const string LT_SsNetW = "LT_SsNetW";
        public const string LT_SsDedn = "LT_SsDed";

        #endregion

        #region XI

        //Final:XI
        [FnlValsDescAttribute("Xmpt.Incm.(Tot)", "Misc.", 1)]
        public const string FnlOrgXmptIncm = "FnlOrg_XmptIncm";
        /// <summary>
        /// Shares the XmptIncm suffix with FnlOrgXmptIncm; only the FnlOrg_ one carries the
        /// attribute, with label "Xmpt.Incm.(Tot)".
        /// </summary>
        public const string FnlTotXmptIncm = "FnlTot_XmptIncm";
        /// <summary>
        /// Despite the FnlTot field name, the value XI_TotXiAgri uses the XI_ prefix of the three
        /// keys below.
        /// </summary>
        public const string FnlTotXmptIncmAgri = "XI_TotXiAgri";
        //Final:XI:Fill
        public const string XI_Int = "XI_TotInt";
        public const string XI_Div = "XI_TotDiv";
        public const string XI_Othrs = "XI_TotOthrs";
        //Final:XI:X11
        public const string FnlOrgX11Ct = "FnlOrg_Xmpt11_CT";
        public const string FnlOrgX11CtDmdI = "FnlOrg_Xmpt11_DmdI";

        #endregion

        #region OS

        //Final:OS
        [FnlValsDescAttribute("Ifos (Org)", "Ifos", 1)]
        public const string FnlOrgIfos = "FnlOrg_OS";
        /// <summary>
        /// Ifos_ fields hold Os_ values; the suffix usually matches the field, with exceptions such
        /// as Ifos_AnonymsDontn holding Os_AnonyDontn.
        /// </summary>
        public const string Ifos_LotryIncm = "Os_LotryIncm";
        public const string Ifos_HorseLoss = "Os_HorseLoss";
        public const string Ifos_HorseIncm = "Os_HorseIncm";
        public const string Ifos_DednHorseR = "Os_DednHorseR";
        public const string Ifos_DivNotXmptd = "Os_DivNotXmptd";
        public const string Ifos_RentalIncm = "Os_RentalIncm";
        public const string Ifos_IntIncm = "Os_IntIncm";
        public const string Ifos_TrustIncm = "Os_TrustIncm";
        public const string Ifos_AnonymsDontn = "Os_AnonyDontn";
        public const string Ifos_FmlyPnsn = "Os_FmlyPnsn";
        public const string Ifos_OthrIncm = "Os_OthrIncm";
        /// <summary>
        /// The value writes HR in uppercase (Os_IncmWoHR_Ltry) where the field has Hr.
        /// </summary>
        public const string Ifos_IncmWoHrLtry = "Os_IncmWoHR_Ltry";
        public const string Ifos_Exp_Int = "Os_Exp_Int";
        public const string Ifos_Dprctn = "Os_Dprctn";
        /// <summary>
        /// The value is Os_BalIncmWoHR_Ltry: it adds Bal and carries nothing of the AftrExp in the
        /// field name.
        /// </summary>
        public const string Ifos_IncmWoHrLtryAftrExp = "Os_BalIncmWoHR_Ltry";

        #endregion

        #region D6A
        /// <summary>
        /// FnlOrgD6A is the only member of group "Ded-6A".
        /// </summary>
        [FnlValsDescAttribute("Ded-6A (Org)", "Ded-6A", 1)]
        public const string FnlOrgD6A = "FnlOrg_D6A";
        public const string FnlCalD6A = "FnlCal_D6A";
        /// <summary>
        /// These values start with the number rather than D6A_: 80C_Total, 80U_HandiCapd and the
        /// 88E_ keys.
        /// </summary>
        public const string D6A_80C = "80C_Total";
        public const string D6A_80UHandiCapd = "80U_HandiCapd";
        /// <summary>
        /// 88E_Bp_SpecI begins with 88E_Bp, so a prefix search for 88E_Bp returns both this key and
        /// the 88E_Bp held by D6A_88eBp.
        /// </summary>
        public const string D6A_88ETot = "88E_Bp_SpecI";
        public const string D6A_88eBp = "88E_Bp";
        public const string D6A_88eSpec = "88E_Spec";
        /// <summary>
        /// FnlCal_ keys with no FnlOrg_ twin in this class; FnlCalTotReb88 holds FnlCal_TotReb,
        /// without the 88.
        /// </summary>
        public const string FnlCal88E = "FnlCal_88E";
        public const string FnlCalTotReb88 = "FnlCal_TotReb";

        /// <summary>
        /// Three FnlOrg_/FnlCal_ pairs built on Rlf89, Rlf90 and Rlf91; none of the six is tagged.
        /// </summary>
        public const string FnlOrgR89 = "FnlOrg_Rlf89";
        public const string FnlCalR89 = "FnlCal_Rlf89";
        public const string FnlOrgR90 = "FnlOrg_Rlf90";
        public const string FnlCalR90 = "FnlCal_Rlf90";
        public const string FnlOrgR91 = "FnlOrg_Rlf91";
        public const string FnlCalR91 = "FnlCal_Rlf91";

        /// <summary>
        /// Group "Misc." gathers tagged keys from several regions: order 1 in XI, 2 and 3 in D6A, 4
        /// to 12 in FnlRslt and 12 to 17 in FnlSI. Group and order therefore come from the
        /// attribute arguments, not from where a constant sits.
        /// </summary>
        [FnlValsDescAttribute("Agr.Incm.(Org)", "Misc.", 2)]
        public const string FnlOrgAgrI = "FnlOrg_AgrI";
        public const string FnlCalAgrI = "FnlCal_AgrI";

        [FnlValsDescAttribute("Aop Incm.(Org)", "Misc.", 3)]
        public const string FnlOrgAop = "FnlOrg_AOP";
        /// <summary>
        /// An SI_ value, though it sits in the D6A region.
        /// </summary>
        public const string SI_AopRlf = "SI_AopRlf";
        public const string FnlOrgChptrVII = "FnlOrg_ChptrVII";

        #endregion

        #region ULlCyl
        /// <summary>
        /// Field names start FnlMnr_ but values start MnrFnl_; seven keys ending HpS, HpO, BP, SI,
        /// ST, OS and 6A.
        /// </summary>
        public const string FnlMnr_HpS = "MnrFnl_HpS";
        public const string FnlMnr_HpO = "MnrFnl_HpO";
        public const string FnlMnr_BP = "MnrFnl_BP";
        public const string FnlMnr_SI = "MnrFnl_SI";
        public const string FnlMnr_ST = "MnrFnl_ST";
        public const string FnlMnr_OS = "MnrFnl_OS";
        public const string FnlMnr_6A = "MnrFnl_6A";
        /// <summary>
        /// Eight SI_CurLoss_ keys, ending Hp, Bp, Spc, Dpr, St, Lt, Os and Hr.
        /// </summary>
        public const string rpSKyCurLoss_Hp = "SI_CurLoss_Hp";
        public const string rpSKyCurLoss_Bp = "SI_CurLoss_Bp";
        public const string rpSKyCurLoss_Spc = "SI_CurLoss_Spc";
        public const string rpSKyCurLoss_Dpr = "SI_CurLoss_Dpr";
        public const string rpSKyCurLoss_St = "SI_CurLoss_St";
        public const string rpSKyCurLoss_Lt = "SI_CurLoss_Lt";
        public const string rpSKyCurLoss_Os = "SI_CurLoss_Os";
        public const string rpSKyCurLoss_Hr = "SI_CurLoss_Hr";
        /// <summary>
        /// Uses the SI_ prefix like the loss keys, though the field name has neither rpSKy nor
        /// CurLoss in it.
        /// </summary>
        public const string sCurYrMatCr = "SI_CurYrMatCr";
        /// <summary>
        /// The value SI_Cur_DprCfd sits outside the SI_CurLoss_ prefix, so a search on that prefix
        /// skips it.
        /// </summary>
        public const string rpSKyCur_DprCfd = "SI_Cur_DprCfd";
        /// <summary>
        /// Nine UL_FnlOrg_ keys; HP, BP, ST, LT and OS are uppercase here but mixed case in the
        /// SI_CurLoss_ and Clmd_UL_ sets. Joining one suffix to each prefix therefore doesn't give
        /// matching keys: Hp yields SI_CurLoss_Hp and Clmd_UL_Hp, but the key here is UL_FnlOrg_HP.
        /// </summary>
        public const string ULFnlOrgHp = "UL_FnlOrg_HP";
        public const string ULFnlOrgBp = "UL_FnlOrg_BP";
        public const string ULFnlOrgSpec = "UL_FnlOrg_Spec";
        public const string ULFnlOrgDpr = "UL_FnlOrg_Dpr";
        public const string ULFnlOrgST = "UL_FnlOrg_ST";
        public const string ULFnlOrgLT = "UL_FnlOrg_LT";
        public const string ULFnlOrgOs = "UL_FnlOrg_OS";
        public const string ULFnlOrgHr = "UL_FnlOrg_Hr";
        public const string ULFnlOrgMat = "UL_FnlOrg_Mat";

        /// <summary>
        /// Two Clmd_ keys outside the Clmd_UL_ block: Clmd_CurLoss_Dpr and Clmd_CurOL_In_Lt.
        /// </summary>
        public const string rpSKyClmdCYrDpr = "Clmd_CurLoss_Dpr";
        public const string rpSKyClmdCYrOLinLt = "Clmd_CurOL_In_Lt";
        /// <summary>
        /// Ten Clmd_UL_ keys ending Hp, Bp, SpecI, Dpr, St, Lt, Os, Hr, Mat and 35_4; the middle
        /// suffix is SpecI here, Spec under UL_FnlOrg_ and Spc under SI_CurLoss_.
        /// </summary>
        public const string rpSKyClmdULHp = "Clmd_UL_Hp";
        public const string rpSKyClmdULBp = "Clmd_UL_Bp";
        public const string rpSKyClmdULSpecI = "Clmd_UL_SpecI";
        public const string rpSKyClmdULDpr = "Clmd_UL_Dpr";
        public const string rpSKyClmdULSt = "Clmd_UL_St";
        public const string rpSKyClmdULLt = "Clmd_UL_Lt";
        public const string rpSKyClmdULOs = "Clmd_UL_Os";
        public const string rpSKyClmdULHr = "Clmd_UL_Hr";
        public const string rpSKyClmdULMat = "Clmd_UL_Mat";
        public const string rpSKyClmdUL35_4 = "Clmd_UL_35_4";

        #endregion

        #region FnlRslt

        /// <summary>
        /// FnlRslt_Sal is untagged, although the Tds and tax keys around it are in group "Misc.".
        /// </summary>
        public const string rpSKyFnlRslt_Sal = "FnlRslt_Sal";
        [FnlValsDescAttribute("Tds (Tot)", "Misc.", 4)]
        public const string FnlOrgTds = "FnlOrg_Tds";
        /// <summary>
        /// Tds_CrAllowd and Tcs_CrAllowd follow the same pattern, each placed after its tagged
        /// FnlOrg_ total.
        /// </summary>
        public const string TdsCrAllowd = "Tds_CrAllowd";
        [FnlValsDescAttribute("Adv.Tax (Tot)", "Misc.", 5)]
        public const string FnlOrgAdvTx = "FnlOrg_AdvTx";
        /// <summary>
        /// The third argument runs 6 to 10 over these five keys, in the label order Jun, Sep, Dec,
        /// 15 Mar, 31 Mar.
        /// </summary>
        [FnlValsDescAttribute("Adv.Tax (Jun)", "Misc.", 6)]
        public const string rpSKyAdvTx15_6 = "AdvTaxB15_6";
        [FnlValsDescAttribute("Adv.Tax (Sep)", "Misc.", 7)]
        public const string rpSKyAdvTx15_9 = "AdvTaxB15_9";
        [FnlValsDescAttribute("Adv.Tax (Dec)", "Misc.", 8)]
        public const string rpSKyAdvTx15_12 = "AdvTaxB15_12";
        [FnlValsDescAttribute("Adv.Tax (15 Mar)", "Misc.", 9)]
        public const string rpSKyAdvTx15_3 = "AdvTaxB15_3";
        [FnlValsDescAttribute("Adv.Tax (31 Mar)", "Misc.", 10)]
        public const string rpSKyAdvTx31_3 = "AdvTaxB31_3";
        [FnlValsDescAttribute("Sa Tax (Tot)", "Misc.", 11)]
        public const string rpSKySaTaxTot = "SaTax_Tot";
        [FnlValsDescAttribute("Tcs (Tot)", "Misc.", 12)]
        public const string FnlOrgTcs = "FnlOrg_Tcs";
        public const string TcsCrAllowd = "Tcs_CrAllowd";
        //Auditor
        public const string FnlOrgTdsSal = "FnlOrg_TdsSal";

        #region FnlSI

        //Final:SI
        public const string rpSKyTotIncmAftr6A = "SI_TotIncmAf6A";
        public const string rpSKyTotIncm288A = "SI_TotIncm288A"; //For Surcharge Slab eg 50Lacs
        public const string rpSKyTIwthAgri_Rte = "SI_TIwthAgri_Rate";
        [FnlValsDescAttribute("SurCharge", "Misc.", 12)]
        public const string rpSKySiSurChrg = "SI_SurCharge";
        [FnlValsDescAttribute("Edu.Cess", "Misc.", 13)]
        public const string rpSKySiEduCs = "SI_EduCss";
        /// <summary>
        /// A combined SI_SurC_EduC key sits beside the separate SI_SurCharge and SI_EduCss keys.
        /// </summary>
        public const string rpSKySiSurEdu = "SI_SurC_EduC";
        public const string rpSKySiTaxLotry = "SI_TaxLotry";
        public const string rpSKySiTaxAnonyDontn = "SI_TaxAnonyDontn";
        public const string rpSKySiBalBasic4LT = "SI_BalBasc4LT";
        public const string rpSKySiTaxMat = "SI_TaxMat";
        /// <summary>
        /// The value SI_NrmlTxCmprdWthMatTx is spelled out at length, while the field name
        /// abbreviates it.
        /// </summary>
        public const string rpSKySiTaxCmprMatTx = "SI_NrmlTxCmprdWthMatTx";
        public const string rpSKySiTaxMatOrgl = "SI_TaxMatOrgl";
        /// <summary>
        /// St10, Lt10 and Lt20 each get an SI_Tax key and an SI_..Amt key; Lt10 also has
        /// SI_Lt10NdxAmt.
        /// </summary>
        public const string rpSKySiTaxSt10 = "SI_TaxSt10";
        public const string rpSKySiSt10Amt = "SI_St10Amt";
        public const string rpSKySiTaxLt10 = "SI_TaxLt10";
        public const string rpSKySiTaxLt20 = "SI_TaxLt20";
        public const string rpSKySiLt10Amt = "SI_Lt10Amt";
        public const string rpSKySiLt10NdxAmt = "SI_Lt10NdxAmt";
        public const string rpSKySiLt20Amt = "SI_Lt20Amt";
        public const string rpSKySiTaxBalIncm = "SI_TaxBalIncm";
        public const string rpSKySiTaxNrml = "SI_TaxNrml";
        public const string rpSKySiTaxSpcl = "SI_TaxSpcl";
        public const string rpSKySiIncmNrml = "SI_IncmNrml";
        public const string rpSKySiIncmSpcl = "SI_IncmSpcl";
        /// <summary>
        /// The values shorten Tax to Tx, as in SI_TxNrmlAftrAgr, and the AfAgr and AR field endings
        /// become AftrAgr and AftrReb.
        /// </summary>
        public const string rpSKySiTaxNrmlAftrAgr = "SI_TxNrmlAftrAgr";
        public const string rpSKySiTaxNrmlSpcl_AfAgr = "SI_TxNrmlSpclAftrAgr";
        public const string rpSKySiTaxNrmlAftrReb = "SI_TxNrmlAftrReb";
        public const string rpSKySiTaxNrmlSpcl_AR = "SI_TxNrmlSpclAftrReb";
        /// <summary>
        /// Order 14 in "Misc." with label "Total Tax"; this is the only tagged SI_Tax key.
        /// </summary>
        [FnlValsDescAttribute("Total Tax", "Misc.", 14)]
        public const string rpSKySiTaxB4Reb = "SI_TaxB4Reb";
        /// <summary>
        /// SI_TaxAfReb, SI_TaxAfRlf and SI_TaxAfTds write Af where the field names write Aftr,
        /// while the SI_TxNrml keys above keep Aftr in their values.
        /// </summary>
        public const string rpSKySiTaxAftrReb = "SI_TaxAfReb";
        public const string rpSKySiTaxWthSurC = "SI_TaxWthSurC";
        public const string rpSKySiTaxWthEduC = "SI_TaxWthEduC";
        public const string rpSKySiTaxAftrRlf = "SI_TaxAfRlf";
        public const string rpSKySiTaxAftrTds = "SI_TaxAfTds";
        public const string rpSKySiTaxB4S234 = "SI_TaxB4S234";
        /// <summary>
        /// The three 234 keys take orders 15, 16 and 17; SI_234Tot below is untagged.
        /// </summary>
        [FnlValsDescAttribute("234-A", "Misc.", 15)]
        public const string rpSKySi234A = "SI_234A";
        [FnlValsDescAttribute("234-B", "Misc.", 16)]
        public const string rpSKySi234B = "SI_234B";
        [FnlValsDescAttribute("234-C", "Misc.", 17)]
        public const string rpSKySi234C = "SI_234C";
        public const string rpSKySi234Tot = "SI_234Tot";
        public const string rpSKySiTaxSurcEc234 = "SI_TaxSurcEc234";
        public const string rpSKySiTaxWthS234 = "SI_TaxWthS234";
        public const string rpSKySiTaxAftrSaPd = "SI_TaxAfSaPd";
        public const string rpSKySiTot_TdsAdvSa = "SI_TotTdsAdvSa";
        public const string rpSKySiTxSurEd234_Reb = "SI_TxSurEd234_Reb";
        public const string rpSKySiTaxAftrMatCr = "SI_TaxAfMatCr";
        /// <summary>
        /// The values use SI_FnlTax forms rather than the BalTax of the field names, and the refund
        /// key is SI_FnlTaxRfndbl.
        /// </summary>
        public const string rpSKySiBalTaxPybl = "SI_FnlTaxPybl";
        public const string rpSKySiBalTaxRfnd = "SI_FnlTaxRfndbl";
        public const string rpSKySiBalTax_P_R = "SI_FnlTax_P_R";
        public const string rpSKySiAvgTax88E = "SI_Tax_Avg88E";

        /// <summary>
        /// SI_ITR2PRYNT is all uppercase after SI_, unlike the other SI_ keys.
        /// </summary>
        public const string rpSKySi_ItrForm2Print = "SI_ITR2PRYNT";

        #endregion

        /// <summary>
        /// FBT_ values with four quarter keys, FBT_ValQ1 to FBT_ValQ4; none of the Fbt keys is
        /// tagged.
        /// </summary>
        public const string FbtValueTot = "FBT_ValTot";
        public const string FbtValueQ1 = "FBT_ValQ1";
        public const string FbtValueQ2 = "FBT_ValQ2";
        public const string FbtValueQ3 = "FBT_ValQ3";
        public const string FbtValueQ4 = "FBT_ValQ4";
        public const string FbtOrgTaxPybl = "FBT_OrgTaxPybl";
        public const string FbtSurChrg = "FBT_SurChrg";
        public const string FbtEduCess = "FBT_EduCess";
        public const string FbtTaxPyblB4AdvTx = "FBT_TaxPyblB4AdvTx";
        public const string FbtTotAdvTxPd = "FBT_TotAdvTxPd";
        /// <summary>
        /// These five values start FbtAdv, not FBT_, so a case-sensitive FBT_ prefix search misses
        /// them.
        /// </summary>
        public const string FbtTotAdvTxQ1 = "FbtAdvQ1";
        public const string FbtTotAdvTxQ2 = "FbtAdvQ2";
        public const string FbtTotAdvTxQ3 = "FbtAdvQ3";
        public const string FbtTotAdvTxQ4 = "FbtAdvQ4";
        public const string FbtTotAdvTxQ5 = "FbtAdvQ5";
        public const string FbtTotAdvTxPd_N = "FBT_TotAdvTxPd_N";//Normal - IncmBySystem
        /// <summary>
        /// Each _N key is the matching key above plus _N, e.g. FbtAdvQ1 + _N = FbtAdvQ1_N; there
        /// are six such pairs, Pd and Q1 to Q5.
        /// </summary>
        public const string FbtTotAdvTxQ1_N = "FbtAdvQ1_N";
        public const string FbtTotAdvTxQ2_N = "FbtAdvQ2_N";
        public const string FbtTotAdvTxQ3_N = "FbtAdvQ3_N";
        public const string FbtTotAdvTxQ4_N = "FbtAdvQ4_N";
        public const string FbtTotAdvTxQ5_N = "FbtAdvQ5_N";
        /// <summary>
        /// Eight keys share the prefix FBT_3CDTot_, ending PL, BS, RI, OH, Ded, Add, Net and Fbt.
        /// </summary>
        public const string FbtTot3CD_PL = "FBT_3CDTot_PL";
        public const string FbtTot3CD_BS = "FBT_3CDTot_BS";
        public const string FbtTot3CD_RI = "FBT_3CDTot_RI";
        public const string FbtTot3CD_OH = "FBT_3CDTot_OH";
        public const string FbtTot3CD_Ded = "FBT_3CDTot_Ded";
        public const string FbtTot3CD_Add = "FBT_3CDTot_Add";
        public const string FbtTot3CD_Net = "FBT_3CDTot_Net";
        public const string FbtTot3CD_Fbt = "FBT_3CDTot_Fbt";
        public const string FbtTaxPyblB4Int = "FBT_TaxPyblB4Int";
        /// <summary>
        /// FBT_115WJ and FBT_115WK are uppercase while the field names end Wj and Wk; the key next
        /// to them is FBT_TotInt115.
        /// </summary>
        public const string FbtInt115Wj = "FBT_115WJ";
        public const string FbtInt115Wk = "FBT_115WK";
        public const string FbtTotInt = "FBT_TotInt115";
        public const string FbtTaxPyblB4Sa = "FBT_TaxPyblB4Sa";
        public const string FbtTotSaTxPd = "FBT_TotSaTxPd";
        public const string FbtTotAdvSa = "FBT_TotAdvSa";
        /// <summary>
        /// The refund value matches the SI_ one, SI_FnlTaxRfndbl, after the FBT_ prefix.
        /// </summary>
        public const string FbtFnlTaxPybl = "FBT_FnlTaxPybl";
        public const string FbtFnlTaxRfnd = "FBT_FnlTaxRfndbl";
        public const string FbtFnlTaxPyRfnd = "FBT_FnlTaxPyRfnd";
        #endregion
    }

    /// <summary>
    /// Initialising is 0 and DatabaseDown 1; Up has no explicit value, so it gets 2, one past the
    /// previous member.
    /// </summary>
    [Serializable]
    public enum ServerState
    {
        Initialising = 0,
        DatabaseDown = 1,
        Up
    }

    /// <summary>
    /// Bits fall in three bands with gaps: record bits 0x1 to 0x8, form bits 0x80 to 0x1000 and
    /// module bits 0x40000 to 0x100000000. Values combine with |, e.g. List | Update = 0x5, and a
    /// bit is tested with &amp; or HasFlag. No member is 0, so a value with no bits set prints as
    /// 0.
    /// </summary>
    [Flags]
    public enum eAccessMngmnt : long
    {
        //Record Level permissions
        List = 0x1,
        /// <summary>
        /// The record band fills the low four bits, so List | Insert | Update | Delete = 0xF.
        /// </summary>
        Insert = 0x2,
        Update = 0x4,
        Delete = 0x8,

        //Form Level
        Group = 0x80,
        /// <summary>
        /// Client to UserPara are 0x100 to 0x1000 after Group at 0x80; 0x10 to 0x40 hold no member.
        /// </summary>
        Client = 0x100,
        GenInfo = 0x200,
        Partic = 0x400,
        BillCoMst = 0x800,
        UserPara = 0x1000,

        //Module Level
        BasicAnx = 0x40000,
        /// <summary>
        /// The module band skips 0x800000 to 0x2000000 between eTds and AnnexReports.
        /// </summary>
        Billing = 0x80000,
        FaDataNtry = 0x100000,
        SrvcTax = 0x200000,
        eTds = 0x400000,
        AnnexReports = 0x4000000,
        MISReports = 0x8000000,
        OtherForms = 0x10000000,
        Challan = 0x20000000,
        OPFileMnt = 0x40000000,
        /// <summary>
        /// 0x80000000 is past int.MaxValue, and FaRepo at 0x100000000 needs bit 32, so both fit
        /// only because the enum is backed by long.
        /// </summary>
        BylRcptRepo = 0x80000000,
        FaRepo = 0x100000000,
    }
}
