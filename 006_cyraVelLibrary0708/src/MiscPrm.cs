/*
 * Anx_Misc_Prm is one parameter row, mapped to a MySQL table through attributes that mark Cust_Id,
 * Module, P_Fix_Cd, M_Ctr and M_SCtr as the key. The collection classes sort rows, filter them by
 * code and total M_Amt1. Each Info class receives loaded rows, sorts or splits them by P_Fix_Cd,
 * and stamps Cust_Id and Module on them before they are saved. MinorInfo groups rows by M_Ctr into
 * MinorChild objects, and each child lays its rows over the master parameter list "071", filling
 * gaps with blank items.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

using cyraVel.Common0708;

using log4net;

namespace cyraVel.Library0708
{
    [Serializable]
    [MysqlTable(typeof(cs0708))]
    public class Anx_Misc_Prm : iParameterObject, ICloneable
    {
        /// <summary>
        /// The new row has zero amounts and an empty description, so MinorChild.SaveItems leaves it
        /// out unless the user fills it in.
        /// </summary>
        public static Anx_Misc_Prm CreateBlankItem(Parameter lParam)
        {
            Anx_Misc_Prm lItem = new Anx_Misc_Prm();
            lItem.P_Fix_Cd = lParam.P_Fix_Cd;
            lItem.P_Items = lParam.P_Items;
            return lItem;
        }


        #region Database Elements

        public const String col_Misc_Module = "Module";

        /// <summary>
        /// The -1 default means no customer yet; the setters in the Info classes overwrite it
        /// before saving.
        /// </summary>
        private long mCust_Id = -1;
        [Data(20)]
        [MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }

        private String mModule = "";
        [Data(5)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public String Module
        {
            get { return mModule; }
            set { mModule = value; }
        }

        private String mP_Fix_Cd = "";
        [Data(20)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlReferenceColumn(typeof(Parameter), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        public String P_Fix_Cd
        {
            get { return mP_Fix_Cd; }
            set { mP_Fix_Cd = value; }
        }

        private int mM_Ctr;
        [Data(04)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int M_Ctr
        {
            get { return mM_Ctr; }
            set { mM_Ctr = value; }
        }

        private int mM_SCtr;
        [Data(04)]
        [MysqlPrimaryKeyColumn]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int M_SCtr
        {
            get { return mM_SCtr; }
            set { mM_SCtr = value; }
        }

        /// <summary>
        /// NullValue -1L matches the field default, so an unset reference maps to a null column.
        /// </summary>
        private long mMCust_Id = -1;
        [Data(20, NullValue = -1L)]
        [MysqlColumn]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public long MCust_Id
        {
            get { return mMCust_Id; }
            set { mMCust_Id = value; }
        }

        private String mM_Desc = "";
        [Data(50, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        [ParamDataColumn("dt2", Header = "D e s c r i p t i o n", Width = 330, ShowParticList = true)]
        [NpcCol("dt2", Header = "D e s c r i p t i o n", Width = 330, ShowParticList = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public String M_Desc
        {
            get { return mM_Desc; }
            set { mM_Desc = value; }
        }

        private double mM_Amt1;
        [Data(15, Decimals = 2, NullValue = 0d)]
        [MysqlColumn(NotNull = false)]
        [ParamDataColumn("dt2", Header = "A m o u n t", Width = 100, Format = "N2", Alignment = "MiddleRight")]
        [NpcCol("dt2", Header = "A m o u n t", Width = 100, Format = "N2", Alignment = DataGridViewContentAlignment.MiddleRight)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double M_Amt1
        {
            get { return mM_Amt1; }
            set { mM_Amt1 = value; }
        }

        private double mM_Amt2;
        [Data(15, Decimals = 2, NullValue = 0d)]
        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double M_Amt2
        {
            get { return mM_Amt2; }
            set { mM_Amt2 = value; }
        }

        private int mM_Type;
        [Data(1, NullValue = 0)]
        [MysqlColumn(NotNull = false)]
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int M_Type
        {
            get { return mM_Type; }
            set { mM_Type = value; }
        }

        private string mP_Sections = "";
        [Data(10, NullValue = "")]
        [MysqlColumn(NotNull=false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string P_Sections
        {
            get { return mP_Sections; }
            set { mP_Sections = value; }
        }

        /// <summary>
        /// This has no Data or Mysql attribute, so it is not stored; MinorChild and CreateBlankItem
        /// copy it from the master Parameter.
        /// </summary>
        private string mP_Items = String.Empty;
        public string P_Items
        {
            get { return mP_Items; }
            set { mP_Items = value; }
        }

        /// <summary>
        /// Aliases of M_Amt1 and M_Ctr, so writes through the P_ names change the stored columns.
        /// </summary>
        public double P_Amount
        {
            get { return M_Amt1; }
            set { M_Amt1 = value; }
        }

        public int P_Ctr
        {
            get { return M_Ctr; }
            set { M_Ctr = value; }
        }
        #endregion


        #region ICloneable Members

        /// <summary>
        /// Every field is a value type or a string, so the shallow MemberwiseClone already yields
        /// an independent row.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
    }

    public class MiscPrmCollection :List<Anx_Misc_Prm>
    {
        public MiscPrmCollection() { }
        public MiscPrmCollection(IEnumerable<Anx_Misc_Prm> pList)
            : base(pList)
        { }

        public void SortByCounter()
        {
            this.Sort(this.CompareCounter);
        }

        /// <summary>
        /// Orders by M_Ctr, then M_SCtr; for example (2,1) against (2,3) gives -2, so the first row
        /// sorts earlier.
        /// </summary>
        private int CompareCounter(Anx_Misc_Prm lFirst, Anx_Misc_Prm lSecond)
        {
            if (lFirst.M_Ctr == lSecond.M_Ctr)
                return lFirst.M_SCtr - lSecond.M_SCtr;
            return lFirst.M_Ctr - lSecond.M_Ctr;
        }
    }


    [Serializable]
    public class XmptIncmInfo
    {
        private static ILog sLogger = LogManager.GetLogger(typeof(XmptIncmInfo));

        public Anx_Misc_Prm[] XmptIMn = new Anx_Misc_Prm[0];
        public Anx_Notes AnxNotes = new Anx_Notes();
        public Mst_Anx_Notes[] MasterAnxNotes = new Mst_Anx_Notes[0];
        public Mst_Partic[] MasterParticNotes = new Mst_Partic[0];

        /// <summary>
        /// Stores the caller's array itself, so SetCustIdModule then changes the caller's rows as
        /// well.
        /// </summary>
        public void AddXmptIncms(Anx_Misc_Prm[] pModul)
        {
            this.XmptIMn = pModul;
        }

        /// <summary>
        /// Every row and the notes are stamped with the ICX module; row counters are left
        /// unchanged.
        /// </summary>
        public void SetCustIdModule(long pCustId)
        {
            foreach (Anx_Misc_Prm lModItem in this.XmptIMn)
            {
                lModItem.Cust_Id = pCustId;
                lModItem.Module = eModules.ICX.ToString();
            }
            this.AnxNotes.Cust_Id = pCustId;
            this.AnxNotes.Module = eModules.ICX.ToString();
        }

        public bool HasData
        {
            get { return this.XmptIMn.Length > 0; }
        }
    }

    [Serializable]
    public class Xmpt11Info
    {
        /// <summary>
        /// Rows with a 073 code in the first list go to XmptMn and rows with a listed 074 code go
        /// to DmdIncm; any other code is dropped. Both arrays are replaced, even when a list ends
        /// up empty.
        /// </summary>
        public void AddXmptIncms(Anx_Misc_Prm[] pModul)
        {
            List<Anx_Misc_Prm> lNewData = new List<Anx_Misc_Prm>();
            List<Anx_Misc_Prm> lDmdData = new List<Anx_Misc_Prm>();
            foreach (Anx_Misc_Prm lItem in pModul)
            {
                switch (lItem.P_Fix_Cd)
                {
                    case "073_AF_15":
                    case "073_AS_CT":
                    case "073_ADS_EYr":
                    case "073_AD_11_1":
                    case "073_AA_SP11":
                    case "073_11_1a":
                    case "073_11_1c":
                    case "073_11_1d":
                    case "073_ChrRlgs":
                    case "073_13a":
                    case "073_Othrs":
                        lNewData.Add(lItem);
                        break;

                    case "074_11_1B":
                    case "074_11_3":
                    case "074_13":
                    case "074_12_2":
                    case "074_Others":
                        lDmdData.Add(lItem);
                        break;
                }
            }

            this.XmptMn = lNewData.ToArray();
            this.DmdIncm = lDmdData.ToArray();
        }

        public void SetCustIdModule(long pCustId)
        {
            foreach (Anx_Misc_Prm lModItem in this.XmptMn)
            {
                lModItem.Cust_Id = pCustId;
                lModItem.Module = eModules.XCT.ToString();
            }

            // A null DmdIncm is passed over here; an empty one is skipped too.
            if (this.DmdIncm != null && this.DmdIncm.Length > 0)
            {
                foreach (Anx_Misc_Prm lModItem in this.DmdIncm)
                {
                    lModItem.Cust_Id = pCustId;
                    lModItem.Module = eModules.XCT.ToString();
                }
            }
            this.AnxNotes.Cust_Id = pCustId;
            this.AnxNotes.Module = eModules.XCT.ToString();
        }

        public bool HasData
        {
            // True if either group has a row.
            get { return this.XmptMn.Length > 0 || this.DmdIncm.Length > 0; }
        }

        private static ILog sLogger = LogManager.GetLogger(typeof(Xmpt11Info));

        public Anx_Misc_Prm[] XmptMn = new Anx_Misc_Prm[0];
        public Anx_Misc_Prm[] DmdIncm = new Anx_Misc_Prm[0];
        public Anx_Notes AnxNotes = new Anx_Notes();
        public Mst_Anx_Notes[] MasterAnxNotes = new Mst_Anx_Notes[0];
        public Mst_Partic[] MasterParticNotes = new Mst_Partic[0];
    }

    public class XmptIncmCollection : List<Anx_Misc_Prm>
    {
        public XmptIncmCollection() { }
        public XmptIncmCollection(IList<Anx_Misc_Prm> pItems) : base(pItems) { }

        /// <summary>
        /// Returns a new collection holding the same row objects, matched by exact, case-sensitive
        /// equality on P_Fix_Cd. A null pFixCd throws.
        /// </summary>
        public XmptIncmCollection this[String pFixCd]
        {
            get {
                XmptIncmCollection lCollection = new XmptIncmCollection();
                foreach (Anx_Misc_Prm lItem in this)
                {
                    if (pFixCd.Equals(lItem.P_Fix_Cd))
                        lCollection.Add(lItem);
                }
                return lCollection;
            }
        }

        public void SortBySubCtr()
        {
            this.Sort(this.CompareSubCtr);
        }

        /// <summary>
        /// Compares only M_SCtr; List.Sort is not stable, so rows with equal sub counters may
        /// change places.
        /// </summary>
        private int CompareSubCtr(Anx_Misc_Prm lFirst, Anx_Misc_Prm lSecond)
        {
            return lFirst.M_SCtr - lSecond.M_SCtr;
        }

        public void SortByDescription()
        {
            this.Sort(this.CompareDescription);
        }

        /// <summary>
        /// String.CompareTo compares by the current culture, and a null M_Desc on the first row
        /// would throw.
        /// </summary>
        private int CompareDescription(Anx_Misc_Prm lFirst, Anx_Misc_Prm lSecond)
        {
            return lFirst.M_Desc.CompareTo(lSecond.M_Desc);
        }

        /// <summary>
        /// Adds up M_Amt1 only; M_Amt2 is ignored, and an empty collection gives 0.
        /// </summary>
        public double TotalAmount
        {
            get
            {
                double lTotalAmount = 0.0D;
                foreach (Anx_Misc_Prm lMiscPrm in this)
                {
                    lTotalAmount += lMiscPrm.M_Amt1;
                }
                return lTotalAmount;
            }
        }
    }

    public class Xmpt11Collection : List<Anx_Misc_Prm>
    {
        public Xmpt11Collection() { }
        public Xmpt11Collection(IList<Anx_Misc_Prm> pItems) : base(pItems) { }

        /// <summary>
        /// These are set only as a side effect of the indexer below, or through their setters.
        /// </summary>
        private Double mAmtSpent = 0;
        private Double mAmtDmdSpent = 0;
        /// <summary>
        /// As well as filtering by pFixCd, this walks every row and records the M_Amt1 of the
        /// 073_AS_CT and 073_ADS_EYr rows. The last match wins, and if neither code is present the
        /// values from before are kept. AmtSpent and AmtDmdSpent therefore reflect the latest
        /// lookup.
        /// </summary>
        public Xmpt11Collection this[String pFixCd]
        {
            get
            {
                Xmpt11Collection lCollection = new Xmpt11Collection();
                foreach (Anx_Misc_Prm lItem in this)
                {
                    if (pFixCd.Equals(lItem.P_Fix_Cd))
                        lCollection.Add(lItem);
                    if (lItem.P_Fix_Cd.Equals("073_AS_CT"))
                        mAmtSpent = lItem.M_Amt1;
                    if (lItem.P_Fix_Cd.Equals("073_ADS_EYr"))
                        mAmtDmdSpent = lItem.M_Amt1;
                }
                return lCollection;
            }
        }

        public Double AmtSpent
        {
            get { return mAmtSpent; }
            set { mAmtSpent = value; }
        }
        public Double AmtDmdSpent
        {
            get { return mAmtDmdSpent; }
            set { mAmtDmdSpent = value; }
        }

        public void SortBySubCtr()
        {
            this.Sort(this.CompareSubCtr);
        }

        private int CompareSubCtr(Anx_Misc_Prm lFirst, Anx_Misc_Prm lSecond)
        {
            return lFirst.M_SCtr - lSecond.M_SCtr;
        }

        public double TotalAmount
        {
            get
            {
                double lTotalAmount = 0.0D;
                foreach (Anx_Misc_Prm lMiscPrm in this)
                {
                    lTotalAmount += lMiscPrm.M_Amt1;
                }
                return lTotalAmount;
            }
        }
    }

    [Serializable]
    public class AgrAopInfo
    {
        /// <summary>
        /// Picks the row for each of the three codes, and a later duplicate overwrites an earlier
        /// one. Any code not found leaves the blank default object in place, and other codes are
        /// ignored.
        /// </summary>
        public void SplitAgrAopIncm(Anx_Misc_Prm[] pModul)
        {
            foreach (Anx_Misc_Prm lItem in pModul)
            {
                switch (lItem.P_Fix_Cd)
                {
                    case "074_AgrIncm":
                        this.AgrIncm = lItem;
                        break;
                    case "074_AopIncm":
                        this.AopIncm = lItem;
                        break;
                    case "074_Chp7Incm":
                        this.Chp7Incm = lItem;
                        break;
                }
            }
        }

        /// <summary>
        /// P_Fix_Cd is written again so that the blank defaults carry their codes too. All three
        /// rows share the AgrI module and keep their existing counters.
        /// </summary>
        public void SetCustIdModule(long pCustId)
        {
            this.AgrIncm.Cust_Id = pCustId;
            this.AgrIncm.P_Fix_Cd = "074_AgrIncm";
            this.AgrIncm.Module = eModules.AgrI.ToString();

            this.AopIncm.Cust_Id = pCustId;
            this.AopIncm.P_Fix_Cd = "074_AopIncm";
            this.AopIncm.Module = eModules.AgrI.ToString();

            this.Chp7Incm.Cust_Id = pCustId;
            this.Chp7Incm.P_Fix_Cd = "074_Chp7Incm";
            this.Chp7Incm.Module = eModules.AgrI.ToString();
        }

        public Anx_Misc_Prm AgrIncm = new Anx_Misc_Prm();
        public Anx_Misc_Prm AopIncm = new Anx_Misc_Prm();
        public Anx_Misc_Prm Chp7Incm = new Anx_Misc_Prm();
    }

    [Serializable]
    public class MinorInfo
    {
        /// <summary>
        /// Looks the code up in the parallel arrays below; for example "071_BP" is at index 2 and
        /// gives BP. An unknown code gives default(eModules).
        /// </summary>
        public static eModules GetModuleByPFixCd(string pFixCd)
        {
            return GetItemFromParallelArrays<string, eModules>(sMinorPFixCds, sMinorModules, pFixCd);
        }

        /// <summary>
        /// The reverse lookup; an unlisted module returns null.
        /// </summary>
        public static string GetPFixCdByModule(eModules pModule)
        {
            return GetItemFromParallelArrays<eModules, string>(sMinorModules, sMinorPFixCds, pModule);
        }

        /// <summary>
        /// Scans the whole array, so the last equal entry wins. With no match it returns
        /// default(Y). src must not be longer than dst.
        /// </summary>
        private static Y GetItemFromParallelArrays<X, Y>(X[] src, Y[] dst, X srcItem)
        {
            Y dstItem = default(Y);
            for (int i = 0; i < src.Length; i++)
            {
                if (src[i].Equals(srcItem))
                {
                    dstItem = dst[i];
                }
            }
            return dstItem;
        }

        /// <summary>
        /// Index i here pairs with index i in sMinorPFixCds, so both arrays must keep the same
        /// order and length; for example index 3 pairs BpSI with "071_SP".
        /// </summary>
        private static eModules[] sMinorModules = new eModules[]
        {
            eModules.HpS,
            eModules.HpO,
            eModules.BP,
            eModules.BpSI,
            eModules.OTH,
            eModules.CgST,
            eModules.CgLT,
            eModules.IFOS,
            eModules.D6A,
        };

        private static string[] sMinorPFixCds = new string[]
        {
            "071_SOP",
            "071_OHP",
            "071_BP",
            "071_SP",
            "071_SI",
            "071_STG10",
            "071_LTG10",
            "071_IFOS",
            "071_VIA",
        };

        public MinorChild[] Children
        {
            get { return mChildren; }
            set { mChildren = value; }
        }

        private MinorChild[] mChildren = new MinorChild[0];

        /// <summary>
        /// Rows are grouped by M_Ctr, one group per child, and each group builds a MinorChild,
        /// replacing all previous children. Dictionary enumeration order is not part of its
        /// contract, so children may not come out in counter order; SetNumbering renumbers them
        /// anyway.
        /// </summary>
        public void AddMinorData(Anx_Misc_Prm[] pMinorData)
        {
            // split into Dictionary by children
            Dictionary<Int32, List<Anx_Misc_Prm>> lChildMap = new Dictionary<int, List<Anx_Misc_Prm>>();
            List<Anx_Misc_Prm> lChDat = null;
            foreach (Anx_Misc_Prm lItem in pMinorData)
            {
                // Creates the child's list the first time its counter is seen.
                if (!lChildMap.TryGetValue(lItem.M_Ctr, out lChDat))
                {
                    lChDat = new List<Anx_Misc_Prm>();
                    lChildMap[lItem.M_Ctr] = lChDat;
                }
                lChDat.Add(lItem);
            }

            // convert Dictionary to array
            List<MinorChild> lChildren = new List<MinorChild>();
            foreach (List<Anx_Misc_Prm> lData in lChildMap.Values)
            {
                lChildren.Add(new MinorChild(lData));
            }
            mChildren = lChildren.ToArray();
        }

        /// <summary>
        /// Child counters become 1..n in array order, replacing the loaded M_Ctr values so that
        /// saved keys stay dense.
        /// </summary>
        public void SetNumbering(long pCustId)
        {
            // numbering logic for Minor Collection
            int lChildCtr = 1;
            foreach (MinorChild lChild in mChildren)
            {
                lChild.SetNumbering(pCustId, lChildCtr++);
            }
        }

        /// <summary>
        /// For each child with at least one kept income, this emits the name row and then those
        /// incomes. A child with no kept incomes is left out entirely, name row included.
        /// </summary>
        public Array SaveItems()
        {
            List<Anx_Misc_Prm> lList = new List<Anx_Misc_Prm>();
            foreach (MinorChild lChild in mChildren)
            {
                Anx_Misc_Prm[] lModItems = lChild.SaveItems();
                if (lModItems.Length > 0)
                {
                    lList.Add(lChild.NameItem);
                    lList.AddRange(lModItems);
                }
            }
            return lList.ToArray();
        }

        /// <summary>
        /// True when any child has a row with this code whose M_Amt1 or M_Amt2 is positive; rows
        /// with zero or negative amounts don't count. break leaves only the inner loop, but the
        /// result stays true.
        /// </summary>
        public bool HasData(String pFixCd)
        {
            bool lHasData = false;
            foreach (MinorChild lMnr in mChildren)
            {
                foreach (Anx_Misc_Prm lItem in lMnr.Incomes)
                {
                    if (lItem.M_Amt1 > 0 || lItem.M_Amt2 > 0)
                    {
                        if (pFixCd.Equals(lItem.P_Fix_Cd))
                        {
                            lHasData = true;
                            break;
                        }
                    }
                }
            }
            return lHasData;
        }
    }

    [Serializable]
    public class MinorChild
    {
        public string mPAN;
        public string mRelation;
        private Anx_Misc_Prm mName;

        public MinorChild() : this(new List<Anx_Misc_Prm>()) { }

        private Anx_Misc_Prm[] mIncomes = new Anx_Misc_Prm[0];
        /// <summary>
        /// The first row with M_SCtr 0 is taken as the child's name row. Its P_Sections gives the
        /// PAN, and its M_Type indexes iClubDtls.sClubg, which throws if the index is out of range.
        /// Remove then drops that row from the caller's list, so it is not matched as an income
        /// below.
        /// </summary>
        public MinorChild(List<Anx_Misc_Prm> pData)
        {
            mPAN = "";
            mRelation = "";
            foreach (Anx_Misc_Prm lModule in pData)
            {
                if (lModule.M_SCtr == 0)
                {
                    mName = lModule;
                    mPAN = lModule.P_Sections;
                    mRelation = iClubDtls.sClubg[lModule.M_Type];
                    break;
                }
            }

            if (mName != null)
            {
                pData.Remove(mName);
            }
            else
            {
                // With no name row a blank one is used, so NameItem and SetNumbering never see
                // null after construction.
                mName = new Anx_Misc_Prm();
            }

            // One slot for each master "071" parameter, in master order. Each slot takes the first
            // loaded row with the same code and gets its P_Items from the master. Loaded rows
            // whose code is not in the master list are dropped.
            Parameter[] lParams = MasterParams.Instance["071"];
            Anx_Misc_Prm[] lItems = new Anx_Misc_Prm[lParams.Length];
            for (int i = 0; i < lItems.Length; i++)
            {
                Parameter lParam = lParams[i];
                foreach (Anx_Misc_Prm lModule in pData)
                {
                    if (lParam.P_Fix_Cd.Equals(lModule.P_Fix_Cd))
                    {
                        lItems[i] = lModule;
                        lModule.P_Items = lParam.P_Items;
                        break;
                    }
                }
                if (lItems[i] == null)
                {
                    lItems[i] = Anx_Misc_Prm.CreateBlankItem(lParam);
                }
            }
            mIncomes = lItems;
        }

        public Anx_Misc_Prm NameItem
        {
            get { return mName; }
            set { mName = value; }
        }
        /// <summary>
        /// Returns an empty string only if NameItem was set to null through the setter.
        /// </summary>
        public string Name
        {
            get
            {
                if (mName == null)
                {
                    return string.Empty;
                }
                return this.mName.M_Desc;
            }
        }

        public Anx_Misc_Prm[] Incomes
        {
            get { return mIncomes; }
            set { mIncomes = value; }
        }

        /// <summary>
        /// The name row gets key (customer, child, "NIL", 0) and the incomes get sub counters 1..n
        /// in master order, so the name row's 0 never collides with them. Blank incomes are
        /// numbered as well.
        /// </summary>
        internal void SetNumbering(long pCustId, int pChildCtr)
        {
            this.mName.Cust_Id = pCustId;
            this.mName.M_Ctr = pChildCtr;
            this.mName.P_Fix_Cd = "NIL";
            this.mName.M_SCtr = 0;
            this.mName.Module = eModules.MNR.ToString();

            int i = 1;
            foreach (Anx_Misc_Prm lItem in this.mIncomes)
            {
                lItem.Cust_Id = pCustId;
                lItem.M_Ctr = pChildCtr;
                lItem.M_SCtr = i++;
                lItem.Module = eModules.MNR.ToString();
            }
        }

        /// <summary>
        /// Keeps rows whose M_Desc passes UtilsString.HasContent or whose M_Amt1 is non-zero;
        /// M_Amt2 alone does not keep a row.
        /// </summary>
        internal Anx_Misc_Prm[] SaveItems()
        {
            List<Anx_Misc_Prm> lList = new List<Anx_Misc_Prm>();
            foreach (Anx_Misc_Prm lItem in mIncomes)
            {
                if (UtilsString.HasContent(lItem.M_Desc) || lItem.M_Amt1 != 0)
                {
                    lList.Add(lItem);    
                }
            }
            return lList.ToArray();
        }
    }
}
