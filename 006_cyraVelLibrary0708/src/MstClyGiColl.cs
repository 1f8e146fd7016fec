/*
 * Holds Mst_Cly_Gi rows as a list and adds a lookup by Gi_Code.
 */
using System;
using System.Collections.Generic;

namespace cyraVel.Library0708
{
    public class MstClyGiColl : List<Mst_Cly_Gi>
    {
        public MstClyGiColl()
            : base()
        { }

        public MstClyGiColl(IEnumerable<Mst_Cly_Gi> pItems)
            : base(pItems)
        { }

        /// <summary>
        /// Builds a new collection of the rows whose Gi_Code equals pGiCode exactly, with case
        /// mattering; it is empty when nothing matches. The int indexer inherited from List still
        /// works.
        /// </summary>
        public MstClyGiColl this[string pGiCode]
        {
            get
            {
                MstClyGiColl lG = new MstClyGiColl();
                foreach (Mst_Cly_Gi g in this)
                {
                    if (g.Gi_Code.Equals(pGiCode))
                        lG.Add(g);
                }
                return lG;
            }
        } 
    }
}
