/*
 * Keeps a year's main rows of type Anx_Cg_Mn together with their Anx_Cg_Othr child rows and note
 * records, in CgInfo and in the narrower SpecInfo. SetOtherItems and SetExp_CommnItems take a flat
 * list of children and pick a place for each by Cg_SubModule. A child either joins the main row
 * that has the same (Cg_Ctr, Cg_Module) pair, matched through a private key class, or goes into a
 * shared array. SetNumbering and SetDefaults renumber the mains 1..n in array order and copy each
 * main's module and counter onto its children, keeping that pair in step. CgMainColl filters and
 * sorts main rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using log4net;

using cyraVel.Common0708;
namespace cyraVel.Library0708
{
    [Serializable()]
    public class CgInfo
    {
        private static ILog sLogger = LogManager.GetLogger(typeof(CgInfo));

        /// <summary>
        /// Only the constructor sets this value, and SetNumbering copies it onto every main, child
        /// and note row.
        /// </summary>
        private int mYear_CN = 1;

        /// <summary>
        /// These arrays start empty rather than null, so the loops in SetOtherItems and
        /// SetNumbering can run before anything is loaded.
        /// </summary>
        public Anx_Cg_Mn[] MainItems = new Anx_Cg_Mn[] { };
        public Anx_Cg_Othr[] CommonExp = new Anx_Cg_Othr[] { };
        public Anx_Cg_Othr[] DmdGainST = new Anx_Cg_Othr[] { };
        public Anx_Cg_Othr[] DmdGainLT = new Anx_Cg_Othr[] { };
        public Anx_Notes AnxNotesLt = new Anx_Notes();
        public Anx_Notes AnxNotesSt = new Anx_Notes();
        public Anx_Notes AnxNotesXi = new Anx_Notes();
        public Mst_Anx_Notes[] MasterAnxNotes = new Mst_Anx_Notes[] { };
        public Mst_Partic[] MasterParticNotes = new Mst_Partic[] { };

        public CgInfo(int pYear_CN)
        {
            this.mYear_CN = pYear_CN;
        }

        public int Year_CN
        {
            get { return mYear_CN; }
        }

        /// <summary>
        /// MainItems must already be filled, because the keys are read from the mains' current
        /// Cg_Ctr and Cg_Module. A null or empty argument leaves every array as it was. Otherwise
        /// CommonExp, DmdGainST and DmdGainLT are replaced outright and become empty when no row of
        /// their sub-module is given.
        /// </summary>
        public void SetOtherItems(Anx_Cg_Othr[] pOtherItems)
        {
            if (pOtherItems != null && pOtherItems.Length > 0)
            {
                Dictionary<CgMainItemClassifier, Anx_Cg_Mn> lMains =
                            new Dictionary<CgMainItemClassifier, Anx_Cg_Mn>();
                Dictionary<Anx_Cg_Mn, List<Anx_Cg_Othr>> lTemp =
                    new Dictionary<Anx_Cg_Mn, List<Anx_Cg_Othr>>();
                Dictionary<Anx_Cg_Mn, List<Anx_Cg_Othr>> lExpItems =
                    new Dictionary<Anx_Cg_Mn, List<Anx_Cg_Othr>>();
                List<Anx_Cg_Othr> lCommnItems = new List<Anx_Cg_Othr>();
                List<Anx_Cg_Othr> lDmdCgSt = new List<Anx_Cg_Othr>();
                List<Anx_Cg_Othr> lDmdCgLt = new List<Anx_Cg_Othr>();

                // Builds the key index plus one empty list per main for deductions and one for
                // expenses, so a main with no children still ends up with empty arrays. When two
                // mains share a key, the later one replaces the earlier in lMains, and only it
                // receives children below.
                foreach (Anx_Cg_Mn lMain in MainItems)
                {
                        CgMainItemClassifier.Add(lMains, lMain);
                        lTemp[lMain] = new List<Anx_Cg_Othr>();
                        lExpItems[lMain] = new List<Anx_Cg_Othr>();
                }

                Anx_Cg_Mn lItem;
                // The looked-up main is used only by the IndivDedn and IndivExps cases. Rows whose
                // sub-module is none of the five handled values are dropped.
                foreach (Anx_Cg_Othr lOther in pOtherItems)
                {
                    lItem = null;
                        lMains.TryGetValue(new CgMainItemClassifier(lOther),
                                                out lItem);

                    switch (lOther.Cg_SubModule)
                    {
                        case iCgSubModule.IndivDedn:
                            lTemp[lItem].Add(lOther);
                            break;
                        case iCgSubModule.IndivExps:
                            lExpItems[lItem].Add(lOther);
                            break;
                        case iCgSubModule.CmnExps:
                            lCommnItems.Add(lOther);
                            break;
                        case iCgSubModule.DmdGainST:
                            lDmdCgSt.Add(lOther);
                            break;
                        case iCgSubModule.DmdGainLT:
                            lDmdCgLt.Add(lOther);
                            break;
                    }
                }
                    CommonExp = lCommnItems.ToArray();
                    DmdGainST = lDmdCgSt.ToArray();
                    DmdGainLT = lDmdCgLt.ToArray();
                // Each main in the index gets its expenses, and its deductions go to Deduction_LT
                // or Deduction_ST according to the main's module. A main of any other module
                // collects deductions that are then not stored.
                foreach (Anx_Cg_Mn lMainItem in lMains.Values)
                {
                    lMainItem.IndividualExpenses = lExpItems[lMainItem].ToArray();
                    if (lMainItem.Cg_Module == iCGMode.Long_T)
                    {
                        lMainItem.Deduction_LT = lTemp[lMainItem].ToArray();
                    }
                    else if (lMainItem.Cg_Module == iCGMode.Short_T)
                    {
                        lMainItem.Deduction_ST = lTemp[lMainItem].ToArray();
                    }
                }
            }
        }

        /// <summary>
        /// Overwrites counters in array order. For example, with three mains the counters become 1,
        /// 2 and 3, and the second main's two expenses get Cg_Ctr 2 with Cg_SCtr 1 and 2.
        /// Deduction_LT and Deduction_ST are each numbered from 1 and both tagged IndivDedn;
        /// SetOtherItems separates them again by the main's module.
        /// </summary>
        public void SetNumbering(Int64 pCustId)
        {
            int lCounter = 1, lSubCounter = 1;

            foreach (Anx_Cg_Mn lMainItem in MainItems)
            {
                lMainItem.Cust_Id = pCustId;
                lMainItem.Cg_Ctr = lCounter++;
                lMainItem.Year_CN = Year_CN;

                lSubCounter = 1;
                foreach (Anx_Cg_Othr lOther in lMainItem.IndividualExpenses)
                {
                    lOther.Cust_Id = pCustId;
                    lOther.Cg_Module = lMainItem.Cg_Module;
                    lOther.Cg_Ctr = lMainItem.Cg_Ctr;
                    lOther.Year_CN = Year_CN;
                    lOther.Cg_SubModule = iCgSubModule.IndivExps;
                    lOther.Cg_SCtr = lSubCounter++;
                }

                lSubCounter = 1;
                foreach (Anx_Cg_Othr lOther in lMainItem.Deduction_LT)
                {
                    lOther.Cust_Id = pCustId;
                    lOther.Cg_Module = lMainItem.Cg_Module;
                    lOther.Cg_Ctr = lMainItem.Cg_Ctr;
                    lOther.Year_CN = Year_CN;
                    lOther.Cg_SubModule = iCgSubModule.IndivDedn;
                    lOther.Cg_SCtr = lSubCounter++;
                }

                lSubCounter = 1;
                foreach (Anx_Cg_Othr lOther in lMainItem.Deduction_ST)
                {
                    lOther.Cust_Id = pCustId;
                    lOther.Cg_Module = lMainItem.Cg_Module;
                    lOther.Cg_Ctr = lMainItem.Cg_Ctr;
                    lOther.Year_CN = Year_CN;
                    lOther.Cg_SubModule = iCgSubModule.IndivDedn;
                    lOther.Cg_SCtr = lSubCounter++;
                }
            }

            // Common expenses get counter 0, which matches no numbered main, plus their own
            // sequence from 1. Their Cg_Module is left as it was.
            lSubCounter = 1;
            foreach (Anx_Cg_Othr lOther in CommonExp)
            {
                lOther.Cust_Id = pCustId;
                lOther.Year_CN = Year_CN;
                lOther.Cg_Ctr = 0;
                lOther.Cg_SubModule = iCgSubModule.CmnExps;
                lOther.Cg_SCtr = lSubCounter++;
            }

            // Demand rows get the fixed module values 1 and 2 and counter 0, but keep their
            // existing Cg_SCtr.
            foreach (Anx_Cg_Othr lOther in DmdGainST)
            {
                lOther.Cust_Id = pCustId;
                lOther.Year_CN = Year_CN;
                lOther.Cg_Module = 1;
                lOther.Cg_Ctr = 0;
                lOther.Cg_SubModule = iCgSubModule.DmdGainST;
            }

            foreach (Anx_Cg_Othr lOther in DmdGainLT)
            {
                lOther.Cust_Id = pCustId;
                lOther.Year_CN = Year_CN;
                lOther.Cg_Module = 2;
                lOther.Cg_Ctr = 0;
                lOther.Cg_SubModule = iCgSubModule.DmdGainLT;
            }

            // Each note record is labelled with the name of its eModules value, as Enum.ToString
            // produces it.
            AnxNotesSt.Cust_Id = pCustId;
            AnxNotesSt.Module = eModules.CgST.ToString();
            AnxNotesLt.Cust_Id = pCustId;
            AnxNotesLt.Module = eModules.CgLT.ToString();
            AnxNotesXi.Cust_Id = pCustId;
            AnxNotesXi.Module = eModules.CgXI.ToString();
        }

        /// <summary>
        /// Copies MainItems into a CgMainColl and keeps those whose module equals
        /// iCGMode.GetCgMode(pModule). Only main rows count, so child arrays alone never make this
        /// true.
        /// </summary>
        public bool HasData(eModules pModule)
        {
            CgMainColl _lMainColl = new CgMainColl(MainItems);
            CgMainColl _lFilteredColl = _lMainColl[pModule];

            return _lFilteredColl.Count>0;
        }

        /// <summary>
        /// Dictionary key built from a row's Cg_Ctr and Cg_Module, so that a main row and a child
        /// row carrying the same pair find each other.
        /// </summary>
        private class CgMainItemClassifier
        {
            public int Counter = 0;
            public int Module = 0;

            public CgMainItemClassifier(Anx_Cg_Mn lMain)
            {
                Counter = lMain.Cg_Ctr;
                Module = lMain.Cg_Module;
            }

            public CgMainItemClassifier(Anx_Cg_Othr lOther)
            {
                Counter = lOther.Cg_Ctr;
                Module = lOther.Cg_Module;
            }

            public static void Add(Dictionary<CgMainItemClassifier, Anx_Cg_Mn> lMains,
                                Anx_Cg_Mn lMain)
            {
                lMains[new CgMainItemClassifier(lMain)] = lMain;
            }

            /// <summary>
            /// Equal only when the runtime type is exactly this class and both Counter and Module
            /// match.
            /// </summary>
            public override bool Equals(object obj)
            {
                bool lRetVal = false;

                if (typeof(CgMainItemClassifier).Equals(obj.GetType()))
                {
                    CgMainItemClassifier lClassifier = (CgMainItemClassifier)obj;
                    lRetVal = Counter.Equals(lClassifier.Counter) &&
                            Module.Equals(lClassifier.Module);
                }

                return lRetVal;
            }

            /// <summary>
            /// Hashes the text "cyraVel.Library0708.CgInfo+CgMainItemClassifier:Module:Counter", so
            /// equal keys give equal hashes. The separator keeps Module 1, Counter 23 and Module
            /// 12, Counter 3 apart, as "…:1:23" against "…:12:3".
            /// </summary>
            public override int GetHashCode()
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(typeof(CgMainItemClassifier).FullName);
                sb.Append(":");
                sb.Append(Module);
                sb.Append(":");
                sb.Append(Counter);

                return sb.ToString().GetHashCode();
            }
        }
    }

    /// <summary>
    /// Same layout as CgInfo for a single module. SetDefaults forces every main, expense and common
    /// row to iCGMode.Specu_Incm, and only IndivExps and CmnExps children are handled.
    /// </summary>
    [Serializable()]
    public class SpecInfo
    {
        private int mYear_CN = 1;

        public Anx_Cg_Mn[] MainItems = new Anx_Cg_Mn[] { };
        public Anx_Cg_Othr[] CommonExp = new Anx_Cg_Othr[] { };
        public Anx_Notes AnxNotes = new Anx_Notes();
        public Mst_Anx_Notes[] MasterAnxNotes = new Mst_Anx_Notes[] { };
        public Mst_Partic[] MasterParticNotes = new Mst_Partic[] { };


        public SpecInfo(int pYear_CN)
        {
            this.mYear_CN = pYear_CN;
        }

        public int Year_CN
        {
            get { return mYear_CN; }
        }

        /// <summary>
        /// Keys come from the mains' values at call time, so after SetDefaults children are matched
        /// against the renumbered counters and the forced module. Rows of other sub-modules are
        /// dropped, and null or empty input changes nothing.
        /// </summary>
        public void SetExp_CommnItems(Anx_Cg_Othr[] pOtherItems)
        {
            if (pOtherItems != null && pOtherItems.Length > 0)
            {
                Dictionary<SiMainItemClassifier, Anx_Cg_Mn> lMains =
                            new Dictionary<SiMainItemClassifier, Anx_Cg_Mn>();
                Dictionary<Anx_Cg_Mn, List<Anx_Cg_Othr>> lTemp =
                    new Dictionary<Anx_Cg_Mn, List<Anx_Cg_Othr>>();
                List<Anx_Cg_Othr> lCommnItems = new List<Anx_Cg_Othr>();

                foreach (Anx_Cg_Mn lMain in MainItems)
                {
                    SiMainItemClassifier.Add(lMains, lMain);
                    lTemp[lMain] = new List<Anx_Cg_Othr>();
                }

                Anx_Cg_Mn lItem;
                foreach (Anx_Cg_Othr lOther in pOtherItems)
                {
                    lItem = null;
                    lMains.TryGetValue(new SiMainItemClassifier(lOther),
                                            out lItem);

                    switch (lOther.Cg_SubModule)
                    {
                        case iCgSubModule.IndivExps:
                            lTemp[lItem].Add(lOther);
                            break;
                        case iCgSubModule.CmnExps:
                            lCommnItems.Add(lOther);
                            break;
                    }
                }

                CommonExp = lCommnItems.ToArray();
                foreach (Anx_Cg_Mn lMainItem in lMains.Values)
                {
                    lMainItem.IndividualExpenses = lTemp[lMainItem].ToArray();
                }
            }
        }

        /// <summary>
        /// Unlike SetNumbering, this also forces the module onto each main, and common rows get the
        /// module as well as their Cg_SCtr.
        /// </summary>
        public void SetDefaults(Int64 pCustId)
        {
            int lCounter = 1, lSubCounter = 1;

            foreach (Anx_Cg_Mn lMainItem in MainItems)
            {
                lMainItem.Cust_Id = pCustId;
                lMainItem.Year_CN = Year_CN;
                lMainItem.Cg_Module = iCGMode.Specu_Incm;
                lMainItem.Cg_Ctr = lCounter++;

                lSubCounter = 1;
                foreach (Anx_Cg_Othr lOther in lMainItem.IndividualExpenses)
                {
                    lOther.Cust_Id = pCustId;
                    lOther.Year_CN = Year_CN;
                    lOther.Cg_Module = iCGMode.Specu_Incm;
                    lOther.Cg_Ctr = lMainItem.Cg_Ctr;
                    lOther.Cg_SubModule = iCgSubModule.IndivExps;
                    lOther.Cg_SCtr = lSubCounter++;
                }
            }

            lSubCounter = 1;
            foreach (Anx_Cg_Othr lOther in CommonExp)
            {
                lOther.Cust_Id = pCustId;
                lOther.Year_CN = Year_CN;
                lOther.Cg_Module = iCGMode.Specu_Incm;
                lOther.Cg_Ctr = 0;
                lOther.Cg_SCtr = lSubCounter++;
                lOther.Cg_SubModule = iCgSubModule.CmnExps;
            }

            AnxNotes.Cust_Id = pCustId;
            AnxNotes.Module = eModules.BpSI.ToString();
        }

        public bool HasData(eModules pModule)
        {
            CgMainColl _lMainColl = new CgMainColl(MainItems);
            CgMainColl _lFilteredColl = _lMainColl[pModule];

            return _lFilteredColl.Count > 0;
        }

        /// <summary>
        /// Key type with the same rules as CgMainItemClassifier. Its hash text starts with its own
        /// type name, and its Equals rejects any other type.
        /// </summary>
        private class SiMainItemClassifier
        {
            public int Counter = 0;
            public int Module = 0;

            public SiMainItemClassifier(Anx_Cg_Mn lMain)
            {
                Counter = lMain.Cg_Ctr;
                Module = lMain.Cg_Module;
            }

            public SiMainItemClassifier(Anx_Cg_Othr lOther)
            {
                Counter = lOther.Cg_Ctr;
                Module = lOther.Cg_Module;
            }

            public static void Add(Dictionary<SiMainItemClassifier, Anx_Cg_Mn> lMains,
                                Anx_Cg_Mn lMain)
            {
                lMains[new SiMainItemClassifier(lMain)] = lMain;
            }

            public override bool Equals(object obj)
            {
                bool lRetVal = false;

                if (typeof(SiMainItemClassifier).Equals(obj.GetType()))
                {
                    SiMainItemClassifier lClassifier = (SiMainItemClassifier)obj;
                    lRetVal = Counter.Equals(lClassifier.Counter) &&
                            Module.Equals(lClassifier.Module);
                }

                return lRetVal;
            }

            public override int GetHashCode()
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(typeof(SiMainItemClassifier).FullName);
                sb.Append(":");
                sb.Append(Module);
                sb.Append(":");
                sb.Append(Counter);

                return sb.ToString().GetHashCode();
            }
        }
    }


    public class CgMainColl : List<Anx_Cg_Mn>
    {
        public CgMainColl()
        { }

        public CgMainColl(IEnumerable<Anx_Cg_Mn> pMains)
            : base(pMains)
        {
        }

        /// <summary>
        /// Returns a new collection holding the same row objects whose Cg_Module equals the mode
        /// mapped from pModule. Adding to or removing from this list later does not change the
        /// result.
        /// </summary>
        public CgMainColl this[eModules pModule]
        {
            get
            {
                CgMainColl _lRetColl = new CgMainColl();
                int _lMode = iCGMode.GetCgMode(pModule);
                foreach (Anx_Cg_Mn lMItem in this)
                {
                    if (lMItem.Cg_Module == _lMode)
                        _lRetColl.Add(lMItem);
                }

                return _lRetColl;
            }
        }

        /// <summary>
        /// List.Sort is not stable, so mains with equal Cg_Ctr may come out in any order.
        /// </summary>
        public void SortByCounter()
        {
            this.Sort(new Comparison<Anx_Cg_Mn>(this.SortByCounter));
        }

        private int SortByCounter(Anx_Cg_Mn lFirst, Anx_Cg_Mn lSecond)
        {
            return lFirst.Cg_Ctr.CompareTo(lSecond.Cg_Ctr);
        }

        public void SortByName()
        {
            this.Sort(new Comparison<Anx_Cg_Mn>(this.SortByName));
        }

        /// <summary>
        /// string.CompareTo orders names by the current culture's rules.
        /// </summary>
        private int SortByName(Anx_Cg_Mn pFirst, Anx_Cg_Mn pSecond)
        {
            return pFirst.Cg_Name.CompareTo(pSecond.Cg_Name);
        }
    }
}
