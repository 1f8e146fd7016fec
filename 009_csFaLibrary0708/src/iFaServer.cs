/*
 * Declares the remote server contract, extending iBasicEnterpriseRemoteServer with the same
 * select, retrieve, save, delete, template and renumber operations as iFaDataMngr, plus extra
 * leading arguments. Most calls take a long session key first. Year-based retrieves, the Misc,
 * Tran and Dprn saves and deletes, and renumbering also take a customer id, whereas Cly group and
 * account saves and deletes carry only the session key and the info object. Template calls take a
 * FaClyAccOptions object in place of the client's year and flag.
 */
using System.Data;
using sellaVex.Library;
using cyraVel.Library0708;

namespace cs_Fa.Library0708 {
    public interface iEnterpriseRemoteFaServer : iBasicEnterpriseRemoteServer {

        DataTable ExecuteSelect(long pSessionKey, string pQuery);

        FaMstNrrtnInfo FaMstNrrtnRetrieve(long pSessionKey);
        void FaMstNrrtnSave(long pSessionKey, FaMstNrrtnInfo pInfo);

        FaMstGrpInfo FaMstGrpRetrieve(long pSessionKey);
        void FaMstGrpSave(long pSessionKey, FaMstGrpInfo pInfo);
        void FaMstGrpDelete(long pSessionKey, FaMstGrpInfo pInfo);
        
        FaMstAccInfo FaMstAccRetrieve(long pSessionKey);
        void FaMstAccSave(long pSessionKey, FaMstAccInfo pInfo);
        void FaMstAccDelete(long pSessionKey, FaMstAccInfo pInfo);

        FaClyGrpInfo FaClyGrpRetrieve(long pSessionKey, long pCustId, int pYear_CN);
        void FaClyGrpSave(long pSessionKey, FaClyGrpInfo pInfo);
        void FaClyGrpDelete(long pSessionKey, FaClyGrpInfo lInfo);

        FaClyGrpInfo FaClyGroupTemplate(long pSessionKey, FaClyAccOptions pOpts);

        FaClyAccInfo FaClyAccRetrieve(long pSessionKey, long pCustId, int pYear_CN);
        void FaClyAccSave(long pSessionKey, FaClyAccInfo pInfo);
        void FaClyAccDelete(long pSsnKey, FaClyAccInfo pInfo);

        FaClyAccInfo FaClyAccTemplate(long pSessionKey, FaClyAccOptions lOpts);

        /// <summary>
        /// The long named p stands where the other calls take the session key.
        /// </summary>
        long FaClyQuickAccSave(long p, Fa_Cly_Acc pAccount);

        FaMiscInfo FaMiscRetrieve(long pSessionKey, long pCustId, int pYear_CN);
        void FaMiscSave(long pSessionKey, long pCustId, FaMiscInfo pInfo);
        void FaMiscDelete(long pSessionKey, long pCustId, FaMiscInfo pInfo);

        TranInfo FaTranRetrieve(long pSessionKey, long pCustId, int pYear_CN);
        void FaTranSave(long pSessionKey, long pCustId, TranInfo pInfo);
        void FaTranDelete(long pSessionKey, long pCustId, TranInfo pInfo);

        DprctnInfo FaDprnRetrieve(long pSessionKey, long pCustId, int pYear_CN);
        void FaDprnSave(long pSessionKey, long pCustId, DprctnInfo pInfo);
        void FaDprnDelete(long pSessionKey, long pCustId, DprctnInfo pInfo);

        void FaTranRenumber(long pSessionKey, long pCustId, int pYear_CN);

        /// <summary>
        /// The four calls from here on take no session key, and each takes an object or array of
        /// the same type it returns.
        /// </summary>
        MigrationItCmmnInfo MigrationItCmmnRetrieve(MigrationItCmmnInfo pInfo);
        MigrationItInfo[] MigrationItRetrieve(MigrationItInfo[] pInfo);
        MigrationBylClyInfo MigrationAllByldataRetrieve(MigrationBylClyInfo pInfo);
        LastYrInfo LastYrRetrieve(LastYrInfo pInfo);
    }

    /// <summary>
    /// VchrDt is 0 and VchrNo is 1, so an unset eVchrOrder value is VchrDt.
    /// </summary>
    public enum eVchrOrder {
        VchrDt,
        VchrNo,
    }
}
