/*
 * Groups tax-payment rows (Anx_Tax_Pd_Ast) into per-purpose arrays and stamps each row with a
 * customer id, module number, code and running counter. AstPdInfo sorts a mixed set of rows by the
 * first three characters of P_Fix_Cd, then renumbers each group from 1 in SetCustId_Ctr. ChllnInfo
 * does the same for challan rows, which it picks by exact code and mode. DstrbtProfInfo and
 * TdsSalInfo only stamp rows already placed in their arrays. ChllnColl is a list with customer and
 * code filters and a three-key sort. Splitting must come before stamping, because the stamping
 * methods work only on the arrays the split filled.
 */
namespace cyraVel.Library0708
{
    using System;
    using System.Windows.Forms;
    using System.Collections;
    using System.Collections.Generic;

    using cyraVel.Common0708;
    using abstraction.tattva;
    using abstraction.tattva.sql;
    using abstraction.tattva.sql.mysql5;
    using abstraction.tattva.winforms;

    [Serializable]
    public class AstPdInfo
    {
        /// <summary>
        /// The arrays start empty rather than null, so SetCustId_Ctr can run before any split
        /// without failing. The two single-row fields start as new objects.
        /// </summary>
        public Anx_Tax_Pd_Ast[] TxTds          = new Anx_Tax_Pd_Ast[0];
        public Anx_Tax_Pd_Ast[] TxAdv          = new Anx_Tax_Pd_Ast[0];
        public Anx_Tax_Pd_Ast[] TxSa           = new Anx_Tax_Pd_Ast[0];
        public Anx_Tax_Pd_Ast[] TxTcs          = new Anx_Tax_Pd_Ast[0];
        public Anx_Tax_Pd_Ast TxSec234_AB      = new Anx_Tax_Pd_Ast();
        public Anx_Tax_Pd_Ast PreprdBy         = new Anx_Tax_Pd_Ast();
        public Mst_Partic[] MasterParticNotes  = new Mst_Partic[0];

        /// <summary>
        /// Rebuilds the four group arrays from pModul, which must not be null. A null code, or one
        /// shorter than three characters, gives an empty prefix and falls to the default TDS group,
        /// as does any unlisted prefix. Rows starting with Fbt or CoD are dropped. For 084 and 085
        /// only the last matching row is kept, and if none appears, the earlier TxSec234_AB and
        /// PreprdBy objects stay in place.
        /// </summary>
        public void SplitAstModules(Anx_Tax_Pd_Ast[] pModul)
        {
            List<Anx_Tax_Pd_Ast> lTmpTds = new List<Anx_Tax_Pd_Ast>();
            List<Anx_Tax_Pd_Ast> lTmpAdv = new List<Anx_Tax_Pd_Ast>();
            List<Anx_Tax_Pd_Ast> lTmpSa = new List<Anx_Tax_Pd_Ast>();
            List<Anx_Tax_Pd_Ast> lTmpTcs = new List<Anx_Tax_Pd_Ast>();

            foreach (Anx_Tax_Pd_Ast lTmpAst in pModul)
            {
                string lPfx = (lTmpAst.P_Fix_Cd != null && lTmpAst.P_Fix_Cd.Length >= 3)
                    ? lTmpAst.P_Fix_Cd.Substring(0, 3) : string.Empty;
                switch (lPfx)
                {
                    case "Fbt":
                        break;
                    case "CoD":
                        break;
                    case "081":
                        lTmpTds.Add(lTmpAst);
                        break;
                    case "082":
                        lTmpAdv.Add(lTmpAst);
                        break;
                    case "083":
                        lTmpSa.Add(lTmpAst);
                        break;
                    case "084":
                        TxSec234_AB = lTmpAst;
                        break;
                    case "086"://Tcs
                        lTmpTcs.Add(lTmpAst);
                        break;
                    case "085":
                        PreprdBy = lTmpAst;
                        break;
                    default:
                        lTmpTds.Add(lTmpAst);
                        break;
                }
            }
            // Each array is replaced as a whole, so rows from an earlier call do not carry over.
            TxTds = lTmpTds.ToArray();
            TxAdv = lTmpAdv.ToArray();
            TxSa = lTmpSa.ToArray();
            TxTcs = lTmpTcs.ToArray();
        }

        /// <summary>
        /// Gives every grouped row the customer id and Module 1, and numbers each array separately
        /// from 1. For example, with three TDS rows and two advance rows, the TDS rows get Ctr 1,
        /// 2, 3 and the advance rows get 1, 2.
        /// </summary>
        public void SetCustId_Ctr(long pCustId)
        {
            int lCtr = 1;
            foreach (Anx_Tax_Pd_Ast lAns in TxTds)
            {
                // TDS rows keep their own code and get 081_Others only when UtilsString.HasContent
                // finds none. Every other group has its code overwritten with a fixed value.
                if (!UtilsString.HasContent(lAns.P_Fix_Cd))
                    lAns.P_Fix_Cd = "081_Others";
                lAns.Cust_Id = pCustId;
                lAns.Module = 1;
                lAns.Ctr = lCtr++;
            }
            lCtr = 1;
			foreach (Anx_Tax_Pd_Ast lAns in TxAdv)
            {
                lAns.Cust_Id = pCustId;
                lAns.Module = 1;
                lAns.P_Fix_Cd = "082_AdvTax";
                lAns.Ctr = lCtr++;
			}
            lCtr = 1;
			foreach (Anx_Tax_Pd_Ast lAns in TxSa)
            {
                lAns.Cust_Id = pCustId;
                lAns.Module = 1;
                lAns.P_Fix_Cd = "083_SaTax";
                lAns.Ctr = lCtr++;
            }
            // The single-row fields are public and could have been set to null, so each is checked
            // before stamping. Each one gets Ctr 1.
            if (TxSec234_AB != null)
            {
                TxSec234_AB.Cust_Id = pCustId;
                TxSec234_AB.Module = 1;
                TxSec234_AB.P_Fix_Cd = "084_234AB";
                TxSec234_AB.Ctr = 1;
            }
            if (PreprdBy != null)
            {
                PreprdBy.Cust_Id = pCustId;
                PreprdBy.Module = 1;
                PreprdBy.P_Fix_Cd = "085_PriprdBy";
                PreprdBy.Ctr = 1;
            }
            lCtr = 1;
            foreach (Anx_Tax_Pd_Ast lAns in TxTcs)
            {
                lAns.Cust_Id = pCustId;
                lAns.Module = 1;
                lAns.P_Fix_Cd = "086_Tcs";
                lAns.Ctr = lCtr++;
            }
        }
    }

    [Serializable]
    public class ChllnInfo
    {
        private static log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(AstPdInfo));

        public Anx_Tax_Pd_Ast[] TxChln      = new Anx_Tax_Pd_Ast[0];
        public Mst_Partic[] MasterParticNotes = new Mst_Partic[0];

        /// <summary>
        /// Chlln_Module starts at 2 unless the constructor sets it. SplitModules and SetCustId_Ctr
        /// take their mode as an argument and do not read this field.
        /// </summary>
        private int mModule = (int)2;

        public ChllnInfo()
        {
        }

        public ChllnInfo(int pModule)
        {
            this.mModule = pModule;
        }

        public int Chlln_Module
        {
            get { return this.mModule; }
            set { this.mModule = value; }
        }

        /// <summary>
        /// Keeps only rows whose P_Fix_Cd exactly equals one of the codes listed for the requested
        /// mode. Mode 2 keeps the seven 009Chln_ codes, mode 3 keeps the three FbtChln_ codes, and
        /// any other mode leaves TxChln empty.
        /// </summary>
        public void SplitModules(int pChllnMode, Anx_Tax_Pd_Ast[] pRows)
        {
            List<Anx_Tax_Pd_Ast> lTmpLst = new List<Anx_Tax_Pd_Ast>();
            foreach (Anx_Tax_Pd_Ast lAst in pRows)
            {
                switch (lAst.P_Fix_Cd)
                {
                    case "009Chln_AdvNxt":
                    case "009Chln_TdsCur":
                    case "009Chln_TdsNxt":
                    case "009Chln_SttCur":
                    case "009Chln_DivDstrbtn":
                    case "009Chln_WltxTxCur":
                    case "009Chln_WltxTxNxt":

                        if (pChllnMode == 2)
                            lTmpLst.Add(lAst);
                        break;

                    case "FbtChln_FbtCur":
                    case "FbtChln_FbtNxt":
                    case "FbtChln_FbtSa":
                        if (pChllnMode == 3)
                            lTmpLst.Add(lAst);
                        break;
                    default:
                        break;
                }
            }
            TxChln = lTmpLst.ToArray();
        }

		/// <summary>
		/// Numbers the challan rows 1 to n in array order and stamps Module with the mode passed
		/// in. P_Fix_Cd is left as the split found it.
		/// </summary>
		public void SetCustId_Ctr(long pCustId, int pChllnMode)
		{
			int lCtr = 1;
			foreach (Anx_Tax_Pd_Ast lAns in TxChln)
			{
				lAns.Cust_Id = pCustId;
				lAns.Module = pChllnMode;
				lAns.Ctr = lCtr++;
			}
		}
    }

    [Serializable]
    public class DstrbtProfInfo
    {
        public Anx_Tax_Pd_Ast[] TxDP = new Anx_Tax_Pd_Ast[0];

        /// <summary>
        /// Stamps Module 5 and the CoDstrbtdProf code on every row. Because that code starts with
        /// CoD, AstPdInfo.SplitAstModules drops such rows, so they never land in an AstPdInfo
        /// group.
        /// </summary>
        public void SetCustId_Ctr(long pCustId)
        {
            int lCtr = 1;
            foreach (Anx_Tax_Pd_Ast lAns in TxDP)
            {
                lAns.Cust_Id = pCustId;
                lAns.Module = 5;
                lAns.P_Fix_Cd = "CoDstrbtdProf";
                lAns.Ctr = lCtr++;
            }
        }
    }

    [Serializable]
    public class ChllnRegInfo
    {
        public Anx_Tax_Pd_Ast[] TxChlns = new Anx_Tax_Pd_Ast[0];
    }

    public class ChllnColl : List<Anx_Tax_Pd_Ast>
    {
        public ChllnColl() : base() { }
        public ChllnColl(IEnumerable<Anx_Tax_Pd_Ast> pChllns) 
            : base(pChllns) {}

        /// <summary>
        /// Returns a new list of the rows with the given customer id. The rows are shared, not
        /// copied, and the result is empty when none match.
        /// </summary>
        public ChllnColl FilterByCustId(long pCustId)
        {
            ChllnColl lTmpChlln = new ChllnColl();
            foreach (Anx_Tax_Pd_Ast lChlln in this)
                if (lChlln.Cust_Id == pCustId)
                    lTmpChlln.Add(lChlln);
            return lTmpChlln;
        }

        /// <summary>
        /// Keeps rows that match both the customer and the exact code. Rows with code
        /// 009Chln_AdvNxt are filtered further by instalment: 0 keeps them all, and 5 keeps undated
        /// rows. Otherwise a row is kept when its Chln_Dt lies between AdvTaxDates.sDate[pInstlmnt
        /// - 1] and sDate[pInstlmnt], both ends included, so instalment 2 uses sDate[1] to
        /// sDate[2]. A date on a boundary passes for both neighbouring instalments.
        /// </summary>
        public ChllnColl FilterByCustIdPfxcd(long pCustId, string pFxCd, int pInstlmnt)
        {
            ChllnColl lTmpChlln = new ChllnColl();
            foreach (Anx_Tax_Pd_Ast lChlln in this)
                if (lChlln.Cust_Id == pCustId && lChlln.P_Fix_Cd == pFxCd)
                {
                    bool lAdd = ((lChlln.P_Fix_Cd == "009Chln_AdvNxt") ? false : true);
                    if (lChlln.P_Fix_Cd == "009Chln_AdvNxt")
                    {
                        if (pInstlmnt == 0)
                            lAdd = true;
                        else if (((pInstlmnt == 5) && !UtilsDate.HasDate(lChlln.Chln_Dt)) ||
                            ((lChlln.Chln_Dt >= AdvTaxDates.sDate[pInstlmnt - 1]) &&
                            (lChlln.Chln_Dt <= AdvTaxDates.sDate[pInstlmnt])))
                            lAdd = true;

                    }
                    if(lAdd)
                        lTmpChlln.Add(lChlln);
                }
            return lTmpChlln;
        }

		/// <summary>
		/// Sorts this list in place by Cust_Id, then P_Fix_Cd, then Chln_Dt. It does so by passing
		/// the private comparison method of the same name to Sort as its delegate.
		/// </summary>
		public void SortByCustIdPfxcdDt()
		{
            this.Sort(SortByCustIdPfxcdDt);
		}

        /// <summary>
        /// A tie on customer falls through to the code and then the date. The result is reduced to
        /// -1, 0 or 1, so a string comparison returning 7 becomes 1. List.Sort is not stable, so
        /// rows equal on all three keys may swap places.
        /// </summary>
        private int SortByCustIdPfxcdDt(Anx_Tax_Pd_Ast pFirst, Anx_Tax_Pd_Ast pSecond)
        {
            int lIntSort = pFirst.Cust_Id.CompareTo(pSecond.Cust_Id);
            if (lIntSort == 0)
            {
                lIntSort = pFirst.P_Fix_Cd.CompareTo(pSecond.P_Fix_Cd);
                if (lIntSort == 0)
                    lIntSort = pFirst.Chln_Dt.CompareTo(pSecond.Chln_Dt);
            }
            if (lIntSort != 0)
            {
                if (lIntSort >= 0)
                    return 1;
                else
                    return -1;
            }
            else return 0;
        }
    }

    [Serializable]
    public class TdsSalInfo
    {
        public Anx_Tax_Pd_Ast[] TxTdsS = new Anx_Tax_Pd_Ast[0];

        /// <summary>
        /// Stamps every salary row the same way as the other info classes, with Module 6, code
        /// 010_TdsSalary and counters numbered from 1.
        /// </summary>
        public void SetCustId_Ctr(long pCustId)
        {
            int lCtr = 1;
            foreach (Anx_Tax_Pd_Ast lAns in TxTdsS)
            {
                lAns.Cust_Id = pCustId;
                lAns.Module = 6;
                lAns.P_Fix_Cd = "010_TdsSalary";
                lAns.Ctr = lCtr++;
            }
        }
    }
}
