/*
 * Groups the house-property entries for one customer under one of two modules, chosen by the
 * constructor argument: 1 gives HpS and any other value gives HpO. AddHpOthr hangs the
 * supplementary rows on their main entries by counter. SetNumbering then stamps each main entry
 * and the notes with the customer id and module, and Tds totals the entries.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Collections.Generic;

using abstraction.tattva;

using cyraVel.Common0708;

using log4net;

namespace cyraVel.Library0708
{
    #region AnxHpInfo [Transaction Class]
    [Serializable]
    public class HpInfo
    {
        private static ILog sLogger = LogManager.GetLogger(typeof(HpInfo));

        // magic number strategy to disguise One/Two
        private int mSorO;
        private eModules mHpModule = eModules.HpS;
        public Anx_Hp_Mn[] HpsMn = new Anx_Hp_Mn[0];
        public Anx_Notes AnxNotes = new Anx_Notes();
        public Mst_Anx_Notes[] MasterAnxNotes = new Mst_Anx_Notes[0];

        /// <summary>
        /// pSorO is kept so that SetNumbering can pass it on to every entry; for example, 2 selects
        /// HpO.
        /// </summary>
        public HpInfo(int pSorO)
        {
            this.mSorO = pSorO;
            this.mHpModule = (mSorO == 1) ? eModules.HpS : eModules.HpO;
        }

        /// <summary>
        /// Replaces OthersDedn on every main entry, so an entry with no matching rows ends up with
        /// an empty array. A row whose Hp_Ctr matches no main entry makes the lMap lookup throw
        /// KeyNotFoundException.
        /// </summary>
        public void AddHpOthr(Anx_Hp_Othr[] pOthr)
        {
            // convert to dictionary with hp_ctr as key
            Dictionary<int, Anx_Hp_Mn> lMap = new Dictionary<int, Anx_Hp_Mn>();
            Dictionary<Anx_Hp_Mn, List<Anx_Hp_Othr>> lDMap = new Dictionary<Anx_Hp_Mn, List<Anx_Hp_Othr>>();
            foreach (Anx_Hp_Mn lHpMn in this.HpsMn)
            {
                // If two main entries share a counter, the later one takes the key, and the
                // earlier one gets no rows.
                lMap[lHpMn.Hp_Ctr] = lHpMn;
                lDMap[lHpMn] = new List<Anx_Hp_Othr>();
            }
            foreach (Anx_Hp_Othr lHpOther in pOthr)
            {
                lDMap[lMap[lHpOther.Hp_Ctr]].Add(lHpOther);
            }
            foreach (Anx_Hp_Mn lHpMn in lDMap.Keys)
            {
                lHpMn.OthersDedn = lDMap[lHpMn].ToArray();
            }
        }

        /// <summary>
        /// Counters are assigned 1..n in array order, replacing whatever Hp_Ctr the entries had
        /// before.
        /// </summary>
        public void SetNumbering(Int64 pCustId)
        {
            int lHpCtr = 1;
            foreach (Anx_Hp_Mn lHpMn in this.HpsMn)
            {
                lHpMn.SetKeys(pCustId, lHpCtr++, this.mSorO);
            }

            this.AnxNotes.Cust_Id = pCustId;
            this.AnxNotes.Module = mHpModule.ToString();
        }

        public bool HasData
        {
            get { return this.HpsMn.Length > 0; }
        }

        /// <summary>
        /// The sum of every entry's Tds; 0 when there are no entries.
        /// </summary>
        public Double Tds
        {
            get
            {
                Double lTds = 0;
                foreach (Anx_Hp_Mn lHpMn in HpsMn)
                {
                    lTds += lHpMn.Tds;
                }
                return lTds;
            }
        }
    }
    #endregion
}
