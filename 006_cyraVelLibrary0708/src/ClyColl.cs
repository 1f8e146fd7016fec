/*
 * Holds licensed clients in a list that can sort itself in place, ordering by city and then by
 * firm name.
 */
using System;
using System.Collections.Generic;

namespace cyraVel.Library0708
{
    public class ClyColl : List<LicensedClient>
    {
        public ClyColl() : base() { }
        public ClyColl(IEnumerable<LicensedClient> pClients) : base(pClients) { }

        public void SortByClyNm()
        {
            this.Sort(SortByClyNm);
        }

        /// <summary>
        /// Firm name is compared only when the cities are equal, and both values must be non-null
        /// on the first client.
        /// </summary>
        private int SortByClyNm(LicensedClient pFirst, LicensedClient pSecond)
        {
            int lRes = pFirst.Cly_City.CompareTo(pSecond.Cly_City);
            if (lRes == 0)
            {
                lRes = pFirst.FirmName.CompareTo(pSecond.FirmName);
            }
            return lRes;
        }
    }
}
