/*
 * Bundles a customer's Ifos entries, split into IfosMn and IfosDed, with the Anx_Notes and master
 * note tables that go with them. SplitIfosModules fills the two arrays from one mixed array by
 * code prefix. SetCustId_Ctr then stamps a customer id on every entry and on the notes, so it must
 * run after the split to reach the new entries.
 */
namespace cyraVel.Library0708
{
    using cyraVel.Common0708;
    using log4net;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class IfosInfo
    {
        private static ILog sLogger = LogManager.GetLogger(typeof(IfosInfo));
        public Anx_Notes AnxNotes = new Anx_Notes();
        public Mst_Anx_Notes[] MasterAnxNotes = new Mst_Anx_Notes[0];
        public Mst_Partic[] MasterParticNotes = new Mst_Partic[0];
        public Anx_Ifos_Mn[] IfosMn = new Anx_Ifos_Mn[0];
        public Anx_Ifos_Mn[] IfosDed = new Anx_Ifos_Mn[0];
        public bool UpdateInTds;

        public void SetCustId_Ctr(long pCustId)
        {
            foreach (Anx_Ifos_Mn mn in this.IfosMn)
            {
                mn.Cust_Id = pCustId;
            }
            foreach (Anx_Ifos_Mn mn2 in this.IfosDed)
            {
                mn2.Cust_Id = pCustId;
            }
            this.AnxNotes.Cust_Id = pCustId;
            // Tags the notes with the enum member name, the string "IFOS".
            this.AnxNotes.Module = eModules.IFOS.ToString();
        }

        public void SplitIfosModules(Anx_Ifos_Mn[] pModul)
        {
            List<Anx_Ifos_Mn> list = new List<Anx_Ifos_Mn>();
            List<Anx_Ifos_Mn> list2 = new List<Anx_Ifos_Mn>();
            foreach (Anx_Ifos_Mn mn in pModul)
            {
                string str;
                // P_Fix_Cd must be non-null and at least three characters long, or Substring
                // throws. Codes starting "051" go to list, codes starting "052" go to list2, and
                // any other prefix is skipped: for "051001", "052003" and "060001", the first
                // lands in IfosMn, the second in IfosDed and the third is dropped.
                if ((str = mn.P_Fix_Cd.Substring(0, 3)) != null)
                {
                    if (!(str == "051"))
                    {
                        if (str != "052")
                        {
                            continue;
                        }
                    }
                    else
                    {
                        list.Add(mn);
                        continue;
                    }
                    list2.Add(mn);
                }
            }
            // Both arrays are replaced, not appended to, so entries from an earlier split are
            // discarded.
            this.IfosMn = list.ToArray();
            this.IfosDed = list2.ToArray();
        }

        public bool HasData
        {
            get
            {
                // Checks only the two entry arrays, so notes alone don't count as data.
                return ((this.IfosMn.Length > 0) || (this.IfosDed.Length > 0));
            }
        }
    }
}
