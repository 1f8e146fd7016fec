/*
 * Client-side billing data contract for retrieving, saving and deleting master records, bills,
 * receipts and adjustments, plus raw select queries and highest-number lookups. Unlike the remote
 * server interface, it passes no session key. Its BankAccounts takes a company counter where the
 * server's version takes a customer id.
 */
using System;
using System.Data;
using cyraVel.Library0708;

namespace sellaVex.Library
{
    public interface iBillingDataMgr
    {
        DataTable ExecuteSelect(string pQuery);

        MstBylCoInfo MstBylCoRetrieve();
        void MstBylCoSave(MstBylCoInfo pInfo);
        void MstBylCoDelete(MstBylCoInfo pInfo);

        MstCategInfo MstBylCatgryRetrieve();
        void MstBylCatgrySave(MstCategInfo pInfo);

        MstBParticInfo MstBylParticRetrieve();
        void MstBylParticSave(MstBParticInfo pInfo);

        BillInfo BillRetrieve(long pCoCtr, int pYear);
        void BillSave(BillInfo lInfo);
        int BillMaxBillNo(MaxBillNoOpts pOptions);
        void BillDelete(Bill_Mn CurrentBill);

        RcptInfo RcptRetrieve(long pCoCtr, int pYear);
        void RcptSave(RcptInfo lInfo);
        DataTable BankAccounts(int pYearCN, long pCoCtr);
        int MaxRcptNo(MaxRcptNoOpts pOptions);

        AdjInfo AdjRetrieve(Boolean pGroupWise, long pCoCtr);
        void AdjSave(AdjInfo lInfo);
        AdjInfo AdjRetrieve(long pCoCtr);
    }
}
