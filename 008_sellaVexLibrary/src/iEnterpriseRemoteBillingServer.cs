/*
 * Server-side counterpart of the billing data manager, extending the basic enterprise remote
 * server. Every call except the two migration retrieves takes a session key as its first argument.
 * Those two take only their info object and return an object of the same type. The grouped
 * AdjRetrieve here also takes a client, which the client-side overload lacks, and BankAccounts is
 * keyed by customer id rather than company counter.
 */
using System;
using System.Data;
using cyraVel.Library0708;

namespace sellaVex.Library
{
    public interface iEnterpriseRemoteBillingServer : iBasicEnterpriseRemoteServer
    {
        MstBylCoInfo MstBylCoRetrieve(long pSessionKey);
        void MstBylCoSave(long pSessionKey, MstBylCoInfo pInfo);
        void MstBylCoDelete(long pSessionKey, MstBylCoInfo pInfo);

        MstCategInfo MstBylCatgryRetrieve(long pSessionKey);
        void MstBylCatgrySave(long pSessionKey, MstCategInfo pInfo);

        MstBParticInfo MstBylParticRetrieve(long pSessionKey);
        void MstBylParticSave(long pSessionKey, MstBParticInfo pInfo);

        BillInfo BillRetrieve(long pSessionKey, long pCoCtr, int pYear);
        void BillSave(long pSessionKey, BillInfo pInfo);
        int BillMaxBillNo(long pSsnKey, MaxBillNoOpts pOptions);
        void BillDelete(long pSessionKey, Bill_Mn pCurrentBill);

        RcptInfo RcptRetrieve(long pSessionKey, long pCoCtr, int pYear);
        void RcptSave(long pSessionKey, RcptInfo pInfo);
        DataTable BankAccounts(long pSessionKey, int pYearCN, long pCustId);
        int MaxRcptNo(long pSsnKey, MaxRcptNoOpts pOptions);

        AdjInfo AdjRetrieve(long pSessionKey, long pCoCtr);
        AdjInfo AdjRetrieve(long pSessionKey, Boolean pGroupWise, Mst_Cly_Off lClient, long pCoCtr);
        void AdjSave(long pSessionKey, AdjInfo pInfo);

        DataTable ExecuteSelect(long pSessionKey, string pQuery);
    
        MigrationBylCmmnInfo MigrationBylCmmnRetrieve(MigrationBylCmmnInfo pInfo);
        MigrationBylInfo MigrationBylRetrieve(MigrationBylInfo pInfo);
    }
}
