/*
 * Sorts a flat array of module rows into four arrays by the first three characters of each row's
 * P_Fix_Cd, then stamps a customer id onto them and renumbers two of the groups. SetCustId_Ctr and
 * HasData read only the arrays that SplitD6aModules fills, so the split has to run first. Until it
 * does, every array is empty and HasData is false.
 */
using System;
using System.Collections.Generic;

using cyraVel.Common0708;
using cyraVel.Library;

using log4net;

namespace cyraVel.Library0708
{
    [Serializable]
    public class D6aInfo
    {
        static ILog sLogger = LogManager.GetLogger(typeof(D6aInfo));
        public D6aInfo()
        { }

        /// <summary>
        /// Each array starts empty rather than null, so the loops and Length checks below work
        /// before any split.
        /// </summary>
        public Anx_D6a_Mn[] D80cMn = new Anx_D6a_Mn[0];
        public Anx_D6a_Mn[] D6aMn = new Anx_D6a_Mn[0];        //D6a،D6b،D6c

        public Anx_D6a_Mn[] Rlf89 = new Anx_D6a_Mn[0];
        public Anx_D6a_Mn[] Rlf90 = new Anx_D6a_Mn[0];
        public Anx_Notes AnxNotes = new Anx_Notes();
		public Mst_Anx_Notes[] MasterAnxNotes = new Mst_Anx_Notes[0];
		public Mst_Partic[] MasterParticNotes = new Mst_Partic[0];

		/// <summary>
		/// Rebuilds all four arrays from scratch, so rows from an earlier call are dropped; order
		/// within each group follows pModul.
		/// </summary>
		public void SplitD6aModules(Anx_D6a_Mn[] pModul)
        {
            List<Anx_D6a_Mn> lD80c = new List<Anx_D6a_Mn>(); //(061)
            List<Anx_D6a_Mn> lD6a = new List<Anx_D6a_Mn>();    // D6a،D6b،D6c
            
            List<Anx_D6a_Mn> lRlf89 = new List<Anx_D6a_Mn>();    //(065)
            List<Anx_D6a_Mn> lRlf90 = new List<Anx_D6a_Mn>();    //(066)

            foreach (Anx_D6a_Mn lM in pModul)
            {
                // P_Fix_Cd must be non-null and at least three characters long, or Substring
                // throws; the fields are assigned only after the loop, so they then keep their old
                // contents.
                string lKey =lM.P_Fix_Cd.Substring(0, 3);

                switch (lKey)
                {
                    case "061":
                        lD80c.Add(lM);
                        break;
                    case "062":
                        lD6a.Add(lM);
                        break;
                    case "065":
                        lRlf89.Add(lM);
                        break;
                    case "066":
                        lRlf90.Add(lM);
                        break;
                    default:
                        // A row with any other prefix is logged and left out of every array.
                        sLogger.Error("Error : To implement" + lM.P_Fix_Cd);
                        break;
                }//switch
            }//foreach

            D80cMn = lD80c.ToArray();
            D6aMn = lD6a.ToArray();         //D6a,D6b,D6c

            Rlf89 = lRlf89.ToArray();
            Rlf90 = lRlf90.ToArray();
        }

        /// <summary>
        /// It writes pCustId into each row of the four arrays and into AnxNotes, whose Module
        /// becomes the D6A name from eModules.
        /// </summary>
        public void SetCustId_Ctr(Int64 pCustId)
        {
            foreach (Anx_D6a_Mn lMd in D80cMn)
            {
                lMd.Cust_Id = pCustId;
            }
            foreach (Anx_D6a_Mn lMd in D6aMn)
            {
                lMd.Cust_Id = pCustId;
            }

            // Rows in each of these two groups are numbered from 1 in array order, so three Rlf89
            // rows get D_Ctr 1, 2 and 3, and the counter restarts for Rlf90. The new P_Fix_Cd
            // keeps its three-character prefix, so a later split still puts the row in the same
            // group.
            int Ctr = 1;
            foreach (Anx_D6a_Mn lMd in Rlf89)
            {
                lMd.Cust_Id = pCustId;
                lMd.P_Fix_Cd = "065_Rlf89";
                lMd.D_Ctr = Ctr++;
            }
            Ctr = 1;
            foreach (Anx_D6a_Mn lMd in Rlf90)
            {
                lMd.Cust_Id = pCustId;
                lMd.P_Fix_Cd = "066_Rlf90";
                lMd.D_Ctr = Ctr++;
            }

            AnxNotes.Cust_Id = pCustId;
            AnxNotes.Module = eModules.D6A.ToString();
        }

        /// <summary>
        /// Only the four split arrays count; AnxNotes and the two master arrays are ignored.
        /// </summary>
        public bool HasData
        {
            get
            {
                return D80cMn.Length > 0 ||
                    D6aMn.Length > 0 ||
                    Rlf89.Length > 0 ||
                    Rlf90.Length > 0;
            }
        }
    }
}
