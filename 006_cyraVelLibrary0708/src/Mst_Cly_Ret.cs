/*
 * Serializable record for the table aliased "Return", one row per customer keyed by Cust_Id, which
 * references Mst_Cly_Off. It holds due dates, small integer codes and short text fields, each
 * backed by a private field with a preset default; every DateTime also has a string companion
 * property for controls and CSV. Instances come from the full constructor, or from the migration
 * constructor, which copies a cyraVel.Library.Mst_Cly_Ret and moves its due dates onto the year
 * Constants.SYr. The static constructor builds a one-row seed array exposed through
 * InitialMstData. Per-property attributes from the abstraction.tattva namespaces carry the MySQL
 * column, CSV and WinForms control settings.
 */
using System;
using System.Collections.Generic;

using abstraction.tattva;
using abstraction.tattva.csv;
using abstraction.tattva.winforms;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;

using cyraVel.Common0708;


namespace cyraVel.Library0708
{
    [Serializable()]
    [MysqlTable(typeof(cs0708), default(DatabaseEngine), Alias = "Return")]
    public class Mst_Cly_Ret
    {
        /// <summary>
        /// Starts at -1, the same value Cust_Id declares as NullValue, so an instance that has not
        /// been assigned a customer reads as null.
        /// </summary>
        private long mCust_Id = -1;
        /// <summary>
        /// All five DateTime fields start at UtilsDate.DateBad rather than default(DateTime), so
        /// UtilsDate.HasDate can tell an unset date from a real one.
        /// </summary>
        private DateTime mR_DueDt = Common0708.UtilsDate.DateBad;
        private DateTime mA_DueDt = Common0708.UtilsDate.DateBad;
        private DateTime mFbt_R_DueDt = Common0708.UtilsDate.DateBad;
        private DateTime mFbt_A_DueDt = Common0708.UtilsDate.DateBad;
        private string mNature_Bp = "";
        /// <summary>
        /// The nine flag-style ints from mFirst_Assmt through mPE_Res start at 1. The six ints from
        /// mDpndants_No through mDbl_Txn_Wo have no initializer and start at 0.
        /// </summary>
        private int mFirst_Assmt = 1;
        private int mAss2Wlth_Tax = 1;
        private int mAccs_44AA = 1;
        private int mAud_44ABa = 1;
        private DateTime mAud_44ABa_Dt = Common0708.UtilsDate.DateBad;
        private int mAud_44ABc = 1;
        private DateTime mAud_44ABc_Dt = Common0708.UtilsDate.DateBad;
        private int mPE_NonRes = 1;
        private int mPE_Res = 1;
        private int mDpndants_No;
        private int mSocty_Type;
        private int mMrgnl_Rate;
        private int mStk_V_Mthd;
        private int mDbl_Txn_W;
        private int mDbl_Txn_Wo;
        private string mI_Name = "";
        private string mCapacity = ""; 
        /// <summary>
        /// The four Cfd_CurLoss codes start at 2, matching the values the seed row passes.
        /// </summary>
        private int mCfd_CurLoss_Hp = 2;
        private int mCfd_CurLoss_Bp = 2;
        private int mCfd_CurLoss_St = 2;
        private int mCfd_CurLoss_Os = 2;
        /// <summary>
        /// Neither constructor sets this field, so it stays empty until the CustCd property is
        /// assigned.
        /// </summary>
        private string mCustCd=string.Empty;

        public Mst_Cly_Ret() { }

        /// <summary>
        /// Sets every field except mCustCd, in the declared order. Arguments are stored as given,
        /// with no range or date checks.
        /// </summary>
        public Mst_Cly_Ret(
            long  pCust_Id ,DateTime  pR_DueDt ,DateTime  pA_DueDt ,DateTime  pFbt_R_DueDt ,DateTime  pFbt_A_DueDt ,
            string  pNature_Bp ,
            int  pFirst_Assmt ,int  pAss2Wlth_Tax ,int  pAccs_44AA ,
            int  pAud_44ABa ,DateTime  pAud_44ABa_Dt ,int  pAud_44ABc ,DateTime  pAud_44ABc_Dt ,
            int  pPE_NonRes ,int  pPE_Res ,int  pDpndants_No ,int  pSocty_Type ,int  pMrgnl_Rate ,
            int  pStk_V_Mthd ,int  pDbl_Txn_W ,int  pDbl_Txn_Wo ,string pI_Name,string  pCapacity ,
            int  pCfd_CurLoss_Hp ,int  pCfd_CurLoss_Bp ,int  pCfd_CurLoss_St ,int  pCfd_CurLoss_Os
        )
        {
            this.mCust_Id = pCust_Id;
            this.mR_DueDt = pR_DueDt;
            this.mA_DueDt = pA_DueDt;
            this.mFbt_R_DueDt = pFbt_R_DueDt;
            this.mFbt_A_DueDt = pFbt_A_DueDt;
            this.mNature_Bp = pNature_Bp;
            this.mFirst_Assmt = pFirst_Assmt;
            this.mAss2Wlth_Tax = pAss2Wlth_Tax;
            this.mAccs_44AA = pAccs_44AA;
            this.mAud_44ABa = pAud_44ABa;
            this.mAud_44ABa_Dt = pAud_44ABa_Dt;
            this.mAud_44ABc = pAud_44ABc;
            this.mAud_44ABc_Dt = pAud_44ABc_Dt;
            this.mPE_NonRes = pPE_NonRes;
            this.mPE_Res = pPE_Res;
            this.mDpndants_No = pDpndants_No;
            this.mSocty_Type = pSocty_Type;
            this.mMrgnl_Rate = pMrgnl_Rate;
            this.mStk_V_Mthd = pStk_V_Mthd;
            this.mDbl_Txn_W = pDbl_Txn_W;
            this.mDbl_Txn_Wo = pDbl_Txn_Wo;
            this.mI_Name = pI_Name;
            this.mCapacity = pCapacity;
            this.mCfd_CurLoss_Hp = pCfd_CurLoss_Hp;
            this.mCfd_CurLoss_Bp = pCfd_CurLoss_Bp;
            this.mCfd_CurLoss_St = pCfd_CurLoss_St;
            this.mCfd_CurLoss_Os = pCfd_CurLoss_Os;
        }

        /// <summary>
        /// Converts a record of the cyraVel.Library type into this type. Fields are copied first,
        /// and then the four due dates are rebuilt so they fall in the year Constants.SYr.
        /// </summary>
        public Mst_Cly_Ret(cyraVel.Library.Mst_Cly_Ret pMst_Cly_Ret)
        {
            // Runs before the date assignments below, so those assignments override whatever
            // MigrateObjects copied into the due-date properties.
            Common0708.UtilsGeneral.MigrateObjects(pMst_Cly_Ret, this);
            // Keeps the month and day of the source date and swaps in the year Constants.SYr. For
            // example, a source R_DueDt of 31 July moves to 31 July of SYr. A 29 February source
            // throws ArgumentOutOfRangeException if SYr is not a leap year.
            this.R_DueDt = new DateTime(Common0708.Constants.SYr, pMst_Cly_Ret.R_DueDt.Month, pMst_Cly_Ret.R_DueDt.Day);
            this.A_DueDt = this.R_DueDt;
            // The source property here is FA_DueDt. If HasDate accepts it, its month and day move
            // to SYr; otherwise the date falls back to 31 October of SYr.
            this.Fbt_A_DueDt = UtilsDate.HasDate(pMst_Cly_Ret.FA_DueDt)?
                new DateTime(Common0708.Constants.SYr, pMst_Cly_Ret.FA_DueDt.Month, pMst_Cly_Ret.FA_DueDt.Day):
                new DateTime(Common0708.Constants.SYr, 10, 31);
            // Both Fbt dates end up equal, just as R_DueDt and A_DueDt do above, so after
            // migration each pair holds a single value.
            this.Fbt_R_DueDt = this.Fbt_A_DueDt;
        }
        /// <summary>
        /// Returns the array built once by the static constructor. Callers share that instance, so
        /// changing an element changes the seed data for everyone.
        /// </summary>
        [InitialData]
        public static Mst_Cly_Ret[] InitialMstData { get { return sMstInitialData; } }
        /// <summary>
        /// C# runs this initializer before the static constructor body, so the empty array is
        /// replaced with the one-row list before any caller can read it.
        /// </summary>
        private static Mst_Cly_Ret[] sMstInitialData = new Mst_Cly_Ret[] { };
        /// <summary>
        /// Builds the seed data when the type is first used. It creates exactly one record, for
        /// Cust_Id 1.
        /// </summary>
        static Mst_Cly_Ret()
        {
            List<Mst_Cly_Ret> lst = new List<Mst_Cly_Ret>();
            Mst_Cly_Ret cMainRetInit = null;
            // The positional arguments follow the full constructor's order. Both regular due dates
            // are 31 July of SYr and both Fbt dates are 31 October of SYr. Both audit dates are
            // DateBad. Dpndants_No is 2, Socty_Type and Stk_V_Mthd are 0, and each Cfd_CurLoss
            // code is 2.
            cMainRetInit = new Mst_Cly_Ret(1,
                new DateTime(Common0708.Constants.SYr, 7, 31), new DateTime(Common0708.Constants.SYr, 7, 31),
                new DateTime(Common0708.Constants.SYr, 10, 31), new DateTime(Common0708.Constants.SYr, 10, 31), "Software Development",
                1, 1, 1, 1, UtilsDate.DateBad, 1, UtilsDate.DateBad, 1, 1, 2, 0, 1, 0, 1, 1, "Sample Person", "Proprietor",
                2, 2, 2, 2
                ); lst.Add(cMainRetInit);
            // Turns the list into an array, which is what the InitialMstData getter returns.
            sMstInitialData = lst.ToArray();
        }

        /// <summary>
        /// Primary key of this table and also a reference to Mst_Cly_Off, with both reference rules
        /// set to Cascade. The TextBox uses DataSourceUpdateMode.Never, so WinForms binding does
        /// not write control edits back into this property.
        /// </summary>
        [MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true), Data(20, NullValue = -1L), TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }  
        /// <summary>
        /// Carries only a Csv attribute, with no MysqlColumn or Data attribute like the other
        /// properties have.
        /// </summary>
        [Csv]
        public string CustCd
        {
            get { return mCustCd; }
            set { mCustCd = value; }
        }

        /// <summary>
        /// Unlike A_DueDt, this column is marked IncludeInQueryBuilding = false and has no Alias.
        /// </summary>
        [Data(-1, NullValue = ""), MysqlColumn(NotNull = true, IncludeInQueryBuilding=false)]
        public DateTime R_DueDt
        {
            get { return mR_DueDt; }
            set { mR_DueDt = value; }
        }
        /// <summary>
        /// Text view of R_DueDt used by the ComboBox and CSV. The getter formats through
        /// DateToString and the setter parses through StringToDate into the same field, so the two
        /// properties never disagree.
        /// </summary>
        [ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Csv]
        public string R_DueDt_Str
        {
            get { return UtilsDate.DateToString(this.R_DueDt); }
            set { this.R_DueDt = UtilsDate.StringToDate(value); }
        }

        /// <summary>
        /// NotNull is true here and on R_DueDt, but false on the two Fbt dates and the two audit
        /// dates.
        /// </summary>
        [Data(-1, NullValue = ""), MysqlColumn(NotNull = true, Alias = "Applcbl. Due Date")]
        public DateTime A_DueDt
        {
            get { return mA_DueDt; }
            set { mA_DueDt = value; }
        }
        [ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Csv]
        public string A_DueDt_Str
        {
            get { return UtilsDate.DateToString(this.A_DueDt); }
            set { this.A_DueDt = UtilsDate.StringToDate(value); }
        }

        /// <summary>
        /// Fbt_R_DueDt and Fbt_A_DueDt each have their own string companion, which follows the same
        /// format-and-parse pattern as R_DueDt_Str.
        /// </summary>
        [Data(-1, NullValue = ""), MysqlColumn(NotNull = false, Alias = "Fbt R-Due Date")]
        public DateTime Fbt_R_DueDt
        {
            get { return mFbt_R_DueDt; }
            set { mFbt_R_DueDt = value; }
        }
        [ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Csv]
        public string Fbt_R_DueDt_Str
        {
            get { return UtilsDate.DateToString(this.Fbt_R_DueDt); }
            set { this.Fbt_R_DueDt = UtilsDate.StringToDate(value); }
        }

        [Data(-1, NullValue = ""), MysqlColumn(NotNull = false, Alias = "Fbt Due Date")]
        public DateTime Fbt_A_DueDt
        {
            get { return mFbt_A_DueDt; }
            set { mFbt_A_DueDt = value; }
        }
        [ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Csv]
        public string Fbt_A_DueDt_Str
        {
            get { return UtilsDate.DateToString(this.Fbt_A_DueDt); }
            set { this.Fbt_A_DueDt = UtilsDate.StringToDate(value); }
        }

        /// <summary>
        /// Data(50) on Nature_Bp and I_Name, and Data(20) on Capacity, set a width. The setters
        /// themselves do not trim or reject longer strings.
        /// </summary>
        [Data(50, NullValue = ""), MysqlColumn(NotNull = false, Alias = "Nature of B & P"), TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Csv]
        public string Nature_Bp
        {
            get { return mNature_Bp; }
            set { mNature_Bp = value; }
        }

        /// <summary>
        /// NullValue is 0, while the field starts at 1, so a new instance does not read as null for
        /// this column.
        /// </summary>
        [Data(1, NullValue = 0, RepoWidth = 5), MysqlColumn(NotNull = false, Alias = "1st Assmt"), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Csv]
        public int First_Assmt
        {
            get { return mFirst_Assmt; }
            set { mFirst_Assmt = value; }
        }
        [Data(1, NullValue = 0), MysqlColumn(NotNull = false, Alias = "Wlth.Tax"), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Csv]
        public int Ass2Wlth_Tax
        {
            get { return mAss2Wlth_Tax; }
            set { mAss2Wlth_Tax = value; }
        }
        [Data(1, NullValue = 0, RepoWidth = 5), MysqlColumn(NotNull = false, Alias = "Accs.44AA"), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int Accs_44AA
        {
            get { return mAccs_44AA; }
            set { mAccs_44AA = value; }
        }

        /// <summary>
        /// Aud_44ABa and Aud_44ABc each pair an int code with its own date, and those dates default
        /// to DateBad until assigned.
        /// </summary>
        [Data(1, NullValue = 0, RepoWidth = 5), MysqlColumn(NotNull = false, Alias = "Audit-44ABa/b"), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int Aud_44ABa
        {
            get { return mAud_44ABa; }
            set { mAud_44ABa = value; }
        }
        /// <summary>
        /// The companion Aud_44ABa_Dt_Str below, like Aud_44ABc_Dt_Str, has a ComboBox attribute
        /// but no Csv attribute, unlike the due-date string properties.
        /// </summary>
        [Data(-1, NullValue = ""), MysqlColumn(NotNull = false, Alias = "44ABa/b Date")]
        public DateTime Aud_44ABa_Dt
        {
            get { return mAud_44ABa_Dt; }
            set { mAud_44ABa_Dt = value; }
        }
        /// <summary>
        /// Setting this string re-parses it into Aud_44ABa_Dt through UtilsDate.StringToDate.
        /// </summary>
        [ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Aud_44ABa_Dt_Str
        {
            get { return UtilsDate.DateToString(this.Aud_44ABa_Dt); }
            set { this.Aud_44ABa_Dt = UtilsDate.StringToDate(value); }
        }

        [Data(1, NullValue = 0, RepoWidth = 5), MysqlColumn(NotNull = false, Alias = "Audit-44ABc"), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int Aud_44ABc
        {
            get { return mAud_44ABc; }
            set { mAud_44ABc = value; }
        }
        [Data(-1, NullValue = ""), MysqlColumn(NotNull = false, Alias = "44ABc Date")]
        public DateTime Aud_44ABc_Dt
        {
            get { return mAud_44ABc_Dt; }
            set { mAud_44ABc_Dt = value; }
        }
        [ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Aud_44ABc_Dt_Str
        {
            get { return UtilsDate.DateToString(this.Aud_44ABc_Dt); }
            set { this.Aud_44ABc_Dt = UtilsDate.StringToDate(value); }
        }

        [Data(1, NullValue = 0, RepoWidth = 5), MysqlColumn(NotNull = false, Alias = "PE-NonRes"), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int PE_NonRes
        {
            get { return mPE_NonRes; }
            set { mPE_NonRes = value; }
        }
        [Data(1, NullValue = 0, RepoWidth = 5), MysqlColumn(NotNull = false, Alias = "PE-Resident"), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int PE_Res
        {
            get { return mPE_Res; }
            set { mPE_Res = value; }
        }

        /// <summary>
        /// The only int shown with a TextBox instead of a ComboBox, and with Data width 2 instead
        /// of 1.
        /// </summary>
        [Data(2, NullValue = 0, RepoWidth = 7), MysqlColumn(NotNull = false, Alias = "Dpndnts"), TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int Dpndants_No
        {
            get { return mDpndants_No; }
            set { mDpndants_No = value; }
        }
        [Data(1, NullValue = 0), MysqlColumn(NotNull = false, Alias = "SoctyType"), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Csv]
        public int Socty_Type
        {
            get { return mSocty_Type; }
            set { mSocty_Type = value; }
        }
        [Data(1, NullValue = 0, RepoWidth = 5), MysqlColumn(NotNull = false, Alias = "Mrgnl Rate"), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Csv]
        public int Mrgnl_Rate
        {
            get { return mMrgnl_Rate; }
            set { mMrgnl_Rate = value; }
        }

        [Data(1, NullValue = 0), MysqlColumn(NotNull = false, Alias = "Stck.Valn.Mthd"), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Csv]
        public int Stk_V_Mthd
        {
            get { return mStk_V_Mthd; }
            set { mStk_V_Mthd = value; }
        }
        /// <summary>
        /// Dbl_Txn_W and Dbl_Txn_Wo are marked IncludeInQueryBuilding = false, as are the four
        /// Cfd_CurLoss properties below.
        /// </summary>
        [Data(1, NullValue = 0), MysqlColumn(NotNull = false, IncludeInQueryBuilding = false), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Csv]
        public int Dbl_Txn_W
        {
            get { return mDbl_Txn_W; }
            set { mDbl_Txn_W = value; }
        }
        [Data(1, NullValue = 0), MysqlColumn(NotNull = false, IncludeInQueryBuilding = false), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Csv]
        public int Dbl_Txn_Wo
        {
            get { return mDbl_Txn_Wo; }
            set { mDbl_Txn_Wo = value; }
        }

        /// <summary>
        /// I_Name and Capacity are plain text fields, and both are written together by the full
        /// constructor.
        /// </summary>
        [Data(50, NullValue = ""), MysqlColumn(NotNull = false, Alias = "I (Name)"), TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Csv]
        public string I_Name
        {
            get { return mI_Name; }
            set { mI_Name = value; }
        }
        [Data(20, NullValue = ""), MysqlColumn(NotNull = false, Alias = "Capacity"), TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never), Csv]
        public string Capacity
        {
            get { return mCapacity; }
            set { mCapacity = value; }
        }


        /// <summary>
        /// The four Cfd_CurLoss properties share the same attributes. None of them has a Csv
        /// attribute, and each is initialized to 2.
        /// </summary>
        [Data(1, NullValue = 0), MysqlColumn(NotNull = false, IncludeInQueryBuilding = false), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int Cfd_CurLoss_Hp
        {
            get { return mCfd_CurLoss_Hp; }
            set { mCfd_CurLoss_Hp = value; }
        }
        [Data(1, NullValue = 0), MysqlColumn(NotNull = false, IncludeInQueryBuilding = false), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int Cfd_CurLoss_Bp
        {
            get { return mCfd_CurLoss_Bp; }
            set { mCfd_CurLoss_Bp = value; }
        }
        [Data(1, NullValue = 0), MysqlColumn(NotNull = false, IncludeInQueryBuilding = false), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int Cfd_CurLoss_St
        {
            get { return mCfd_CurLoss_St; }
            set { mCfd_CurLoss_St = value; }
        }
        [Data(1, NullValue = 0), MysqlColumn(NotNull = false, IncludeInQueryBuilding = false), ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int Cfd_CurLoss_Os
        {
            get { return mCfd_CurLoss_Os; }
            set { mCfd_CurLoss_Os = value; }
        }
    }
}
