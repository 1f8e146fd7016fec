/*
 * Forwards each financial-accounting request to a remote server object and returns its result
 * unchanged. The server comes from the injected connectivity object, and the login comes from the
 * injected client data manager. Every call sends the current session key. Calls scoped to a client
 * and year also send the current client's Cust_Id, which is read at call time. No state is cached
 * here, so a new login or a different current client takes effect on the next call.
 */
namespace cs_Fa.Library0708
{
    public class EntFaDataMngr : iFaDataMngr
    {
        private cyraVel.Library0708.iClientDataManager mDataMngr;
        private cyraVel.Library0708.iServerConnectivity mServerConn;

        public EntFaDataMngr(cyraVel.Library0708.iServerConnectivity pServerConn
            , cyraVel.Library0708.iClientDataManager pDataMngr)
        {
            mServerConn = pServerConn;
            mDataMngr = pDataMngr;
        }

        /// <summary>
        /// The cast runs on every access. If the connectivity's remote server does not implement
        /// iEnterpriseRemoteFaServer, the failure appears as an InvalidCastException on the first
        /// data call, not at construction.
        /// </summary>
        private iEnterpriseRemoteFaServer RemoteServer
        {
            get { return ((iEnterpriseRemoteFaServer)this.mServerConn.RemoteServer); }
        }

        /// <summary>
        /// Read from the data manager on each use, so every call uses whatever session key is
        /// current at that moment.
        /// </summary>
        private cyraVel.Library0708.LoginInfo LoginInfo
        {
            get { return this.mDataMngr.LoginInfo; }
        }

        #region iFaDataMgmt Members

        /// <summary>
        /// The master-level methods (Mst*) send only the session key, with no client or year.
        /// </summary>
        public FaMstNrrtnInfo MstNrrtnRetrieve()
        {
            return RemoteServer.FaMstNrrtnRetrieve(LoginInfo.SessionKey);
        }

        public void MstNrrtnSave(FaMstNrrtnInfo pInfo)
        {
            RemoteServer.FaMstNrrtnSave(LoginInfo.SessionKey, pInfo);
        }

        public FaMstGrpInfo MstGrpRetrieve()
        {
            return RemoteServer.FaMstGrpRetrieve(LoginInfo.SessionKey);
        }

        public void MstGrpSave(FaMstGrpInfo pInfo)
        {
            RemoteServer.FaMstGrpSave(LoginInfo.SessionKey, pInfo);
        }

        public void MstGrpDelete(FaMstGrpInfo pInfo)
        {
            RemoteServer.FaMstGrpDelete(LoginInfo.SessionKey, pInfo);
        }

        public FaMstAccInfo MstAccRetrieve()
        {
            return RemoteServer.FaMstAccRetrieve(LoginInfo.SessionKey);
        }

        public void MstAccSave(FaMstAccInfo pInfo)
        {
            RemoteServer.FaMstAccSave(LoginInfo.SessionKey, pInfo);
        }

        public void MstAccDelete(FaMstAccInfo pInfo)
        {
            RemoteServer.FaMstAccDelete(LoginInfo.SessionKey, pInfo);
        }

        /// <summary>
        /// CurrentClient must be set before this call, because its Cust_Id selects which client's
        /// groups the server returns for the year.
        /// </summary>
        public FaClyGrpInfo FaClyGrpRetrieve(int pYear_CN)
        {
            return RemoteServer.FaClyGrpRetrieve(LoginInfo.SessionKey, this.mDataMngr.CurrentClient.Cust_Id, pYear_CN);
        }

        /// <summary>
        /// No Cust_Id argument is sent, unlike the Misc, Tran and Dprn saves further down, so the
        /// server receives only what pInfo itself carries.
        /// </summary>
        public void FaClyGrpSave(FaClyGrpInfo pInfo)
        {
            RemoteServer.FaClyGrpSave(LoginInfo.SessionKey, pInfo);
        }

        /// <summary>
        /// Builds the same options object as FaClyAccTemplate, from the current client's id and
        /// full name, but asks the server for a group template instead of an account template.
        /// </summary>
        public FaClyGrpInfo FaClyGroupTemplate(int pYear_CN, bool pCreateAll)
        {
            return RemoteServer.FaClyGroupTemplate(
                LoginInfo.SessionKey
                , FaClyAccOptions.OptionsForFaAccTemplate(this.mDataMngr.CurrentClient.Cust_Id
                    , this.mDataMngr.CurrentClient.FullName, pYear_CN, pCreateAll)
            );
        }

        public void FaClyGrpDelete(FaClyGrpInfo lInfo)
        {
            this.RemoteServer.FaClyGrpDelete(LoginInfo.SessionKey, lInfo);
        }

        public FaClyAccInfo FaClyAccRetrieve(int pYear_CN)
        {
            return RemoteServer.FaClyAccRetrieve(LoginInfo.SessionKey, this.mDataMngr.CurrentClient.Cust_Id, pYear_CN);
        }

        public void FaClyAccSave(FaClyAccInfo pInfo)
        {
            RemoteServer.FaClyAccSave(LoginInfo.SessionKey, pInfo);
        }

        /// <summary>
        /// Sends a single account rather than an FaClyAccInfo bundle, and passes back the server's
        /// long result as is.
        /// </summary>
        public long FaClyQuickAccSave(Fa_Cly_Acc pAccount)
        {
            return RemoteServer.FaClyQuickAccSave(LoginInfo.SessionKey, pAccount);
        }

        public void FaClyAccDelete(FaClyAccInfo pInfo)
        {
            RemoteServer.FaClyAccDelete(LoginInfo.SessionKey, pInfo);
        }

        public FaClyAccInfo FaClyAccTemplate(int pYearCN, bool pCreateAll)
        {
            FaClyAccOptions lOptions = FaClyAccOptions.OptionsForFaAccTemplate(
                this.mDataMngr.CurrentClient.Cust_Id
                , this.mDataMngr.CurrentClient.FullName, pYearCN, pCreateAll);


            return RemoteServer.FaClyAccTemplate(LoginInfo.SessionKey, lOptions);
        }

        public FaMiscInfo FaMiscRetrieve(int pYear_CN)
        {
            return RemoteServer.FaMiscRetrieve(LoginInfo.SessionKey, this.mDataMngr.CurrentClient.Cust_Id, pYear_CN);
        }

        /// <summary>
        /// The Misc, Tran and Dprn save and delete calls send the current client's Cust_Id
        /// alongside the bundle.
        /// </summary>
        public void FaMiscSave(FaMiscInfo pInfo)
        {
            RemoteServer.FaMiscSave(LoginInfo.SessionKey, this.mDataMngr.CurrentClient.Cust_Id, pInfo);
        }

        public void FaMiscDelete(FaMiscInfo pInfo)
        {
            RemoteServer.FaMiscDelete(LoginInfo.SessionKey, this.mDataMngr.CurrentClient.Cust_Id, pInfo);
        }

        public TranInfo FaTranRetrieve(int pYear_CN)
        {
            return RemoteServer.FaTranRetrieve(LoginInfo.SessionKey, this.mDataMngr.CurrentClient.Cust_Id, pYear_CN);
        }

        public void FaTranSave(TranInfo pInfo)
        {
            RemoteServer.FaTranSave(LoginInfo.SessionKey, this.mDataMngr.CurrentClient.Cust_Id, pInfo);
        }

        public void FaTranDelete(TranInfo pInfo)
        {
            RemoteServer.FaTranDelete(LoginInfo.SessionKey, this.mDataMngr.CurrentClient.Cust_Id, pInfo);
        }

        /// <summary>
        /// Asks the server to renumber the current client's transactions for the given year.
        /// Nothing is returned.
        /// </summary>
        public void FaTranRenumber(int pYear_CN)
        {
            RemoteServer.FaTranRenumber(LoginInfo.SessionKey, this.mDataMngr.CurrentClient.Cust_Id, pYear_CN);
        }


        public DprctnInfo FaDprnRetrieve(int pYear_CN)
        {
            return RemoteServer.FaDprnRetrieve(LoginInfo.SessionKey, this.mDataMngr.CurrentClient.Cust_Id, pYear_CN);
        }

        public void FaDprnSave(DprctnInfo pInfo)
        {
            RemoteServer.FaDprnSave(LoginInfo.SessionKey, this.mDataMngr.CurrentClient.Cust_Id, pInfo);
        }

        public void FaDprnDelete(DprctnInfo pInfo)
        {
            RemoteServer.FaDprnDelete(LoginInfo.SessionKey, this.mDataMngr.CurrentClient.Cust_Id, pInfo);
        }

        #endregion

        /// <summary>
        /// The query text goes to the server unchanged along with the session key, and the
        /// resulting DataTable is returned directly.
        /// </summary>
        public System.Data.DataTable ExecuteSelect(string pQuery)
        {
            return RemoteServer.ExecuteSelect(LoginInfo.SessionKey,pQuery);
        }
    }
}
