/*
 * Holds one deductor master record, which SetDedctr replaces only when given exactly one, and
 * SetCustId stamps with a customer id.
 */
using System;

using cyraVel.Common0708;

namespace cyraVel.Library0708
{
    [Serializable()]
    public class Tds_MstDdctrInfo
    {
        public Tds_MstDdctr MstDedctr = new Tds_MstDdctr();

        public void SetDedctr(Tds_MstDdctr[] pMst)
        {
            if (pMst.Length == 1)
                MstDedctr = pMst[0];
        }

        public void SetCustId(Int64 pCustId)
        {
            MstDedctr.Cust_Id = pCustId;

        }
    }
}
