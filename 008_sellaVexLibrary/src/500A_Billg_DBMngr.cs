/*
 * Declares serializable containers for billing data: the category list with a renumbering helper,
 * filter arrays for choosing bills, and the bundles used when migrating a customer's billing
 * records.
 */
using System;
using System.Web;

using cyraVel.Library0708;
using cyraVel.Common0708;

namespace sellaVex.Library
{
    [Serializable]
    public class MstCategInfo
    {
        public Mst_Byl_Catgory[] MstCtgMn = new Mst_Byl_Catgory[0];

        /// <summary>
        /// Renumbers Ctr from 1 in array order and overwrites any stored values; with three
        /// categories they become 1, 2 and 3.
        /// </summary>
        public void SetCtr()
        {
            int lCtr = 1;
            foreach (Mst_Byl_Catgory lCtg in MstCtgMn)
            {
                lCtg.Ctr = lCtr++;
            }
        }
    }
    
    public class BillRetrievalOptions
    {
        /// <summary>
        /// Each filter array defaults to empty rather than null.
        /// </summary>
        public long[] CoCtr = new long[0];
        public int[] FinYear = new int[0];
        public long[] CustId = new long[0];
        public long[] GrpId = new long[0];
    }

    #region "Tables and classes for Migration"

    [Serializable]
    public class MigrationBylInfo
    {
        public Bill_Mn[] Byl_BylMn = new Bill_Mn[0];
        public Bill_Othr[] Byl_BylOthr = new Bill_Othr[0];
        public Rcpt_Mn[] Byl_Rcpt = new Rcpt_Mn[0];
        public BylRcpt_Adj[] Byl_Adj = new BylRcpt_Adj[0];
    }

    [Serializable]
    public class MigrationBylCmmnInfo
    {
        /// <summary>
        /// -1 in both customer ids means not yet set.
        /// </summary>
        public long CustId_New = -1;
        public long CustId_Old = -1;
        public string CustCd_Old = "";
        public Mst_Byl_Co[] Byl_MstCo = new Mst_Byl_Co[0];
        public Mst_Byl_Catgory[] Byl_MstCateg = new Mst_Byl_Catgory[0];
        public Mst_Byl_Partic[] Byl_MstPartic = new Mst_Byl_Partic[0];
    }
    #endregion
}
