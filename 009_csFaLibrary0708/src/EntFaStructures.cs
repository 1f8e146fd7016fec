/*
 * Declares serializable containers that carry migration, last-year and accounting data between
 * client and server. It also declares the narration and transaction-line entities, whose
 * attributes map their properties to MySQL columns and form text boxes. Those entity classes name
 * cs0708 in their MysqlTable attribute, and cs0708, marked MysqlSchema, lists the entity types as
 * properties. Helpers number items sequentially before they are saved: SetCtr for narrations and
 * SetDefaults for depreciation rows. FaClyAccOptions packages a client and year for template
 * requests. Most array fields start as empty arrays rather than null, so they can be iterated
 * without null checks.
 */
using System;
using System.Collections.Generic;
using log4net;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva;
using abstraction.tattva.winforms;
using System.Windows.Forms;
using cyraVel.Library0708;
using cyraVel.Common0708;
using sellaVex.Library;

namespace cs_Fa.Library0708
{
    #region [ Migration ]


    /// <summary>
    /// Holds one client's records for migration: client master data, annexure, service-tax, billing
    /// and Fa entities. The ids start at -1, CustCd_Old starts empty, and ClyM_Grp, ClyM_Data and
    /// Fa_ClyMisc start null until filled. ClyM_AnxNotes starts as a new object, and every array
    /// starts empty.
    /// </summary>
    [Serializable]
    public class MigrationItInfo
    {
        private static ILog sLogger = LogManager.GetLogger(typeof(MigrationItInfo));

        public bool MigrAnxNotes = false;
        public Mst_Cly_Group ClyM_Grp = null;
        public Mst_Cly_Off ClyM_Data = null;
        public Fa_Cly_Misc Fa_ClyMisc = null;

        /// <summary>
        /// CustId_Old and CustCd_Old hold the client's old identity and CustId_New its new one, so
        /// the -1 defaults mean not yet assigned.
        /// </summary>
        public long CustId_New = -1;
        public long CustId_Old = -1;
        public string CustCd_Old = "";
        public Mst_Cly_Group [] ClyM_Categ = new Mst_Cly_Group[0];
        public Anx_Notes ClyM_AnxNotes = new Anx_Notes();
        public Mst_Cly_Gi [] ClyM_Gi = new Mst_Cly_Gi[0];

        // ITAX Entities
        public Anx_Hp_Mn[] Hp_SopMn = new Anx_Hp_Mn[0];
        public Anx_BP_Mn[] BpMn = new Anx_BP_Mn[0];
        public Anx_Bp_Dpr_Mn[] BpDprMn = new Anx_Bp_Dpr_Mn[0];
        public Anx_Bp_Dpr_Othr[] BpDprOthr = new Anx_Bp_Dpr_Othr[0];
        public Anx_Cg_Mn[] CgMn = new Anx_Cg_Mn[0];
        public Anx_Cg_Othr[] CgOthr = new Anx_Cg_Othr[0];
        public Anx_Ifos_Mn[] Ifos = new Anx_Ifos_Mn[0];
        public Anx_Notes[] AnxNotes = new Anx_Notes[0];
        public Anx_Ptnr_Benf_Mn[] BpPbMn = new Anx_Ptnr_Benf_Mn[0];
        public Anx_Tax_Pd_Ast[] Chllns = new Anx_Tax_Pd_Ast[0];
        public Anx_UAL_Mn[] UnAbsL = new Anx_UAL_Mn[0];
        public Anx_Fnl_Vals[] FnlVals = new Anx_Fnl_Vals[0];
        
        public cyraVel.Library0708.SrvcTax_Mst[] MstSrvcTx = new cyraVel.Library0708.SrvcTax_Mst[0];
        public cyraVel.Library0708.Fbt_Anex[] FbtData = new cyraVel.Library0708.Fbt_Anex[0];

        public sellaVex.Library.Bill_Mn[] Byl_BylMn = new sellaVex.Library.Bill_Mn[0];
        public sellaVex.Library.Bill_Othr[] Byl_BylOthr = new sellaVex.Library.Bill_Othr[0];
        public sellaVex.Library.Rcpt_Mn[] Byl_Rcpt = new sellaVex.Library.Rcpt_Mn[0];
        public sellaVex.Library.BylRcpt_Adj[] Byl_Adj = new sellaVex.Library.BylRcpt_Adj[0];

        // Fa Entities
        public Fa_Cly_Group[] Fa_ClyGroup = new Fa_Cly_Group[0];
        public Fa_Cly_Acc[] Fa_ClyAcc = new Fa_Cly_Acc[0];
        public Fa_Cly_Tran_Mn[] Fa_ClyTranMn = new Fa_Cly_Tran_Mn[0];
        public Fa_Cly_Tran_Othr[] Fa_ClyTranOthr = new Fa_Cly_Tran_Othr[0];
    }


    /// <summary>
    /// Carries data that is not tied to one client: master groups, notes, particulars, staff, user
    /// parameters, the client list, library items, and the billing and Fa master tables. Every
    /// array starts empty.
    /// </summary>
    [Serializable]
    public class MigrationItCmmnInfo
    {
        private static ILog sLogger = LogManager.GetLogger(typeof(MigrationItCmmnInfo));
        public Mst_Cly_Group[] ClyM_Grp = new Mst_Cly_Group[0];
        public Mst_Anx_Notes[] Mst_AnxNotes = new Mst_Anx_Notes[0];
        public Mst_Partic[] Mst_ParticNotes = new Mst_Partic[0];
        public Mst_Staff[] Mst_Staff = new Mst_Staff[0];
        public UserParam[] UserParams = new UserParam[0];

        public cyraVel.Library0708.Mst_Cly_Off[] Clients = new cyraVel.Library0708.Mst_Cly_Off[0];
        public cyraVel.Library0708.Misc_Library[] Lybrry = new cyraVel.Library0708.Misc_Library[0];

        // Byl Entities
        public Mst_Byl_Catgory[] Byl_MstCateg = new Mst_Byl_Catgory[0];
        public Mst_Byl_Partic[] Byl_MstPartic = new Mst_Byl_Partic[0];

        // Fa Entities
        public Fa_Mst_Group[] Fa_MstGroup = new Fa_Mst_Group[0];
        public Fa_Mst_Acc[] Fa_MstAcc = new Fa_Mst_Acc[0];
        public Fa_Mst_Nrrtn[] Fa_MstNrrtn = new Fa_Mst_Nrrtn[0];
    }


    /// <summary>
    /// Carries only one client's billing company, bill, receipt and adjustment rows. Every array
    /// starts empty.
    /// </summary>
    [Serializable]
    public class MigrationBylClyInfo
    {
        private static ILog sLogger = LogManager.GetLogger(typeof(MigrationBylClyInfo));

        public Mst_Byl_Co[] Byl_MstCo = new Mst_Byl_Co[0];

        public Bill_Mn[] Byl_BylMn = new Bill_Mn[0];
        public Bill_Othr[] Byl_BylOthr = new Bill_Othr[0];
        public Rcpt_Mn[] Byl_Rcpt = new Rcpt_Mn[0];
        public BylRcpt_Adj[] Byl_Adj = new BylRcpt_Adj[0];
    }



    #endregion

    #region [ Last Year Information ]


    /// <summary>
    /// Holds a subset of MigrationItInfo's identity fields together with the final values. It uses
    /// the same -1 and empty defaults, and ClyM_Grp and ClyM_Data start null.
    /// </summary>
    [Serializable]
    public class LastYrInfo
    {
        public Mst_Cly_Group ClyM_Grp = null;
        public Mst_Cly_Off ClyM_Data = null;

        public long CustId_New = -1;
        public long CustId_Old = -1;
        public string CustCd_Old = "";

        public Anx_Fnl_Vals [] FinalVals = new Anx_Fnl_Vals[0];
    }

    #endregion

    #region [ Fa ]


    /// <summary>
    /// Wraps the full narration master list. The array starts empty, not null.
    /// </summary>
    [Serializable]
    public class FaMstNrrtnInfo
    {
        public Fa_Mst_Nrrtn[] MstNrrtnMn = new Fa_Mst_Nrrtn[0];

        #region [ Helpers ]

        /// <summary>
        /// Overwrites every Ctr with 1..n in array order, regardless of earlier values. For
        /// example, items with Ctr 5, 9 and 2 become 1, 2 and 3, which gives each item a distinct
        /// value for the primary-key column. An empty array changes nothing.
        /// </summary>
        public void SetCtr()
        {
            int lCtr = 1;
            foreach (Fa_Mst_Nrrtn lMstNrrtn in this.MstNrrtnMn)
            {
                lMstNrrtn.Ctr = lCtr++;
            }
        }
        #endregion
    }

    #region [ Fa Nrrtn ]

    /// <summary>
    /// Mst_Nrrtn consists of all the Nrrtns with the basic code required by a CA
    /// CA can edit, delete or generate more codes from this list
    /// </summary>
    [Serializable()]
    [MysqlTable(typeof(cs0708))]
    public class Fa_Mst_Nrrtn
    {

        /// <summary>
        /// Starts as an empty array, and the static constructor then replaces it with the default
        /// list.
        /// </summary>
        private static Fa_Mst_Nrrtn[] sMstInitialData = new Fa_Mst_Nrrtn[] { };

        #region [ Fields ]

        private int mCtr = default(int);
        private string mNarration = "";

        #endregion

        #region [ Constructor ]

        public Fa_Mst_Nrrtn()
        {
        }

        public Fa_Mst_Nrrtn(int pCtr, string pNarration)
        {
            this.mCtr = pCtr;
            this.mNarration = pNarration;
        }

        /// <summary>
        /// Runs once, before the type is first used, and builds five default narrations numbered 1
        /// to 5. The counters match the list order, so the defaults already have distinct Ctr
        /// values.
        /// </summary>
        static Fa_Mst_Nrrtn()
        {
            List<Fa_Mst_Nrrtn> lItems = new List<Fa_Mst_Nrrtn>();
            Fa_Mst_Nrrtn lInfo = null;
            lInfo = new Fa_Mst_Nrrtn(1, "Being amount realised for Bill #        Dated ../../.... by Chq. #");
            lItems.Add(lInfo);

            lInfo = new Fa_Mst_Nrrtn(2, "Half yearly Bank Interest received");
            lItems.Add(lInfo);
            lInfo = new Fa_Mst_Nrrtn(3, "Folio charges deducted by Bank");
            lItems.Add(lInfo);
            lInfo = new Fa_Mst_Nrrtn(4, "Cash withdrawn from Bank for various expenses");
            lItems.Add(lInfo);
            lInfo = new Fa_Mst_Nrrtn(5, "Bank charges deducted for issuing Cheque Book");
            lItems.Add(lInfo);

            sMstInitialData = lItems.ToArray();
        }

        /// <summary>
        /// Marked as initial data. The getter returns the same shared array every time, so changing
        /// an element changes what every later caller sees.
        /// </summary>
        [InitialData]
        public static Fa_Mst_Nrrtn[] InitialMstData
        {
            get { return Fa_Mst_Nrrtn.sMstInitialData; }
        }

        #endregion

        /// <summary>
        /// Copies each Narration in order into a new array of the same length. An empty input gives
        /// an empty array. A null array or a null element throws NullReferenceException.
        /// </summary>
        public static string[] GetStringArray(Fa_Mst_Nrrtn[] lItems)
        {
            string[] lValues = new string[lItems.Length];
            for (int i = 0; i < lValues.Length; i++)
            {
                lValues[i] = lItems[i].Narration;
            }
            return lValues;
        }

        #region [ Properties ]

        /// <summary>
        /// Ctr is the primary-key column. Its text box never writes edits back to the property, so
        /// only code changes it.
        /// </summary>
        [MysqlPrimaryKeyColumn(NotNull = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(2)]
        public int Ctr
        {
            get { return this.mCtr; }
            set { mCtr = value; }
        }

        /// <summary>
        /// Marked as a unique, non-null column. The text box neither writes back to the property
        /// nor refreshes from it.
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never, ControlUpdateMode = ControlUpdateMode.Never)]
        [Data(250)]
        [MysqlColumn(Unique = true, NotNull = true)]
        public string Narration
        {
            get { return this.mNarration; }
            set { this.mNarration = value; }
        }

        #endregion
    }

    #endregion

    #region [ Fa Cly Tran ]

    /// <summary>
    /// One line of a voucher. Its key combines Cust_Id, Year_CN and Vchr_No, which reference
    /// Fa_Cly_Tran_Mn with cascade rules, plus its own Ctr. Acc_Code and Smry_Code both reference
    /// Fa_Cly_Acc.
    /// </summary>
    [Serializable()]
    [MysqlTable(typeof(cs0708))]
    public class Fa_Cly_Tran_Othr : iCustId
    {
        #region [ Fields ]

        private long mCust_Id = -1;
        private int mYear_CN = 1;
        private int mVchr_No = 0;
        private int mCtr = 0;
        /// <summary>
        /// A value of -1 means no account has been chosen yet, and IsBlank depends on that.
        /// </summary>
        private long mAcc_Code = -1;	
        private long mSmry_Code = -1;
        private int mDr_Cr = 0;
        private double mAmount = 0.0;
        private string mAcc_Notes = "";
        private string mIt_Notes = "";
        /// <summary>
        /// Starts at UtilsDate.DateBad rather than a real date.
        /// </summary>
        private DateTime mReco_Date = UtilsDate.DateBad;

        /// <summary>
        /// These three values and PartyAcc carry no column attribute, unlike the persisted
        /// properties. Acc_Name and Smry_Name are marked as not stored in the table.
        /// </summary>
        private double mCurr_Bal = 0.0;
        private string mAcc_Name = "";
        private string mSmry_Name = "";

        private long mPartyAcc = -1;
        #endregion

        #region [ Constructor ]

        public Fa_Cly_Tran_Othr()
        {
        }

        /// <summary>
        /// Sets only the persisted values. Curr_Bal, Acc_Name, Smry_Name and PartyAcc keep their
        /// defaults.
        /// </summary>
        public Fa_Cly_Tran_Othr(long pCust_Id,int pYear_CN,int pVchr_No, long pAcc_Code,  long pSmry_Code
            , int pCtr, int pDr_Cr, double pAmount, string pAcc_Notes, string pIt_Notes, DateTime pReco_Date)
        {
            this.mCust_Id = pCust_Id;
            this.mYear_CN = pYear_CN;
            this.mVchr_No = pVchr_No;
            this.mAcc_Code = pAcc_Code;
            this.mSmry_Code = pSmry_Code;
            this.mCtr = pCtr;
            this.mDr_Cr = pDr_Cr;
            this.mAmount = pAmount;
            this.mAcc_Notes = pAcc_Notes;
            this.mIt_Notes = pIt_Notes;
            this.mReco_Date = pReco_Date;
        }

        #endregion

        #region [ Properties ]

        [MysqlReferenceColumn(typeof(Fa_Cly_Tran_Mn)
            , ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(20)]
        public long Cust_Id
        {
            get { return this.mCust_Id; }
            set { this.mCust_Id = value; }
        }

        [MysqlReferenceColumn(typeof(Fa_Cly_Tran_Mn)
            , ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(1)]
        public int Year_CN
        {
            get { return this.mYear_CN; }
            set { this.mYear_CN = value; }
        }

        [MysqlReferenceColumn(typeof(Fa_Cly_Tran_Mn)
            , ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(6, NullValue = 0)]
        public int Vchr_No
        {
            get { return this.mVchr_No; }
            set { this.mVchr_No = value; }
        }

        [MysqlPrimaryKeyColumn]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(3)]
        public int Ctr
        {
            get { return this.mCtr; }
            set { this.mCtr = value; }
        }

        [MysqlReferenceColumn(typeof(Fa_Cly_Acc)
            , ReferenceRule.Cascade, ReferenceRule.Restrict)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(20, NullValue = 0)]
        public long Acc_Code
        {
            get { return this.mAcc_Code; }
            set { this.mAcc_Code = value; }
        }

        /// <summary>
        /// Not Stored in Table
        /// </summary>
        public string Acc_Name
        {
            get { return this.mAcc_Name; }
            set { this.mAcc_Name = value; }
        }

        /// <summary>
        /// This second reference to Fa_Cly_Acc uses RefId=1, which separates it from the Acc_Code
        /// reference to the same table.
        /// </summary>
        [MysqlReferenceColumn(typeof(Fa_Cly_Acc)
            , ReferenceRule.Cascade, ReferenceRule.Restrict, RefId=1)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(20)]
        public long Smry_Code
        {
            get { return this.mSmry_Code; }
            set { this.mSmry_Code = value; }
        }

        /// <summary>
        /// Not Stored in Table
        /// </summary>
        public string Smry_Name
        {
            get { return this.mSmry_Name; }
            set { this.mSmry_Name = value; }
        }

        [MysqlColumn(NotNull = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(1)]
        public int Dr_Cr
        {
            get { return this.mDr_Cr; }
            set { this.mDr_Cr = value; }
        }

        [MysqlColumn(NotNull = true)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(15, Decimals=2)]
        public double Amount
        {
            get { return this.mAmount; }
            set { this.mAmount = value; }
        }

        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(250, NullValue = "")]
        public string Acc_Notes
        {
            get { return this.mAcc_Notes; }
            set { this.mAcc_Notes = value; }
        }

        [MysqlColumn(NotNull = false)]
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(100, NullValue = "")]
        public string It_Notes
        {
            get { return this.mIt_Notes; }
            set { this.mIt_Notes = value; }
        }

        [MysqlColumn(NotNull = false)]
        [Data(-1)]
        public DateTime Reco_Date
        {
            get { return this.mReco_Date; }
            set { this.mReco_Date = value; }
        }

        /// <summary>
        /// Not Stored in Table
        /// </summary>
        [TextBox(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [Data(10, NullValue="")]
        public string Reco_Date_Str
        {
            get { return UtilsDate.DateToString(this.Reco_Date); }
            set { this.Reco_Date = UtilsDate.StringToDate(value); }
        }

        public double Curr_Bal
        {
            get { return this.mCurr_Bal; }
            set { this.mCurr_Bal = value; }
        }

        /// <summary>
        /// Creates a new FaItItem on each call from It_Notes, Amount, Dr_Cr and the fix code the
        /// caller supplies.
        /// </summary>
        public FaItItem GetItaxItem(string pFixCd)
        {
            return new FaItItem(this.It_Notes, this.Amount, pFixCd , this.mDr_Cr );
        }

        public long PartyAcc
        {
            get { return this.mPartyAcc; }
            set { this.mPartyAcc = value; }
        }

        #endregion

        /// <summary>
        /// Leaves out Ctr, so all lines of one voucher share the key. For example, Cust_Id 42,
        /// Year_CN 1 and Vchr_No 7 give "42:1:7".
        /// </summary>
        public string MnKeyString
        {
            get { return this.Cust_Id.ToString() + ":" + this.Year_CN.ToString() + ":" + this.Vchr_No.ToString(); }
        }

        /// <summary>
        /// True only when no account is set and the amount is exactly 0.0. A freshly constructed
        /// line is blank, but a line with an account and zero amount is not.
        /// </summary>
        public bool IsBlank
        {
            get 
            {
                return (this.mAcc_Code == -1 && this.mAmount == 0.0);
            }
        }
    }

    public class FaClyTransOthrColl : List<Fa_Cly_Tran_Othr>
    {
        public FaClyTransOthrColl()
        { }

        public FaClyTransOthrColl(IEnumerable<Fa_Cly_Tran_Othr> pItems) 
            :base(pItems)
        { }

        /// <summary>
        /// List.Sort is not stable, so lines with equal Dr_Cr values may change their relative
        /// order.
        /// </summary>
        public void SortByDrCr()
        {
            this.Sort(this.SortByDrCr);
        }

        /// <summary>
        /// Orders lines by ascending Dr_Cr, so for example 0 comes before 1. Equal values compare
        /// as 0.
        /// </summary>
        public int SortByDrCr(Fa_Cly_Tran_Othr lFirst, Fa_Cly_Tran_Othr lSecond)
        {
            return lFirst.Dr_Cr.CompareTo(lSecond.Dr_Cr);
        }

    }

    #endregion

    #region [ Options ]

    /// <summary>
    /// The defaults are year 1, customer -1, an empty name and CreateAll true. They hold only when
    /// the object is built directly rather than through the factory.
    /// </summary>
    [Serializable]
    public class FaClyAccOptions
    {
        public int YearCN = 1;
        public long CustId = -1;
        public string CustNm = string.Empty;
        public bool CreateAll = true;

        #region [ Init ]

        /// <summary>
        /// Copies all four arguments, so no default survives. Both template requests in the data
        /// manager use this factory.
        /// </summary>
        public static FaClyAccOptions OptionsForFaAccTemplate(long pCustId, string pCustNm, int pYearCN, bool pCreateAll)
        {
            FaClyAccOptions lOptions = new FaClyAccOptions();
            lOptions.YearCN = pYearCN;
            lOptions.CustId = pCustId;
            lOptions.CreateAll = pCreateAll;
            lOptions.CustNm = pCustNm;

            return lOptions;
        }

        #endregion
    }

    #endregion

    #region [ cs0708 ]

    /// <summary>
    /// Summarizes the various entities of this Library
    /// which can be exposed by an object of this class
    /// </summary>
    [MysqlSchema]
    public class cs0708
    {

        #region [ Variables ]

        /// <summary>
        /// Each field's type is an entity class in the schema, and the read-only properties expose
        /// them under the table names.
        /// </summary>
        private Fa_Mst_Group mFa_Mst_Group;
        private Fa_Mst_Acc mFa_Mst_Acc;
        private Fa_Mst_Nrrtn mFaMst_Nrrtn;
        private Fa_Cly_Misc mFa_Cly_Misc;
        private Fa_Cly_Tran_Mn mFa_Cly_Tran_Mn;
        private Fa_Cly_Group mFa_Cly_Group;
        private Fa_Cly_Acc mFa_Cly_Acc;
        private Fa_Cly_Tran_Othr mFa_Cly_Tran_Othr;
        private Fa_Cly_DprMn mFa_Cly_Dprn_Mn;

        #endregion

        #region [ Properties ]

        public Fa_Mst_Group Fa_Mst_Group
        {
            get { return mFa_Mst_Group; }
        }

        public Fa_Mst_Acc Fa_Mst_Acc
        {
            get { return mFa_Mst_Acc; }
        }

        public Fa_Mst_Nrrtn FaMst_Nrrtn
        {
            get { return mFaMst_Nrrtn; }
        }

        public Fa_Cly_Misc Fa_Cly_Misc
        {
            get { return mFa_Cly_Misc; }
        }

        public Fa_Cly_Tran_Mn Fa_Cly_Tran_Mn
        {
            get { return mFa_Cly_Tran_Mn; }
        }

        public Fa_Cly_Group Fa_Cly_Group
        {
            get { return mFa_Cly_Group; }
        }

        public Fa_Cly_Acc Fa_Cly_Acc
        {
            get { return mFa_Cly_Acc; }
        }

        public Fa_Cly_Tran_Othr Fa_Cly_Tran_Othr
        {
            get { return mFa_Cly_Tran_Othr; }
        }

        public Fa_Cly_DprMn Fa_Cly_Dprn_Mn
        {
            get { return mFa_Cly_Dprn_Mn; }
        }

        #endregion



    }


    #endregion

    #region [ Dprctn ]

    /// <summary>
    /// Bundles a client's groups, accounts, miscellaneous rows and depreciation rows. Every array
    /// starts empty.
    /// </summary>
    [Serializable]
    public class DprctnInfo
    {
        public Fa_Cly_Group[] MstClyGrp = new Fa_Cly_Group[] { };
        public Fa_Cly_Acc[] MstClyAcc = new Fa_Cly_Acc[] { };
        public Fa_Cly_Misc[] FaClyMisc = new Fa_Cly_Misc[0];

        public Fa_Cly_DprMn[] DprMns = new Fa_Cly_DprMn[] { };

        #region [ Helpers ]

        /// <summary>
        /// Stamps every depreciation row with the customer, the year, a Ctr_Dpr counting up from 1
        /// in array order, and the same method. For example, three rows get Ctr_Dpr 1, 2 and 3. An
        /// empty array changes nothing.
        /// </summary>
        public void SetDefaults(long pCustId, int pYear, int pDprMethod)
        {
            int liDpr = 1;
            foreach (Fa_Cly_DprMn lInfo in DprMns)
            {
                lInfo.Cust_Id = pCustId;
                lInfo.Year_CN = pYear;
                lInfo.Ctr_Dpr = liDpr++;

                lInfo.Dpr_Method = pDprMethod;
            }
        }

        /// <summary>
        /// Does the same as the overload above but leaves each row's Dpr_Method unchanged.
        /// </summary>
        public void SetDefaults(long pCustId, int pYear)
        {
            int liDpr = 1;
            foreach (Fa_Cly_DprMn lInfo in DprMns)
            {
                lInfo.Cust_Id = pCustId;
                lInfo.Year_CN = pYear;
                lInfo.Ctr_Dpr = liDpr++;
            }
        }

        #endregion

    }
    #endregion

    #endregion
}
