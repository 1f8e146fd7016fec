using System;
using System.Collections.Generic;

namespace cyraVel.Library0708
{
    public class SrvcTaxPremiseColl : List<SrvcTax_Mst>
    {
        public int MaxPremiseCtr
        {
            get
            {
                // Starting at 0, an empty collection gives 0. Counters 1, 3, 2 give 3.
                int lValue = 0;
                foreach (SrvcTax_Mst mst in this)
                {
                    lValue = Math.Max(lValue, mst.Premise_Ctr);
                }

                return lValue;
            }
        }
    }

}
