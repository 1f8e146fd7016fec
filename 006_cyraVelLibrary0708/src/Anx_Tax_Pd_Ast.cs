using System;
using System.Windows.Forms;
using cyraVel.Common0708;
using abstraction.tattva;
using abstraction.tattva.winforms;
using abstraction.tattva.csv;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
namespace cyraVel.Library0708
{
    /// <summary>
    /// One row per tax payment entry, keyed by Cust_Id, Module, P_Fix_Cd and Ctr together; the
    /// computed totals further down hold no fields of their own and always reflect the current
    /// stored amounts.
    /// </summary>
    [Serializable]
    [MysqlTableAttribute(typeof(cs0708))]
    public class Anx_Tax_Pd_Ast : iCustId
    {
        /// <summary>
        /// Column name for P_Fix_Cd kept as a constant so queries can refer to it without repeating
        /// the literal.
        /// </summary>
        public const string col_PFixCd = "P_Fix_Cd";

        /// <summary>
        /// -1 marks a row not yet tied to a customer; Cust_Id references Mst_Cly_Off with cascade
        /// rules, so deleting or renumbering that customer carries through to these rows.
        /// </summary>
        private long mCust_Id = -1;
        /// <summary>
        /// Module defaults to 1 and is part of the primary key, so rows for different modules of
        /// the same customer never collide.
        /// </summary>
        private int mModule = 1;

        /// <summary>
        /// Prefix code is part of the key; changing it after insert would orphan the row from its
        /// key, which is why the summary says it cannot change.
        /// </summary>
        private string mP_Fix_Cd = "";
        private int mCtr;
        /// <summary>
        /// Money amounts are held as double and stored with 2 decimals, so sums below can carry
        /// small binary rounding differences before being written.
        /// </summary>
        private double mRs_Tax;
        private double mRs_EduCss;
        private double mRs_SurC;
        private double mRs_Int;
        private double mRs_Pnlty;
        private double mRs_Othrs;
        private string mChq_No = "";
        /// <summary>
        /// DateBad stands for "no date"; the date fields start there rather than at
        /// DateTime.MinValue, so checks for an unset date should compare against DateBad.
        /// </summary>
        private DateTime mChq_Dt = UtilsDate.DateBad;
        private string mDrawn_On = "";
        private string mPymnt_Rcvd_Bnk = "";
        /// <summary>
        /// Kept as int rather than bool because the column stores 0 or 1; any other value is not
        /// interpreted by this class.
        /// </summary>
        private int mCopy_Rcvd_YN;
        private DateTime mChln_Dt = UtilsDate.DateBad;
        private string mBnk_BSR_Cd = "";
        private string mChln_SrlNo = "";
        private string mTds_Code = "";
        private string mDedctr_Name = "";
        private string mDedctr_Addrs = "";
        private string mDedctr_City = "";
        /// <summary>
        /// State code as an int; 0 is the null value, meaning no state chosen.
        /// </summary>
        private int mDedctr_State;
        private string mDedctr_Pin = "";
        private string mTds_Circle = "";
        private string mTds_Acc_No = "";
        private string mTcs_Acc_No = "";
        private string mPymnt_Nature = "";
        private string mTds_Sectn = "";
        private DateTime mPymnt_Date = UtilsDate.DateBad;
        private double mAmt_Pd_Rcvd;
        private double mTax_Rate;
        private double mSurc_Amt;
        private double mECss_Amt;
        private double mAmt_Allwd_Cr;
        private string mArea_Cd = "";
        private string mAO_Type = "";
        private string mTds_Range = "";
        private string mTds_Ao_No = "";
        private string mPymnt_Rcvd_BnkBr = "";

        #region DataColums

        /// <summary>
        /// Customer Id auto generated.
        /// </summary>
        [MysqlReferenceColumnAttribute(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataAttribute(20)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }
        [DataAttribute(1, NullValue = 0)]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlPrimaryKeyColumn(NotNull = true)]
        public int Module
        {
            get { return mModule; }
            set { mModule = value; }
        }
        /// <summary>
        /// NSDL, IT Site, Bank, ICICI Bank, State Bank etc.
        /// 
        /// Prefix Code cannot be changed once inserted.
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataAttribute(20)]
        [MysqlPrimaryKeyColumn]
        public string P_Fix_Cd
        {
            get { return mP_Fix_Cd; }
            set { mP_Fix_Cd = value; }
        }
        /// <summary>
        /// No need to enter: Auto generated and maintained by program
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataAttribute(2)]
        [MysqlPrimaryKeyColumn(NotNull = false)]
        public int Ctr
        {
            // Ctr is part of the key and may be null in the database; several rows with the same
            // customer, module and prefix are told apart only by this counter.
            get { return mCtr; }
            set { mCtr = value; }
        }
        /// <summary>
        /// (b) Tax
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double Rs_Tax
        {
            get { return mRs_Tax; }
            set { mRs_Tax = value; }
        }
        /// <summary>
        /// (c1) Education Cess
        /// computed and recorded
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double Rs_EduCss
        {
            get { return mRs_EduCss; }
            set { mRs_EduCss = value; }
        }
        /// <summary>
        /// (c) Surcharge
        /// computed and recorded
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double Rs_SurC
        {
            get { return mRs_SurC; }
            set { mRs_SurC = value; }
        }
        /// <summary>
        /// (d) Interest Payable
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double Rs_Int
        {
            get { return mRs_Int; }
            set { mRs_Int = value; }
        }
        /// <summary>
        /// (e) Penalty under section 234E
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double Rs_Pnlty
        {
            get { return mRs_Pnlty; }
            set { mRs_Pnlty = value; }
        }
        /// <summary>
        /// (f) Other, if any
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double Rs_Othrs
        {
            get { return mRs_Othrs; }
            set { mRs_Othrs = value; }
        }
        /// <summary>
        /// Cheque number if payment made through cheque
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(7, NullValue = "")]
        public string Chq_No
        {
            get { return mChq_No; }
            set { mChq_No = value; }
        }
        /// <summary>
        /// Cheque Date
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(-1, NullValue="")]
        public DateTime Chq_Dt
        {
            get { return mChq_Dt; }
            set { mChq_Dt = value; }
        }

        #region Properties Return Formatted Date

        /// <summary>
        /// dd-MMM-yyyy format
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataAttribute(10, NullValue = "")]
        public string Chq_Dt_Str
        {
            // Reads and writes the same underlying Chq_Dt, so binding both this and Chq_Dt to a
            // form edits one value; an unparsable string is converted by StringToDate and replaces
            // the stored date.
            get { return UtilsDate.DateToString(Chq_Dt); }
            set { Chq_Dt = UtilsDate.StringToDate(value); }
        }

        #endregion Properties Return Formatted Date

        /// <summary>
        /// Income Tax Office City
        /// </summary>
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(50, NullValue = "")]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Drawn_On
        {
            get { return mDrawn_On; }
            set { mDrawn_On = value; }
        }
        /// <summary>
        /// Tax deposit bank
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(50, NullValue = "")]
        public string Pymnt_Rcvd_Bnk
        {
            get { return mPymnt_Rcvd_Bnk; }
            set { mPymnt_Rcvd_Bnk = value; }
        }
        /// <summary>
        /// Branch name where tax deposited
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataAttribute(25, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false)]
        public string Pymnt_Rcvd_BnkBr
        {
            get { return mPymnt_Rcvd_BnkBr; }
            set { mPymnt_Rcvd_BnkBr = value; }
        }
        /// <summary>
        /// Challan date
        /// </summary>
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(-1, NullValue = "")]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public DateTime Chln_Dt
        {
            get { return mChln_Dt; }
            set { mChln_Dt = value; }
        }
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataAttribute(10, NullValue = "")]
        public string Chln_Dt_Str
        {
            // Same pairing as Chq_Dt_Str: both forms update Chln_Dt, and the string form is
            // limited to 10 characters.
            get { return UtilsDate.DateToString(Chln_Dt); }
            set { Chln_Dt = UtilsDate.StringToDate(value); }
        }
        /// <summary>
        /// Bank branch no
        /// </summary>
        [DataAttribute(12, NullValue = "")]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        public string Bnk_BSR_Cd
        {
            get { return mBnk_BSR_Cd; }
            set { mBnk_BSR_Cd = value; }
        }
        /// <summary>
        /// challan serial number
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(10, NullValue = "")]
        public string Chln_SrlNo
        {
            get { return mChln_SrlNo; }
            set { mChln_SrlNo = value; }
        }
        /// <summary>
        /// Shown through a combo box, so the allowed codes come from the list bound to it rather
        /// than from this class.
        /// </summary>
        [DataAttribute(5, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false)]
        [ComboBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Tds_Code
        {
            get { return mTds_Code; }
            set { mTds_Code = value; }
        }
        /// <summary>
        /// (a) Whether Copy of Challan-cum-statement filed in Form No.24G is received or not
        /// Boolean in database 0 or 1
        /// c# int 0 or 1
        /// </summary>
        [DataAttribute(1, NullValue = 0)]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        public int Copy_Rcvd_YN
        {
            get { return mCopy_Rcvd_YN; }
            set { mCopy_Rcvd_YN = value; }
        }
        /// <summary>
        /// (i) Name of Deductor or Collector
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(50, NullValue = "")]
        public string Dedctr_Name
        {
            get { return mDedctr_Name; }
            set { mDedctr_Name = value; }
        }
        /// <summary>
        /// (v) Address
        /// </summary>
        [DataAttribute(140, NullValue = "")]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        public string Dedctr_Addrs
        {
            get { return mDedctr_Addrs; }
            set { mDedctr_Addrs = value; }
        }
        /// <summary>
        /// (v) city or town or district
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataAttribute(25, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false)]
        public string Dedctr_City
        {
            get { return mDedctr_City; }
            set { mDedctr_City = value; }
        }
        /// <summary>
        /// Optional:
        /// 
        /// Stores state code as per Annexure I
        /// </summary>
        [DataAttribute(3, NullValue = 0)]
        [ComboBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        public int Dedctr_State
        {
            get { return mDedctr_State; }
            set { mDedctr_State = value; }
        }
        /// <summary>
        /// (v) PIN Code
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(6, NullValue = "")]
        public string Dedctr_Pin
        {
            get { return mDedctr_Pin; }
            set { mDedctr_Pin = value; }
        }
        /// <summary>
        /// (iii) TAN Circle number of Deductor or Collector 
        /// Optional
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(60, NullValue = "")]
        public string Tds_Circle
        {
            get { return mTds_Circle; }
            set { mTds_Circle = value; }
        }
        /// <summary>
        /// (ii) TAN of Deductor. Optional field.
        /// </summary>
        [DataAttribute(15, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Tds_Acc_No
        {
            get { return mTds_Acc_No; }
            set { mTds_Acc_No = value; }
        }
        /// <summary>
        /// (ii) TAN of Collector. Optional field.
        /// </summary>
        [DataAttribute(15, NullValue = "")]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        public string Tcs_Acc_No
        {
            get { return mTcs_Acc_No; }
            set { mTcs_Acc_No = value; }
        }
        /// <summary>
        /// 2. Nature of Payment / Receipt / Demand
        /// 
        /// (vi) Salary
        /// (vii) Income other than "Salary"
        /// (viii) Demand
        /// 
        /// Choose from dropdown, so no nature of paymeent enum.
        /// </summary>
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(50, NullValue = "")]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Pymnt_Nature
        {
            get { return mPymnt_Nature; }
            set { mPymnt_Nature = value; }
        }
        /// <summary>
        /// Optional for TCS TPA: Section under which the TDS has been deducted
        /// Compulsory for TDS TPA
        /// </summary>
        [DataAttribute(15, NullValue = "")]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        public string Tds_Sectn
        {
            get { return mTds_Sectn; }
            set { mTds_Sectn = value; }
        }
        /// <summary>
        /// (x) Payment / Receipt / Demand date:
        /// TDS: Month and Year in which Income paid / credited and Tax deducted at source
        /// TCS: Month and Year in which Amount received and Tax collected at source.
        /// </summary>
        [DataAttribute(-1, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false)]
        public DateTime Pymnt_Date
        {
            // Unlike the other dates this has no text box binding; edits arrive through
            // Pymnt_Date_Str, including from the CSV wrappers.
            get { return mPymnt_Date; }
            set { mPymnt_Date = value; }
        }

        #region Properties Return Formatted Date

        /// <summary>
        /// dd-MMM-yyyy format
        /// </summary>
        public string Pymnt_Date_Str
        {
            // The CSV wrappers parse their date column through the same UtilsDate conversion, so
            // the text format here and in imports must agree.
            get { return UtilsDate.DateToString(Pymnt_Date); }
            set { Pymnt_Date = UtilsDate.StringToDate(value); }
        }

        #endregion Properties Return Formatted Date

        /// <summary>
        /// (xi) TDS / TCS Amount Paid / Credited
        /// TDS : Amount paid or credited, as the case may be, without deduction of tax
        /// TCS : Amount received, as the case may be
        /// </summary>
        [MysqlColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double Amt_Pd_Rcvd
        {
            get { return mAmt_Pd_Rcvd; }
            set { mAmt_Pd_Rcvd = value; }
        }
        /// <summary>
        /// Tax Rate
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        public double Tax_Rate
        {
            get { return mTax_Rate; }
            set { mTax_Rate = value; }
        }
        /// <summary>
        /// (xii) Surcharge
        /// For amounts : Excess of Rs. 50,00,000 and upto Rs. 1,00,00,000 = 10% 
        ///               Excess of Rs. 1,00,00,000 = 15% 
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        public double Surc_Amt
        {
            get { return mSurc_Amt; }
            set { mSurc_Amt = value; }
        }
        /// <summary>
        /// (xiii) Education cess for Financial Years Prior to 2007-08 = 2% 
        /// From 2007-08 onwards = 3%
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        public double ECss_Amt
        {
            get { return mECss_Amt; }
            set { mECss_Amt = value; }
        }
        /// <summary>
        /// (xiv) Amount Allowed to be Credited (D+E+F)
        /// D: TDS / TCS Amount
        /// F: Education Cess Amount
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        public double Amt_Allwd_Cr
        {
            // Stored as entered; nothing in this class checks it against Rs_Tax, Surc_Amt and
            // ECss_Amt.
            get { return mAmt_Allwd_Cr; }
            set { mAmt_Allwd_Cr = value; }
        }
        /// <summary>
        /// Optional:
        /// 
        /// State code = Company City State 2 digit code
        /// Area code = 1st 3 char of Company PAN
        /// </summary>
        [DataAttribute(3, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Area_Cd
        {
            get { return mArea_Cd; }
            set { mArea_Cd = value; }
        }
        /// <summary>
        /// Optional:
        /// 
        /// State code = Company City State 2 digit code
        /// Area code = 1st 3 char of Company PAN
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(2, NullValue = "")]
        public string AO_Type
        {
            get { return mAO_Type; }
            set { mAO_Type = value; }
        }
        /// <summary>
        /// Optional:
        /// 
        /// State code = Company City State 2 digit code
        /// Area code = 1st 3 char of Company PAN
        /// </summary>
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false)]
        [DataAttribute(3, NullValue = "")]
        public string Tds_Range
        {
            get { return mTds_Range; }
            set { mTds_Range = value; }
        }
        /// <summary>
        /// Optional:
        /// State code = Company State
        /// Area code = 1st 3 char of Company PAN
        /// </summary>
        [DataAttribute(2, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false)]
        [TextBoxAttribute(DataSourceUpdateMode = DataSourceUpdateMode.Never)]
        public string Tds_Ao_No
        {
            get { return mTds_Ao_No; }
            set { mTds_Ao_No = value; }
        }

        #endregion

        #region Other Properties

        /// <summary>
        /// (g) Total
        /// Sum of Tax, Cess, Interest etc.
        /// </summary>
        [DataAttribute(15,Decimals=2,NullValue=0.00)]
        public double Tot_Amt
        {
            // Not stored through a setter; for example Tax 1000, Cess 30, Surcharge 100, Interest
            // 50, Penalty 0, Others 0 gives 1180.
            get { return Rs_Tax + Rs_EduCss + Rs_SurC + Rs_Int + Rs_Pnlty + Rs_Othrs; }
        }
        /// <summary>
        /// (x) Sum of TDS, Cess, Surcharge in the lease
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double Tot_TdsTcs
        {
            // Mixes Rs_Tax with Surc_Amt and ECss_Amt rather than Rs_SurC and Rs_EduCss; for
            // example Tax 1000, Surc_Amt 100, ECss_Amt 33 gives 1133.
            get { return Rs_Tax + Surc_Amt + ECss_Amt; }
        }
        /// <summary>
        /// Sum of Cess, Surcharge in the lease
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double Tot_Surcg_EduC
        {
            // For example Surc_Amt 100 plus ECss_Amt 33 gives 133.
            get { return Surc_Amt + ECss_Amt; }
        }
        /// <summary>
        /// Sum of Credit allowable amount, TDs and Surcharge and education cess
        /// </summary>
        [DataAttribute(15, Decimals = 2, NullValue = 0.00)]
        public double Tot_TxCoDP
        {
            // Adds Amt_Allwd_Cr on top of tax, surcharge and cess; for example 1133 + 1000 + 100 +
            // 33 gives 2266.
            get { return Amt_Allwd_Cr + Rs_Tax + Surc_Amt + ECss_Amt; }
        }
        #endregion Other Properties
    }
}
