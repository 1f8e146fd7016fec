/*
 * Defines the billing schema class that lists the table types, the bill header table with its tax
 * and total calculations, a container that joins bills to their line items, and a financial-year
 * value used in bound lists. Bill_Mn is keyed by company counter, financial year, series letter
 * and bill number, and BillMainKey joins those four into one string. BillInfo.SetBylItems uses
 * that key to group Bill_Othr rows under their bills, and SetDefaults copies the four key fields
 * back down to every item. FinYears compares and hashes by year, so lists can hold one entry per
 * year in sorted order.
 */
using System;
using System.Collections.Generic;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using cyraVel.Common0708;
using cyraVel.Library0708;

namespace sellaVex.Library
{
    /// <summary>
    /// Each getter-only property names one table type; the table classes point back here through
    /// MysqlTable(typeof(fendaVia)).
    /// </summary>
    [MysqlSchema]
    public class fendaVia
    {
        private Mst_Byl_Co mMst_Byl_Co;
        public Mst_Byl_Co Mst_Byl_Co
        {
            get { return mMst_Byl_Co; }
        }

        private Mst_Byl_Catgory mMst_Byl_Catgory;
        public Mst_Byl_Catgory Mst_Byl_Catgory
        {
            get { return mMst_Byl_Catgory; }
        }

        private Mst_Byl_Partic mMst_Byl_Partic;
        public Mst_Byl_Partic Mst_Byl_Partic
        {
            get { return mMst_Byl_Partic; }
        }

        private Bill_Mn mBillMn;
        public Bill_Mn BillMn
        {
            get { return mBillMn; }
        }

        private Bill_Othr mBill_Othr;
        public Bill_Othr Bill_Othr
        {
            get { return mBill_Othr; }
        }

        private Rcpt_Mn mRcpt_Main;
        public Rcpt_Mn Rcpt_Main
        {
            get { return mRcpt_Main; }
        }

        private BylRcpt_Adj mBillRcpt_Adj;
        public BylRcpt_Adj BillRcpt_Adj
        {
            get { return mBillRcpt_Adj; }
        }
    }

    [Serializable]
    [MysqlTable(typeof(fendaVia), DatabaseEngine.InnoDB)]
    public class Bill_Mn : iCustDetails, iCustId, iGrpDetails
    {
        #region "Member Variables"

        /// <summary>
        /// -1 means no company yet. Co_Ctr references Mst_Byl_Co, with ReferenceRule.Cascade given
        /// for both rules.
        /// </summary>
        private long mCo_Ctr = -1;
        /// <summary>
        /// New bills start in the year held by Constants.SYr; the Bl_Fin_Yr setter maps 0 to the
        /// same value.
        /// </summary>
        private int mBl_Fin_Yr = cyraVel.Common0708.Constants.SYr;
        /// <summary>
        /// New bills start in series "A" with number 0.
        /// </summary>
        private string mBl_Srl = "A";
        private int mBl_No;
        private long mCust_Id = -1;
        private DateTime mBl_Dt = DateTime.Today;
        private double mTot_Bl;
        private double mTot_STx;
        private double mSTx_Pc;
        private double mTot_EduCs;
        private double mEduCs_Pc;
        private double mEduCs_Pc2;
        private double mTot_EduCs2;
        private string mPrefix = "";
        private string mSufix = "";

        private string mCust_Cd = "";
        private string mCust_Nm = "";

        /// <summary>
        /// Empty array by default; BillInfo.SetBylItems replaces it with the bill's sorted items.
        /// </summary>
        private Bill_Othr[] mOtherItems = new Bill_Othr[0];

        /// <summary>
        /// Read by Balance; TotalSetoff carries no column attributes.
        /// </summary>
        private double mTotalSetoff = 0d;

        private long mGrpId = -1; 
        private string mGrpCode = String.Empty;
        private string mGrpName = String.Empty;
        
        #endregion

        #region "Constructors"
        public Bill_Mn()
        {
        }
        #endregion

        #region "Properties"

        /// <summary>
        /// First of the four primary key parts: company, financial year, series letter and bill
        /// number.
        /// </summary>
        [Data(20)]
        [MysqlReferenceColumn(typeof(Mst_Byl_Co), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        public long Co_Ctr
        {
            get { return mCo_Ctr; }
            set { mCo_Ctr = value; }
        }
        
        [Data(4)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public int Bl_Fin_Yr
        {
            get { return mBl_Fin_Yr; }
            // Zero becomes Constants.SYr, so assigning 0 never stores year 0.
            set { mBl_Fin_Yr = (value == 0)?cyraVel.Common0708.Constants.SYr: value; }
        }

        /// <summary>
        /// Assumes a four-digit year: 2007 takes "08" from 2008 and returns "2007-08". A year with
        /// fewer than three digits makes Substring throw ArgumentOutOfRangeException.
        /// </summary>
        public string Bl_Fin_Yr_Str
        {
            get
            {
                string lStr = (mBl_Fin_Yr + 1).ToString().Substring(2, 2);
                return mBl_Fin_Yr.ToString() + "-" + lStr;
            }
        }

        /// <summary>
        /// Two-digit form of the same range: 2007 gives "07-08".
        /// </summary>
        public string Bl_ShortFinYr
        {
            get 
            {
                string lStr1 = mBl_Fin_Yr.ToString().Substring(2,2);
                string lStr2 = (mBl_Fin_Yr + 1).ToString().Substring(2, 2);
                return lStr1 + "-" + lStr2;
            }
        }

        /// <summary>
        /// Prefix and suffix wrap the series-number form, so prefix "X/", series A, number 15 and
        /// an empty suffix give "X/A-15".
        /// </summary>
        public string Bl_BillNoFull
        {
            get { return mPrefix + Srl_BillNo + mSufix; }
        }

        [Data(1)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public string Bl_Srl
        {
            get { return mBl_Srl; }
            set { mBl_Srl = value; }
        }
        
        [Data(5)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public int Bl_No
        {
            get { return mBl_No; }
            set { mBl_No = value; }
        }
        
        [Data(20)]
        [MysqlColumn(NotNull = true)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }
        
        [Data(-1)]
        [MysqlColumn(NotNull = true)]
        public DateTime Bl_Dt
        {
            get { return mBl_Dt; }
            set { mBl_Dt = value; }
        }
        
        /// <summary>
        /// Text view of Bl_Dt; setting it parses the text through UtilsDate.StringToDate and
        /// overwrites Bl_Dt.
        /// </summary>
        [Data(10, NullValue = "")]
        public string Bl_Dt_Str
        {
            get { return UtilsDate.DateToString(Bl_Dt); }
            set { Bl_Dt = UtilsDate.StringToDate(value); }
        }
        
        [Data(15, Decimals=2)]
        [MysqlColumn(NotNull = true)]
        public double Tot_Bl
        {
            get { return mTot_Bl; }
            set { mTot_Bl = value; }
        }
        
        [Data(15, Decimals=2, NullValue=0.0)]
        [MysqlColumn(NotNull = false)]
        public double Tot_STx
        {
            get { return mTot_STx; }
            set { mTot_STx = value; }
        }
        
        [Data(5, Decimals=2, NullValue=0.0)]
        [MysqlColumn(NotNull = false)]
        public double STx_Pc
        {
            get { return mSTx_Pc; }
            set { mSTx_Pc = value; }
        }

        [Data(15, Decimals = 2, NullValue = 0.0)]
        [MysqlColumn(NotNull = false)]
        public double Tot_EduCs
        {
            get { return mTot_EduCs; }
            set { mTot_EduCs = value; }
        }
        
        [Data(5, Decimals=2, NullValue=0.0)]
        [MysqlColumn(NotNull = false)]
        public double EduCs_Pc
        {
            get { return mEduCs_Pc; }
            set { mEduCs_Pc = value; }
        }

        [Data(5, Decimals = 2, NullValue = 0.0)]
        [MysqlColumn(NotNull = false)]
        public double EduCs_Pc2
        {
            get { return mEduCs_Pc2; }
            set { mEduCs_Pc2 = value; }
        }

        [Data(15, Decimals = 2, NullValue = 0.0)]
        [MysqlColumn(NotNull = false)]
        public double Tot_EduCs2
        {
            get { return mTot_EduCs2; }
            set { mTot_EduCs2 = value; }
        }
        
        [Data(6, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string Prefix
        {
            get { return mPrefix; }
            set { mPrefix = value; }
        }
        
        [Data(6, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string Sufix
        {
            get { return mSufix; }
            set { mSufix = value; }
        }

        #region "To be used with caution"
        
        /// <summary>
        /// Series and number joined by a hyphen: series A with number 15 gives "A-15".
        /// </summary>
        public string Srl_BillNo
        {
            get { return Bl_Srl + "-" + Bl_No; }
        }
        
        /// <summary>
        /// Tot_STx is the base that ServiceTax is charged on, so this is the remainder of the bill
        /// that carries no service tax.
        /// </summary>
        public double BillAmtWoSTax
        {
            get { return Tot_Bl - Tot_STx; }
        }
        
        /// <summary>
        /// Each tax is base times percent over 100, passed to FormatHelper.Rounding with 0
        /// decimals: a base of 1000 at 12 gives 120 before rounding.
        /// </summary>
        public double ServiceTax
        {
            get { return FormatHelper.Rounding((Tot_STx * STx_Pc) / 100, 0); }
        }
        
        /// <summary>
        /// The cess uses its own base, Tot_EduCs, not ServiceTax: a base of 120 at 2 gives 2.4
        /// before rounding.
        /// </summary>
        public double EducCess
        {
            get { return FormatHelper.Rounding((Tot_EduCs * EduCs_Pc) / 100, 0); }
        }

        /// <summary>
        /// The second cess works the same way on Tot_EduCs2 and EduCs_Pc2.
        /// </summary>
        public double EducCessHghr
        {
            get { return FormatHelper.Rounding((Tot_EduCs2 * EduCs_Pc2) / 100, 0); }
        }

        public double STax_EdCss
        {
            get { return ServiceTax + EducCess + EducCessHghr; }
        }
        
        /// <summary>
        /// Adds the rounded taxes to the full Tot_Bl: with Tot_Bl of 1000 and taxes of 120, 2 and
        /// 1, the net is 1123.
        /// </summary>
        public double Tot_Net
        {
            get { return Tot_Bl + ServiceTax + EducCess + EducCessHghr; }
        }

        public double TotalSetoff
        {
            get { return mTotalSetoff; }
            set { mTotalSetoff = value; }
        }

        /// <summary>
        /// Net less TotalSetoff: 1123 with 1000 set off leaves 123. The result goes negative if
        /// more is set off than the net.
        /// </summary>
        public double Balance
        {
            get { return Tot_Net - TotalSetoff; }
        }

        /// <summary>
        /// Cust_Cd and Cust_Nm have Data attributes but no Mysql column attribute, unlike the
        /// stored fields above.
        /// </summary>
        [Data(7, NullValue="")]
        public string Cust_Cd
        {
            get { return mCust_Cd; }
            set { mCust_Cd = value; }
        }

        [Data(50, NullValue="")]
        public string Cust_Nm
        {
            get { return mCust_Nm; }
            set { mCust_Nm = value; }
        }

        public Bill_Othr[] OtherItems
        {
            get { return mOtherItems; }
            set { mOtherItems = value; }
        }

        /// <summary>
        /// Company, year, series and number joined by colons, such as "1:2007:A:15".
        /// BillInfo.SetBylItems matches items to bills by this string.
        /// </summary>
        public string BillMainKey
        {
            get { return this.Co_Ctr.ToString() + ":" + this.Bl_Fin_Yr + ":" + this.Bl_Srl + ":" + this.Bl_No; }
        }        
        #endregion
        #endregion

        #region iCustDetails Members

        /// <summary>
        /// A group id of -1 with an empty group code and name means no group is assigned.
        /// </summary>
        public long Grp_Id
        {
        	get { return mGrpId; }
            set { mGrpId = value; }
        }

        public string Grp_Code
        {
            get { return mGrpCode; }
            set { mGrpCode = value; }
        }

        public string Grp_Name
        {
            get { return mGrpName; }
            set { mGrpName = value; }
        }
        #endregion
    }

    [Serializable]
    public class BillInfo
    {
        public Bill_Mn[] BylMn = new Bill_Mn[0];
        public Mst_Byl_Co[] MasterBillCo = new Mst_Byl_Co[0];
        public Mst_Byl_Partic[] MasterBillPartic = new Mst_Byl_Partic[0];

        /// <summary>
        /// Works in three passes. First it indexes the bills by BillMainKey and gives each one an
        /// empty item collection. Then it puts each item into the collection of the bill whose key
        /// equals the item's BillMainKey, discarding items with no matching bill. Finally it sorts
        /// each collection with SortByCounter and stores it as that bill's OtherItems. If two bills
        /// share a key, the later one wins the index, so it receives all the items for that key and
        /// the earlier bill gets an empty array.
        /// </summary>
        public static void SetBylItems(Bill_Mn[] pMn, Bill_Othr[] pOthr)
        {
            Dictionary<string, Bill_Mn> lDicMainBylItms = new Dictionary<string, Bill_Mn>();
            // Keyed by the Bill_Mn object itself. Bill_Mn does not override Equals or GetHashCode,
            // so lookups go by reference.
            Dictionary<Bill_Mn, BillOthrColln> lDicBylItms = new Dictionary<Bill_Mn, BillOthrColln>();
            foreach (Bill_Mn lMn in pMn)
            {
                lDicMainBylItms[lMn.BillMainKey] = lMn;
                lDicBylItms[lMn] = new BillOthrColln();
            }
            BillOthrColln lColln;
            Bill_Mn lMasMn;
            foreach (Bill_Othr lOthr in pOthr)
            {
                lMasMn = null;
                if (lDicMainBylItms.TryGetValue(lOthr.BillMainKey, out lMasMn))
                {
                    lDicBylItms[lMasMn].Add(lOthr);
                }
            }
            // Every bill in pMn is revisited, so bills without items still get an empty array in
            // place of whatever OtherItems held before.
            foreach (Bill_Mn lMn in pMn)
            {
                lColln = lDicBylItms[lMn];
                lColln.SortByCounter();
                lMn.OtherItems = lColln.ToArray();
            }
        }

        public void SetBylItems(Bill_Othr[] pOthr)
        {
            SetBylItems(this.BylMn, pOthr);
        }

        /// <summary>
        /// Copies each bill's four key fields onto each of its items, so every item carries its
        /// parent's key; it only reaches items already placed in OtherItems.
        /// </summary>
        public void SetDefaults()
        {
            foreach (Bill_Mn lBil in BylMn)
            {
                foreach (Bill_Othr lOthr in lBil.OtherItems)
                {
                    lOthr.Co_Ctr = lBil.Co_Ctr;
                    lOthr.Bl_Fin_Yr = lBil.Bl_Fin_Yr;
                    lOthr.Bl_Srl = lBil.Bl_Srl;
                    lOthr.Bl_No = lBil.Bl_No;
                }
            }
        }
    }
    #region "FinYears class = ToBeUsedCarefully"

    /// <summary>
    /// ZeroYear is 0, which YearStr shows as "All Years".
    /// </summary>
    public class FinYears : IComparable
    {
        public const int ZeroYear = 0;
        private int mYear;

        public FinYears()
        {
        }

        public FinYears(int pYear)
        {
            mYear = pYear;
        }

        /// <summary>
        /// Adds pYear only if no equal year is already in pList, then sorts pList by ascending year
        /// and calls ResetBindings on pblList so bound controls re-read the list. A repeated year
        /// changes nothing.
        /// </summary>
        public static void Add(System.ComponentModel.BindingList<FinYears> pblList, List<FinYears> pList, int pYear)
        {
            FinYears lTempFinYear = new FinYears(pYear);
            if (!pList.Contains(lTempFinYear))
            {
                pList.Add(lTempFinYear);
                pList.Sort();
                pblList.ResetBindings();
            }
        }

        public int Year
        {
            get { return mYear; }
        }

        public string YearStr
        {
            // 2007 shows as "2007-08".
            get { if (mYear == 0) { return "All Years"; } else { return mYear + "-" + (mYear + 1).ToString().Substring(2, 2); } }
        }

        #region IComparable Members

        /// <summary>
        /// Returns the difference of the years, so a smaller year sorts first.
        /// </summary>
        public int CompareTo(object obj)
        {
            int ldiff = 0;
            if (obj is FinYears)
            {
                ldiff = this.Year - (obj as FinYears).Year;
            }
            return ldiff;
        }

        #endregion

        /// <summary>
        /// Equality follows CompareTo, so two FinYears with the same year are equal; the Contains
        /// check in Add relies on this.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (this.CompareTo(obj) == 0);
        }

        /// <summary>
        /// Hashing by year keeps hashes consistent with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return mYear.GetHashCode();
        }
    }
    #endregion
}
