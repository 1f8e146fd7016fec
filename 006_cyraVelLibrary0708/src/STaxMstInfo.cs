using System;

namespace cyraVel.Library0708
{
    [Serializable]
    public class STaxMstInfo
    {
        public SrvcTax_Mst[] STxMstMn = new SrvcTax_Mst[0];
        public SrvcTax_Mst[] DelStxMstMn = new SrvcTax_Mst[0];

        public void SetCustId(long pCustId)
        {
            // Only STxMstMn gets the id. Records in DelStxMstMn keep theirs.
            foreach (SrvcTax_Mst mst in STxMstMn)
            {
                mst.Cust_Id = pCustId;
            }
        }
    }
}
