/*
 * Declares the client-side contract: iFaClientInterface hands out one data manager and one report
 * manager through read-only properties. The data manager groups retrieve, save and delete calls
 * for Mst records, which take no year, and for Cly, Misc, Tran and Dprn records, whose retrieves
 * take an int year. It also has a raw select, a quick account save that returns a long, and a
 * per-year renumber. No method here takes a session key or customer id.
 */
using sellaVex.Library;
using cyraVel.Library0708;

namespace cs_Fa.Library0708
{
    public interface iFaClientInterface
    {
        iFaDataMngr DataMngr {get;}
        iFaReportMngr ReportMngr {get;}
    }

    public interface iFaDataMngr
    {
        System.Data.DataTable ExecuteSelect(string pQuery);

        FaMstNrrtnInfo MstNrrtnRetrieve();
        void MstNrrtnSave(FaMstNrrtnInfo pInfo);

        FaMstGrpInfo MstGrpRetrieve();
        void MstGrpSave(FaMstGrpInfo pInfo);
        void MstGrpDelete(FaMstGrpInfo pInfo);

        FaMstAccInfo MstAccRetrieve();
        void MstAccSave(FaMstAccInfo pInfo);
        void MstAccDelete(FaMstAccInfo pInfo);

        FaClyGrpInfo FaClyGroupTemplate(int pYear_CN, bool pCreateAll);
        FaClyGrpInfo FaClyGrpRetrieve(int pYear_CN);
        void FaClyGrpSave(FaClyGrpInfo pInfo);
        void FaClyGrpDelete(FaClyGrpInfo lInfo);

        FaClyAccInfo FaClyAccRetrieve(int pYear_CN);
        void FaClyAccSave(FaClyAccInfo pInfo);
        void FaClyAccDelete(FaClyAccInfo lInfo);

        FaClyAccInfo FaClyAccTemplate(int pYearCN, bool pCreateAll);        

        long FaClyQuickAccSave(Fa_Cly_Acc pAccount);

        FaMiscInfo FaMiscRetrieve(int pYear_CN);
        void FaMiscSave(FaMiscInfo pInfo);
        void FaMiscDelete(FaMiscInfo pInfo);

        TranInfo FaTranRetrieve(int pYear_CN);
        void FaTranSave(TranInfo pInfo);
        void FaTranDelete(TranInfo pInfo);

        void FaTranRenumber(int pYear_CN);

        DprctnInfo FaDprnRetrieve(int pYear_CN);
        void FaDprnSave(DprctnInfo pInfo);
        void FaDprnDelete(DprctnInfo pInfo);
    }

    /// <summary>
    /// Current is set to 1, so Next is 2; no member has the value 0, so default(eYear) matches
    /// neither name.
    /// </summary>
    public enum eYear { Current=1, Next };

    public interface iFaReportMngr
    {
        void TrialBal();
        void ProfitLoss();
        void BalSheet();
        void GenLedger();
        void CostCntrSmmry();
        void AccSummry();
        void StFrmgAcc();
        void VchrRegister();
        void DprctnReport();
    }
}
