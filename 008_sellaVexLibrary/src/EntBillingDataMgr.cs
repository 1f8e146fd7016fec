/*
 * Implements the billing data manager for the enterprise setup by forwarding every call to a
 * remote billing server. Each method reads the session key from the client data manager's
 * LoginInfo at call time and passes it first, followed by the caller's arguments, then returns
 * whatever the server returns. The remote server object is fetched from the connectivity object on
 * each access and cast to iEnterpriseRemoteBillingServer.
 */
using System;
using System.Web;
using System.Data;
using cyraVel.Library0708;
using sellaVex.Library;

namespace sellaVex.Library
{
    public class EntBillingDataMgr : iBillingDataMgr
    {
        private iClientDataManager mDataMgr;
        private iServerConnectivity mServerConn;

        /// <summary>
        /// Keeps both references as given; nothing is contacted until a method is called.
        /// </summary>
        public EntBillingDataMgr(iServerConnectivity pServerConn, iClientDataManager pDataMgr)
        {
            mServerConn = pServerConn;
            mDataMgr = pDataMgr;
        }

        /// <summary>
        /// The cast runs on every access, so a connection whose RemoteServer does not implement
        /// iEnterpriseRemoteBillingServer throws InvalidCastException at the first call rather than
        /// at construction.
        /// </summary>
        private iEnterpriseRemoteBillingServer RemoteServer
        {
            get { return (iEnterpriseRemoteBillingServer)mServerConn.RemoteServer; }
        }

        /// <summary>
        /// Read fresh each time, so a new login on the data manager is picked up by the next call.
        /// </summary>
        private LoginInfo LoginInfo
        {
            get { return mDataMgr.LoginInfo; }
        }

        #region iBillingDataMgr Members

        public MstBylCoInfo MstBylCoRetrieve()
        {
            return RemoteServer.MstBylCoRetrieve(LoginInfo.SessionKey);
        }

        public void MstBylCoSave(MstBylCoInfo pInfo)
        {
            RemoteServer.MstBylCoSave(LoginInfo.SessionKey, pInfo);
        }

        public void MstBylCoDelete(MstBylCoInfo pInfo)
        {
            RemoteServer.MstBylCoDelete(LoginInfo.SessionKey, pInfo);
        }

        public MstCategInfo MstBylCatgryRetrieve()
        {
            return RemoteServer.MstBylCatgryRetrieve(LoginInfo.SessionKey);
        }

        public void MstBylCatgrySave(MstCategInfo pInfo)
        {
            RemoteServer.MstBylCatgrySave(LoginInfo.SessionKey, pInfo);
        }

        public MstBParticInfo MstBylParticRetrieve()
        {
            return RemoteServer.MstBylParticRetrieve(LoginInfo.SessionKey);
        }

        public void MstBylParticSave(MstBParticInfo pInfo)
        {
            RemoteServer.MstBylParticSave(LoginInfo.SessionKey, pInfo);
        }

        public BillInfo BillRetrieve(long pCoCtr, int pYear)
        {
            return RemoteServer.BillRetrieve(LoginInfo.SessionKey, pCoCtr, pYear);
        }

        public void BillSave(BillInfo pInfo)
        {
            RemoteServer.BillSave(LoginInfo.SessionKey, pInfo);
        }

        /// <summary>
        /// Reads the session key through mDataMgr directly, which is the same source as the
        /// LoginInfo property.
        /// </summary>
        public int BillMaxBillNo(MaxBillNoOpts pOptions)
        {
            return RemoteServer.BillMaxBillNo(mDataMgr.LoginInfo.SessionKey, pOptions);
        }

        public void BillDelete(Bill_Mn pCurrentBill)
        {
            RemoteServer.BillDelete(mDataMgr.LoginInfo.SessionKey, pCurrentBill);
        }

        public RcptInfo RcptRetrieve(long pCoCtr, int pYear)
        {
            return RemoteServer.RcptRetrieve(LoginInfo.SessionKey, pCoCtr, pYear);
        }

        public void RcptSave(RcptInfo pInfo)
        {
            RemoteServer.RcptSave(LoginInfo.SessionKey, pInfo);
        }

        public DataTable BankAccounts(int pYearCN, long pCoCtr)
        {
            return RemoteServer.BankAccounts(LoginInfo.SessionKey, pYearCN, pCoCtr);
        }

        public int MaxRcptNo(MaxRcptNoOpts pOptions)
        {
            return RemoteServer.MaxRcptNo(mDataMgr.LoginInfo.SessionKey, pOptions);
        }

        public AdjInfo AdjRetrieve(long pCoCtr)
        {
            return RemoteServer.AdjRetrieve(LoginInfo.SessionKey, pCoCtr);
        }

        /// <summary>
        /// Besides the flag and company, passes the data manager's CurrentClient, read at call
        /// time.
        /// </summary>
        public AdjInfo AdjRetrieve(bool pGroupWise, long pCoCtr)
        {
            return RemoteServer.AdjRetrieve(LoginInfo.SessionKey, pGroupWise, mDataMgr.CurrentClient, pCoCtr);
        }

        public void AdjSave(AdjInfo pInfo)
        {
            RemoteServer.AdjSave(LoginInfo.SessionKey, pInfo);
        }
        #endregion

        #region Query Security
        /// <summary>
        /// Hands the query text to the server unchanged along with the session key and returns the
        /// server's DataTable.
        /// </summary>
        public DataTable ExecuteSelect(String pQuery)
        {
            return RemoteServer.ExecuteSelect(LoginInfo.SessionKey, pQuery);
        }
        #endregion
    }
}
