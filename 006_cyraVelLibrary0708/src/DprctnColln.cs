/*
 * Holds Anx_Bp_Dpr_Mn records in a List and can reorder them in place by Block_No, then Dpr_Rate,
 * then Dpr_Ctr, all ascending.
 */
namespace cyraVel.Library0708
{
    using cyraVel.Common0708;
    using System;
    using System.Collections.Generic;

    public class DprctnColln : List<Anx_Bp_Dpr_Mn>
    {
        public DprctnColln()
        {
        }

        public DprctnColln(IEnumerable<Anx_Bp_Dpr_Mn> pItems) : base(pItems)
        {
        }

        public void SortByBlockRateCtr()
        {
            base.Sort(new Comparison<Anx_Bp_Dpr_Mn>(this.SortByBlockRateCtr));
        }

        private int SortByBlockRateCtr(Anx_Bp_Dpr_Mn pFirst, Anx_Bp_Dpr_Mn pSecond)
        {
            // Each later key is compared only when the earlier ones tie; for two entries in block
            // 100, rate 10 sorts before rate 15 whatever their Dpr_Ctr.
            int lResult = pFirst.Block_No.CompareTo(pSecond.Block_No);
            if (lResult == 0)
            {
                lResult = pFirst.Dpr_Rate.CompareTo(pSecond.Dpr_Rate);
                if (lResult == 0)
                {
                    lResult = pFirst.Dpr_Ctr.CompareTo(pSecond.Dpr_Ctr);
                }
            }
            return lResult;
        }
    }
}
