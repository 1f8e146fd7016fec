using System;
using System.Collections.Generic;
using System.Collections;

namespace cyraVel.Library0708
{
    /// <summary>
    /// Holds the firm's client and group arrays. The arrays are kept by reference, so later changes
    /// to their elements show through Clients, Groups and each freshly built dictionary.
    /// </summary>
    public class ClientGroupHelper
    {
        Mst_Cly_Group[] mGroups = new Mst_Cly_Group[] { };
        Mst_Cly_Off[] mClients = new Mst_Cly_Off[] { };
        Dictionary<Int64, Mst_Cly_Off> mLocalDicClients;

        public ClientGroupHelper(Mst_Cly_Off[] pClients, Mst_Cly_Group[] pGroups)
        {
            this.mGroups = pGroups;
            this.mClients = pClients;
        }

        /// <summary>
        /// Linear scan with an ordinal, case-sensitive match. Returns the first client whose
        /// Cust_Cd matches, or null when none does.
        /// </summary>
        public Mst_Cly_Off this[String pCustCd]
        {
            get
            {
                Mst_Cly_Off lRVal = null;

                foreach (Mst_Cly_Off lClient in mClients)
                {
                    if (lClient.Cust_Cd.Equals(pCustCd))
                    {
                        lRVal = lClient;
                        break;
                    }
                }
                return lRVal;
            }
        }

        /// <summary>
        /// Linear scan that returns the first client with this Cust_Id, or null when none matches.
        /// </summary>
        public Mst_Cly_Off this[Int64 pCustId]
        {
            get
            {
                Mst_Cly_Off lRVal = null;

                foreach (Mst_Cly_Off lClient in mClients)
                {
                    if (lClient.Cust_Id == pCustId)
                    {
                        lRVal = lClient;
                        break;
                    }
                }
                return lRVal;
            }

        }

        public Mst_Cly_Off[] Clients
        {
            get { return mClients; }
        }

        public Mst_Cly_Group[] Groups
        {
            get { return mGroups; }
        }

        /// <summary>
        /// Builds a new dictionary on every read. If two groups share a Grp_Id, the later one in
        /// the array wins and no exception is thrown.
        /// </summary>
        public Dictionary<Int64, Mst_Cly_Group> DicGroups
        {
            get
            {
                Dictionary<Int64, Mst_Cly_Group> lRVal = new Dictionary<Int64, Mst_Cly_Group>();
                foreach (Mst_Cly_Group lGrp in this.mGroups)
                {
                    lRVal[lGrp.Grp_Id] = lGrp;
                }
                return lRVal;
            }
        }

        /// <summary>
        /// Built from DicClients on first read and reused after that. Clients whose Cust_Id changes
        /// later are not re-keyed; use DicClients for a fresh map.
        /// </summary>
        public Dictionary<Int64, Mst_Cly_Off> LocalDicClients
        {
            get
            {
                if (this.mLocalDicClients == null)
                {
                    this.mLocalDicClients = this.DicClients;
                }
                return this.mLocalDicClients;
            }
        }

        public Dictionary<Int64, Mst_Cly_Off> DicClients
        {
            get
            {
                Dictionary<Int64, Mst_Cly_Off> lRVal = new Dictionary<Int64, Mst_Cly_Off>();
                foreach (Mst_Cly_Off lClient in this.mClients)
                {
                    // If two clients share a Cust_Id, the later one in the array replaces the
                    // earlier one.
                    lRVal[lClient.Cust_Id] = lClient;
                }
                return lRVal;
            }
        }

        public List<String> AoCodes
        {
            get
            {
                Dictionary<string, string> lDicAoCode = new Dictionary<string, string>();
                String lAoCode;
                foreach (Mst_Cly_Off lClient in this.mClients)
                {
                    lAoCode = lClient.Ao_Code;
                    // Dictionary keys give distinct codes. Every client needs a non-null Ao_Code,
                    // since a null key makes ContainsKey throw ArgumentNullException.
                    if (!lDicAoCode.ContainsKey(lAoCode))
                    {
                        lDicAoCode[lAoCode] = lAoCode;
                    }
                }

                List<String> lRVal = new List<string>(lDicAoCode.Keys);
                // Culture-aware ascending sort, so the order can differ from a plain ordinal
                // comparison.
                lRVal.Sort();
                return lRVal;
            }
        }

        public List<String> WardNos
        {
            get
            {
                Dictionary<string, string> lDicWardNos = new Dictionary<string, string>();
                String lAoCode;
                foreach (Mst_Cly_Off lClient in this.mClients)
                {
                    lAoCode = lClient.Ward_No;
                    // Same distinct-and-sort rule as AoCodes: a null Ward_No throws here.
                    if (!lDicWardNos.ContainsKey(lAoCode))
                    {
                        lDicWardNos[lAoCode] = lAoCode;
                    }
                }

                List<String> lRVal = new List<string>(lDicWardNos.Keys);
                lRVal.Sort();
                return lRVal;
            }
        }

    }

    public class ClientColl : List<Mst_Cly_Off>
    {
        public ClientColl() { }

        public ClientColl(IEnumerable<Mst_Cly_Off> pClients) : base(pClients) { }

        /// <summary>
        /// Calling this with an int argument selects List's positional indexer instead; cast to
        /// Int64 to look up by Cust_Id. Returns null when no client matches.
        /// </summary>
        public Mst_Cly_Off this[Int64 pCustId]
        {
            get
            {
                Mst_Cly_Off lRVal = null;

                foreach (Mst_Cly_Off lClient in this)
                {
                    if (lClient.Cust_Id == pCustId)
                    {
                        lRVal = lClient;
                        break;
                    }
                }
                return lRVal;
            }
        }

        /// <summary>
        /// Each filter returns a new collection and leaves this one unchanged. When nothing
        /// matches, the result is empty, never null.
        /// </summary>
        public ClientColl FilterByGroupId(Int64 pGroupId)
        {
            ClientColl lRVal = new ClientColl();
            foreach (Mst_Cly_Off lClient in this)
            {
                if (pGroupId == lClient.Grp_Id)
                {
                    lRVal.Add(lClient);
                }
            }
            return lRVal;
        }

        public ClientColl FilterByStatus(String pStatus)
        {
            ClientColl lRVal = new ClientColl();
            foreach (Mst_Cly_Off lClient in this)
            {
                if (lClient.Status == pStatus)
                {
                    lRVal.Add(lClient);
                }
            }
            return lRVal;
        }

        public ClientColl FilterByAoCode(String pAoCode)
        {
            ClientColl lRVal = new ClientColl();
            foreach (Mst_Cly_Off lClient in this)
            {
                if (lClient.Ao_Code == pAoCode)
                {
                    lRVal.Add(lClient);
                }
            }
            return lRVal;
        }

        public ClientColl FilterByWardNo(String pWardNo)
        {
            ClientColl lRVal = new ClientColl();
            foreach (Mst_Cly_Off lClient in this)
            {
                if (lClient.Ward_No == pWardNo)
                {
                    lRVal.Add(lClient);
                }
            }
            return lRVal;
        }

        /// <summary>
        /// Only valid while SortByGroupCd is running; the comparer reads it and cannot take extra
        /// arguments.
        /// </summary>
        Dictionary<Int64, Mst_Cly_Group> mDicGroups;
        /// <summary>
        /// Sort group by GroupCode as alphabatical order then
        /// Cust_Cd as alphabatical order.
        /// Sort is in acending order.
        /// </summary>
        /// <param name="pDicGroups"></param>
        public void SortByGroupCd(Dictionary<Int64, Mst_Cly_Group> pDicGroups)
        {
            this.mDicGroups = pDicGroups;
            // List.Sort is not stable, so the Cust_Cd tie-break in the comparer keeps equal group
            // codes in a repeatable order.
            this.Sort(this.SortByGroupCd);
            this.mDicGroups = null;
        }
        /// <summary>
        /// Method to sort by GroupCode.If GroupCode is equal then it will sort
        /// by Cust_Cd
        /// </summary>
        /// <param name="pFirst"></param>
        /// <param name="pSecond"></param>
        /// <returns></returns>
        private int SortByGroupCd(Mst_Cly_Off pFirst, Mst_Cly_Off pSecond)
        {

            Mst_Cly_Group lGrpFirst = null;
            Mst_Cly_Group lGrpSecond = null;

            // A client whose Grp_Id is missing from the dictionary is treated as having no group.
            mDicGroups.TryGetValue(pFirst.Grp_Id, out lGrpFirst);
            mDicGroups.TryGetValue(pSecond.Grp_Id, out lGrpSecond);
            int lRVal = 0;
            if (lGrpFirst != null && lGrpSecond != null)
            {
                lRVal = (this.mDicGroups[pFirst.Grp_Id].Grp_Code.CompareTo(this.mDicGroups[pSecond.Grp_Id].Grp_Code));
                if (lRVal == 0)
                {
                    lRVal = pFirst.Cust_Cd.CompareTo(pSecond.Cust_Cd);
                }
            }
            else if (lGrpFirst == null ^ lGrpSecond == null)
            {
                // Clients without a group sort before clients with one; for example, group codes
                // "A" and "B" plus one ungrouped client give ungrouped, A, B.
                lRVal = lGrpFirst == null ? -1 : 1;
            }
            else
            {
                // When neither client has a group, they are ordered by Cust_Cd alone.
                lRVal = pFirst.Cust_Cd.CompareTo(pSecond.Cust_Cd);
            }
            return lRVal;
        }

        /// <summary>
        /// SortByCustCd,sorts the Client by its customer code in acending order
        /// </summary>
        public void SortByCustCd()
        {
            this.Sort(this.SortByCustCd);
        }

        private int SortByCustCd(Mst_Cly_Off lFirst, Mst_Cly_Off lSecond)
        {
            return lFirst.Cust_Cd.CompareTo(lSecond.Cust_Cd);
        }

        /// <summary>
        /// SortByCustNm, Sorts the Client by its full name in acending order
        /// </summary>
        public void SortByCustNm()
        {
            this.Sort(this.SortByCustNm);
        }

        private int SortByCustNm(Mst_Cly_Off lFirst, Mst_Cly_Off lSecond)
        {
            // There is no tie-break, so clients with equal FullName may come out in any order
            // after each sort.
            return lFirst.FullName.CompareTo(lSecond.FullName);
        }

        /// <summary>
        /// SortByStatus, Sorts the Client by its status in acending order
        /// </summary>
        public void SortByStatus()
        {
            this.Sort(this.SortByStatus);
        }

        private int SortByStatus(Mst_Cly_Off pFirst, Mst_Cly_Off pSecond)
        {
            // Ties on Status fall back to Cust_Cd so the unstable List.Sort gives a repeatable
            // order.
            Int32 lRVal = pFirst.Status.CompareTo(pSecond.Status);
            if (lRVal == 0)
            {
                lRVal = pFirst.Cust_Cd.CompareTo(pSecond.Cust_Cd);
            }
            return lRVal;
        }

        /// <summary>
        /// SortByWard, Sorts the Client by its ward 
        /// in acending order
        /// </summary>
        public void SortByWard()
        {
            this.Sort(this.SortByWard);
        }

        private int SortByWard(Mst_Cly_Off pFirst, Mst_Cly_Off pSecond)
        {
            Int32 lRVal = pFirst.Ward_No.CompareTo(pSecond.Ward_No);
            if (lRVal == 0)
            {
                lRVal = pFirst.Cust_Cd.CompareTo(pSecond.Cust_Cd);
            }
            return lRVal;
        }

        /// <summary>
        /// SortByAoCode, Sorts the Client by its AoCode 
        /// in acending order
        /// </summary>
        public void SortByAoCode()
        {
            this.Sort(this.SortByAoCode);
        }

        private int SortByAoCode(Mst_Cly_Off pFirst, Mst_Cly_Off pSecond)
        {
            Int32 lRVal = pFirst.Ao_Code.CompareTo(pSecond.Ao_Code);
            if (lRVal == 0)
            {
                lRVal = pFirst.Cust_Cd.CompareTo(pSecond.Cust_Cd);
            }
            return lRVal;
        }
        
    }
}
