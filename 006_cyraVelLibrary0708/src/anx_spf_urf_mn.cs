/*
 * Holds the persisted record classes and container classes for two annexure modules, a service tax
 * return and a general-information list, along with the code that stamps key values onto child
 * rows. SpfInfo and UrfInfo each hold master rows, deduction rows and notes, and SetCustIdModule
 * copies a customer id and module name onto all of them while renumbering counters from 1.
 * SrvcTaxRetInfo takes flat arrays of return rows and groups them under the premises already in
 * Premises, matching on Premise_Ctr. Rows whose P_Fix_Cd is "100" are set apart as each premise's
 * BlankCategory, and the remaining rows are sorted by code. SrvcTax_Ret_Mn.SetKeys pushes its own
 * customer and premise keys down into its three child arrays.
 */
using System;
using System.Collections.Generic;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;
using cyraVel.Common0708;

using System.Windows.Forms;

namespace cyraVel.Library0708
{
    // this is master table for spf, urf
    [MysqlTable(typeof(cs0708))]
    [Serializable]
    public class Anx_Spf_Urf_Mn
    {
        /// <summary>
        /// Starts at -1, the same value the Data attribute on Cust_Id declares as its NullValue, so
        /// a row not yet stamped with a customer carries the null marker.
        /// </summary>
        private long mCust_Id = -1;
        /// <summary>
        /// SetCustIdModule in SpfInfo and UrfInfo assigns this from 1 to n in array order, so it
        /// reflects the row's position rather than any stored identity.
        /// </summary>
        private int mCtr = 0;
        private string mModule = "";
        private string mDescrptn = "";
        private double mProf_Amt = 0;
        private double mInt_Amt = 0;
        private double mSal_Rem_Amt = 0;
        private string mPAN = "";
        private double mProf_Pc = 0;
        private double mCapital_Bal = 0;

        public Anx_Spf_Urf_Mn() { }

        /// <summary>
        /// Cust_Id, Module and Ctr are the three properties marked as primary key, so all three
        /// must be set before two rows can be told apart.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never), MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [Data(20, NullValue = -1L)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }
        [Data(5), MysqlPrimaryKeyColumn(NotNull = true), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Module
        {
            get { return mModule; }
            set { mModule = value; }
        }
        [Data(2), MysqlPrimaryKeyColumn(NotNull = true), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public int Ctr
        {
            get { return mCtr; }
            set { mCtr = value; }
        }
        [Data(50, NullValue = ""), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Descrptn
        {
            get { return mDescrptn; }
            set { mDescrptn = value; }
        }
        [Data(15, NullValue = 0.00, Decimals = 2), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double Prof_Amt
        {
            get { return mProf_Amt; }
            set { mProf_Amt = value; }
        }
        [Data(15, NullValue = 0.00, Decimals = 2), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double Int_Amt
        {
            get { return mInt_Amt; }
            set { mInt_Amt = value; }
        }
        [Data(15, NullValue = 0.00, Decimals = 2), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double Sal_Rem_Amt
        {
            get { return mSal_Rem_Amt; }
            set { mSal_Rem_Amt = value; }
        }
        [Data(12, NullValue = ""), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, HelpFile="csHelp0708.chm")]
        public string PAN
        {
            get { return mPAN; }
            set { mPAN = value; }
        }

        [Data(15, NullValue = 0.00, Decimals = 2), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double Prof_Pc
        {
            get { return mProf_Pc; }
            set { mProf_Pc = value; }
        }

        [Data(15, NullValue = 0.00, Decimals = 2), MysqlColumn(NotNull = false), TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public double Capital_Bal
        {
            get { return mCapital_Bal; }
            set { mCapital_Bal = value; }
        }

    }

    [Serializable]
    public class SpfInfo
    {
        /// <summary>
        /// The only constructor overwrites this, so the BpSPF default is always replaced by the
        /// caller's value.
        /// </summary>
        private string mModule = eModules.BpSPF.ToString();
        /// <summary>
        /// Arrays start empty rather than null, so HasData and SetCustIdModule can read Length and
        /// iterate on a fresh instance.
        /// </summary>
        public Anx_Spf_Urf_Mn[] SpfMn = new Anx_Spf_Urf_Mn[0];
        public Anx_Spf_Urf_Othr[] SpfDedn = new Anx_Spf_Urf_Othr[0];
        public Anx_Notes AnxNotes = new Anx_Notes();
        public Mst_Anx_Notes[] MasterAnxNotes = new Mst_Anx_Notes[0];
        public Mst_Partic[] MasterParticNotes = new Mst_Partic[0];

        private static log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(SpfInfo));

        /// <summary>
        /// Whatever module string is passed here is what SetCustIdModule writes onto every master
        /// row, deduction row and the notes.
        /// </summary>
        public SpfInfo(string pModule)
        {
            mModule = pModule;
        }

        public string Module
        {
            get { return mModule; }
        }

        /// <summary>
        /// Replaces the whole deduction array; any rows held before are dropped, not merged.
        /// </summary>
        public void AddSpfOthr(Anx_Spf_Urf_Othr[] pOthr)
        {
            SpfDedn = pOthr;
        }
    
        /// <summary>
        /// Master rows get Ctr and deduction rows get SCtr, each numbered independently from 1. For
        /// example, two master rows and three deductions end up with Ctr 1,2 and SCtr 1,2,3. The
        /// notes receive only the customer and module, with no counter.
        /// </summary>
        public void SetCustIdModule(long pCustId)
        {
            int lCtr = 1;
            foreach (Anx_Spf_Urf_Mn lSpf in SpfMn)
            {
                lSpf.Cust_Id = pCustId;
                lSpf.Module = this.Module;
                lSpf.Ctr = lCtr++;
            }

            // The counter is reset so deduction numbering does not continue on from the master
            // rows.
            lCtr = 1;
            foreach (Anx_Spf_Urf_Othr lSpf in SpfDedn)
            {
                lSpf.Cust_Id = pCustId;
                lSpf.Module = this.Module;
                lSpf.SCtr = lCtr++;
            }
            AnxNotes.Cust_Id = pCustId;
            AnxNotes.Module = Module;
        }

        public bool HasData
        {
            // The notes object is not considered, so an instance holding only notes reports no
            // data.
            get { return SpfMn.Length > 0 || SpfDedn.Length > 0; }
        }
    }

    /// <summary>
    /// Mirrors SpfInfo, except there is no module parameter: the module name is always
    /// eModules.BpURF.
    /// </summary>
    [Serializable]
    public class UrfInfo
    {
        public Anx_Spf_Urf_Mn[] UrfMn = new Anx_Spf_Urf_Mn[0];
        public Anx_Spf_Urf_Othr[] UrfDedn = new Anx_Spf_Urf_Othr[0];
        public Anx_Notes AnxNotes = new Anx_Notes();
        public Mst_Anx_Notes[] MasterAnxNotes = new Mst_Anx_Notes[0];
        public Mst_Partic[] MasterParticNotes = new Mst_Partic[0];

        private static log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(UrfInfo));

        public void AddUrfOthr(Anx_Spf_Urf_Othr[] pOthr)
        {
            UrfDedn = pOthr;
        }
        
        public void SetCustIdModule(long pCustId)
        {
            int lCtr = 1;
            foreach (Anx_Spf_Urf_Mn lUrf in UrfMn)
            {
                lUrf.Cust_Id = pCustId;
                lUrf.Module = eModules.BpURF.ToString();
                lUrf.Ctr = lCtr++;
            }

            lCtr = 1;
            foreach (Anx_Spf_Urf_Othr lUrf in UrfDedn)
            {
                lUrf.Cust_Id = pCustId;
                lUrf.Module = eModules.BpURF.ToString();
                lUrf.SCtr = lCtr++;
            }
            AnxNotes.Cust_Id = pCustId;
            AnxNotes.Module = eModules.BpURF.ToString();
        }

        public bool HasData
        {
            get { return UrfMn.Length > 0 || UrfDedn.Length > 0; }
        }
    }

    [Serializable]
    public class SrvcTaxRetInfo
    {
        /// <summary>
        /// Must already hold the premises before SetPremisesData runs, because return rows are
        /// attached only to premises found here.
        /// </summary>
        public SrvcTax_Mst[] Premises = new SrvcTax_Mst[0];
      
        public SrvcTaxRetInfo() { }

        /// <summary>
        /// Builds two lookups keyed by Premise_Ctr, one holding an empty collection and one holding
        /// the premise. It then routes each return row into one of them. Any row whose Premise_Ctr
        /// matches no premise makes the dictionary indexer throw KeyNotFoundException. If two
        /// premises share a counter, the dictionaries keep the later one, and both premises receive
        /// the same sorted rows.
        /// </summary>
        public void SetPremisesData(SrvcTax_Ret_Mn[] pRetMns, SrvcTax_Ret_Othr[] pRetOthrs)
        {
            Dictionary<int, SrvcTaxRetMnColl> lRetMnColl = new Dictionary<int,SrvcTaxRetMnColl>();
            Dictionary<int, SrvcTax_Mst> lPremises = new Dictionary<int, SrvcTax_Mst>();

            foreach (SrvcTax_Mst lPremise in Premises)
            {
                lRetMnColl[lPremise.Premise_Ctr] = new SrvcTaxRetMnColl();
                lPremises[lPremise.Premise_Ctr] = lPremise;
            }

            foreach (SrvcTax_Ret_Mn lRetMn in pRetMns)
            {
                // A row coded "100" is not kept in the sorted list. It becomes the premise's
                // BlankCategory instead, and if several such rows exist for one premise the last
                // one wins.
                if (lRetMn.P_Fix_Cd.Equals("100"))
                {
                    lPremises[lRetMn.Premise_Ctr].BlankCategory = lRetMn;
                }
                else
                {
                    lRetMnColl[lRetMn.Premise_Ctr].Add(lRetMn);
                }
            }
            SrvcTaxRetMnColl lMnColl;
            // For each premise, the rows are sorted and copied into STxRetMn. Every premise is
            // given the full pRetOthrs array, and ExtractOtherData picks out what it needs.
            foreach (SrvcTax_Mst lPremise in Premises)
            {
                lMnColl = lRetMnColl[lPremise.Premise_Ctr];
                lMnColl.SortByPFixCd();
                lPremise.STxRetMn = lMnColl.ToArray();
                lPremise.ExtractOtherData(pRetOthrs);
            }
        }

        /// <summary>
        /// Each premise is numbered with its own Premise_Ctr, so that value must already be correct
        /// before this is called.
        /// </summary>
        public void SetNumbering(long pCustId)
        {
            foreach (SrvcTax_Mst lPremise in Premises)
            {
                lPremise.SetNumbering(pCustId, lPremise.Premise_Ctr);
            }
        }
    }

    /// <summary>
    /// A list of return rows that adds lookup and ordering by P_Fix_Cd.
    /// </summary>
    public class SrvcTaxRetMnColl : List<SrvcTax_Ret_Mn>
    {
        /// <summary>
        /// Does a linear scan and returns the first row whose code equals pIndex, or null when none
        /// matches. A row with a null code would throw on Equals.
        /// </summary>
        public SrvcTax_Ret_Mn this[string pIndex]
        {
            get
            {
                SrvcTax_Ret_Mn lRetMn = null;
                foreach (SrvcTax_Ret_Mn lMn in this)
                {
                    if (lMn.P_Fix_Cd.Equals(pIndex))
                    {
                        lRetMn = lMn;
                        break;
                    }
                }
                return lRetMn;
            }
        }

        /// <summary>
        /// Uses string.CompareTo, which is a culture-sensitive text comparison rather than a
        /// numeric one. For example, "10" sorts before "2".
        /// </summary>
        public void SortByPFixCd()
        {
            Sort(SortByPFixCd);
        }

        /// <summary>
        /// List.Sort is not stable, so rows with equal codes may come out in any relative order.
        /// </summary>
        private int SortByPFixCd(SrvcTax_Ret_Mn lFirst, SrvcTax_Ret_Mn pSecond)
        {
            return lFirst.P_Fix_Cd.CompareTo(pSecond.P_Fix_Cd);
        }
    }

    // this is service tax return master class
    [MysqlTable(typeof(cs0708))]
    [Serializable]
    public class SrvcTax_Ret_Mn
    {
        private long mCust_Id = -1;
        private int mPremiseCtr = 0;
        private int mCo_Ctr = 0;
        /// <summary>
        /// Uses UtilsDate.DateBad as the unset value for a return date.
        /// </summary>
        private DateTime mReturn_Dt = UtilsDate.DateBad;
        /// <summary>
        /// This and the other ComboBox flags start at 1 on a new row, while their Data attribute
        /// declares 0 as the null value.
        /// </summary>
        private int mOrgnl_Rvsd = 1;
        private int mLarge_TxPayer = 1;
        private string mLTU_City = "";
        private string mPrmse_Cd = "";
        private int mConstitutn = 0;

        private int mXmptd_NonTxbl = 1;
        private int mMftrg_XmptGood = 1;
        private int mSeperate_Acc = 1;

        /// <summary>
        /// Together with Cust_Id and Premise_Ctr, this forms the row's primary key, and it is the
        /// code that SetPremisesData and SrvcTaxRetMnColl group and sort on.
        /// </summary>
        private string mP_Fix_Cd = "";
        private string mPlace = "";

        /// <summary>
        /// These child arrays have no column attributes and start empty. SetKeys stamps them with
        /// this row's keys.
        /// </summary>
        private SrvcTax_Ret_Othr[] mOthr_3F1 = new SrvcTax_Ret_Othr[0];
        private SrvcTax_Ret_Othr[] mOthr_3F2 = new SrvcTax_Ret_Othr[0];
        private SrvcTax_Ret_Othr[] mOthr_3Othr = new SrvcTax_Ret_Othr[0];
       

        public SrvcTax_Ret_Mn() { }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never), MysqlReferenceColumn(typeof(SrvcTax_Mst), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [Data(20)]
        public long Cust_Id
        {
            get { return mCust_Id;}
            set { mCust_Id = value; }
        }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never), MysqlReferenceColumn(typeof(SrvcTax_Mst), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [Data(2)]
        public int Premise_Ctr
        {
            get { return mPremiseCtr; }
            set { mPremiseCtr = value; }
        }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never), MysqlReferenceColumn(typeof(Parameter), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [Data(20)]
        public string P_Fix_Cd
        {
            get { return mP_Fix_Cd; }
            set { mP_Fix_Cd = value; }
        }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(25, NullValue = ""), MysqlColumn(NotNull = false)]
        public string Place
        {
            get { return mPlace; }
            set { mPlace = value; }
        }

        [Data(-1), MysqlColumn(NotNull = false)]
        public DateTime Return_Dt
        {
            get { return mReturn_Dt; }
            set { mReturn_Dt = value; }
        }

        /// <summary>
        /// This is a text view over Return_Dt: the getter formats the date and the setter parses
        /// the text back through UtilsDate.StringToDate. Both properties therefore always reflect
        /// the same value.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never), Data(10, NullValue = "")]
        public string Return_Dt_Str
        {
            get { return UtilsDate.DateToString(Return_Dt); }
            set { Return_Dt = UtilsDate.StringToDate(value); }
        }

        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(1, NullValue = 0), MysqlColumn(NotNull = false)]
        public int Orgnl_Rvsd
        {
            get { return mOrgnl_Rvsd; }
            set { mOrgnl_Rvsd = value; }
        }
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(1, NullValue = 0), MysqlColumn(NotNull = false)]
        public int Large_TxPayer
        {
            get { return mLarge_TxPayer; }
            set { mLarge_TxPayer = value; }
        }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(25, NullValue = ""), MysqlColumn(NotNull = false)]
        public string LTU_City
        {
            get { return mLTU_City; }
            set { mLTU_City = value; }
        }

        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(15, NullValue = ""), MysqlColumn(NotNull = false)]
        public string Prmse_Cd
        {
            get { return mPrmse_Cd; }
            set { mPrmse_Cd = value; }
        }

        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(2, NullValue = 0), MysqlColumn(NotNull = false)]
        public int Constitutn
        {
            get { return mConstitutn; }
            set { mConstitutn = value; }
        }

        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(1, NullValue = 0), MysqlColumn(NotNull = false)]
        public int Xmptd_NonTxbl
        {
            get { return mXmptd_NonTxbl; }
            set { mXmptd_NonTxbl = value; }
        }
        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(1, NullValue = 0), MysqlColumn(NotNull = false)]
        public int Mftrg_XmptGood
        {
            get { return mMftrg_XmptGood; }
            set { mMftrg_XmptGood = value; }
        }

        [ComboBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(1, NullValue = 0), MysqlColumn(NotNull = false)]
        public int Seperate_Acc
        {
            get { return mSeperate_Acc; }
            set { mSeperate_Acc = value; }
        }
 
        public SrvcTax_Ret_Othr[] Othr_3F1
        {
            get { return mOthr_3F1; }
            set { mOthr_3F1 = value; }
        }

        public SrvcTax_Ret_Othr[] Othr_3F2
        {
            get { return mOthr_3F2; }
            set { mOthr_3F2 = value; }
        }

        public SrvcTax_Ret_Othr[] Othr_3Othr
        {
            get { return mOthr_3Othr; }
            set { mOthr_3Othr = value; }
        }

        /// <summary>
        /// Sets this row's own keys first, then tags each child array with its own R_Module ("3O",
        /// "F1" or "F2") and numbers that array from 1. For example, two rows in Othr_3F1 become
        /// Ctr 1 and 2 with R_Module "F1", regardless of how many rows the other arrays hold.
        /// </summary>
        public void SetKeys(long pCustId, int pPremiseCtr)
        {
            this.Cust_Id = pCustId;
            this.Premise_Ctr = pPremiseCtr;

            SetCustIdInOtherArray(mOthr_3Othr, pCustId, pPremiseCtr, "3O");
            SetCustIdInOtherArray(mOthr_3F1, pCustId, pPremiseCtr, "F1");
            SetCustIdInOtherArray(mOthr_3F2, pCustId, pPremiseCtr, "F2");
        }

        private void SetCustIdInOtherArray(SrvcTax_Ret_Othr[] pOthers, long pCustId, int pPremiseCtr, string pModule)
        {
            // A null or empty array is skipped, so a child array that was set to null through its
            // property is left as it is.
            if (pOthers != null && pOthers.Length > 0)
            {
                int lCtr = 1;
                foreach (SrvcTax_Ret_Othr lOthr in pOthers)
                {
                    lOthr.Cust_Id = pCustId;
                    lOthr.Premise_Ctr = pPremiseCtr;
                    lOthr.R_Module = pModule;
                    lOthr.Ctr = lCtr++;
                }
            }
        }
    }

    /// <summary>
    /// Unlike the annexure containers, SetCustId here stamps only the customer id and assigns no
    /// module or counter.
    /// </summary>
    [Serializable]
    public class GiClyInfo
    {
        public Mst_Cly_Gi[] GiMn = new Mst_Cly_Gi[0];
        public Mst_Partic[] MasterParticNotes = new Mst_Partic[0];

        public void SetCustId(long pCustId)
        {
            foreach(Mst_Cly_Gi lGi in GiMn)
            {
                lGi.Cust_Id = pCustId;
            }
        }
    
        public bool HasData
        {
            // Only the GI rows count; the particulars notes are ignored.
            get { return GiMn.Length > 0; }
        }
    }      
}
