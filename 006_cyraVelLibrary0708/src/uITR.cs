/*
 * Fills a caller-supplied string-to-string replacement dictionary from client master,
 * general-info, loss, salary, HP, TDS/TCS, challan and DDT records, and adds validation messages
 * to a second dictionary as it goes. Keys are built as prefix, property name and row index joined
 * by dots, so one record array becomes a numbered block of keys. Numbers pass through
 * ParseReplValueByType or ParseReplDbl_2, which also write formatted variants under extra
 * suffixes. The ValidateRow_* helpers share one key scheme: caller prefix, field tag, zero-based
 * row, with the message showing the row plus one. Writes always overwrite, so when several calls
 * share a dictionary the last write to a key wins.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using cyraVel.Common0708;
using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.winforms;

namespace cyraVel.Library0708
{
    /// <summary>
    /// Has only static members and no fields, so nothing is kept between calls; all shared state
    /// lives in the dictionaries and arrays the caller passes in, and several methods change those
    /// arrays' items in place.
    /// </summary>
    public static class uITR
    {

        /// <summary>
        /// Converts the amount with Figures2WordsIndian and calls ToString on the result. " Only"
        /// is appended for any non-zero amount, negatives included; an amount of exactly 0 gets its
        /// words with no suffix.
        /// </summary>
        public static string Get_TotIncmWords(double dAmt)
        {
            string strTotInWrds = NumberInWordsChlln.Figures2WordsIndian(dAmt).ToString();
            return strTotInWrds + (dAmt==0 ? "" : " Only");
        }


        /// <summary>
        /// Chooses one address source, residence or office, copies its parts into eleven fixed
        /// replacement keys, then checks PIN, area, state code and STD code. The error keys are
        /// fixed names, so a later call overwrites an earlier call's messages instead of adding to
        /// them. The PIN must not be null, because its Length is read directly.
        /// </summary>
        public static void GetCorrAddrs(Dictionary<string, string> dicReplacements, Mst_Cly_Off pData, Dictionary<string, string> pDicErrMssg)
        {
            string strAddrsCombined, strPin, strTel, strStdCd, strState, strXmlCd;
            string strAddrsOrg, strArea, strCity, strResOff;

            // Only the value 2 selects the residence fields; every other value, 0 and 1 included,
            // falls through to the office fields.
            if (pData.ClyPersonal.Corr_Addrs == 2)
            {
                strAddrsCombined = pData.ClyPersonal.Res_Addrs + " " + pData.ClyPersonal.Res_Area + " " + pData.ClyPersonal.Res_City;
                strAddrsOrg = pData.ClyPersonal.Res_Addrs;
                strArea = pData.ClyPersonal.Res_Area;
                strCity = pData.ClyPersonal.Res_City;
                strPin = pData.ClyPersonal.Res_Pin;
                strTel = pData.ClyPersonal.Res_Tel1;
                strStdCd = pData.ClyPersonal.Res_StdCd;
                // The state is written twice: as a display name from GetName(…, false) and as a
                // separate code from GetXmlCd, which the STATE_CD_TO_PRINT key carries and the
                // state check below tests.
                strState = States.GetName(pData.ClyPersonal.Res_State, false);
                strXmlCd = States.GetXmlCd(pData.ClyPersonal.Res_State);
                strResOff = "Residence";
            }
            else
            {
                strAddrsCombined = pData.Off_Addrs + " " + pData.Off_Area + " " + pData.Off_City;
                strAddrsOrg = pData.Off_Addrs;
                strArea = pData.Off_Area;
                strCity = pData.Off_City;
                strPin = pData.Off_Pin;
                strTel = pData.Off_Tel1;
                strStdCd = pData.Off_StdCd;
                strState = States.GetName(pData.Off_State, false);
                strXmlCd = States.GetXmlCd(pData.Off_State);
                strResOff = "Office";
            }

            // ADDRS_OFF_RES records which branch was taken, "Residence" or "Office", so the
            // printed address can be labelled.
            dicReplacements["ADDRS_OFF_RES"] = strResOff;
            dicReplacements["ADDRS_TO_PRINT"] = strAddrsCombined;
            dicReplacements["ADDRS_TO_PRINT1"] = strAddrsOrg;
            dicReplacements["AREA_TO_PRINT"] = strArea;
            dicReplacements["CITY_TO_PRINT"] = strCity;
            dicReplacements["PIN_TO_PRINT"] = strPin;
            dicReplacements["TELE1_TO_PRINT"] = strTel;
            dicReplacements["STATE_TO_PRINT"] = strState;
            dicReplacements["STATE_CD_TO_PRINT"] = strXmlCd;
            dicReplacements["STD_CD_TO_PRINT"] = strStdCd;
            // Adds the PIN to the combined line with a single space, e.g. address "12 Main Rd",
            // area "North", city "Town", PIN "400001" gives "12 Main Rd North Town 400001".
            dicReplacements["ADDRS_WTH_PIN"] = strAddrsCombined + " " + strPin;

            // PIN length must be exactly 6; the characters themselves are not checked, so any six
            // characters pass.
            if (strPin.Length != 6) pDicErrMssg["ClyMstPin"] = "Client Master : Invalid PIN CODE";
            if (!UtilsString.HasContent(strArea)) pDicErrMssg["ClyMstArea"] = "Client Master : Blank AREA in Address";
            // A state code of "0" or an empty string counts as invalid; any other string passes.
            if (strXmlCd == "0" || strXmlCd == string.Empty) pDicErrMssg["ClyMstStateCd"] = "Client Master : Invalid STATE";
            // The STD code is only required when a telephone number is present; an empty telephone
            // with an empty STD code raises no message.
            if (UtilsString.HasContent(strTel) && !UtilsString.HasContent(strStdCd)) pDicErrMssg["ClyMstStdCd"] = "Client Master : Blank STD Code";
        }


        /// <summary>
        /// Returns the stored value for pVal, or an empty string when the key is missing, so
        /// templates never hit a missing-key exception. A key stored with a null value still comes
        /// back as null.
        /// </summary>
        public static string GetSafeDicValue(Dictionary<string, string> dictionary, string pVal)
        {
            string str = null;

            // TryGetValue sets str to null when it fails, which is why the empty string is
            // assigned afterwards and not relied on from the initialiser.
            if (!dictionary.TryGetValue(pVal, out str))
            {
                str = string.Empty;
            }
            return str;
        }


        /// <summary>
        /// Walks every public property of pData's runtime type and writes only those marked with
        /// DataAttribute, through ParseObjectProperty. A null pData writes nothing. The key prefix
        /// is the declaring type's name, so a property inherited from a base class is keyed under
        /// the base class name, not the runtime type.
        /// </summary>
        public static void CreateReplFromObject(Dictionary<string, string> dicRepl, object pData)
        {
            if (pData != null)
            {
                Type objType = pData.GetType();
                PropertyInfo[] props = objType.GetProperties();
                foreach (PropertyInfo prop in props)
                {
                    DataAttribute dataAttr = (DataAttribute)Attribute.GetCustomAttribute(prop, typeof(DataAttribute));
                    if (dataAttr != null)
                    {
                        ParseObjectProperty(dataAttr, prop, pData, dicRepl);
                    }
                }
            }
        }


        /// <summary>
        /// Same as the four-argument overload with a null error dictionary, so every validation and
        /// "Blank Entry" message is skipped and only replacements are written.
        /// </summary>
        public static int CreateReplForClyGenInfo(Dictionary<string, string> dicRepl, Mst_Cly_Gi[] pGi, string pModu)
        {
            return CreateReplForClyGenInfo(dicRepl, pGi, pModu, null);
        }
        /// <summary>
        /// First collects the Mst_Cly_Gi properties that have a DataGridViewColumnAttribute whose
        /// TableStyle equals pModu; only those columns are exported. Then every row whose Gi_Code
        /// equals pModu is written under "Mst_Cly_Gi.&lt;Property&gt;.&lt;pModu&gt;.&lt;n&gt;",
        /// where n counts matching rows only. Module-specific extras, checkboxes and validations
        /// follow, then module-level "Blank Entry" checks. Returns the number of matching rows.
        /// </summary>
        public static int CreateReplForClyGenInfo(Dictionary<string, string> dicRepl, Mst_Cly_Gi[] pGi, string pModu, Dictionary<string, string> pDicErr)
        {
            int iCtr = 0;

            Type info = typeof(Mst_Cly_Gi);
            Dictionary<PropertyInfo, DataGridViewColumnAttribute[]> atribs = new Dictionary<PropertyInfo, DataGridViewColumnAttribute[]>();

            foreach (PropertyInfo prop in info.GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                DataGridViewColumnAttribute[] attribs = (DataGridViewColumnAttribute[])Attribute.GetCustomAttributes(prop, typeof(DataGridViewColumnAttribute));
                foreach (DataGridViewColumnAttribute attrib in attribs)
                {
                    // One matching attribute is enough to export the property; the break stops
                    // scanning the rest of that property's attributes.
                    if (attrib.TableStyle.Equals(pModu))
                    {
                        atribs[prop] = attribs;
                        break;
                    }
                }
            }

            // Becomes true as soon as one row with the module code is found; the checks after the
            // loop treat false as "no row entered".
            bool bNoRowFilled = false;
            // Starts true, so when no HS row qualifies for the address check, no Gi_HS1 message is
            // raised.
            bool bModu_HS1 = true;

            foreach (Mst_Cly_Gi gi in pGi)
            {
                if (gi.Gi_Code == pModu)
                {
                    bNoRowFilled = true;

                    foreach (PropertyInfo key in atribs.Keys)
                    {
                        // Example: module "BK", property Str1, second matching row gives key
                        // "Mst_Cly_Gi.Str1.BK.1".
                        ParseReplValueByType(dicRepl, info.Name + "." + key.Name + "." + pModu + "." + iCtr, key.GetGetMethod().Invoke(gi, null));
                        if (pModu == "BK" && key.Name == "Str3")
                        {
                            string sTemp = key.GetGetMethod().Invoke(gi, null).ToString();
                            // The comparison is case-insensitive through ToUpper, so "Current" or
                            // "cur a/c" give "2" and any other text gives "1".
                            string checkbox = (sTemp.ToUpper().StartsWith("CUR")) ? "2" : "1";
                            dicRepl["AccType_SC." + iCtr] = checkbox;
                        }

                        if (pModu == "PE" && key.Name == "Num1")
                        {
                            string sTemp = key.GetGetMethod().Invoke(gi, null).ToString();
                            // The checkbox is "1" only when Num1's string form is exactly "1". The
                            // key carries no row index, so with several PE rows the last row's
                            // value wins.
                            string checkbox = (sTemp.ToUpper() == "1") ? "1" : "2";
                            dicRepl["TckPEIndia"] = checkbox;
                        }
                    }

                    // The full address is exported for HS rows whose Str1 is "2" or "3", and for
                    // every PMD and PBO row.
                    if ((pModu == "HS" && (gi.Str1 == "2" || gi.Str1 == "3")) || pModu == "PMD" || pModu == "PBO")
                    {
                        dicRepl["Mst_Cly_Gi.FullAddrs." + pModu + "." + iCtr] = gi.FullAddrs;
                        if(pModu == "HS")
                        {
                            // Reassigned for each qualifying HS row rather than combined, so only
                            // the last such row decides whether the Gi_HS1 message appears.
                            bModu_HS1 = UtilsString.HasContent(gi.Str2) && UtilsString.HasContent(gi.Str3) && UtilsString.HasContent(gi.Str4) && UtilsString.HasContent(gi.Gi_City) && UtilsString.HasContent(gi.Gi_Pin) && gi.Gi_State>0;
                        }
                    }

                    // For 44AB rows, Str3 must be exactly 6 characters long; the message key
                    // includes the row counter, so each bad row gets its own entry.
                    if (pDicErr != null && pModu == "44AB" && gi.Str3.Length != 6)
                    {
                        pDicErr["AuditMNo" + iCtr] = "Master GenInfo (Audit Details) : Invalid MEMBERSHIP # - Must be 6 characters";
                    }

                    if (pDicErr != null && pModu == "PMD")
                    {
                        ValidateRow_Gi(pDicErr, gi, "Master GenInfo (MD,PO etc. details)", "Gi_DSP", iCtr);
                    }
                    if (pDicErr != null && pModu == "PBO")
                    {
                        ValidateRow_Gi(pDicErr, gi, "Master GenInfo (Beneficial Owner details)", "Gi_PBO", iCtr);

                        // A PBO row with Num1 below 10 gets a message in addition to the address
                        // checks; e.g. 9.5 fails and 10 passes.
                        if (gi.Num1 < 10) pDicErr["PBOpc" + iCtr] = "Master GenInfo (Beneficial Owner details) : Equity Share % must be >= 10  (In Row # " + (iCtr + 1) + ")";
                    }
                    // Incremented only for rows of this module, so row indexes in keys and
                    // messages are dense: 0, 1, 2 among matched rows, whatever their position in
                    // pGi.
                    iCtr++;
                }
            }

            if (pModu == "RRA")
            {
                // "1" means at least one RRA row exists and "2" means none; the same digit picks
                // which of the two tick keys receives the tick character.
                string sTemp2 = bNoRowFilled ? "1" : "2";
                dicRepl["CoRetByRepAssee_YN"] = sTemp2;
                dicRepl["TckRbyRA." + sTemp2] = "\uF0FC";
            }

            // Each of these needs both an error dictionary and no row with the module code;
            // modules not listed here never get a "Blank Entry" message.
            if (pModu == "PE" && pDicErr != null && !bNoRowFilled) pDicErr["Gi_PE"] = "Master GenInfo (PE in India/Abroad) : Blank Entry";
            if (pModu == "NCO" && pDicErr != null && !bNoRowFilled) pDicErr["Gi_NCO"] = "Master GenInfo (Nature of Company) : Blank Entry";
            if (pModu == "MBP" && pDicErr != null && !bNoRowFilled) pDicErr["Gi_NB"] = "Master GenInfo (3 Main/Nature of Business) : Blank Entry";
            if (pModu == "HS" && pDicErr != null && !bNoRowFilled) pDicErr["Gi_HS"] = "Master GenInfo (Holding Status) : Blank Entry";
            if (pModu == "HS" && pDicErr != null && !bModu_HS1) pDicErr["Gi_HS1"] = "Master GenInfo (Holding Status) : Blank Name/Address/City/State/Pin/PAN ?";
            if (pModu == "PMD" && pDicErr != null && !bNoRowFilled) pDicErr["Gi_PMD"] = "Master GenInfo (Managing Director/D/S/PO Details) : Blank Entry";

            return iCtr;
        }


        /// <summary>
        /// Returns pRqrdVal when the stored value equals pChekVal, otherwise pDefaltVal. A missing
        /// key leaves sTemp null after TryGetValue, so it only matches when pChekVal is null too.
        /// </summary>
        public static string GiveMstClyGiValue(Dictionary<string, string> pDicRepl, string pKy, string pChekVal, string pRqrdVal, string pDefaltVal)
        {
            string sTemp = "";
            pDicRepl.TryGetValue(pKy, out sTemp);

            return (sTemp == pChekVal) ? pRqrdVal : pDefaltVal;
        }
        /// <summary>
        /// Keys here use the row's Str1 in place of a counter, e.g. Str1 "3" writes "TckAIR.3",
        /// "Mst_Cly_Gi.Num1.AIR.3" and "Code3". Two rows with the same Str1 overwrite each other,
        /// though both still add to the returned count.
        /// </summary>
        public static int CreateReplForClyGenInfoSpcl(Dictionary<string, string> dicRepl, Mst_Cly_Gi[] pGi, string pModu)
        {
            int iCtr = 0;

            foreach (Mst_Cly_Gi gi in pGi)
            {
                if (gi.Gi_Code == pModu)
                {
                    dicRepl["TckAIR." + gi.Str1] = "\uF0FC";
                    ParseReplValueByType(dicRepl, "Mst_Cly_Gi.Num1.AIR." + gi.Str1, gi.Num1);
                    ParseReplValueByType(dicRepl, "Code" + gi.Str1, gi.Num1);
                    iCtr++;
                }
            }
            return iCtr;
        }

        /// <summary>
        /// True when at least one row has Gi_Code equal to pModu; every row is still visited, since
        /// the loop does not stop at the first match.
        /// </summary>
        public static bool AnyRowInClyGenInfo(Mst_Cly_Gi[] pGi, string pModu)
        {
            int iCtr = 0;

            foreach (Mst_Cly_Gi gi in pGi)
            {
                if (gi.Gi_Code == pModu)
                {
                    iCtr++;
                }
            }
            return iCtr > 0;
        }

        
        /// <summary>
        /// Writes each loss row's public properties under "UL.&lt;Property&gt;.&lt;n&gt;", where n
        /// is Constants.SYr minus the row's Ass_Yr, so a row three years before SYr lands at index
        /// 3. It also sums nine loss columns and writes carried-forward figures. pClmdLoss and
        /// pCurLoss must each hold at least 9 entries, because indexes up to 8 are read.
        /// </summary>
        public static void CreateReplForUnabLoss(Dictionary<string, string> dicRepl, Anx_UAL_Mn[] pULs, double[] pClmdLoss, double[] pCurLoss, Dictionary<string, Anx_Fnl_Vals> pDicFv, Dictionary<string, string> pDicErr)
        {
            Type meta = typeof(Anx_UAL_Mn);

            int iRemainSize = 0;
            // Column order of the sums: 0 Hp_L, 1 Spec_L, 2 Busns_L plus Dprctn_L, 3 Dprctn_L, 4
            // Alwc_35_4_L, 5 S_Term_L, 6 L_Term_L, 7 Ifos_L, 8 R_Horse_L. The same indexes address
            // pClmdLoss and pCurLoss below.
            double[] dSum = new double[9];
            foreach (Anx_UAL_Mn ul in pULs)
            {
                // Two rows with the same Ass_Yr map to the same index, so the later row's keys
                // overwrite the earlier one's, while both still add to the sums.
                int lAssYrCtr = Common0708.Constants.SYr - ul.Ass_Yr;

                foreach (PropertyInfo prop in meta.GetProperties())
                {
                    ParseReplValueByType(dicRepl, "UL." + prop.Name + "." + lAssYrCtr, prop.GetGetMethod().Invoke(ul, null));
                    if (prop.Name == "Busns_L")
                    {
                        // Runs right after the generic Busns_L write and replaces it, so the
                        // exported business loss always includes depreciation, e.g. 40000 + 10000
                        // gives 50000.
                        ParseReplValueByType(dicRepl, "UL.Busns_L." + lAssYrCtr, (ul.Busns_L + ul.Dprctn_L));
                    }
                }

                // The message key uses the assessment year, so each year with a missing filing
                // date gets its own entry.
                if (!UtilsDate.HasDate(ul.Rtrn_Filed_Dt)) pDicErr["Ul.Dt" + ul.Ass_Yr] = "Ubabsorbed Loss : Blank Return Filed DATE (" + ul.Ass_Yr + ")";

                dSum[0] += ul.Hp_L;
                dSum[1] += ul.Spec_L;
                dSum[2] += (ul.Busns_L + ul.Dprctn_L);
                dSum[3] += ul.Dprctn_L;
                dSum[4] += ul.Alwc_35_4_L;
                dSum[5] += ul.S_Term_L;
                dSum[6] += ul.L_Term_L;
                dSum[7] += ul.Ifos_L;
                dSum[8] += ul.R_Horse_L;
            }

            // Used only to decide whether the totals are written; when every column sums to zero
            // the UL.Tot* keys are not written at all and CFL_Sz stays "0".
            double dRowSum = dSum[0] + dSum[1] + dSum[2] + dSum[3] + dSum[4]
                + dSum[5] + dSum[6] + dSum[7] + dSum[8];
            if (dRowSum != 0)
            {
                ParseReplValueByType(dicRepl, "UL.TotHp", dSum[0]);
                ParseReplValueByType(dicRepl, "UL.TotSpec", dSum[1]);
                ParseReplValueByType(dicRepl, "UL.TotBp", dSum[2]);
                ParseReplValueByType(dicRepl, "UL.TotDpr", dSum[3]);
                ParseReplValueByType(dicRepl, "UL.Tot35", dSum[4]);
                ParseReplValueByType(dicRepl, "UL.TotSt", dSum[5]);
                ParseReplValueByType(dicRepl, "UL.TotLt", dSum[6]);
                ParseReplValueByType(dicRepl, "UL.TotOs", dSum[7]);
                ParseReplValueByType(dicRepl, "UL.TotRH", dSum[8]);
                iRemainSize = 1;
            }
            // Reads "1" when totals were written and "0" otherwise.
            dicRepl["CFL_Sz"] = iRemainSize.ToString();
            // Carried forward is sum minus claimed plus current, e.g. 50000 − 20000 + 5000 =
            // 35000. These keys are written even when CFL_Sz is "0", and columns 3 and 4 get no
            // carried-forward key.
            ParseReplValueByType(dicRepl, "UL.TotHpL_Cfd", dSum[0] - pClmdLoss[0]+pCurLoss[0]);
            ParseReplValueByType(dicRepl, "UL.TotSpecL_Cfd", dSum[1] - pClmdLoss[1] + pCurLoss[1]);
            ParseReplValueByType(dicRepl, "UL.TotBpL_Cfd", dSum[2] - pClmdLoss[2] + pCurLoss[2]);
            ParseReplValueByType(dicRepl, "UL.TotStL_Cfd", dSum[5] - pClmdLoss[5] + pCurLoss[5]);
            ParseReplValueByType(dicRepl, "UL.TotLtL_Cfd", dSum[6] - pClmdLoss[6] + pCurLoss[6]);
            ParseReplValueByType(dicRepl, "UL.TotOsL_Cfd", dSum[7] - pClmdLoss[7] + pCurLoss[7]);
            ParseReplValueByType(dicRepl, "UL.TotRHL_Cfd", dSum[8] - pClmdLoss[8] + pCurLoss[8]);
        }

        /// <summary>
        /// For every salary row, writes a "1"/"2" flag from Catgory, and unless the module is TdsS
        /// also writes all Anx_Sal_Mn properties, the employer state name and an address/PAN check.
        /// After the loop one employer category is chosen for the whole return.
        /// </summary>
        public static void CreateReplForSalary(Dictionary<string, string> dicRepl, SalaryInfo pInfo, eModules pModu, Dictionary<string, string> pDicErr)
        {
            Type meta = typeof(Anx_Sal_Mn);
            int row = 0;
            // Starts at "3" and becomes "1" only when the first row has Catgory 1; later rows
            // never change it, so the category follows the first employer alone.
            string sTemp = "3";
            foreach (Anx_Sal_Mn sal in pInfo.SalariesMn)
            {
                dicRepl["Sal.Govt_YN." + row] = (sal.Catgory == 1) ? "1" : "2";
                sTemp = (row == 0 && sal.Catgory == 1) ? "1" : sTemp;

                // For TdsS the row keys, state name and address validation are skipped; only the
                // Govt_YN flag and the category are written.
                if (pModu != eModules.TdsS)
                {
                    foreach (PropertyInfo prop in meta.GetProperties())
                    {
                        ParseReplValueByType(dicRepl, "Sal_" + prop.Name + "." + row, prop.GetGetMethod().Invoke(sal, null));
                    }
                    dicRepl["Sal.State." + row] = States.GetName(sal.Co_State, false);

                    // Check for error in address error  #########################
                    if (!UtilsString.HasContent(sal.Co_Addrs) || !UtilsString.HasContent(sal.Co_City) || !UtilsString.HasContent(sal.Co_Pin)
                        || !UtilsString.HasContent(sal.Emplyr_PAN) || sal.Co_State <= 0) pDicErr["Sal_O" + row] = "Salary : Blank Address/City/State/Pin/PAN ? In Row # " + (row + 1);
                }
                row++;
            }
            // With no salary rows neither tick nor Emp_Categ is written; otherwise "1" gives "GOV"
            // and "3" gives "OTH".
            if (row > 0)
            {
                dicRepl["Tck_EmpCateg." + sTemp] = "\uF0FC";
                dicRepl["Emp_Categ"] = (sTemp == "1") ? "GOV" : "OTH";
            }
        }

        /// <summary>
        /// Writes each of the nine document counts twice, as a number ("DocN.…") and in words
        /// through Figures2WordsIndian ("DocW.…"). Row is always 0, so every key ends in ".0".
        /// </summary>
        public static void CreateReplForDocs(Dictionary<string, string> dicRepl, DocsInfo pInfo)
        {
            int row = 0;
            Anx_Doc_Nos doc = pInfo.DocNos;
            dicRepl["DocN.Tds." + row] = doc.Tds_Crtfct.ToString();
            dicRepl["DocW.Tds." + row] = NumberInWordsChlln.Figures2WordsIndian(doc.Tds_Crtfct).ToString();

            dicRepl["DocN.A10B." + row] = doc.Audit_10B.ToString();
            dicRepl["DocW.A10B." + row] = NumberInWordsChlln.Figures2WordsIndian(doc.Audit_10B).ToString();

            dicRepl["DocN.A10BB." + row] = doc.Audit_10BB.ToString();
            dicRepl["DocW.A10BB." + row] = NumberInWordsChlln.Figures2WordsIndian(doc.Audit_10BB).ToString();

            dicRepl["DocN.A44AB." + row] = doc.Audit_44AB.ToString();
            dicRepl["DocW.A44AB." + row] = NumberInWordsChlln.Figures2WordsIndian(doc.Audit_44AB).ToString();

            dicRepl["DocN.F10." + row] = doc.Form_10.ToString();
            dicRepl["DocW.F10." + row] = NumberInWordsChlln.Figures2WordsIndian(doc.Form_10).ToString();

            dicRepl["DocN.Sec11." + row] = doc.Secn_11.ToString();
            dicRepl["DocW.Sec11." + row] = NumberInWordsChlln.Figures2WordsIndian(doc.Secn_11).ToString();

            dicRepl["DocN.F10DB." + row] = doc.Form_10DB.ToString();
            dicRepl["DocW.F10DB." + row] = NumberInWordsChlln.Figures2WordsIndian(doc.Form_10DB).ToString();

            dicRepl["DocN.Ie_Bs." + row] = doc.Ie_Bs.ToString();
            dicRepl["DocW.Ie_Bs." + row] = NumberInWordsChlln.Figures2WordsIndian(doc.Ie_Bs).ToString();

            dicRepl["DocN.Othr." + row] = doc.Others.ToString();
            dicRepl["DocW.Othr." + row] = NumberInWordsChlln.Figures2WordsIndian(doc.Others).ToString();
        }
        /// <summary>
        /// Writes one numbered block of HP keys per row and returns an 11-slot summary array laid
        /// out as in the comments below. Row numbering starts at pCtr, so a second call can
        /// continue after an earlier block. Slot 10 holds the final row value including that
        /// offset, e.g. pCtr 2 with 3 rows gives 5; slot 9 is never assigned and stays 0.
        /// </summary>
        public static double[] CreateReplForHp(Dictionary<string, string> dicRepl, HpInfo pInfo, int pS_O, int pCtr, Dictionary<string, string> pDicErr)
        {
            int row = pCtr;
            double[] dRetSum = new double[11];
            // RET : 0 - NRV.
            // RET : 1 - MTax.
            // RET : 2 - RentUnrlsd.
            // RET : 3 - Annual Value.
            // RET : 4 - 30% of AnnualValue.
            // RET : 5 - Int on BC.
            // RET : 6 - B ALANCE.
            // RET : 7 - Arr-25(A).
            // RET : 8 - Arr-25(B).
            // RET : 10 - Count.


            bool lNoHp = (pS_O == 1 && pInfo.HpsMn.Length == 1);

            // lNoHp is true only when pS_O is 1 and there is exactly one row; then the value block
            // below is skipped, so NRV, annual value and the 30% figure stay 0 for that row and
            // the summary adds only interest, as a negative balance.
            foreach (Anx_Hp_Mn hp in pInfo.HpsMn)
            {
                double lNon30Ded = 0;
                double dAnnVal = 0;
                double dBalce = 0;
                // If several deductions carry either interest code, the last one's O_Amt1 wins,
                // because it is assigned, not added.
                foreach (Anx_Hp_Othr hpD in hp.OthersDedn)
                {
                    if (hpD.P_Fix_Cd == "02S1_IntBC" || hpD.P_Fix_Cd == "02O1_IntBC")
                    {
                        lNon30Ded = hpD.O_Amt1;
                    }
                }

                dicRepl["HP.Hp_Addrs." + row] = hp.Hp_Addrs;
                dicRepl["HP.Hp_City." + row] = hp.Hp_City;
                dicRepl["HP.Hp_State." + row] = States.GetXmlCd(hp.Hp_State);
                dicRepl["HP.State." + row] = States.GetName(hp.Hp_State, false);
                dicRepl["HP.Hp_Pin." + row] = hp.Hp_Pin;
                dicRepl["HP.Tenant_Nm." + row] = hp.Tenant_Nm;

                dicRepl["HP.Tenant_PAN." + row] = hp.Tenant_PAN;

                double dNrv = 0, dNrvTemp = 0;
                double dSlryMin;

                if (!lNoHp)
                {
                    dNrv = hp.Annual_Val;
                    // Only when pS_O is 1 is an extra ninth of Hp_NRV added and rounded with
                    // Math.Round, which rounds halves to even; e.g. Hp_NRV 90000 gives 10000, so
                    // the exported NRV is 100000.
                    dNrvTemp = (pS_O == 1) ? (Math.Round(hp.Hp_NRV / 9)) : 0;
                    dSlryMin = hp.Hp_NRV + dNrvTemp - hp.Hp_MuncplTax - hp.Rent_UnRealised;
                    // The 30% figure is taken after municipal tax and unrealised rent. Example:
                    // 90000 + 10000 − 5000 − 0 = 95000, so dAnnVal is 28500.
                    dAnnVal = (dSlryMin) * 30 / 100;
                    ParseReplValueByType(dicRepl, "HP.Hp_NRV." + row, hp.Hp_NRV + dNrvTemp);
                    ParseReplValueByType(dicRepl, "HP.Rent_UnRealised." + row, hp.Rent_UnRealised);
                    ParseReplValueByType(dicRepl, "HP.Hp_MuncplTax." + row, hp.Hp_MuncplTax);
                    ParseReplValueByType(dicRepl, "HP.RentMTx." + row, hp.Rent_UnRealised + hp.Hp_MuncplTax);
                    ParseReplValueByType(dicRepl, "HP.Annual_Val." + row, dNrv + dNrvTemp);
                    ParseReplValueByType(dicRepl, "HP.Annual_Val_30." + row, dAnnVal);
                }

                ParseReplValueByType(dicRepl, "HP.IntOnBC." + row, lNon30Ded);
                ParseReplValueByType(dicRepl, "HP.Pc30Bc." + row, dAnnVal + lNon30Ded);

                // The balance starts from the stored Annual_Val, not from dSlryMin. Example:
                // Annual_Val 95000 + 10000 − 28500 − interest 20000 = 56500.
                dBalce = dNrv + dNrvTemp - dAnnVal - lNon30Ded;
                ParseReplValueByType(dicRepl, "HP.Balance." + row, dBalce);

                // Only rows with Hp_SO 2 get the tick and the address/PAN check, so pDicErr must
                // be non-null whenever such a row exists.
                if (hp.Hp_SO == 2)
                {
                    dicRepl["TckHp." + row] = "\uF0FC";
                    if (!UtilsString.HasContent(hp.Hp_Addrs) || !UtilsString.HasContent(hp.Hp_City) || !UtilsString.HasContent(hp.Hp_Pin)
                        || !UtilsString.HasContent(hp.Tenant_PAN) || hp.Hp_State <= 0) pDicErr["Hp_O" + row] = "HP : (Other HP) : Blank Address/City/State/Pin/PAN ? In Row # " + (row + 1);
                }

                dicRepl["HP.LetOut." + row] = (hp.Hp_SO == 2) ? "Y" : "N";
                dRetSum[0] += (lNoHp) ? 0 : hp.Hp_NRV;
                dRetSum[1] += (lNoHp) ? 0 : hp.Hp_MuncplTax;
                dRetSum[2] += (lNoHp) ? 0 : hp.Rent_UnRealised;
                dRetSum[3] += (lNoHp) ? 0 : hp.Annual_Val;
                // Slot 4 adds the row's stored Annual_Val_30, not the dAnnVal computed above, so
                // the returned total can differ from the exported per-row figures.
                dRetSum[4] += (lNoHp) ? 0 : hp.Annual_Val_30;
                dRetSum[5] += lNon30Ded;
                dRetSum[6] += (lNoHp) ? -lNon30Ded : dBalce;
                dRetSum[7] += hp.Hp_Arr_25A;
                dRetSum[8] += hp.Hp_Arr_25B;

                row++;
            }
            dRetSum[dRetSum.Length - 1] = row;

            return dRetSum;
        }


        /// <summary>
        /// Checks one deductor row and writes a message for each failed rule: TAN exactly 10
        /// characters, address at most 75, city present, state not 0, PIN exactly 6, name
        /// non-empty, and a payment date. The string fields must not be null, since their Length is
        /// read directly.
        /// </summary>
        public static void ValidateRow_Ast(Dictionary<string, string> pDicErr, Anx_Tax_Pd_Ast pRow, string pDesc, string pKy, int pCtr)
        {
            if (pRow.Tds_Acc_No.Length != 10) pDicErr[pKy + "Tan" + pCtr] = pDesc + " : Invalid TAN # - Must be 10 characters  (In Row # " + (pCtr + 1) + ")";
            if (pRow.Dedctr_Addrs.Length > 75) pDicErr[pKy + "Addrs" + pCtr] = pDesc + " : ADDRESS > 75 characters  (In Row # " + (pCtr + 1) + ")";
            if (!UtilsString.HasContent(pRow.Dedctr_City)) pDicErr[pKy + "City" + pCtr] = pDesc + " : Blank CITY  (In Row # " + (pCtr + 1) + ")";
            if (pRow.Dedctr_State == 0) pDicErr[pKy + "State" + pCtr] = pDesc + " : Blank STATE   (In Row # " + (pCtr + 1) + ")";
            if (pRow.Dedctr_Pin.Length != 6) pDicErr[pKy + "Pin" + pCtr] = pDesc + " : Invalid Pincode  (In Row # " + (pCtr + 1) + ")";

            int lCount = pRow.Dedctr_Name.Length;
            if (lCount == 0) pDicErr[pKy + "DNm" + pCtr] = pDesc + " : Blank Deductor Name  (In Row # " + (pCtr + 1) + ")";
            // The date check is skipped only when pKy is "TdsS", which is the key
            // CreateReplForTdsSalary and its XML variant pass.
            if (!UtilsDate.HasDate(pRow.Pymnt_Date) && pKy!="TdsS") pDicErr[pKy + "Dt" + pCtr] = pDesc + " : Blank DATE  (In Row # " + (pCtr + 1) + ")";
        }
        /// <summary>
        /// Differs from ValidateRow_Ast: the address must be present rather than at most 75
        /// characters, the PIN only needs content rather than exactly 6 characters, and the date is
        /// always checked.
        /// </summary>
        public static void ValidateRow_Ifos(Dictionary<string, string> pDicErr, Anx_Ifos_Mn pRow, string pDesc, string pKy, int pCtr)
        {
            if (pRow.Tds_Acc_No.Length != 10) pDicErr[pKy + "Tan" + pCtr] = pDesc + " : Invalid TAN # - Must be 10 characters  (In Row # " + (pCtr + 1) + ")";
            if (!UtilsString.HasContent(pRow.Dedctr_Addrs)) pDicErr[pKy + "Addrs" + pCtr] = pDesc + " : Blank ADDRESS  (In Row # " + (pCtr + 1) + ")";
            if (!UtilsString.HasContent(pRow.Dedctr_City)) pDicErr[pKy + "City" + pCtr] = pDesc + " : Invalid CITY  (In Row # " + (pCtr + 1) + ")";
            if (pRow.Dedctr_State == 0) pDicErr[pKy + "State" + pCtr] = pDesc + " : Invalid STATE  (In Row # " + (pCtr + 1) + ")";
            if (!UtilsString.HasContent(pRow.Dedctr_Pin)) pDicErr[pKy + "Pin" + pCtr] = pDesc + " : Invalid Pincode  (In Row # " + (pCtr + 1) + ")";

            int lCount = pRow.Dedctr_Name.Length;
            if (lCount == 0) pDicErr[pKy + "DNm" + pCtr] = pDesc + " : Blank Deductor Name  (In Row # " + (pCtr + 1) + ")";
            if (!UtilsDate.HasDate(pRow.Pymnt_Date)) pDicErr[pKy + "Dt" + pCtr] = pDesc + " : Blank DATE  (In Row # " + (pCtr + 1) + ")";
        }
        /// <summary>
        /// Checks challan rows: BSR code exactly 7 characters, bank name and branch non-empty and
        /// at most 25 characters, a challan date, and a challan serial of exactly 5 characters.
        /// </summary>
        public static void ValidateRow_AdvSa(Dictionary<string, string> pDicErr, Anx_Tax_Pd_Ast pRow, string pDesc, string pKy, int pCtr)
        {
            if (pRow.Bnk_BSR_Cd.Length != 7) pDicErr[pKy + "Bsr" + pCtr] = pDesc + " : Invalid BSR Code - Must be 7 characters  (In Row # " + (pCtr + 1) + ")";
            int lCount = pRow.Pymnt_Rcvd_Bnk.Length;
            if (lCount == 0) pDicErr[pKy + "BNm" + pCtr] = pDesc + " : Blank PAYMENT RECEIVING BANK Name  (In Row # " + (pCtr + 1) + ")";
            // Empty and too-long names use different keys, BNm and BNm2; the branch uses BBr for
            // both, which never collide since a length cannot be 0 and over 25 at once.
            if (lCount > 25) pDicErr[pKy + "BNm2" + pCtr] = pDesc + " : PAYMENT RECEIVING BANK Name exceeds 25 characters  (In Row # " + (pCtr + 1) + ")";
            if (pRow.Pymnt_Rcvd_BnkBr.Length == 0) pDicErr[pKy + "BBr" + pCtr] = pDesc + " : Blank PAYMENT RECEIVING BANK BRANCH  (In Row # " + (pCtr + 1) + ")";
            if (pRow.Pymnt_Rcvd_BnkBr.Length > 25) pDicErr[pKy + "BBr" + pCtr] = pDesc + " : PAYMENT RECEIVING BANK BRANCH  exceeds 25 characters  (In Row # " + (pCtr + 1) + ")";

            if (!UtilsDate.HasDate(pRow.Chln_Dt)) pDicErr[pKy + "Dt" + pCtr] = pDesc + " : Blank DATE  (In Row # " + (pCtr + 1) + ")";

            if (pRow.Chln_SrlNo.Length != 5) pDicErr[pKy + "CSrl" + pCtr] = pDesc + " : Invalid Challan Serial # - Must be 5 characters  (In Row # " + (pCtr + 1) + ")";
        }

        /// <summary>
        /// Address errors are exclusive: a blank Str2 reports "Blank", and only a non-blank Str2 is
        /// checked for the 75-character limit. City, state 0 and PIN length 6 are checked as in
        /// ValidateRow_Ast.
        /// </summary>
        public static void ValidateRow_Gi(Dictionary<string, string> pDicErr, Mst_Cly_Gi pRow, string pDesc, string pKy, int pCtr)
        {
            if (!UtilsString.HasContent(pRow.Str2)) pDicErr[pKy + "Addrs" + pCtr] = pDesc + " : Blank ADDRESS  (In Row # " + (pCtr + 1) + ")";
            else if (pRow.Str2.Length > 75) pDicErr[pKy + "Addrs" + pCtr] = pDesc + " : ADDRESS > 75 characters (In Row # " + (pCtr + 1) + ")";

            if (!UtilsString.HasContent(pRow.Gi_City)) pDicErr[pKy + "City" + pCtr] = pDesc + " : Blank CITY  (In Row # " + (pCtr + 1) + ")";
            if (pRow.Gi_State == 0) pDicErr[pKy + "State" + pCtr] = pDesc + " : Blank STATE   (In Row # " + (pCtr + 1) + ")";
            if (pRow.Gi_Pin.Length != 6) pDicErr[pKy + "Pin" + pCtr] = pDesc + " : Invalid Pincode  (In Row # " + (pCtr + 1) + ")";
        }

        /// <summary>
        /// Builds the printed TCS and TDS blocks. Each block is filled row by row only when 1 to 3
        /// rows qualify; more rows write an "AS PER ANNEXURE ATTACHED" message and none writes "NOT
        /// APPLICABLE", under NaMsg_TCS or NaMsg_TDS2. The TCS block is only built for Re1 and Re2.
        /// </summary>
        public static void CreateReplForTdsTcs(Dictionary<string, string> dicRepl, AstPdInfo pInfo, IfosInfo pOsInfo, eModules pRetF, Dictionary<string, string> pDicErr)
        {
            Type meta = typeof(Anx_Tax_Pd_Ast);

            int row = 0;
            int row30A = 0;
            if (pRetF == eModules.Re1 || pRetF == eModules.Re2)
            {
                foreach (Anx_Tax_Pd_Ast ast in pInfo.TxTcs)
                {
                    // A TCS row qualifies when Tot_TdsTcs is above 0 and Tcs_Acc_No has content;
                    // the same test is repeated in the writing loop, so both loops must change
                    // together.
                    if (ast.Tot_TdsTcs > 0 && UtilsString.HasContent(ast.Tcs_Acc_No)) row++;
                }

                if (row > 0 && row <= 3)
                {
                    row = 0;
                    foreach (Anx_Tax_Pd_Ast ast in pInfo.TxTcs)
                    {
                        if (ast.Tot_TdsTcs > 0 && UtilsString.HasContent(ast.Tcs_Acc_No))
                        {
                            foreach (PropertyInfo prop in meta.GetProperties())
                            {
                                ParseReplValueByType(dicRepl, "Tcs." + prop.Name + "." + row, prop.GetGetMethod().Invoke(ast, null));
                            }
                            string sDedctrState30 = States.GetName(ast.Dedctr_State, false);
                            // Parts are joined with single spaces and empty parts are dropped,
                            // e.g. address "12 Main Rd", empty city, state name "X", PIN "400001"
                            // gives "12 Main Rd X 400001"; this replaces the raw Tcs.Dedctr_Addrs
                            // written just above.
                            string lAddressCombined30 = ast.Dedctr_Addrs + (UtilsString.HasContent(ast.Dedctr_City) ? " " + ast.Dedctr_City : "") + (UtilsString.HasContent(sDedctrState30) ? " " + sDedctrState30 : "") + (UtilsString.HasContent(ast.Dedctr_Pin) ? " " + ast.Dedctr_Pin : "");
                            dicRepl["Tcs.Dedctr_Addrs." + row] = lAddressCombined30;

                            ValidateRow_Ast(pDicErr, ast, "TCS", "Tcs", row);
                            row30A = row + 1;
                            dicRepl["Tcs.Srl." + row] = row30A.ToString();
                            row++;
                        }
                    }
                    // Tcs_Size is the last serial written, which equals the number of qualifying
                    // rows, 1 to 3.
                    dicRepl["Tcs_Size"] = row30A.ToString();
                }
                else if (row > 3)
                {
                    dicRepl["NaMsg_TCS"] = "- -  AS PER ANNEXURE ATTACHED  - -";
                }
                else
                {
                    dicRepl["NaMsg_TCS"] = "- - -  NOT  APPLICABLE  - - -";
                }
            }

            row = 0;
            foreach (Anx_Tax_Pd_Ast ast in pInfo.TxTds)
            {
                // TDS rows qualify on Tot_TdsTcs plus Amt_Allwd_Cr above 0, with Tds_Acc_No
                // present, and salary rows ("081_Salary") are excluded; counting stops once it
                // passes 3, since only the 0, 1–3 or more decision matters.
                if (ast.Tot_TdsTcs + ast.Amt_Allwd_Cr > 0 && UtilsString.HasContent(ast.Tds_Acc_No) && ast.P_Fix_Cd != "081_Salary") row++;
                if (row > 3) break;
            }

            // Ifos rows are counted into the same total, so for example 2 TDS rows and 2 Ifos rows
            // give 4 and the whole TDS block switches to the annexure message.
            foreach (Anx_Ifos_Mn ast in pOsInfo.IfosMn)
            {
                if (ast.Tot_TdsTcs + ast.Amt_Allwd_Cr > 0 && UtilsString.HasContent(ast.Tds_Acc_No)) row++;
                if (row > 3) break;
            }
            if (row > 0 && row <= 3)
            {
                row = 0;
                foreach (Anx_Tax_Pd_Ast ast in pInfo.TxTds)
                {
                    if (ast.Tot_TdsTcs + ast.Amt_Allwd_Cr > 0 && UtilsString.HasContent(ast.Tds_Acc_No) && ast.P_Fix_Cd != "081_Salary")
                    {
                        dicRepl["Tds.Srl." + row] = (row + 1).ToString();
                        dicRepl["Tds.Tds_Acc_No." + row] = ast.Tds_Acc_No;
                        dicRepl["Tds.Dedctr_Name." + row] = ast.Dedctr_Name;
                        string sDedctrState2 = States.GetName(ast.Dedctr_State, false);
                        string sAddressCombined2 = ast.Dedctr_Addrs + (UtilsString.HasContent(ast.Dedctr_City) ? " " + ast.Dedctr_City : "") + (UtilsString.HasContent(sDedctrState2) ? " " + sDedctrState2 : "") + (UtilsString.HasContent(ast.Dedctr_Pin) ? " " + ast.Dedctr_Pin : "");
                        dicRepl["Tds.Dedctr_Addrs." + row] = sAddressCombined2;
                        dicRepl["Tds.Pymnt_Date_Str." + row] = ast.Pymnt_Date_Str;
                        ParseReplDbl_2(dicRepl, "Tds.Amt_Pd_Rcvd." + row, ast.Amt_Pd_Rcvd, false, false);
                        ParseReplDbl_2(dicRepl, "Tds.Tot_TdsTcs." + row, ast.Tot_TdsTcs, false, false);
                        ParseReplDbl_2(dicRepl, "Tds.Amt_Allwd_Cr." + row, ast.Amt_Allwd_Cr, false, false);

                        ValidateRow_Ast(pDicErr, ast, "TDS", "TdsT", row);
                        row++;
                    }
                }

                // Ifos rows continue the numbering after the TDS rows, so both lists share one
                // block of at most three serials.
                foreach (Anx_Ifos_Mn ast in pOsInfo.IfosMn)
                {
                    if (ast.Tot_TdsTcs + ast.Amt_Allwd_Cr > 0 && UtilsString.HasContent(ast.Tds_Acc_No))
                    {
                        // Overwrites the caller's Amt_Pd_Rcvd with Os_Amt before it is exported,
                        // and the change stays on the object after this method returns.
                        ast.Amt_Pd_Rcvd = ast.Os_Amt;
                        dicRepl["Tds.Srl." + row] = (row + 1).ToString();
                        dicRepl["Tds.Tds_Acc_No." + row] = ast.Tds_Acc_No;
                        dicRepl["Tds.Dedctr_Name." + row] = ast.Dedctr_Name;
                        string sDedctrState = States.GetName(ast.Dedctr_State, false);
                        string sAddressCombined = ast.Dedctr_Addrs + (UtilsString.HasContent(ast.Dedctr_City) ? " " + ast.Dedctr_City : "") + (UtilsString.HasContent(sDedctrState) ? " " + sDedctrState : "") + (UtilsString.HasContent(ast.Dedctr_Pin) ? " " + ast.Dedctr_Pin : "");
                        dicRepl["Tds.Dedctr_Addrs." + row] = sAddressCombined;
                        dicRepl["Tds.Pymnt_Date_Str." + row] = ast.Pymnt_Date_Str;
                        ParseReplDbl_2(dicRepl, "Tds.Amt_Pd_Rcvd." + row, ast.Amt_Pd_Rcvd, false, false);
                        ParseReplDbl_2(dicRepl, "Tds.Tot_TdsTcs." + row, ast.Tot_TdsTcs, false, false);
                        ParseReplDbl_2(dicRepl, "Tds.Amt_Allwd_Cr." + row, ast.Amt_Allwd_Cr, false, false);

                        ValidateRow_Ifos(pDicErr, ast, "TDS (Ifos)", "TdsI", row);
                        row++;
                    }
                }
            }
            else if (row > 3)
            {
                dicRepl["NaMsg_TDS2"] = "- -  AS PER ANNEXURE ATTACHED  - -";
            }
            else
            {
                dicRepl["NaMsg_TDS2"] = "- - -  NOT  APPLICABLE  - - -";
            }
        }

        /// <summary>
        /// Unlike the printed version there is no three-row limit, rows qualify on Tot_TdsTcs above
        /// 0 alone, and city, state code and PIN go to separate keys. TDS rows come first, then
        /// Ifos rows continue the same numbering, and Tds_Int_Sz holds the total.
        /// </summary>
        public static void CreateReplForTds_Xml(Dictionary<string, string> dicRepl, AstPdInfo pInfo, IfosInfo pOsInfo, eModules pRetF, Dictionary<string, string> pDicErr)
        {
            int row = 0;

            foreach (Anx_Tax_Pd_Ast ast in pInfo.TxTds)
            {
                if (ast.Tot_TdsTcs > 0 && UtilsString.HasContent(ast.Tds_Acc_No) && ast.P_Fix_Cd != "081_Salary")
                {
                    dicRepl["Tds.Tds_Acc_No." + row] = ast.Tds_Acc_No;
                    dicRepl["Tds.Dedctr_Name." + row] = ast.Dedctr_Name;
                    dicRepl["Tds.Dedctr_Addrs." + row] = ast.Dedctr_Addrs;
                    dicRepl["Tds.Dedctr_City." + row] = ast.Dedctr_City;
                    dicRepl["Tds.Dedctr_StateCd." + row] = States.GetXmlCd(ast.Dedctr_State);
                    dicRepl["Tds.Dedctr_Pin." + row] = ast.Dedctr_Pin;
                    dicRepl["Tds.Pymnt_Date_Str." + row] = ast.Pymnt_Date_Str;
                    ParseReplDbl_2(dicRepl, "Tds.Amt_Pd_Rcvd." + row, ast.Amt_Pd_Rcvd, false, false);
                    ParseReplDbl_2(dicRepl, "Tds.Tot_TdsTcs." + row, ast.Tot_TdsTcs, false, false);
                    ParseReplDbl_2(dicRepl, "Tds.Amt_Allwd_Cr." + row, ast.Amt_Allwd_Cr, false, false);

                    ValidateRow_Ast(pDicErr, ast, "TDS", "TdsT", row);
                    row++;
                }
            }

            foreach (Anx_Ifos_Mn ast in pOsInfo.IfosMn)
            {
                if (ast.Tot_TdsTcs > 0 && UtilsString.HasContent(ast.Tds_Acc_No))
                {
                    // Also changes the caller's Ifos row, copying Os_Amt into Amt_Pd_Rcvd before
                    // export.
                    ast.Amt_Pd_Rcvd = ast.Os_Amt;
                    dicRepl["Tds.Tds_Acc_No." + row] = ast.Tds_Acc_No;
                    dicRepl["Tds.Dedctr_Name." + row] = ast.Dedctr_Name;
                    dicRepl["Tds.Dedctr_Addrs." + row] = ast.Dedctr_Addrs;
                    dicRepl["Tds.Dedctr_City." + row] = ast.Dedctr_City;
                    dicRepl["Tds.Dedctr_StateCd." + row] = States.GetXmlCd(ast.Dedctr_State);
                    dicRepl["Tds.Dedctr_Pin." + row] = ast.Dedctr_Pin;
                    dicRepl["Tds.Pymnt_Date_Str." + row] = ast.Pymnt_Date_Str;
                    ParseReplDbl_2(dicRepl, "Tds.Amt_Pd_Rcvd." + row, ast.Amt_Pd_Rcvd, false, false);
                    ParseReplDbl_2(dicRepl, "Tds.Tot_TdsTcs." + row, ast.Tot_TdsTcs, false, false);
                    ParseReplDbl_2(dicRepl, "Tds.Amt_Allwd_Cr." + row, ast.Amt_Allwd_Cr, false, false);

                    ValidateRow_Ifos(pDicErr, ast, "TDS (Ifos)", "TdsI", row);
                    row++;
                }
            }

            dicRepl["Tds_Int_Sz"] = row.ToString();
        }
        /// <summary>
        /// Exports every TCS row with Tot_TdsTcs above 0 and a Tcs_Acc_No with content, with no row
        /// limit, and stores the count in Tcs_Sz.
        /// </summary>
        public static void CreateReplForTcs_Xml(Dictionary<string, string> dicRepl, AstPdInfo pInfo, eModules pRetF, Dictionary<string, string> pDicErr)
        {
            int row = 0;

            foreach (Anx_Tax_Pd_Ast ast in pInfo.TxTcs)
            {
                if (ast.Tot_TdsTcs > 0 && UtilsString.HasContent(ast.Tcs_Acc_No))
                {
                    dicRepl["Tcs.Tds_Acc_No." + row] = ast.Tds_Acc_No;
                    dicRepl["Tcs.Dedctr_Name." + row] = ast.Dedctr_Name;
                    dicRepl["Tcs.Dedctr_Addrs." + row] = ast.Dedctr_Addrs;
                    dicRepl["Tcs.Dedctr_City." + row] = ast.Dedctr_City;
                    dicRepl["Tcs.Dedctr_StateCd." + row] = States.GetXmlCd(ast.Dedctr_State);
                    dicRepl["Tcs.Dedctr_Pin." + row] = ast.Dedctr_Pin;
                    dicRepl["Tcs.Pymnt_Date_Str." + row] = ast.Pymnt_Date_Str;
                    ParseReplDbl_2(dicRepl, "Tcs.Amt_Pd_Rcvd." + row, ast.Amt_Pd_Rcvd, false, false);
                    ParseReplDbl_2(dicRepl, "Tcs.Tot_TdsTcs." + row, ast.Tot_TdsTcs, false, false);
                    ParseReplDbl_2(dicRepl, "Tcs.Amt_Allwd_Cr." + row, ast.Amt_Allwd_Cr, false, false);

                    ValidateRow_Ast(pDicErr, ast, "TCS", "Tcs", row);
                    row++;
                }
            }
            dicRepl["Tcs_Sz"] = row.ToString();
        }


        /// <summary>
        /// Uses every salary-TDS row without filtering when there are 1 to 3 of them; otherwise
        /// writes only the annexure or not-applicable message. FnlOrg_TdsSal is always written and
        /// stays 0 unless rows were written.
        /// </summary>
        public static void CreateReplForTdsSalary(Dictionary<string, string> dicRepl, TdsSalInfo pInfo, Dictionary<string, string> pDicErr)
        {
            int row = 0;
            int lAstCtr = pInfo.TxTdsS.Length;
            double sTaxSum = 0;
            if (lAstCtr > 0 && lAstCtr <= 3)
            {
                foreach (Anx_Tax_Pd_Ast ast in pInfo.TxTdsS)
                {
                    // No date for row wise Data (TDS Sal)
                    string sDedctrState1 = States.GetName(ast.Dedctr_State, false);
                    string sAddressCombined1 = ast.Dedctr_Addrs + (UtilsString.HasContent(ast.Dedctr_City) ? " " + ast.Dedctr_City : "") + (UtilsString.HasContent(sDedctrState1) ? " " + sDedctrState1 : "") + (UtilsString.HasContent(ast.Dedctr_Pin) ? " " + ast.Dedctr_Pin : "");

                    dicRepl["TdsS.Srl." + row] = (row + 1).ToString();
                    dicRepl["TdsS.Tds_Acc_No." + row] = ast.Tds_Acc_No;
                    dicRepl["TdsS.Dedctr_Name." + row] = ast.Dedctr_Name;
                    dicRepl["TdsS.Dedctr_Addrs." + row] = sAddressCombined1;
                    ParseReplDbl_2(dicRepl, "TdsS.Rs_Int." + row, ast.Rs_Int, false, false);
                    ParseReplDbl_2(dicRepl, "TdsS.Tax_Rate." + row, ast.Tax_Rate, false, false);
                    ParseReplDbl_2(dicRepl, "TdsS.Rs_SurC." + row, ast.Rs_SurC, false, false);
                    ParseReplDbl_2(dicRepl, "TdsS.Amt_Pd_Rcvd." + row, ast.Amt_Pd_Rcvd, false, false);
                    ParseReplDbl_2(dicRepl, "TdsS.Amt_Allwd_Cr." + row, ast.Amt_Allwd_Cr, false, false);

                    // Passing "TdsS" makes ValidateRow_Ast skip its date check for these rows.
                    ValidateRow_Ast(pDicErr, ast, "TDS.Salary", "TdsS", row);
                    row++;
                    // Each row adds Rs_Tax plus Amt_Pd_Rcvd, e.g. 12000 + 3000 adds 15000 to the
                    // total.
                    sTaxSum += (ast.Rs_Tax + ast.Amt_Pd_Rcvd);
                }
            }
            else if (lAstCtr > 3)
            {
                dicRepl["NaMsg_TDS1"] = "- -  AS PER ANNEXURE ATTACHED  - -";
            }
            else
            {
                dicRepl["NaMsg_TDS1"] = "- - -  NOT  APPLICABLE  - - -";
            }
            ParseReplValueByType(dicRepl, "TdsS.FnlOrg_TdsSal", sTaxSum);
        }
        /// <summary>
        /// Writes every salary-TDS row with separate address parts and state code, without the
        /// three-row limit, and stores the row count in Tds_Sal_Sz.
        /// </summary>
        public static void CreateReplForTdsSalary_Xml(Dictionary<string, string> dicRepl, TdsSalInfo pInfo, Dictionary<string, string> pDicErr)
        {
            int row = 0;
            foreach (Anx_Tax_Pd_Ast ast in pInfo.TxTdsS)
            {
                dicRepl["TdsS.Tds_Acc_No." + row] = ast.Tds_Acc_No;
                dicRepl["TdsS.Dedctr_Name." + row] = ast.Dedctr_Name;
                dicRepl["TdsS.Dedctr_Addrs." + row] = ast.Dedctr_Addrs;
                dicRepl["TdsS.Dedctr_City." + row] = ast.Dedctr_City;
                dicRepl["TdsS.Dedctr_StateCd." + row] = States.GetXmlCd(ast.Dedctr_State);
                dicRepl["TdsS.Dedctr_Pin." + row] = ast.Dedctr_Pin;
                ParseReplDbl_2(dicRepl, "TdsS.Rs_Int." + row, ast.Rs_Int, false, false);
                ParseReplDbl_2(dicRepl, "TdsS.Tax_Rate." + row, ast.Tax_Rate, false, false);
                ParseReplDbl_2(dicRepl, "TdsS.Rs_SurC." + row, ast.Rs_SurC, false, false);
                ParseReplDbl_2(dicRepl, "TdsS.Amt_Pd_Rcvd." + row, ast.Amt_Pd_Rcvd, false, false);
                ParseReplDbl_2(dicRepl, "TdsS.Amt_Allwd_Cr." + row, ast.Amt_Allwd_Cr, false, false);

                ValidateRow_Ast(pDicErr, ast, "TDS.Salary", "TdsS", row);
                row++;
            }
            dicRepl["Tds_Sal_Sz"] = row.ToString();
        }

        /// <summary>
        /// Advance-tax rows always go under "TxPd" keys. Self-assessment rows go under "TxSa" with
        /// numbering restarted at 0 for Re4; for other modules they go under "TxPd" too and
        /// continue after the advance rows. Example: 2 advance and 3 self-assessment rows give TxPd
        /// 0 to 4 and Tax_ItSa_Sz "5", or for Re4 TxPd 0–1, TxSa 0–2 and "3".
        /// </summary>
        public static void CreateReplForItAdvSa(Dictionary<string, string> dicRepl, AstPdInfo pInfo, Dictionary<string, string> pDicErr, eModules pModu)
        {
            string Tax_Txt = (pModu == eModules.Re4) ? "TxSa" : "TxPd";

            int row = 0;

            foreach (Anx_Tax_Pd_Ast ast in pInfo.TxAdv)
            {
                int ctr = row + 1;
                dicRepl["TxPd.Srl." + row] = ctr.ToString();
                dicRepl["TxPd.BnkNmBr." + row] = ast.Pymnt_Rcvd_Bnk + " " + ast.Pymnt_Rcvd_BnkBr;
                dicRepl["TxPd.BnkName." + row] = ast.Pymnt_Rcvd_Bnk;
                dicRepl["TxPd.BnkBrnch." + row] = ast.Pymnt_Rcvd_BnkBr;
                dicRepl["TxPd.BnkBsr." + row] = ast.Bnk_BSR_Cd;
                dicRepl["TxPd.Chln_Dt_Str." + row] = ast.Chln_Dt_Str;
                dicRepl["TxPd.Chln_SrlNo." + row] = ast.Chln_SrlNo;
                ParseReplValueByType(dicRepl, "TxPd.Tot_Amt." + row, ast.Tot_Amt);

                ValidateRow_AdvSa(pDicErr, ast, "Adv.Tax Paid", "ItAdv", row);
                row++;
            }

            row = (pModu == eModules.Re4) ? 0 : row;
            foreach (Anx_Tax_Pd_Ast ast in pInfo.TxSa)
            {
                int ctr = row + 1;
                dicRepl[Tax_Txt + ".Srl." + row] = ctr.ToString();
                dicRepl[Tax_Txt + ".BnkNmBr." + row] = ast.Pymnt_Rcvd_Bnk + " " + ast.Pymnt_Rcvd_BnkBr;
                dicRepl[Tax_Txt + ".BnkName." + row] = ast.Pymnt_Rcvd_Bnk;
                dicRepl[Tax_Txt + ".BnkBrnch." + row] = ast.Pymnt_Rcvd_BnkBr;
                dicRepl[Tax_Txt + ".BnkBsr." + row] = ast.Bnk_BSR_Cd;
                dicRepl[Tax_Txt + ".Chln_Dt_Str." + row] = ast.Chln_Dt_Str;
                dicRepl[Tax_Txt + ".Chln_SrlNo." + row] = ast.Chln_SrlNo;
                ParseReplValueByType(dicRepl, Tax_Txt + ".Tot_Amt." + row, ast.Tot_Amt);

                ValidateRow_AdvSa(pDicErr, ast, "Sa.Tax Paid", "ItSa", row);
                row++;
            }
            dicRepl["Tax_ItSa_Sz"] = row.ToString();
        }

        /// <summary>
        /// Only rows whose P_Fix_Cd is "009Chln_DivDstrbtn" are exported and summed; others are
        /// skipped without using up an index. Ddt_TaxPd_Sz gets the count and Tot_DP_TxPd the sum
        /// of Tot_Amt.
        /// </summary>
        public static void CreateReplForCoDdtPd(Dictionary<string, string> dicRepl, Anx_Tax_Pd_Ast[] pDdt, Dictionary<string, string> pDicErr)
        {
            int iCtr = 0;

            double lDdtDp = 0;

            foreach (Anx_Tax_Pd_Ast tax in pDdt)
            {
                if (tax.P_Fix_Cd == "009Chln_DivDstrbtn")
                {
                    dicRepl["DdtPd.BnkName." + iCtr] = tax.Pymnt_Rcvd_Bnk;
                    dicRepl["DdtPd.BnkBrnch." + iCtr] = tax.Pymnt_Rcvd_BnkBr;
                    dicRepl["DdtPd.BnkNmBr." + iCtr] = tax.Pymnt_Rcvd_Bnk + ", " + tax.Pymnt_Rcvd_BnkBr;
                    dicRepl["DdtPd.BnkBsr." + iCtr] = tax.Bnk_BSR_Cd;
                    dicRepl["DdtPd.Chln_Dt_Str." + iCtr] = tax.Chln_Dt_Str;
                    dicRepl["DdtPd.Chln_SrlNo." + iCtr] = tax.Chln_SrlNo;

                    ParseReplValueByType(dicRepl, "DdtPd.Tot_Amt." + iCtr, tax.Tot_Amt);
                    lDdtDp += (tax.Tot_Amt);

                    ValidateRow_AdvSa(pDicErr, tax, "DDT Paid (Challan)", "DDTpd", iCtr);
                    iCtr++;
                }
            }
            dicRepl["Ddt_TaxPd_Sz"] = iCtr.ToString();
            ParseReplValueByType(dicRepl, "Tot_DP_TxPd", lDdtDp);
        }
        public static void CreateReplForCoDdt(Dictionary<string, string> dicRepl, Anx_Tax_Pd_Ast[] pDdt, Dictionary<string, string> pDicErr)
        {
            int row = 0;

            double lDdtDp = 0;
            double lDdtInt = 0;

            double lRowSum;
            foreach (Anx_Tax_Pd_Ast tax in pDdt)
            {
                dicRepl["CoDp.Chq_Dt_Str." + row] = tax.Chq_Dt_Str;
                dicRepl["CoDp.I_F." + row] = tax.Dedctr_State == 1 ? "INTERIM" : "FINAL";
                ParseReplValueByType(dicRepl, "CoDp.I." + row, tax.Dedctr_State == 1 ? tax.Rs_Pnlty : 0);
                ParseReplValueByType(dicRepl, "CoDp.F." + row, tax.Dedctr_State != 1 ? tax.Rs_Pnlty : 0);
                ParseReplValueByType(dicRepl, "CoDp.Rate." + row, tax.Rs_Pnlty);
                ParseReplValueByType(dicRepl, "CoDp.DivPd." + row, tax.Rs_Tax);
                ParseReplValueByType(dicRepl, "CoDp.AddtlTax." + row, tax.Amt_Allwd_Cr);
                ParseReplValueByType(dicRepl, "CoDp.Surchg." + row, tax.Rs_SurC);
                ParseReplValueByType(dicRepl, "CoDp.ECess." + row, tax.Rs_EduCss);
                // Row tax is additional tax plus surcharge plus cess, e.g. 1000 + 100 + 20 = 1120;
                // with Rs_Int 50 the TaxInt figure is 1170. Only these parts feed the totals, not
                // Rs_Tax.
                lRowSum = tax.Amt_Allwd_Cr + tax.Rs_SurC + tax.Rs_EduCss;
                ParseReplValueByType(dicRepl, "CoDp.TxSurEc." + row, lRowSum);
                ParseReplValueByType(dicRepl, "CoDp.Int115." + row, tax.Rs_Int);
                ParseReplValueByType(dicRepl, "CoDp.TaxInt." + row, lRowSum + tax.Rs_Int);

                lDdtDp += lRowSum;
                lDdtInt += tax.Rs_Int;

                row++;
            }
            dicRepl["CoDP_Sz"] = row.ToString();

            ParseReplValueByType(dicRepl, "Tot_CoDpTax", lDdtDp);
            ParseReplValueByType(dicRepl, "Tot_CoDp115", lDdtInt);
            ParseReplValueByType(dicRepl, "Tot_CoDpTax115", lDdtDp + lDdtInt);
        }
        /// <summary>
        /// Advance and self-assessment rows share one "FbtPd" block numbered continuously, advance
        /// rows first, and Fbt_ItSa_Sz holds the combined count; validation keys FbtAdv and FbtSa
        /// keep the two kinds' messages apart.
        /// </summary>
        public static void CreateReplForFbtAdvSa(Dictionary<string, string> dicRepl, FbtInfo pInfo, Dictionary<string, string> pDicErr)
        {
            int row = 0;

            foreach (Anx_Tax_Pd_Ast ast in pInfo.FbtChln_AdvCur)
            {
                int ctr = row + 1;
                dicRepl["FbtPd.Srl." + row] = ctr.ToString();
                dicRepl["FbtPd.BnkNmBr." + row] = ast.Pymnt_Rcvd_Bnk + " " + ast.Pymnt_Rcvd_BnkBr;
                dicRepl["FbtPd.BnkName." + row] = ast.Pymnt_Rcvd_Bnk;
                dicRepl["FbtPd.BnkBrnch." + row] = ast.Pymnt_Rcvd_BnkBr;
                dicRepl["FbtPd.BnkBsr." + row] = ast.Bnk_BSR_Cd;
                dicRepl["FbtPd.Chln_Dt_Str." + row] = ast.Chln_Dt_Str;
                dicRepl["FbtPd.Chln_SrlNo." + row] = ast.Chln_SrlNo;
                ParseReplValueByType(dicRepl, "FbtPd.Tot_Amt." + row, ast.Tot_Amt);
                ValidateRow_AdvSa(pDicErr, ast, "Fbt.Adv.Tax Paid", "FbtAdv", row);
                row++;
            }

            foreach (Anx_Tax_Pd_Ast ast in pInfo.FbtChln_Sa)
            {
                int ctr = row + 1;
                dicRepl["FbtPd.Srl." + row] = ctr.ToString();
                dicRepl["FbtPd.BnkNmBr." + row] = ast.Pymnt_Rcvd_Bnk + " " + ast.Pymnt_Rcvd_BnkBr;
                dicRepl["FbtPd.BnkName." + row] = ast.Pymnt_Rcvd_Bnk;
                dicRepl["FbtPd.BnkBrnch." + row] = ast.Pymnt_Rcvd_BnkBr;
                dicRepl["FbtPd.BnkBsr." + row] = ast.Bnk_BSR_Cd;
                dicRepl["FbtPd.Chln_Dt_Str." + row] = ast.Chln_Dt_Str;
                dicRepl["FbtPd.Chln_SrlNo." + row] = ast.Chln_SrlNo;
                ParseReplValueByType(dicRepl, "FbtPd.Tot_Amt." + row, ast.Tot_Amt);
                ValidateRow_AdvSa(pDicErr, ast, "Fbt.Sa.Tax Paid", "FbtSa", row);
                row++;
            }
            dicRepl["Fbt_ItSa_Sz"] = row.ToString();
        }

        /// <summary>
        /// Key is the declaring type's name and the property name, with no row index, so it suits
        /// single objects, not arrays.
        /// </summary>
        static void ParseObjectProperty(DataAttribute pDataAttr, PropertyInfo pProp, object pData, Dictionary<string, string> dicRepl)
        {
            object lValue = GetParsedObjectFromProperty(pDataAttr, pProp, pData);
            ParseReplValueByType(dicRepl, pProp.DeclaringType.Name + "." + pProp.Name, lValue);
        }

        /// <summary>
        /// A null property value is replaced by the attribute's NullValue, or by an empty string
        /// when that is null too, so ParseReplValueByType never receives null along this path.
        /// </summary>
        static object GetParsedObjectFromProperty(DataAttribute pDataAttr, PropertyInfo pProp, object pData)
        {
            object lValue = pProp.GetGetMethod().Invoke(pData, null);
            if (lValue == null)
            {
                lValue = (pDataAttr.NullValue != null) ? pDataAttr.NullValue : string.Empty;
            }
            return lValue;
        }

        /// <summary>
        /// Same as the four-argument overload with pNilPrynt false.
        /// </summary>
        public static void ParseReplValueByType(Dictionary<string, string> dicRepl, string pKey, object pValue)
        {
            ParseReplValueByType(dicRepl, pKey, pValue, false);
        }
        /// <summary>
        /// With pNoZero true a zero value writes nothing, so any earlier values under these keys
        /// stay. pNilPrynt picks the eZeroStyle.Nil format for the base key and ".1", and in that
        /// case no ".0" key is written.
        /// </summary>
        public static void ParseReplDbl_2(Dictionary<string, string> dicRepl, string lKey, double pValue, bool pNoZero, bool pNilPrynt)
        {
            if (!pNoZero || (pNoZero && pValue != 0))
            {
                if (pNilPrynt)
                {
                    dicRepl[lKey] = FormatHelper.Num2Pic(pValue, 2, eZeroStyle.Nil) ;
                    dicRepl[lKey + ".1"] = FormatHelper.Num2Pic(pValue, 1, eZeroStyle.Nil);
                }
                else
                {
                    dicRepl[lKey] = FormatHelper.Num2Pic(pValue, 2);
                    dicRepl[lKey + ".1"] = FormatHelper.Num2Pic(pValue, 1);
                    dicRepl[lKey + ".0"] = FormatHelper.Num2Pic(pValue, 0);
                }
            }
        }
        /// <summary>
        /// Picks a format from the value's runtime type and always writes the base key last.
        /// DateTime equal to UtilsDate.DateBad becomes empty, any other date becomes day/month with
        /// two digits and a four-digit year. Only boxed int and double get numeric formatting;
        /// long, decimal or float fall to ToString. A null value must not reach here, since
        /// ToString would be called on it.
        /// </summary>
        public static void ParseReplValueByType(Dictionary<string, string> dicRepl, string lKey, object lValue, bool pNilPrynt)
        {
            string lRawKeyValue = string.Empty;
            if (lValue is DateTime)
            {
                DateTime dt = (DateTime)lValue;
                lRawKeyValue = (lValue.Equals(UtilsDate.DateBad)) ? string.Empty : dt.ToString("dd/MM/yyyy");
            }
            else if (lValue is int)
            {
                lRawKeyValue = FormatHelper.Num2Pic(lValue, 0, eZeroStyle.Zero);
            }
            else if (lValue is double)
            {
                if (pNilPrynt)
                {
                    // For doubles, six extra keys are written as well: ".0", ".1", ".2" through
                    // Num2Pic with that many decimals, and ".10", ".11", ".12" through
                    // inIndianKrncy with 0, 1 or 2 as the first argument. The base key holds the
                    // same text as ".2".
                    lRawKeyValue = FormatHelper.Num2Pic(lValue, 2, eZeroStyle.Nil);
                    dicRepl[lKey + ".0"] = FormatHelper.Num2Pic(lValue, 0, eZeroStyle.Nil);
                    dicRepl[lKey + ".1"] = FormatHelper.Num2Pic(lValue, 1, eZeroStyle.Nil);
                    dicRepl[lKey + ".2"] = FormatHelper.Num2Pic(lValue, 2, eZeroStyle.Nil);
                    dicRepl[lKey + ".10"] = FormatHelper.inIndianKrncy((double)lValue, 0, 2);
                    dicRepl[lKey + ".11"] = FormatHelper.inIndianKrncy((double)lValue, 1, 2);
                    dicRepl[lKey + ".12"] = FormatHelper.inIndianKrncy((double)lValue, 2, 2);

                }
                else
                {
                    lRawKeyValue = FormatHelper.Num2Pic(lValue, 2);
                    dicRepl[lKey + ".0"] = FormatHelper.Num2Pic(lValue, 0);
                    dicRepl[lKey + ".1"] = FormatHelper.Num2Pic(lValue, 1);
                    dicRepl[lKey + ".2"] = FormatHelper.Num2Pic(lValue, 2);
                    dicRepl[lKey + ".10"] = FormatHelper.inIndianKrncy((double)lValue, 0, 2);
                    dicRepl[lKey + ".11"] = FormatHelper.inIndianKrncy((double)lValue, 1, 2);
                    dicRepl[lKey + ".12"] = FormatHelper.inIndianKrncy((double)lValue, 2, 2);
                }
            }
            else if (lValue is Text)
            {
                // Text values export their TextValue property instead of ToString.
                lRawKeyValue = ((Text)lValue).TextValue;
            }
            else
            {
                lRawKeyValue = lValue.ToString();
            }

            dicRepl[lKey] = lRawKeyValue;
        }

        /// <summary>
        /// Each final value goes under "Fv." plus its Kiy; rows sharing a Kiy overwrite each other,
        /// so the last one wins.
        /// </summary>
        public static void CreateReplFromFnlVals(Dictionary<string, string> dicReplacements, Anx_Fnl_Vals[] pFnlVals)
        {
            foreach (Anx_Fnl_Vals fv in pFnlVals)
            {
                ParseReplValueByType(dicReplacements, "Fv." + fv.Kiy, fv.Amt);
            }
        }

        /// <summary>
        /// Same as the three-argument overload with no suffix.
        /// </summary>
        public static void CreateReplFromArray(Dictionary<string, string> dicReplacements, Array pItems)
        {
            CreateReplFromArray(dicReplacements, pItems, string.Empty);
        }

        /// <summary>
        /// Keys are element type name, property name, optional suffix and array index, e.g. suffix
        /// "A", property Amt, item 2 gives "&lt;Type&gt;.Amt.A.2"; with no suffix,
        /// "&lt;Type&gt;.Amt.2". Only DataAttribute properties are written, and an empty array
        /// writes nothing.
        /// </summary>
        public static void CreateReplFromArray(Dictionary<string, string> dicReplacements, Array pItems, string pSuffix)
        {
            pSuffix = (FormatHelper.hasContent(pSuffix)) ? pSuffix + "." : string.Empty;
            // The element type comes from the array's declared type, not from each item, so
            // properties that exist only on derived items are not visited.
            Type arrayObjType = pItems.GetType().GetElementType();

            foreach (PropertyInfo prop in arrayObjType.GetProperties())
            {
                DataAttribute dataAttr = (DataAttribute)Attribute.GetCustomAttribute(prop, typeof(DataAttribute));
                if (dataAttr != null)
                {
                    for (int iItemIdx = 0; iItemIdx < pItems.Length; iItemIdx++)
                    {
                        object lItem = pItems.GetValue(iItemIdx);
                        object lValue = GetParsedObjectFromProperty(dataAttr, prop, lItem);

                        string lKey = arrayObjType.Name + "." + prop.Name + "." + pSuffix + iItemIdx;

                        ParseReplValueByType(dicReplacements, lKey, lValue);
                    }
                }
            }
        }

        /// <summary>
        /// Works like the general array overload, but the index comes from each item's Ctr instead
        /// of its position, and pNilPrynt is passed on for number formatting.
        /// </summary>
        public static void CreateReplFromArray(Dictionary<string, string> dicReplacements, SrvcTax_Ret_Othr[] pItems, string pSuffix, bool bNilPrynt)
        {
            pSuffix = (FormatHelper.hasContent(pSuffix)) ? pSuffix + "." : string.Empty;
            Type arrayObjType = pItems.GetType().GetElementType();

            foreach (PropertyInfo prop in arrayObjType.GetProperties())
            {
                DataAttribute dataAttr = (DataAttribute)Attribute.GetCustomAttribute(prop, typeof(DataAttribute));
                if (dataAttr != null)
                {
                    for (int iItemIdx = 0; iItemIdx < pItems.Length; iItemIdx++)
                    {
                        SrvcTax_Ret_Othr lItem = pItems[iItemIdx];
                        object lValue = GetParsedObjectFromProperty(dataAttr, prop, lItem);

                        // (Ctr − 1) % 6 wraps the counter into six slots: Ctr 1 and 7 both give 0
                        // and Ctr 6 gives 5, so items six apart overwrite each other. Ctr 0 gives
                        // −1 under C#'s remainder rule, producing a "-1" key.
                        string lKey = arrayObjType.Name + "." + prop.Name + "." + pSuffix + (lItem.Ctr - 1) % 6;
                        ParseReplValueByType(dicReplacements, lKey, lValue, bNilPrynt);
                    }
                }
            }
        }

    }
}
