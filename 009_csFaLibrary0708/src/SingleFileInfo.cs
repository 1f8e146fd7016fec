/*
 * Gathers one client's records of many kinds into a single serializable object with public fields.
 * Every field starts null except FnlVals, which starts as an empty array. Several kinds come as
 * current and previous, or current and next, pairs of one type. The FaMiscInfo and TranInfo pairs
 * are the types that FaHelper's constructors take.
 */
using System;

using cyraVel.Library0708;

namespace cs_Fa.Library0708
{
    /// <summary>
    /// Each field type must also be serializable for the object to serialize.
    /// </summary>
    [Serializable]
    public class SingleFileInfo
    {
        public Mst_Cly_Off Client = null;

        public GiClyInfo ClyGiInfo = null;

        public SalaryInfo Salary = null;

        public HpInfo HpS = null;

        public HpInfo HpO = null;

        public BpInfo Bp = null;

        public SpecInfo SpecI_Cur = null;

        public SpecInfo SpecI_Prv = null;

        public PtnrBInfo PntrBenf  = null;

        public SpfInfo Spf = null;

        public UrfInfo Urf = null;

        public PiInfo PrsmIncm = null;

        public CgInfo CgCur = null;

        public CgInfo CgPrv = null;

        public CgDiInfo CgDi = null;

        public IfosInfo Ifos = null;

        public D6aInfo Duc6a = null;

        public XmptIncmInfo Xi = null;

        public Xmpt11Info Xi11 = null;

        public AgrAopInfo AgriAop = null;

        public MinorInfo Minor = null;

        public AstPdInfo Ast_Tax = null;

        public TdsSalInfo Tds_Salary = null;

        public ChllnInfo Chlln = null;

        public DocsInfo DocsList = null;

        public AdvTxCalInfo AdvCal = null;

        public UalInfo UnAbsLoss = null;

        public ItFaInfo ItFaCurr = null;

        public ItFaInfo ItFaNext = null;

        public InOutInfo InwOutw = null;

        public FbtInfo FbtCur = null;
        public FbtInfo FbtPrv = null;
        public ChllnInfo FbtChlln = null;

        public STaxMstInfo STaxMst = null;
        public STaxChllnInfo STaxChln = null;
        public SrvcTaxRetInfo STaxRet = null;
        /// <summary>
        /// The _Cur and _Nxt fields hold the same kinds of data in two copies, one for each year.
        /// </summary>
        public FaMiscInfo FaClyMiscCur = null;
        public FaMiscInfo FaClyMiscNxt = null;
        public FaClyGrpInfo FaClyGrpCur = null;
        public FaClyGrpInfo FaClyGrpNxt = null;
        public FaClyAccInfo FaClyAccCur = null;
        public FaClyAccInfo FaClyAccNxt = null;
        public TranInfo FaClyTranCur = null;
        public TranInfo FaClyTranNxt = null;
        public DprctnInfo FaClyDprCur = null;
        public DprctnInfo FaClyDprNxt = null;
        
        /// <summary>
        /// Starts empty instead of null, so it can be enumerated without a null check.
        /// </summary>
        public Anx_Fnl_Vals[] FnlVals = new Anx_Fnl_Vals[0];
    }
}
