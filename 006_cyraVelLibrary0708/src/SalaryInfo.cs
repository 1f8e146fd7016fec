/*
 * Gathers a customer's salary rows, notes and master lists into one object and distributes detail
 * rows onto their salary parents. AddSalariesOthr matches each detail row to the Anx_Sal_Mn with
 * the same Co_Ctr and sorts it by code prefix into allowances, perquisites or deductions.
 * SetNumbering then gives the salary rows their customer keys and counters, and Tds totals their
 * TDS.
 */
using System;
using System.Collections.Generic;
using abstraction.tattva;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.sql;
using abstraction.tattva.winforms;
using abstraction.tattva.csv;

namespace cyraVel.Library0708
{
    [Serializable()]
    public class SalaryInfo
    {
        public Anx_Sal_Mn[] SalariesMn = new Anx_Sal_Mn[0];
        public Anx_Notes AnxNotes = new Anx_Notes();
        public Mst_Anx_Notes[] MasterAnxNotes=new Mst_Anx_Notes[0];
        public Mst_Partic[] MasterParticNotes=new Mst_Partic[0];
        public bool UpdateInTds;

        /// <summary>
        /// Each call replaces OthersAllc, OthersDedn and OthersPrqs on every salary row, so rows
        /// with no matching details end with empty arrays. A detail whose Co_Ctr has no salary row
        /// throws KeyNotFoundException, and if two salary rows share a Co_Ctr, the details go to
        /// the later one.
        /// </summary>
        public void AddSalariesOthr(Anx_Sal_Othr[] pOthr)
        {
            Dictionary<int, Anx_Sal_Mn> lKeyAssoc = new Dictionary<int, Anx_Sal_Mn>();
            Dictionary<Anx_Sal_Mn, List<Anx_Sal_Othr>> lValueAssoc = new Dictionary<Anx_Sal_Mn, List<Anx_Sal_Othr>>();
            foreach (Anx_Sal_Mn lSal in this.SalariesMn)
            {
                lKeyAssoc[lSal.Co_Ctr] = lSal;
                lValueAssoc[lSal] = new List<Anx_Sal_Othr>();
            }
            foreach (Anx_Sal_Othr lOthr in pOthr)
            {
                lValueAssoc[lKeyAssoc[lOthr.Co_Ctr]].Add(lOthr);
            }
            foreach (Anx_Sal_Mn lSal in lValueAssoc.Keys)
            {
                List<Anx_Sal_Othr> lOthrList = lValueAssoc[lSal];
                List<Anx_Sal_Othr> lOthrAllc = new List<Anx_Sal_Othr>();
                List<Anx_Sal_Othr> lOthrDedn = new List<Anx_Sal_Othr>();
                List<Anx_Sal_Othr> lOthrPrqs = new List<Anx_Sal_Othr>();
                foreach (Anx_Sal_Othr lOthr in lOthrList)
                {
                    // The first five characters pick the group. A code shorter than five
                    // characters makes Substring throw, and an unknown prefix is only logged and
                    // dropped.
                    switch (lOthr.P_Fix_Cd.Substring(0, 5))
                    {
                        case "01_Mn":
                            {
                                lOthrAllc.Add(lOthr);
                                break;
                            }
                        case "01Prk":
                            {
                                lOthrPrqs.Add(lOthr);
                                break;
                            }
                        case "01Ddn":
                            {
                                lOthrDedn.Add(lOthr);
                                break;
                            }
                        default:
                            {
                                sLogger.Warn("unfiltered: [" + lOthr.P_Fix_Cd + "]");
                                break;
                            }
                    }
                }
                lSal.OthersDedn = lOthrDedn.ToArray();
                lSal.OthersAllc = lOthrAllc.ToArray();
                lSal.OthersPrqs = lOthrPrqs.ToArray();
            }
        }

        public void SetNumbering(long pCustId)
        {
            // Counters follow array order starting at 1; for example, three rows get 1, 2 and 3.
            int lCtr = 1;
            foreach (Anx_Sal_Mn lSal in this.SalariesMn)
            {
                lSal.SetKeys(pCustId, lCtr++);
            }
            this.AnxNotes.Cust_Id = pCustId;
            this.AnxNotes.Module = cyraVel.Common0708.eModules.SAL.ToString();
        }

        public bool HasData
        {
            get
            {
                return this.SalariesMn.Length > 0;
            }
        }

        /// <summary>
        /// Sum of TDS over all salary rows, which is 0 when there are none.
        /// </summary>
        public double Tds
        {
            get
            {
                double lRes = 0d;
                foreach (Anx_Sal_Mn lSal in this.SalariesMn)
                {
                    lRes += lSal.TDS;
                }
                return lRes;
            }
        }

        static log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(SalaryInfo));
    }
}
